// Stand-in (not the real engine): the file-system calls, on real files under the working folder
// (SDA_STUB_ROOT); remote and local paths both resolve there. The engine's own folders are
// <root>/projects (one folder per project), <root>/trace and <root>/config. Reads no vehicle lines.
#include <fnmatch.h>
#include <sys/stat.h>
#include <algorithm>
#include <fstream>
#include "sda_fs.h"

SdaError* sda_fs_run(const std::function<void()>& body) {
    try {
        body();
        return nullptr;
    } catch (const SdaFail& fail) {
        return sda_error(fail.code, fail.message);
    } catch (const fs::filesystem_error& e) {
        return sda_error(ErrorCode_General, e.what());
    }
}

SdaError* sda_fs_error(const SdaFail& fail) { return sda_error(fail.code, fail.message); }

static fs::path rootPath() { return fs::absolute(sda_root()).lexically_normal(); }

static std::string withoutSlash(std::string path) {
    while (path.size() > 1 && path.back() == '/') path.pop_back();
    return path;
}

fs::path sda_fs_resolve(const std::string& given) {
    std::string path = given;
    std::replace(path.begin(), path.end(), '\\', '/');
    std::string root = withoutSlash(rootPath().generic_string());
    if (path == root || path.rfind(root + "/", 0) == 0) path = path.substr(root.size());
    while (!path.empty() && path[0] == '/') path.erase(0, 1);
    fs::path rel = fs::path(path).lexically_normal();
    if (!rel.empty() && *rel.begin() == "..") throw SdaFail{ErrorCode_InvalidArgument, "path leaves the working folder: " + given};
    return rel.empty() || rel == "." ? rootPath() : rootPath() / rel;
}

std::string sda_fs_caller_path(const fs::path& real) {
    std::string rel = real.lexically_relative(rootPath()).generic_string();
    return rel == "." || rel.empty() ? "/" : "/" + withoutSlash(rel);
}

bool sda_fs_match(const std::string& mask, const std::string& name) {
    return mask.empty() || fnmatch(mask.c_str(), name.c_str(), 0) == 0;
}

// The project a path lies in: the folder right under <root>/projects.
static std::string projectOf(const fs::path& real) {
    fs::path rel = real.lexically_relative(rootPath());
    auto it = rel.begin();
    if (it == rel.end() || *it != "projects" || ++it == rel.end()) return "";
    return it->string();
}

template <class T> static void fillElement(T& r, const fs::path& real) {
    r.m_Name = sda_string(real == rootPath() ? "" : real.filename().string());
    r.m_IsFile = fs::is_regular_file(real) ? 1 : 0;
    fs::perms p = fs::status(real).permissions();
    r.m_AccessRights = ((p & fs::perms::owner_read) != fs::perms::none ? 1 : 0) |
                       ((p & fs::perms::owner_write) != fs::perms::none ? 2 : 0);
    r.m_Path = sda_string(sda_fs_caller_path(real));
    r.m_Project = sda_string(projectOf(real));
}

void sda_fs_fill_element(FileSystemElement& e, const fs::path& real) { fillElement(e, real); }

void sda_fs_fill_file(FileInfo& f, const fs::path& real) {
    fillElement(f, real);
    struct stat st {};
    if (stat(real.c_str(), &st) == 0) {
        f.m_Size = (uint64_t)st.st_size;
        f.m_Timestamp = (uint64_t)st.st_mtime;
    }
}

static std::vector<fs::path> entries(const fs::path& dir, bool recursive, bool files) {
    std::vector<fs::path> result;
    auto take = [&](const fs::directory_entry& e) {
        if (files ? e.is_regular_file() : e.is_directory()) result.push_back(e.path());
    };
    if (recursive) for (auto& e : fs::recursive_directory_iterator(dir)) take(e);
    else for (auto& e : fs::directory_iterator(dir)) take(e);
    std::sort(result.begin(), result.end());
    return result;
}

