// Stand-in (not the real engine): interfaces, their configuration (kept in memory, saved to
// interface_config.txt under SDA_STUB_ROOT and read back at the next start), DoIP detection and the
// physical links. Nothing is opened: an interface is present when the vehicle description lists it.
// Reads the vehicle description's lines:
//   provider <name> [type=<InterfaceProviderType n>] [version=<v>] [load=0|1] [displayname=<text>]
//   interface <name> type=<interface type> [provider=<provider, default: the type>] [cable=<cable>]
//       [vendor=<vendor module>] [longname=<text>] [description=<text>] [version=<v>] [serial=<s>]
//       [enabled=0|1] [licensed=0|1] [resource=<LinkType>:<name>]... [assign=<LinkType>:<number>:<name>]...
//       [link=<name>:<LinkType>]... [doip=1] [ssid=<ssid> channel=<n> rssi=<-dBm> noise=<-dBm>]
//   doip <logical address> ip=<address> vin=<vin> [entity=<eid>] [group=<gid>]
//   doipparam [preselection=<PreselectionMode n>] [value=<text>] [discovery=<ms>] [ip=<address>]...
// LinkType names: CAN, LIN, FlexRay, KLine, Ethernet.
#include "sda_engine_state.h"
#include "sda_monitor.h"
#include <chrono>
#include <cmath>

static const char* linkTypes[] = {"Unknown", "CAN", "LIN", "FlexRay", "KLine", "Ethernet"};

static int32_t linkType(const std::string& name) {
    for (int32_t i = 1; i < 6; i++)
        if (name == linkTypes[i]) return i;
    return 0;
}

static std::string linkName(int32_t type) { return type > 0 && type < 6 ? linkTypes[type] : "Unknown"; }

static std::vector<std::string> split(const std::string& text, size_t parts) {
    std::vector<std::string> result(1);
    for (char c : text) {
        if (c == ':' && result.size() < parts) result.emplace_back();
        else result.back() += c;
    }
    result.resize(parts);
    return result;
}

static std::vector<std::string> distinct(std::vector<std::string> values) {
    std::vector<std::string> result;
    for (auto& v : values)
        if (!v.empty() && std::find(result.begin(), result.end(), v) == result.end()) result.push_back(v);
    return result;
}

static ModelLine* configured(EngineState& st, const std::string& name) { return st.interfaces.first("interface", {name}); }

static SdaError* unknown(const std::string& name) { return sda_error(ErrorCode_NotFound, "no interface " + name); }

// A configured interface; Detected when the vehicle description lists it.
static void fillModule(SmartApiObject* api, const ModelLine& l, Module& m) {
    m.m_Name = sda_string(l.arg(0));
    m.m_DisplayName = sda_string(l.attr("longname", l.arg(0)));
    m.m_Description = sda_string(l.attr("description"));
    std::vector<std::string> assigned = l.all("assign");
    m.m_ResourceAssignments = sda_array<ResourceAssignment>(assigned.size());
    for (size_t i = 0; i < assigned.size(); i++) {
        std::vector<std::string> p = split(assigned[i], 3);
        ResourceAssignment& a = m.m_ResourceAssignments.m_handle[i];
        a.m_LinkType = linkType(p[0]);
        a.m_Number = (uint16_t)engine_number(p[1]);
        a.m_DisplayName = sda_string(p[2]);
        a.m_Resources = sda_array<InterfaceResource>(1);
        a.m_Resources.m_handle[0].m_Protocol = sda_string(p[0]);
        a.m_Resources.m_handle[0].m_Bus = sda_string(p[2]);
    }
    m.m_Enabled = l.attr("enabled", "1") == "1";
    m.m_Detected = api->vehicle.first("interface", {l.arg(0)}) != nullptr;
    m.m_Licensed = l.attr("licensed", "1") == "1";
    std::vector<std::string> resources = l.all("resource");
    m.m_ResourceInfos = sda_array<ResourceInformation>(resources.size());
    for (size_t i = 0; i < resources.size(); i++) {
        std::vector<std::string> p = split(resources[i], 2);
        m.m_ResourceInfos.m_handle[i].m_LinkType = linkType(p[0]);
        m.m_ResourceInfos.m_handle[i].m_DisplayName = sda_string(p[1]);
    }
    m.m_Type = sda_string(l.attr("type"));
    m.m_Cable = sda_string(l.attr("cable"));
    m.m_VendorModuleName = sda_string(l.attr("vendor"));
}

