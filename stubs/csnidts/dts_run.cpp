// Stand-in (not the real diagnostic kernel) for csnidts.dll: executing the com primitives and
// reporting their events.
//
// A com primitive (the 15 types with events: eDTS_SERVICE, eDTS_SINGLE_ECU_JOB, ...) starts with
// State 0 (PrimitiveState_Constructed), RepetitionState 0 and UniqueRuntimeID = its ObjectID.
// Its request parameters are the items of the object its Request property refers to; each has a
// ShortName, a Value (text, or @<id> of an object whose Value is used) and may have a Default
// (resetToDefaultValue(s) copy it to Value) and an InterfaceValue (fetchValueFromInterface and
// fetchValuesFromInterface do; a global protocol parameter set's update does it for the items of
// its Parameters).
// Executing it answers, computed from those parameters and the primitive's properties:
//   - NegativeResponse=<text> set: the run fails; executeSync* return an eDTS_EXCEPTION (code 6)
//     with that text, the events are Error (an eDTS_ERROR record) and Terminated, State 5;
//   - otherwise the response is "<name>=<value> ..." of the request parameters ("no response" if
//     SuppressPositiveResponse is true); the run makes an eDTS_RESULT (ShortName, Response,
//     Primitive) and an eDTS_RESULT_STATE (ExecutionState, Result), stored in ResultState, and
//     the events are ProgressInfo 50, ProgressInfo 100, JobInfo "<primitive>: <response>",
//     HasResult and Terminated (with the result state); State 2 (PrimitiveState_Executed).
// The last progress and job info a run reported stay as the primitive's Progress and JobInfo.
// executeSync returns the result, executeSyncWithResultState the result state,
// executeSyncWithResults an eDTS_RESULTS holding the result. executeAsync queues the run (State
// 1) and runs it TimeDelay ms later (0 if not set) on the stand-in's event thread; its result
// goes to the result buffer that fetchResults(n) empties (n <= 0: all). startRepetition runs it
// every RepetitionTime ms (updateRepetitionParameters takes a new one; startCyclicSend(time,
// n): every time ms, n times; n <= 0: until stopped) with a HasIntermediateResult per run,
// RepetitionState 1; a buffer that grows past ResultBufferSize (if set) drops its oldest result
// and reports BufferOverflow; stopRepetition
// (or the last cycle) reports RepetitionStopped and Terminated. cancel takes a queued run off
// the queue (CanceledFromQueue) or stops a repetition (CanceledDuringExecution, Terminated).
// Starting a primitive that runs already is a program violation (code 5).
//
// Events go to the one callback registered with CSNIDTS_setEventCallback, from the event thread,
// for primitives that have a listener (setEventListener) when the event is made, with the
// primitive's logical link (its LogicalLink property, if set); the kernel's lock is not held
// while the callback runs.
#include "dts_kernel.h"
#include <chrono>
#include <condition_variable>
#include <thread>

typedef void (*EventCallback)(void* handle, int32_t kind, void* about, int32_t aboutType, int32_t progress, const char16_t* text,
                              void* link, int32_t linkType);
// The order of CSWrap.EventCallback's kinds.
enum EventKind { EV_BUFFER_OVERFLOW, EV_CANCELED_DURING_EXECUTION, EV_CANCELED_FROM_QUEUE, EV_ERROR, EV_HAS_INTERMEDIATE_RESULT,
                 EV_HAS_RESULT, EV_JOB_INFO, EV_PROGRESS_INFO, EV_REPETITION_STOPPED, EV_TERMINATED };
enum State { CONSTRUCTED = 0, QUEUED = 1, EXECUTED = 2, FAILED = 5 };

struct Event {
    Obj* o;
    EventKind kind;
    Obj* about;
    int32_t progress;
    std::u16string text;
    Obj* link; // the primitive's LogicalLink, if the database gives it one
};
typedef std::vector<Event> Events;

using Clock = std::chrono::steady_clock;
struct Job {
    Obj* o;
    uint64_t run;   // o->runs when it was queued; a later start or cancel makes it stale
    int what;       // RUN_ONCE, RUN_REPEAT or FIRE
    long long left; // repetitions still to run (< 0: until stopped)
    uint32_t period;
    Events events;  // FIRE: the events to report
};
enum { RUN_ONCE, RUN_REPEAT, FIRE };
static void runJob(Job& job, Events& events);

