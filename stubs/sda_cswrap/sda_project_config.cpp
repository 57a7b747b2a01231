// Stand-in (not the real engine): projects, databases and the DTS settings. A project is a folder
// under the projects folder (DtsConfig.ProjectPath, else <SDA_STUB_ROOT>/projects):
//   <project>/project.txt     its saved configuration ("format 1", then lines as written by saveConfig)
//   <project>/databases/*     its database files
// The DTS settings are saved in <SDA_STUB_ROOT>/dts.txt. Kinds read from the vehicle description:
//   target <name> ...                                   (database files name their targets)
//   protocolset <name> [longname=<text>] [param=<name>:<value>]...
// The sdaf_* functions here are used by sda_update_vehicle.cpp.
#include "sda_api.h"
#include "sda_copy.h"
#include <algorithm>
#include <filesystem>
#include <set>

namespace fs = std::filesystem;

// From sda_flash_coding.cpp.
std::vector<ModelLine> sdaf_parse(const std::string& text);
std::string sdaf_path(const std::string& path, const std::string& base);
bool sdaf_read(const std::string& path, std::string& text);
void sdaf_write(const std::string& path, const std::string& text);

static const char* ProjectFormat = "1";

namespace {
struct ProjectPart {
    bool scanned = false;
    std::set<std::string> projects;                        // folders found by the last scan, and new ones
    std::map<std::string, ProjectConfig> configs;          // set, not yet saved
    std::map<std::string, std::vector<std::string>> dynamic;  // dynamic projects and their files
    std::string selected, vehicleInformation;
    std::vector<std::string> loaded;                       // database files loaded
    bool hasDts = false, hasSets = false, hasFilters = false;
    DtsConfig dts{};
    Arr<GlobalProtocolParameterSet> sets{};
    Arr<TargetFilter> filters{};
    ~ProjectPart() {
        for (auto& c : configs) rel(c.second);
        rel(dts);
        rel(sets);
        rel(filters);
    }
};
}

// The object's project state; the project list is read the first time it is needed.
static ProjectPart& projects(SmartApiObject* api);

static std::string q(const std::string& value) { return "\"" + value + "\""; }
static std::string n(int64_t value) { return std::to_string(value); }

// ---- DTS configuration -----------------------------------------------------------------------

static std::string dtsFile() { return sda_root() + "/dts.txt"; }

// The DTS settings: as set, else as saved, else the defaults under the working folder.
static void currentDts(SmartApiObject* api, DtsConfig& d) {
    ProjectPart& part = projects(api);
    if (part.hasDts) { cp(part.dts, d); return; }
    std::string text;
    ModelLine saved;
    if (sdaf_read(dtsFile(), text))
        for (ModelLine& l : sdaf_parse(text)) if (l.kind == "dts") saved = l;
    auto flag = [&](const char* key) { return (int32_t)model_number(saved.attr(key, "0")); };
    auto text_ = [&](const char* key, const std::string& fallback) { return sda_string(saved.attr(key, fallback)); };
    d.m_ClientCallTrace = flag("clientcalltrace");
    d.m_PduApiTrace = flag("pduapitrace");
    d.m_PduApiTraceMergeMode = flag("pduapimerge");
    d.m_DebugTraceLevel = flag("debuglevel");
    d.m_DebugTraceMergeMode = flag("debugmerge");
    d.m_JavaJobTrace = flag("javajobtrace");
    d.m_TcpLogging = flag("tcplogging");
    d.m_TraceFileConfig = sda_record<TraceFileConfig>();
    d.m_TraceFileConfig->m_UseSubDirectory = (int32_t)model_number(saved.attr("subdirectory", "1"));
    d.m_TraceFileConfig->m_LimitNumberOfTraceFiles = (int32_t)model_number(saved.attr("limitfiles", "1"));
    d.m_TraceFileConfig->m_LimitNumberOfTraceSessions = (int32_t)model_number(saved.attr("limitsessions", "1"));
    d.m_TraceFileConfig->m_MaxNumberOfTraceFiles = (uint32_t)model_number(saved.attr("maxfiles", "20"));
    d.m_TraceFileConfig->m_MaxNumberOfTraceSessions = (uint32_t)model_number(saved.attr("maxsessions", "10"));
    d.m_TraceFileConfig->m_TraceMaxFileSize = (uint32_t)model_number(saved.attr("maxfilesize", "10"));
    d.m_ProjectPath = text_("projectpath", sda_root() + "/projects");
    d.m_SystemTracePath = text_("systemtracepath", sda_root() + "/traces");
    d.m_CurrentTracePath = text_("currenttracepath", sda_root() + "/traces/current");
    d.m_JvmLocation = text_("jvm", "");
    d.m_JavaCompilerLocation = text_("javac", "");
    d.m_LoggingAddress = text_("logging", "");
    d.m_VehicleReportPath = text_("reportpath", sda_root() + "/reports");
}

