// Stand-in (not the real engine): what the vehicle files (sda_targets.cpp, sda_vehicle_*.cpp)
// share: target look-ups, value records (sda_vehicle_common.cpp) and the per-target loops.
#pragma once
#include "sda_api.h"

SdaError* veh_not_found(const std::string& what, const std::string& name);
SdaError* veh_target(SmartApiObject* api, const std::string& name, const std::string& variant, ModelLine*& out);
SdaError* veh_targets(SmartApiObject* api, const std::vector<std::string>& names, std::vector<ModelLine*>& out);
void veh_value(ParameterResult& p, const std::string& name, const std::string& value, const std::string& unit);
void veh_info(ParameterInfo& p, const std::string& name, const std::string& unit, const std::string& path,
              const std::string& value);
uint64_t veh_now();
// DataType of a value's text: Integer (1), Float (2) or String (3).
int32_t veh_data_type(const std::string& value);

// fill for each target named (every target for none): into one array, or one report per target.
template <class T> using Fill = std::function<void(ModelLine&, T&)>;
template <class T>
static SdaError* eachTarget(SmartApiObject* api, const std::vector<std::string>& names, Arr<T>* out, Fill<T> fill) {
    std::vector<ModelLine*> targets;
    if (SdaError* error = veh_targets(api, names, targets)) return error;
    *out = sda_array<T>(targets.size());
    for (size_t i = 0; i < targets.size(); i++) fill(*targets[i], out->m_handle[i]);
    return nullptr;
}
template <class T>
static SdaError* eachTargetAsync(SmartApiObject* api, std::vector<std::string> names, uint64_t* callId, void* callback,
                                 Fill<T> fill) {
    return sda_async<T>(api, callId, callback, [api, names, fill](std::vector<Arr<T>>& batches) {
        std::vector<ModelLine*> targets;
        if (SdaError* error = veh_targets(api, names, targets)) return error;
        for (ModelLine* target : targets) {
            batches.push_back(sda_array<T>(1));
            fill(*target, batches.back().m_handle[0]);
        }
        return (SdaError*)nullptr;
    });
}
