// Stand-in (not the real engine): targets and their identification, answered from the
// vehicle description. Kinds read:
//   target <name> variant=<variant> [address=<n>] [type=<n>] [longname=<text>] [role=<text>]
//          (set by calls: current=<variant> once identified; temporary=1 module= link= when added)
//   ident <target> <name> value=<text> [unit=<unit>] [id=<data id>]
#include "sda_vehicle.h"
#include "sda_monitor.h"
#include <cstdlib>
#include <regex>


// The kinds whose lines belong to a target (first positional word): copied by AddTarget,
// removed by RemoveTargets.
static const char* const targetKinds[] = {"ident", "dtc", "service", "measurement", "coding", "flash"};


static void fillTarget(Target& t, const ModelLine& line) {
    t.m_Name = sda_string(line.arg(0));
    t.m_AccessKey = sda_string(line.arg(0));
    t.m_LongName = sda_string(line.attr("longname", line.arg(0)));
    t.m_Role = sda_string(line.attr("role"));
    t.m_Type = (int32_t)model_number(line.attr("type", "0"));
    t.m_LogicalAddress = (uint32_t)model_number(line.attr("address", "0xFFFFFFFF"));
    t.m_CurrentVariant = sda_string(line.attr("current"));
    t.m_LastSeenVariant = sda_string(line.attr("current"));
    t.m_Temporary = line.attr("temporary") == "1";
    Arr<VariantInfo> infos = sda_array<VariantInfo>(1);
    infos.m_handle[0].m_Name = sda_string(line.attr("variant"));
    t.m_Variants = infos;
    if (!line.attr("module").empty() || !line.attr("link").empty()) {
        t.m_LinkInfo = sda_record<LinkInfo>();
        t.m_LinkInfo->m_Module = sda_string(line.attr("module"));
        t.m_LinkInfo->m_Link = sda_string(line.attr("link"));
    }
}

static void fillTargets(Arr<Target>* out, const std::vector<ModelLine*>& targets) {
    *out = sda_array<Target>(targets.size());
    for (size_t i = 0; i < targets.size(); i++) fillTarget(out->m_handle[i], *targets[i]);
}

EXPORT SdaError* SmartApi_GetTargets(void* h, Arr<Target>* out) {
    SDA_OBJECT(h);
    fillTargets(out, api->vehicle.find("target"));
    return nullptr;
}

// Filters count in order up to the first with Stop; a target is kept when one of them matches:
// its regular expression matches the whole name and its LogicalAddress, unless 0, is the target's.
EXPORT SdaError* SmartApi_GetFilteredTargets(void* h, Arr<TargetFilter>* in, Arr<Target>* out) {
    SDA_OBJECT(h);
    std::vector<std::pair<std::regex, uint32_t>> filters;
    for (uint32_t i = 0; i < in->m_size; i++) {
        const TargetFilter& f = in->m_handle[i];
        try {
            filters.emplace_back(std::regex(sda_u8(f.m_RegexString)), f.m_LogicalAddress);
        } catch (const std::regex_error&) {
            return sda_error(ErrorCode_InvalidArgument, "not a regular expression: " + sda_u8(f.m_RegexString));
        }
        if (f.m_Stop) break;
    }
    std::vector<ModelLine*> kept;
    for (ModelLine* target : api->vehicle.find("target"))
        for (auto& f : filters)
            if (std::regex_match(target->arg(0), f.first) &&
                (!f.second || f.second == model_number(target->attr("address", "0xFFFFFFFF")))) {
                kept.push_back(target);
                break;
            }
    fillTargets(out, kept);
    return nullptr;
}

// A new target Name, a copy of Target (with its identification, DTCs, services, ...) on LinkInfo.
EXPORT SdaError* SmartApi_AddTarget(void* h, LinkConfig* in, Target* out) {
    SDA_OBJECT(h);
    std::string name = sda_u8(in->m_Name), base = sda_u8(in->m_Target);
    ModelLine* baseLine;
    if (SdaError* error = veh_target(api, base, "", baseLine)) return error;
    if (name.empty() || api->vehicle.first("target", {name}))
        return sda_error(ErrorCode_InvalidArgument, "a target needs a new name, not '" + name + "'");
    std::vector<ModelLine> added{*baseLine};
    added[0].attrs.erase("current");
    added[0].set("temporary", "1");
    if (in->m_LinkInfo) {
        added[0].set("module", sda_u8(in->m_LinkInfo->m_Module));
        added[0].set("link", sda_u8(in->m_LinkInfo->m_Link));
    }
    for (const char* kind : targetKinds)
        for (ModelLine* line : api->vehicle.find(kind, {base})) added.push_back(*line);
    for (ModelLine& line : added) {
        line.args[0] = name;
        api->vehicle.lines.push_back(line);
    }
    *out = Target{};
    fillTarget(*out, *api->vehicle.first("target", {name}));
    return nullptr;
}

