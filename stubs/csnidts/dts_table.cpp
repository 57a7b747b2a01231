// Stand-in (not the real diagnostic kernel) for csnidts.dll: the table of objects, read from a
// plain text file, and the exports that read and change it.
//
// The file (CSNIDTS_loadObjectTable's path, or the file named by DTS_STUB_DB when the path is
// empty) holds one entry a line; blank lines and lines starting with '#' are skipped. A word with
// spaces is written in double quotes (`Description="Engine control"`), with no escapes.
//
//   obj <id> <type> [<Property>=<value>]...   an object: its id in the file, its MCDObjectType
//                                             (the member name, e.g. eDTS_SERVICE, or its number)
//                                             and its properties
//   items <id> <id>...                        the items of collection <id>, in order (the ids
//                                             may be written with or without '@'; several items
//                                             lines for one collection add up)
//
// The first obj is the root, whose handle and type CSNIDTS_loadObjectTable returns. A value
// `@<id>` refers to another object of the file; an empty value is a null object. Numbers are
// decimal or 0x hex; bool is true/false (or 1/0); an enum is its number; a string list is
// written comma-separated (`DbRelationTypes=read,write`); a byte field in hex (`FillByte=FF`), each
// space-separated word naming whole bytes (`7E0 03` is 07 E0 03).
//
// Each export reads or writes the property its name gives: CSNIDTS_<Interface>_get<P> (and
// is<P>) reads P, set<P> writes it, so the next get returns it; has<P> reads Has<P> if the
// object has it, otherwise whether P is set. A getter with arguments reads `<P>.<argument>`
// (e.g. getParameterLevel("P2") reads ParameterLevel.P2; an object argument is written @<id>).
// A plain (not @<id>) value read as an object is a new value object (eDTS_VALUE, Value=<it>);
// setting a property to an object stores @<id>, so a value handed on keeps what it holds.
// A system property's setStringValue sets Value, which getValue gives as such a value object.
// Collections answer from their items: getCount, get(Object)ItemByIndex, getItemByName and
// getNames (ShortName, else Name, else the id names an item), getItemBy<P>(v) the item whose P is
// v (getItemBySemanticAttribute: Semantic), getItemByType the first item of the type; createItem
// appends a new item (named by its argument, if any), add/remove/removeByIndex/removeAll change
// the list. Look-ups worked out from the items, with nothing stored for them in the file:
//   DtsDbEcuStateCharts getSemantics          the charts' Semantic values, each once
//   DtsDbFlashSessions getFlashKeyPriority(k) the Priority of the session whose FlashKey is k
//   DtsDbFaultMemory (its items: the DTCs)    getDbDiagTroubleCodes(low, high) a new collection of
//                                             the DTCs whose Level is in [low, high];
//                                             getDbDiagTroubleCodeByTroubleCode(c) the one with c
// A monitoring link's fetch*Frames take frames from its Frames list once started (a frame is
// its text, e.g. `7E0 03 22 F1 90`: identifier and data bytes); openFileTrace(name) makes the file
// and, between startFileTrace and stopFileTrace, the frames taken are added to it, one a line.
// A getter of a property the object does not have gives an error, and so do an unknown handle,
// index or name (the error record's Code, with a VendorCode from MCDVendorErrorCodes where one
// fits):
//   unknown handle; a file that cannot be loaded    -> eDTS_SYSTEM_EXCEPTION, code 1; 7
//   (or a trace file that cannot be written)
//   index out of range; unknown name, key or        -> eDTS_PROGRAM_VIOLATION_EXCEPTION, code 2; 3;
//   listener; a primitive in the wrong state           5
//   property not set or not readable as the type    -> eDTS_EXCEPTION, code 4
//   asked for; a negative response (dts_run.cpp)       6
// Objects are never freed, so CSNIDTS_releaseObject does nothing (also for a handle the stand-in
// never gave out).
#include "dts_kernel.h"
#include "../utf16.h"
#include <cctype>
#include <cstdio>
#include <cstdlib>
#include <fstream>
#include <sstream>
#include <unordered_map>