static std::string dtsPath(SmartApiObject* api, char16_t* DtsConfig::*field, const std::string& fallback) {
    DtsConfig d{};
    currentDts(api, d);
    std::string path = sda_u8(d.*field);
    rel(d);
    return path.empty() ? fallback : path;
}

std::string sdaf_projects_folder(SmartApiObject* api) { return dtsPath(api, &DtsConfig::m_ProjectPath, sda_root() + "/projects"); }
std::string sdaf_report_folder(SmartApiObject* api) { return dtsPath(api, &DtsConfig::m_VehicleReportPath, sda_root() + "/reports"); }

EXPORT SdaError* SmartApi_GetDtsConfiguration(void* h, DtsConfig* out) {
    SDA_OBJECT(h);
    *out = DtsConfig{};
    currentDts(api, *out);
    return nullptr;
}

EXPORT SdaError* SmartApi_SetDtsConfiguration(void* h, DtsConfig* in) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    DtsConfig copy{};
    cp(*in, copy);
    rel(part.dts);
    part.dts = copy;
    part.hasDts = true;
    part.projects.clear();  // the projects folder may have moved
    part.scanned = false;
    return nullptr;
}

EXPORT SdaError* SmartApi_SaveDtsConfiguration(void* h) {
    SDA_OBJECT(h);
    DtsConfig d{};
    currentDts(api, d);
    TraceFileConfig t = d.m_TraceFileConfig ? *d.m_TraceFileConfig : TraceFileConfig{1, 1, 1, 20, 10, 10};
    sdaf_write(dtsFile(), "dts clientcalltrace=" + n(d.m_ClientCallTrace) + " pduapitrace=" + n(d.m_PduApiTrace) +
        " pduapimerge=" + n(d.m_PduApiTraceMergeMode) + " debuglevel=" + n(d.m_DebugTraceLevel) +
        " debugmerge=" + n(d.m_DebugTraceMergeMode) + " javajobtrace=" + n(d.m_JavaJobTrace) +
        " tcplogging=" + n(d.m_TcpLogging) + " subdirectory=" + n(t.m_UseSubDirectory) +
        " limitfiles=" + n(t.m_LimitNumberOfTraceFiles) + " limitsessions=" + n(t.m_LimitNumberOfTraceSessions) +
        " maxfiles=" + n(t.m_MaxNumberOfTraceFiles) + " maxsessions=" + n(t.m_MaxNumberOfTraceSessions) +
        " maxfilesize=" + n(t.m_TraceMaxFileSize) + " projectpath=" + q(sda_u8(d.m_ProjectPath)) +
        " systemtracepath=" + q(sda_u8(d.m_SystemTracePath)) + " currenttracepath=" + q(sda_u8(d.m_CurrentTracePath)) +
        " jvm=" + q(sda_u8(d.m_JvmLocation)) + " javac=" + q(sda_u8(d.m_JavaCompilerLocation)) +
        " logging=" + q(sda_u8(d.m_LoggingAddress)) + " reportpath=" + q(sda_u8(d.m_VehicleReportPath)) + "\n");
    rel(d);
    return nullptr;
}

// ---- Projects --------------------------------------------------------------------------------

static std::string projectFolder(SmartApiObject* api, const std::string& name) { return sdaf_projects_folder(api) + "/" + name; }

