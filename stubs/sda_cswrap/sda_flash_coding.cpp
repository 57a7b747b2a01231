// Stand-in (not the real engine): flash sessions, coding strings and ECU configuration records,
// answered from the vehicle description. Kinds read (and changed) here:
//   flash <target> <session> [version=<text>] [priority=<n>] [size=<bytes>] [class=<name>]
//         [variant=<variant the target has after flashing>] [db=<file>] [block=<name>:<file>]...
//   coding <target> <name> value=<hex bytes> [id=<data id>] [service=<id>] [segment=<text>]
//          [param=<name>:<byte>:<bit>:<bits>]...
//   target <name> variant=<variant>   (flashing a session that has variant= sets it)
// A coding line is also the target's configuration record <name>; a param is the <bits>-bit field
// whose least significant bit is <bit> in the big-endian number the bytes from <byte> on make.
// Coding files and ECU configuration files are text, one `<name>=<hex bytes>` a line.
// The sdaf_* functions are shared with sda_update_vehicle.cpp and sda_project_config.cpp.
#include "sda_api.h"
#include "sda_copy.h"
#include <algorithm>
#include <filesystem>
#include <fstream>
#include <sstream>

// ---- Helpers shared with the other sda_update_* / sda_project_* files -------------------------

// Text in the line format of the vehicle description (sda_model.h).
std::vector<ModelLine> sdaf_parse(const std::string& text) {
    std::vector<ModelLine> lines;
    std::istringstream in(text);
    std::string row;
    while (std::getline(in, row)) {
        std::vector<std::string> words;
        std::string word;
        bool quoted = false, any = false;
        for (char c : row + " ") {
            if (c == '"') { quoted = !quoted; any = true; }
            else if (!quoted && (c == ' ' || c == '\t' || c == '\r')) {
                if (any) words.push_back(word);
                word.clear();
                any = false;
            } else { word += c; any = true; }
        }
        if (words.empty() || words[0][0] == '#') continue;
        ModelLine line;
        line.kind = words[0];
        for (size_t i = 1; i < words.size(); i++) {
            size_t eq = words[i].find('=');
            if (eq != std::string::npos && eq > 0) line.attrs.emplace(words[i].substr(0, eq), words[i].substr(eq + 1));
            else line.args.push_back(words[i]);
        }
        lines.push_back(line);
    }
    return lines;
}

// A path as given if absolute, else under the working folder (or under base when given).
std::string sdaf_path(const std::string& path, const std::string& base) {
    if (!path.empty() && path[0] == '/') return path;
    return (base.empty() ? sda_root() : base) + "/" + path;
}

bool sdaf_read(const std::string& path, std::string& text) {
    std::ifstream in(path);
    if (!in || std::filesystem::is_directory(path)) return false;
    std::stringstream buffer;
    buffer << in.rdbuf();
    text = buffer.str();
    return true;
}

void sdaf_write(const std::string& path, const std::string& text) {
    std::error_code ec;
    std::filesystem::create_directories(std::filesystem::path(path).parent_path(), ec);
    std::ofstream(path) << text;
}

ModelLine* sdaf_target(SmartApiObject* api, const std::string& name) {
    return name.empty() ? nullptr : api->vehicle.first("target", {name});
}

SdaError* sdaf_no_target(const std::string& name) { return sda_error(ErrorCode_NotFound, "unknown target '" + name + "'"); }

std::vector<uint8_t> sdaf_bytes(const std::string& hex) {
    std::vector<uint8_t> bytes;
    std::string digits;
    for (char c : hex) if (isxdigit((unsigned char)c)) digits += c;
    if (digits.size() % 2) digits = "0" + digits;
    for (size_t i = 0; i < digits.size(); i += 2) bytes.push_back((uint8_t)std::stoul(digits.substr(i, 2), nullptr, 16));
    return bytes;
}

std::string sdaf_hex(const std::vector<uint8_t>& bytes) {
    static const char* digits = "0123456789ABCDEF";
    std::string text;
    for (uint8_t b : bytes) { text += digits[b >> 4]; text += digits[b & 15]; }
    return text;
}

// ---- Flash sessions --------------------------------------------------------------------------

