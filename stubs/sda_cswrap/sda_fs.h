// Stand-in (not the real engine): the file-system helpers the sda_fs_*.cpp and sda_monitor_*.cpp
// files share (defined in sda_fs_files.cpp). Every path a caller gives, remote or local, resolves
// under the working folder (sda_root()).
#pragma once
#include <filesystem>
#include <functional>
#include "sda_api.h"

namespace fs = std::filesystem;

// A refusal the helpers throw; sda_fs_run turns it into the call's SdaError.
struct SdaFail {
    int32_t code;
    std::string message;
};
// Runs body and returns nullptr, or the SdaError for an SdaFail or a file-system error it threw.
SdaError* sda_fs_run(const std::function<void()>& body);
// The real path of a caller's path: backslashes read as '/', a leading '/' (or the working folder
// itself) is stripped, and a path that leaves the working folder ('..') is refused.
fs::path sda_fs_resolve(const std::string& path);
// The path the stand-in hands out for a real path: '/' plus the part under the working folder.
std::string sda_fs_caller_path(const fs::path& real);
// Whether a name matches a wildcard mask (* and ?; an empty mask matches everything).
bool sda_fs_match(const std::string& mask, const std::string& name);
void sda_fs_fill_element(FileSystemElement& e, const fs::path& real);
void sda_fs_fill_file(FileInfo& f, const fs::path& real);
// A directory's record; with list its files and subdirectories, their lists too when recursive.
void sda_fs_fill_directory(DirectoryInfo& d, const fs::path& real, bool list, bool recursive);
// The files under a folder in name order (all levels when recursive), and the folders.
std::vector<fs::path> sda_fs_files(const fs::path& dir, bool recursive);
std::vector<fs::path> sda_fs_directories(const fs::path& dir, bool recursive);
// Copies a file; an existing target is kept (and refused) unless overwrite.
void sda_fs_copy_file(const fs::path& src, const fs::path& dst, bool overwrite);
// An SdaError record for a refusal, for the results that carry their own error.
SdaError* sda_fs_error(const SdaFail& fail);
