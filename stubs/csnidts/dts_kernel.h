// Stand-in (not the real diagnostic kernel) for csnidts.dll: the shared declarations of the
// object table (dts_table.cpp), the execution and events (dts_run.cpp) and the CSNIDTS_* exports
// (dts_exports.cpp, one line per export, generated from Calrito.Dts's CSWrap.cs).
//
// Every export is `void* CSNIDTS_<Interface>_<method>(void* handle, in..., out...)`: it returns
// nullptr on success or the handle of an error object. An export only packs its arguments into a
// Call (its kind, the property it names, the in-arguments as text) and hands it to dts_call.
// Strings cross as NUL-terminated UTF-16, bool as 4 bytes, enums as int32, records packed to 4
// bytes like the managed ObjectInfo_Struct, String_Struct, StringArray_Struct, ByteField_Struct.
#pragma once
#include <cstdint>
#include <map>
#include <set>
#include <string>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

#pragma pack(push, 4)
struct ObjectInfo { void* m_handle; int32_t m_type; };
struct StringOut { const char16_t* m_handle; };
struct StringArrayOut { uint32_t m_size; const char16_t* const* m_handle; };
struct ByteFieldOut { uint32_t m_size; const uint8_t* m_handle; };
#pragma pack(pop)

// What an export does (the generator picks it from the method's name; see dts_call).
enum Kind {
    GET, HAS, SET, TYPE, OBJID,                                  // properties
    COUNT, NAMES, INDEX, BYNAME, BYTYPE, ITEMBY,                 // collections: look-ups
    VALUES, RANGE, ITEM_GET,                                     // ... from the items' properties
    CREATE, CREATE_ITEM, CREATE_RESULT, ADD, ADD_N, ADD_RESULT,  // collections: changes
    REMOVE, REMOVE_ALL, REMOVE_AT,
    EXEC, EXEC_STATE, EXEC_RESULTS, ASYNC, FETCH, CANCEL,        // com primitives (dts_run.cpp)
    REPEAT, UPDATE_REPEAT, STOP_REPEAT, CYCLIC, RESET, RESET_ALL, FETCH_VALUE, FETCH_ALL,
    FLAG_ON, FLAG_OFF, CLEAR, FRAMES, TRACE, NOOP,               // monitoring and the like
    LISTEN, UNLISTEN, RELEASE                                    // listeners, handles
};
// The type of an export's out parameter.
enum OutT { O_NONE, O_OBJ, O_STR, O_STRS, O_BYTES, O_BOOL, O_U8, O_U16, O_U32, O_U64, O_I32, O_F64 };

struct Table;

// One object of the table. Its handle is its address; objects are never freed, so a handle stays
// valid (and is never reused) for the life of the process.
struct Obj {
    Table* table;
    std::string id;                           // its id in the file, "#<serial>" if made at run time
    int32_t type;                             // MCDObjectType number
    uint32_t serial;                          // unique, the ObjectID
    std::map<std::string, std::string> props; // name -> text; "@<id>" is a reference
    std::vector<Obj*> items;                  // the collection's items, in order
    // run time (dts_run.cpp)
    std::set<uint32_t> listeners;
    std::vector<Obj*> buffer;                 // results of async runs and repetitions, for fetchResults
    uint64_t runs = 0;                        // bumped by every start and cancel: stale jobs see it
};

struct Table {
    std::string path;
    std::map<std::string, Obj*> ids;
};

struct Arg {
    std::string text; // numbers in decimal, strings in UTF-8
    void* handle;     // for IntPtr arguments (text is then empty)
    bool isHandle;
};

struct Call {
    void* h;
    Kind kind;
    const char* prop;
    int32_t arg; // the type to create (CREATE, CREATE_ITEM, ADD_N)
    std::vector<Arg> in;
    OutT outT = O_NONE;
    void* out = nullptr;

    Call(void* handle, Kind k, const char* p, int32_t a) : h(handle), kind(k), prop(p), arg(a) {}
    void put(uint32_t v) { in.push_back({std::to_string(v), nullptr, false}); }
    void put(int32_t v) { in.push_back({std::to_string(v), nullptr, false}); }
    void put(uint16_t v) { in.push_back({std::to_string(v), nullptr, false}); }
    void put(const char16_t* v);
    void put(void* v) { in.push_back({"", v, true}); }
    void* ret(void* o, OutT t);
};

void* dts_call(Call& c);

// --- dts_table.cpp: the table, text and errors (callers hold dts_lock) ---
#include <mutex>
extern std::recursive_mutex& dts_lock;
int32_t dts_type(const std::string& name); // an MCDObjectType name or number; 0 if unknown
Obj* dts_object(void* handle);             // nullptr for a handle the stand-in never gave out
Obj* dts_new(Table* table, int32_t type);
Obj* dts_ref(Obj* o, const std::string& prop); // the object a property refers to, or nullptr
const std::string* dts_prop(Obj* o, const std::string& prop);
std::string dts_name(Obj* o);
std::u16string dts_u16(const std::string& text);
std::string dts_u8(const char16_t* text);
bool dts_truthy(const std::string& text);
bool dts_number(const std::string& text, long long* value); // decimal or 0x hex
std::string dts_refTo(Obj* o);                              // "@<id>", "" for nullptr
void* dts_give(Call& c, Obj* o);                            // o (or none) to an ObjectInfo out
// Error objects. An exception object (eDTS_SYSTEM_EXCEPTION, eDTS_PROGRAM_VIOLATION_EXCEPTION or
// eDTS_EXCEPTION) with SourceFile, SourceLine and Error, an error record (eDTS_ERROR) with Code,
// CodeDescription, Severity (always 1), VendorCode and VendorCodeDescription (the name of the
// MCDVendorErrorCodes member, or empty for 0).
enum ErrorKind { E_SYSTEM, E_VIOLATION, E_GENERAL };
enum ErrorCode { C_HANDLE = 1, C_INDEX, C_NAME, C_PROPERTY, C_STATE, C_NEGATIVE_RESPONSE, C_FILE };
Obj* dts_errorRecord(int32_t code, uint16_t vendorCode, const std::string& text);
void* dts_raise(ErrorKind kind, Obj* record, const char* file, int line);
#define DTS_ERROR(kind, code, vendor, text) dts_raise(kind, dts_errorRecord(code, vendor, text), __FILE__, __LINE__)
// The vendor codes used (MCDVendorErrorCodes).
enum : uint16_t {
    VC_INDEX_OUT_OF_RANGE = 49415, VC_NAME_NOT_FOUND = 49474, VC_KEY_NOT_FOUND = 49452,
    VC_LISTENER_NOT_FOUND = 49483, VC_NAME_EXISTS = 49543, VC_PROPERTY_UNKNOWN = 49544,
    VC_ALREADY_STARTED = 53540
};

// --- dts_run.cpp: com primitives and events ---
void* dts_run(Call& c, Obj* o);   // the kinds EXEC to FETCH_ALL; called without dts_lock
void dts_prepare(Obj* o);           // the run-time defaults of a com primitive (State, ...)

// --- dts_exports.cpp: generated ---
struct TypeName { const char* name; int32_t number; };
extern const TypeName dts_types[];
extern const size_t dts_typeCount;