static std::pair<std::string, std::string> splitBlock(const std::string& block) {
    size_t colon = block.find(':');
    return {block.substr(0, colon), colon == std::string::npos ? "" : block.substr(colon + 1)};
}

static void fillSessionInfo(FlashSessionInfo& info, const ModelLine& line) {
    info.m_Name = sda_string(line.arg(1));
    info.m_DisplayName = sda_string(line.attr("longname", line.arg(1)));
    info.m_Description = sda_string(line.attr("version"));
    info.m_Key = sda_string(line.arg(0) + "." + line.arg(1));
    info.m_JobName = sda_string(line.arg(1));
    info.m_DatabaseFileName = sda_string(line.attr("db"));
    info.m_Target = sda_string(line.arg(0));
    std::vector<std::string> blocks = line.all("block");
    info.m_DataBlocks = sda_array<FlashDataBlockInfo>(blocks.size());
    for (size_t i = 0; i < blocks.size(); i++) {
        FlashDataBlockInfo& b = info.m_DataBlocks.m_handle[i];
        auto [name, file] = splitBlock(blocks[i]);
        b.m_Name = sda_string(name);
        b.m_DisplayName = sda_string(name);
        b.m_ActiveFileName = sda_string(file);
        b.m_MatchingFiles = sda_string_array({file});
    }
    info.m_Priority = (uint32_t)model_number(line.attr("priority", "0"));
    info.m_Size = model_number(line.attr("size", "0"));
    std::string cls = line.attr("class");
    info.m_Classes = sda_array<FlashSessionsClassInfo>(cls.empty() ? 0 : 1);
    if (!cls.empty()) info.m_Classes.m_handle[0].m_Name = sda_string(cls);
}

// The variant asked for must be the target's own (an empty one means the target's).
static SdaError* checkVariant(ModelLine* target, const std::string& name, const std::string& variant) {
    if (!target) return sdaf_no_target(name);
    if (!variant.empty() && variant != target->attr("variant"))
        return sda_error(ErrorCode_NotFound, "target '" + name + "' has no variant '" + variant + "'");
    return nullptr;
}

EXPORT SdaError* SmartApi_GetFlashSessionInfos(void* h, const char16_t* target, const char16_t* variant, Arr<FlashSessionInfo>* out) {
    SDA_OBJECT(h);
    *out = Arr<FlashSessionInfo>{};
    std::string name = sda_u8(target);
    if (SdaError* e = checkVariant(sdaf_target(api, name), name, sda_u8(variant))) return e;
    std::vector<ModelLine*> sessions = api->vehicle.find("flash", {name});
    *out = sda_array<FlashSessionInfo>(sessions.size());
    for (size_t i = 0; i < sessions.size(); i++) fillSessionInfo(out->m_handle[i], *sessions[i]);
    return nullptr;
}

