// Stand-in (not the real engine): vehicle update, quick test, reports and the ECU order, answered
// from the vehicle description and files under the working folder. Kinds read (and changed) here:
//   target <name> variant=<variant> [longname=<text>]  (identifying sets current=<variant>)
//   ident <target> <name> value=<text> [unit=<unit>]
//   dtc <target> <number> status=<byte> text=<text>    (the ClearDtcs stage sets status=0)
//   flash ..., coding ...                              (see sda_flash_coding.cpp)
// An update file (UpdateFile, or UpdateFileContent) holds, in the same line format:
//   flash <target> <session> [block=<name>:<file>]...
//   coding <target> <name> value=<hex bytes>
// Reports are text files in the report folder (DtsConfig.VehicleReportPath); an uploaded report
// is copied to <SDA_STUB_ROOT>/uploads/<user name>/. An ECU order file holds "criteria <n>", then
// one line per item, depth first:
//   item <depth> <type> <name> target=<id> mode=<n> limit=<n> lin=<0|1> [link=<name>:<access key>]...
#include "sda_api.h"
#include "sda_monitor.h"
#include "sda_copy.h"
#include <algorithm>
#include <chrono>
#include <filesystem>
#include <sstream>

// From sda_flash_coding.cpp.
typedef std::vector<std::pair<std::string, std::vector<uint8_t>>> SdafRecords;
std::vector<ModelLine> sdaf_parse(const std::string& text);
std::string sdaf_path(const std::string& path, const std::string& base);
bool sdaf_read(const std::string& path, std::string& text);
void sdaf_write(const std::string& path, const std::string& text);
ModelLine* sdaf_target(SmartApiObject* api, const std::string& name);
SdaError* sdaf_no_target(const std::string& name);
std::vector<uint8_t> sdaf_bytes(const std::string& hex);
std::string sdaf_hex(const std::vector<uint8_t>& bytes);
SdaError* sdaf_flash(SmartApiObject* api, const std::string& target, const std::vector<std::string>& sessions,
                     const std::vector<std::vector<std::string>>& blocks, bool ignorePriority, std::vector<FlashResult>& results);
SdaError* sdaf_write_records(SmartApiObject* api, const std::string& target, const SdafRecords& records, bool force,
                             std::vector<ConfigRecord>& written);
void sdaf_read_coding(SmartApiObject* api, const std::string& target, CodingResult& r);
// From sda_project_config.cpp.
std::string sdaf_projects_folder(SmartApiObject* api);
std::string sdaf_report_folder(SmartApiObject* api);
std::string sdaf_selected_project(SmartApiObject* api);
bool sdaf_project_exists(SmartApiObject* api, const std::string& name);

template <class T> static Arr<T> toArr(std::vector<T>& items) {
    Arr<T> out = sda_array<T>(items.size());
    std::copy(items.begin(), items.end(), out.m_handle);
    return out;
}

static SdaError* notFound(const std::string& message) { return sda_error(ErrorCode_NotFound, message); }

// Identifying a target makes its variant the current one.
static VariantIdentResult* identify(ModelLine& target) {
    target.set("current", target.attr("variant"));
    VariantIdentResult* r = sda_record<VariantIdentResult>();
    r->m_Target = sda_string(target.arg(0));
    r->m_Variant = sda_string(target.attr("variant"));
    r->m_ExecutionState = ExecutionState_Finished;
    return r;
}

static uint32_t msSince(std::chrono::steady_clock::time_point start) {
    return (uint32_t)std::chrono::duration_cast<std::chrono::milliseconds>(std::chrono::steady_clock::now() - start).count();
}

// ---- Vehicle update --------------------------------------------------------------------------

namespace {
struct Plan {
    std::string target;
    std::vector<std::string> sessions;
    std::vector<std::vector<std::string>> blocks;
    SdafRecords records;
    bool ignorePriority = false;
    std::string expectedFlash, expectedCoding;
};
struct Steps {
    bool identify = false, flash = false, code = false, force = true, verify = false, identifyAfter = false;
};
}

// The plans of an update file, one per target in the order they come (only the filtered ones).
static SdaError* readUpdate(const std::string& file, const std::string& content, const std::vector<std::string>& filter,
                            std::vector<Plan>& plans) {
    std::string text = content;
    if (text.empty() && file.empty()) return sda_error(ErrorCode_InvalidArgument, "neither update file nor update file content given");
    if (text.empty() && !sdaf_read(sdaf_path(file, ""), text)) return notFound("no update file '" + file + "'");
    for (ModelLine& line : sdaf_parse(text)) {
        if ((line.kind != "flash" && line.kind != "coding") ||
            (!filter.empty() && std::find(filter.begin(), filter.end(), line.arg(0)) == filter.end()))
            continue;
        auto plan = std::find_if(plans.begin(), plans.end(), [&](const Plan& p) { return p.target == line.arg(0); });
        if (plan == plans.end()) {
            plans.emplace_back();
            plans.back().target = line.arg(0);
            plan = plans.end() - 1;
        }
        if (line.kind == "flash") {
            plan->sessions.push_back(line.arg(1));
            plan->blocks.push_back(line.all("block"));
        } else {
            plan->records.emplace_back(line.arg(1), sdaf_bytes(line.attr("value")));
        }
    }
    return nullptr;
}

