// Stand-in (not the real engine): services, sequences, cyclic services and security access,
// answered from the vehicle description. Kinds read:
//   target <name> ...
//   service <target> <name> [param=<name>:<value>]... [response=<hex bytes>] [actuator=1] [secured=1]
//       Executing a service with parameter values stores them on the service; every response
//       reports all its parameters with their stored values, and the response bytes.
//   sequence <name> step=<target>:<service>[:<param>=<value>]...   (RunSequence; steps in order)
// Security access: CreateSeed gives 4 bytes; the key that answers them is
//   key[i] = ~(seed[i] ^ a[i % 4]), a = the algorithm number's bytes, low byte first.
// A secured service runs only after SendKey was accepted or while an UnlockVehicle handle for its
// target is held, and never in the default session (ExecuteServiceInDefaultSession).
#include "sda_vehicle.h"
#include "sda_monitor.h"
#include <chrono>
#include <thread>


using Params = std::vector<std::pair<std::string, std::string>>;

// The stand-in's state and call types, in an unnamed namespace: other files may use the same
// names, and part<T>() tells types apart.
namespace {
// A service call, copied out of its ServiceInput.
struct Call {
    std::string name;
    Params params;
    std::vector<uint8_t> pdu;
};

// Security state: the seed waiting for its key, and what SendKey and UnlockVehicle granted.
struct Security {
    std::vector<uint8_t> seed;
    uint32_t algorithm = 0;
    uint32_t seeds = 0;
    bool unlocked = false;
    uint64_t nextUnlock = 1;
    std::map<uint64_t, std::string> unlocks;  // handle -> target
};

// Sequences: steps of calls on a target, run in order.
struct Step {
    std::string target;
    std::vector<Call> calls;
};

// The cyclic sequence that runs (its call id; 0 for none). One runs at a time.
struct SequenceState {
    uint64_t running = 0;
};

// Cyclic services: each runs at its start and then every CycleTime ms, CollectCounter times in
// all (0: without end); GetCyclicResults returns the runs since the last fetch.
struct Cyclic {
    std::string target;
    Call call;
    uint32_t cycle, count;
    uint64_t start;
    uint64_t fetched;
};
struct CyclicState {
    uint64_t next = 1;
    std::map<uint64_t, Cyclic> running;
};
}  // namespace

static Call call(const ServiceInput& in) {
    Call c{sda_u8(in.m_Name), {}, sda_bytes(in.m_Pdu)};
    for (uint32_t i = 0; i < in.m_Parameters.m_size; i++)
        c.params.emplace_back(sda_u8(in.m_Parameters.m_handle[i].m_Name), sda_u8(in.m_Parameters.m_handle[i].m_Value));
    return c;
}

static std::vector<Call> calls(const Arr<ServiceInput>& in) {
    std::vector<Call> result;
    for (uint32_t i = 0; i < in.m_size; i++) result.push_back(call(in.m_handle[i]));
    return result;
}

// "a<sep>b" as (a, b); b is empty without sep.
static std::pair<std::string, std::string> cut(const std::string& text, char sep) {
    size_t at = text.find(sep);
    return {text.substr(0, at), at == std::string::npos ? "" : text.substr(at + 1)};
}

static Params params(const ModelLine& service) {
    Params result;
    for (const std::string& p : service.all("param")) result.push_back(cut(p, ':'));
    return result;
}

static std::vector<uint8_t> hex(const std::string& text) {
    std::string digits;
    for (char c : text)
        if (isxdigit((unsigned char)c)) digits += c;
    std::vector<uint8_t> bytes;
    for (size_t i = 0; i + 1 < digits.size(); i += 2) bytes.push_back((uint8_t)std::stoul(digits.substr(i, 2), nullptr, 16));
    return bytes;
}

// The error for a target, service or parameter of the calls that the model does not hold.
static SdaError* check(SmartApiObject* api, const std::string& target, const std::vector<Call>& cs) {
    ModelLine* line;
    if (SdaError* error = veh_target(api, target, "", line)) return error;
    for (const Call& c : cs) {
        ModelLine* service = api->vehicle.first("service", {target, c.name});
        if (!service) return veh_not_found("service", c.name);
        Params known = params(*service);
        for (auto& p : c.params) {
            bool found = false;
            for (auto& k : known) found = found || k.first == p.first;
            if (!found) return veh_not_found("parameter", c.name + "/" + p.first);
        }
    }
    return nullptr;
}

