// Stand-in (not the real engine): configuration (kept in memory, saved to smartapi_config.txt under
// SDA_STUB_ROOT and read back at the next start), process and system status, system properties,
// the object lock and the record of cancelled asynchronous calls.
// Reads the vehicle description's lines:
//   config <Field>=<value>...      the Configuration's starting values; a field of
//                                  SmartApiConfig by name, Server.<field> for its ServerConfig,
//                                  Token.<field> for the TokenHandlerConfiguration,
//                                  Server.IpAddress=<a> (repeats), Oauth2=<url>|<client>|<redirect>|<0/1>
//   system [cos=<v>] [build=<n>] [serial=<s>] [otx=<v>] [devicetype=<n>]
//   property <name> value=<value> [unit=<unit>]
//   interface <name> ... (GetRegisteredDevices: ip=, port=, serial=, version=)
#include "sda_engine_state.h"
#include "sda_vehicle.h"
#include <chrono>
#include <cmath>
#include <fstream>
#include <sys/stat.h>
#include <sys/utsname.h>
#include <unistd.h>

uint64_t engine_number(const std::string& text) { return strtoull(text.c_str(), nullptr, 0); }

uint64_t engine_now_ms() {
    using namespace std::chrono;
    return (uint64_t)duration_cast<milliseconds>(system_clock::now().time_since_epoch()).count();
}

static std::string quoted(const std::string& text) {
    return text.empty() || text.find_first_of(" \t") != std::string::npos ? "\"" + text + "\"" : text;
}

void engine_save(const std::string& path, const std::vector<ModelLine>& lines) {
    std::ofstream file(path);
    for (auto& line : lines) {
        file << line.kind;
        for (auto& arg : line.args) file << " " << quoted(arg);
        for (auto& attr : line.attrs) file << " " << attr.first << "=" << quoted(attr.second);
        file << "\n";
    }
}

static std::string configFile() { return sda_root() + "/smartapi_config.txt"; }

EngineState& engine_state(SmartApiObject* api) {
    struct Slot {
        bool loaded = false;
        EngineState state;
    };
    Slot& slot = api->part<Slot>();
    EngineState& st = slot.state;
    if (slot.loaded) return st;
    slot.loaded = true;
    Model saved;
    saved.load(configFile());
    ModelLine* config = saved.first("config");
    if (!config) config = api->vehicle.first("config");
    if (config) st.config = *config;
    st.config.kind = "config";
    saved = Model();
    saved.load(sda_root() + "/interface_config.txt");
    if (saved.lines.empty()) {
        // The vehicle's providers, and one for each provider an interface names without a line.
        for (auto* line : api->vehicle.find("provider")) saved.lines.push_back(*line);
        for (auto* line : api->vehicle.find("interface")) {
            std::string provider = line->attr("provider", line->attr("type"));
            if (!saved.first("provider", {provider})) saved.lines.push_back(ModelLine{"provider", {provider}, {}});
        }
        for (auto* line : api->vehicle.find("interface")) saved.lines.push_back(*line);
    }
    st.interfaces = saved;
    return st;
}

// SmartApiConfig <-> the config line, one attribute a field.
#define CONFIG_NUMBERS(X) X(TraceEnabled) X(MeasurementValueTimeout) X(LoadOtx) X(OtxGuiPort) X(OtxLogLevel) \
    X(IntermediateReportTimeout) X(CallbackTimeout) X(ThreadPoolSize) X(LogProcessStatus)                \
    X(DefaultMaximumParallelLinks) X(LogTimer)
#define CONFIG_STRINGS(X) X(DefaultProject) X(DefaultVehicleInformation)
#define SERVER_NUMBERS(X) X(PortForwardingLocal) X(PortForwardingRemote) X(KeepAliveTimeout) X(MaxTokenTime) \
    X(MaxTokenCount) X(EnableAutomaticSocketBridge) X(CheckToken)
#define SERVER_STRINGS(X) X(BrokerUrl) X(PortForwardingAddress) X(PreconfiguredBrokerAddress)
#define TOKEN_STRINGS(X) X(Type) X(TokenHandlerUrl) X(AppId) X(AppSecret) X(AppAudience)

