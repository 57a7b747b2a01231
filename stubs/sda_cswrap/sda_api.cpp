// Stand-in (not the real engine): the SmartApi objects, their start (getSmartApi, Initialize,
// End), state and version, and the error records every export returns.
#include "sda_api.h"
#include "../utf16.h"
#include <atomic>
#include <cstdlib>
#include <thread>

static std::mutex objectsLock;
static std::map<void*, SmartApiObject*> objects;
static uint64_t nextHandle = 1;

SmartApiObject* sda_object(void* handle) {
    std::lock_guard<std::mutex> guard(objectsLock);
    auto it = objects.find(handle);
    return it == objects.end() ? nullptr : it->second;
}

std::u16string sda_u16(const std::string& text) { return stub_u16(text); }
std::string sda_u8(const char16_t* text) { return stub_u8(text); }

char16_t* sda_string(const std::string& text) { return sda_strdup(sda_u16(text).c_str()); }

SdaError* sda_error(int32_t code, const std::string& message) {
    SdaError* error = (SdaError*)sda_alloc(sizeof(SdaError));
    error->m_Message = sda_string(message);
    error->m_Source = sda_string("sda_cswrap stand-in");
    error->m_Code = code;
    return error;
}

static SdaError* giveOut(ObjectInfo* out, SmartApiObject* api) {
    out->m_handle = api;
    out->m_type = SdaObjectType_SmartApi;
    return nullptr;
}

std::string sda_root() {
    const char* root = getenv("SDA_STUB_ROOT");
    std::string path = root && *root ? root : ".";
    while (path.size() > 1 && path.back() == '/') path.pop_back();
    return path;
}

std::vector<std::string> sda_strings(char16_t** data, uint32_t length) {
    std::vector<std::string> result;
    for (uint32_t i = 0; data && i < length; i++) result.push_back(sda_u8(data[i]));
    return result;
}

std::vector<std::string> sda_strings(const StringArray& array) { return sda_strings(array.m_data, array.m_length); }

static int32_t blockCount(const void* block) {
    int32_t count = 0;
    if (block) memcpy(&count, block, 4);
    return count;
}

std::vector<uint8_t> sda_bytes(const void* block) {
    const uint8_t* data = (const uint8_t*)block + 4;
    return block ? std::vector<uint8_t>(data, data + blockCount(block)) : std::vector<uint8_t>();
}

std::vector<uint64_t> sda_values(const void* block) {
    std::vector<uint64_t> result(blockCount(block));
    if (!result.empty()) memcpy(result.data(), (const uint8_t*)block + 4, result.size() * 8);
    return result;
}

std::vector<uint32_t> sda_values32(const void* block) {
    std::vector<uint32_t> result(blockCount(block));
    if (!result.empty()) memcpy(result.data(), (const uint8_t*)block + 4, result.size() * 4);
    return result;
}

Blob8* sda_block(const std::vector<uint8_t>& bytes) {
    int32_t count = (int32_t)bytes.size();
    uint8_t* block = (uint8_t*)sda_alloc(4 + bytes.size());
    memcpy(block, &count, 4);
    if (count) memcpy(block + 4, bytes.data(), bytes.size());
    return (Blob8*)block;
}

StringArray sda_string_array(const std::vector<std::string>& values) {
    StringArray array{(uint32_t)values.size(), (char16_t**)sda_alloc(sizeof(char16_t*) * (values.size() + 1))};
    for (size_t i = 0; i < values.size(); i++) array.m_data[i] = sda_string(values[i]);
    return array;
}

static std::atomic<uint64_t> nextCallId{1};
uint64_t sda_next_call_id() { return nextCallId++; }
void sda_start_thread(std::function<void()> run) { std::thread(run).detach(); }

EXPORT SdaError* getSmartApi(ObjectInfo* out) {
    SmartApiObject* api = new SmartApiObject();
    const char* vehicle = getenv("SDA_STUB_VEHICLE");
    if (vehicle && *vehicle) api->vehicle.load(vehicle);
    std::lock_guard<std::mutex> guard(objectsLock);
    api->handle = nextHandle++;
    objects[api] = api;
    return giveOut(out, api);
}

EXPORT SdaError* getRemoteConnectionByHandle(ObjectInfo* out, uint64_t handle) {
    std::lock_guard<std::mutex> guard(objectsLock);
    for (auto& entry : objects)
        if (entry.second->handle == handle) return giveOut(out, entry.second);
    *out = ObjectInfo{nullptr, 0};
    return sda_error(ErrorCode_NotFound, "no connection with handle " + std::to_string(handle));
}

EXPORT void releaseObject(void* handle) {
    std::lock_guard<std::mutex> guard(objectsLock);
    auto it = objects.find(handle);
    if (it == objects.end()) return;
    delete it->second;
    objects.erase(it);
}

EXPORT SdaError* SmartApi_Initialize(void* h) {
    SDA_OBJECT(h);
    api->state = ApiState_Initialized;
    return nullptr;
}

EXPORT SdaError* SmartApi_End(void* h) {
    SDA_OBJECT(h);
    api->state = ApiState_Uninitialized;
    return nullptr;
}

EXPORT SdaError* SmartApi_GetState(void* h, int32_t* state) {
    SDA_OBJECT(h);
    *state = api->state;
    return nullptr;
}

EXPORT SdaError* SmartApi_GetVersion(void* h, char16_t** version) {
    SDA_OBJECT(h);
    *version = sda_string("sda_cswrap stand-in 1.0");
    return nullptr;
}

EXPORT SdaError* SmartApi_GetHandle(void* h, uint64_t* handle) {
    SDA_OBJECT(h);
    *handle = api->handle;
    return nullptr;
}
