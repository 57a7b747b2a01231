// Stand-in (not the real engine): monitoring links, PDU monitors, trace files, event channels and
// API trace monitors. They report the object's activity journal (sda_journal, see sda_monitor.h):
// each reader reports the entries made since it opened, each entry once. Reads the vehicle lines
//   interface <name> ... [link=<link name>:<LinkType name: CAN, LIN, FlexRay, KLine, Ethernet>]...
//   target <name> ... [link=<link name>] [address=<n>] [role=<text>]
// The monitoring links are the interfaces' links; a link carries the journal entries of the
// targets that name it, and of those that name no link.
#include <chrono>
#include <fstream>
#include <sstream>
#include "sda_fs.h"
#include "sda_monitor.h"

namespace {
struct JournalEntry {
    uint64_t time;
    std::string kind, target, variant;
    std::vector<uint8_t> request, response;
};

enum ReaderKind { MonitoringLink, PduMonitor, EventChannel, ApiTrace };

struct Reader {
    ReaderKind kind;
    std::string link;
    size_t next;
    fs::path traceFile;
    bool traceOpen = false, tracing = false;
};

struct Journal {
    std::vector<JournalEntry> entries;
    std::map<uint64_t, Reader> readers;
    uint64_t lastHandle = 0;
};

}  // namespace

// The links of the vehicle's interfaces: name -> MonitoringItemType (LIN 0, CAN 1, FlexRay 2,
// KLine 3, DoIP 4 for Ethernet).
static std::map<std::string, int32_t> links(SmartApiObject* api) {
    static const std::map<std::string, int32_t> types{{"LIN", 0}, {"CAN", 1}, {"FlexRay", 2}, {"KLine", 3}, {"Ethernet", 4}};
    std::map<std::string, int32_t> result;
    for (ModelLine* line : api->vehicle.find("interface"))
        for (const std::string& link : line->all("link")) {
            size_t colon = link.find(':');
            auto type = types.find(colon == std::string::npos ? "" : link.substr(colon + 1));
            result.emplace(link.substr(0, colon), type == types.end() ? 1 : type->second);
        }
    return result;
}

static bool onLink(SmartApiObject* api, const JournalEntry& e, const std::string& link) {
    ModelLine* target = api->vehicle.first("target", {e.target});
    return !target || target->attr("link", link) == link;
}

static std::string hex(const std::vector<uint8_t>& bytes) {
    static const char digits[] = "0123456789ABCDEF";
    std::string text;
    for (uint8_t b : bytes) text += std::string(text.empty() ? "" : " ") + digits[b >> 4] + digits[b & 15];
    return text;
}

// A trace file line per message: time, Tx/Rx, target, what ran, bytes.
static void trace(const Reader& r, const JournalEntry& e) {
    std::ofstream out(r.traceFile, std::ios::app);
    if (!e.request.empty()) out << e.time << " Tx " << e.target << " " << e.kind << " " << hex(e.request) << "\n";
    if (!e.response.empty()) out << e.time << " Rx " << e.target << " " << e.kind << " " << hex(e.response) << "\n";
}

void sda_journal(SmartApiObject* api, const std::string& kind, const std::string& target,
                 const std::vector<uint8_t>& request, const std::vector<uint8_t>& response) {
    std::lock_guard<std::recursive_mutex> guard(api->lock);
    ModelLine* line = api->vehicle.first("target", {target});
    uint64_t now = (uint64_t)std::chrono::duration_cast<std::chrono::microseconds>(
        std::chrono::system_clock::now().time_since_epoch()).count();
    Journal& journal = api->part<Journal>();
    journal.entries.push_back(JournalEntry{now, kind, target, line ? line->attr("current") : "", request, response});
    for (auto& reader : journal.readers)
        if (reader.second.tracing && onLink(api, journal.entries.back(), reader.second.link)) trace(reader.second, journal.entries.back());
}

static uint64_t openReader(SmartApiObject* api, ReaderKind kind, const std::string& link = "") {
    Journal& journal = api->part<Journal>();
    journal.readers[++journal.lastHandle] = Reader{kind, link, journal.entries.size()};
    return journal.lastHandle;
}

// The reader behind a handle of the kind asked for, or nullptr.
static Reader* reader(SmartApiObject* api, uint64_t handle, ReaderKind kind) {
    auto& readers = api->part<Journal>().readers;
    auto it = readers.find(handle);
    return it == readers.end() || it->second.kind != kind ? nullptr : &it->second;
}

// The entries the reader has not reported yet; they count as reported from now on.
static std::vector<JournalEntry> unread(SmartApiObject* api, Reader& r) {
    std::vector<JournalEntry>& entries = api->part<Journal>().entries;
    std::vector<JournalEntry> result(entries.begin() + r.next, entries.end());
    r.next = entries.size();
    return result;
}

static SdaError* unknown(const char* what, uint64_t handle) {
    return sda_error(ErrorCode_NotFound, std::string("no ") + what + " " + std::to_string(handle));
}