static std::vector<std::string> split(const std::string& text, char by) {
    std::vector<std::string> parts(1);
    for (char c : text) {
        if (c == by) parts.emplace_back();
        else parts.back() += c;
    }
    return parts;
}

static void readConfig(const ModelLine& l, SmartApiConfig& c) {
#define GET_NUMBER(f) c.m_##f = (decltype(c.m_##f))engine_number(l.attr(#f));
#define GET_STRING(f) c.m_##f = sda_string(l.attr(#f));
    CONFIG_NUMBERS(GET_NUMBER)
    CONFIG_STRINGS(GET_STRING)
    ServerConfig& s = *(c.m_ServerConfig = sda_record<ServerConfig>());
#define GET_SERVER_NUMBER(f) s.m_##f = (decltype(s.m_##f))engine_number(l.attr("Server." #f));
#define GET_SERVER_STRING(f) s.m_##f = sda_string(l.attr("Server." #f));
    SERVER_NUMBERS(GET_SERVER_NUMBER)
    SERVER_STRINGS(GET_SERVER_STRING)
    s.m_IpAddresses = sda_string_array(l.all("Server.IpAddress"));
    TokenHandlerConfiguration& t = *(s.m_TokenHandlerConfiguration = sda_record<TokenHandlerConfiguration>());
#define GET_TOKEN_STRING(f) t.m_##f = sda_string(l.attr("Token." #f));
    TOKEN_STRINGS(GET_TOKEN_STRING)
    std::vector<std::string> oauth = l.all("Oauth2");
    c.m_Oauth2Configurations = sda_array<Oauth2Config>(oauth.size());
    for (size_t i = 0; i < oauth.size(); i++) {
        std::vector<std::string> p = split(oauth[i], '|');
        p.resize(4);
        Oauth2Config& o = c.m_Oauth2Configurations.m_handle[i];
        o.m_ServerUrl = sda_string(p[0]);
        o.m_ClientId = sda_string(p[1]);
        o.m_RedirectUrl = sda_string(p[2]);
        o.m_UseDefaultBrowser = (int32_t)engine_number(p[3]);
    }
}

static void writeConfig(const SmartApiConfig& c, ModelLine& l) {
    l = ModelLine{"config", {}, {}};
#define SET_NUMBER(f) l.set(#f, std::to_string(c.m_##f));
#define SET_STRING(f) l.set(#f, sda_u8(c.m_##f));
    CONFIG_NUMBERS(SET_NUMBER)
    CONFIG_STRINGS(SET_STRING)
    if (const ServerConfig* s = c.m_ServerConfig) {
#define SET_SERVER_NUMBER(f) l.set("Server." #f, std::to_string(s->m_##f));
#define SET_SERVER_STRING(f) l.set("Server." #f, sda_u8(s->m_##f));
        SERVER_NUMBERS(SET_SERVER_NUMBER)
        SERVER_STRINGS(SET_SERVER_STRING)
        for (auto& a : sda_strings(s->m_IpAddresses)) l.attrs.emplace("Server.IpAddress", a);
        if (const TokenHandlerConfiguration* t = s->m_TokenHandlerConfiguration) {
#define SET_TOKEN_STRING(f) l.set("Token." #f, sda_u8(t->m_##f));
            TOKEN_STRINGS(SET_TOKEN_STRING)
        }
    }
    for (uint32_t i = 0; c.m_Oauth2Configurations.m_handle && i < c.m_Oauth2Configurations.m_size; i++) {
        const Oauth2Config& o = c.m_Oauth2Configurations.m_handle[i];
        l.attrs.emplace("Oauth2", sda_u8(o.m_ServerUrl) + "|" + sda_u8(o.m_ClientId) + "|" + sda_u8(o.m_RedirectUrl) + "|" +
                                      std::to_string(o.m_UseDefaultBrowser));
    }
}

EXPORT SdaError* SmartApi_GetConfiguration(void* h, SmartApiConfig* out) {
    SDA_ENGINE(h);
    *out = SmartApiConfig{};
    readConfig(st.config, *out);
    return nullptr;
}