std::vector<fs::path> sda_fs_files(const fs::path& dir, bool recursive) { return entries(dir, recursive, true); }
std::vector<fs::path> sda_fs_directories(const fs::path& dir, bool recursive) { return entries(dir, recursive, false); }

void sda_fs_fill_directory(DirectoryInfo& d, const fs::path& real, bool list, bool recursive) {
    fillElement(d, real);
    if (!list) return;
    std::vector<fs::path> files = sda_fs_files(real, false), dirs = sda_fs_directories(real, false);
    d.m_Files = sda_array<FileInfo>(files.size());
    for (size_t i = 0; i < files.size(); i++) sda_fs_fill_file(d.m_Files.m_handle[i], files[i]);
    d.m_Directories = sda_array<DirectoryInfo>(dirs.size());
    for (size_t i = 0; i < dirs.size(); i++) sda_fs_fill_directory(d.m_Directories.m_handle[i], dirs[i], recursive, recursive);
    d.m_Initialized = 1;
}

void sda_fs_copy_file(const fs::path& src, const fs::path& dst, bool overwrite) {
    if (!fs::is_regular_file(src)) throw SdaFail{ErrorCode_NotFound, "no file " + sda_fs_caller_path(src)};
    if (fs::exists(dst) && !overwrite) throw SdaFail{ErrorCode_InvalidArgument, "already exists: " + sda_fs_caller_path(dst)};
    if (!fs::is_directory(dst.parent_path())) throw SdaFail{ErrorCode_NotFound, "no folder " + sda_fs_caller_path(dst.parent_path())};
    fs::copy_file(src, dst, fs::copy_options::overwrite_existing);
}

static fs::path existingFile(const std::string& path) {
    fs::path real = sda_fs_resolve(path);
    if (!fs::is_regular_file(real)) throw SdaFail{ErrorCode_NotFound, "no file " + path};
    return real;
}

static fs::path existingDirectory(const std::string& path) {
    fs::path real = sda_fs_resolve(path);
    if (!fs::is_directory(real)) throw SdaFail{ErrorCode_NotFound, "no folder " + path};
    return real;
}

EXPORT SdaError* SmartApi_ReadFile(void* h, const char16_t* filePath, uint64_t offset, uint32_t length, int32_t leaveOpen, void** out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        std::ifstream in(existingFile(sda_u8(filePath)), std::ios::binary);
        in.seekg(0, std::ios::end);
        uint64_t size = (uint64_t)in.tellg();
        std::vector<uint8_t> bytes(offset < size ? std::min<uint64_t>(length, size - offset) : 0);
        in.seekg((std::streamoff)std::min(offset, size));
        in.read((char*)bytes.data(), (std::streamsize)bytes.size());
        *out = sda_block(bytes);
    });
}

// mode 0 replaces the content, 1 appends; the folder must exist.
EXPORT SdaError* SmartApi_WriteFile(void* h, const char16_t* filePath, const void* buffer, int32_t mode, int32_t leaveOpen, uint32_t* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        fs::path real = sda_fs_resolve(sda_u8(filePath));
        if (mode != 0 && mode != 1) throw SdaFail{ErrorCode_InvalidArgument, "unknown write mode " + std::to_string(mode)};
        if (!fs::is_directory(real.parent_path())) throw SdaFail{ErrorCode_NotFound, "no folder for " + sda_u8(filePath)};
        std::vector<uint8_t> bytes = sda_bytes(buffer);
        std::ofstream file(real, std::ios::binary | (mode == 1 ? std::ios::app : std::ios::trunc));
        file.write((const char*)bytes.data(), (std::streamsize)bytes.size());
        *out = file ? (uint32_t)bytes.size() : 0;
    });
}

