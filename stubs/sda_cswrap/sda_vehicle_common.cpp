// Stand-in (not the real engine): helpers the vehicle exports share (sda_targets.cpp and
// sda_vehicle_*.cpp): finding targets in the vehicle description (target lines) and filling a
// value or its description.
#include "sda_vehicle.h"
#include <chrono>
#include <cstdlib>

SdaError* veh_not_found(const std::string& what, const std::string& name) {
    return sda_error(ErrorCode_NotFound, "unknown " + what + " '" + name + "'");
}

// The target line of the name; a variant, when given, has to be the target's.
SdaError* veh_target(SmartApiObject* api, const std::string& name, const std::string& variant, ModelLine*& out) {
    out = api->vehicle.first("target", {name});
    if (!out) return veh_not_found("target", name);
    if (!variant.empty() && variant != out->attr("variant")) return veh_not_found("variant", variant);
    return nullptr;
}

// The target lines of the names, every target for none.
SdaError* veh_targets(SmartApiObject* api, const std::vector<std::string>& names, std::vector<ModelLine*>& out) {
    if (names.empty()) out = api->vehicle.find("target");
    for (const std::string& name : names) {
        ModelLine* target;
        if (SdaError* error = veh_target(api, name, "", target)) return error;
        out.push_back(target);
    }
    return nullptr;
}

int32_t veh_data_type(const std::string& value) {
    char* end = nullptr;
    if (value.empty()) return 3;
    strtoll(value.c_str(), &end, 0);
    if (!*end) return 1;
    strtod(value.c_str(), &end);
    return *end ? 3 : 2;
}

void veh_value(ParameterResult& p, const std::string& name, const std::string& value, const std::string& unit) {
    p.m_Name = sda_string(name);
    p.m_DisplayName = sda_string(name);
    p.m_Value = sda_string(value);
    p.m_Unit = sda_string(unit);
    p.m_Type = veh_data_type(value);
    p.m_RawValue = sda_block(std::vector<uint8_t>(value.begin(), value.end()));
}

// A value's description; its type is that of the value.
void veh_info(ParameterInfo& p, const std::string& name, const std::string& unit, const std::string& path,
              const std::string& value) {
    p.m_Name = sda_string(name);
    p.m_DisplayName = sda_string(name);
    p.m_Unit = sda_string(unit);
    p.m_Path = sda_string(path);
    p.m_Type = veh_data_type(value);
}

// Microseconds on the steady clock, the stand-in's timestamps.
uint64_t veh_now() {
    return std::chrono::duration_cast<std::chrono::microseconds>(std::chrono::steady_clock::now().time_since_epoch()).count();
}