EXPORT SdaError* SmartApi_SetConfiguration(void* h, SmartApiConfig* in) {
    SDA_ENGINE(h);
    writeConfig(*in, st.config);
    return nullptr;
}

EXPORT SdaError* SmartApi_SaveConfiguration(void* h) {
    SDA_ENGINE(h);
    engine_save(configFile(), {st.config});
    return nullptr;
}

// The servers the object runs (SOVD included) with their clients and socket bridges.
EXPORT SdaError* SmartApi_GetProcessInfo(void* h, SdaStatus* out) {
    SDA_ENGINE(h);
    *out = SdaStatus{};
    std::vector<EngineServer> running = engine_servers(api->handle);
    out->m_Servers = sda_array<ServerInfo>(running.size());
    for (size_t i = 0; i < running.size(); i++) {
        ServerInfo& s = out->m_Servers.m_handle[i];
        s.m_Port = running[i].port;
        s.m_Address = sda_string(running[i].host);
        s.m_ConnectedClients = sda_array<ClientConnection>(running[i].clients.size());
        for (size_t j = 0; j < running[i].clients.size(); j++) {
            ClientConnection& c = s.m_ConnectedClients.m_handle[j];
            c.m_LastRequestTime = running[i].clients[j].since;
            c.m_Port = running[i].clients[j].port;
            c.m_ServerPort = running[i].port;
            c.m_ClientId = running[i].clients[j].id;
            c.m_ipAddress = sda_string(running[i].host);
        }
        std::vector<std::pair<uint64_t, uint16_t>> bridges;
        for (auto& b : st.bridges)
            if (b.second.second == running[i].port) bridges.push_back({b.first, b.second.first});
        s.m_SocketBridges = sda_array<SocketBridgeInfo>(bridges.size());
        for (size_t j = 0; j < bridges.size(); j++)
            s.m_SocketBridges.m_handle[j] = SocketBridgeInfo{bridges[j].second, (uint16_t)running[i].port, bridges[j].first};
    }
    out->m_RestartRequested = st.restartRequested;
    out->m_StopRequested = st.stopRequested;
    out->m_CallingClientId = st.remotePort ? api->handle : 0;
    out->m_StatusText = sda_string(st.statusText);
    return nullptr;
}

// The bytes this process has read and written (/proc/self/io).
static void transmission(uint64_t& sent, uint64_t& received) {
    sent = received = 0;
    std::ifstream in("/proc/self/io");
    std::string key;
    uint64_t value;
    while (in >> key >> value) {
        if (key == "wchar:") sent = value;
        if (key == "rchar:") received = value;
    }
}

EXPORT SdaError* SmartApi_GetTransmissionInfo(void* h, TransmissionValues* out) {
    SDA_ENGINE(h);
    *out = TransmissionValues{};
    transmission(out->m_SentBytes, out->m_ReceivedBytes);
    out->m_SentBytesUncompressed = out->m_SentBytes;
    out->m_ReceivedBytesUncompressed = out->m_ReceivedBytes;
    return nullptr;
}

// Transmission, the object's call count, load average (percent of all cores), resident memory,
// time since the object's first running server started, and the time now (ms).
EXPORT SdaError* SmartApi_GetStatusInfo(void* h, SystemStatus* out) {
    SDA_ENGINE(h);
    *out = SystemStatus{};
    transmission(out->m_SentBytes, out->m_ReceivedBytes);
    out->m_SentBytesUncompressed = out->m_SentBytes;
    out->m_ReceivedBytesUncompressed = out->m_ReceivedBytes;
    out->m_CallCount = st.calls;
    double load = 0;
    std::ifstream("/proc/loadavg") >> load;
    out->m_CpuLoad = (uint32_t)std::lround(load * 100 / std::max(1L, sysconf(_SC_NPROCESSORS_ONLN)));
    uint64_t pages = 0, resident = 0;
    std::ifstream("/proc/self/statm") >> pages >> resident;
    out->m_MemoryLoad = resident * (uint64_t)sysconf(_SC_PAGESIZE);
    out->m_ServerTime = engine_now_ms();
    uint64_t started = 0;
    for (auto& s : engine_servers(api->handle))
        if (!started || s.started < started) started = s.started;
    out->m_ServerUpTime = started ? out->m_ServerTime - started : 0;
    return nullptr;
}

