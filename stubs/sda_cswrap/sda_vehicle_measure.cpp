// Stand-in (not the real engine): measurement values, answered from the vehicle description.
// Kinds read:
//   target <name> variant=<variant> ...
//   measurement <target> <name> value=<value> [unit=<unit>]
// A value's path is its name. A registered value is sampled at registration and then every
// CycleTime ms; GetMeasurementValues returns the samples since the last fetch, at most
// CollectCounter of them (0: all), and with OnlyReportChanges only a sample whose value differs
// from the last one reported.
#include "sda_vehicle.h"


// The measurement lines of the names on the target (all for none).
static SdaError* measurements(SmartApiObject* api, const std::string& target, const std::string& variant,
                              const std::vector<std::string>& names, std::vector<ModelLine*>& out) {
    ModelLine* t;
    if (SdaError* error = veh_target(api, target, variant, t)) return error;
    if (names.empty()) out = api->vehicle.find("measurement", {target});
    for (const std::string& name : names) {
        out.push_back(api->vehicle.first("measurement", {target, name}));
        if (!out.back()) return veh_not_found("measurement", target + "/" + name);
    }
    return nullptr;
}

static void infos(const std::vector<ModelLine*>& lines, Arr<ParameterInfo>* out) {
    *out = sda_array<ParameterInfo>(lines.size());
    for (size_t i = 0; i < lines.size(); i++)
        veh_info(out->m_handle[i], lines[i]->arg(1), lines[i]->attr("unit"), lines[i]->arg(1), lines[i]->attr("value"));
}

EXPORT SdaError* SmartApi_GetMeasurementValueInfos(void* h, const char16_t* target, const char16_t* variant,
                                                   Arr<ParameterInfo>* out) {
    SDA_OBJECT(h);
    std::vector<ModelLine*> lines;
    if (SdaError* error = measurements(api, sda_u8(target), sda_u8(variant), {}, lines)) return error;
    infos(lines, out);
    return nullptr;
}

EXPORT SdaError* SmartApi_GetSingleMeasurementValueInfos(void* h, const char16_t* target, const char16_t* variant,
                                                         char16_t** paths, uint32_t length, Arr<ParameterInfo>* out) {
    SDA_OBJECT(h);
    std::vector<ModelLine*> lines;
    if (SdaError* error = measurements(api, sda_u8(target), sda_u8(variant), sda_strings(paths, length), lines)) return error;
    infos(lines, out);
    return nullptr;
}

static void sample(MeasurementValueResult& v, const ModelLine& line, uint64_t time) {
    v.m_Timestamp = time;
    v.m_HardwareTimestamp = time;
    v.m_Target = sda_string(line.arg(0));
    v.m_MeasurementValue = sda_record<ParameterResult>();
    veh_value(*v.m_MeasurementValue, line.arg(1), line.attr("value"), line.attr("unit"));
}

static void readValue(const ModelLine& line, ReadMeasurementResult& r) {
    r.m_Target = sda_string(line.arg(0));
    r.m_Path = sda_string(line.arg(1));
    r.m_ExecutionState = ExecutionState_Finished;
    r.m_Values = sda_array<MeasurementValueResult>(1);
    sample(r.m_Values.m_handle[0], line, veh_now());
}

EXPORT SdaError* SmartApi_ReadMeasurementValues(void* h, const char16_t* target, char16_t** values, uint32_t length,
                                                Arr<ReadMeasurementResult>* out) {
    SDA_OBJECT(h);
    std::vector<ModelLine*> lines;
    if (SdaError* error = measurements(api, sda_u8(target), "", sda_strings(values, length), lines)) return error;
    *out = sda_array<ReadMeasurementResult>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) readValue(*lines[i], out->m_handle[i]);
    return nullptr;
}

// One report per value.
EXPORT SdaError* SmartApi_ReadMeasurementValues_Async(void* h, const char16_t* target, char16_t** values,
                                                      uint32_t length, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::string t = sda_u8(target);
    std::vector<std::string> names = sda_strings(values, length);
    return sda_async<ReadMeasurementResult>(api, callId, callback, [api, t, names](std::vector<Arr<ReadMeasurementResult>>& batches) {
        std::vector<ModelLine*> lines;
        if (SdaError* error = measurements(api, t, "", names, lines)) return error;
        for (ModelLine* line : lines) {
            batches.push_back(sda_array<ReadMeasurementResult>(1));
            readValue(*line, batches.back().m_handle[0]);
        }
        return (SdaError*)nullptr;
    });
}