// Allocated and never freed: the event thread may still use them while the process ends.
std::recursive_mutex& dts_lock = *new std::recursive_mutex;
static auto& objects = *new std::unordered_map<void*, Obj*>;
static auto& bySerial = *new std::unordered_map<std::string, Obj*>; // "#<serial>" -> object
static Table& errorTable = *new Table;
static uint32_t lastSerial = 0;

std::u16string dts_u16(const std::string& text) { return stub_u16(text); }
std::string dts_u8(const char16_t* text) { return stub_u8(text); }

void Call::put(const char16_t* v) { in.push_back({dts_u8(v), nullptr, false}); }
void* Call::ret(void* o, OutT t) {
    outT = t;
    out = o;
    return dts_call(*this);
}

bool dts_number(const std::string& text, long long* value) {
    if (text.empty()) return false;
    char* end = nullptr;
    bool hex = text.size() > 2 && text[0] == '0' && (text[1] == 'x' || text[1] == 'X');
    *value = hex ? (long long)strtoull(text.c_str() + 2, &end, 16) : strtoll(text.c_str(), &end, 10);
    return end && *end == 0;
}

bool dts_truthy(const std::string& text) {
    long long n;
    return text == "true" || text == "True" || (dts_number(text, &n) && n != 0);
}

int32_t dts_type(const std::string& name) {
    long long n;
    if (dts_number(name, &n)) return (int32_t)n;
    for (size_t i = 0; i < dts_typeCount; i++)
        if (name == dts_types[i].name) return dts_types[i].number;
    return 0;
}

Obj* dts_object(void* handle) {
    auto it = objects.find(handle);
    return it == objects.end() ? nullptr : it->second;
}

Obj* dts_new(Table* table, int32_t type) {
    Obj* o = new Obj();
    o->table = table;
    o->type = type;
    o->serial = ++lastSerial;
    o->id = "#" + std::to_string(o->serial);
    objects[o] = o;
    bySerial[o->id] = o;
    return o;
}

static Obj* resolve(Table* table, const std::string& text) {
    std::string id = text.substr(text[0] == '@' ? 1 : 0);
    if (id[0] == '#') {
        auto it = bySerial.find(id);
        return it == bySerial.end() ? nullptr : it->second;
    }
    auto it = table->ids.find(id);
    return it == table->ids.end() ? nullptr : it->second;
}

const std::string* dts_prop(Obj* o, const std::string& prop) {
    auto it = o->props.find(prop);
    return it == o->props.end() ? nullptr : &it->second;
}

Obj* dts_ref(Obj* o, const std::string& prop) {
    const std::string* text = dts_prop(o, prop);
    return text && !text->empty() && (*text)[0] == '@' ? resolve(o->table, *text) : nullptr;
}

std::string dts_refTo(Obj* o) { return o ? "@" + o->id : ""; }

std::string dts_name(Obj* o) {
    for (const char* key : {"ShortName", "Name"})
        if (const std::string* name = dts_prop(o, key)) return *name;
    return o->id;
}

// Returned strings, lists and byte fields stay valid for the life of the process (the managed
// side copies them); each distinct one is kept once.
static const char16_t* keep(const std::string& text) {
    static auto& pool = *new std::set<std::u16string>;
    return pool.insert(dts_u16(text)).first->c_str();
}
static const std::vector<const char16_t*>& keep(const std::vector<std::string>& list) {
    static auto& pool = *new std::set<std::vector<const char16_t*>>;
    std::vector<const char16_t*> strings;
    for (const std::string& s : list) strings.push_back(keep(s));
    return *pool.insert(strings).first;
}
static const std::vector<uint8_t>& keep(const std::vector<uint8_t>& bytes) {
    static auto& pool = *new std::set<std::vector<uint8_t>>;
    return *pool.insert(bytes).first;
}

static std::vector<std::string> splitList(const std::string& text) {
    std::vector<std::string> list;
    std::stringstream in(text);
    for (std::string item; std::getline(in, item, ',');) {
        size_t b = item.find_first_not_of(' '), e = item.find_last_not_of(' ');
        if (b != std::string::npos) list.push_back(item.substr(b, e - b + 1));
    }
    return list;
}