// The deletion's own outcome is the returned record: files that were not there give NotFound.
EXPORT SdaError* SmartApi_DeleteFiles(void* h, Arr<FileInfo>* files, SdaError* out) {
    SDA_OBJECT(h);
    *out = SdaError{};
    return sda_fs_run([&] {
        std::string missing;
        for (uint32_t i = 0; i < files->m_size; i++) {
            std::string path = sda_u8(files->m_handle[i].m_Path);
            fs::path real = sda_fs_resolve(path);
            if (fs::is_regular_file(real)) fs::remove(real);
            else missing += (missing.empty() ? "" : ", ") + path;
        }
        if (!missing.empty()) {
            out->m_Code = ErrorCode_NotFound;
            out->m_Message = sda_string("no file " + missing);
            out->m_Source = sda_string("sda_cswrap stand-in");
        }
    });
}

EXPORT SdaError* SmartApi_DeleteDirectory(void* h, const char16_t* directoryPath, SdaError* out) {
    SDA_OBJECT(h);
    *out = SdaError{};
    return sda_fs_run([&] {
        fs::path real = sda_fs_resolve(sda_u8(directoryPath));
        if (real == rootPath()) throw SdaFail{ErrorCode_InvalidArgument, "the working folder itself is not deleted"};
        if (fs::is_directory(real)) {
            fs::remove_all(real);
        } else {
            out->m_Code = ErrorCode_NotFound;
            out->m_Message = sda_string("no folder " + sda_u8(directoryPath));
            out->m_Source = sda_string("sda_cswrap stand-in");
        }
    });
}

EXPORT SdaError* SmartApi_FindDirectories(void* h, DirectoryInfo* baseDirectory, const char16_t* pattern, int32_t recursive, Arr<DirectoryInfo>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        std::vector<fs::path> found;
        for (auto& dir : sda_fs_directories(existingDirectory(sda_u8(baseDirectory->m_Path)), recursive))
            if (sda_fs_match(sda_u8(pattern), dir.filename().string())) found.push_back(dir);
        *out = sda_array<DirectoryInfo>(found.size());
        for (size_t i = 0; i < found.size(); i++) sda_fs_fill_directory(out->m_handle[i], found[i], false, false);
    });
}

EXPORT SdaError* SmartApi_FindFiles(void* h, const char16_t* baseDirectory, const char16_t* pattern, int32_t recursive, Arr<FileInfo>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        std::vector<fs::path> found;
        for (auto& file : sda_fs_files(existingDirectory(sda_u8(baseDirectory)), recursive))
            if (sda_fs_match(sda_u8(pattern), file.filename().string())) found.push_back(file);
        *out = sda_array<FileInfo>(found.size());
        for (size_t i = 0; i < found.size(); i++) sda_fs_fill_file(out->m_handle[i], found[i]);
    });
}

EXPORT SdaError* SmartApi_InitializeDirectoryElements(void* h, DirectoryInfo* directory, int32_t recursive, DirectoryInfo* out) {
    SDA_OBJECT(h);
    *out = DirectoryInfo{};
    return sda_fs_run([&] { sda_fs_fill_directory(*out, existingDirectory(sda_u8(directory->m_Path)), true, recursive); });
}

// A new, empty entry in an existing folder; an existing name is refused.
static fs::path newEntry(DirectoryInfo* baseDirectory, const char16_t* name) {
    fs::path dir = existingDirectory(sda_u8(baseDirectory->m_Path));
    fs::path real = sda_fs_resolve(sda_fs_caller_path(dir) + "/" + sda_u8(name));
    if (sda_u8(name).empty() || fs::exists(real)) throw SdaFail{ErrorCode_InvalidArgument, "cannot create '" + sda_u8(name) + "' there"};
    if (!fs::is_directory(real.parent_path())) throw SdaFail{ErrorCode_NotFound, "no folder for " + sda_u8(name)};
    return real;
}

EXPORT SdaError* SmartApi_CreateFile(void* h, DirectoryInfo* baseDirectory, const char16_t* name, FileInfo* out) {
    SDA_OBJECT(h);
    *out = FileInfo{};
    return sda_fs_run([&] {
        fs::path real = newEntry(baseDirectory, name);
        std::ofstream(real, std::ios::binary);
        sda_fs_fill_file(*out, real);
    });
}