// Every target, session and record of the plans must be known before anything runs.
static SdaError* checkPlans(SmartApiObject* api, const std::vector<Plan>& plans) {
    for (const Plan& p : plans) {
        if (!sdaf_target(api, p.target)) return sdaf_no_target(p.target);
        for (const std::string& s : p.sessions)
            if (!api->vehicle.first("flash", {p.target, s})) return notFound("target '" + p.target + "' has no flash session '" + s + "'");
        for (auto& r : p.records)
            if (!api->vehicle.first("coding", {p.target, r.first})) return notFound("target '" + p.target + "' has no configuration record '" + r.first + "'");
    }
    return nullptr;
}

// Runs the steps on one target: flashing is left out when the target already has the expected
// flash variant, coding when it does not have the expected coding variant.
static void runPlan(SmartApiObject* api, const Plan& plan, const Steps& steps, UpdateVehicleResult& r) {
    auto start = std::chrono::steady_clock::now();
    ModelLine* t = sdaf_target(api, plan.target);
    std::vector<FlashResult> flashed;
    std::vector<ConfigRecord> coded;
    SdaError* e = nullptr;
    int32_t stage = 0;  // VehicleUpdateExecutionStage
    if (steps.identify) { rel(r.m_VariantIdentResult); r.m_VariantIdentResult = identify(*t); stage = 0x3; }
    if (steps.flash && (plan.expectedFlash.empty() || plan.expectedFlash != t->attr("variant"))) {
        e = sdaf_flash(api, plan.target, plan.sessions, plan.blocks, plan.ignorePriority, flashed);
        stage = 0xF;
        r.m_progressFlashing = 100;
        if (!e && steps.identifyAfter) { rel(r.m_VariantIdentResult); r.m_VariantIdentResult = identify(*t); stage = 0x13; }
    }
    if (!e && steps.code && (plan.expectedCoding.empty() || plan.expectedCoding == t->attr("variant"))) {
        e = sdaf_write_records(api, plan.target, plan.records, steps.force, coded);
        stage = 0x19;
        r.m_progressCoding = 100;
        for (size_t i = 0; !e && steps.verify && i < plan.records.size(); i++)
            if (sdaf_bytes(api->vehicle.first("coding", {plan.target, plan.records[i].first})->attr("value")) != plan.records[i].second)
                e = sda_error(ErrorCode_General, "coding of '" + plan.records[i].first + "' does not verify");
        if (steps.verify) { stage = 0x1C; r.m_progressVerification = 100; }
    }
    r.m_Target = sda_string(plan.target);
    r.m_EcuName = sda_string(t->attr("variant"));
    r.m_AccessKey = sda_string(plan.target);
    r.m_ExecutionState = e ? ExecutionState_Interrupted : ExecutionState_Finished;
    r.m_Errors = sda_array<SdaError>(e ? 1 : 0);
    if (e) { r.m_Errors.m_handle[0] = *e; free(e); }
    r.m_FlashResults = toArr(flashed);
    r.m_CodingResults = toArr(coded);
    r.m_Finished = 1;
    r.m_ExecutionStage = stage;
    r.m_UsedTime = msSince(start);
    r.m_ExecutionTime = r.m_UsedTime;
}

static SdaError* runPlans(SmartApiObject* api, const std::vector<Plan>& plans, const Steps& steps, std::vector<Arr<UpdateVehicleResult>>& batches) {
    if (SdaError* e = checkPlans(api, plans)) return e;
    for (const Plan& p : plans) {
        batches.push_back(sda_array<UpdateVehicleResult>(1));
        runPlan(api, p, steps, batches.back().m_handle[0]);
    }
    return nullptr;
}

// All reports in one array.
static Arr<UpdateVehicleResult> joined(std::vector<Arr<UpdateVehicleResult>>& batches) {
    std::vector<UpdateVehicleResult> all;
    for (auto& b : batches) { all.push_back(b.m_handle[0]); free(b.m_handle); }
    return toArr(all);
}

// UpdateVehicle: the update file's sessions (when flashing) then its records (when coding).
static SdaError* updatePlans(const UpdateVehicleConfig* c, std::vector<Plan>& plans, Steps& steps) {
    steps.flash = steps.identifyAfter = c->m_DoFlashing;
    steps.code = c->m_DoCoding;
    steps.verify = c->m_VerifyCoding;
    return readUpdate(sda_u8(c->m_UpdateFile), sda_u8(c->m_UpdateFileContent), sda_strings(c->m_FilteredTargets), plans);
}