static ModelLine moduleLine(const Module& m, const std::string& provider, const ModelLine* old) {
    ModelLine l{"interface", {sda_u8(m.m_Name)}, {}};
    l.set("provider", provider);
    l.set("type", sda_u8(m.m_Type));
    l.set("cable", sda_u8(m.m_Cable));
    l.set("vendor", sda_u8(m.m_VendorModuleName));
    l.set("longname", sda_u8(m.m_DisplayName));
    l.set("description", sda_u8(m.m_Description));
    l.set("enabled", m.m_Enabled ? "1" : "0");
    l.set("licensed", m.m_Licensed ? "1" : "0");
    for (uint32_t i = 0; m.m_ResourceInfos.m_handle && i < m.m_ResourceInfos.m_size; i++)
        l.attrs.emplace("resource", linkName(m.m_ResourceInfos.m_handle[i].m_LinkType) + ":" + sda_u8(m.m_ResourceInfos.m_handle[i].m_DisplayName));
    for (uint32_t i = 0; m.m_ResourceAssignments.m_handle && i < m.m_ResourceAssignments.m_size; i++) {
        const ResourceAssignment& a = m.m_ResourceAssignments.m_handle[i];
        l.attrs.emplace("assign", linkName(a.m_LinkType) + ":" + std::to_string(a.m_Number) + ":" + sda_u8(a.m_DisplayName));
    }
    for (auto& link : old ? old->all("link") : std::vector<std::string>()) l.attrs.emplace("link", link);
    return l;
}

static void fillProvider(const ModelLine& l, InterfaceProviderDyn& p) {
    p.m_Name = sda_string(l.arg(0));
    p.m_DisplayName = sda_string(l.attr("displayname", l.arg(0)));
    p.m_Description = sda_string(l.attr("description"));
    p.m_Version = sda_string(l.attr("version"));
    p.m_Type = (int32_t)engine_number(l.attr("type"));
    p.m_LoadEnabled = l.attr("load", "1") == "1";
}

static std::string providerOf(const ModelLine& l) { return l.attr("provider", l.attr("type")); }

EXPORT SdaError* SmartApi_GetInterfaceConfiguration(void* h, InterfaceConfiguration* out) {
    SDA_ENGINE(h);
    *out = InterfaceConfiguration{};
    std::vector<ModelLine*> providers = st.interfaces.find("provider");
    out->m_InterfaceProvider = sda_array<InterfaceProvider>(providers.size());
    for (size_t i = 0; i < providers.size(); i++) {
        InterfaceProvider& p = out->m_InterfaceProvider.m_handle[i];
        InterfaceProviderDyn d{};
        fillProvider(*providers[i], d);
        p = InterfaceProvider{d.m_Name, d.m_DisplayName, d.m_Description, d.m_DisplayNameId, d.m_Version, d.m_Type, d.m_LoadEnabled, {}};
        std::vector<ModelLine*> modules;
        for (auto* line : st.interfaces.find("interface"))
            if (providerOf(*line) == providers[i]->arg(0)) modules.push_back(line);
        p.m_Modules = sda_array<Module>(modules.size());
        for (size_t j = 0; j < modules.size(); j++) fillModule(api, *modules[j], p.m_Modules.m_handle[j]);
    }
    return nullptr;
}

static ModelLine providerLine(const char16_t* name, const char16_t* displayName, const char16_t* description,
                              const char16_t* version, int32_t type, int32_t load) {
    ModelLine l{"provider", {sda_u8(name)}, {}};
    l.set("displayname", sda_u8(displayName));
    l.set("description", sda_u8(description));
    l.set("version", sda_u8(version));
    l.set("type", std::to_string(type));
    l.set("load", load ? "1" : "0");
    return l;
}

// Replaces the configuration; an interface keeps its links, and stays connected if it stays.
EXPORT SdaError* SmartApi_SetInterfaceConfiguration(void* h, InterfaceConfiguration* in) {
    SDA_ENGINE(h);
    Model next;
    for (uint32_t i = 0; in->m_InterfaceProvider.m_handle && i < in->m_InterfaceProvider.m_size; i++) {
        const InterfaceProvider& p = in->m_InterfaceProvider.m_handle[i];
        next.lines.push_back(providerLine(p.m_Name, p.m_DisplayName, p.m_Description, p.m_Version, p.m_Type, p.m_LoadEnabled));
        for (uint32_t j = 0; p.m_Modules.m_handle && j < p.m_Modules.m_size; j++)
            next.lines.push_back(moduleLine(p.m_Modules.m_handle[j], sda_u8(p.m_Name), configured(st, sda_u8(p.m_Modules.m_handle[j].m_Name))));
    }
    st.interfaces = next;
    for (auto it = st.connected.begin(); it != st.connected.end();)
        it = configured(st, *it) || api->vehicle.first("interface", {*it}) ? std::next(it) : st.connected.erase(it);
    return nullptr;
}

