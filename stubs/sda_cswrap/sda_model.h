// Stand-in (not the real engine): the vehicle description the stand-in answers from.
//
// The file named by SDA_STUB_VEHICLE is plain text, one entry a line; '#' starts a comment line.
// A line is a kind, then positional words, then key=value attributes; a word or value with
// spaces is written in double quotes. A key may repeat (e.g. param=). The kinds used:
//   target <name> variant=<variant> [address=<n>] [type=<n>]
//   ident <target> <name> value=<text> [unit=<unit>] [id=<data id>]
//   dtc <target> <number> status=<byte> text=<text>
//   service <target> <name> [param=<name>:<value>]... [response=<hex bytes>] [actuator=1]
//   measurement <target> <name> value=<value> [unit=<unit>]
//   coding <target> <name> value=<value>
//   flash <target> <session> [version=<text>]
//   interface <name> [type=<n>] [longname=<text>]
//   doip <logical address> ip=<address> vin=<vin>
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