EXPORT SdaError* SmartApi_GetMonitoringLinks(void* h, StringArray* out) {
    SDA_OBJECT(h);
    std::vector<std::string> names;
    for (auto& link : links(api)) names.push_back(link.first);
    *out = sda_string_array(names);
    return nullptr;
}

EXPORT SdaError* SmartApi_CreateMonitoringLink(void* h, const char16_t* physicalInterfaceLink, uint64_t* out) {
    SDA_OBJECT(h);
    std::string link = sda_u8(physicalInterfaceLink);
    if (!links(api).count(link)) return sda_error(ErrorCode_NotFound, "no link " + link);
    *out = openReader(api, MonitoringLink, link);
    return nullptr;
}

static void fillItem(MonitoringItem& m, const JournalEntry& e, const ModelLine* target, int32_t type, bool receive) {
    const std::vector<uint8_t>& data = receive ? e.response : e.request;
    m.m_Data = sda_block(data);
    m.m_Timestamp = e.time;
    m.m_Identifier = (uint32_t)model_number(target ? target->attr("address", "0") : "0");
    m.m_Receive = receive ? 1 : 0;
    m.m_Extended = m.m_Identifier > 0x7FF ? 1 : 0;
    m.m_DataLength = (uint32_t)data.size();
    m.m_Source = sda_string(e.target);
    m.m_Description = sda_string(e.kind);
    m.m_Type = type;
}

// Each request and response on the link since the last read (or the link's opening).
EXPORT SdaError* SmartApi_GetMonitoringItems(void* h, uint64_t monitorHandle, uint32_t timeout, uint32_t idleTimeout, Arr<MonitoringItem>* out) {
    SDA_OBJECT(h);
    Reader* r = reader(api, monitorHandle, MonitoringLink);
    if (!r) return unknown("monitoring link", monitorHandle);
    auto known = links(api);
    int32_t type = known.count(r->link) ? known[r->link] : 1;
    std::vector<std::pair<JournalEntry, bool>> messages;
    for (const JournalEntry& e : unread(api, *r)) {
        if (!onLink(api, e, r->link)) continue;
        if (!e.request.empty()) messages.emplace_back(e, false);
        if (!e.response.empty()) messages.emplace_back(e, true);
    }
    *out = sda_array<MonitoringItem>(messages.size());
    for (size_t i = 0; i < messages.size(); i++)
        fillItem(out->m_handle[i], messages[i].first, api->vehicle.first("target", {messages[i].first.target}), type, messages[i].second);
    return nullptr;
}

EXPORT SdaError* SmartApi_ReleaseMonitoringLink(void* h, uint64_t monitorHandle) {
    SDA_OBJECT(h);
    if (!reader(api, monitorHandle, MonitoringLink)) return unknown("monitoring link", monitorHandle);
    api->part<Journal>().readers.erase(monitorHandle);
    return nullptr;
}

// A trace file of a monitoring link lives in the trace folder (<root>/trace); opening empties it,
// and between start and stop each request and response on the link is written to it.
EXPORT SdaError* SmartApi_OpenTraceFileMonitoringLink(void* h, uint64_t monitorHandle, const char16_t* traceFileName) {
    SDA_OBJECT(h);
    Reader* r = reader(api, monitorHandle, MonitoringLink);
    if (!r) return unknown("monitoring link", monitorHandle);
    if (r->traceOpen) return sda_error(ErrorCode_InvalidArgument, "a trace file is open on this link");
    return sda_fs_run([&] {
        std::string name = sda_u8(traceFileName);
        if (name.empty()) throw SdaFail{ErrorCode_InvalidArgument, "a trace file needs a name"};
        fs::path file = sda_fs_resolve("/trace/" + name);
        fs::create_directories(file.parent_path());
        if (!std::ofstream(file, std::ios::trunc)) throw SdaFail{ErrorCode_General, "cannot write " + name};
        r->traceFile = file;
        r->traceOpen = true;
    });
}

// Starts, stops or closes the link's trace file; each needs the step before it.
static SdaError* traceStep(void* h, uint64_t monitorHandle, bool wantOpen, bool wantTracing, bool open, bool tracing) {
    SDA_OBJECT(h);
    Reader* r = reader(api, monitorHandle, MonitoringLink);
    if (!r) return unknown("monitoring link", monitorHandle);
    if (r->traceOpen != wantOpen || (wantTracing && !r->tracing)) return sda_error(ErrorCode_InvalidArgument, "the trace file is not in that state");
    r->traceOpen = open;
    r->tracing = tracing;
    return nullptr;
}

EXPORT SdaError* SmartApi_StartTraceFileMonitoringLink(void* h, uint64_t monitorHandle) { return traceStep(h, monitorHandle, true, false, true, true); }
EXPORT SdaError* SmartApi_StopTraceFileMonitoringLink(void* h, uint64_t monitorHandle) { return traceStep(h, monitorHandle, true, true, true, false); }
EXPORT SdaError* SmartApi_CloseTraceFileMonitoringLink(void* h, uint64_t monitorHandle) { return traceStep(h, monitorHandle, true, false, false, false); }