EXPORT SdaError* SmartApi_SaveInterfaceConfiguration(void* h) {
    SDA_ENGINE(h);
    engine_save(sda_root() + "/interface_config.txt", st.interfaces.lines);
    return nullptr;
}

EXPORT SdaError* SmartApi_GetInterfaceProviders(void* h, Arr<InterfaceProviderDyn>* out) {
    SDA_ENGINE(h);
    std::vector<ModelLine*> providers = st.interfaces.find("provider");
    *out = sda_array<InterfaceProviderDyn>(providers.size());
    for (size_t i = 0; i < providers.size(); i++) fillProvider(*providers[i], out->m_handle[i]);
    return nullptr;
}

// Replaces the providers; the interfaces of a provider left out go with it.
EXPORT SdaError* SmartApi_SetInterfaceProviders(void* h, Arr<InterfaceProviderDyn>* in) {
    SDA_ENGINE(h);
    Model next;
    for (uint32_t i = 0; in->m_handle && i < in->m_size; i++) {
        const InterfaceProviderDyn& p = in->m_handle[i];
        next.lines.push_back(providerLine(p.m_Name, p.m_DisplayName, p.m_Description, p.m_Version, p.m_Type, p.m_LoadEnabled));
    }
    for (auto* line : st.interfaces.find("interface"))
        if (next.first("provider", {providerOf(*line)})) next.lines.push_back(*line);
        else st.connected.erase(line->arg(0));
    st.interfaces = next;
    return nullptr;
}

// The interface types of the vehicle description, with their cables, vendor modules and provider.
static std::vector<ModelLine*> ofType(SmartApiObject* api, const std::string& type) {
    std::vector<ModelLine*> result;
    for (auto* line : api->vehicle.find("interface"))
        if (line->attr("type") == type) result.push_back(line);
    return result;
}

static std::vector<std::string> collect(const std::vector<ModelLine*>& lines, const std::string& key) {
    std::vector<std::string> values;
    for (auto* line : lines) values.push_back(line->attr(key));
    return distinct(values);
}

EXPORT SdaError* SmartApi_GetSupportedInterfaces(void* h, Arr<InterfaceInformation>* out) {
    SDA_ENGINE(h);
    std::vector<std::string> types = collect(api->vehicle.find("interface"), "type");
    *out = sda_array<InterfaceInformation>(types.size());
    for (size_t i = 0; i < types.size(); i++) {
        std::vector<ModelLine*> lines = ofType(api, types[i]);
        std::vector<std::string> cables = collect(lines, "cable");
        ModelLine* provider = api->vehicle.first("provider", {providerOf(*lines[0])});
        InterfaceInformation& info = out->m_handle[i];
        info.m_Type = sda_string(types[i]);
        info.m_DefaultCable = sda_string(cables.empty() ? "" : cables[0]);
        info.m_Cables = sda_string_array(cables);
        info.m_BusSystemInterfaceType = provider ? (int32_t)engine_number(provider->attr("type")) : 0;
        info.m_Version = sda_string(lines[0]->attr("version"));
    }
    return nullptr;
}

static SdaError* vendorModules(SmartApiObject* api, const std::string& type, StringArray* out) {
    *out = StringArray{0, nullptr};
    std::vector<ModelLine*> lines = ofType(api, type);
    if (lines.empty()) return sda_error(ErrorCode_NotFound, "no interface type " + type);
    *out = sda_string_array(collect(lines, "vendor"));
    return nullptr;
}

// The vendor modules of the interface type.
EXPORT SdaError* SmartApi_GetVendorModuleNames(void* h, InterfaceInformation* info, StringArray* out) {
    SDA_ENGINE(h);
    return vendorModules(api, sda_u8(info->m_Type), out);
}

// The vendor modules a provider offers.
EXPORT SdaError* SmartApi_GetVendorModuleNamesEx(void* h, const char16_t* provider, StringArray* out) {
    SDA_ENGINE(h);
    *out = StringArray{0, nullptr};
    std::string name = sda_u8(provider);
    std::vector<ModelLine*> lines;
    for (auto* line : api->vehicle.find("interface"))
        if (providerOf(*line) == name) lines.push_back(line);
    if (lines.empty() && !api->vehicle.first("provider", {name})) return sda_error(ErrorCode_NotFound, "no interface provider " + name);
    *out = sda_string_array(collect(lines, "vendor"));
    return nullptr;
}

