// Stand-in (not the real engine): server and connection control and socket bridges. No socket is
// opened: a server is an entry in the stand-in's list, reachable only on a loopback address, and a
// remote connection (ConnectRemoteServer) is a second stand-in object that is a client of it.
// Reads the vehicle description's `server` line (port, sovdport, watchdog, startup, shutdown, f1,
// f2, mapping=<name>:<folder>).
#include "sda_engine_state.h"
#include <algorithm>

EXPORT SdaError* getSmartApi(ObjectInfo* out);

static std::mutex serversLock;
static std::vector<EngineServer> servers;

std::vector<EngineServer> engine_servers(uint64_t owner) {
    std::lock_guard<std::mutex> serversGuard(serversLock);
    std::vector<EngineServer> result;
    for (auto& s : servers)
        if (s.owner == owner) result.push_back(s);
    return result;
}

static EngineServer* serverOn(uint32_t port) {
    for (auto& s : servers)
        if (s.port == port) return &s;
    return nullptr;
}

static std::string address(const std::string& host, uint32_t port) {
    return (host == "::1" ? "[::1]" : host) + ":" + std::to_string(port);
}

// "127.0.0.1", "localhost", "::1" or "[::1]", each optionally with ":port"; nothing else.
static SdaError* loopback(const std::string& text, std::string& host, uint32_t& port) {
    std::string h = text, p;
    bool ok = true;
    if (!h.empty() && h[0] == '[') {
        size_t end = h.find(']');
        ok = end != std::string::npos;
        if (ok) {
            p = h.substr(end + 1);
            h = h.substr(1, end - 1);
            ok = p.empty() || p[0] == ':';
            if (!p.empty()) p = p.substr(1);
        }
    } else if (h != "::1" && h.rfind(':') != std::string::npos) {
        p = h.substr(h.rfind(':') + 1);
        h = h.substr(0, h.rfind(':'));
    }
    if (h == "localhost") h = "127.0.0.1";
    ok = ok && (h == "127.0.0.1" || h == "::1");
    ok = ok && p.find_first_not_of("0123456789") == std::string::npos && p.size() <= 5;
    host = h;
    port = p.empty() ? 0 : (uint32_t)std::stoul(p);
    if (!ok || port > 65535 || (!p.empty() && port == 0))
        return sda_error(ErrorCode_InvalidArgument, "not a loopback address: " + text);
    return nullptr;
}

// The port a server takes when the address names none: the vehicle's `server port=` (SOVD:
// `sovdport=`, else the next one).
static uint32_t defaultPort(SmartApiObject* api, bool sovd) {
    ModelLine* line = api->vehicle.first("server");
    uint32_t port = line ? (uint32_t)engine_number(line->attr("port")) : 0;
    if (!port) port = 50000;
    if (!sovd) return port;
    uint32_t sovdPort = line ? (uint32_t)engine_number(line->attr("sovdport")) : 0;
    return sovdPort ? sovdPort : port + 1;
}

static SdaError* startServer(SmartApiObject* api, const std::string& host, uint32_t port, bool sovd) {
    std::lock_guard<std::mutex> serversGuard(serversLock);
    if (serverOn(port)) return sda_error(ErrorCode_General, "a server already runs on " + address(host, port));
    servers.push_back(EngineServer{api->handle, host, port, sovd, engine_now_ms(), {}});
    return nullptr;
}

EXPORT SdaError* SmartApi_StartServer(void* h, const char16_t* text, char16_t** out) {
    SDA_ENGINE(h);
    std::string host;
    uint32_t port;
    if (SdaError* error = loopback(sda_u8(text), host, port)) return error;
    if (!port) port = defaultPort(api, false);
    if (SdaError* error = startServer(api, host, port, false)) return error;
    st.stopRequested = false;
    *out = sda_string(address(host, port));
    return nullptr;
}

