// Stand-in (not the real engine): software update. An update package is a file
// <Name>_<Version>.pkg in a folder under the working folder (SDA_STUB_ROOT); its optional
// key=value lines give architecture=, os= and mandatory=1. The broker's packages are the folder
// <root>/broker (no network). Downloads go to <root>/update/packages, applying stages the package
// in <root>/update/tmp. The installed versions are the vehicle description's lines
//   software <name> version=<version>
// which applying a package sets.
#include <algorithm>
#include <fstream>
#include <sstream>
#include "sda_fs.h"

namespace {
struct UpdateState {
    std::vector<std::string> applied;
};

}  // namespace

static std::string keyOf(const fs::path& file, const std::string& key) {
    std::ifstream in(file);
    for (std::string line; std::getline(in, line);)
        if (line.rfind(key + "=", 0) == 0) return line.substr(key.size() + 1);
    return "";
}

// The packages in a folder, in name order.
static std::vector<fs::path> packagesIn(const std::string& folder) {
    fs::path dir = sda_fs_resolve(folder);
    if (!fs::is_directory(dir)) throw SdaFail{ErrorCode_NotFound, "no package folder " + folder};
    std::vector<fs::path> result;
    for (const fs::path& file : sda_fs_files(dir, false))
        if (file.extension() == ".pkg" && file.stem().string().find('_') != std::string::npos) result.push_back(file);
    return result;
}

static void fillPackage(UpdatePackageInfo& p, const fs::path& file) {
    std::string stem = file.stem().string();
    size_t cut = stem.rfind('_');
    p.m_Name = sda_string(stem.substr(0, cut));
    p.m_Version = sda_string(stem.substr(cut + 1));
    p.m_Architecture = sda_string(keyOf(file, "architecture"));
    p.m_OperatingSystem = sda_string(keyOf(file, "os"));
    p.m_URL = sda_string("file://" + file.generic_string());
    p.m_Path = sda_string(sda_fs_caller_path(file));
    p.m_Mandatory = keyOf(file, "mandatory") == "1" ? 1 : 0;
}

static Arr<UpdatePackageInfo> toArray(const std::vector<fs::path>& files) {
    Arr<UpdatePackageInfo> out = sda_array<UpdatePackageInfo>(files.size());
    for (size_t i = 0; i < files.size(); i++) fillPackage(out.m_handle[i], files[i]);
    return out;
}

static std::vector<std::string> versionParts(const std::string& version) {
    std::vector<std::string> parts;
    std::istringstream in(version);
    for (std::string part; std::getline(in, part, '.');) parts.push_back(part);
    return parts;
}

// Whether dotted version a is above b, part by part; parts of digits compare as numbers.
static bool newer(const std::string& a, const std::string& b) {
    std::vector<std::string> x = versionParts(a), y = versionParts(b);
    for (size_t i = 0; i < std::max(x.size(), y.size()); i++) {
        std::string p = i < x.size() ? x[i] : "0", q = i < y.size() ? y[i] : "0";
        if (p.find_first_not_of("0123456789") == std::string::npos && q.find_first_not_of("0123456789") == std::string::npos) {
            p.erase(0, std::min(p.find_first_not_of('0'), p.size()));
            q.erase(0, std::min(q.find_first_not_of('0'), q.size()));
            if (p.size() != q.size()) return p.size() > q.size();
        }
        if (p != q) return p > q;
    }
    return false;
}

EXPORT SdaError* SmartApi_GetUpdatePackages(void* h, const char16_t* path, Arr<UpdatePackageInfo>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { *out = toArray(packagesIn(sda_u8(path))); });
}

EXPORT SdaError* SmartApi_GetPackagesFromBroker(void* h, Arr<UpdatePackageInfo>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { *out = toArray(packagesIn("/broker")); });
}

// With getOnlyNewPackages, only packages newer than the installed version (or not installed).
EXPORT SdaError* SmartApi_CheckUpdatesOnBroker(void* h, int32_t getOnlyNewPackages, Arr<UpdatePackageInfo>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        std::vector<fs::path> found;
        for (const fs::path& file : packagesIn("/broker")) {
            std::string stem = file.stem().string();
            ModelLine* installed = api->vehicle.first("software", {stem.substr(0, stem.rfind('_'))});
            if (!getOnlyNewPackages || !installed || newer(stem.substr(stem.rfind('_') + 1), installed->attr("version")))
                found.push_back(file);
        }
        *out = toArray(found);
    });
}