EXPORT SdaError* SmartApi_GetInterfaceLongName(void* h, const char16_t* shortName, char16_t** out) {
    SDA_ENGINE(h);
    std::string name = sda_u8(shortName);
    ModelLine* line = configured(st, name);
    if (!line) line = api->vehicle.first("interface", {name});
    if (!line) return unknown(name);
    *out = sda_string(line->attr("longname", name));
    return nullptr;
}

// A new interface of a type the vehicle description has, on one of its cables and vendor modules
// (empty: the first); it takes the type's provider, resources and links.
EXPORT SdaError* SmartApi_AddInterface(void* h, InterfaceInformation* info, const char16_t* name, const char16_t* cable,
                                       const char16_t* vendor, Module* out) {
    SDA_ENGINE(h);
    *out = Module{};
    std::string type = sda_u8(info->m_Type), id = sda_u8(name), c = sda_u8(cable), v = sda_u8(vendor);
    std::vector<ModelLine*> lines = ofType(api, type);
    if (lines.empty()) return sda_error(ErrorCode_NotFound, "no interface type " + type);
    if (id.empty() || configured(st, id)) return sda_error(ErrorCode_InvalidArgument, "interface name taken or empty: " + id);
    std::vector<std::string> cables = collect(lines, "cable"), vendors = collect(lines, "vendor");
    if (c.empty() && !cables.empty()) c = cables[0];
    if (v.empty() && !vendors.empty()) v = vendors[0];
    if (!cables.empty() && std::find(cables.begin(), cables.end(), c) == cables.end())
        return sda_error(ErrorCode_InvalidArgument, "no cable " + c + " for " + type);
    if (!vendors.empty() && std::find(vendors.begin(), vendors.end(), v) == vendors.end())
        return sda_error(ErrorCode_NotFound, "no vendor module " + v + " for " + type);
    ModelLine line{"interface", {id}, {}};
    line.set("provider", providerOf(*lines[0]));
    line.set("type", type);
    line.set("cable", c);
    line.set("vendor", v);
    for (auto& key : {"resource", "link"})
        for (auto& value : lines[0]->all(key)) line.attrs.emplace(key, value);
    if (!st.interfaces.first("provider", {line.attr("provider")}))
        st.interfaces.lines.insert(st.interfaces.lines.begin(), ModelLine{"provider", {line.attr("provider")}, {}});
    st.interfaces.lines.push_back(line);
    fillModule(api, line, *out);
    return nullptr;
}

EXPORT SdaError* SmartApi_RemoveInterface(void* h, const char16_t* name) {
    SDA_ENGINE(h);
    ModelLine* line = configured(st, sda_u8(name));
    if (!line) return unknown(sda_u8(name));
    st.connected.erase(line->arg(0));
    st.interfaces.remove(line);
    return nullptr;
}

// Assigns one of the interface's resources (by its display name and link type) as number.
EXPORT SdaError* SmartApi_AddResource(void* h, const char16_t* name, ResourceInformation* info, uint16_t number) {
    SDA_ENGINE(h);
    ModelLine* line = configured(st, sda_u8(name));
    if (!line) return unknown(sda_u8(name));
    std::string resource = linkName(info->m_LinkType) + ":" + sda_u8(info->m_DisplayName);
    std::vector<std::string> resources = line->all("resource");
    if (std::find(resources.begin(), resources.end(), resource) == resources.end())
        return sda_error(ErrorCode_NotFound, sda_u8(name) + " has no resource " + resource);
    line->attrs.emplace("assign", linkName(info->m_LinkType) + ":" + std::to_string(number) + ":" + sda_u8(info->m_DisplayName));
    return nullptr;
}

EXPORT SdaError* SmartApi_RemoveResource(void* h, const char16_t* module, const char16_t* resource) {
    SDA_ENGINE(h);
    ModelLine* line = configured(st, sda_u8(module));
    if (!line) return unknown(sda_u8(module));
    for (auto range = line->attrs.equal_range("assign"); range.first != range.second; ++range.first)
        if (split(range.first->second, 3)[2] == sda_u8(resource)) {
            line->attrs.erase(range.first);
            return nullptr;
        }
    return sda_error(ErrorCode_NotFound, sda_u8(module) + " has no assigned resource " + sda_u8(resource));
}