static EventCallback callback = nullptr;
static auto& jobs = *new std::multimap<Clock::time_point, Job>;
static auto& wake = *new std::condition_variable_any;

static const int32_t T_RESULT = dts_type("eDTS_RESULT"), T_RESULT_STATE = dts_type("eDTS_RESULT_STATE"),
                     T_RESULTS = dts_type("eDTS_RESULTS");

EXPORT void CSNIDTS_setEventCallback(EventCallback fn) {
    std::lock_guard<std::recursive_mutex> guard(dts_lock);
    callback = fn;
}

static bool isPrimitive(int32_t type) {
    static const char* names[] = {"eDTS_DELAY", "eDTS_DYN_ID_CLEAR_COM_PRIMITIVE", "eDTS_DYN_ID_READ_COM_PRIMITIVE",
        "eDTS_FLASH_JOB", "eDTS_GOTO_OFFLINE", "eDTS_GOTO_ONLINE", "eDTS_HEX_SERVICE", "eDTS_MULTIPLE_ECU_JOB",
        "eDTS_PROTOCOL_PARAMETER_SET", "eDTS_SERVICE", "eDTS_SINGLE_ECU_JOB", "eDTS_START_COMMUNICATION",
        "eDTS_STOP_COMMUNICATION", "eDTS_VARIANT_IDENTIFICATION", "eDTS_VARIANT_IDENTIFICATION_AND_SELECTION"};
    for (const char* name : names)
        if (dts_type(name) == type) return true;
    return false;
}

void dts_prepare(Obj* o) {
    if (!isPrimitive(o->type)) return;
    o->props.insert({"State", "0"});
    o->props.insert({"RepetitionState", "0"});
    o->props.insert({"UniqueRuntimeID", std::to_string(o->serial)});
}

static long long number(Obj* o, const char* prop) {
    const std::string* text = dts_prop(o, prop);
    long long n = 0;
    return text && dts_number(*text, &n) ? n : 0;
}

static void event(Events& events, Obj* o, EventKind kind, Obj* about = nullptr, int32_t progress = 0, const std::string& text = "") {
    if (kind == EV_PROGRESS_INFO) o->props["Progress"] = std::to_string(progress); // what getProgress and getJobInfo read
    if (kind == EV_JOB_INFO) o->props["JobInfo"] = text;
    if (!o->listeners.empty()) events.push_back({o, kind, about, progress, dts_u16(text), dts_ref(o, "LogicalLink")});
}

static void schedule(Clock::time_point due, Job job) {
    static bool started = false;
    if (!started) {
        started = true;
        std::thread([] {
            std::unique_lock<std::recursive_mutex> guard(dts_lock);
            for (;;) {
                if (jobs.empty()) { wake.wait(guard); continue; }
                if (jobs.begin()->first > Clock::now()) { wake.wait_until(guard, jobs.begin()->first); continue; }
                Job job = jobs.begin()->second;
                jobs.erase(jobs.begin());
                Events events;
                runJob(job, events);
                EventCallback fn = callback;
                guard.unlock();
                for (const Event& e : events)
                    if (fn) fn(e.o, e.kind, e.about, e.about ? e.about->type : 0, e.progress, e.text.c_str(), e.link, e.link ? e.link->type : 0);
                guard.lock();
            }
        }).detach();
    }
    jobs.insert({due, job});
    wake.notify_all();
}

static void report(Events& events) {
    if (!events.empty()) schedule(Clock::now(), Job{nullptr, 0, FIRE, 0, 0, events});
}

static std::vector<Obj*> requestParameters(Obj* o) {
    Obj* request = dts_ref(o, "Request");
    return request ? request->items : std::vector<Obj*>();
}

static std::string valueOf(Obj* parameter) {
    Obj* value = dts_ref(parameter, "Value");
    if (value) return dts_prop(value, "Value") ? *dts_prop(value, "Value") : dts_name(value);
    return dts_prop(parameter, "Value") ? *dts_prop(parameter, "Value") : "";
}

