// Stand-in (not the real engine): the SmartApi objects the stand-in hands out, and the helpers
// every SmartApi_* export uses to find its object and to report an SdaError.
#pragma once
#include <mutex>
#include <string>
#include "sda_structs.h"

// Numbers as in the managed enums (SdaEnums.cs).
enum : int32_t { SdaObjectType_SmartApi = 1 };
enum : int32_t { ApiState_Uninitialized = 0, ApiState_Initialized = 1 };
enum : int32_t { ErrorCode_General = 1, ErrorCode_InvalidArgument = 2, ErrorCode_NotFound = 3,
                 ErrorCode_NegativeResponse = 4, ErrorCode_MvciError = 5, ErrorCode_NotLicensed = 6 };

struct SmartApiObject {
    uint64_t handle;
    int32_t state = ApiState_Uninitialized;
    std::recursive_mutex lock;
};

// The object behind a native handle, or nullptr for one the stand-in never gave out.
SmartApiObject* sda_object(void* handle);
// A new SdaError record with the code and the message (UTF-8).
SdaError* sda_error(int32_t code, const std::string& message);
std::u16string sda_u16(const std::string& text);
std::string sda_u8(const char16_t* text);
char16_t* sda_string(const std::string& text);

// Opens a SmartApi_* export: finds the object and locks it, or returns the error.
#define SDA_OBJECT(h)                                                                  \
    SmartApiObject* api = sda_object(h);                                               \
    if (!api) return sda_error(ErrorCode_InvalidArgument, "unknown SmartApi handle"); \
    std::lock_guard<std::recursive_mutex> guard(api->lock)