// Stops the object's server on the address (without a port: all of them); its clients are dropped.
EXPORT SdaError* SmartApi_StopServer(void* h, const char16_t* text) {
    SDA_ENGINE(h);
    std::string host;
    uint32_t port;
    if (SdaError* error = loopback(sda_u8(text), host, port)) return error;
    std::lock_guard<std::mutex> serversGuard(serversLock);
    size_t before = servers.size();
    servers.erase(std::remove_if(servers.begin(), servers.end(), [&](const EngineServer& s) {
                      return s.owner == api->handle && !s.sovd && s.host == host && (!port || s.port == port);
                  }), servers.end());
    if (servers.size() == before) return sda_error(ErrorCode_NotFound, "no server runs on " + sda_u8(text));
    st.stopRequested = true;
    return nullptr;
}

// Normal: a restart is requested (ServerSettings.Restart); Forced: the servers restart now,
// dropping their clients.
EXPORT SdaError* SmartApi_RestartServer(void* h, int32_t mode) {
    SDA_ENGINE(h);
    if (mode != 0 && mode != 1) return sda_error(ErrorCode_InvalidArgument, "unknown restart mode " + std::to_string(mode));
    std::lock_guard<std::mutex> serversGuard(serversLock);
    bool any = false;
    for (auto& s : servers) {
        if (s.owner != api->handle) continue;
        any = true;
        if (mode == 1) { s.clients.clear(); s.started = engine_now_ms(); }
    }
    if (!any) return sda_error(ErrorCode_General, "no server is running");
    st.restartRequested = mode == 0;
    return nullptr;
}

static void join(EngineServer& server, uint64_t id) {
    for (auto& c : server.clients)
        if (c.id == id) return;
    server.clients.push_back(EngineClient{id, 49152 + (uint32_t)(id % 16384), engine_now_ms()});
}

static void leave(uint32_t port, uint64_t id) {
    std::lock_guard<std::mutex> serversGuard(serversLock);
    if (EngineServer* server = serverOn(port))
        server->clients.erase(std::remove_if(server->clients.begin(), server->clients.end(),
                                             [id](const EngineClient& c) { return c.id == id; }),
                              server->clients.end());
}

// A new stand-in object, a client of the server on the address (without a port: the default one).
EXPORT SdaError* SmartApi_ConnectRemoteServer(void* h, const char16_t* text, ObjectInfo* out) {
    SDA_ENGINE(h);
    *out = ObjectInfo{nullptr, 0};
    std::string host;
    uint32_t port;
    if (SdaError* error = loopback(sda_u8(text), host, port)) return error;
    if (!port) port = defaultPort(api, false);
    {
        std::lock_guard<std::mutex> serversGuard(serversLock);
        EngineServer* server = serverOn(port);
        if (!server || server->sovd) return sda_error(ErrorCode_NotFound, "no server runs on " + address(host, port));
    }
    ObjectInfo info;
    if (SdaError* error = getSmartApi(&info)) return error;
    SmartApiObject* client = sda_object(info.m_handle);
    std::lock_guard<std::recursive_mutex> clientGuard(client->lock);
    client->state = ApiState_Initialized;
    engine_state(client).remotePort = port;
    std::lock_guard<std::mutex> serversGuard(serversLock);
    if (EngineServer* server = serverOn(port)) join(*server, client->handle);
    *out = info;
    return nullptr;
}

static SdaError* remoteOnly(EngineState& st) {
    return st.remotePort ? nullptr : sda_error(ErrorCode_InvalidArgument, "not a remote connection");
}

// Joins the server again if it still runs and the connection was not closed.
EXPORT SdaError* SmartApi_ReconnectRemoteServer(void* h, int32_t timeout, int32_t* out) {
    SDA_ENGINE(h);
    *out = 0;
    if (timeout < 0) return sda_error(ErrorCode_InvalidArgument, "negative timeout");
    if (SdaError* error = remoteOnly(st)) return error;
    std::lock_guard<std::mutex> serversGuard(serversLock);
    EngineServer* server = serverOn(st.remotePort);
    if (st.remoteClosed || !server) return nullptr;
    join(*server, api->handle);
    *out = 1;
    return nullptr;
}

