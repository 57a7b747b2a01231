// Stand-in (not the real engine): release (rel) and deep copy (cp) of every field kind, so each
// record's own rel/cp is one call per field, and the seven exports every record type has.
#pragma once

template <class U> inline void rel(U&) {}
template <class U> inline void cp(const U& s, U& d) { d = s; }

inline void rel(char16_t*& s) { free(s); s = nullptr; }
inline void cp(char16_t* const& s, char16_t*& d) { d = s ? sda_strdup(s) : nullptr; }
void rel(StringArray& a);
void cp(const StringArray& s, StringArray& d);
inline void rel(Blob8*& b) { free(b); b = nullptr; }
inline void rel(Blob32*& b) { free(b); b = nullptr; }
void cp(Blob8* const& s, Blob8*& d);
void cp(Blob32* const& s, Blob32*& d);

template <class T> void rel(T*& p) {
    if (p) { rel(*p); free(p); p = nullptr; }
}
template <class T> void cp(T* const& s, T*& d) {
    d = nullptr;
    if (s) { d = (T*)sda_alloc(sizeof(T)); cp(*s, *d); }
}
template <class T> void rel(Arr<T>& a) {
    for (uint32_t i = 0; a.m_handle && i < a.m_size; i++) rel(a.m_handle[i]);
    free(a.m_handle);
    a.m_size = 0;
    a.m_handle = nullptr;
}
template <class T> void cp(const Arr<T>& s, Arr<T>& d) {
    d.m_size = s.m_size;
    d.m_handle = s.m_handle ? (T*)sda_alloc(sizeof(T) * s.m_size) : nullptr;
    for (uint32_t i = 0; d.m_handle && i < s.m_size; i++) cp(s.m_handle[i], d.m_handle[i]);
}

#define RECORD_EXPORTS(T) \
    EXPORT T* create##T() { return (T*)sda_alloc(sizeof(T)); } \
    EXPORT void release##T(T* p) { rel(p); } \
    EXPORT void release##T##Array(uint32_t size, T* data) { Arr<T> a{size, data}; rel(a); } \
    EXPORT void single##T##Input(T* in, T* out) { cp(*in, *out); } \
    EXPORT void array##T##Input(Arr<T>* in, Arr<T>* out) { cp(*in, *out); } \
    EXPORT void callback##T(T* in, void (*cb)(T*)) { cb(in); } \
    EXPORT void callbackArray##T(Arr<T>* in, void (*cb)(Arr<T>*)) { cb(in); }
