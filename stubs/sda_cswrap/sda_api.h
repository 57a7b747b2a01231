// Stand-in (not the real engine): the SmartApi objects the stand-in hands out, and the helpers
// every SmartApi_* export uses to find its object and to report an SdaError.
#pragma once
#include <functional>
#include <map>
#include <memory>
#include <mutex>
#include <string>
#include <typeindex>
#include <vector>
#include "sda_model.h"
#include "sda_structs.h"

// Numbers as in the managed enums (SdaEnums.cs).
enum : int32_t { SdaObjectType_SmartApi = 1 };
enum : int32_t { ApiState_Uninitialized = 0, ApiState_Initialized = 1 };
enum : int32_t { ErrorCode_General = 1, ErrorCode_InvalidArgument = 2, ErrorCode_NotFound = 3,
                 ErrorCode_NegativeResponse = 4, ErrorCode_MvciError = 5, ErrorCode_NotLicensed = 6 };
enum : int32_t { ExecutionState_Running = 0, ExecutionState_Finished = 1, ExecutionState_Interrupted = 2 };

struct SmartApiObject {
    uint64_t handle;
    int32_t state = ApiState_Uninitialized;
    std::recursive_mutex lock;
    // The vehicle description (SDA_STUB_VEHICLE), read when the object is made; calls change it.
    Model vehicle;
    // State a group of exports keeps for itself: part<T>() is one T per object.
    std::map<std::type_index, std::shared_ptr<void>> parts;
    template <class T> T& part() {
        auto& slot = parts[std::type_index(typeid(T))];
        if (!slot) slot = std::make_shared<T>();
        return *static_cast<T*>(slot.get());
    }
};

// The object behind a native handle, or nullptr for one the stand-in never gave out.
SmartApiObject* sda_object(void* handle);
// A new SdaError record with the code and the message (UTF-8).
SdaError* sda_error(int32_t code, const std::string& message);
std::u16string sda_u16(const std::string& text);
std::string sda_u8(const char16_t* text);
char16_t* sda_string(const std::string& text);
// The stand-in's working folder (SDA_STUB_ROOT, else the current folder), without a trailing '/'.
std::string sda_root();

// Inputs: a string-array parameter (data, length), a count-prefixed block, an input record array.
std::vector<std::string> sda_strings(char16_t** data, uint32_t length);
std::vector<std::string> sda_strings(const StringArray& array);
std::vector<uint8_t> sda_bytes(const void* block);
std::vector<uint64_t> sda_values(const void* block);
std::vector<uint32_t> sda_values32(const void* block);
// Outputs: zeroed records (strings may stay null; they read as ""), blocks and string arrays.
template <class T> Arr<T> sda_array(size_t size) {
    return Arr<T>{(uint32_t)size, (T*)sda_alloc(sizeof(T) * (size ? size : 1))};
}
template <class T> T* sda_record() { return (T*)sda_alloc(sizeof(T)); }
Blob8* sda_block(const std::vector<uint8_t>& bytes);
StringArray sda_string_array(const std::vector<std::string>& values);

// Runs work on another thread and reports each batch it returns through the managed callback
// (CFunctions.AsyncCallbackDelegate), the last one with finished set. The batches are released
// after each report; an error returned by work is reported with the last (empty) batch.
uint64_t sda_next_call_id();
void sda_start_thread(std::function<void()> run);
typedef void (*SdaAsyncCallback)(uint64_t callId, void* results, SdaError* error, int32_t finished);
template <class T> SdaError* sda_async(SmartApiObject* api, uint64_t* callId, void* callback,
                                       std::function<SdaError*(std::vector<Arr<T>>& batches)> work) {
    *callId = sda_next_call_id();
    uint64_t id = *callId;
    sda_start_thread([api, id, callback, work]() {
        std::vector<Arr<T>> batches;
        SdaError* error;
        {
            std::lock_guard<std::recursive_mutex> guard(api->lock);
            error = work(batches);
        }
        if (batches.empty() || error) batches.push_back(Arr<T>{0, nullptr});
        for (size_t i = 0; i < batches.size(); i++) {
            bool last = i + 1 == batches.size();
            ((SdaAsyncCallback)callback)(id, &batches[i], last ? error : nullptr, last ? 1 : 0);
            rel(batches[i]);
        }
        if (error) { rel(error); }
    });
    return nullptr;
}


// Opens a SmartApi_* export: finds the object and locks it, or returns the error.
#define SDA_OBJECT(h)                                                                  \
    SmartApiObject* api = sda_object(h);                                               \
    if (!api) return sda_error(ErrorCode_InvalidArgument, "unknown SmartApi handle"); \
    std::lock_guard<std::recursive_mutex> guard(api->lock)