// Connects every enabled configured interface the vehicle description lists.
EXPORT SdaError* SmartApi_ConnectInterfaces(void* h) {
    SDA_ENGINE(h);
    size_t before = st.connected.size();
    for (auto* line : st.interfaces.find("interface"))
        if (line->attr("enabled", "1") == "1" && api->vehicle.first("interface", {line->arg(0)}) &&
            st.connected.insert(line->arg(0)).second)
            sda_journal(api, "connect", line->arg(0), {}, {});
    if (st.connected.size() == before && st.connected.empty()) return sda_error(ErrorCode_NotFound, "no configured interface is present");
    return nullptr;
}

EXPORT SdaError* SmartApi_DisconnectInterfaces(void* h) {
    SDA_ENGINE(h);
    for (const std::string& name : st.connected) sda_journal(api, "disconnect", name, {}, {});
    st.connected.clear();
    return nullptr;
}

// Runs an asynchronous call of these files: one report per item, stopping with an error once
// the call is cancelled; records how long it took. The work waits for the object lock this
// export holds, so it sees its id.
template <class T> static SdaError* reportEach(SmartApiObject* api, uint64_t* callId, void* callback, size_t count,
                                               std::function<void(size_t, T&)> fill) {
    auto id = std::make_shared<uint64_t>(0);
    SdaError* error = sda_async<T>(api, callId, callback, [api, id, count, fill](std::vector<Arr<T>>& batches) {
        EngineState& st = engine_state(api);
        auto start = std::chrono::steady_clock::now();
        SdaError* result = nullptr;
        for (size_t i = 0; i < count && !result; i++) {
            if (engine_cancelled(st, *id)) {
                result = sda_error(ErrorCode_General, "call " + std::to_string(*id) + " was cancelled");
            } else {
                batches.push_back(sda_array<T>(1));
                fill(i, batches.back().m_handle[0]);
            }
        }
        auto us = std::chrono::duration_cast<std::chrono::microseconds>(std::chrono::steady_clock::now() - start).count();
        st.lastCallMs = (uint64_t)std::ceil(us / 1000.0);
        return result;
    });
    *id = *callId;
    return error;
}

// A configured interface and whether it is connected (an error when not; unknown: no module).
static void scan(SmartApiObject* api, EngineState& st, const std::string& name, ScanInterfaceResult& r) {
    ModelLine* line = configured(st, name);
    if (!line) { r.m_Error = unknown(name); return; }
    r.m_Module = sda_record<Module>();
    fillModule(api, *line, *r.m_Module);
    if (!st.connected.count(name)) r.m_Error = sda_error(ErrorCode_General, name + " is not connected");
}

static std::vector<std::string> scanNames(EngineState& st, char16_t** data, uint32_t length) {
    std::vector<std::string> names = sda_strings(data, length);
    if (names.empty())
        for (auto* line : st.interfaces.find("interface")) names.push_back(line->arg(0));
    return names;
}

EXPORT SdaError* SmartApi_ScanInterfaceConnection(void* h, char16_t** interfaces, uint32_t length, Arr<ScanInterfaceResult>* out) {
    SDA_ENGINE(h);
    std::vector<std::string> names = scanNames(st, interfaces, length);
    *out = sda_array<ScanInterfaceResult>(names.size());
    for (size_t i = 0; i < names.size(); i++) scan(api, st, names[i], out->m_handle[i]);
    return nullptr;
}

EXPORT SdaError* SmartApi_ScanInterfaceConnection_Async(void* h, char16_t** interfaces, uint32_t length, uint64_t* callId,
                                                        void* callback) {
    SDA_ENGINE(h);
    std::vector<std::string> names = scanNames(st, interfaces, length);
    return reportEach<ScanInterfaceResult>(api, callId, callback, names.size(), [api, names](size_t i, ScanInterfaceResult& r) {
        scan(api, engine_state(api), names[i], r);
    });
}

// DoIP nodes of the vehicle description that pass a DoIP parameter's preselection and addresses.
struct DoIPFilter {
    int32_t mode = 0;
    std::string value;
    std::vector<std::string> ips;
};

static DoIPFilter filterOf(const DoIPParameter& p) { return DoIPFilter{p.m_PreselectionMode, sda_u8(p.m_PreselectionValue), sda_strings(p.m_IPAddresses)}; }

static DoIPFilter defaultFilter(SmartApiObject* api) {
    ModelLine* line = api->vehicle.first("doipparam");
    return line ? DoIPFilter{(int32_t)engine_number(line->attr("preselection")), line->attr("value"), line->all("ip")} : DoIPFilter{};
}

