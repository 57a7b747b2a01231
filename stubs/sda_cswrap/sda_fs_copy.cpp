// Stand-in (not the real engine): copying files, folders and paths, filtering files with masks and
// finding the files a file refers to, on real files under the working folder (SDA_STUB_ROOT; the
// remote and local sides both resolve there). Reads no vehicle lines. ZipBeforeCopy is not done:
// paths are copied as they are.
#include <fstream>
#include <memory>
#include <sstream>
#include "sda_fs.h"

// The caller's input, deep-copied so an async call can use it after the export has returned.
template <class T> static std::shared_ptr<T> own(const T* in) {
    std::shared_ptr<T> copy(new T{}, [](T* c) { rel(*c); delete c; });
    if (in) cp(*in, *copy);
    return copy;
}

template <class R> static Arr<R> toArray(const std::vector<R>& results) {
    Arr<R> array = sda_array<R>(results.size());
    for (size_t i = 0; i < results.size(); i++) array.m_handle[i] = results[i];
    return array;
}

// One report per result, then the finished one.
template <class R> static void toBatches(const std::vector<R>& results, std::vector<Arr<R>>& batches) {
    for (const R& r : results) batches.push_back(toArray(std::vector<R>{r}));
}

static fs::path targetFolder(const DirectoryInfo* target) {
    fs::path real = sda_fs_resolve(target ? sda_u8(target->m_Path) : "");
    if (!target || !fs::is_directory(real)) throw SdaFail{ErrorCode_NotFound, "no target folder"};
    return real;
}

// Runs one step; a refusal becomes the step's error record.
static SdaError* attempt(const std::function<void()>& step) {
    try {
        step();
        return nullptr;
    } catch (const SdaFail& fail) {
        return sda_fs_error(fail);
    } catch (const fs::filesystem_error& e) {
        return sda_error(ErrorCode_General, e.what());
    }
}

// The files of a folder that the filters let through. A filter applies to the folder's own files,
// and to those below it when recursive; a file passes when an applying Pass filter matches its
// name (any file, when no filter is a Pass filter) and no applying exclude filter does.
static std::vector<fs::path> filtered(const fs::path& dir, const Arr<FileFilter>& filters, bool recursive) {
    bool anyPass = false;
    for (uint32_t i = 0; i < filters.m_size; i++) anyPass |= filters.m_handle[i].m_Pass != 0;
    std::vector<fs::path> result;
    for (const fs::path& file : sda_fs_files(dir, recursive)) {
        bool top = file.parent_path() == dir, passed = !anyPass, excluded = false;
        for (uint32_t i = 0; i < filters.m_size; i++) {
            const FileFilter& f = filters.m_handle[i];
            if (!f.m_Recursive && !top) continue;
            bool match = sda_fs_match(sda_u8(f.m_Mask), file.filename().string());
            if (f.m_Pass) passed |= match;
            else excluded |= match;
        }
        if (passed && !excluded) result.push_back(file);
    }
    return result;
}

// Copies a folder's files (and its folders, when recursive) into dst.
static void copyTree(const fs::path& src, const fs::path& dst, bool recursive, bool overwrite) {
    fs::create_directories(dst);
    for (const fs::path& file : sda_fs_files(src, false)) sda_fs_copy_file(file, dst / file.filename(), overwrite);
    if (recursive)
        for (const fs::path& dir : sda_fs_directories(src, false)) copyTree(dir, dst / dir.filename(), true, overwrite);
}

static bool inside(const fs::path& path, const fs::path& dir) {
    fs::path rel = path.lexically_relative(dir);
    return !rel.empty() && *rel.begin() != "..";
}

// Each source file into the target folder, one result each; the first failure ends the copy when
// cancelOnFirstError.
static std::vector<FileCopyResult> copyFiles(const FileCopyConfig& c) {
    fs::path target = targetFolder(c.m_TargetDirectory);
    std::vector<FileCopyResult> results;
    for (uint32_t i = 0; i < c.m_SrcFiles.m_size; i++) {
        FileCopyResult r{};
        std::string path = sda_u8(c.m_SrcFiles.m_handle[i].m_Path);
        r.m_FileName = sda_string(fs::path(path).filename().string());
        r.m_Error = attempt([&] {
            fs::path src = sda_fs_resolve(path), dst = target / src.filename();
            sda_fs_copy_file(src, dst, c.m_overwrite);
            r.m_FileInfo = sda_record<FileInfo>();
            sda_fs_fill_file(*r.m_FileInfo, dst);
        });
        r.m_ExecutionState = r.m_Error ? ExecutionState_Interrupted : ExecutionState_Finished;
        r.m_Progress = r.m_Error ? 0 : 100;
        results.push_back(r);
        if (r.m_Error && c.m_cancelOnFirstError) break;
    }
    return results;
}