static ProjectPart& projects(SmartApiObject* api) {
    ProjectPart& part = api->part<ProjectPart>();
    if (!part.scanned) {
        part.scanned = true;
        std::error_code ec;
        for (auto& entry : fs::directory_iterator(sdaf_projects_folder(api), ec))
            if (entry.is_directory()) part.projects.insert(entry.path().filename().string());
    }
    return part;
}

std::string sdaf_selected_project(SmartApiObject* api) { return projects(api).selected; }

bool sdaf_project_exists(SmartApiObject* api, const std::string& name) {
    ProjectPart& part = projects(api);
    return !name.empty() && (part.projects.count(name) || part.configs.count(name) || part.dynamic.count(name));
}

static SdaError* noProject(const std::string& name) { return sda_error(ErrorCode_NotFound, "unknown project '" + name + "'"); }

static StringArray strings(const std::vector<ModelLine>& lines, const char* kind) {
    std::vector<std::string> values;
    for (const ModelLine& l : lines) if (l.kind == kind) values.push_back(l.attr("value"));
    return sda_string_array(values);
}

// The configuration as set, else as saved in project.txt, else the defaults for the name.
static void currentConfig(SmartApiObject* api, const std::string& name, ProjectConfig& c) {
    ProjectPart& part = projects(api);
    if (part.configs.count(name)) { cp(part.configs[name], c); return; }
    std::string text;
    std::vector<ModelLine> lines;
    if (sdaf_read(projectFolder(api, name) + "/project.txt", text)) lines = sdaf_parse(text);
    ModelLine p;
    for (const ModelLine& l : lines) if (l.kind == "project") p = l;
    c.m_Name = sda_string(name);
    c.m_DisplayName = sda_string(p.attr("displayname", name));
    c.m_Description = sda_string(p.attr("description"));
    c.m_DisplayNameId = sda_string(p.attr("displaynameid"));
    c.m_ModelRange = sda_string(p.attr("modelrange"));
    c.m_SessionInitMode = (int32_t)model_number(p.attr("init", "0"));
    c.m_Characteristic = (uint32_t)model_number(p.attr("characteristic", "0"));
    c.m_CharacteristicDisplayName = sda_string(p.attr("characteristicname"));
    c.m_ActiveSimFile = sda_string(p.attr("activesim"));
    c.m_CanLinkTimeout = std::stoi(p.attr("cantimeout", "-1"));
    c.m_CanLinkRepetition = std::stoi(p.attr("canrepetition", "-1"));
    c.m_MeasurementValueInfoCaching = (int32_t)model_number(p.attr("caching", "1"));
    c.m_HasEcuOrder = (int32_t)model_number(p.attr("ecuorder", "0"));
    c.m_WriteSimFile = (int32_t)model_number(p.attr("writesim", "0"));
    c.m_SimFileAppend = (int32_t)model_number(p.attr("simappend", "0"));
    c.m_VehicleInformations = strings(lines, "vehicleinfo");
    c.m_SimFiles = strings(lines, "simfile");
    std::vector<const ModelLine*> tf, ecus, sf;
    for (const ModelLine& l : lines) {
        if (l.kind == "targetfilter") tf.push_back(&l);
        if (l.kind == "ecu") ecus.push_back(&l);
        if (l.kind == "servicefilter") sf.push_back(&l);
    }
    c.m_TargetFilters = sda_array<TargetFilter>(tf.size());
    for (size_t i = 0; i < tf.size(); i++) {
        c.m_TargetFilters.m_handle[i].m_RegexString = sda_string(tf[i]->attr("regex"));
        c.m_TargetFilters.m_handle[i].m_Stop = (int32_t)model_number(tf[i]->attr("stop", "0"));
        c.m_TargetFilters.m_handle[i].m_LogicalAddress = (uint32_t)model_number(tf[i]->attr("address", "0"));
    }
    c.m_Ecus = sda_array<TargetConfig>(ecus.size());
    for (size_t i = 0; i < ecus.size(); i++) {
        c.m_Ecus.m_handle[i].m_Name = sda_string(ecus[i]->attr("name"));
        c.m_Ecus.m_handle[i].m_PreselectedVariant = sda_string(ecus[i]->attr("variant"));
        c.m_Ecus.m_handle[i].m_SessionInitMode = (int32_t)model_number(ecus[i]->attr("init", "0"));
    }
    c.m_ServiceFilters = sda_array<ServiceFilter>(sf.size());
    for (size_t i = 0; i < sf.size(); i++) {
        c.m_ServiceFilters.m_handle[i].m_RegexString = sda_string(sf[i]->attr("regex"));
        c.m_ServiceFilters.m_handle[i].m_Stop = (int32_t)model_number(sf[i]->attr("stop", "0"));
    }
}