// Types in an unnamed namespace: other files may use the same names, and part<T>() tells types apart.
namespace {
struct Registration {
    std::string target, path;
    uint32_t cycle, collect;
    bool onlyChanges;
    uint64_t start, taken;  // registration time (us), samples due so far
    std::string last;       // the last value reported, if reported
    bool reported;
};
struct Registrations {
    uint64_t next = 1;
    std::map<uint64_t, Registration> handles;
};
}  // namespace

EXPORT SdaError* SmartApi_RegisterMeasurementValues(void* h, Arr<RegistrationConfig>* in, Arr<RegistrationResult>* out) {
    SDA_OBJECT(h);
    std::vector<ModelLine*> lines;
    for (uint32_t i = 0; i < in->m_size; i++)
        if (SdaError* error = measurements(api, sda_u8(in->m_handle[i].m_Target), "", {sda_u8(in->m_handle[i].m_Path)}, lines))
            return error;
    Registrations& state = api->part<Registrations>();
    *out = sda_array<RegistrationResult>(in->m_size);
    for (uint32_t i = 0; i < in->m_size; i++) {
        const RegistrationConfig& c = in->m_handle[i];
        RegistrationResult& r = out->m_handle[i];
        r.m_Handle = state.next++;
        r.m_CycleTime = c.m_CycleTime;
        r.m_Path = sda_string(lines[i]->arg(1));
        r.m_Target = sda_string(lines[i]->arg(0));
        state.handles[r.m_Handle] = Registration{lines[i]->arg(0), lines[i]->arg(1), c.m_CycleTime, c.m_CollectCounter,
                                                 c.m_OnlyReportChanges != 0, veh_now(), 0, "", false};
    }
    return nullptr;
}

static SdaError* registered(SmartApiObject* api, const std::vector<uint64_t>& handles) {
    for (uint64_t handle : handles)
        if (!api->part<Registrations>().handles.count(handle))
            return sda_error(ErrorCode_NotFound, "unknown handle " + std::to_string(handle));
    return nullptr;
}

EXPORT SdaError* SmartApi_GetMeasurementValues(void* h, const void* handles, Arr<MeasurementResult>* out) {
    SDA_OBJECT(h);
    std::vector<uint64_t> hs = sda_values(handles);
    if (SdaError* error = registered(api, hs)) return error;
    std::vector<ModelLine*> lines;
    for (uint64_t handle : hs) {
        Registration& r = api->part<Registrations>().handles[handle];
        if (SdaError* error = measurements(api, r.target, "", {r.path}, lines)) return error;
    }
    *out = sda_array<MeasurementResult>(hs.size());
    uint64_t now = veh_now();
    for (size_t i = 0; i < hs.size(); i++) {
        Registration& r = api->part<Registrations>().handles[hs[i]];
        uint64_t period = 1000ull * (r.cycle ? r.cycle : 1);
        uint64_t due = (now - r.start) / period + 1, first = r.taken;
        if (r.collect && due - first > r.collect) first = due - r.collect;
        std::string value = lines[i]->attr("value");
        std::vector<uint64_t> times;
        for (uint64_t k = first; k < due; k++) {
            if (r.onlyChanges && r.reported && r.last == value) continue;
            times.push_back(r.start + k * period);
            r.last = value;
            r.reported = true;
        }
        r.taken = due;
        out->m_handle[i].m_Handle = hs[i];
        out->m_handle[i].m_Values = sda_array<MeasurementValueResult>(times.size());
        for (size_t k = 0; k < times.size(); k++) sample(out->m_handle[i].m_Values.m_handle[k], *lines[i], times[k]);
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_UnregisterMeasurementValues(void* h, const void* handles) {
    SDA_OBJECT(h);
    std::vector<uint64_t> hs = sda_values(handles);
    if (SdaError* error = registered(api, hs)) return error;
    for (uint64_t handle : hs) api->part<Registrations>().handles.erase(handle);
    return nullptr;
}