// Flashes the sessions on the target, in priority order unless ignorePriority; blocks[i] holds
// "<block>:<file>" choices for sessions[i], which stay the block's file. A session with variant=
// gives the target that variant. Nothing changes unless every name is known.
SdaError* sdaf_flash(SmartApiObject* api, const std::string& target, const std::vector<std::string>& sessions,
                     const std::vector<std::vector<std::string>>& blocks, bool ignorePriority, std::vector<FlashResult>& results) {
    ModelLine* t = sdaf_target(api, target);
    if (!t) return sdaf_no_target(target);
    std::vector<ModelLine*> lines;
    for (size_t i = 0; i < sessions.size(); i++) {
        ModelLine* line = api->vehicle.first("flash", {target, sessions[i]});
        if (!line) return sda_error(ErrorCode_NotFound, "target '" + target + "' has no flash session '" + sessions[i] + "'");
        for (const std::string& choice : i < blocks.size() ? blocks[i] : std::vector<std::string>()) {
            bool known = false;
            for (const std::string& b : line->all("block")) known |= splitBlock(b).first == splitBlock(choice).first;
            if (!known) return sda_error(ErrorCode_NotFound, "flash session '" + sessions[i] + "' has no data block '" + splitBlock(choice).first + "'");
        }
        lines.push_back(line);
    }
    std::vector<size_t> order;
    for (size_t i = 0; i < lines.size(); i++) order.push_back(i);
    if (!ignorePriority)
        std::stable_sort(order.begin(), order.end(), [&](size_t a, size_t b) {
            return model_number(lines[a]->attr("priority", "0")) < model_number(lines[b]->attr("priority", "0"));
        });
    for (size_t i : order) {
        ModelLine& line = *lines[i];
        std::vector<std::string> current = line.all("block");
        for (const std::string& choice : i < blocks.size() ? blocks[i] : std::vector<std::string>())
            for (std::string& b : current)
                if (splitBlock(b).first == splitBlock(choice).first) b = choice;
        line.attrs.erase("block");
        for (const std::string& b : current) line.attrs.emplace("block", b);
        if (!line.attr("variant").empty()) t->set("variant", line.attr("variant"));
        std::vector<std::string> infos;
        if (!line.attr("version").empty()) infos.push_back("version " + line.attr("version"));
        for (const std::string& b : current) infos.push_back("block " + splitBlock(b).first + ": " + splitBlock(b).second);
        FlashResult r{};
        r.m_Target = sda_string(target);
        r.m_Session = sda_string(line.arg(1));
        r.m_Progress = 100;
        r.m_Started = 1;
        r.m_Finished = 1;
        r.m_Time = (uint32_t)(model_number(line.attr("size", "0")) / 1024);  // 1 ms per KiB
        r.m_Infos = sda_string_array(infos);
        r.m_Class = sda_string(line.attr("class"));
        r.m_Priority = sda_string(line.attr("priority", "0"));
        results.push_back(r);
    }
    return nullptr;
}

static Arr<FlashResult> flashArray(std::vector<FlashResult>& results) {
    Arr<FlashResult> out = sda_array<FlashResult>(results.size());
    std::copy(results.begin(), results.end(), out.m_handle);
    return out;
}

// Each session as three reports: started, half way, done.
static void flashProgress(std::vector<FlashResult>& results, std::vector<Arr<FlashResult>>& batches) {
    for (FlashResult& done : results) {
        for (uint16_t progress : {0, 50}) {
            batches.push_back(sda_array<FlashResult>(1));
            FlashResult& r = batches.back().m_handle[0];
            r.m_Target = sda_string(sda_u8(done.m_Target));
            r.m_Session = sda_string(sda_u8(done.m_Session));
            r.m_Class = sda_string(sda_u8(done.m_Class));
            r.m_Priority = sda_string(sda_u8(done.m_Priority));
            r.m_Infos = sda_string_array({});
            r.m_Started = 1;
            r.m_Progress = progress;
        }
        batches.push_back(sda_array<FlashResult>(1));
        batches.back().m_handle[0] = done;
    }
}

EXPORT SdaError* SmartApi_ExecuteFlashSessions(void* h, const char16_t* target, char16_t** sessions, uint32_t sessions_length,
                                               int32_t ignorePriority, Arr<FlashResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<FlashResult>{};
    std::vector<FlashResult> results;
    if (SdaError* e = sdaf_flash(api, sda_u8(target), sda_strings(sessions, sessions_length), {}, ignorePriority, results)) return e;
    *out = flashArray(results);
    return nullptr;
}

EXPORT SdaError* SmartApi_ExecuteFlashSessions_Async(void* h, const char16_t* target, char16_t** sessions, uint32_t sessions_length,
                                                     int32_t ignorePriority, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::string name = sda_u8(target);
    std::vector<std::string> names = sda_strings(sessions, sessions_length);
    return sda_async<FlashResult>(api, callId, callback, [api, name, names, ignorePriority](std::vector<Arr<FlashResult>>& batches) {
        std::vector<FlashResult> results;
        SdaError* e = sdaf_flash(api, name, names, {}, ignorePriority, results);
        if (!e) flashProgress(results, batches);
        return e;
    });
}

