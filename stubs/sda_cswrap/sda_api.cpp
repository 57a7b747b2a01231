// Stand-in (not the real engine): the SmartApi objects, their start (getSmartApi, Initialize,
// End), state and version, and the error records every export returns.
#include "sda_api.h"
#include <map>

static std::mutex objectsLock;
static std::map<void*, SmartApiObject*> objects;
static uint64_t nextHandle = 1;

SmartApiObject* sda_object(void* handle) {
    std::lock_guard<std::mutex> guard(objectsLock);
    auto it = objects.find(handle);
    return it == objects.end() ? nullptr : it->second;
}

std::u16string sda_u16(const std::string& text) {
    std::u16string result;
    for (size_t i = 0; i < text.size();) {
        unsigned char c = text[i];
        uint32_t cp = c;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) cp = c & (0x3F >> more);
        for (i++; more-- > 0 && i < text.size(); i++) cp = (cp << 6) | (text[i] & 0x3F);
        if (cp >= 0x10000) {
            result += (char16_t)(0xD800 + ((cp - 0x10000) >> 10));
            result += (char16_t)(0xDC00 + ((cp - 0x10000) & 0x3FF));
        } else {
            result += (char16_t)cp;
        }
    }
    return result;
}

std::string sda_u8(const char16_t* text) {
    std::string result;
    for (size_t i = 0; text && text[i]; i++) {
        uint32_t cp = text[i];
        if (cp >= 0xD800 && cp < 0xDC00 && text[i + 1]) cp = 0x10000 + ((cp - 0xD800) << 10) + (text[++i] - 0xDC00);
        if (cp < 0x80) result += (char)cp;
        else if (cp < 0x800) { result += (char)(0xC0 | cp >> 6); result += (char)(0x80 | (cp & 0x3F)); }
        else if (cp < 0x10000) { result += (char)(0xE0 | cp >> 12); result += (char)(0x80 | ((cp >> 6) & 0x3F)); result += (char)(0x80 | (cp & 0x3F)); }
        else { result += (char)(0xF0 | cp >> 18); result += (char)(0x80 | ((cp >> 12) & 0x3F)); result += (char)(0x80 | ((cp >> 6) & 0x3F)); result += (char)(0x80 | (cp & 0x3F)); }
    }
    return result;
}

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

EXPORT SdaError* getSmartApi(ObjectInfo* out) {
    SmartApiObject* api = new SmartApiObject();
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
