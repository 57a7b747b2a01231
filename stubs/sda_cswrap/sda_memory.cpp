// Stand-in (not the real engine): the allocator that both sides of sda_cswrap share, and the
// generic release exports. Blocks come from calloc, so every release is a free.
#include "sda_structs.h"

static_assert(sizeof(Arr<int>) == 4 + sizeof(void*), "StructArray_Struct is packed to 4 bytes");
static_assert(sizeof(StringArray) == 4 + sizeof(void*), "StringArray_Struct is packed to 4 bytes");

void* sda_alloc(size_t size) { return calloc(size ? size : 1, 1); }

char16_t* sda_strdup(const char16_t* text) {
    size_t n = 0;
    while (text[n]) n++;
    char16_t* copy = (char16_t*)sda_alloc((n + 1) * sizeof(char16_t));
    memcpy(copy, text, n * sizeof(char16_t));
    return copy;
}

void rel(StringArray& a) {
    for (uint32_t i = 0; a.m_data && i < a.m_length; i++) free(a.m_data[i]);
    free(a.m_data);
    a.m_length = 0;
    a.m_data = nullptr;
}

void cp(const StringArray& s, StringArray& d) {
    d.m_length = s.m_length;
    d.m_data = s.m_data ? (char16_t**)sda_alloc(sizeof(char16_t*) * s.m_length) : nullptr;
    for (uint32_t i = 0; d.m_data && i < s.m_length; i++) cp(s.m_data[i], d.m_data[i]);
}

static void* copyBlock(const void* s, size_t element) {
    if (!s) return nullptr;
    int32_t count;
    memcpy(&count, s, 4);
    size_t size = 4 + (size_t)count * element;
    void* d = sda_alloc(size);
    memcpy(d, s, size);
    return d;
}

void cp(Blob8* const& s, Blob8*& d) { d = (Blob8*)copyBlock(s, 1); }
void cp(Blob32* const& s, Blob32*& d) { d = (Blob32*)copyBlock(s, 4); }

EXPORT void* alloc_memory(uint32_t size) { return sda_alloc(size); }
// CopyString writes no terminator, so one more zeroed unit is always added.
EXPORT char16_t* alloc_string_memory(uint32_t length) { return (char16_t*)sda_alloc(((size_t)length + 1) * sizeof(char16_t)); }
EXPORT void free_memory(void* ptr) { free(ptr); }
EXPORT void releaseMemory(void* ptr) { free(ptr); }
EXPORT void releaseSimpleArray(void* ptr) { free(ptr); }
EXPORT void releaseStringArray(StringArray* array) { if (array) rel(*array); }
EXPORT void release_pointer_array(void** array, uint32_t count) {
    for (uint32_t i = 0; array && i < count; i++) free(array[i]);
    free(array);
}