static bool unlocked(SmartApiObject* api, const std::string& target) {
    Security& s = api->part<Security>();
    bool held = false;
    for (auto& u : s.unlocks) held = held || u.second == target;
    return s.unlocked || held;
}

// The ECU's negative response (7F <service id> <nrc>) as an SdaError.
static SdaError* negative(uint8_t sid, uint8_t nrc, const std::string& text) {
    SdaError* error = sda_error(ErrorCode_NegativeResponse, text);
    error->m_NegativeResponse = sda_record<NegativeResponse>();
    error->m_NegativeResponse->m_Nrc = nrc;
    error->m_NegativeResponse->m_NrcText = sda_string(text);
    error->m_NegativeResponse->m_Timestamp = veh_now();
    error->m_NegativeResponse->m_Pdu = sda_block({0x7F, sid, nrc});
    return error;
}

static Arr<ParameterResult> values(const Params& ps) {
    Arr<ParameterResult> result = sda_array<ParameterResult>(ps.size());
    for (size_t i = 0; i < ps.size(); i++) veh_value(result.m_handle[i], ps[i].first, ps[i].second, "");
    return result;
}

// Runs a checked call: the values given are stored, and the response reports them all.
static void run(SmartApiObject* api, const std::string& target, const Call& c, bool defaultSession, ServiceResult& r) {
    ModelLine* service = api->vehicle.first("service", {target, c.name});
    std::vector<uint8_t> response = hex(service->attr("response"));
    uint64_t now = veh_now();
    r.m_Name = sda_string(c.name);
    r.m_DisplayName = sda_string(c.name);
    r.m_Target = sda_string(target);
    r.m_ExecutionState = ExecutionState_Finished;
    r.m_Request = sda_record<RequestResult>();
    r.m_Request->m_Pdu = sda_block(c.pdu);
    r.m_Request->m_Timestamp = now;
    r.m_Request->m_Parameters = values(c.params);
    if (service->attr("secured") == "1" && (defaultSession || !unlocked(api, target))) {
        r.m_Error = negative(response.empty() ? 0 : response[0] - 0x40, 0x33, "securityAccessDenied");
        sda_journal(api, c.name, target, c.pdu, {0x7F, (uint8_t)(response.empty() ? 0 : response[0] - 0x40), 0x33});
        return;
    }
    Params stored = params(*service);
    for (auto& p : c.params)
        for (auto& s : stored)
            if (s.first == p.first) s.second = p.second;
    service->attrs.erase("param");
    for (auto& s : stored) service->attrs.emplace("param", s.first + ":" + s.second);
    r.m_Responses = sda_array<ResponseResult>(1);
    ResponseResult& answer = r.m_Responses.m_handle[0];
    answer.m_Name = sda_string(c.name);
    answer.m_DisplayName = sda_string(c.name);
    answer.m_Acknowledged = 1;
    answer.m_Pdu = sda_block(response);
    answer.m_Timestamp = now;
    answer.m_Parameters = values(stored);
    answer.m_AccessKey = sda_string(target);
    sda_journal(api, c.name, target, c.pdu, response);
}

static Arr<ServiceResult> runAll(SmartApiObject* api, const std::string& target, const std::vector<Call>& cs,
                                 bool defaultSession) {
    Arr<ServiceResult> out = sda_array<ServiceResult>(cs.size());
    for (size_t i = 0; i < cs.size(); i++) run(api, target, cs[i], defaultSession, out.m_handle[i]);
    return out;
}

static SdaError* execute(void* h, const char16_t* target, Arr<ServiceInput>* in, bool defaultSession,
                         Arr<ServiceResult>* out) {
    SDA_OBJECT(h);
    std::string t = sda_u8(target);
    std::vector<Call> cs = calls(*in);
    if (SdaError* error = check(api, t, cs)) return error;
    *out = runAll(api, t, cs, defaultSession);
    return nullptr;
}

