// Stand-in (not Windows): the two kernel32 calls that Statics.getSmartApi makes, so that it runs
// on Linux. The DLL search folder is only remembered; the .NET loader finds the libraries itself.
#include <cstring>
#include <string>

#define EXPORT extern "C" __attribute__((visibility("default")))

static std::string dllDirectory;

EXPORT int SetDllDirectory(const char* path) {
    dllDirectory = path ? path : "";
    return 1;
}

// Copies the folder with its terminator when it fits and returns its length; otherwise returns
// the size the buffer needs.
EXPORT int GetDllDirectory(int bufferLength, char* buffer) {
    if (buffer == nullptr || (int)dllDirectory.size() + 1 > bufferLength) return (int)dllDirectory.size() + 1;
    memcpy(buffer, dllDirectory.c_str(), dllDirectory.size() + 1);
    return (int)dllDirectory.size();
}