EXPORT SdaError* SmartApi_CreatePduMonitor(void* h, uint64_t* out) {
    SDA_OBJECT(h);
    *out = openReader(api, PduMonitor);
    return nullptr;
}

// Each request (Transmit) and response (Receive) of every target since the last read.
EXPORT SdaError* SmartApi_GetPduMonitoringItems(void* h, uint64_t monitorHandle, uint32_t timeout, uint32_t idleTimeout, Arr<PduMonitoringItem>* out) {
    SDA_OBJECT(h);
    Reader* r = reader(api, monitorHandle, PduMonitor);
    if (!r) return unknown("PDU monitor", monitorHandle);
    std::vector<PduMonitoringItem> items;
    for (const JournalEntry& e : unread(api, *r)) {
        for (int32_t receive = 0; receive < 2; receive++) {
            const std::vector<uint8_t>& data = receive ? e.response : e.request;
            if (data.empty()) continue;
            PduMonitoringItem p{};
            p.m_Type = receive;
            p.m_Message = sda_block(data);
            p.m_Timestamp = e.time;
            p.m_Source = sda_string(e.target);
            p.m_Service = sda_string(e.kind);
            items.push_back(p);
        }
    }
    *out = sda_array<PduMonitoringItem>(items.size());
    for (size_t i = 0; i < items.size(); i++) out->m_handle[i] = items[i];
    return nullptr;
}

EXPORT SdaError* SmartApi_ReleasePduMonitor(void* h, uint64_t monitorHandle) {
    SDA_OBJECT(h);
    if (!reader(api, monitorHandle, PduMonitor)) return unknown("PDU monitor", monitorHandle);
    api->part<Journal>().readers.erase(monitorHandle);
    return nullptr;
}

EXPORT SdaError* SmartApi_OpenEventChannel(void* h, uint64_t* out) {
    SDA_OBJECT(h);
    *out = openReader(api, EventChannel);
    return nullptr;
}

EXPORT SdaError* SmartApi_CloseEventChannel(void* h, uint64_t handle) {
    SDA_OBJECT(h);
    if (!reader(api, handle, EventChannel)) return unknown("event channel", handle);
    api->part<Journal>().readers.erase(handle);
    return nullptr;
}

// One event per journal entry since the last read: Value is "<kind> <target>"; a connect or
// disconnect changes the target's state, an identify its variant (the target's current one then).
EXPORT SdaError* SmartApi_GetCurrentEvents(void* h, uint64_t handle, uint32_t timeout, EventReport* out) {
    SDA_OBJECT(h);
    *out = EventReport{};
    Reader* r = reader(api, handle, EventChannel);
    if (!r) return unknown("event channel", handle);
    std::vector<JournalEntry> entries = unread(api, *r);
    out->m_Events = sda_array<SdaEvent>(entries.size());
    for (size_t i = 0; i < entries.size(); i++) {
        const JournalEntry& e = entries[i];
        SdaEvent& event = out->m_Events.m_handle[i];
        bool state = e.kind == "connect" || e.kind == "disconnect";
        event.m_Type = state ? 1 : e.kind == "identify" ? 2 : 0;
        event.m_TargetState = e.kind == "connect" ? 2 : e.kind == "disconnect" ? 1 : 0;
        event.m_Value = sda_string(e.target.empty() ? e.kind : e.kind + " " + e.target);
        event.m_Variant = sda_string(e.kind == "identify" ? e.variant : "");
        ModelLine* target = api->vehicle.first("target", {e.target});
        event.m_Role = sda_string(target ? target->attr("role") : "");
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_CreateApiTraceMonitor(void* h, uint64_t* out) {
    SDA_OBJECT(h);
    *out = openReader(api, ApiTrace);
    return nullptr;
}

// UTF-8 text, a line per journal entry since the last read: time, kind, target, request, response.
EXPORT SdaError* SmartApi_GetApiTraceContent(void* h, uint64_t apiTraceHandle, uint32_t timeout, uint32_t idleTimeout, void** out) {
    SDA_OBJECT(h);
    Reader* r = reader(api, apiTraceHandle, ApiTrace);
    if (!r) return unknown("API trace monitor", apiTraceHandle);
    std::ostringstream text;
    for (const JournalEntry& e : unread(api, *r))
        text << e.time << " " << e.kind << " " << e.target << " [" << hex(e.request) << "] [" << hex(e.response) << "]\n";
    std::string content = text.str();
    *out = sda_block(std::vector<uint8_t>(content.begin(), content.end()));
    return nullptr;
}

EXPORT SdaError* SmartApi_ReleaseApiTraceMonitor(void* h, uint64_t apiTraceHandle) {
    SDA_OBJECT(h);
    if (!reader(api, apiTraceHandle, ApiTrace)) return unknown("API trace monitor", apiTraceHandle);
    api->part<Journal>().readers.erase(apiTraceHandle);
    return nullptr;
}