// One report per service.
static SdaError* executeAsync(void* h, const char16_t* target, Arr<ServiceInput>* in, bool defaultSession,
                              uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::string t = sda_u8(target);
    std::vector<Call> cs = calls(*in);
    return sda_async<ServiceResult>(api, callId, callback, [api, t, cs, defaultSession](std::vector<Arr<ServiceResult>>& batches) {
        if (SdaError* error = check(api, t, cs)) return error;
        for (const Call& c : cs) batches.push_back(runAll(api, t, {c}, defaultSession));
        return (SdaError*)nullptr;
    });
}

EXPORT SdaError* SmartApi_ExecuteService(void* h, const char16_t* target, Arr<ServiceInput>* in, Arr<ServiceResult>* out) {
    return execute(h, target, in, false, out);
}

EXPORT SdaError* SmartApi_ExecuteService_Async(void* h, const char16_t* target, Arr<ServiceInput>* in, uint64_t* callId,
                                               void* callback) {
    return executeAsync(h, target, in, false, callId, callback);
}

EXPORT SdaError* SmartApi_ExecuteServiceInDefaultSession(void* h, const char16_t* target, Arr<ServiceInput>* in,
                                                         Arr<ServiceResult>* out) {
    return execute(h, target, in, true, out);
}

EXPORT SdaError* SmartApi_ExecuteServiceInDefaultSession_Async(void* h, const char16_t* target, Arr<ServiceInput>* in,
                                                               uint64_t* callId, void* callback) {
    return executeAsync(h, target, in, true, callId, callback);
}

// Descriptions: a parameter (path <service>/<param>, its stored value the default) and a service
// as a structure of its parameters.
static void paramInfo(ParameterInfo& p, const ModelLine& service, const std::pair<std::string, std::string>& param) {
    veh_info(p, param.first, "", service.arg(1) + "/" + param.first, param.second);
    p.m_Service = sda_string(service.arg(1));
    p.m_DefaultValue = sda_string(param.second);
    p.m_HasDefaultValue = 1;
}

static Arr<ParameterInfo> paramInfos(const ModelLine& service) {
    Params ps = params(service);
    Arr<ParameterInfo> result = sda_array<ParameterInfo>(ps.size());
    for (size_t i = 0; i < ps.size(); i++) paramInfo(result.m_handle[i], service, ps[i]);
    return result;
}

static void serviceInfo(ParameterInfo& p, const ModelLine& service) {
    veh_info(p, service.arg(1), "", service.arg(1), "");
    p.m_Type = 5;  // DataType.Structure
    p.m_Service = sda_string(service.arg(1));
    p.m_Parameters = paramInfos(service);
}

// type (ServiceInfoType) bit 1 adds the parameters, bit 2 the (positive) response.
EXPORT SdaError* SmartApi_GetServiceInfos(void* h, const char16_t* target, const char16_t* variant, char16_t** services,
                                          uint32_t length, int32_t type, Arr<ServiceInfo>* out) {
    SDA_OBJECT(h);
    ModelLine* t;
    if (SdaError* error = veh_target(api, sda_u8(target), sda_u8(variant), t)) return error;
    std::vector<std::string> names = sda_strings(services, length);
    std::vector<ModelLine*> lines = names.empty() ? api->vehicle.find("service", {t->arg(0)}) : std::vector<ModelLine*>();
    for (const std::string& name : names) {
        lines.push_back(api->vehicle.first("service", {t->arg(0), name}));
        if (!lines.back()) return veh_not_found("service", name);
    }
    *out = sda_array<ServiceInfo>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) {
        ServiceInfo& s = out->m_handle[i];
        std::vector<uint8_t> response = hex(lines[i]->attr("response"));
        s.m_Name = sda_string(lines[i]->arg(1));
        s.m_DisplayName = sda_string(lines[i]->arg(1));
        s.m_ServiceType = 1;  // ServiceType.DiagService
        s.m_ServiceID = response.empty() ? 0 : response[0] - 0x40;
        if (type & 1) s.m_Parameters = paramInfos(*lines[i]);
        if (type & 2) {
            s.m_Responses = sda_array<ResponseInfo>(1);
            s.m_Responses.m_handle[0].m_Name = sda_string(lines[i]->arg(1));
            s.m_Responses.m_handle[0].m_Parameters = paramInfos(*lines[i]);
        }
    }
    return nullptr;
}