EXPORT SdaError* SmartApi_CopyFiles(void* h, FileCopyConfig* config, Arr<FileCopyResult>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { *out = toArray(copyFiles(*config)); });
}

EXPORT SdaError* SmartApi_CopyFiles_Async(void* h, FileCopyConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    auto c = own(config);
    return sda_async<FileCopyResult>(api, callId, callback, [c](std::vector<Arr<FileCopyResult>>& batches) {
        return sda_fs_run([&] { toBatches(copyFiles(*c), batches); });
    });
}

// Each source folder into the target folder under its own name.
static std::vector<DirectoryCopyResult> copyDirectories(const DirectoryCopyConfig& c) {
    fs::path target = targetFolder(c.m_TargetDirectory);
    std::vector<DirectoryCopyResult> results;
    for (uint32_t i = 0; i < c.m_SrcDirectories.m_size; i++) {
        DirectoryCopyResult r{};
        std::string path = sda_u8(c.m_SrcDirectories.m_handle[i].m_Path);
        r.m_Error = attempt([&] {
            fs::path src = sda_fs_resolve(path), dst = target / src.filename();
            r.m_Name = sda_string(src.filename().string());
            if (!fs::is_directory(src)) throw SdaFail{ErrorCode_NotFound, "no folder " + path};
            if (inside(dst, src) || dst == src) throw SdaFail{ErrorCode_InvalidArgument, "cannot copy " + path + " into itself"};
            if (fs::exists(dst) && !c.m_overwrite) throw SdaFail{ErrorCode_InvalidArgument, "already exists: " + sda_fs_caller_path(dst)};
            copyTree(src, dst, c.m_recursive, c.m_overwrite);
            r.m_FileSystemElement = sda_record<FileSystemElement>();
            sda_fs_fill_element(*r.m_FileSystemElement, dst);
        });
        r.m_ExecutionState = r.m_Error ? ExecutionState_Interrupted : ExecutionState_Finished;
        results.push_back(r);
        if (r.m_Error && c.m_cancelOnFirstError) break;
    }
    return results;
}

EXPORT SdaError* SmartApi_CopyDirectories(void* h, DirectoryCopyConfig* config, Arr<DirectoryCopyResult>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { *out = toArray(copyDirectories(*config)); });
}

EXPORT SdaError* SmartApi_CopyDirectories_Async(void* h, DirectoryCopyConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    auto c = own(config);
    return sda_async<DirectoryCopyResult>(api, callId, callback, [c](std::vector<Arr<DirectoryCopyResult>>& batches) {
        return sda_fs_run([&] { toBatches(copyDirectories(*c), batches); });
    });
}

// Each copy: a file to the target path (into it, when that is a folder), or a folder's files that
// the filters let through (below it too, when recursive) to the same places under the target path.
static std::vector<PathCopyResult> copyPaths(const PathCopyConfig& c) {
    std::vector<PathCopyResult> results;
    for (uint32_t i = 0; i < c.m_CopyConfigs.m_size; i++) {
        const CopyConfig& step = c.m_CopyConfigs.m_handle[i];
        PathCopyResult r{};
        r.m_Error = attempt([&] {
            fs::path src = sda_fs_resolve(sda_u8(step.m_SourcePath)), dst = sda_fs_resolve(sda_u8(step.m_TargetPath));
            if (fs::is_regular_file(src)) {
                sda_fs_copy_file(src, fs::is_directory(dst) ? dst / src.filename() : dst, step.m_Overwrite);
                return;
            }
            if (!fs::is_directory(src)) throw SdaFail{ErrorCode_NotFound, "no file or folder " + sda_u8(step.m_SourcePath)};
            if (inside(dst, src) || dst == src) throw SdaFail{ErrorCode_InvalidArgument, "cannot copy a folder into itself"};
            for (const fs::path& file : filtered(src, step.m_Filters, step.m_Recursive)) {
                fs::path to = dst / file.lexically_relative(src);
                fs::create_directories(to.parent_path());
                sda_fs_copy_file(file, to, step.m_Overwrite);
            }
        });
        r.m_ExecutionState = r.m_Error ? ExecutionState_Interrupted : ExecutionState_Finished;
        r.m_Progress = r.m_Error ? 0 : 100;
        r.m_CopyConfig = sda_record<CopyConfig>();
        cp(step, *r.m_CopyConfig);
        results.push_back(r);
        if (r.m_Error && c.m_CancelOnFirstError) break;
    }
    return results;
}