static void sessionConfigs(const Arr<FlashSessionConfig>* in, std::vector<std::string>& names, std::vector<std::vector<std::string>>& blocks) {
    for (uint32_t i = 0; in && i < in->m_size; i++) {
        const FlashSessionConfig& c = in->m_handle[i];
        names.push_back(sda_u8(c.m_Name));
        blocks.emplace_back();
        for (uint32_t j = 0; j < c.m_DataBlocks.m_size; j++)
            blocks.back().push_back(sda_u8(c.m_DataBlocks.m_handle[j].m_Name) + ":" + sda_u8(c.m_DataBlocks.m_handle[j].m_ActiveFileName));
    }
}

EXPORT SdaError* SmartApi_ExecuteFlashSessionsConfig(void* h, const char16_t* target, Arr<FlashSessionConfig>* configSessions,
                                                     int32_t ignorePriority, Arr<FlashResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<FlashResult>{};
    std::vector<std::string> names;
    std::vector<std::vector<std::string>> blocks;
    sessionConfigs(configSessions, names, blocks);
    std::vector<FlashResult> results;
    if (SdaError* e = sdaf_flash(api, sda_u8(target), names, blocks, ignorePriority, results)) return e;
    *out = flashArray(results);
    return nullptr;
}

EXPORT SdaError* SmartApi_ExecuteFlashSessionsConfig_Async(void* h, const char16_t* target, Arr<FlashSessionConfig>* configSessions,
                                                           int32_t ignorePriority, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::string name = sda_u8(target);
    std::vector<std::string> names;
    std::vector<std::vector<std::string>> blocks;
    sessionConfigs(configSessions, names, blocks);
    return sda_async<FlashResult>(api, callId, callback, [api, name, names, blocks, ignorePriority](std::vector<Arr<FlashResult>>& batches) {
        std::vector<FlashResult> results;
        SdaError* e = sdaf_flash(api, name, names, blocks, ignorePriority, results);
        if (!e) flashProgress(results, batches);
        return e;
    });
}

// ---- Coding strings --------------------------------------------------------------------------

namespace {
struct SdafField { std::string name; int byte, bit, bits; };
}

static std::vector<SdafField> fieldsOf(const ModelLine& line) {
    std::vector<SdafField> fields;
    for (const std::string& p : line.all("param")) {
        std::vector<std::string> part;
        std::stringstream in(p);
        for (std::string s; std::getline(in, s, ':');) part.push_back(s);
        if (part.size() == 4) fields.push_back({part[0], (int)model_number(part[1]), (int)model_number(part[2]), (int)model_number(part[3])});
    }
    return fields;
}

static uint64_t fieldValue(const std::vector<uint8_t>& bytes, const SdafField& f) {
    uint64_t v = 0;
    for (int i = 0; i < (f.bit + f.bits + 7) / 8; i++) v = (v << 8) | (f.byte + i < (int)bytes.size() ? bytes[f.byte + i] : 0);
    return (v >> f.bit) & ((1ull << f.bits) - 1);
}

static void fillCodingString(CodingString& s, const ModelLine& line) {
    s.m_Name = sda_string(line.arg(1));
    s.m_Value = sda_string(line.attr("value"));
    s.m_ServiceId = (uint32_t)model_number(line.attr("service", "0x22"));
    s.m_RecordDataIdentifier = (uint32_t)model_number(line.attr("id", "0"));
    s.m_SegmentNumber = sda_string(line.attr("segment"));
    std::vector<SdafField> fields = fieldsOf(line);
    std::vector<uint8_t> bytes = sdaf_bytes(line.attr("value"));
    s.m_SymbolicValues = sda_array<ParameterResult>(fields.size());
    for (size_t i = 0; i < fields.size(); i++) {
        s.m_SymbolicValues.m_handle[i].m_Name = sda_string(fields[i].name);
        s.m_SymbolicValues.m_handle[i].m_Value = sda_string(std::to_string(fieldValue(bytes, fields[i])));
    }
}

// The coding strings of a known target.
void sdaf_read_coding(SmartApiObject* api, const std::string& target, CodingResult& r) {
    std::vector<ModelLine*> lines = api->vehicle.find("coding", {target});
    r.m_Target = sda_string(target);
    r.m_CodingStrings = sda_array<CodingString>(lines.size());
    for (size_t i = 0; i < lines.size(); i++) fillCodingString(r.m_CodingStrings.m_handle[i], *lines[i]);
    r.m_ExecutionState = ExecutionState_Finished;
}