static std::vector<uint8_t> hexBytes(const std::string& text) {
    std::vector<uint8_t> bytes;
    std::string digits;
    size_t word = 0; // where the digits of the current word start
    for (size_t i = 0; i <= text.size(); i++) {
        if (i < text.size() && text[i] == '0' && i + 1 < text.size() && (text[i + 1] == 'x' || text[i + 1] == 'X')) i++;
        else if (i < text.size() && isxdigit((unsigned char)text[i])) digits += text[i];
        else {
            if ((digits.size() - word) % 2) digits.insert(word, "0"); // a word names whole bytes: 7E0 is 07 E0
            word = digits.size();
        }
    }
    for (size_t i = 0; i + 1 < digits.size(); i += 2) bytes.push_back((uint8_t)strtoul(digits.substr(i, 2).c_str(), nullptr, 16));
    return bytes;
}

Obj* dts_errorRecord(int32_t code, uint16_t vendorCode, const std::string& text) {
    static const std::map<uint16_t, const char*> vendorNames = {
        {VC_INDEX_OUT_OF_RANGE, "eVC_THE_INDEX_IS_OUT_OF_RANGE"}, {VC_NAME_NOT_FOUND, "eVC_THE_ITEM_WITH_THE_NAME_WAS_NOT_FOUND_S"},
        {VC_KEY_NOT_FOUND, "eVC_THE_KEY_WAS_NOT_FOUND"}, {VC_LISTENER_NOT_FOUND, "eVC_EVENTHANDLER_WITH_GIVEN_ID_NOT_FOUND"},
        {VC_NAME_EXISTS, "eVC_THE_PROVIDED_SHORTNAME_ALREADY_EXISTS_S"}, {VC_PROPERTY_UNKNOWN, "eVC_THE_PROVIDED_PROPERTY_IS_UNKNOWN_S"},
        {VC_ALREADY_STARTED, "eVC_COMPRIMITIVE_WAS_ALREADY_STARTED"}};
    Obj* record = dts_new(&errorTable, dts_type("eDTS_ERROR"));
    auto vendorName = vendorNames.find(vendorCode);
    record->props = {{"Code", std::to_string(code)}, {"CodeDescription", text}, {"Severity", "1"},
                     {"VendorCode", std::to_string(vendorCode)},
                     {"VendorCodeDescription", vendorName == vendorNames.end() ? "" : vendorName->second}};
    return record;
}

void* dts_raise(ErrorKind kind, Obj* record, const char* file, int line) {
    static const char* types[] = {"eDTS_SYSTEM_EXCEPTION", "eDTS_PROGRAM_VIOLATION_EXCEPTION", "eDTS_EXCEPTION"};
    Obj* exception = dts_new(&errorTable, dts_type(types[kind]));
    exception->props = {{"SourceFile", file}, {"SourceLine", std::to_string(line)}, {"Error", dts_refTo(record)}};
    return exception;
}

void* dts_give(Call& c, Obj* o) {
    if (c.outT == O_OBJ) *(ObjectInfo*)c.out = {o, o ? o->type : 0};
    return nullptr;
}

