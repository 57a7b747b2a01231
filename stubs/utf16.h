// Stand-ins' shared part (not from any real runtime): text between UTF-8, which the stand-ins
// keep, and the NUL-terminated UTF-16 in which strings cross to the managed side.
#pragma once
#include <cstdint>
#include <string>

inline std::u16string stub_u16(const std::string& text) {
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

inline std::string stub_u8(const char16_t* text) {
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