EXPORT SdaError* SmartApi_CreateDirectory(void* h, DirectoryInfo* baseDirectory, const char16_t* name, DirectoryInfo* out) {
    SDA_OBJECT(h);
    *out = DirectoryInfo{};
    return sda_fs_run([&] {
        fs::path real = newEntry(baseDirectory, name);
        fs::create_directory(real);
        sda_fs_fill_directory(*out, real, true, false);
    });
}

// newName is a name in the file's own folder.
EXPORT SdaError* SmartApi_RenameFile(void* h, const char16_t* filePath, const char16_t* newName) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        fs::path real = existingFile(sda_u8(filePath));
        std::string name = sda_u8(newName);
        if (name.empty() || name == "." || name == ".." || name.find_first_of("/\\") != std::string::npos)
            throw SdaFail{ErrorCode_InvalidArgument, "not a file name: " + name};
        if (fs::exists(real.parent_path() / name)) throw SdaFail{ErrorCode_InvalidArgument, "already exists: " + name};
        fs::rename(real, real.parent_path() / name);
    });
}

// Moves src (a file or a folder, as asked) to dest, or into dest when that is a folder; false
// when src is not there or the place is taken.
static SdaError* move(void* h, const char16_t* src, const char16_t* dest, bool file, int32_t* out) {
    SDA_OBJECT(h);
    *out = 0;
    return sda_fs_run([&] {
        fs::path from = sda_fs_resolve(sda_u8(src)), to = sda_fs_resolve(sda_u8(dest));
        if (fs::is_directory(to)) to /= from.filename();
        bool there = file ? fs::is_regular_file(from) : fs::is_directory(from) && from != rootPath();
        if (!there || fs::exists(to) || !fs::is_directory(to.parent_path())) return;
        if (!file && (to.lexically_relative(from).empty() || *to.lexically_relative(from).begin() != "..")) return;
        fs::rename(from, to);
        *out = 1;
    });
}

EXPORT SdaError* SmartApi_MoveFile(void* h, const char16_t* src, const char16_t* dest, int32_t* out) { return move(h, src, dest, true, out); }
EXPORT SdaError* SmartApi_MoveDirectory(void* h, const char16_t* src, const char16_t* dest, int32_t* out) { return move(h, src, dest, false, out); }

static SdaError* test(void* h, const char16_t* path, int32_t* out, bool (*what)(const fs::path&)) {
    SDA_OBJECT(h);
    *out = 0;
    return sda_fs_run([&] { *out = what(sda_fs_resolve(sda_u8(path))) ? 1 : 0; });
}

EXPORT SdaError* SmartApi_PathExists(void* h, const char16_t* path, int32_t* out) {
    return test(h, path, out, [](const fs::path& p) { return fs::exists(p); });
}
EXPORT SdaError* SmartApi_IsDirectory(void* h, const char16_t* path, int32_t* out) {
    return test(h, path, out, [](const fs::path& p) { return fs::is_directory(p); });
}
EXPORT SdaError* SmartApi_IsFile(void* h, const char16_t* path, int32_t* out) {
    return test(h, path, out, [](const fs::path& p) { return fs::is_regular_file(p); });
}

// The real path under the working folder.
EXPORT SdaError* SmartApi_ResolvePath(void* h, const char16_t* filepath, char16_t** out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { *out = sda_string(sda_fs_resolve(sda_u8(filepath)).generic_string()); });
}

EXPORT SdaError* SmartApi_GetDirectoryInfo(void* h, const char16_t* path, int32_t recursive, DirectoryInfo* out) {
    SDA_OBJECT(h);
    *out = DirectoryInfo{};
    return sda_fs_run([&] { sda_fs_fill_directory(*out, existingDirectory(sda_u8(path)), true, recursive); });
}

EXPORT SdaError* SmartApi_GetFileInfo(void* h, const char16_t* path, FileInfo* out) {
    SDA_OBJECT(h);
    *out = FileInfo{};
    return sda_fs_run([&] { sda_fs_fill_file(*out, existingFile(sda_u8(path))); });
}