// Writes the configuration to <project>/project.txt in the current format.
static void saveConfig(SmartApiObject* api, const std::string& name) {
    ProjectConfig c{};
    currentConfig(api, name, c);
    std::string text = std::string("format ") + ProjectFormat + "\nproject displayname=" + q(sda_u8(c.m_DisplayName)) +
        " description=" + q(sda_u8(c.m_Description)) + " displaynameid=" + q(sda_u8(c.m_DisplayNameId)) +
        " modelrange=" + q(sda_u8(c.m_ModelRange)) + " init=" + n(c.m_SessionInitMode) +
        " characteristic=" + n(c.m_Characteristic) + " characteristicname=" + q(sda_u8(c.m_CharacteristicDisplayName)) +
        " activesim=" + q(sda_u8(c.m_ActiveSimFile)) + " cantimeout=" + n(c.m_CanLinkTimeout) +
        " canrepetition=" + n(c.m_CanLinkRepetition) + " caching=" + n(c.m_MeasurementValueInfoCaching) +
        " ecuorder=" + n(c.m_HasEcuOrder) + " writesim=" + n(c.m_WriteSimFile) + " simappend=" + n(c.m_SimFileAppend) + "\n";
    for (const TargetFilter& f : std::vector<TargetFilter>(c.m_TargetFilters.m_handle, c.m_TargetFilters.m_handle + c.m_TargetFilters.m_size))
        text += "targetfilter regex=" + q(sda_u8(f.m_RegexString)) + " stop=" + n(f.m_Stop) + " address=" + n(f.m_LogicalAddress) + "\n";
    for (const TargetConfig& e : std::vector<TargetConfig>(c.m_Ecus.m_handle, c.m_Ecus.m_handle + c.m_Ecus.m_size))
        text += "ecu name=" + q(sda_u8(e.m_Name)) + " variant=" + q(sda_u8(e.m_PreselectedVariant)) + " init=" + n(e.m_SessionInitMode) + "\n";
    for (const ServiceFilter& f : std::vector<ServiceFilter>(c.m_ServiceFilters.m_handle, c.m_ServiceFilters.m_handle + c.m_ServiceFilters.m_size))
        text += "servicefilter regex=" + q(sda_u8(f.m_RegexString)) + " stop=" + n(f.m_Stop) + "\n";
    for (const std::string& v : sda_strings(c.m_VehicleInformations)) text += "vehicleinfo value=" + q(v) + "\n";
    for (const std::string& v : sda_strings(c.m_SimFiles)) text += "simfile value=" + q(v) + "\n";
    rel(c);
    sdaf_write(projectFolder(api, name) + "/project.txt", text);
    ProjectPart& part = projects(api);
    part.projects.insert(name);
    if (part.configs.count(name)) { rel(part.configs[name]); part.configs.erase(name); }
}

static std::vector<std::string> projectNames(SmartApiObject* api) {
    ProjectPart& part = projects(api);
    std::set<std::string> names = part.projects;
    for (auto& c : part.configs) names.insert(c.first);
    for (auto& d : part.dynamic) names.insert(d.first);
    return std::vector<std::string>(names.begin(), names.end());
}

EXPORT SdaError* SmartApi_GetProjectConfiguration(void* h, const char16_t* name, ProjectConfig* out) {
    SDA_OBJECT(h);
    *out = ProjectConfig{};
    std::string project = sda_u8(name);
    if (!sdaf_project_exists(api, project)) return noProject(project);
    currentConfig(api, project, *out);
    return nullptr;
}

