// Stand-in (not the real engine): reads the vehicle description; the format is in sda_model.h.
#include "sda_model.h"
#include <algorithm>
#include <fstream>
#include <sstream>

std::string ModelLine::attr(const std::string& key, const std::string& fallback) const {
    auto it = attrs.find(key);
    return it == attrs.end() ? fallback : it->second;
}

std::vector<std::string> ModelLine::all(const std::string& key) const {
    std::vector<std::string> values;
    for (auto range = attrs.equal_range(key); range.first != range.second; ++range.first)
        values.push_back(range.first->second);
    return values;
}

void ModelLine::set(const std::string& key, const std::string& value) {
    attrs.erase(key);
    attrs.emplace(key, value);
}

static std::vector<std::string> words(const std::string& line) {
    std::vector<std::string> result;
    std::string word;
    bool quoted = false, any = false;
    for (char c : line) {
        if (c == '"') { quoted = !quoted; any = true; }
        else if (!quoted && (c == ' ' || c == '\t')) {
            if (any) result.push_back(word);
            word.clear();
            any = false;
        } else { word += c; any = true; }
    }
    if (any) result.push_back(word);
    return result;
}

void Model::load(const std::string& path) {
    std::ifstream in(path);
    std::string text;
    while (std::getline(in, text)) {
        if (!text.empty() && text.back() == '\r') text.pop_back();
        std::vector<std::string> w = words(text);
        if (w.empty() || w[0][0] == '#') continue;
        ModelLine line;
        line.kind = w[0];
        for (size_t i = 1; i < w.size(); i++) {
            size_t eq = w[i].find('=');
            if (eq != std::string::npos && eq > 0) line.attrs.emplace(w[i].substr(0, eq), w[i].substr(eq + 1));
            else line.args.push_back(w[i]);
        }
        lines.push_back(line);
    }
}

std::vector<ModelLine*> Model::find(const std::string& kind, const std::vector<std::string>& args) {
    std::vector<ModelLine*> result;
    for (auto& line : lines) {
        if (line.kind != kind) continue;
        bool match = true;
        for (size_t i = 0; i < args.size() && match; i++) match = line.arg(i) == args[i];
        if (match) result.push_back(&line);
    }
    return result;
}

ModelLine* Model::first(const std::string& kind, const std::vector<std::string>& args) {
    std::vector<ModelLine*> found = find(kind, args);
    return found.empty() ? nullptr : found[0];
}

void Model::remove(const ModelLine* line) {
    lines.erase(std::remove_if(lines.begin(), lines.end(), [line](const ModelLine& l) { return &l == line; }),
                lines.end());
}

uint64_t model_number(const std::string& text) { return text.empty() ? 0 : std::stoull(text, nullptr, 0); }