// FNV-1a (64 bit) of the file's content.
EXPORT SdaError* SmartApi_CalculateChecksum(void* h, FileInfo* file, uint64_t* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        std::ifstream in(existingFile(sda_u8(file->m_Path)), std::ios::binary);
        uint64_t sum = 14695981039346656037ull;
        for (char c; in.get(c);) sum = (sum ^ (uint8_t)c) * 1099511628211ull;
        *out = sum;
    });
}

// One of the engine's own folders under the working folder, made when first asked for.
static SdaError* ownFolder(void* h, const std::string& path, int32_t recursive, DirectoryInfo* out) {
    SDA_OBJECT(h);
    *out = DirectoryInfo{};
    return sda_fs_run([&] {
        fs::path real = sda_fs_resolve(path);
        fs::create_directories(real);
        sda_fs_fill_directory(*out, real, true, recursive);
    });
}

EXPORT SdaError* SmartApi_GetProjectDirectory(void* h, int32_t recursive, DirectoryInfo* out) { return ownFolder(h, "/projects", recursive, out); }
EXPORT SdaError* SmartApi_GetTraceDirectory(void* h, int32_t recursive, DirectoryInfo* out) { return ownFolder(h, "/trace", recursive, out); }
EXPORT SdaError* SmartApi_GetConfigDirectory(void* h, int32_t recursive, DirectoryInfo* out) { return ownFolder(h, "/config", recursive, out); }

// The project configuration exports (another file) own the selected project; when they are not
// there or name none, the only folder under <root>/projects is the selected one.
extern "C" __attribute__((weak)) SdaError* SmartApi_GetSelectedProject(void* h, char16_t** out);

EXPORT SdaError* SmartApi_GetSelectedProjectDirectory(void* h, int32_t recursive, DirectoryInfo* out) {
    SDA_OBJECT(h);
    *out = DirectoryInfo{};
    std::string selected;
    if (SmartApi_GetSelectedProject) {
        char16_t* name = nullptr;
        SdaError* error = SmartApi_GetSelectedProject(h, &name);
        if (error) rel(error);
        else selected = sda_u8(name);
        free(name);
    }
    return sda_fs_run([&] {
        fs::path projects = sda_fs_resolve("/projects");
        if (selected.empty() && fs::is_directory(projects) && sda_fs_directories(projects, false).size() == 1)
            selected = sda_fs_directories(projects, false)[0].filename().string();
        if (selected.empty()) throw SdaFail{ErrorCode_NotFound, "no project selected"};
        sda_fs_fill_directory(*out, existingDirectory("/projects/" + selected), true, recursive);
    });
}

// Public folders: a name the caller gave for an existing folder under the working folder.
namespace {
struct PublicDirectories {
    std::vector<std::pair<std::string, std::string>> entries;
};

}  // namespace

EXPORT SdaError* SmartApi_AddPublicDirectory(void* h, const char16_t* name, const char16_t* path) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        std::string caller = sda_fs_caller_path(existingDirectory(sda_u8(path)));
        if (sda_u8(name).empty()) throw SdaFail{ErrorCode_InvalidArgument, "a public folder needs a name"};
        auto& entries = api->part<PublicDirectories>().entries;
        auto it = std::find_if(entries.begin(), entries.end(), [&](auto& e) { return e.first == sda_u8(name); });
        if (it != entries.end()) it->second = caller;
        else entries.emplace_back(sda_u8(name), caller);
    });
}

EXPORT SdaError* SmartApi_GetPublicDirectories(void* h, Arr<DirectoryInfo>* out) {
    SDA_OBJECT(h);
    auto& entries = api->part<PublicDirectories>().entries;
    return sda_fs_run([&] {
        *out = sda_array<DirectoryInfo>(entries.size());
        for (size_t i = 0; i < entries.size(); i++) {
            sda_fs_fill_directory(out->m_handle[i], sda_fs_resolve(entries[i].second), false, false);
            free(out->m_handle[i].m_Name);
            out->m_handle[i].m_Name = sda_string(entries[i].first);
        }
    });
}