// The services marked actuator=1, each as a structure of its parameters.
EXPORT SdaError* SmartApi_GetActuatorServiceInfos(void* h, const char16_t* target, const char16_t* variant,
                                                  Arr<ParameterInfo>* out) {
    SDA_OBJECT(h);
    ModelLine* t;
    if (SdaError* error = veh_target(api, sda_u8(target), sda_u8(variant), t)) return error;
    std::vector<ModelLine*> lines;
    for (ModelLine* service : api->vehicle.find("service", {t->arg(0)}))
        if (service->attr("actuator") == "1") lines.push_back(service);
    *out = sda_array<ParameterInfo>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) serviceInfo(out->m_handle[i], *lines[i]);
    return nullptr;
}

// Path is <service> or <service>/<param>.
EXPORT SdaError* SmartApi_GetParameterInfo(void* h, ParameterInfoConfig* config, ParameterInfo* out) {
    SDA_OBJECT(h);
    ModelLine* t;
    if (SdaError* error = veh_target(api, sda_u8(config->m_Target), sda_u8(config->m_Variant), t)) return error;
    auto path = cut(sda_u8(config->m_Path), '/');
    ModelLine* service = api->vehicle.first("service", {t->arg(0), path.first});
    if (!service) return veh_not_found("service", path.first);
    *out = ParameterInfo{};
    if (path.second.empty()) {
        serviceInfo(*out, *service);
        return nullptr;
    }
    for (auto& p : params(*service))
        if (p.first == path.second) {
            paramInfo(*out, *service, p);
            return nullptr;
        }
    return veh_not_found("parameter", sda_u8(config->m_Path));
}

static SdaError* checkSteps(SmartApiObject* api, const std::vector<Step>& steps) {
    for (const Step& s : steps)
        if (SdaError* error = check(api, s.target, s.calls)) return error;
    return nullptr;
}

static Arr<ServiceResult> runSteps(SmartApiObject* api, const std::vector<Step>& steps) {
    size_t n = 0, k = 0;
    for (const Step& s : steps) n += s.calls.size();
    Arr<ServiceResult> out = sda_array<ServiceResult>(n);
    for (const Step& s : steps)
        for (const Call& c : s.calls) run(api, s.target, c, false, out.m_handle[k++]);
    return out;
}

static std::vector<Step> steps(const ExecuteSequenceConfig& config) {
    std::vector<Step> result;
    for (uint32_t i = 0; i < config.m_inputs.m_size; i++)
        result.push_back(Step{sda_u8(config.m_inputs.m_handle[i].m_target), calls(config.m_inputs.m_handle[i].m_services)});
    return result;
}

EXPORT SdaError* SmartApi_ExecuteSequence(void* h, ExecuteSequenceConfig* config, Arr<ServiceResult>* out) {
    SDA_OBJECT(h);
    if (config->m_IsCyclic) return sda_error(ErrorCode_InvalidArgument, "a cyclic sequence runs only through ExecuteSequenceAsync");
    std::vector<Step> s = steps(*config);
    if (SdaError* error = checkSteps(api, s)) return error;
    *out = runSteps(api, s);
    return nullptr;
}

// One report per input; a cyclic sequence instead reports a round of all inputs every CycleTime
// ms until CancelSequence (or another cyclic sequence) ends it.
EXPORT SdaError* SmartApi_ExecuteSequence_Async(void* h, ExecuteSequenceConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::vector<Step> s = steps(*config);
    if (!config->m_IsCyclic)
        return sda_async<ServiceResult>(api, callId, callback, [api, s](std::vector<Arr<ServiceResult>>& batches) {
            if (SdaError* error = checkSteps(api, s)) return error;
            for (const Step& step : s) batches.push_back(runSteps(api, {step}));
            return (SdaError*)nullptr;
        });
    if (SdaError* error = checkSteps(api, s)) return error;
    uint64_t id = *callId = sda_next_call_id();
    uint32_t cycle = config->m_CycleTime;
    api->part<SequenceState>().running = id;
    sda_start_thread([h, id, s, cycle, callback]() {
        for (bool go = true; go;) {
            Arr<ServiceResult> round{0, nullptr};
            SdaError* error = nullptr;
            SmartApiObject* api = sda_object(h);
            go = api != nullptr;
            if (go) {
                std::lock_guard<std::recursive_mutex> guard(api->lock);
                error = checkSteps(api, s);
                go = !error && api->part<SequenceState>().running == id;
                if (go) round = runSteps(api, s);
            }
            ((SdaAsyncCallback)callback)(id, &round, error, go ? 0 : 1);
            rel(round);
            if (error) rel(error);
            if (go) std::this_thread::sleep_for(std::chrono::milliseconds(cycle));
        }
    });
    return nullptr;
}