static fs::path packageFile(const UpdatePackageInfo& p) {
    fs::path file = sda_fs_resolve(sda_u8(p.m_Path));
    if (sda_u8(p.m_Name).empty() || sda_u8(p.m_Version).empty()) throw SdaFail{ErrorCode_InvalidArgument, "a package needs a name and a version"};
    if (!fs::is_regular_file(file)) throw SdaFail{ErrorCode_NotFound, "no package file " + sda_u8(p.m_Path)};
    return file;
}

// Stages the package in <root>/update/tmp and installs its version.
static void apply(SmartApiObject* api, const UpdatePackageInfo& p) {
    fs::path file = packageFile(p), tmp = sda_fs_resolve("/update/tmp");
    fs::create_directories(tmp);
    sda_fs_copy_file(file, tmp / file.filename(), true);
    std::string name = sda_u8(p.m_Name), version = sda_u8(p.m_Version);
    ModelLine* installed = api->vehicle.first("software", {name});
    if (!installed) {
        api->vehicle.lines.push_back(ModelLine{"software", {name}, {}});
        installed = &api->vehicle.lines.back();
    }
    installed->set("version", version);
    api->part<UpdateState>().applied.push_back(name + " " + version);
}

EXPORT SdaError* SmartApi_ApplyUpdatePackage(void* h, Arr<UpdatePackageInfo>* packages) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        for (uint32_t i = 0; i < packages->m_size; i++) packageFile(packages->m_handle[i]);
        for (uint32_t i = 0; i < packages->m_size; i++) apply(api, packages->m_handle[i]);
    });
}

// Downloads each package to <root>/update/packages and, unless justDownload, applies it from there.
EXPORT SdaError* SmartApi_AutoUpdate(void* h, Arr<UpdatePackageInfo>* packages, int32_t justDownload) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        fs::path downloads = sda_fs_resolve("/update/packages");
        fs::create_directories(downloads);
        for (uint32_t i = 0; i < packages->m_size; i++) packageFile(packages->m_handle[i]);
        for (uint32_t i = 0; i < packages->m_size; i++) {
            UpdatePackageInfo downloaded{};
            cp(packages->m_handle[i], downloaded);
            fs::path file = packageFile(downloaded), to = downloads / file.filename();
            sda_fs_copy_file(file, to, true);
            free(downloaded.m_Path);
            downloaded.m_Path = sda_string(sda_fs_caller_path(to));
            if (!justDownload) apply(api, downloaded);
            rel(downloaded);
        }
    });
}

// The installed version of a component; an empty name gives all, as name=version joined by ';'.
EXPORT SdaError* SmartApi_GetCurrentVersions(void* h, const char16_t* name, char16_t** out) {
    SDA_OBJECT(h);
    std::string wanted = sda_u8(name), all;
    if (!wanted.empty()) {
        ModelLine* line = api->vehicle.first("software", {wanted});
        if (!line) return sda_error(ErrorCode_NotFound, "no software component " + wanted);
        *out = sda_string(line->attr("version"));
        return nullptr;
    }
    for (ModelLine* line : api->vehicle.find("software"))
        all += (all.empty() ? "" : ";") + line->arg(0) + "=" + line->attr("version");
    *out = sda_string(all);
    return nullptr;
}

// The packages applied so far, as "<name> <version>".
EXPORT SdaError* SmartApi_CheckUpdateSuccess(void* h, StringArray* out) {
    SDA_OBJECT(h);
    *out = sda_string_array(api->part<UpdateState>().applied);
    return nullptr;
}

EXPORT SdaError* SmartApi_CleanUpdateTmp(void* h) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { fs::remove_all(sda_fs_resolve("/update/tmp")); });
}

EXPORT SdaError* SmartApi_ClearUpdatePackages(void* h) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { fs::remove_all(sda_fs_resolve("/update/packages")); });
}