// Removes the targets and every line that belongs to them; all names have to be known.
EXPORT SdaError* SmartApi_RemoveTargets(void* h, char16_t** targets, uint32_t length) {
    SDA_OBJECT(h);
    std::vector<std::string> names = sda_strings(targets, length);
    std::vector<ModelLine*> lines;
    if (SdaError* error = veh_targets(api, names, lines)) return error;
    for (const std::string& name : names) {
        api->vehicle.remove(api->vehicle.first("target", {name}));
        for (const char* kind : targetKinds)
            while (ModelLine* line = api->vehicle.first(kind, {name})) api->vehicle.remove(line);
    }
    return nullptr;
}

// Communication (3) once identified, Disconnected (1) before.
static void status(ModelLine& target, TargetStatus& s) {
    s.m_Target = sda_string(target.arg(0));
    s.m_CurrentVariant = sda_string(target.attr("current"));
    s.m_LastSeenVariant = sda_string(target.attr("current"));
    s.m_State = target.attr("current").empty() ? 1 : 3;
}

EXPORT SdaError* SmartApi_GetTargetStatus(void* h, char16_t** targets, uint32_t length, Arr<TargetStatus>* out) {
    SDA_OBJECT(h);
    return eachTarget<TargetStatus>(api, sda_strings(targets, length), out, status);
}

// Identifying a target reads its variant and makes it the target's current variant; the journal
// tells of it ("identify"), which event channels report as the variant's change.
static Fill<VariantIdentResult> identify(SmartApiObject* api) {
    return [api](ModelLine& target, VariantIdentResult& r) {
        target.set("current", target.attr("variant"));
        sda_journal(api, "identify", target.arg(0), {}, {});
        r.m_Target = sda_string(target.arg(0));
        r.m_Variant = sda_string(target.attr("variant"));
        r.m_ExecutionState = ExecutionState_Finished;
    };
}

EXPORT SdaError* SmartApi_IdentifyAllTargets(void* h, Arr<VariantIdentResult>* out) {
    SDA_OBJECT(h);
    return eachTarget<VariantIdentResult>(api, {}, out, identify(api));
}

// One report per target, then the finished one.
EXPORT SdaError* SmartApi_IdentifyAllTargets_Async(void* h, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    return eachTargetAsync<VariantIdentResult>(api, {}, callId, callback, identify(api));
}

EXPORT SdaError* SmartApi_IdentifyTargets(void* h, char16_t** targets, uint32_t length, Arr<VariantIdentResult>* out) {
    SDA_OBJECT(h);
    return eachTarget<VariantIdentResult>(api, sda_strings(targets, length), out, identify(api));
}

EXPORT SdaError* SmartApi_IdentifyTargets_Async(void* h, char16_t** targets, uint32_t length, uint64_t* callId,
                                                void* callback) {
    SDA_OBJECT(h);
    return eachTargetAsync<VariantIdentResult>(api, sda_strings(targets, length), callId, callback, identify(api));
}

EXPORT SdaError* SmartApi_IdentifyTarget(void* h, const char16_t* target, VariantIdentResult* out) {
    SDA_OBJECT(h);
    ModelLine* line;
    if (SdaError* error = veh_target(api, sda_u8(target), "", line)) return error;
    *out = VariantIdentResult{};
    identify(api)(*line, *out);
    return nullptr;
}

static void fillIdent(ParameterResult& p, const ModelLine& ident) {
    veh_value(p, ident.arg(1), ident.attr("value"), ident.attr("unit"));
}

// The target's ident lines, with its variant.
static void readIdents(SmartApiObject* api, ModelLine& target, IdentValuesResult& r) {
    std::vector<ModelLine*> idents = api->vehicle.find("ident", {target.arg(0)});
    r.m_Target = sda_string(target.arg(0));
    r.m_Variant = sda_string(target.attr("variant"));
    r.m_ExecutionState = ExecutionState_Finished;
    r.m_IdentificationValues = sda_array<ParameterResult>(idents.size());
    for (size_t i = 0; i < idents.size(); i++) fillIdent(r.m_IdentificationValues.m_handle[i], *idents[i]);
}

