// Stand-in (not the real engine): the vehicle description the stand-in answers from.
//
// The file named by SDA_STUB_VEHICLE is plain text, one entry a line; '#' starts a comment line.
// A line is a kind, then positional words, then key=value attributes; a word or value with
// spaces is written in double quotes. A key may repeat (e.g. param=). The kinds used:
// (attributes in [] are optional; "set:" names what calls add or change)
//   target <name> variant=<variant> [address=<n>] [type=<n>] [longname=<text>] [role=<text>]
//          [link=<link name>]                 set: current=<variant>, temporary=1 module= link=
//   ident <target> <name> value=<text> [unit=<unit>] [id=<data id>]
//   dtc <target> <number> status=<byte> text=<text>               set: status=0 when cleared
//   service <target> <name> [param=<name>:<value>]... [response=<hex bytes>] [actuator=1] [secured=1]
//   sequence <name> step=<target>:<service>[:<param>=<value>]...
//   measurement <target> <name> value=<value> [unit=<unit>]
//   coding <target> <name> value=<hex bytes> [id=<data id>] [service=<id>] [segment=<text>]
//          [param=<name>:<byte>:<bit>:<bits>]...
//   flash <target> <session> [version=] [priority=<n>] [size=<bytes>] [class=] [variant=<after>]
//          [db=<file>] [longname=] [block=<name>:<file>]...
//   protocolset <name> [longname=] [param=<name>:<value>]...
//   interface <name> type=<interface type> [provider=] [cable=] [vendor=] [longname=] [version=]
//          [serial=] [ip=] [port=] [enabled=] [licensed=] [resource=<LinkType>:<name>]...
//          [assign=<LinkType>:<n>:<name>]... [link=<name>:<LinkType>]... [doip=1]
//          [ssid= channel= rssi= noise=]
//   provider <name> [type=<n>] [version=] [load=0|1] [displayname=] [description=]
//   doip <logical address> ip=<address> vin=<vin> [entity=<eid>] [group=<gid>]
//   doipparam [preselection=<n>] [value=] [discovery=<ms>] [ip=<address>]...
//   server port=<n> [sovdport=<n>] [watchdog=<ms>] [mapping=<name>:<folder>]...
//   config <SmartApiConfig field>=<value>...   (also Server.<field>=, Token.<field>=)
//   system [cos=] [build=] [serial=] [otx=] [devicetype=]
//   property <name> value=<v> [unit=<u>]
//   software <name> version=<version>                             set: by applied updates
// Numbers may be decimal or 0x-hex.
#pragma once
#include <cstdint>
#include <map>
#include <string>
#include <vector>

struct ModelLine {
    std::string kind;
    std::vector<std::string> args;
    std::multimap<std::string, std::string> attrs;

    std::string arg(size_t i) const { return i < args.size() ? args[i] : ""; }
    std::string attr(const std::string& key, const std::string& fallback = "") const;
    std::vector<std::string> all(const std::string& key) const;
    void set(const std::string& key, const std::string& value);
};

struct Model {
    std::vector<ModelLine> lines;

    // Reads the file; a missing file gives an empty model.
    void load(const std::string& path);
    // The lines of a kind whose first positional words are the given ones.
    std::vector<ModelLine*> find(const std::string& kind, const std::vector<std::string>& args = {});
    ModelLine* first(const std::string& kind, const std::vector<std::string>& args = {});
    void remove(const ModelLine* line);
};

uint64_t model_number(const std::string& text);
