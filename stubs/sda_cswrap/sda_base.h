// Stand-in (not the real engine): the shapes that cross the sda_cswrap boundary besides the
// records, and the allocator both sides share. Strings are NUL-terminated UTF-16, bool is 4 bytes,
// records are packed to 4 bytes like the managed *_Struct types.
#pragma once
#include <cstdint>
#include <cstdlib>
#include <cstring>

#define EXPORT extern "C" __attribute__((visibility("default")))

#pragma pack(push, 4)
// StructArray_Struct: m_size records of type T at m_handle.
template <class T> struct Arr {
    uint32_t m_size;
    T* m_handle;
};
// StringArray_Struct: m_length string pointers at m_data.
struct StringArray {
    uint32_t m_length;
    char16_t** m_data;
};
// ObjectInfo_Struct: a native object and its SdaObjectType.
struct ObjectInfo {
    void* m_handle;
    int32_t m_type;
};
#pragma pack(pop)

// Count-prefixed blocks (an int32 count, then the elements) of 1-byte and 4-byte elements.
struct Blob8;
struct Blob32;

void* sda_alloc(size_t size);
char16_t* sda_strdup(const char16_t* text);
