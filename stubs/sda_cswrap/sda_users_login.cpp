// Stand-in (not the real engine): users and login, the third-party sign-in, certificates and the
// licence. Users live in memory with the rights the caller gave them; a login needs the user's
// password. The third-party sign-in grants nothing: it confirms only a user who is logged in.
// Certificates are the stand-in's own text records keyed by the caller's key and id (no real
// cryptography). A licence is always refused. Logins and logouts go to the activity journal.
// Reads no vehicle lines.
#include <algorithm>
#include <cctype>
#include <cstdio>
#include "sda_monitor.h"

namespace {
struct User {
    std::string name, password;
    int32_t rights;
};

struct Certificate {
    std::string id, client, key, ski, aki, partNr, hardwarePartNumber, comment;
};

struct Accounts {
    std::vector<User> users;
    std::string loggedIn;
    int32_t serverUserManagement = 0;
    std::vector<Certificate> certificates;
};

}  // namespace

static User* findUser(SmartApiObject* api, const std::string& name) {
    auto& users = api->part<Accounts>().users;
    auto it = std::find_if(users.begin(), users.end(), [&](const User& u) { return u.name == name; });
    return it == users.end() ? nullptr : &*it;
}

EXPORT SdaError* SmartApi_AddUser(void* h, const char16_t* username, const char16_t* password, int32_t rights) {
    SDA_OBJECT(h);
    std::string name = sda_u8(username);
    if (name.empty()) return sda_error(ErrorCode_InvalidArgument, "a user needs a name");
    if (findUser(api, name)) return sda_error(ErrorCode_InvalidArgument, "user " + name + " exists");
    api->part<Accounts>().users.push_back(User{name, sda_u8(password), rights});
    return nullptr;
}

EXPORT SdaError* SmartApi_RemoveUser(void* h, const char16_t* username) {
    SDA_OBJECT(h);
    User* user = findUser(api, sda_u8(username));
    if (!user) return sda_error(ErrorCode_NotFound, "no user " + sda_u8(username));
    Accounts& accounts = api->part<Accounts>();
    if (accounts.loggedIn == user->name) accounts.loggedIn.clear();
    accounts.users.erase(accounts.users.begin() + (user - accounts.users.data()));
    return nullptr;
}

EXPORT SdaError* SmartApi_UpdateUser(void* h, const char16_t* originalUsername, const char16_t* newUsername, const char16_t* newPassword, int32_t newRights) {
    SDA_OBJECT(h);
    User* user = findUser(api, sda_u8(originalUsername));
    std::string name = sda_u8(newUsername);
    if (!user) return sda_error(ErrorCode_NotFound, "no user " + sda_u8(originalUsername));
    if (name.empty()) return sda_error(ErrorCode_InvalidArgument, "a user needs a name");
    if (name != user->name && findUser(api, name)) return sda_error(ErrorCode_InvalidArgument, "user " + name + " exists");
    Accounts& accounts = api->part<Accounts>();
    if (accounts.loggedIn == user->name) accounts.loggedIn = name;
    *user = User{name, sda_u8(newPassword), newRights};
    return nullptr;
}

// Names and rights; the stand-in hands no password back.
EXPORT SdaError* SmartApi_GetUsers(void* h, Arr<UserInfo>* out) {
    SDA_OBJECT(h);
    auto& users = api->part<Accounts>().users;
    *out = sda_array<UserInfo>(users.size());
    for (size_t i = 0; i < users.size(); i++) {
        out->m_handle[i].m_Username = sda_string(users[i].name);
        out->m_handle[i].m_Rights = users[i].rights;
    }
    return nullptr;
}

EXPORT SdaError* SmartApi_LogIn(void* h, LogInOutConfig* config) {
    SDA_OBJECT(h);
    User* user = findUser(api, sda_u8(config->m_Username));
    if (!user || user->password != sda_u8(config->m_Password)) return sda_error(ErrorCode_InvalidArgument, "wrong user name or password");
    api->part<Accounts>().loggedIn = user->name;
    sda_journal(api, "login", user->name, {}, {});
    return nullptr;
}

// Logs out the logged-in user (the one named, when a name is given).
EXPORT SdaError* SmartApi_LogOut(void* h, LogInOutConfig* config) {
    SDA_OBJECT(h);
    Accounts& accounts = api->part<Accounts>();
    std::string name = sda_u8(config->m_Username);
    if (accounts.loggedIn.empty() || (!name.empty() && name != accounts.loggedIn))
        return sda_error(ErrorCode_InvalidArgument, (name.empty() ? std::string("nobody") : name) + " is not logged in");
    sda_journal(api, "logout", accounts.loggedIn, {}, {});
    accounts.loggedIn.clear();
    return nullptr;
}

EXPORT SdaError* SmartApi_GetServerUserManagement(void* h, int32_t* out) {
    SDA_OBJECT(h);
    *out = api->part<Accounts>().serverUserManagement;
    return nullptr;
}

EXPORT SdaError* SmartApi_SetServerUserManagement(void* h, int32_t value) {
    SDA_OBJECT(h);
    api->part<Accounts>().serverUserManagement = value ? 1 : 0;
    return nullptr;
}