EXPORT SdaError* SmartApi_SetStatusText(void* h, const char16_t* text) {
    SDA_ENGINE(h);
    st.statusText = sda_u8(text);
    return nullptr;
}

// The duration of the object's last asynchronous call (ms, rounded up).
EXPORT SdaError* SmartApi_GetCallDuration(void* h, uint64_t* out) {
    SDA_ENGINE(h);
    *out = st.lastCallMs;
    return nullptr;
}

// <root>/trace while the configuration enables traces and private mode is off, else "".
EXPORT SdaError* SmartApi_GetCurrentDebugTraceDirectory(void* h, char16_t** out) {
    SDA_ENGINE(h);
    std::string dir;
    if (engine_number(st.config.attr("TraceEnabled")) && !st.privateMode) {
        dir = sda_root() + "/trace";
        mkdir(dir.c_str(), 0755);
    }
    *out = sda_string(dir);
    return nullptr;
}

EXPORT SdaError* SmartApi_EnablePrivateMode(void* h, int32_t enable) {
    SDA_ENGINE(h);
    st.privateMode = enable != 0;
    return nullptr;
}

// The machine (uname) and the vehicle's system line.
EXPORT SdaError* SmartApi_GetSystemInfo(void* h, SystemInfo* out) {
    SDA_ENGINE(h);
    *out = SystemInfo{};
    struct utsname u;
    uname(&u);
    ModelLine none;
    ModelLine* line = api->vehicle.first("system");
    if (!line) line = &none;
    std::string machine = u.machine;
    out->m_CosVersion = sda_string(line->attr("cos"));
    out->m_BuildNumber = sda_string(line->attr("build"));
    out->m_OperatingSystemVersion = sda_string(std::string(u.sysname) + " " + u.release);
    out->m_SerialNumber = sda_string(line->attr("serial", u.nodename));
    out->m_OtxVersion = sda_string(line->attr("otx"));
    out->m_OperatingSystem = std::string(u.sysname) == "Linux" ? 2 : 0;
    out->m_Architecture = machine == "aarch64" ? 3 : machine == "x86_64" ? 2 : machine.size() == 4 && machine[0] == 'i' ? 1 : 0;
    out->m_DeviceType = (int32_t)engine_number(line->attr("devicetype", "1"));
    return nullptr;
}

// One device per interface of the vehicle description.
EXPORT SdaError* SmartApi_GetRegisteredDevices(void* h, Arr<DeviceInfo>* out) {
    SDA_ENGINE(h);
    std::vector<ModelLine*> lines = api->vehicle.find("interface");
    *out = sda_array<DeviceInfo>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) {
        DeviceInfo& d = out->m_handle[i];
        const std::string name = lines[i]->arg(0);
        d.m_Name = sda_string(name);
        d.m_Address = sda_string(lines[i]->attr("ip"));
        d.m_VciPort = (uint32_t)engine_number(lines[i]->attr("port"));
        d.m_SerialNumber = sda_string(lines[i]->attr("serial"));
        d.m_FirmwareVersion = sda_string(lines[i]->attr("version"));
        d.m_HardwareId = 2;
        d.m_VciConnectionStatus = sda_string(st.connected.count(name) ? "connected" : "disconnected");
        d.m_StatusText = sda_string(st.statusText);
        d.m_SdaServerPorts = (Blob32*)sda_block({});
    }
    return nullptr;
}

static void fillProperty(const EngineProperty& p, const std::string& unit, ParameterResult& r) {
    r.m_Name = sda_string(p.name);
    r.m_DisplayName = sda_string(p.name);
    r.m_Value = sda_string(p.value);
    r.m_CodedValue = sda_string(p.value);
    r.m_Unit = sda_string(unit);
    r.m_Type = veh_data_type(p.value);
    r.m_RawValue = sda_block(std::vector<uint8_t>(p.value.begin(), p.value.end()));
    r.m_Parameters = sda_array<ParameterResult>(p.children.size());
    for (size_t i = 0; i < p.children.size(); i++) fillProperty(p.children[i], "", r.m_Parameters.m_handle[i]);
}