// One run of the primitive: its result (nullptr and *error set if it failed) and its events.
static Obj* runOnce(Obj* o, Events& events, bool repeated, Obj** error) {
    const std::string* negative = dts_prop(o, "NegativeResponse");
    if (!repeated) event(events, o, EV_PROGRESS_INFO, nullptr, 50);
    if (negative && !negative->empty()) {
        if (!repeated) o->props["State"] = std::to_string(FAILED);
        *error = dts_errorRecord(C_NEGATIVE_RESPONSE, 0, "negative response from " + dts_name(o) + ": " + *negative);
        event(events, o, EV_ERROR, *error);
        if (!repeated) event(events, o, EV_TERMINATED);
        return nullptr;
    }
    std::string response;
    const std::string* suppress = dts_prop(o, "SuppressPositiveResponse");
    if (suppress && dts_truthy(*suppress)) response = "no response";
    else
        for (Obj* p : requestParameters(o)) response += (response.empty() ? "" : " ") + dts_name(p) + "=" + valueOf(p);
    Obj* result = dts_new(o->table, T_RESULT);
    result->props = {{"ShortName", dts_name(o)}, {"Response", response}, {"Primitive", dts_refTo(o)}};
    Obj* state = dts_new(o->table, T_RESULT_STATE);
    if (!repeated) o->props["State"] = std::to_string(EXECUTED);
    state->props = {{"ExecutionState", o->props["State"]}, {"Result", dts_refTo(result)}};
    o->props["ResultState"] = dts_refTo(state);
    if (!repeated) {
        event(events, o, EV_PROGRESS_INFO, nullptr, 100);
        event(events, o, EV_JOB_INFO, nullptr, 0, dts_name(o) + ": " + response);
    }
    event(events, o, repeated ? EV_HAS_INTERMEDIATE_RESULT : EV_HAS_RESULT, state);
    if (!repeated) event(events, o, EV_TERMINATED, state);
    return result;
}

static void keepResult(Obj* o, Obj* result, Events& events) {
    if (!result) return;
    o->buffer.push_back(result);
    long long size = number(o, "ResultBufferSize");
    if (size > 0 && (long long)o->buffer.size() > size) {
        o->buffer.erase(o->buffer.begin());
        event(events, o, EV_BUFFER_OVERFLOW);
    }
}

static void stopped(Obj* o, Events& events) {
    o->runs++;
    o->props["RepetitionState"] = "0";
    o->props["State"] = std::to_string(EXECUTED);
    event(events, o, EV_REPETITION_STOPPED);
    event(events, o, EV_TERMINATED, dts_ref(o, "ResultState"));
}

static void runJob(Job& job, Events& events) {
    if (job.what == FIRE) { events = job.events; return; }
    Obj* o = job.o;
    if (job.run != o->runs) return; // cancelled or restarted since
    Obj* error = nullptr;
    keepResult(o, runOnce(o, events, job.what == RUN_REPEAT, &error), events);
    if (job.what == RUN_ONCE) return;
    if (job.left > 0 && --job.left == 0) { stopped(o, events); return; }
    schedule(Clock::now() + std::chrono::milliseconds(job.period), job);
}

static void* start(Obj* o, int what, long long times, uint32_t period) {
    if (number(o, "State") == QUEUED)
        return DTS_ERROR(E_VIOLATION, C_STATE, VC_ALREADY_STARTED, dts_name(o) + " is running already");
    o->props["State"] = std::to_string(QUEUED);
    if (what == RUN_REPEAT) o->props["RepetitionState"] = "1";
    schedule(Clock::now() + std::chrono::milliseconds(what == RUN_ONCE ? number(o, "TimeDelay") : 0),
             Job{o, ++o->runs, what, times, period, {}});
    return nullptr;
}

static void* parameterNamed(Obj* o, const std::string& name, Obj** parameter) {
    for (Obj* p : requestParameters(o))
        if (dts_name(p) == name) { *parameter = p; return nullptr; }
    return DTS_ERROR(E_VIOLATION, C_NAME, VC_NAME_NOT_FOUND, "no request parameter '" + name + "' in " + dts_name(o));
}

static void copyValue(Obj* p, const char* from) {
    if (dts_prop(p, from)) p->props["Value"] = *dts_prop(p, from);
    else p->props.erase("Value");
}