// The targets asked for (all when none is named), or the error for the first unknown one.
static SdaError* targetList(SmartApiObject* api, std::vector<std::string>& names) {
    if (names.empty())
        for (ModelLine* t : api->vehicle.find("target")) names.push_back(t->arg(0));
    for (const std::string& n : names)
        if (!sdaf_target(api, n)) return sdaf_no_target(n);
    return nullptr;
}

EXPORT SdaError* SmartApi_ReadCodingStrings(void* h, char16_t** targets, uint32_t targets_length, Arr<CodingResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<CodingResult>{};
    std::vector<std::string> names = sda_strings(targets, targets_length);
    if (SdaError* e = targetList(api, names)) return e;
    *out = sda_array<CodingResult>(names.size());
    for (size_t i = 0; i < names.size(); i++) sdaf_read_coding(api, names[i], out->m_handle[i]);
    return nullptr;
}

EXPORT SdaError* SmartApi_ReadCodingStrings_Async(void* h, char16_t** targets, uint32_t targets_length, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::vector<std::string> names = sda_strings(targets, targets_length);
    return sda_async<CodingResult>(api, callId, callback, [api, names](std::vector<Arr<CodingResult>>& batches) mutable {
        if (SdaError* e = targetList(api, names)) return e;
        for (const std::string& n : names) {
            batches.push_back(sda_array<CodingResult>(1));
            sdaf_read_coding(api, n, batches.back().m_handle[0]);
        }
        return (SdaError*)nullptr;
    });
}

// `<name>=<value>` lines (blank lines and '#' lines left out).
static std::vector<std::pair<std::string, std::string>> nameValues(const std::string& text) {
    std::vector<std::pair<std::string, std::string>> entries;
    std::istringstream in(text);
    auto trim = [](std::string s) {
        s.erase(0, s.find_first_not_of(" \t\r"));
        s.erase(s.find_last_not_of(" \t\r") + 1);
        return s;
    };
    for (std::string row; std::getline(in, row);) {
        row = trim(row);
        if (row.empty() || row[0] == '#') continue;
        size_t eq = row.find('=');
        entries.emplace_back(trim(row.substr(0, eq)), eq == std::string::npos ? "" : trim(row.substr(eq + 1)));
    }
    return entries;
}

// Writes a coding file (its content, else the file) to the target: every value when forced,
// else only those that differ. One info line per entry.
static SdaError* writeCoding(SmartApiObject* api, const std::string& content, const std::string& file, const std::string& target,
                             bool force, std::vector<std::string>& infos) {
    if (!sdaf_target(api, target)) return sdaf_no_target(target);
    std::string text = content;
    if (text.empty() && file.empty()) return sda_error(ErrorCode_InvalidArgument, "neither coding file content nor coding file given");
    if (text.empty() && !sdaf_read(sdaf_path(file, ""), text)) return sda_error(ErrorCode_NotFound, "no coding file '" + file + "'");
    std::vector<std::pair<std::string, std::string>> entries = nameValues(text);
    for (auto& entry : entries)
        if (!api->vehicle.first("coding", {target, entry.first}))
            return sda_error(ErrorCode_NotFound, "target '" + target + "' has no coding string '" + entry.first + "'");
    for (auto& [name, value] : entries) {
        ModelLine* line = api->vehicle.first("coding", {target, name});
        bool write = force || line->attr("value") != value;
        if (write) line->set("value", value);
        infos.push_back(name + (write ? " written: " + value : " unchanged"));
    }
    return nullptr;
}

static void fillWriteResult(WriteCodingResult& r, const std::string& target, const std::vector<std::string>& infos, uint16_t progress) {
    r.m_Target = sda_string(target);
    r.m_Infos = sda_string_array(infos);
    r.m_Progress = progress;
    r.m_Started = 1;
    r.m_Finished = progress == 100;
}