// Writes a property's text to the call's out parameter as the type the export asks for.
static void* giveText(Call& c, Obj* o, const std::string& name, const std::string& text) {
    long long n = 0;
    switch (c.outT) {
    case O_OBJ: {
        Obj* target = text.empty() ? nullptr : text[0] == '@' ? resolve(o->table, text) : nullptr;
        if (!text.empty() && text[0] != '@') { // a plain value: a value object holding it
            target = dts_new(o->table, dts_type("eDTS_VALUE"));
            target->props["Value"] = text;
        }
        if (!text.empty() && !target) break;
        return dts_give(c, target);
    }
    case O_STR: ((StringOut*)c.out)->m_handle = keep(text); return nullptr;
    case O_STRS: {
        const auto& list = keep(splitList(text));
        *(StringArrayOut*)c.out = {(uint32_t)list.size(), list.data()};
        return nullptr;
    }
    case O_BYTES: {
        const auto& bytes = keep(hexBytes(text));
        *(ByteFieldOut*)c.out = {(uint32_t)bytes.size(), bytes.data()};
        return nullptr;
    }
    case O_BOOL: *(int32_t*)c.out = dts_truthy(text); return nullptr;
    case O_F64: {
        char* end = nullptr;
        double d = strtod(text.c_str(), &end);
        if (text.empty() || *end) break;
        *(double*)c.out = d;
        return nullptr;
    }
    default:
        if (!dts_number(text, &n) && !(c.outT == O_I32 && (n = dts_type(text)) != 0)) break;
        switch (c.outT) {
        case O_U8: *(uint8_t*)c.out = (uint8_t)n; break;
        case O_U16: *(uint16_t*)c.out = (uint16_t)n; break;
        case O_U32: *(uint32_t*)c.out = (uint32_t)n; break;
        case O_U64: *(uint64_t*)c.out = (uint64_t)n; break;
        default: *(int32_t*)c.out = (int32_t)n; break;
        }
        return nullptr;
    }
    return DTS_ERROR(E_GENERAL, C_PROPERTY, VC_PROPERTY_UNKNOWN, "property " + name + " of " + o->id + " is not readable as asked: '" + text + "'");
}

static void clearOut(Call& c) {
    switch (c.outT) {
    case O_NONE: break;
    case O_OBJ: *(ObjectInfo*)c.out = {nullptr, 0}; break;
    case O_STR: *(StringOut*)c.out = {nullptr}; break;
    case O_STRS: *(StringArrayOut*)c.out = {0, nullptr}; break;
    case O_BYTES: *(ByteFieldOut*)c.out = {0, nullptr}; break;
    case O_U8: *(uint8_t*)c.out = 0; break;
    case O_U16: *(uint16_t*)c.out = 0; break;
    case O_U64: *(uint64_t*)c.out = 0; break;
    case O_F64: *(double*)c.out = 0; break;
    default: *(int32_t*)c.out = 0; break;
    }
}

// An argument as text: the text itself, or @<id> for an object (nullptr if the handle is unknown).
static bool argText(const Arg& a, std::string* text) {
    if (!a.isHandle) { *text = a.text; return true; }
    Obj* o = a.handle ? dts_object(a.handle) : nullptr;
    *text = dts_refTo(o);
    return o || !a.handle;
}

static void* unknownHandle(void* handle) {
    char text[64];
    snprintf(text, sizeof text, "unknown object handle %p", handle);
    return DTS_ERROR(E_SYSTEM, C_HANDLE, 0, text);
}

static void* itemAt(Call& c, Obj* o, long long index) {
    if (index < 0 || index >= (long long)o->items.size())
        return DTS_ERROR(E_VIOLATION, C_INDEX, VC_INDEX_OUT_OF_RANGE,
                         "index " + std::to_string(index) + " out of range: " + o->id + " has " + std::to_string(o->items.size()) + " items");
    return dts_give(c, o->items[index]);
}

static bool sameNumber(const std::string& a, const std::string& b) {
    long long x, y;
    return dts_number(a, &x) && dts_number(b, &y) && x == y;
}

// The item whose property `prop` (its name for "") is `key` (the same number counts: 0x100 is 256).
static Obj* itemBy(Obj* o, const std::string& prop, const std::string& key) {
    for (Obj* item : o->items) {
        const std::string* value = prop.empty() ? nullptr : dts_prop(item, prop);
        if (prop.empty() ? dts_name(item) == key : value && (*value == key || sameNumber(*value, key) || (key[0] == '@' && dts_ref(item, prop) == resolve(o->table, key))))
            return item;
    }
    return nullptr;
}

static void* notFound(Obj* o, const std::string& what, const std::string& key) {
    return DTS_ERROR(E_VIOLATION, C_NAME, what.empty() ? VC_NAME_NOT_FOUND : VC_KEY_NOT_FOUND,
                     "no item " + (what.empty() ? "named" : "with " + what) + " '" + key + "' in " + o->id);
}