static std::vector<ModelLine*> nodes(SmartApiObject* api, const DoIPFilter& f) {
    static const char* keys[] = {"", "vin", "entity", "group"};
    std::vector<ModelLine*> result;
    for (auto* line : api->vehicle.find("doip")) {
        bool pass = f.mode < 1 || f.mode > 3 || line->attr(keys[f.mode]) == f.value;
        pass = pass && (f.ips.empty() || std::find(f.ips.begin(), f.ips.end(), line->attr("ip")) != f.ips.end());
        if (pass) result.push_back(line);
    }
    return result;
}

static void collectNodes(EngineState& st, const std::vector<ModelLine*>& found) {
    for (auto* line : found)
        if (std::find(st.doipCollection.begin(), st.doipCollection.end(), line->arg(0)) == st.doipCollection.end())
            st.doipCollection.push_back(line->arg(0));
}

EXPORT SdaError* SmartApi_GetDefaultDoIPParameter(void* h, DoIPParameter* out) {
    SDA_ENGINE(h);
    *out = DoIPParameter{};
    DoIPFilter f = defaultFilter(api);
    ModelLine* line = api->vehicle.first("doipparam");
    out->m_PreselectionMode = f.mode;
    out->m_PreselectionValue = sda_string(f.value);
    out->m_VehicleDiscoveryTime = line ? (uint32_t)engine_number(line->attr("discovery")) : 0;
    out->m_IPAddresses = sda_string_array(f.ips);
    return nullptr;
}

// An interface of the vehicle description; a DoIP one (doip=1) carries its DoIP module from level
// Modules on, and the nodes that pass the filter at ModulesAndNodes.
static void fillDyn(SmartApiObject* api, EngineState& st, const ModelLine& l, int32_t level, const DoIPFilter& f, ModuleDyn& m) {
    m.m_Name = sda_string(l.arg(0));
    m.m_DisplayName = sda_string(l.attr("longname", l.arg(0)));
    m.m_Description = sda_string(l.attr("description"));
    m.m_DoIPCapable = l.attr("doip") == "1";
    m.m_Version = sda_string(l.attr("version"));
    m.m_Type = sda_string(l.attr("type"));
    m.m_SerialNumber = sda_string(l.attr("serial"));
    m.m_VendorName = sda_string(l.attr("vendor"));
    m.m_VersionNumber = sda_string(l.attr("version"));
    m.m_ChildModules = sda_array<ModuleDyn>(0);
    m.m_Connected = st.connected.count(l.arg(0)) > 0;
    if (!m.m_DoIPCapable || level < 1) return;
    m.m_DoIPModule = sda_record<DoIPModule>();
    m.m_DoIPModule->m_MasterModule = sda_record<VendorModule>();
    *m.m_DoIPModule->m_MasterModule = VendorModule{sda_string(l.attr("type")), sda_string(l.attr("serial")), sda_string(l.attr("vendor"))};
    std::vector<ModelLine*> found = level == 2 ? nodes(api, f) : std::vector<ModelLine*>();
    m.m_DoIPModule->m_DoIPNodes = sda_array<DoIPNode>(found.size());
    for (size_t i = 0; i < found.size(); i++)
        m.m_DoIPModule->m_DoIPNodes.m_handle[i] = DoIPNode{sda_string(found[i]->arg(0)), sda_string(found[i]->attr("ip")),
                                                           sda_string(found[i]->attr("vin")), sda_string(found[i]->attr("entity")),
                                                           sda_string(found[i]->attr("group"))};
}

static SdaError* detect(SmartApiObject* api, EngineState& st, int32_t level, const DoIPFilter& f, Arr<ModuleDyn>* out) {
    *out = Arr<ModuleDyn>{0, nullptr};
    if (level < 0 || level > 2) return sda_error(ErrorCode_InvalidArgument, "unknown DoIP detection level " + std::to_string(level));
    std::vector<ModelLine*> lines = api->vehicle.find("interface");
    *out = sda_array<ModuleDyn>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) fillDyn(api, st, *lines[i], level, f, out->m_handle[i]);
    return nullptr;
}

static SdaError* detectAsync(SmartApiObject* api, int32_t level, const DoIPFilter& f, uint64_t* callId, void* callback) {
    if (level < 0 || level > 2) return sda_error(ErrorCode_InvalidArgument, "unknown DoIP detection level " + std::to_string(level));
    return reportEach<ModuleDyn>(api, callId, callback, api->vehicle.find("interface").size(), [api, level, f](size_t i, ModuleDyn& m) {
        fillDyn(api, engine_state(api), *api->vehicle.find("interface")[i], level, f, m);
    });
}

EXPORT SdaError* SmartApi_DetectDynInterfaces(void* h, int32_t level, DoIPParameter* parameter, Arr<ModuleDyn>* out) {
    SDA_ENGINE(h);
    return detect(api, st, level, filterOf(*parameter), out);
}