// Setting the configuration of a name not yet known makes that project (its folder comes with Save).
EXPORT SdaError* SmartApi_SetProjectConfiguration(void* h, const char16_t* name, ProjectConfig* in) {
    SDA_OBJECT(h);
    std::string project = sda_u8(name);
    if (project.empty() || project.find('/') != std::string::npos) return sda_error(ErrorCode_InvalidArgument, "bad project name '" + project + "'");
    ProjectPart& part = projects(api);
    ProjectConfig copy{};
    cp(*in, copy);
    rel(copy.m_Name);
    copy.m_Name = sda_string(project);
    if (part.configs.count(project)) rel(part.configs[project]);
    part.configs[project] = copy;
    return nullptr;
}

EXPORT SdaError* SmartApi_SaveProjectConfiguration(void* h, const char16_t* name) {
    SDA_OBJECT(h);
    std::string project = sda_u8(name);
    if (!sdaf_project_exists(api, project)) return noProject(project);
    saveConfig(api, project);
    return nullptr;
}

EXPORT SdaError* SmartApi_GetProjectConfigurations(void* h, Arr<ProjectConfig>* out) {
    SDA_OBJECT(h);
    std::vector<std::string> names = projectNames(api);
    *out = sda_array<ProjectConfig>(names.size());
    for (size_t i = 0; i < names.size(); i++) currentConfig(api, names[i], out->m_handle[i]);
    return nullptr;
}

EXPORT SdaError* SmartApi_RefreshProjectList(void* h) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    part.projects.clear();
    part.scanned = false;
    projects(api);
    return nullptr;
}

EXPORT SdaError* SmartApi_GetSelectedProject(void* h, char16_t** out) {
    SDA_OBJECT(h);
    *out = sda_string(projects(api).selected);
    return nullptr;
}

// An empty name selects no project.
EXPORT SdaError* SmartApi_SetSelectedProject(void* h, const char16_t* value) {
    SDA_OBJECT(h);
    std::string project = sda_u8(value);
    if (!project.empty() && !sdaf_project_exists(api, project)) return noProject(project);
    projects(api).selected = project;
    return nullptr;
}

// A project needs converting when its folder has no project.txt in the current format.
static bool conversionRequired(SmartApiObject* api, const std::string& name) {
    std::string text;
    if (!sdaf_read(projectFolder(api, name) + "/project.txt", text)) return true;
    for (const ModelLine& l : sdaf_parse(text))
        if (l.kind == "format") return l.arg(0) != ProjectFormat;
    return true;
}

EXPORT SdaError* SmartApi_IsProjectConversionRequired(void* h, const char16_t* name, int32_t* out) {
    SDA_OBJECT(h);
    *out = 0;
    std::string project = sda_u8(name);
    if (!sdaf_project_exists(api, project)) return noProject(project);
    *out = !projects(api).dynamic.count(project) && conversionRequired(api, project);
    return nullptr;
}

EXPORT SdaError* SmartApi_ConvertProject(void* h, const char16_t* name) {
    SDA_OBJECT(h);
    std::string project = sda_u8(name);
    if (!sdaf_project_exists(api, project)) return noProject(project);
    if (conversionRequired(api, project)) saveConfig(api, project);
    return nullptr;
}

// ---- Project details and databases ----------------------------------------------------------

// A database file; its targets are the vehicle's targets whose name its file name holds.
static void fillDbFile(SmartApiObject* api, DbFileInfo& d, const std::string& path) {
    std::string stem = fs::path(path).stem().string();
    std::vector<std::string> targets;
    for (ModelLine* t : api->vehicle.find("target"))
        if (stem.find(t->arg(0)) != std::string::npos) targets.push_back(t->arg(0));
    d.m_FilePath = sda_string(path);
    d.m_RelatedTargets = sda_string_array(targets);
    d.m_ShortName = sda_string(stem);
}

static Arr<DbFileInfo> dbFiles(SmartApiObject* api, const std::vector<std::string>& paths) {
    Arr<DbFileInfo> files = sda_array<DbFileInfo>(paths.size());
    for (size_t i = 0; i < paths.size(); i++) fillDbFile(api, files.m_handle[i], paths[i]);
    return files;
}