// Disconnect and OnConnectionClosed end the connection for good; OnConnectionBroken only drops it.
static SdaError* drop(SmartApiObject* api, EngineState& st, bool close) {
    if (SdaError* error = remoteOnly(st)) return error;
    leave(st.remotePort, api->handle);
    st.remoteClosed = st.remoteClosed || close;
    return nullptr;
}

EXPORT SdaError* SmartApi_Disconnect(void* h) {
    SDA_ENGINE(h);
    return drop(api, st, true);
}

EXPORT SdaError* SmartApi_OnConnectionBroken(void* h) {
    SDA_ENGINE(h);
    return drop(api, st, false);
}

EXPORT SdaError* SmartApi_OnConnectionClosed(void* h) {
    SDA_ENGINE(h);
    return drop(api, st, true);
}

EXPORT SdaError* SmartApi_DisconnectAllClients(void* h) {
    SDA_ENGINE(h);
    std::lock_guard<std::mutex> serversGuard(serversLock);
    for (auto& s : servers)
        if (s.owner == api->handle) s.clients.clear();
    return nullptr;
}

EXPORT SdaError* SmartApi_RegisterServerHandler(void* h, ServerHandler*) {
    SDA_ENGINE(h);
    st.handlers++;
    return nullptr;
}

EXPORT SdaError* SmartApi_StartSOVDServer(void* h) {
    SDA_ENGINE(h);
    for (auto& s : engine_servers(api->handle))
        if (s.sovd) return sda_error(ErrorCode_General, "the SOVD server already runs on " + address(s.host, s.port));
    return startServer(api, "127.0.0.1", defaultPort(api, true), true);
}

EXPORT SdaError* SmartApi_StopSOVDServer(void* h) {
    SDA_ENGINE(h);
    std::lock_guard<std::mutex> serversGuard(serversLock);
    size_t before = servers.size();
    servers.erase(std::remove_if(servers.begin(), servers.end(),
                                 [&](const EngineServer& s) { return s.owner == api->handle && s.sovd; }),
                  servers.end());
    return servers.size() == before ? sda_error(ErrorCode_General, "no SOVD server is running") : nullptr;
}

// True when this call opened the terminal, false when it was open already.
EXPORT SdaError* SmartApi_OpenTerminal(void* h, int32_t* out) {
    SDA_ENGINE(h);
    *out = !st.terminal;
    st.terminal = true;
    return nullptr;
}

EXPORT SdaError* SmartApi_CloseTerminal(void* h) {
    SDA_ENGINE(h);
    if (!st.terminal) return sda_error(ErrorCode_General, "no terminal is open");
    st.terminal = false;
    return nullptr;
}

// The broker URL goes to Configuration.ServerConfig.BrokerUrl; it is never called.
EXPORT SdaError* SmartApi_SetBrokerUrl(void* h, const char16_t* url) {
    SDA_ENGINE(h);
    std::string text = sda_u8(url);
    size_t scheme = text.find("://");
    if (scheme == std::string::npos || scheme == 0 || scheme + 3 == text.size())
        return sda_error(ErrorCode_InvalidArgument, "not a URL: " + text);
    st.config.set("Server.BrokerUrl", text);
    return nullptr;
}

EXPORT SdaError* SmartApi_GetServerSettings(void* h, ServerSettings* out) {
    SDA_ENGINE(h);
    *out = ServerSettings{};
    out->m_Restart = st.restartRequested;
    out->m_ValueMonitorTimeout = (uint32_t)engine_number(st.config.attr("MeasurementValueTimeout"));
    out->m_TraceMonitorTimeout = (uint32_t)engine_number(st.config.attr("CallbackTimeout"));
    out->m_ClientDisconnectTimeout = (uint32_t)engine_number(st.config.attr("Server.KeepAliveTimeout"));
    return nullptr;
}