EXPORT SdaError* SmartApi_DetectDynInterfaces_Async(void* h, int32_t level, DoIPParameter* parameter, uint64_t* callId, void* callback) {
    SDA_ENGINE(h);
    return detectAsync(api, level, filterOf(*parameter), callId, callback);
}

EXPORT SdaError* SmartApi_DetectDynInterfacesEx(void* h, int32_t level, Arr<ModuleDyn>* out) {
    SDA_ENGINE(h);
    return detect(api, st, level, defaultFilter(api), out);
}

EXPORT SdaError* SmartApi_DetectDynInterfacesEx_Async(void* h, int32_t level, uint64_t* callId, void* callback) {
    SDA_ENGINE(h);
    return detectAsync(api, level, defaultFilter(api), callId, callback);
}

// Connects an interface of the vehicle description; with DoIP detection on a DoIP interface, the
// nodes that pass the filter join the DoIP ECU collection.
static SdaError* connectDyn(SmartApiObject* api, EngineState& st, const std::string& name, bool doip, const DoIPFilter& f) {
    ModelLine* line = api->vehicle.first("interface", {name});
    if (!line) return unknown(name);
    st.connected.insert(name);
    if (doip && line->attr("doip") == "1") collectNodes(st, nodes(api, f));
    return nullptr;
}

EXPORT SdaError* SmartApi_ConnectDynInterface(void* h, const char16_t* name, int32_t doip, DoIPParameter* parameter) {
    SDA_ENGINE(h);
    return connectDyn(api, st, sda_u8(name), doip != 0, filterOf(*parameter));
}

EXPORT SdaError* SmartApi_ConnectDynInterfaceEx(void* h, const char16_t* name, int32_t doip) {
    SDA_ENGINE(h);
    return connectDyn(api, st, sda_u8(name), doip != 0, defaultFilter(api));
}

EXPORT SdaError* SmartApi_DisconnectDynInterfaces(void* h, char16_t** interfaces, uint32_t length) {
    SDA_ENGINE(h);
    std::vector<std::string> names = sda_strings(interfaces, length);
    for (auto& name : names)
        if (!st.connected.count(name)) return sda_error(ErrorCode_NotFound, name + " is not connected");
    for (auto& name : names) st.connected.erase(name);
    return nullptr;
}

// The nodes that pass the default DoIP parameter join the DoIP ECU collection.
EXPORT SdaError* SmartApi_ExecuteDoIPBroadcast(void* h) {
    SDA_ENGINE(h);
    collectNodes(st, nodes(api, defaultFilter(api)));
    return nullptr;
}

// Empties the DoIP ECU collection: one result (code NoError) per node removed.
EXPORT SdaError* SmartApi_ClearDoIPEcuCollection(void* h, Arr<SdaError>* out) {
    SDA_ENGINE(h);
    *out = sda_array<SdaError>(st.doipCollection.size());
    for (size_t i = 0; i < st.doipCollection.size(); i++) {
        out->m_handle[i].m_Message = sda_string("DoIP node " + st.doipCollection[i] + " removed from the collection");
        out->m_handle[i].m_Source = sda_string(st.doipCollection[i]);
    }
    st.doipCollection.clear();
    return nullptr;
}

// A link's id comes from the link cache: given when the link is first reported, new after a clear.
static uint32_t linkId(EngineState& st, const std::string& key) {
    auto it = st.linkCache.find(key);
    return it != st.linkCache.end() ? it->second : (st.linkCache[key] = ++st.linkIds);
}

EXPORT SdaError* SmartApi_ClearLinkCache(void* h) {
    SDA_ENGINE(h);
    st.linkCache.clear();
    return nullptr;
}

static void fillLinks(EngineState& st, const ModelLine& l, PhysicalLinksOnModule& r) {
    std::vector<std::string> links = l.all("link");
    r.m_Module = sda_string(l.arg(0));
    r.m_Links = sda_array<PhysicalLink>(links.size());
    for (size_t i = 0; i < links.size(); i++) {
        std::vector<std::string> p = split(links[i], 2);
        r.m_Links.m_handle[i] = PhysicalLink{sda_string(p[0]), linkType(p[1]), linkId(st, l.arg(0) + "/" + p[0])};
    }
}