void* dts_call(Call& c) {
    std::unique_lock<std::recursive_mutex> guard(dts_lock);
    clearOut(c);
    if (c.kind == RELEASE) return nullptr; // objects live as long as the process
    Obj* o = dts_object(c.h);
    if (!o) return unknownHandle(c.h);
    std::vector<std::string> args;
    for (const Arg& a : c.in) {
        args.emplace_back();
        if (!argText(a, &args.back())) return unknownHandle(a.handle);
    }
    std::string key = c.prop;
    for (size_t i = 0; i + (c.kind == SET) < args.size(); i++) key += "." + args[i];
    long long n = 0;
    if (!args.empty()) dts_number(args[0], &n);

    switch (c.kind) {
    case GET: {
        const std::string* text = dts_prop(o, key);
        if (!text) return DTS_ERROR(E_GENERAL, C_PROPERTY, VC_PROPERTY_UNKNOWN, "property " + key + " of " + o->id + " is not set");
        return giveText(c, o, key, *text);
    }
    case HAS: {
        const std::string* has = dts_prop(o, "Has" + key);
        const std::string* value = dts_prop(o, key);
        *(int32_t*)c.out = has ? dts_truthy(*has) : value && !value->empty();
        return nullptr;
    }
    case SET: o->props[key] = args.back(); return nullptr;
    case FLAG_ON: o->props[c.prop] = "1"; return nullptr;
    case FLAG_OFF: o->props[c.prop] = "0"; return nullptr;
    case CLEAR: o->props.erase(c.prop); return nullptr;
    case TYPE: *(int32_t*)c.out = o->type; return nullptr;
    case OBJID: {
        const std::string* id = dts_prop(o, "ObjectID");
        *(uint32_t*)c.out = id && dts_number(*id, &n) ? (uint32_t)n : o->serial;
        return nullptr;
    }
    case COUNT: *(uint32_t*)c.out = (uint32_t)o->items.size(); return nullptr;
    case NAMES: {
        std::vector<std::string> names;
        for (Obj* item : o->items) names.push_back(dts_name(item));
        const auto& list = keep(names);
        *(StringArrayOut*)c.out = {(uint32_t)list.size(), list.data()};
        return nullptr;
    }
    case INDEX: return itemAt(c, o, n);
    case REMOVE_AT:
        if (n < 0 || n >= (long long)o->items.size()) return itemAt(c, o, n);
        o->items.erase(o->items.begin() + n);
        return nullptr;
    case BYNAME:
    case ITEMBY: {
        Obj* item = itemBy(o, c.prop, args[0]);
        return item ? dts_give(c, item) : notFound(o, c.prop, args[0]);
    }
    case BYTYPE:
        for (Obj* item : o->items)
            if (item->type == n) return dts_give(c, item);
        return notFound(o, "type", args[0]);
    case VALUES: { // the items' values of the property, each once, in order
        std::vector<std::string> values;
        std::set<std::string> seen;
        for (Obj* item : o->items)
            if (const std::string* value = dts_prop(item, c.prop))
                if (seen.insert(*value).second) values.push_back(*value);
        const auto& list = keep(values);
        *(StringArrayOut*)c.out = {(uint32_t)list.size(), list.data()};
        return nullptr;
    }
    case RANGE: { // a new collection (type c.arg) of the items whose property lies in [low, high]
        long long high = 0, value = 0;
        dts_number(args[1], &high);
        Obj* list = dts_new(o->table, c.arg);
        for (Obj* item : o->items) {
            const std::string* text = dts_prop(item, c.prop);
            if (text && dts_number(*text, &value) && value >= n && value <= high) list->items.push_back(item);
        }
        return dts_give(c, list);
    }
    case ITEM_GET: { // "<K>/<P>": the P of the item whose K is the argument
        std::string by = c.prop, prop = by.substr(by.find('/') + 1);
        by.erase(by.find('/'));
        Obj* item = itemBy(o, by, args[0]);
        if (!item) return notFound(o, by, args[0]);
        const std::string* text = dts_prop(item, prop);
        if (!text) return DTS_ERROR(E_GENERAL, C_PROPERTY, VC_PROPERTY_UNKNOWN, "property " + prop + " of " + item->id + " is not set");
        return giveText(c, item, prop, *text);
    }
    case CREATE:
    case CREATE_ITEM: {
        if (!args.empty() && itemBy(o, "", args[0]))
            return DTS_ERROR(E_VIOLATION, C_NAME, VC_NAME_EXISTS, "an item named '" + args[0] + "' is already in " + o->id);
        Obj* item = dts_new(o->table, c.arg);
        if (!args.empty()) item->props["ShortName"] = args[0];
        if (c.kind == CREATE_ITEM) o->items.push_back(item);
        return dts_give(c, item);
    }
    case CREATE_RESULT: { // (resultType, code, codeDescription, vendorCode, vendorCodeDescription, severity)
        Obj* record = dts_new(o->table, dts_type("eDTS_ERROR"));
        record->props = {{"Code", args[1]}, {"CodeDescription", args[2]}, {"VendorCode", args[3]},
                         {"VendorCodeDescription", args[4]}, {"Severity", args[5]}};
        Obj* result = dts_new(o->table, dts_type("eDTS_RESULT"));
        result->props = {{"ResultType", args[0]}, {"Error", dts_refTo(record)}, {"Primitive", dts_refTo(o)}};
        return dts_give(c, result);
    }
    case ADD_RESULT: { // (error, resultType)
        Obj* result = dts_new(o->table, dts_type("eDTS_RESULT"));
        result->props = {{"Error", args[0]}, {"ResultType", args[1]}};
        o->items.push_back(result);
        return dts_give(c, result);
    }
    case ADD: {
        Obj* item = resolve(o->table, args[0]);
        if (item) o->items.push_back(item);
        return dts_give(c, item);
    }
    case ADD_N: {
        Obj* list = dts_ref(o, c.prop);
        if (!list) {
            list = dts_new(o->table, dts_type("eDTS_REQUEST_PARAMETERS"));
            o->props[c.prop] = dts_refTo(list);
        }
        for (long long i = 0; i < n; i++) {
            Obj* item = dts_new(o->table, c.arg);
            item->props["ShortName"] = dts_name(o) + "_" + std::to_string(list->items.size());
            list->items.push_back(item);
        }
        return nullptr;
    }
    case REMOVE: {
        Obj* item = resolve(o->table, args[0]);
        for (auto it = o->items.begin(); it != o->items.end(); ++it)
            if (*it == item) { o->items.erase(it); return nullptr; }
        return notFound(o, "", args[0]);
    }
    case REMOVE_ALL: o->items.clear(); return nullptr;
    case FRAMES: { // monitoring: take up to n of the frames listed in Frames, once the link runs
        const std::string* running = dts_prop(o, "Running");
        if (!running || !dts_truthy(*running))
            return DTS_ERROR(E_VIOLATION, C_STATE, 0, "monitoring link " + dts_name(o) + " is not started");
        std::vector<std::string> frames = splitList(o->props["Frames"]), taken;
        while (!frames.empty() && (long long)taken.size() < n) {
            taken.push_back(frames.front());
            frames.erase(frames.begin());
        }
        std::string rest;
        for (const std::string& f : frames) rest += (rest.empty() ? "" : ",") + f;
        o->props["Frames"] = rest;
        std::string all;
        for (const std::string& f : taken) all += (all.empty() ? "" : ",") + f;
        const std::string* trace = dts_prop(o, "TraceFile");
        const std::string* tracing = dts_prop(o, "FileTrace");
        if (trace && tracing && dts_truthy(*tracing)) {
            std::ofstream file(*trace, std::ios::app);
            for (const std::string& f : taken) file << f << "\n";
        }
        return giveText(c, o, "Frames", all);
    }
    case TRACE: // openFileTrace: makes the file (empty); frames taken while FileTrace is on go to it
        if (!std::ofstream(args[0])) return DTS_ERROR(E_SYSTEM, C_FILE, 0, args[0] + ": cannot write the file");
        o->props[c.prop] = args[0];
        return nullptr;
    case NOOP: return nullptr;
    case LISTEN: {
        static uint32_t lastListener = 0;
        o->listeners.insert(++lastListener);
        *(uint32_t*)c.out = lastListener;
        return nullptr;
    }
    case UNLISTEN:
        if (!o->listeners.erase((uint32_t)n))
            return DTS_ERROR(E_VIOLATION, C_NAME, VC_LISTENER_NOT_FOUND, "no listener " + args[0] + " on " + o->id);
        return nullptr;
    default: // the com primitives' kinds: dts_run.cpp, which takes the lock itself
        guard.unlock();
        return dts_run(c, o);
    }
}