EXPORT SdaError* SmartApi_WriteCodingFile(void* h, const char16_t* content, const char16_t* file, const char16_t* target,
                                          int32_t forceFlag, Arr<WriteCodingResult>* out) {
    SDA_OBJECT(h);
    *out = Arr<WriteCodingResult>{};
    std::vector<std::string> infos;
    if (SdaError* e = writeCoding(api, sda_u8(content), sda_u8(file), sda_u8(target), forceFlag, infos)) return e;
    *out = sda_array<WriteCodingResult>(1);
    fillWriteResult(out->m_handle[0], sda_u8(target), infos, 100);
    return nullptr;
}

// One report per entry written, with the progress so far.
EXPORT SdaError* SmartApi_WriteCodingFile_Async(void* h, const char16_t* content, const char16_t* file, const char16_t* target,
                                                int32_t forceFlag, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    std::string text = sda_u8(content), path = sda_u8(file), name = sda_u8(target);
    return sda_async<WriteCodingResult>(api, callId, callback, [=](std::vector<Arr<WriteCodingResult>>& batches) {
        std::vector<std::string> infos;
        if (SdaError* e = writeCoding(api, text, path, name, forceFlag, infos)) return e;
        for (size_t i = 0; i < infos.size(); i++) {
            batches.push_back(sda_array<WriteCodingResult>(1));
            fillWriteResult(batches.back().m_handle[0], name, {infos[i]}, (uint16_t)((i + 1) * 100 / infos.size()));
        }
        return (SdaError*)nullptr;
    });
}

// ---- ECU configuration (the coding lines as configuration records) ----------------------------

// The record as the target holds it now; with parameters when asked.
static void fillRecord(ConfigRecord& r, const ModelLine& line, const std::string& variant, bool parameters, bool written) {
    std::vector<uint8_t> bytes = sdaf_bytes(line.attr("value"));
    r.m_Name = sda_string(line.arg(1));
    r.m_DisplayName = sda_string(line.arg(1));
    r.m_SegmentNumber = sda_string(line.attr("segment"));
    r.m_CodingSet = sda_string(variant);
    r.m_ConfigRecordValue = sda_block(bytes);
    r.m_Errors = sda_array<SdaError>(0);
    r.m_ExecutionState = ExecutionState_Finished;
    r.m_ServiceId = written ? 0x2E : (uint32_t)model_number(line.attr("service", "0x22"));
    r.m_DataId = (uint32_t)model_number(line.attr("id", "0"));
    std::vector<SdafField> fields = parameters ? fieldsOf(line) : std::vector<SdafField>();
    r.m_Parameters = sda_array<ConfigParameterItem>(fields.size());
    for (size_t i = 0; i < fields.size(); i++) {
        ConfigParameterItem& p = r.m_Parameters.m_handle[i];
        p.m_Name = sda_string(fields[i].name);
        p.m_DisplayName = sda_string(fields[i].name);
        p.m_Type = 1;  // DataType.Integer
        p.m_BytePosition = fields[i].byte;
        p.m_BitPosition = fields[i].bit;
        p.m_BitLength = fields[i].bits;
        p.m_Radix = 10;
        p.m_Value = sda_string(std::to_string(fieldValue(bytes, fields[i])));
    }
}

typedef std::vector<std::pair<std::string, std::vector<uint8_t>>> SdafRecords;

// Writes the records to the target (every one when forced, else those that differ) and gives
// them back as the target then holds them. Nothing changes unless every name is known.
SdaError* sdaf_write_records(SmartApiObject* api, const std::string& target, const SdafRecords& records, bool force,
                             std::vector<ConfigRecord>& written) {
    ModelLine* t = sdaf_target(api, target);
    if (!t) return sdaf_no_target(target);
    for (auto& r : records)
        if (!api->vehicle.first("coding", {target, r.first}))
            return sda_error(ErrorCode_NotFound, "target '" + target + "' has no configuration record '" + r.first + "'");
    for (auto& [name, bytes] : records) {
        ModelLine* line = api->vehicle.first("coding", {target, name});
        bool write = force || sdaf_bytes(line->attr("value")) != bytes;
        if (write) line->set("value", sdaf_hex(bytes));
        written.emplace_back();
        fillRecord(written.back(), *line, t->attr("variant"), false, write);
    }
    return nullptr;
}

namespace {
struct EcuJob {
    std::string target, variant, file, filter;
    int32_t mode, direction, infoType;
    std::vector<std::string> names;
    SdafRecords records;
};
}