void* dts_run(Call& c, Obj* o) {
    std::string arg = c.in.empty() ? "" : c.in[0].text;
    long long n = 0;
    dts_number(arg, &n);
    if (c.kind == EXEC || c.kind == EXEC_STATE || c.kind == EXEC_RESULTS) {
        long long delay = 0;
        {
            std::lock_guard<std::recursive_mutex> guard(dts_lock);
            if (number(o, "State") == QUEUED)
                return DTS_ERROR(E_VIOLATION, C_STATE, VC_ALREADY_STARTED, dts_name(o) + " is running already");
            delay = number(o, "TimeDelay");
        }
        std::this_thread::sleep_for(std::chrono::milliseconds(delay));
    }
    std::lock_guard<std::recursive_mutex> guard(dts_lock);
    Events events;
    void* failure = nullptr;
    switch (c.kind) {
    case EXEC:
    case EXEC_STATE:
    case EXEC_RESULTS: {
        Obj* error = nullptr;
        Obj* result = runOnce(o, events, false, &error);
        if (!result) {
            failure = dts_raise(E_GENERAL, error, __FILE__, __LINE__);
        } else if (c.kind == EXEC) {
            dts_give(c, result);
        } else if (c.kind == EXEC_STATE) {
            dts_give(c, dts_ref(o, "ResultState"));
        } else {
            Obj* results = dts_new(o->table, T_RESULTS);
            results->items.push_back(result);
            dts_give(c, results);
        }
        break;
    }
    case ASYNC: failure = start(o, RUN_ONCE, 1, 0); break;
    case REPEAT: failure = start(o, RUN_REPEAT, -1, (uint32_t)std::max(1LL, number(o, "RepetitionTime"))); break;
    case CYCLIC: { // (cyclicTime, numSendCycles)
        long long cycles = 0;
        dts_number(c.in[1].text, &cycles);
        failure = start(o, RUN_REPEAT, cycles > 0 ? cycles : -1, (uint32_t)std::max(1LL, n));
        break;
    }
    case UPDATE_REPEAT: // the running repetition's next runs follow the RepetitionTime set now
        for (auto& queued : jobs)
            if (queued.second.o == o && queued.second.what == RUN_REPEAT && queued.second.run == o->runs)
                queued.second.period = (uint32_t)std::max(1LL, number(o, "RepetitionTime"));
        break;
    case STOP_REPEAT:
        if (number(o, "RepetitionState") != 1)
            return DTS_ERROR(E_VIOLATION, C_STATE, 0, dts_name(o) + " does not repeat");
        stopped(o, events);
        break;
    case CANCEL:
        if (number(o, "State") != QUEUED) break;
        o->runs++;
        if (number(o, "RepetitionState") == 1) {
            o->props["RepetitionState"] = "0";
            event(events, o, EV_CANCELED_DURING_EXECUTION);
            event(events, o, EV_TERMINATED, dts_ref(o, "ResultState"));
        } else {
            event(events, o, EV_CANCELED_FROM_QUEUE);
        }
        o->props["State"] = std::to_string(CONSTRUCTED);
        break;
    case FETCH: {
        Obj* results = dts_new(o->table, T_RESULTS);
        size_t take = n > 0 ? std::min((size_t)n, o->buffer.size()) : o->buffer.size();
        results->items.assign(o->buffer.begin(), o->buffer.begin() + take);
        o->buffer.erase(o->buffer.begin(), o->buffer.begin() + take);
        dts_give(c, results);
        break;
    }
    case RESET:
    case FETCH_VALUE: {
        Obj* p = nullptr;
        if (void* error = parameterNamed(o, arg, &p)) return error;
        copyValue(p, c.kind == RESET ? "Default" : "InterfaceValue");
        break;
    }
    case RESET_ALL:
        for (Obj* p : requestParameters(o)) copyValue(p, "Default");
        break;
    case FETCH_ALL: // the items of the list the property refers to (Request, Parameters)
        if (Obj* list = dts_ref(o, c.prop))
            for (Obj* p : list->items) copyValue(p, "InterfaceValue");
        break;
    default: break;
    }
    report(events);
    return failure;
}