// --- the file ---

static std::vector<std::string> words(const std::string& line) {
    std::vector<std::string> result;
    std::string word;
    bool quoted = false, any = false;
    for (char ch : line) {
        if (ch == '"') { quoted = !quoted; any = true; }
        else if (!quoted && (ch == ' ' || ch == '\t')) {
            if (any) result.push_back(word);
            word.clear();
            any = false;
        } else { word += ch; any = true; }
    }
    if (any) result.push_back(word);
    return result;
}

static Obj* load(const std::string& path, std::string* error) {
    std::ifstream file(path);
    if (!file) { *error = path + ": cannot read the file"; return nullptr; }
    Table* table = new Table{path, {}};
    Obj* root = nullptr;
    std::vector<std::pair<int, std::vector<std::string>>> itemLines;
    std::vector<std::pair<int, Obj*>> objLines;
    int number = 0;
    auto fail = [&](int at, const std::string& what) { *error = path + ":" + std::to_string(at) + ": " + what; return nullptr; };
    for (std::string line; std::getline(file, line);) {
        number++;
        if (!line.empty() && line.back() == '\r') line.pop_back();
        std::vector<std::string> w = words(line);
        if (w.empty() || w[0][0] == '#') continue;
        if (w[0] == "items" && w.size() >= 2) {
            itemLines.push_back({number, w});
        } else if (w[0] == "obj" && w.size() >= 3) {
            int32_t type = dts_type(w[2]);
            if (!type) return fail(number, "unknown type " + w[2]);
            if (table->ids.count(w[1])) return fail(number, "object " + w[1] + " is defined twice");
            Obj* o = dts_new(table, type);
            o->id = w[1];
            table->ids[o->id] = o;
            for (size_t i = 3; i < w.size(); i++) {
                size_t eq = w[i].find('=');
                if (eq == std::string::npos || eq == 0) return fail(number, "not a Property=value: " + w[i]);
                o->props[w[i].substr(0, eq)] = w[i].substr(eq + 1);
            }
            if (!root) root = o;
            objLines.push_back({number, o});
        } else {
            return fail(number, "not an obj or items line: " + line);
        }
    }
    for (auto& [at, o] : objLines) {
        for (auto& [name, value] : o->props)
            if (!value.empty() && value[0] == '@' && !resolve(table, value)) return fail(at, "unknown object " + value + " in " + name);
        dts_prepare(o);
    }
    for (auto& [at, w] : itemLines) {
        Obj* list = resolve(table, w[1]);
        if (!list) return fail(at, "unknown object " + w[1]);
        for (size_t i = 2; i < w.size(); i++) {
            Obj* item = resolve(table, w[i]);
            if (!item) return fail(at, "unknown object " + w[i]);
            list->items.push_back(item);
        }
    }
    if (!root) return fail(number, "no obj line");
    return root;
}

// The host's part: loads a table file and gives its root object.
EXPORT void* CSNIDTS_loadObjectTable(const char16_t* path, ObjectInfo* root) {
    std::lock_guard<std::recursive_mutex> guard(dts_lock);
    *root = {nullptr, 0};
    std::string file = dts_u8(path);
    if (file.empty() && getenv("DTS_STUB_DB")) file = getenv("DTS_STUB_DB");
    std::string error;
    Obj* o = load(file, &error);
    if (!o) return DTS_ERROR(E_SYSTEM, C_FILE, 0, error);
    *root = {o, o->type};
    return nullptr;
}