static EcuJob ecuJob(const EcuConfigurationConfig* in) {
    EcuJob job{sda_u8(in->m_Target), sda_u8(in->m_Variant), sda_u8(in->m_FilePath), sda_u8(in->m_Filter),
               in->m_Mode, in->m_Direction, in->m_InfoType, {}, {}};
    for (uint32_t i = 0; i < in->m_Records.m_size; i++) {
        const ConfigRecord& r = in->m_Records.m_handle[i];
        job.names.push_back(sda_u8(r.m_Name));
        job.records.emplace_back(sda_u8(r.m_Name), sda_bytes(r.m_ConfigRecordValue));
    }
    return job;
}

// Read: the records named (all whose name holds the filter when none is named), written to the
// file in file mode. Write: the records given (or in the file, in file mode) are written.
static SdaError* runEcuJob(SmartApiObject* api, const EcuJob& job, std::vector<ConfigRecord>& out) {
    ModelLine* t = sdaf_target(api, job.target);
    if (SdaError* e = checkVariant(t, job.target, job.variant)) return e;
    bool fileMode = job.mode == 1, write = job.direction == 1;
    if (fileMode && job.file.empty()) return sda_error(ErrorCode_InvalidArgument, "no configuration file given");
    std::vector<ModelLine*> lines;
    if (write) {
        SdafRecords records = job.records;
        if (fileMode) {
            std::string text;
            if (!sdaf_read(sdaf_path(job.file, ""), text)) return sda_error(ErrorCode_NotFound, "no configuration file '" + job.file + "'");
            records.clear();
            for (auto& [name, value] : nameValues(text)) records.emplace_back(name, sdaf_bytes(value));
        }
        std::vector<ConfigRecord> written;
        if (SdaError* e = sdaf_write_records(api, job.target, records, true, written)) return e;
        for (ConfigRecord& r : written) rel(r);
        for (auto& r : records) lines.push_back(api->vehicle.first("coding", {job.target, r.first}));
    } else if (!job.names.empty()) {
        for (const std::string& n : job.names) {
            ModelLine* line = api->vehicle.first("coding", {job.target, n});
            if (!line) return sda_error(ErrorCode_NotFound, "target '" + job.target + "' has no configuration record '" + n + "'");
            lines.push_back(line);
        }
    } else {
        for (ModelLine* line : api->vehicle.find("coding", {job.target}))
            if (line->arg(1).find(job.filter) != std::string::npos) lines.push_back(line);
    }
    if (fileMode && !write) {
        std::string text;
        for (ModelLine* line : lines) text += line->arg(1) + "=" + sdaf_hex(sdaf_bytes(line->attr("value"))) + "\n";
        sdaf_write(sdaf_path(job.file, ""), text);
    }
    for (ModelLine* line : lines) {
        out.emplace_back();
        fillRecord(out.back(), *line, t->attr("variant"), job.infoType == 1, write);
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_PerformEcuConfiguration(void* h, EcuConfigurationConfig* config, Arr<ConfigRecord>* out) {
    SDA_OBJECT(h);
    *out = Arr<ConfigRecord>{};
    std::vector<ConfigRecord> records;
    if (SdaError* e = runEcuJob(api, ecuJob(config), records)) return e;
    *out = sda_array<ConfigRecord>(records.size());
    std::copy(records.begin(), records.end(), out->m_handle);
    return nullptr;
}

// One report per record.
EXPORT SdaError* SmartApi_PerformEcuConfiguration_Async(void* h, EcuConfigurationConfig* config, uint64_t* callId, void* callback) {
    SDA_OBJECT(h);
    EcuJob job = ecuJob(config);
    return sda_async<ConfigRecord>(api, callId, callback, [api, job](std::vector<Arr<ConfigRecord>>& batches) {
        std::vector<ConfigRecord> records;
        if (SdaError* e = runEcuJob(api, job, records)) return e;
        for (ConfigRecord& r : records) {
            batches.push_back(sda_array<ConfigRecord>(1));
            batches.back().m_handle[0] = r;
        }
        return (SdaError*)nullptr;
    });
}
