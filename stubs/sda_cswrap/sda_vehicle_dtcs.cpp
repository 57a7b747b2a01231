// Stand-in (not the real engine): reading and clearing DTCs, answered from the vehicle description.
// Kinds read:
//   target <name> ...
//   dtc <target> <number> status=<byte> text=<text>   (clearing sets status=0)
// A DTC is current when its status has a bit of the read's status mask (DtcReadConfig), so a
// cleared one is gone from the next read; the supported DTCs are all of the target's.
#include "sda_vehicle.h"
#include "sda_monitor.h"
#include <algorithm>



static uint32_t status(const ModelLine& dtc) { return (uint32_t)model_number(dtc.attr("status", "0")); }

// The names of the status bits set (StatusBits), joined by '|'.
static std::string statusText(uint32_t status) {
    static const char* const bits[] = {"TestFailed", "TestFailedThisMonitoringCycle", "Pending", "Confirmed",
                                       "TestNotCompletedSinceLastClear", "TestFailedSinceLastClear",
                                       "TestNotCompletedThisMonitoringCycle", "WarningIndicatorRequested"};
    std::string text;
    for (int i = 0; i < 8; i++)
        if (status & (1u << i)) text += (text.empty() ? "" : "|") + std::string(bits[i]);
    return text;
}

// The DTC lines of the target whose status has a bit of mask (all of them for all).
static Arr<DtcResult> dtcs(SmartApiObject* api, const ModelLine& target, bool all, uint32_t mask) {
    std::vector<ModelLine*> lines;
    for (ModelLine* dtc : api->vehicle.find("dtc", {target.arg(0)}))
        if (all || (status(*dtc) & mask)) lines.push_back(dtc);
    Arr<DtcResult> result = sda_array<DtcResult>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) {
        DtcResult& d = result.m_handle[i];
        char name[16];
        d.m_DtcNumber = (uint32_t)model_number(lines[i]->arg(1));
        snprintf(name, sizeof name, "%06X", d.m_DtcNumber);
        d.m_DisplayName = sda_string(name);
        d.m_Text = sda_string(lines[i]->attr("text"));
        d.m_Status = status(*lines[i]);
        d.m_StatusText = sda_string(statusText(d.m_Status));
    }
    return result;
}

static Fill<ReadDtcResult> readDtcs(SmartApiObject* api, uint32_t mask) {
    return [api, mask](ModelLine& target, ReadDtcResult& r) {
        r.m_Target = sda_string(target.arg(0));
        r.m_DtcSupported = 1;
        r.m_ExecutionState = ExecutionState_Finished;
        r.m_CurrentDtcs = dtcs(api, target, false, mask);
    };
}

EXPORT SdaError* SmartApi_ReadDtcs(void* h, char16_t** targets, uint32_t length, DtcReadConfig* config,
                                   Arr<ReadDtcResult>* out) {
    SDA_OBJECT(h);
    return eachTarget(api, sda_strings(targets, length), out, readDtcs(api, config->m_DtcStatusBits));
}

EXPORT SdaError* SmartApi_ReadDtcs_Async(void* h, char16_t** targets, uint32_t length, DtcReadConfig* config,
                                         uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    return eachTargetAsync(api, sda_strings(targets, length), callId, callback, readDtcs(api, config->m_DtcStatusBits));
}

// Every DTC of the target, whatever its status; the status mask does not filter them.
static Fill<SupportedDtcResult> readSupported(SmartApiObject* api) {
    return [api](ModelLine& target, SupportedDtcResult& r) {
        r.m_Target = sda_string(target.arg(0));
        r.m_ExecutionState = ExecutionState_Finished;
        r.m_DtcInfos = dtcs(api, target, true, 0);
    };
}

EXPORT SdaError* SmartApi_ReadSupportedDtcs(void* h, char16_t** targets, uint32_t length, DtcReadConfig*,
                                            Arr<SupportedDtcResult>* out) {
    SDA_OBJECT(h);
    return eachTarget(api, sda_strings(targets, length), out, readSupported(api));
}

EXPORT SdaError* SmartApi_ReadSupportedDtcs_Async(void* h, char16_t** targets, uint32_t length, DtcReadConfig*,
                                                  uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    return eachTargetAsync(api, sda_strings(targets, length), callId, callback, readSupported(api));
}

// Clears the DTCs of the target with the numbers given (all for none): their status becomes 0.
// Each number given is journalled as its own request (14 and the 3-byte number).
static Fill<ClearDtcResult> clear(SmartApiObject* api, std::vector<uint32_t> numbers) {
    return [api, numbers](ModelLine& target, ClearDtcResult& r) {
        for (ModelLine* dtc : api->vehicle.find("dtc", {target.arg(0)}))
            if (numbers.empty() || std::count(numbers.begin(), numbers.end(), model_number(dtc->arg(1))))
                dtc->set("status", "0");
        if (numbers.empty()) sda_journal(api, "ClearAllDtcs", target.arg(0), {0x14, 0xFF, 0xFF, 0xFF}, {0x54});
        for (uint32_t n : numbers)
            sda_journal(api, "ClearSpecificDtcs", target.arg(0), {0x14, uint8_t(n >> 16), uint8_t(n >> 8), uint8_t(n)}, {0x54});
        r.m_Target = sda_string(target.arg(0));
        r.m_ExecutionState = ExecutionState_Finished;
    };
}

EXPORT SdaError* SmartApi_ClearAllDtcs(void* h, char16_t** targets, uint32_t length, Arr<ClearDtcResult>* out) {
    SDA_OBJECT(h);
    return eachTarget(api, sda_strings(targets, length), out, clear(api, {}));
}

EXPORT SdaError* SmartApi_ClearAllDtcs_Async(void* h, char16_t** targets, uint32_t length, uint64_t* callId,
                                             void* callback) {
    SDA_OBJECT(h);
    return eachTargetAsync(api, sda_strings(targets, length), callId, callback, clear(api, {}));
}

// The managed side passes the numbers as a count-prefixed block; each has to be a DTC of the target.
static SdaError* specific(SmartApiObject* api, const char16_t* target, const void* dtcs,
                          std::vector<std::string>& names, std::vector<uint32_t>& numbers) {
    ModelLine* line;
    names = {sda_u8(target)};
    if (SdaError* error = veh_target(api, names[0], "", line)) return error;
    std::vector<ModelLine*> known = api->vehicle.find("dtc", {names[0]});
    numbers = sda_values32(dtcs);
    for (uint32_t number : numbers) {
        bool found = false;
        for (ModelLine* dtc : known) found = found || number == model_number(dtc->arg(1));
        if (!found) return veh_not_found("DTC", std::to_string(number));
    }
    if (numbers.empty()) return sda_error(ErrorCode_InvalidArgument, "no DTC of target '" + names[0] + "' given");
    return nullptr;
}

EXPORT SdaError* SmartApi_ClearSpecificDtcs(void* h, const char16_t* target, const void* dtcs,
                                            Arr<ClearDtcResult>* out) {
    SDA_OBJECT(h);
    std::vector<std::string> names;
    std::vector<uint32_t> numbers;
    if (SdaError* error = specific(api, target, dtcs, names, numbers)) return error;
    return eachTarget(api, names, out, clear(api, numbers));
}

EXPORT SdaError* SmartApi_ClearSpecificDtcs_Async(void* h, const char16_t* target, const void* dtcs,
                                                  uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::vector<std::string> names;
    std::vector<uint32_t> numbers;
    if (SdaError* error = specific(api, target, dtcs, names, numbers)) return error;
    return eachTargetAsync(api, names, callId, callback, clear(api, numbers));
}