EXPORT SdaError* SmartApi_UpdateVehicle(void* h, UpdateVehicleConfig* config, Arr<UpdateVehicleResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<UpdateVehicleResult>{};
    std::vector<Plan> plans;
    Steps steps;
    std::vector<Arr<UpdateVehicleResult>> batches;
    if (SdaError* e = updatePlans(config, plans, steps)) return e;
    if (SdaError* e = runPlans(api, plans, steps, batches)) return e;
    *out = joined(batches);
    return nullptr;
}

// One report per target.
EXPORT SdaError* SmartApi_UpdateVehicle_Async(void* h, UpdateVehicleConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::vector<Plan> plans;
    Steps steps;
    SdaError* error = updatePlans(config, plans, steps);
    return sda_async<UpdateVehicleResult>(api, callId, callback, [api, plans, steps, error](std::vector<Arr<UpdateVehicleResult>>& batches) {
        return error ? error : runPlans(api, plans, steps, batches);
    });
}

// PerformVehicleUpdate: SWT identifies, Flash flashes, NoPrePostActions identifies and flashes,
// CVCW writes the records that differ.
static SdaError* vehicleUpdatePlans(const VehicleUpdateConfig* c, std::vector<Plan>& plans, Steps& steps) {
    switch (c->m_Stage) {
        case 1: steps.identify = true; break;
        case 2: steps.flash = true; break;
        case 3: steps.code = true; steps.force = false; break;
        case 4: steps.identify = steps.flash = true; break;
        default: return sda_error(ErrorCode_InvalidArgument, "unknown vehicle update stage " + std::to_string(c->m_Stage));
    }
    steps.identifyAfter = c->m_VariantIdentificationAfterFlash;
    steps.verify = c->m_VerifyCoding;
    for (uint32_t i = 0; i < c->m_UpdateConfigs.m_size; i++) {
        const UpdateConfig& u = c->m_UpdateConfigs.m_handle[i];
        Plan p;
        p.target = sda_u8(u.m_Target);
        for (uint32_t j = 0; j < u.m_ConfigSessions.m_size; j++) {
            const FlashSessionConfig& s = u.m_ConfigSessions.m_handle[j];
            p.sessions.push_back(sda_u8(s.m_Name));
            p.blocks.emplace_back();
            for (uint32_t k = 0; k < s.m_DataBlocks.m_size; k++)
                p.blocks.back().push_back(sda_u8(s.m_DataBlocks.m_handle[k].m_Name) + ":" + sda_u8(s.m_DataBlocks.m_handle[k].m_ActiveFileName));
        }
        for (uint32_t j = 0; j < u.m_ConfigRecords.m_size; j++) {
            const ConfigRecord& r = u.m_ConfigRecords.m_handle[j];
            p.records.emplace_back(sda_u8(r.m_Name), sda_bytes(r.m_ConfigRecordValue));
        }
        p.ignorePriority = u.m_IgnorePriority;
        p.expectedFlash = sda_u8(u.m_ExpectedFlashVariant);
        p.expectedCoding = sda_u8(u.m_ExpectedCodingVariant);
        plans.push_back(p);
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_PerformVehicleUpdate(void* h, VehicleUpdateConfig* config, Arr<UpdateVehicleResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<UpdateVehicleResult>{};
    std::vector<Plan> plans;
    Steps steps;
    std::vector<Arr<UpdateVehicleResult>> batches;
    if (SdaError* e = vehicleUpdatePlans(config, plans, steps)) return e;
    if (SdaError* e = runPlans(api, plans, steps, batches)) return e;
    *out = joined(batches);
    return nullptr;
}

EXPORT SdaError* SmartApi_PerformVehicleUpdate_Async(void* h, VehicleUpdateConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::vector<Plan> plans;
    Steps steps;
    SdaError* error = vehicleUpdatePlans(config, plans, steps);
    return sda_async<UpdateVehicleResult>(api, callId, callback, [api, plans, steps, error](std::vector<Arr<UpdateVehicleResult>>& batches) {
        return error ? error : runPlans(api, plans, steps, batches);
    });
}

// One update config per target of the update file (only the identified ones, when results are
// given). The expected flash variant is the one its sessions give; coding expects that variant,
// else the identified one, else the target's.
EXPORT SdaError* SmartApi_CreateVehicleUpdateConfig(void* h, CreateVehicleUpdateConfigConfig* config, VehicleUpdateConfig* out) {
    SDA_OBJECT(h);
    *out = VehicleUpdateConfig{};
    std::vector<Plan> plans;
    if (SdaError* e = readUpdate(sda_u8(config->m_UpdateFile), sda_u8(config->m_UpdateFileContent), sda_strings(config->m_FilteredTargets), plans)) return e;
    if (SdaError* e = checkPlans(api, plans)) return e;
    std::map<std::string, std::string> identified;
    for (uint32_t i = 0; i < config->m_VariantIdentResults.m_size; i++)
        identified[sda_u8(config->m_VariantIdentResults.m_handle[i].m_Target)] = sda_u8(config->m_VariantIdentResults.m_handle[i].m_Variant);
    if (!identified.empty())
        plans.erase(std::remove_if(plans.begin(), plans.end(), [&](const Plan& p) { return !identified.count(p.target); }), plans.end());
    out->m_Stage = 2;  // VehicleUpdateStage.Flash
    out->m_VariantIdentificationAfterFlash = 1;
    out->m_UpdateConfigs = sda_array<UpdateConfig>(plans.size());
    for (size_t i = 0; i < plans.size(); i++) {
        const Plan& p = plans[i];
        UpdateConfig& u = out->m_UpdateConfigs.m_handle[i];
        std::string flashVariant;
        u.m_Target = sda_string(p.target);
        u.m_ConfigSessions = sda_array<FlashSessionConfig>(p.sessions.size());
        for (size_t j = 0; j < p.sessions.size(); j++) {
            ModelLine* line = api->vehicle.first("flash", {p.target, p.sessions[j]});
            if (!line->attr("variant").empty()) flashVariant = line->attr("variant");
            std::vector<std::string> blocks = p.blocks[j].empty() ? line->all("block") : p.blocks[j];
            FlashSessionConfig& s = u.m_ConfigSessions.m_handle[j];
            s.m_Name = sda_string(p.sessions[j]);
            s.m_DataBlocks = sda_array<FlashDataBlockConfig>(blocks.size());
            for (size_t k = 0; k < blocks.size(); k++) {
                size_t colon = blocks[k].find(':');
                s.m_DataBlocks.m_handle[k].m_Name = sda_string(blocks[k].substr(0, colon));
                s.m_DataBlocks.m_handle[k].m_ActiveFileName = sda_string(colon == std::string::npos ? "" : blocks[k].substr(colon + 1));
            }
        }
        u.m_ConfigRecords = sda_array<ConfigRecord>(p.records.size());
        for (size_t j = 0; j < p.records.size(); j++) {
            ConfigRecord& r = u.m_ConfigRecords.m_handle[j];
            r.m_Name = sda_string(p.records[j].first);
            r.m_DisplayName = sda_string(p.records[j].first);
            r.m_ConfigRecordValue = sda_block(p.records[j].second);
            r.m_DataId = (uint32_t)model_number(api->vehicle.first("coding", {p.target, p.records[j].first})->attr("id", "0"));
        }
        u.m_ExpectedFlashVariant = sda_string(flashVariant);
        std::string coding = !flashVariant.empty() ? flashVariant
                           : identified.count(p.target) ? identified[p.target] : sdaf_target(api, p.target)->attr("variant");
        u.m_ExpectedCodingVariant = sda_string(coding);
    }
    return nullptr;
}

// ---- Reports ---------------------------------------------------------------------------------

static SdaError* upload(const std::string& path, const UploadReportConfiguration* c) {
    std::string text;
    if (!sdaf_read(path, text)) return notFound("no report '" + path + "'");
    std::string user = c ? sda_u8(c->m_UserName) : "";
    sdaf_write(sda_root() + "/uploads/" + (user.empty() ? "anonymous" : user) + "/" + std::filesystem::path(path).filename().string(), text);
    return nullptr;
}

static std::string reportHead(const std::string& title, const VehicleReportConfig* c) {
    std::string type = sda_u8(c->m_CustomReportType);
    if (type.empty()) type = c->m_ReportType == 1 ? "All" : c->m_ReportType == 2 ? "In" : c->m_ReportType == 3 ? "Out" : std::to_string(c->m_ReportType);
    return title + "\nreport number: " + sda_u8(c->m_VehicleReportNumber) + "\nmodel range: " + sda_u8(c->m_ModelRange) +
           "\ntype: " + type + "\ntool: " + sda_u8(c->m_ToolName) + " " + sda_u8(c->m_ToolVersion) + "\nuser: " + sda_u8(c->m_ToolUser) +
           "\ncomment: " + sda_u8(c->m_Comment) + "\n";
}

// Writes the report to the file (the config's, else <report number>.txt, under the report
// folder unless absolute), uploads it when asked, and gives its path or, when asked, its text.
static SdaError* finishReport(SmartApiObject* api, std::string file, const std::string& fallback, const std::string& text,
                              const VehicleReportConfig* c, char16_t** out) {
    if (file.empty()) file = sda_u8(c->m_FileName);
    if (file.empty()) file = (sda_u8(c->m_VehicleReportNumber).empty() ? fallback : sda_u8(c->m_VehicleReportNumber)) + ".txt";
    std::string path = sdaf_path(file, sdaf_report_folder(api));
    sdaf_write(path, text);
    if (c->m_Upload)
        if (SdaError* e = upload(path, c->m_UploadConfiguration)) return e;
    *out = sda_string(c->m_ReturnContent ? text : path);
    return nullptr;
}

static std::string stateText(int32_t state) { return state == 0 ? "running" : state == 1 ? "finished" : "interrupted"; }

EXPORT SdaError* SmartApi_CreateVehicleReport(void* h, const char16_t* fileName, QuicktestConfig* config, Arr<QuickTestResult>* results,
                                              VehicleReportConfig* reportConfig, char16_t** out) {
    SDA_OBJECT(h);
    *out = nullptr;
    std::ostringstream text;
    text << reportHead("Vehicle report", reportConfig) << "quick test mode: " << config->m_Mode << "\n";
    for (uint32_t i = 0; i < results->m_size; i++) {
        const QuickTestResult& r = results->m_handle[i];
        text << "target " << sda_u8(r.m_Target) << ": " << sda_u8(r.m_EcuName) << ", " << stateText(r.m_ExecutionState) << "\n";
        if (r.m_IdentValuesResult)
            for (uint32_t j = 0; j < r.m_IdentValuesResult->m_IdentificationValues.m_size; j++) {
                const ParameterResult& p = r.m_IdentValuesResult->m_IdentificationValues.m_handle[j];
                text << "  ident " << sda_u8(p.m_Name) << " = " << sda_u8(p.m_Value) << (p.m_Unit && *p.m_Unit ? " " + sda_u8(p.m_Unit) : "") << "\n";
            }
        if (r.m_CurrentDtcResult)
            for (uint32_t j = 0; j < r.m_CurrentDtcResult->m_CurrentDtcs.m_size; j++) {
                const DtcResult& d = r.m_CurrentDtcResult->m_CurrentDtcs.m_handle[j];
                text << "  dtc " << sda_u8(d.m_DisplayName) << " status 0x" << std::hex << d.m_Status << std::dec << ": " << sda_u8(d.m_Text) << "\n";
            }
        if (r.m_CodingResult)
            for (uint32_t j = 0; j < r.m_CodingResult->m_CodingStrings.m_size; j++) {
                const CodingString& s = r.m_CodingResult->m_CodingStrings.m_handle[j];
                text << "  coding " << sda_u8(s.m_Name) << " = " << sda_u8(s.m_Value) << "\n";
            }
    }
    return finishReport(api, sda_u8(fileName), "vehicle_report", text.str(), reportConfig, out);
}

EXPORT SdaError* SmartApi_CreateVehicleUpdateReport(void* h, Arr<UpdateVehicleResult>* results, VehicleReportConfig* reportConfig, char16_t** out) {
    SDA_OBJECT(h);
    *out = nullptr;
    std::ostringstream text;
    text << reportHead("Vehicle update report", reportConfig);
    for (uint32_t i = 0; i < results->m_size; i++) {
        const UpdateVehicleResult& r = results->m_handle[i];
        text << "target " << sda_u8(r.m_Target) << ": " << sda_u8(r.m_EcuName) << ", " << stateText(r.m_ExecutionState) << "\n";
        for (uint32_t j = 0; j < r.m_FlashResults.m_size; j++)
            text << "  flash " << sda_u8(r.m_FlashResults.m_handle[j].m_Session) << " " << r.m_FlashResults.m_handle[j].m_Progress << "%\n";
        for (uint32_t j = 0; j < r.m_CodingResults.m_size; j++)
            text << "  coding " << sda_u8(r.m_CodingResults.m_handle[j].m_Name) << " = " << sdaf_hex(sda_bytes(r.m_CodingResults.m_handle[j].m_ConfigRecordValue)) << "\n";
        for (uint32_t j = 0; j < r.m_Errors.m_size; j++) text << "  error " << sda_u8(r.m_Errors.m_handle[j].m_Message) << "\n";
    }
    return finishReport(api, "", "vehicle_update_report", text.str(), reportConfig, out);
}

// The report (a path under the report folder unless absolute) is copied to the uploads folder.
EXPORT SdaError* SmartApi_UploadReport(void* h, const char16_t* fileName, UploadReportConfiguration* configuration) {
    SDA_OBJECT(h);
    return upload(sdaf_path(sda_u8(fileName), sdaf_report_folder(api)), configuration);
}

// ---- Quick test ------------------------------------------------------------------------------

namespace {
struct QuickJob {
    std::vector<std::string> targets;
    std::vector<int32_t> stages;  // QuickTestStage
    uint32_t statusMask;
};
}

static QuickJob quickJob(char16_t** targets, uint32_t length, const QuicktestConfig* c) {
    QuickJob job{sda_strings(targets, length), {}, c->m_DtcConfig ? (uint32_t)c->m_DtcConfig->m_DtcStatusBits : 0};
    if (c->m_Mode == 0) job.stages = {0, 1};
    else if (c->m_Mode == 1) job.stages = {0, 1, 2};
    else if (c->m_Stage) {
        int32_t count;
        memcpy(&count, c->m_Stage, 4);
        job.stages.resize(count);
        memcpy(job.stages.data(), (const uint8_t*)c->m_Stage + 4, 4 * (size_t)count);
    }
    return job;
}

static Arr<DtcResult> dtcs(SmartApiObject* api, const std::string& target, uint32_t mask) {
    std::vector<DtcResult> list;
    for (ModelLine* line : api->vehicle.find("dtc", {target})) {
        uint32_t status = (uint32_t)model_number(line->attr("status", "0"));
        if (mask && !(status & mask)) continue;
        DtcResult d{};
        char number[16];
        snprintf(number, sizeof number, "%06llX", (unsigned long long)model_number(line->arg(1)));
        d.m_DtcNumber = (uint32_t)model_number(line->arg(1));
        d.m_DisplayName = sda_string(number);
        d.m_Text = sda_string(line->attr("text"));
        d.m_Status = status;
        list.push_back(d);
    }
    return toArr(list);
}

// The stages asked for, in their order, on one known target.
static void quickTest(SmartApiObject* api, const std::string& name, const QuickJob& job, QuickTestResult& r) {
    auto start = std::chrono::steady_clock::now();
    ModelLine* t = sdaf_target(api, name);
    for (int32_t stage : job.stages) {
        if (stage == 0 && !r.m_VariantIdentResult) r.m_VariantIdentResult = identify(*t);
        if (stage == 1 && !r.m_IdentValuesResult) {
            std::vector<ModelLine*> lines = api->vehicle.find("ident", {name});
            IdentValuesResult* v = r.m_IdentValuesResult = sda_record<IdentValuesResult>();
            v->m_Target = sda_string(name);
            v->m_Variant = sda_string(t->attr("variant"));
            v->m_ExecutionState = ExecutionState_Finished;
            v->m_IdentificationValues = sda_array<ParameterResult>(lines.size());
            for (size_t i = 0; i < lines.size(); i++) {
                ParameterResult& p = v->m_IdentificationValues.m_handle[i];
                p.m_Name = sda_string(lines[i]->arg(1));
                p.m_DisplayName = sda_string(lines[i]->arg(1));
                p.m_Value = sda_string(lines[i]->attr("value"));
                p.m_Unit = sda_string(lines[i]->attr("unit"));
                p.m_Type = 3;  // DataType.String
            }
        }
        if (stage == 2 && !r.m_CurrentDtcResult) {
            ReadDtcResult* d = r.m_CurrentDtcResult = sda_record<ReadDtcResult>();
            d->m_Target = sda_string(name);
            d->m_DtcSupported = 1;
            d->m_ExecutionState = ExecutionState_Finished;
            d->m_CurrentDtcs = dtcs(api, name, job.statusMask);
        }
        if (stage == 3 && !r.m_SupportedDtcResult) {
            SupportedDtcResult* d = r.m_SupportedDtcResult = sda_record<SupportedDtcResult>();
            d->m_Target = sda_string(name);
            d->m_ExecutionState = ExecutionState_Finished;
            d->m_DtcInfos = dtcs(api, name, 0);
        }
        if (stage == 4 && !r.m_CodingResult) sdaf_read_coding(api, name, *(r.m_CodingResult = sda_record<CodingResult>()));
        if (stage == 5 && !r.m_ClearAllDtcsResult) {
            for (ModelLine* line : api->vehicle.find("dtc", {name})) line->set("status", "0");
            sda_journal(api, "ClearAllDtcs", name, {0x14, 0xFF, 0xFF, 0xFF}, {0x54});
            r.m_ClearAllDtcsResult = sda_record<ClearDtcResult>();
            r.m_ClearAllDtcsResult->m_Target = sda_string(name);
            r.m_ClearAllDtcsResult->m_ExecutionState = ExecutionState_Finished;
        }
    }
    r.m_Target = sda_string(name);
    r.m_ExecutionState = ExecutionState_Finished;
    r.m_LocationName = sda_string(t->attr("longname", name));
    r.m_EcuName = sda_string(t->attr("variant"));
    r.m_LocationAccessKey = sda_string(name);
    r.m_EcuRunState = 1;  // QuickTestEcuRunState.Running
    r.m_UsedTime = msSince(start);
    r.m_ExecutionTime = r.m_UsedTime;
}

// The targets asked for (all when none is named), or the error for the first unknown one.
static SdaError* quickTargets(SmartApiObject* api, QuickJob& job) {
    if (job.targets.empty())
        for (ModelLine* t : api->vehicle.find("target")) job.targets.push_back(t->arg(0));
    for (const std::string& n : job.targets)
        if (!sdaf_target(api, n)) return sdaf_no_target(n);
    return nullptr;
}

EXPORT SdaError* SmartApi_PerformQuickTest(void* h, char16_t** targets, uint32_t targets_length, QuicktestConfig* config, Arr<QuickTestResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<QuickTestResult>{};
    QuickJob job = quickJob(targets, targets_length, config);
    if (SdaError* e = quickTargets(api, job)) return e;
    *out = sda_array<QuickTestResult>(job.targets.size());
    for (size_t i = 0; i < job.targets.size(); i++) quickTest(api, job.targets[i], job, out->m_handle[i]);
    return nullptr;
}

// One report per target.
EXPORT SdaError* SmartApi_PerformQuickTest_Async(void* h, char16_t** targets, uint32_t targets_length, QuicktestConfig* config,
                                                 uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    QuickJob job = quickJob(targets, targets_length, config);
    return sda_async<QuickTestResult>(api, callId, callback, [api, job](std::vector<Arr<QuickTestResult>>& batches) mutable {
        if (SdaError* e = quickTargets(api, job)) return e;
        for (const std::string& n : job.targets) {
            batches.push_back(sda_array<QuickTestResult>(1));
            quickTest(api, n, job, batches.back().m_handle[0]);
        }
        return (SdaError*)nullptr;
    });
}

// ---- ECU order -------------------------------------------------------------------------------

namespace {
struct Item {
    std::string name, target;
    int32_t type = 0, mode = 0, lin = 0;
    uint32_t limit = 0;
    std::vector<std::pair<std::string, std::string>> links;
    std::vector<Item> items;
    std::string id() const { return target.empty() ? name : target; }
};
}

static std::vector<Item> toItems(const Arr<EcuOrderItem>& in) {
    std::vector<Item> items;
    for (uint32_t i = 0; i < in.m_size; i++) {
        const EcuOrderItem& e = in.m_handle[i];
        Item it{sda_u8(e.m_Name), sda_u8(e.m_TargetId), e.m_Type, e.m_Mode, e.m_IsLin, e.m_ParallelLimit, {}, toItems(e.m_Items)};
        for (uint32_t j = 0; j < e.m_LogicalLinks.m_size; j++)
            it.links.emplace_back(sda_u8(e.m_LogicalLinks.m_handle[j].m_Name), sda_u8(e.m_LogicalLinks.m_handle[j].m_LocationAccessKey));
        items.push_back(it);
    }
    return items;
}

static Arr<EcuOrderItem> fromItems(const std::vector<Item>& items) {
    Arr<EcuOrderItem> out = sda_array<EcuOrderItem>(items.size());
    for (size_t i = 0; i < items.size(); i++) {
        EcuOrderItem& e = out.m_handle[i];
        e.m_Name = sda_string(items[i].name);
        e.m_TargetId = sda_string(items[i].target);
        e.m_Type = items[i].type;
        e.m_Mode = items[i].mode;
        e.m_IsLin = items[i].lin;
        e.m_ParallelLimit = items[i].limit;
        e.m_LogicalLinks = sda_array<EcuLogicalLink>(items[i].links.size());
        for (size_t j = 0; j < items[i].links.size(); j++) {
            e.m_LogicalLinks.m_handle[j].m_Name = sda_string(items[i].links[j].first);
            e.m_LogicalLinks.m_handle[j].m_LocationAccessKey = sda_string(items[i].links[j].second);
        }
        e.m_Items = fromItems(items[i].items);
    }
    return out;
}

static void giveOrder(EcuOrder* out, const std::vector<Item>& groups, int32_t criteria) {
    out->m_groups = fromItems(groups);
    out->m_Criteria = criteria;
}

static Item ecuItem(const std::string& target) { return Item{target, target, 0, 0, 0, 0, {{target, target}}, {}}; }

// The targets named must be the vehicle's; none named means all of them.
static SdaError* orderTargets(SmartApiObject* api, std::vector<std::string>& names) {
    if (names.empty())
        for (ModelLine* t : api->vehicle.find("target")) names.push_back(t->arg(0));
    for (const std::string& n : names)
        if (!sdaf_target(api, n)) return sdaf_no_target(n);
    return nullptr;
}

static void writeItems(std::ostringstream& text, const std::vector<Item>& items, int depth) {
    for (const Item& it : items) {
        text << "item " << depth << " " << it.type << " \"" << it.name << "\" target=\"" << it.target << "\" mode=" << it.mode
             << " limit=" << it.limit << " lin=" << it.lin;
        for (auto& link : it.links) text << " link=\"" << link.first << ":" << link.second << "\"";
        text << "\n";
        writeItems(text, it.items, depth + 1);
    }
}

EXPORT SdaError* SmartApi_WriteEcuOrder(void* h, EcuOrder* ecuOrder, const char16_t* path) {
    SDA_OBJECT(h);
    if (sda_u8(path).empty()) return sda_error(ErrorCode_InvalidArgument, "no ECU order file given");
    std::ostringstream text;
    text << "criteria " << ecuOrder->m_Criteria << "\n";
    writeItems(text, toItems(ecuOrder->m_groups), 0);
    sdaf_write(sdaf_path(sda_u8(path), ""), text.str());
    return nullptr;
}

EXPORT SdaError* SmartApi_ReadEcuOrder(void* h, const char16_t* path, EcuOrder* out) {
    SDA_OBJECT(h);
    *out = EcuOrder{};
    std::string text;
    if (!sdaf_read(sdaf_path(sda_u8(path), ""), text)) return notFound("no ECU order file '" + sda_u8(path) + "'");
    std::vector<Item> groups;
    int32_t criteria = 0;
    for (const ModelLine& line : sdaf_parse(text)) {
        if (line.kind == "criteria") criteria = (int32_t)model_number(line.arg(0));
        if (line.kind != "item") continue;
        std::vector<Item>* level = &groups;
        for (uint64_t d = model_number(line.arg(0)); d > 0 && !level->empty(); d--) level = &level->back().items;
        Item it{line.arg(2), line.attr("target"), (int32_t)model_number(line.arg(1)), (int32_t)model_number(line.attr("mode", "0")),
                (int32_t)model_number(line.attr("lin", "0")), (uint32_t)model_number(line.attr("limit", "0")), {}, {}};
        for (const std::string& link : line.all("link")) {
            size_t colon = link.find(':');
            it.links.emplace_back(link.substr(0, colon), colon == std::string::npos ? "" : link.substr(colon + 1));
        }
        level->push_back(it);
    }
    giveOrder(out, groups, criteria);
    return nullptr;
}

// Keeps the ECU items of the targets named, and the groups that still hold any.
static std::vector<Item> filtered(const std::vector<Item>& items, const std::vector<std::string>& targets) {
    std::vector<Item> kept;
    for (const Item& it : items) {
        if (it.type == 0 && std::find(targets.begin(), targets.end(), it.id()) == targets.end()) continue;
        Item copy = it;
        copy.items = filtered(it.items, targets);
        if (it.type == 0 || !copy.items.empty()) kept.push_back(copy);
    }
    return kept;
}

EXPORT SdaError* SmartApi_FilterEcuOrder(void* h, EcuOrder* ecuOrder, char16_t** targets, uint32_t targets_length, EcuOrder* out) {
    SDA_OBJECT(h);
    *out = EcuOrder{};
    std::vector<std::string> names = sda_strings(targets, targets_length);
    if (SdaError* e = orderTargets(api, names)) return e;
    giveOrder(out, filtered(toItems(ecuOrder->m_groups), names), ecuOrder->m_Criteria);
    return nullptr;
}

static bool holds(const std::vector<Item>& items, const std::string& target) {
    for (const Item& it : items)
        if ((it.type == 0 && it.id() == target) || holds(it.items, target)) return true;
    return false;
}

// The targets the order lacks go, as ECU items, into its group "Missing" (added at the end).
EXPORT SdaError* SmartApi_AddMissingTargetsToEcuOrder(void* h, EcuOrder* ecuOrder, char16_t** targets, uint32_t targets_length, EcuOrder* out) {
    SDA_OBJECT(h);
    *out = EcuOrder{};
    std::vector<std::string> names = sda_strings(targets, targets_length);
    if (SdaError* e = orderTargets(api, names)) return e;
    std::vector<Item> groups = toItems(ecuOrder->m_groups);
    for (const std::string& n : names) {
        if (holds(groups, n)) continue;
        if (groups.empty() || groups.back().name != "Missing" || groups.back().type != 1)
            groups.push_back(Item{"Missing", "", 1, 1, 0, 0, {{"Missing", "Missing"}}, {}});
        groups.back().items.push_back(ecuItem(n));
    }
    giveOrder(out, groups, ecuOrder->m_Criteria);
    return nullptr;
}

// One group named after the criteria with every target: parallel for diagnosis, sequential for
// flashing and coding.
EXPORT SdaError* SmartApi_CreateDefaultECUOrder(void* h, int32_t criteria, EcuOrder* out) {
    SDA_OBJECT(h);
    *out = EcuOrder{};
    if (criteria != 0 && criteria != 1) return sda_error(ErrorCode_InvalidArgument, "unknown ECU order criteria " + std::to_string(criteria));
    std::string name = criteria == 0 ? "Diagnosis" : "FlashCoding";
    Item group{name, "", 1, criteria == 0 ? 1 : 0, 0, 0, {{name, name}}, {}};
    for (ModelLine* t : api->vehicle.find("target")) group.items.push_back(ecuItem(t->arg(0)));
    giveOrder(out, {group}, criteria);
    return nullptr;
}

// <projects folder>/<project>/ecuorder_<diagnosis|flashcoding>[_<vit>].txt; the selected project
// when none is named.
EXPORT SdaError* SmartApi_GetEcuOrderFilePath(void* h, const char16_t* project, const char16_t* vit, int32_t isFlashCoding, char16_t** out) {
    SDA_OBJECT(h);
    *out = nullptr;
    std::string name = sda_u8(project), v = sda_u8(vit);
    if (name.empty()) name = sdaf_selected_project(api);
    if (name.empty()) return notFound("no project selected");
    if (!sdaf_project_exists(api, name)) return notFound("unknown project '" + name + "'");
    *out = sda_string(sdaf_projects_folder(api) + "/" + name + "/ecuorder_" + (isFlashCoding ? "flashcoding" : "diagnosis") +
                      (v.empty() ? "" : "_" + v) + ".txt");
    return nullptr;
}