static SdaError* links(EngineState& st, std::vector<std::string> names, Arr<PhysicalLinksOnModule>* out) {
    *out = Arr<PhysicalLinksOnModule>{0, nullptr};
    if (names.empty())
        for (auto* line : st.interfaces.find("interface")) names.push_back(line->arg(0));
    for (auto& name : names)
        if (!configured(st, name)) return unknown(name);
    *out = sda_array<PhysicalLinksOnModule>(names.size());
    for (size_t i = 0; i < names.size(); i++) fillLinks(st, *configured(st, names[i]), out->m_handle[i]);
    return nullptr;
}

EXPORT SdaError* SmartApi_GetPhysicalLinks(void* h, char16_t** modules, uint32_t length, Arr<PhysicalLinksOnModule>* out) {
    SDA_ENGINE(h);
    return links(st, sda_strings(modules, length), out);
}

// Replaces the links of each module given; answers with their links as GetPhysicalLinks does.
EXPORT SdaError* SmartApi_SetPhysicalLinks(void* h, Arr<PhysicalLinksOnModule>* in, Arr<PhysicalLinksOnModule>* out) {
    SDA_ENGINE(h);
    *out = Arr<PhysicalLinksOnModule>{0, nullptr};
    std::vector<std::string> names;
    for (uint32_t i = 0; in->m_handle && i < in->m_size; i++) {
        names.push_back(sda_u8(in->m_handle[i].m_Module));
        if (!configured(st, names.back())) return unknown(names.back());
    }
    for (uint32_t i = 0; i < names.size(); i++) {
        ModelLine* line = configured(st, names[i]);
        line->attrs.erase("link");
        const Arr<PhysicalLink>& given = in->m_handle[i].m_Links;
        for (uint32_t j = 0; given.m_handle && j < given.m_size; j++)
            line->attrs.emplace("link", sda_u8(given.m_handle[j].m_Name) + ":" + linkName(given.m_handle[j].m_Type));
    }
    return links(st, names, out);
}

// Only DoIP interfaces (doip=1) have an Ethernet activation pin.
static SdaError* pinned(SmartApiObject* api, const std::string& name) {
    ModelLine* line = api->vehicle.first("interface", {name});
    if (!line) return unknown(name);
    return line->attr("doip") == "1" ? nullptr : sda_error(ErrorCode_InvalidArgument, name + " has no Ethernet pin");
}

EXPORT SdaError* SmartApi_SetEthernetPinState(void* h, int32_t sense, char16_t** interfaces, uint32_t length) {
    SDA_ENGINE(h);
    std::vector<std::string> names = sda_strings(interfaces, length);
    for (auto& name : names)
        if (SdaError* error = pinned(api, name)) return error;
    for (auto& name : names) st.pins[name] = sense ? 1 : 0;
    return nullptr;
}

// Off or On as last set; Unknown before.
EXPORT SdaError* SmartApi_GetEthernetPinState(void* h, const char16_t* name, int32_t* out) {
    SDA_ENGINE(h);
    *out = -1;
    if (SdaError* error = pinned(api, sda_u8(name))) return error;
    auto it = st.pins.find(sda_u8(name));
    if (it != st.pins.end()) *out = it->second;
    return nullptr;
}

// From the interface's ssid, channel, rssi and noise (as -dBm); the frequency, SNR and quality
// follow from them. With an ssid the interface is connected to that access point, else not at all.
EXPORT SdaError* SmartApi_GetWLanSignalData(void* h, const char16_t* name, WLanSignalData* out) {
    SDA_ENGINE(h);
    *out = WLanSignalData{};
    ModelLine* line = api->vehicle.first("interface", {sda_u8(name)});
    if (!line) return unknown(sda_u8(name));
    std::string ssid = line->attr("ssid");
    if (ssid.empty()) return nullptr;
    out->m_Ssid = sda_string(ssid);
    out->m_ValidityFlag = 512;
    out->m_Type = 1;
    uint32_t channel = (uint32_t)engine_number(line->attr("channel")), rssi = (uint32_t)engine_number(line->attr("rssi")),
             noise = (uint32_t)engine_number(line->attr("noise"));
    if (channel) {
        out->m_ChannelNumber = channel;
        out->m_ChannelFreq = channel <= 14 ? 2407 + 5 * channel : 5000 + 5 * channel;
        out->m_ValidityFlag |= 1 | 2;
    }
    if (rssi) {
        out->m_Rssi = rssi;
        out->m_SigQuality = (int16_t)std::max(0, std::min(100, 2 * (100 - (int)rssi)));
        out->m_ValidityFlag |= 32 | 256;
    }
    if (rssi && noise > rssi) {
        out->m_Noise = noise;
        out->m_Snr = noise - rssi;
        out->m_ValidityFlag |= 64 | 128;
    }
    return nullptr;
}
