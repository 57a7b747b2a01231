// Stand-in (not the real engine): targets and their identification, answered from the
// vehicle description (target lines).
#include "sda_api.h"

static void fillTarget(Target& t, const ModelLine& line) {
    t.m_Name = sda_string(line.arg(0));
    t.m_AccessKey = sda_string(line.arg(0));
    t.m_LongName = sda_string(line.attr("longname", line.arg(0)));
    t.m_Type = (int32_t)model_number(line.attr("type", "0"));
    t.m_LogicalAddress = (uint32_t)model_number(line.attr("address", "0xFFFFFFFF"));
    t.m_CurrentVariant = sda_string(line.attr("current"));
    t.m_LastSeenVariant = sda_string(line.attr("current"));
    Arr<VariantInfo> infos = sda_array<VariantInfo>(1);
    infos.m_handle[0].m_Name = sda_string(line.attr("variant"));
    t.m_Variants = infos;
}

EXPORT SdaError* SmartApi_GetTargets(void* h, Arr<Target>* out) {
    SDA_OBJECT(h);
    std::vector<ModelLine*> targets = api->vehicle.find("target");
    *out = sda_array<Target>(targets.size());
    for (size_t i = 0; i < targets.size(); i++) fillTarget(out->m_handle[i], *targets[i]);
    return nullptr;
}

// Identifying a target reads its variant and makes it the target's current variant.
static void identify(ModelLine& target, VariantIdentResult& r) {
    target.set("current", target.attr("variant"));
    r.m_Target = sda_string(target.arg(0));
    r.m_Variant = sda_string(target.attr("variant"));
    r.m_ExecutionState = ExecutionState_Finished;
}

EXPORT SdaError* SmartApi_IdentifyAllTargets(void* h, Arr<VariantIdentResult>* out) {
    SDA_OBJECT(h);
    std::vector<ModelLine*> targets = api->vehicle.find("target");
    *out = sda_array<VariantIdentResult>(targets.size());
    for (size_t i = 0; i < targets.size(); i++) identify(*targets[i], out->m_handle[i]);
    return nullptr;
}

// One report per target, then the finished one.
EXPORT SdaError* SmartApi_IdentifyAllTargets_Async(void* h, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    return sda_async<VariantIdentResult>(api, callId, callback, [api](std::vector<Arr<VariantIdentResult>>& batches) {
        for (ModelLine* target : api->vehicle.find("target")) {
            batches.push_back(sda_array<VariantIdentResult>(1));
            identify(*target, batches.back().m_handle[0]);
        }
        return (SdaError*)nullptr;
    });
}