// A property set with SetSystemProperty, else the vehicle's property line.
EXPORT SdaError* SmartApi_GetSystemProperty(void* h, const char16_t* name, ParameterResult* out) {
    SDA_ENGINE(h);
    *out = ParameterResult{};
    std::string key = sda_u8(name);
    ModelLine* line = api->vehicle.first("property", {key});
    auto it = st.properties.find(key);
    if (it == st.properties.end() && !line) return sda_error(ErrorCode_NotFound, "no system property " + key);
    EngineProperty p = it != st.properties.end() ? it->second : EngineProperty{key, line->attr("value"), {}};
    fillProperty(p, line ? line->attr("unit") : "", *out);
    return nullptr;
}

static EngineProperty property(const ParameterInput& in) {
    EngineProperty p{sda_u8(in.m_Name), sda_u8(in.m_Value), {}};
    for (uint32_t i = 0; in.m_Parameters.m_handle && i < in.m_Parameters.m_size; i++)
        p.children.push_back(property(in.m_Parameters.m_handle[i]));
    return p;
}

EXPORT SdaError* SmartApi_SetSystemProperty(void* h, ParameterInput* in) {
    SDA_ENGINE(h);
    EngineProperty p = property(*in);
    if (p.name.empty()) return sda_error(ErrorCode_InvalidArgument, "a system property needs a name");
    st.properties[p.name] = p;
    return nullptr;
}

// Back to the vehicle's value; a property set only by SetSystemProperty is gone.
EXPORT SdaError* SmartApi_ResetSystemProperty(void* h, const char16_t* name) {
    SDA_ENGINE(h);
    std::string key = sda_u8(name);
    if (!st.properties.erase(key) && !api->vehicle.first("property", {key}))
        return sda_error(ErrorCode_NotFound, "no system property " + key);
    return nullptr;
}

EXPORT SdaError* SmartApi_Lock(void* h, uint64_t* out) {
    SDA_ENGINE(h);
    *out = 0;
    if (st.lockToken) return sda_error(ErrorCode_General, "the object is locked already");
    st.lockToken = *out = (api->handle << 32) | ++st.locks;
    return nullptr;
}

EXPORT SdaError* SmartApi_Unlock(void* h, uint64_t token) {
    SDA_ENGINE(h);
    if (!st.lockToken) return sda_error(ErrorCode_General, "the object is not locked");
    if (token != st.lockToken) return sda_error(ErrorCode_InvalidArgument, "not the token of the lock");
    st.lockToken = 0;
    return nullptr;
}

EXPORT SdaError* SmartApi_IsLocked(void* h, int32_t* out) {
    SDA_ENGINE(h);
    *out = st.lockToken != 0;
    return nullptr;
}

EXPORT SdaError* SmartApi_BreakLock(void* h) {
    SDA_ENGINE(h);
    st.lockToken = 0;
    return nullptr;
}

// A cancel records the ids (see engine_cancelled); an id the stand-in never handed out is refused.
static SdaError* record(std::set<uint64_t>& into, const void* block) {
    std::vector<uint64_t> ids = sda_values(block);
    uint64_t next = sda_next_call_id();
    for (uint64_t id : ids)
        if (!id || id >= next) return sda_error(ErrorCode_InvalidArgument, "no asynchronous call " + std::to_string(id));
    into.insert(ids.begin(), ids.end());
    return nullptr;
}

EXPORT SdaError* SmartApi_CancelAllAsyncCalls(void* h) {
    SDA_ENGINE(h);
    st.cancelledBelow = sda_next_call_id();
    return nullptr;
}

EXPORT SdaError* SmartApi_CancelAsyncCalls(void* h, const void* ids) {
    SDA_ENGINE(h);
    return record(st.cancelled, ids);
}

EXPORT SdaError* SmartApi_TriggerAsyncCancels(void* h, const void* ids) {
    SDA_ENGINE(h);
    return record(st.triggered, ids);
}