static void fillDetails(SmartApiObject* api, ProjectDetails& d, const std::string& name) {
    ProjectPart& part = projects(api);
    std::string folder = projectFolder(api, name);
    std::vector<std::string> local = part.dynamic.count(name) ? part.dynamic[name] : std::vector<std::string>();
    std::error_code ec;
    for (auto& entry : fs::directory_iterator(folder + "/databases", ec))
        if (entry.is_regular_file()) local.push_back(entry.path().string());
    std::sort(local.begin(), local.end());
    ProjectConfig c{};
    currentConfig(api, name, c);
    d.m_ProjectName = sda_string(name);
    d.m_LocalDbFiles = dbFiles(api, local);
    d.m_GlobalDbFiles = dbFiles(api, part.loaded);
    d.m_DbType = local.empty() && part.loaded.empty() ? 0 : 1;  // DatabaseType Unknown / Odx
    d.m_ModelRange = sda_string(sda_u8(c.m_ModelRange));
    d.m_Characteristic = c.m_Characteristic;
    d.m_ExtraInfos = sda_array<NameValue>(1);
    d.m_ExtraInfos.m_handle[0].m_Name = sda_string("Path");
    d.m_ExtraInfos.m_handle[0].m_Value = sda_string(part.dynamic.count(name) ? "" : folder);
    rel(c);
}

EXPORT SdaError* SmartApi_GetProjectDetails(void* h, ProjectDetails* out) {
    SDA_OBJECT(h);
    *out = ProjectDetails{};
    std::string project = projects(api).selected;
    if (project.empty()) return sda_error(ErrorCode_NotFound, "no project selected");
    fillDetails(api, *out, project);
    return nullptr;
}

// All projects when no name is given.
EXPORT SdaError* SmartApi_GetProjectsDetails(void* h, char16_t** names, uint32_t names_length, Arr<ProjectDetails>* out) {
    SDA_OBJECT(h);
    *out = Arr<ProjectDetails>{};
    std::vector<std::string> list = sda_strings(names, names_length);
    if (list.empty()) list = projectNames(api);
    for (const std::string& name : list)
        if (!sdaf_project_exists(api, name)) return noProject(name);
    *out = sda_array<ProjectDetails>(list.size());
    for (size_t i = 0; i < list.size(); i++) fillDetails(api, out->m_handle[i], list[i]);
    return nullptr;
}

// A project made of the given database files (paths under the working folder), selected at once.
EXPORT SdaError* SmartApi_SelectDynamicProject(void* h, const char16_t* name, char16_t** files, uint32_t files_length) {
    SDA_OBJECT(h);
    std::string project = sda_u8(name);
    if (project.empty()) return sda_error(ErrorCode_InvalidArgument, "no project name given");
    std::vector<std::string> paths;
    for (const std::string& f : sda_strings(files, files_length)) {
        paths.push_back(sdaf_path(f, ""));
        if (!fs::is_regular_file(paths.back())) return sda_error(ErrorCode_NotFound, "no database file '" + f + "'");
    }
    ProjectPart& part = projects(api);
    part.dynamic[project] = paths;
    part.selected = project;
    return nullptr;
}

EXPORT SdaError* SmartApi_GetSelectedVehicleInformation(void* h, char16_t** out) {
    SDA_OBJECT(h);
    *out = sda_string(projects(api).vehicleInformation);
    return nullptr;
}

// The value must be one of the selected project's vehicle informations, when it lists any.
EXPORT SdaError* SmartApi_SetSelectedVehicleInformation(void* h, const char16_t* value) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    std::string info = sda_u8(value);
    if (part.selected.empty()) return sda_error(ErrorCode_NotFound, "no project selected");
    ProjectConfig c{};
    currentConfig(api, part.selected, c);
    std::vector<std::string> known = sda_strings(c.m_VehicleInformations);
    rel(c);
    if (!known.empty() && std::find(known.begin(), known.end(), info) == known.end())
        return sda_error(ErrorCode_NotFound, "project '" + part.selected + "' has no vehicle information '" + info + "'");
    part.vehicleInformation = info;
    return nullptr;
}

static void fillLoad(LoadDatabaseResult& r, const std::string& path, const std::string& problem) {
    r.m_Path = sda_string(path);
    r.m_Success = problem.empty();
    if (!problem.empty()) r.m_Error = sda_error(ErrorCode_NotFound, problem);
}