EXPORT SdaError* SmartApi_CopyPath(void* h, PathCopyConfig* config, Arr<PathCopyResult>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] { *out = toArray(copyPaths(*config)); });
}

EXPORT SdaError* SmartApi_CopyPath_Async(void* h, PathCopyConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    auto c = own(config);
    return sda_async<PathCopyResult>(api, callId, callback, [c](std::vector<Arr<PathCopyResult>>& batches) {
        return sda_fs_run([&] { toBatches(copyPaths(*c), batches); });
    });
}

// The files (at every level) of a folder that the filters let through.
EXPORT SdaError* SmartApi_FilterFiles(void* h, Arr<FileFilter>* filters, const char16_t* srcDirectory, StringArray* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        fs::path src = sda_fs_resolve(sda_u8(srcDirectory));
        if (!fs::is_directory(src)) throw SdaFail{ErrorCode_NotFound, "no folder " + sda_u8(srcDirectory)};
        std::vector<std::string> paths;
        for (const fs::path& file : filtered(src, *filters, true)) paths.push_back(sda_fs_caller_path(file));
        *out = sda_string_array(paths);
    });
}

// The files of a folder that the filters let through, copied to the same places under the target
// folder; with test nothing is copied and the files that would be are returned. A file that cannot
// be copied comes back with its error.
EXPORT SdaError* SmartApi_CopyProjectWithFilters(void* h, Arr<FileFilter>* filters, int32_t test, FileCopyConfig* config, const char16_t* srcDirectory, Arr<FileInfo>* out) {
    SDA_OBJECT(h);
    return sda_fs_run([&] {
        fs::path src = sda_fs_resolve(sda_u8(srcDirectory)), target = targetFolder(config->m_TargetDirectory);
        if (!fs::is_directory(src)) throw SdaFail{ErrorCode_NotFound, "no folder " + sda_u8(srcDirectory)};
        std::vector<FileInfo> files;
        for (const fs::path& file : filtered(src, *filters, true)) {
            fs::path to = target / file.lexically_relative(src);
            FileInfo info{};
            SdaError* error = test ? nullptr : attempt([&] {
                fs::create_directories(to.parent_path());
                sda_fs_copy_file(file, to, config->m_overwrite);
            });
            sda_fs_fill_file(info, test || error ? file : to);
            info.m_Error = error;
            files.push_back(info);
            if (error && config->m_cancelOnFirstError) break;
        }
        *out = toArray(files);
    });
}

// The files a file refers to: the other files in its folder (and below) whose name its content holds.
EXPORT SdaError* SmartApi_GetFileReferences(void* h, char16_t** files, uint32_t files_length, Arr<FileReferenceResult>* out) {
    SDA_OBJECT(h);
    std::vector<std::string> paths = sda_strings(files, files_length);
    *out = sda_array<FileReferenceResult>(paths.size());
    for (size_t i = 0; i < paths.size(); i++) {
        std::vector<std::string> references;
        out->m_handle[i].m_Error = attempt([&] {
            fs::path file = sda_fs_resolve(paths[i]);
            if (!fs::is_regular_file(file)) throw SdaFail{ErrorCode_NotFound, "no file " + paths[i]};
            std::ostringstream content;
            content << std::ifstream(file, std::ios::binary).rdbuf();
            for (const fs::path& other : sda_fs_files(file.parent_path(), true))
                if (other != file && content.str().find(other.filename().string()) != std::string::npos)
                    references.push_back(sda_fs_caller_path(other));
        });
        out->m_handle[i].m_References = sda_string_array(references);
    }
    return nullptr;
}