EXPORT SdaError* SmartApi_CancelSequence(void* h) {
    SDA_OBJECT(h);
    uint64_t& running = api->part<SequenceState>().running;
    if (!running) return sda_error(ErrorCode_NotFound, "no sequence is running");
    running = 0;
    return nullptr;
}

// Runs the sequence line's steps once; a refused step's error is the call's.
EXPORT SdaError* SmartApi_RunSequence(void* h, const char16_t* name) {
    SDA_OBJECT(h);
    ModelLine* line = api->vehicle.first("sequence", {sda_u8(name)});
    if (!line) return veh_not_found("sequence", sda_u8(name));
    std::vector<Step> s;
    for (const std::string& text : line->all("step")) {
        auto target = cut(text, ':');
        auto service = cut(target.second, ':');
        Call c{service.first, {}, {}};
        for (auto rest = cut(service.second, ':'); !rest.first.empty(); rest = cut(rest.second, ':'))
            c.params.push_back(cut(rest.first, '='));
        s.push_back(Step{target.first, {c}});
    }
    if (SdaError* error = checkSteps(api, s)) return error;
    Arr<ServiceResult> results = runSteps(api, s);
    SdaError* error = nullptr;
    for (uint32_t i = 0; i < results.m_size && !error; i++) cp(results.m_handle[i].m_Error, error);
    rel(results);
    return error;
}

static SdaError* unknownHandle(uint64_t handle) {
    return sda_error(ErrorCode_NotFound, "unknown handle " + std::to_string(handle));
}

