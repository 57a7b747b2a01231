// Stand-in (not the real engine): the state the sda_engine_*.cpp exports (server and connection
// control, configuration and system, locks, interfaces, DoIP and links) keep per SmartApi object.
#pragma once
#include <set>
#include "sda_api.h"

// A system property set with SetSystemProperty (with its sub-parameters).
struct EngineProperty {
    std::string name, value;
    std::vector<EngineProperty> children;
};

struct EngineState {
    ModelLine config;              // the Configuration, one attribute a field (sda_engine_config.cpp)
    Model interfaces;              // the interface configuration: provider and interface lines
    std::string statusText;
    bool privateMode = false, restartRequested = false, stopRequested = false, terminal = false;
    int handlers = 0;              // server handlers registered
    uint64_t calls = 0;            // exports of these files called on the object
    uint64_t lastCallMs = 0;       // duration of the last asynchronous call
    std::map<std::string, EngineProperty> properties;
    uint64_t lockToken = 0, locks = 0;
    // Asynchronous calls cancelled (CancelAllAsyncCalls: every id below cancelledBelow) or
    // triggered to cancel; a call of these files stops at its next report when its id is here.
    std::set<uint64_t> cancelled, triggered;
    uint64_t cancelledBelow = 0;
    // A remote connection: the port of the server it is connected to; closed once it is given up.
    uint32_t remotePort = 0;
    bool remoteClosed = false;
    std::map<uint64_t, std::pair<uint16_t, uint16_t>> bridges;  // handle -> client port, server port
    uint64_t bridgeCount = 0;
    std::set<std::string> connected;                // interfaces connected
    std::map<std::string, int32_t> pins;            // Ethernet pin state per interface
    std::vector<std::string> doipCollection;        // logical addresses of the collected DoIP nodes
    std::map<std::string, uint32_t> linkCache;      // "module/link" -> link id
    uint32_t linkIds = 0;
};

// The object's state; the first use reads the configuration saved under SDA_STUB_ROOT, else the
// vehicle description's config, provider and interface lines.
EngineState& engine_state(SmartApiObject* api);
inline bool engine_cancelled(const EngineState& st, uint64_t id) {
    return id < st.cancelledBelow || st.cancelled.count(id) || st.triggered.count(id);
}
// Writes model lines to a file in the vehicle-description format.
void engine_save(const std::string& path, const std::vector<ModelLine>& lines);
uint64_t engine_number(const std::string& text);
uint64_t engine_now_ms();

// The stand-in's servers (StartServer, StartSOVDServer), shared by all objects of the process.
struct EngineClient {
    uint64_t id;    // handle of the remote connection object
    uint32_t port;
    uint64_t since;
};
struct EngineServer {
    uint64_t owner;
    std::string host;
    uint32_t port;
    bool sovd;
    uint64_t started;
    std::vector<EngineClient> clients;
};
// Copies of the servers an object runs.
std::vector<EngineServer> engine_servers(uint64_t owner);

// Opens an export of these files: the object, locked, and its state.
#define SDA_ENGINE(h)                            \
    SDA_OBJECT(h);                               \
    EngineState& st = engine_state(api);         \
    st.calls++
