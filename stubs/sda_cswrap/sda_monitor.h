// Stand-in (not the real engine): the activity journal that monitoring links, PDU monitors, trace
// files, event channels and API trace monitors report from (sda_monitor_journal.cpp).
#pragma once
#include "sda_api.h"

// Records, on the object's journal, that the stand-in did something on a target. kind names it:
// a service's name (with its request and response bytes), "connect" / "disconnect" (a connection
// to the target opened / closed), "identify" (the target's variant was read), "ClearAllDtcs" /
// "ClearSpecificDtcs" (DTCs cleared), ...; request and response are empty when nothing went on the bus.
void sda_journal(SmartApiObject* api, const std::string& kind, const std::string& target,
                 const std::vector<uint8_t>& request, const std::vector<uint8_t>& response);