static SdaError* startCyclic(void* h, Arr<CyclicStartConfig>* in, bool update, Arr<CyclicStartResult>* out) {
    SDA_OBJECT(h);
    CyclicState& state = api->part<CyclicState>();
    std::vector<Cyclic> started;
    for (uint32_t i = 0; i < in->m_size; i++) {
        const CyclicStartConfig& c = in->m_handle[i];
        if (update && !state.running.count(c.m_Handle)) return unknownHandle(c.m_Handle);
        if (!c.m_Service) return sda_error(ErrorCode_InvalidArgument, "a cyclic service needs its service");
        started.push_back(Cyclic{sda_u8(c.m_Target), call(*c.m_Service), c.m_CycleTime, c.m_CollectCounter, veh_now(), 0});
        if (SdaError* error = check(api, started.back().target, {started.back().call})) return error;
    }
    *out = sda_array<CyclicStartResult>(started.size());
    for (uint32_t i = 0; i < in->m_size; i++) {
        CyclicStartResult& r = out->m_handle[i];
        r.m_Handle = update ? in->m_handle[i].m_Handle : state.next++;
        r.m_Target = sda_string(started[i].target);
        r.m_CycleTime = started[i].cycle;
        r.m_CollectCounter = started[i].count;
        cp(in->m_handle[i].m_Service, r.m_Service);
        state.running[r.m_Handle] = started[i];
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_StartCyclicServices(void* h, Arr<CyclicStartConfig>* in, Arr<CyclicStartResult>* out) {
    return startCyclic(h, in, false, out);
}

// Handle names the running service to change; it starts anew with the new config.
EXPORT SdaError* SmartApi_UpdateCyclicServices(void* h, Arr<CyclicStartConfig>* in, Arr<CyclicStartResult>* out) {
    return startCyclic(h, in, true, out);
}

EXPORT SdaError* SmartApi_GetCyclicResults(void* h, const void* handles, Arr<CyclicServiceResult>* out) {
    SDA_OBJECT(h);
    CyclicState& state = api->part<CyclicState>();
    std::vector<uint64_t> hs = sda_values(handles);
    for (uint64_t handle : hs) {
        auto it = state.running.find(handle);
        if (it == state.running.end()) return unknownHandle(handle);
        if (SdaError* error = check(api, it->second.target, {it->second.call})) return error;
    }
    *out = sda_array<CyclicServiceResult>(hs.size());
    for (size_t i = 0; i < hs.size(); i++) {
        Cyclic& c = state.running[hs[i]];
        uint64_t runs = (veh_now() - c.start) / 1000 / (c.cycle ? c.cycle : 1) + 1;
        if (c.count && runs > c.count) runs = c.count;
        std::vector<Call> cs(runs - c.fetched, c.call);
        c.fetched = runs;
        out->m_handle[i].m_Handle = hs[i];
        out->m_handle[i].m_Results = runAll(api, c.target, cs, false);
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_StopCyclicServices(void* h, const void* handles) {
    SDA_OBJECT(h);
    CyclicState& state = api->part<CyclicState>();
    std::vector<uint64_t> hs = sda_values(handles);
    for (uint64_t handle : hs)
        if (!state.running.count(handle)) return unknownHandle(handle);
    for (uint64_t handle : hs) state.running.erase(handle);
    return nullptr;
}

static std::vector<uint8_t> keyFor(const std::vector<uint8_t>& seed, uint32_t algorithm) {
    std::vector<uint8_t> key;
    for (size_t i = 0; i < seed.size(); i++) key.push_back((uint8_t)~(seed[i] ^ (uint8_t)(algorithm >> (8 * (i % 4)))));
    return key;
}

// 4 bytes from the algorithm, the application id and the number of seeds given before.
EXPORT SdaError* SmartApi_CreateSeed(void* h, uint32_t algorithm, int32_t appId, void** out) {
    SDA_OBJECT(h);
    Security& s = api->part<Security>();
    uint32_t x = algorithm * 2654435761u ^ (uint32_t)appId * 40503u ^ ++s.seeds * 2246822519u;
    s.seed = {(uint8_t)(x >> 24), (uint8_t)(x >> 16), (uint8_t)(x >> 8), (uint8_t)x};
    s.algorithm = algorithm;
    *out = sda_block(s.seed);
    return nullptr;
}

// A key answers the last seed once; a wrong one is refused (NRC 0x35) and the seed is spent.
EXPORT SdaError* SmartApi_SendKey(void* h, const void* key) {
    SDA_OBJECT(h);
    Security& s = api->part<Security>();
    if (s.seed.empty()) return negative(0x27, 0x24, "requestSequenceError: no seed is waiting for a key");
    bool right = sda_bytes(key) == keyFor(s.seed, s.algorithm);
    s.seed.clear();
    if (!right) return negative(0x27, 0x35, "invalidKey");
    s.unlocked = true;
    return nullptr;
}

// Runs the services on the target; when none is refused, the target is unlocked under a new handle.
EXPORT SdaError* SmartApi_UnlockVehicle(void* h, const char16_t* target, Arr<ServiceInput>* in, UnlockResult* out) {
    SDA_OBJECT(h);
    std::string t = sda_u8(target);
    std::vector<Call> cs = calls(*in);
    if (SdaError* error = check(api, t, cs)) return error;
    *out = UnlockResult{};
    out->m_ServiceResults = runAll(api, t, cs, false);
    for (uint32_t i = 0; i < out->m_ServiceResults.m_size; i++)
        if (out->m_ServiceResults.m_handle[i].m_Error) return nullptr;
    Security& s = api->part<Security>();
    out->m_UnlockHandle = s.nextUnlock++;
    s.unlocks[out->m_UnlockHandle] = t;
    return nullptr;
}

EXPORT SdaError* SmartApi_ReleaseVehicleUnlock(void* h, uint64_t handle) {
    SDA_OBJECT(h);
    if (!api->part<Security>().unlocks.erase(handle)) return unknownHandle(handle);
    return nullptr;
}