// The sign-in page for a client, on the loopback address.
EXPORT SdaError* SmartApi_GetThirdPartyLoginUrl(void* h, const char16_t* clientId, char16_t** out) {
    SDA_OBJECT(h);
    std::string id = sda_u8(clientId), encoded;
    if (id.empty()) return sda_error(ErrorCode_InvalidArgument, "a sign-in needs a client id");
    static const char digits[] = "0123456789ABCDEF";
    for (unsigned char c : id) {
        if (isalnum(c) || c == '-' || c == '_' || c == '.' || c == '~') encoded += (char)c;
        else encoded += std::string("%") + digits[c >> 4] + digits[c & 15];
    }
    *out = sda_string("http://localhost/login?client_id=" + encoded);
    return nullptr;
}

// The client id names a user; true only when that user is logged in already (with the password).
EXPORT SdaError* SmartApi_ThirdPartyLogin(void* h, const char16_t* clientId, int32_t* out) {
    SDA_OBJECT(h);
    *out = 0;
    User* user = findUser(api, sda_u8(clientId));
    if (!user) return sda_error(ErrorCode_NotFound, "no user " + sda_u8(clientId));
    *out = api->part<Accounts>().loggedIn == user->name ? 1 : 0;
    return nullptr;
}

static std::string keyId(const std::string& key) {
    uint64_t sum = 14695981039346656037ull;
    for (unsigned char c : key) sum = (sum ^ c) * 1099511628211ull;
    char text[17];
    snprintf(text, sizeof text, "%016llX", (unsigned long long)sum);
    return text;
}

static std::string certificateText(const Certificate& c) {
    return "-----BEGIN STAND-IN CERTIFICATE-----\nid=" + c.id + "\nclient=" + c.client + "\nkey=" + c.key +
           "\nski=" + c.ski + "\naki=" + c.aki + "\npartNr=" + c.partNr + "\nhardwarePartNumber=" +
           c.hardwarePartNumber + "\ncomment=" + c.comment + "\n-----END STAND-IN CERTIFICATE-----\n";
}

// A new record for the key the CSR carries (the stand-in reads the CSR text as that key); its id
// counts up, its ski is a hash of the key.
EXPORT SdaError* SmartApi_CreateCertificateFromCSR(void* h, const char16_t* clientId, const char16_t* CSR, const char16_t* partNr, const char16_t* aki, const char16_t* comment, const char16_t* hardwarePartNumber, char16_t** out) {
    SDA_OBJECT(h);
    auto& certificates = api->part<Accounts>().certificates;
    Certificate c{std::to_string(certificates.size() + 1), sda_u8(clientId), sda_u8(CSR), keyId(sda_u8(CSR)),
                  sda_u8(aki), sda_u8(partNr), sda_u8(hardwarePartNumber), sda_u8(comment)};
    if (c.client.empty() || c.key.empty()) return sda_error(ErrorCode_InvalidArgument, "a certificate needs a client id and a CSR");
    certificates.push_back(c);
    *out = sda_string(certificateText(c));
    return nullptr;
}

// The latest certificate of the client for the key; partNr and aki must match when given.
EXPORT SdaError* SmartApi_GetCertificateByPublicKey(void* h, const char16_t* clientId, const char16_t* publicKey, const char16_t* partNr, const char16_t* aki, char16_t** out) {
    SDA_OBJECT(h);
    auto& certificates = api->part<Accounts>().certificates;
    for (auto it = certificates.rbegin(); it != certificates.rend(); ++it) {
        if (it->client != sda_u8(clientId) || it->key != sda_u8(publicKey)) continue;
        if ((!sda_u8(partNr).empty() && it->partNr != sda_u8(partNr)) || (!sda_u8(aki).empty() && it->aki != sda_u8(aki))) continue;
        *out = sda_string(certificateText(*it));
        return nullptr;
    }
    return sda_error(ErrorCode_NotFound, "no certificate for that key");
}

// The certificate with the id (and the ski, when given), then its issuer's: the stand-in's own
// authority record whose ski is the certificate's aki.
EXPORT SdaError* SmartApi_GetCertificateChainById(void* h, const char16_t* clientId, const char16_t* externalId, const char16_t* ski, StringArray* out) {
    SDA_OBJECT(h);
    for (const Certificate& c : api->part<Accounts>().certificates) {
        if (c.client != sda_u8(clientId) || c.id != sda_u8(externalId) || (!sda_u8(ski).empty() && c.ski != sda_u8(ski))) continue;
        std::vector<std::string> chain{certificateText(c)};
        if (!c.aki.empty()) chain.push_back(certificateText(Certificate{"authority-" + c.aki, "", "", c.aki, c.aki, "", "", "stand-in authority"}));
        *out = sda_string_array(chain);
        return nullptr;
    }
    return sda_error(ErrorCode_NotFound, "no certificate " + sda_u8(externalId));
}

EXPORT SdaError* SmartApi_SendLicense(void* h, const void* licenseBytes) {
    SDA_OBJECT(h);
    return sda_error(ErrorCode_NotLicensed, "the stand-in accepts no licence (" + std::to_string(sda_bytes(licenseBytes).size()) + " bytes refused)");
}