static std::pair<std::string, std::string> split2(const std::string& text) {
    size_t colon = text.find(':');
    return colon == std::string::npos ? std::make_pair(text, std::string()) : std::make_pair(text.substr(0, colon), text.substr(colon + 1));
}

// The vehicle's server line, the addresses the object serves on, and the working folder as "root".
EXPORT SdaError* SmartApi_GetServerConfiguration(void* h, SmartApiServerConfig* out) {
    SDA_ENGINE(h);
    *out = SmartApiServerConfig{};
    ModelLine none;
    ModelLine* line = api->vehicle.first("server");
    if (!line) line = &none;
    out->m_ServerWatchdogCycle = (uint32_t)engine_number(line->attr("watchdog"));
    out->m_ServerStartupScript = sda_string(line->attr("startup"));
    out->m_ServerShutdownScript = sda_string(line->attr("shutdown"));
    out->m_ServerF1Script = sda_string(line->attr("f1"));
    out->m_ServerF2Script = sda_string(line->attr("f2"));
    std::vector<EngineServer> running;
    for (auto& s : engine_servers(api->handle))
        if (!s.sovd) running.push_back(s);
    out->m_ServerAddresses = sda_array<ConnectionAddress>(running.size());
    for (size_t i = 0; i < running.size(); i++) {
        out->m_ServerAddresses.m_handle[i].m_IpAddress = sda_string(running[i].host);
        out->m_ServerAddresses.m_handle[i].m_Port = running[i].port;
    }
    std::vector<std::string> mappings = line->all("mapping");
    mappings.insert(mappings.begin(), "root:" + sda_root());
    out->m_DirectoryMappings = sda_array<DirectoryMapping>(mappings.size());
    for (size_t i = 0; i < mappings.size(); i++) {
        out->m_DirectoryMappings.m_handle[i].m_Name = sda_string(split2(mappings[i]).first);
        out->m_DirectoryMappings.m_handle[i].m_Directory = sda_string(split2(mappings[i]).second);
    }
    out->m_OtxGuiPort = (uint16_t)engine_number(st.config.attr("OtxGuiPort"));
    out->m_Users = sda_array<UserInfo>(0);
    return nullptr;
}

// A socket bridge joins a client port to one of the object's servers (by its port).
EXPORT SdaError* SmartApi_CreateSocketBridge(void* h, uint16_t clientPort, uint16_t serverPort, uint64_t* out) {
    SDA_ENGINE(h);
    *out = 0;
    if (!clientPort) return sda_error(ErrorCode_InvalidArgument, "client port 0");
    for (auto& b : st.bridges)
        if (b.second.first == clientPort) return sda_error(ErrorCode_InvalidArgument, "client port " + std::to_string(clientPort) + " is bridged already");
    bool found = false;
    for (auto& s : engine_servers(api->handle)) found = found || s.port == serverPort;
    if (!found) return sda_error(ErrorCode_NotFound, "no server runs on port " + std::to_string(serverPort));
    *out = (api->handle << 32) | ++st.bridgeCount;
    st.bridges[*out] = {clientPort, serverPort};
    return nullptr;
}

EXPORT SdaError* SmartApi_ReleaseSocketBridge(void* h, uint64_t bridge) {
    SDA_ENGINE(h);
    if (!st.bridges.erase(bridge)) return sda_error(ErrorCode_NotFound, "no socket bridge " + std::to_string(bridge));
    return nullptr;
}

// Passes while the bridge's server still runs.
EXPORT SdaError* SmartApi_TestSocketBridge(void* h, uint64_t bridge, int32_t* out) {
    SDA_ENGINE(h);
    *out = 0;
    auto it = st.bridges.find(bridge);
    if (it == st.bridges.end()) return sda_error(ErrorCode_NotFound, "no socket bridge " + std::to_string(bridge));
    for (auto& s : engine_servers(api->handle)) *out = *out || s.port == it->second.second;
    return nullptr;
}