EXPORT SdaError* SmartApi_ReadIdentificationValues(void* h, char16_t** targets, uint32_t length,
                                                   Arr<IdentValuesResult>* out) {
    SDA_OBJECT(h);
    return eachTarget<IdentValuesResult>(api, sda_strings(targets, length), out,
                                         [api](ModelLine& t, IdentValuesResult& r) { readIdents(api, t, r); });
}

EXPORT SdaError* SmartApi_ReadIdentificationValues_Async(void* h, char16_t** targets, uint32_t length,
                                                         uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    return eachTargetAsync<IdentValuesResult>(api, sda_strings(targets, length), callId, callback,
                                              [api](ModelLine& t, IdentValuesResult& r) { readIdents(api, t, r); });
}

EXPORT SdaError* SmartApi_GetIdentificationValueInfos(void* h, const char16_t* target, Arr<ParameterInfo>* out) {
    SDA_OBJECT(h);
    ModelLine* line;
    if (SdaError* error = veh_target(api, sda_u8(target), "", line)) return error;
    std::vector<ModelLine*> idents = api->vehicle.find("ident", {line->arg(0)});
    *out = sda_array<ParameterInfo>(idents.size());
    for (size_t i = 0; i < idents.size(); i++)
        veh_info(out->m_handle[i], idents[i]->arg(1), idents[i]->attr("unit"), idents[i]->arg(1), idents[i]->attr("value"));
    return nullptr;
}

// An identifier names an ident line by its name or its data id (id=, compared as a number).
static bool identifies(const ModelLine& ident, const std::string& identifier) {
    if (ident.arg(1) == identifier) return true;
    std::string id = ident.attr("id");
    char *end1, *end2;
    unsigned long long a = strtoull(id.c_str(), &end1, 0), b = strtoull(identifier.c_str(), &end2, 0);
    return !id.empty() && !identifier.empty() && !*end1 && !*end2 && a == b;
}

EXPORT SdaError* SmartApi_ReadDataByIdentifiers(void* h, const char16_t* target, char16_t** identifiers,
                                                uint32_t length, Arr<ReadDataResult>* out) {
    SDA_OBJECT(h);
    ModelLine* line;
    if (SdaError* error = veh_target(api, sda_u8(target), "", line)) return error;
    std::vector<ModelLine*> idents = api->vehicle.find("ident", {line->arg(0)}), found;
    for (const std::string& identifier : sda_strings(identifiers, length)) {
        found.push_back(nullptr);
        for (ModelLine* ident : idents)
            if (identifies(*ident, identifier)) { found.back() = ident; break; }
        if (!found.back()) return veh_not_found("identifier", identifier);
    }
    *out = sda_array<ReadDataResult>(found.size());
    for (size_t i = 0; i < found.size(); i++) {
        ReadDataResult& r = out->m_handle[i];
        r.m_Name = sda_string(sda_u8(identifiers[i]));
        r.m_Target = sda_string(line->arg(0));
        r.m_ExecutionState = ExecutionState_Finished;
        r.m_Values = sda_array<ParameterResult>(1);
        fillIdent(r.m_Values.m_handle[0], *found[i]);
    }
    return nullptr;
}

// From the identification values in the quick test results: each field is the first value named
// like it (VIN, ODO, ModelRange, VehicleReportNumber); ODOEcu is the target that gave ODO.
EXPORT SdaError* SmartApi_GetVehicleData(void* h, Arr<QuickTestResult>* in, VehicleData* out) {
    SDA_OBJECT(h);
    *out = VehicleData{};
    std::map<std::string, char16_t**> fields{{"VIN", &out->m_VIN}, {"ODO", &out->m_ODO},
                                             {"ModelRange", &out->m_ModelRange},
                                             {"VehicleReportNumber", &out->m_VehicleReportNumber}};
    for (uint32_t i = 0; i < in->m_size; i++) {
        const QuickTestResult& q = in->m_handle[i];
        if (!q.m_IdentValuesResult) continue;
        const Arr<ParameterResult>& values = q.m_IdentValuesResult->m_IdentificationValues;
        for (uint32_t j = 0; j < values.m_size; j++) {
            auto field = fields.find(sda_u8(values.m_handle[j].m_Name));
            if (field == fields.end() || *field->second) continue;
            *field->second = sda_string(sda_u8(values.m_handle[j].m_Value));
            if (field->first == "ODO") out->m_ODOEcu = sda_string(sda_u8(q.m_Target));
        }
    }
    return nullptr;
}