// Database files are paths under the working folder; a loaded one is a global database file.
EXPORT SdaError* SmartApi_LoadDatabaseFile(void* h, char16_t** names, uint32_t names_length, Arr<LoadDatabaseResult>* out) {
    SDA_OBJECT(h);
    std::vector<std::string> list = sda_strings(names, names_length);
    ProjectPart& part = projects(api);
    *out = sda_array<LoadDatabaseResult>(list.size());
    for (size_t i = 0; i < list.size(); i++) {
        std::string path = sdaf_path(list[i], "");
        bool exists = fs::is_regular_file(path);
        if (exists && std::find(part.loaded.begin(), part.loaded.end(), path) == part.loaded.end()) part.loaded.push_back(path);
        fillLoad(out->m_handle[i], path, exists ? "" : "no database file '" + list[i] + "'");
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_UnloadDatabaseFile(void* h, char16_t** names, uint32_t names_length, Arr<LoadDatabaseResult>* out) {
    SDA_OBJECT(h);
    std::vector<std::string> list = sda_strings(names, names_length);
    ProjectPart& part = projects(api);
    *out = sda_array<LoadDatabaseResult>(list.size());
    for (size_t i = 0; i < list.size(); i++) {
        std::string path = sdaf_path(list[i], "");
        auto it = std::find(part.loaded.begin(), part.loaded.end(), path);
        bool wasLoaded = it != part.loaded.end();
        if (wasLoaded) part.loaded.erase(it);
        fillLoad(out->m_handle[i], path, wasLoaded ? "" : "'" + list[i] + "' is not loaded");
    }
    return nullptr;
}

// ---- Protocol parameter sets and session target filters -------------------------------------

EXPORT SdaError* SmartApi_GetGlobalProtocolParameterSets(void* h, Arr<GlobalProtocolParameterSet>* out) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    if (part.hasSets) { cp(part.sets, *out); return nullptr; }
    std::vector<ModelLine*> lines = api->vehicle.find("protocolset");
    *out = sda_array<GlobalProtocolParameterSet>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) {
        GlobalProtocolParameterSet& s = out->m_handle[i];
        s.m_Name = sda_string(lines[i]->arg(0));
        s.m_DisplayName = sda_string(lines[i]->attr("longname", lines[i]->arg(0)));
        std::vector<std::string> params = lines[i]->all("param");
        s.m_GlobalProtocolParameters = sda_array<GlobalProtocolParameter>(params.size());
        for (size_t j = 0; j < params.size(); j++) {
            GlobalProtocolParameter& p = s.m_GlobalProtocolParameters.m_handle[j];
            size_t colon = params[j].find(':');
            std::string value = colon == std::string::npos ? "" : params[j].substr(colon + 1);
            p.m_Name = sda_string(params[j].substr(0, colon));
            p.m_DisplayName = sda_string(params[j].substr(0, colon));
            p.m_Value = sda_string(value);
            p.m_DefaultValue = sda_string(value);
            p.m_HasDefaultValue = 1;
            p.m_Active = 1;
            p.m_Type = 1;  // DataType.Integer
        }
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_SetGlobalProtocolParameterSets(void* h, Arr<GlobalProtocolParameterSet>* in) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    Arr<GlobalProtocolParameterSet> copy{};
    cp(*in, copy);
    rel(part.sets);
    part.sets = copy;
    part.hasSets = true;
    return nullptr;
}

// As set, else the selected project's target filters.
EXPORT SdaError* SmartApi_GetSessionTargetFilters(void* h, Arr<TargetFilter>* out) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    if (part.hasFilters) { cp(part.filters, *out); return nullptr; }
    if (part.selected.empty()) { *out = sda_array<TargetFilter>(0); return nullptr; }
    ProjectConfig c{};
    currentConfig(api, part.selected, c);
    *out = c.m_TargetFilters;
    c.m_TargetFilters = Arr<TargetFilter>{};
    rel(c);
    return nullptr;
}

EXPORT SdaError* SmartApi_SetSessionTargetFilters(void* h, Arr<TargetFilter>* in) {
    SDA_OBJECT(h);
    ProjectPart& part = projects(api);
    Arr<TargetFilter> copy{};
    cp(*in, copy);
    rel(part.filters);
    part.filters = copy;
    part.hasFilters = true;
    return nullptr;
}
