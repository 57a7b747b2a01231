/*
 * Wraps one native object handle and exposes it as SmartApi. Every public method and property
 * accessor passes _CppHandle and its converted arguments to a matching CFunctions entry point. A
 * non-zero IntPtr back from that entry point is treated as failure and thrown as the exception
 * built by CFunctions.createException; only after that check are out values turned into managed
 * objects through the *_Struct helpers. Each *Async method builds a nested handler whose
 * CppCallback is exposed as an unmanaged function pointer, gives that pointer to the native call,
 * and passes the returned id to the handler with SetCallId. The only shared state is _CppHandle,
 * which the constructor sets and the finalizer clears after ObjectMapper.unregisterObject.
 */
using System;
using System.Runtime.InteropServices;
// SmartApi methods
namespace Calrito.Sda {
    /// <summary>
    /// Implements SmartApi purely by delegation and keeps no state apart from the handle. Nothing
    /// is cached, so reading the same property twice makes two native calls and may return two
    /// different values. The constructor is internal, so only code in this assembly can wrap a
    /// handle in this class.
    /// </summary>
    internal class SmartApiImpl : SmartApi {

        //handle to native implementation
        private IntPtr _CppHandle = IntPtr.Zero;

        /// <summary>
        /// Stores the handle exactly as given; there is no check against IntPtr.Zero. A zero handle
        /// is forwarded unchanged to every later native call, and the finalizer's zero check then
        /// skips unregistering it.
        /// </summary>
        internal SmartApiImpl(IntPtr objectHandle) {
            _CppHandle = objectHandle;
        }


        /// <summary>
        /// Forwards to the native initialize entry point. A zero IntPtr means success; any other
        /// value is handed to createException and thrown. No managed flag records that
        /// initialization happened, so a second call simply reaches the native side again.
        /// </summary>
        public void Initialize() {
            IntPtr error = CFunctions.SmartApi_Initialize(_CppHandle);
            if (error != IntPtr.Zero) {
                // This method adds no context of its own to the exception, so the caller sees only
                // what createException builds from the returned pointer.
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Ends the session on the native side only. _CppHandle is not cleared here, so the wrapper
        /// can still be called afterwards and the finalizer still unregisters the handle later.
        /// </summary>
        public void End() {
            IntPtr error = CFunctions.SmartApi_End(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// The address goes to the native side as a plain string. The result comes back in an out
        /// String_Struct, which is converted with getValue only after the error check; on failure
        /// the out struct is never read.
        /// </summary>
        public string StartServer(string address) {
            String_Struct _address;
            IntPtr error = CFunctions.SmartApi_StartServer(_CppHandle, (address), out _address);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            // getValue turns the native String_Struct into the managed string returned to the
            // caller. This class does not keep that string.
            return (_address.getValue());
        }

        /// <summary>
        /// Takes an address string in the same form as StartServer's argument. The value
        /// StartServer returned is not stored by this class, so a caller that needs it here has to
        /// keep it.
        /// </summary>
        public void StopServer(string address) {
            IntPtr error = CFunctions.SmartApi_StopServer(_CppHandle, (address));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// mode is a managed enum and is passed through with no conversion and no range check. Any
        /// integer cast to RestartMode therefore reaches the native entry point as is.
        /// </summary>
        public void RestartServer(RestartMode mode) {
            IntPtr error = CFunctions.SmartApi_RestartServer(_CppHandle, (mode));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Fetches one configuration by name into an out ProjectConfig_Struct. Most getters in this
        /// class return getObject directly with its own type; here the result is cast explicitly.
        /// </summary>
        public ProjectConfig GetProjectConfiguration(string name) {
            ProjectConfig_Struct _config;
            IntPtr error = CFunctions.SmartApi_GetProjectConfiguration(_CppHandle, (name), out _config);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            // The explicit cast throws InvalidCastException if getObject(true) produces anything
            // other than a ProjectConfig; the native call has already succeeded by then.
            return (ProjectConfig)(_config.getObject(true));
        }

        /// <summary>
        /// config is turned into a ProjectConfig_Struct by that struct's constructor and passed by
        /// ref. Nothing is read back from _config after the call, so the caller's config object is
        /// not updated by this method.
        /// </summary>
        public void SetProjectConfiguration(string name, ProjectConfig config) {
            ProjectConfig_Struct _config = new ProjectConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_SetProjectConfiguration(_CppHandle, (name), ref _config);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Only the name crosses to the native side; no managed configuration object takes part in
        /// this call.
        /// </summary>
        public void SaveProjectConfiguration(string name) {
            IntPtr error = CFunctions.SmartApi_SaveProjectConfiguration(_CppHandle, (name));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the ulong the native side wrote to the out argument. This class keeps no record
        /// of it, so the caller must keep the value for later calls that take a monitorHandle.
        /// </summary>
        public ulong CreateMonitoringLink(string physicalInterfaceLink) {
            UInt64 returnValue;
            IntPtr error = CFunctions.SmartApi_CreateMonitoringLink(_CppHandle, (physicalInterfaceLink), out returnValue);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (returnValue);
        }

        /// <summary>
        /// timeout and idleTimeout pass through unchanged as uint. Any waiting happens inside the
        /// native call, and the calling thread stays blocked until it returns. The results arrive
        /// as a StructArray_Struct and are converted with MonitoringItem_Struct.getObjectArray.
        /// </summary>
        public global::Calrito.Sda.MonitoringItem[] GetMonitoringItems(ulong monitorHandle, uint timeout, uint idleTimeout) {
            StructArray_Struct _item;
            IntPtr error = CFunctions.SmartApi_GetMonitoringItems(_CppHandle, (monitorHandle), (timeout), (idleTimeout), out _item);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            // Every synchronous method in this class passes true to its converter, while the
            // nested callback handlers pass false for the results they receive.
            return (MonitoringItem_Struct.getObjectArray(_item, true));
        }

        /// <summary>
        /// Only forwards the ulong it is given. Nothing here checks that the value came from
        /// CreateMonitoringLink or that it has not been released already.
        /// </summary>
        public void ReleaseMonitoringLink(ulong monitorHandle) {
            IntPtr error = CFunctions.SmartApi_ReleaseMonitoringLink(_CppHandle, (monitorHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Same argument shape and blocking behaviour as GetMonitoringItems, but the results are
        /// converted with PduMonitoringItem_Struct. The monitorHandle is a plain ulong and is not
        /// checked against any create call.
        /// </summary>
        public global::Calrito.Sda.PduMonitoringItem[] GetPduMonitoringItems(ulong monitorHandle, uint timeout, uint idleTimeout) {
            StructArray_Struct _item;
            IntPtr error = CFunctions.SmartApi_GetPduMonitoringItems(_CppHandle, (monitorHandle), (timeout), (idleTimeout), out _item);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (PduMonitoringItem_Struct.getObjectArray(_item, true));
        }

        /// <summary>
        /// Unlike CreateMonitoringLink, this takes no link name; the only input is the native
        /// handle, and the output is a ulong from the out argument.
        /// </summary>
        public ulong CreatePduMonitor() {
            UInt64 returnValue;
            IntPtr error = CFunctions.SmartApi_CreatePduMonitor(_CppHandle, out returnValue);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (returnValue);
        }

        /// <summary>
        /// Takes no arguments besides the handle; what gets saved is decided entirely on the native
        /// side.
        /// </summary>
        public void SaveConfiguration() {
            IntPtr error = CFunctions.SmartApi_SaveConfiguration(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Forwards the ulong unchanged. This class does not track which monitors are open, so
        /// releasing twice or releasing an unknown value is reported only by the native side.
        /// </summary>
        public void ReleasePduMonitor(ulong monitorHandle) {
            IntPtr error = CFunctions.SmartApi_ReleasePduMonitor(_CppHandle, (monitorHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Blocking form of IdentifyAllTargetsAsync. The VariantIdentResult array is built from the
        /// out StructArray_Struct only after a zero error pointer.
        /// </summary>
        public global::Calrito.Sda.VariantIdentResult[] IdentifyAllTargets() {
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_IdentifyAllTargets(_CppHandle, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (VariantIdentResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Step order matters. The handler is built first so its unmanaged function pointer exists
        /// for the native call. SetCallId runs right after the call, before the error check. The id
        /// returned to the caller is the same value passed to SetCallId.
        /// </summary>
        public ulong IdentifyAllTargetsAsync(global::Calrito.Sda.IdentifyAllTargetsCallback functionCallback) {
            // Starts at 0 even though it is passed as out; after the call it holds whatever the
            // native function wrote.
            UInt64 _callId = 0;
            //setup native callback delegate
            IdentifyAllTargets_Callback_Handler _callbackHandler = new IdentifyAllTargets_Callback_Handler(functionCallback, this);
            // Only the function pointer crosses to native code. The delegate behind it stays
            // reachable only while the handler object does, so the handler must stay alive for as
            // long as the native side may call through that pointer.
            IntPtr error = CFunctions.SmartApi_IdentifyAllTargets_Async(_CppHandle, out _callId, _callbackHandler.NativeCallback);
            // SetCallId gets the id and this instance before the error check, so it runs even when
            // the native call reports failure and the method goes on to throw.
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// The target array is wrapped in a StringArray_Struct, and its m_data pointer and m_length
        /// travel to the native function as two separate arguments.
        /// </summary>
        public global::Calrito.Sda.IdentValuesResult[] ReadIdentificationValues(string[] target) {
            StringArray_Struct _target = new StringArray_Struct(target);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ReadIdentificationValues(_CppHandle, (_target.m_data), _target.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (IdentValuesResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Here the handler is created before the target array is converted. If
        /// StringArray_Struct's constructor throws, the handler already exists but no native call
        /// is made and no id is set.
        /// </summary>
        public ulong ReadIdentificationValuesAsync(string[] target, global::Calrito.Sda.ReadIdentificationValuesCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ReadIdentificationValues_Callback_Handler _callbackHandler = new ReadIdentificationValues_Callback_Handler(functionCallback, this);
            StringArray_Struct _target = new StringArray_Struct(target);
            IntPtr error = CFunctions.SmartApi_ReadIdentificationValues_Async(_CppHandle, (_target.m_data), _target.m_length, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// target goes as a single string and identifiers as a data/length pair; results are
        /// converted with ReadDataResult_Struct. This class has no asynchronous form of this call.
        /// </summary>
        public global::Calrito.Sda.ReadDataResult[] ReadDataByIdentifiers(string target, string[] identifiers) {
            StringArray_Struct _identifiers = new StringArray_Struct(identifiers);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ReadDataByIdentifiers(_CppHandle, (target), (_identifiers.m_data), _identifiers.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ReadDataResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Identifies one target and returns a single VariantIdentResult through getObject(true).
        /// IdentifyTargets returns the same type in an array for several targets.
        /// </summary>
        public global::Calrito.Sda.VariantIdentResult IdentifyTarget(string target) {
            VariantIdentResult_Struct _result;
            IntPtr error = CFunctions.SmartApi_IdentifyTarget(_CppHandle, (target), out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _result.getObject(true);
        }

        /// <summary>
        /// targets is converted before config; config becomes a DtcReadConfig_Struct passed by ref.
        /// Nothing is read back from that struct, so config is left as the caller passed it.
        /// </summary>
        public global::Calrito.Sda.ReadDtcResult[] ReadDtcs(string[] targets, DtcReadConfig config) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            DtcReadConfig_Struct _config = new DtcReadConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ReadDtcs(_CppHandle, (_targets.m_data), _targets.m_length, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ReadDtcResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// The handler is built first, then targets and config are converted in the same order as
        /// in ReadDtcs. The id comes back through out and goes to SetCallId before the error is
        /// examined.
        /// </summary>
        public ulong ReadDtcsAsync(string[] targets, DtcReadConfig config, global::Calrito.Sda.ReadDtcsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ReadDtcs_Callback_Handler _callbackHandler = new ReadDtcs_Callback_Handler(functionCallback, this);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            DtcReadConfig_Struct _config = new DtcReadConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_ReadDtcs_Async(_CppHandle, (_targets.m_data), _targets.m_length, ref _config, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Same argument shape and conversions as ReadDtcs; only the native entry point and the
        /// result converter (SupportedDtcResult_Struct) differ.
        /// </summary>
        public global::Calrito.Sda.SupportedDtcResult[] ReadSupportedDtcs(string[] targets, DtcReadConfig config) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            DtcReadConfig_Struct _config = new DtcReadConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ReadSupportedDtcs(_CppHandle, (_targets.m_data), _targets.m_length, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (SupportedDtcResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ReadSupportedDtcs. Its handler converts each delivery with
        /// SupportedDtcResult_Struct.getObjectArray, passing false.
        /// </summary>
        public ulong ReadSupportedDtcsAsync(string[] targets, DtcReadConfig config, global::Calrito.Sda.ReadSupportedDtcsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ReadSupportedDtcs_Callback_Handler _callbackHandler = new ReadSupportedDtcs_Callback_Handler(functionCallback, this);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            DtcReadConfig_Struct _config = new DtcReadConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_ReadSupportedDtcs_Async(_CppHandle, (_targets.m_data), _targets.m_length, ref _config, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Takes only the target list. Each entry of the returned ClearDtcResult array comes from
        /// the out StructArray_Struct after a zero error.
        /// </summary>
        public global::Calrito.Sda.ClearDtcResult[] ClearAllDtcs(string[] targets) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ClearAllDtcs(_CppHandle, (_targets.m_data), _targets.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ClearDtcResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ClearAllDtcs. The handler exists before the target array is
        /// converted, and the call id is set on it whether or not the native call succeeds.
        /// </summary>
        public ulong ClearAllDtcsAsync(string[] targets, global::Calrito.Sda.ClearAllDtcsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ClearAllDtcs_Callback_Handler _callbackHandler = new ClearAllDtcs_Callback_Handler(functionCallback, this);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            IntPtr error = CFunctions.SmartApi_ClearAllDtcs_Async(_CppHandle, (_targets.m_data), _targets.m_length, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// services travels as a data/length pair, followed by type, an enum passed without
        /// conversion. target and variant are separate strings and are not checked here.
        /// </summary>
        public global::Calrito.Sda.ServiceInfo[] GetServiceInfos(string target, string variant, string[] services, ServiceInfoType type) {
            StringArray_Struct _services = new StringArray_Struct(services);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_GetServiceInfos(_CppHandle, (target), (variant), (_services.m_data), _services.m_length, (type), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ServiceInfo_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Only target and variant are sent. The session list comes back as a StructArray_Struct
        /// converted with FlashSessionInfo_Struct.
        /// </summary>
        public global::Calrito.Sda.FlashSessionInfo[] GetFlashSessionInfos(string target, string variant) {
            StructArray_Struct _sessions;
            IntPtr error = CFunctions.SmartApi_GetFlashSessionInfos(_CppHandle, (target), (variant), out _sessions);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FlashSessionInfo_Struct.getObjectArray(_sessions, true));
        }

        /// <summary>
        /// The session names go as a data/length pair, and ignorePriority is forwarded as a bool
        /// after them. The call blocks until the native side returns the FlashResult array.
        /// </summary>
        public global::Calrito.Sda.FlashResult[] ExecuteFlashSessions(string target, string[] sessions, bool ignorePriority) {
            StringArray_Struct _sessions = new StringArray_Struct(sessions);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ExecuteFlashSessions(_CppHandle, (target), (_sessions.m_data), _sessions.m_length, (ignorePriority), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FlashResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ExecuteFlashSessions with the same argument order. The returned id
        /// is the one the native side wrote, and it is also given to the handler.
        /// </summary>
        public ulong ExecuteFlashSessionsAsync(string target, string[] sessions, bool ignorePriority, global::Calrito.Sda.ExecuteFlashSessionsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ExecuteFlashSessions_Callback_Handler _callbackHandler = new ExecuteFlashSessions_Callback_Handler(functionCallback, this);
            StringArray_Struct _sessions = new StringArray_Struct(sessions);
            IntPtr error = CFunctions.SmartApi_ExecuteFlashSessions_Async(_CppHandle, (target), (_sessions.m_data), _sessions.m_length, (ignorePriority), out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Takes a target list only; results are converted with CodingResult_Struct.
        /// </summary>
        public global::Calrito.Sda.CodingResult[] ReadCodingStrings(string[] targets) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ReadCodingStrings(_CppHandle, (_targets.m_data), _targets.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (CodingResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ReadCodingStrings; its handler delivers CodingResult arrays
        /// converted with the false flag.
        /// </summary>
        public ulong ReadCodingStringsAsync(string[] targets, global::Calrito.Sda.ReadCodingStringsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ReadCodingStrings_Callback_Handler _callbackHandler = new ReadCodingStrings_Callback_Handler(functionCallback, this);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            IntPtr error = CFunctions.SmartApi_ReadCodingStrings_Async(_CppHandle, (_targets.m_data), _targets.m_length, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// quicktestConfig becomes a QuicktestConfig_Struct passed by ref after the target pair.
        /// The QuickTestResult array is returned only on a zero error.
        /// </summary>
        public global::Calrito.Sda.QuickTestResult[] PerformQuickTest(string[] targets, QuicktestConfig quicktestConfig) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            QuicktestConfig_Struct _quicktestConfig = new QuicktestConfig_Struct(quicktestConfig);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_PerformQuickTest(_CppHandle, (_targets.m_data), _targets.m_length, ref _quicktestConfig, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (QuickTestResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of PerformQuickTest. The QuickTestResult arrays it delivers are the
        /// same type CreateVehicleReport and GetVehicleData accept as input.
        /// </summary>
        public ulong PerformQuickTestAsync(string[] targets, QuicktestConfig quicktestConfig, global::Calrito.Sda.PerformQuickTestCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            PerformQuickTest_Callback_Handler _callbackHandler = new PerformQuickTest_Callback_Handler(functionCallback, this);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            QuicktestConfig_Struct _quicktestConfig = new QuicktestConfig_Struct(quicktestConfig);
            IntPtr error = CFunctions.SmartApi_PerformQuickTest_Async(_CppHandle, (_targets.m_data), _targets.m_length, ref _quicktestConfig, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// The native side returns an ObjectInfo_Struct holding a handle and a type rather than a
        /// data struct. ObjectMapper.createObject builds the managed wrapper from those two fields.
        /// </summary>
        public global::Calrito.Sda.SmartApi ConnectRemoteServer(string address) {
            ObjectInfo_Struct _clientSmartApi;
            IntPtr error = CFunctions.SmartApi_ConnectRemoteServer(_CppHandle, (address), out _clientSmartApi);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            // The as cast yields null instead of throwing when createObject returns something that
            // is not a SmartApi, so a caller must be ready for a null result even after a
            // successful native call.
            return (ObjectMapper.createObject(_clientSmartApi.m_handle, _clientSmartApi.m_type) as SmartApi);
        }

        /// <summary>
        /// Reads parameter descriptions for one target and variant into ParameterInfo objects.
        /// GetActuatorServiceInfos and GetSingleMeasurementValueInfos use the same converter.
        /// </summary>
        public global::Calrito.Sda.ParameterInfo[] GetMeasurementValueInfos(string target, string variant) {
            StructArray_Struct _values;
            IntPtr error = CFunctions.SmartApi_GetMeasurementValueInfos(_CppHandle, (target), (variant), out _values);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ParameterInfo_Struct.getObjectArray(_values, true));
        }

        /// <summary>
        /// The input objects go through RegistrationConfig_Struct.initObjectArray into a
        /// StructArray_Struct passed by ref. One RegistrationResult array comes back.
        /// </summary>
        public global::Calrito.Sda.RegistrationResult[] RegisterMeasurementValues(global::Calrito.Sda.RegistrationConfig[] values) {
            StructArray_Struct _values = new StructArray_Struct();
            // initObjectArray fills the empty StructArray_Struct from the line above through ref.
            // That variable has to exist first, because C# requires a ref argument to be
            // definitely assigned.
            RegistrationConfig_Struct.initObjectArray(ref _values, values);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_RegisterMeasurementValues(_CppHandle, ref _values, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (RegistrationResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// The ulong handles are wrapped in a ValueArray_Struct. Only m_data is passed, with no
        /// separate count argument as in the StringArray_Struct calls.
        /// </summary>
        public global::Calrito.Sda.MeasurementResult[] GetMeasurementValues(ulong[] handles) {
            ValueArray_Struct _handles = new ValueArray_Struct(handles);
            StructArray_Struct _results;
            // The handle array reaches native code through m_data alone, so whatever length it
            // carries has to be inside the block ValueArray_Struct builds.
            IntPtr error = CFunctions.SmartApi_GetMeasurementValues(_CppHandle, (_handles.m_data), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (MeasurementResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Uses the same ValueArray_Struct wrapping as GetMeasurementValues and returns nothing.
        /// Failure for any handle surfaces only as the single thrown exception.
        /// </summary>
        public void UnregisterMeasurementValues(ulong[] handles) {
            ValueArray_Struct _handles = new ValueArray_Struct(handles);
            IntPtr error = CFunctions.SmartApi_UnregisterMeasurementValues(_CppHandle, (_handles.m_data));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Takes only target, with no variant argument, unlike GetMeasurementValueInfos; results
        /// use the same ParameterInfo_Struct converter.
        /// </summary>
        public global::Calrito.Sda.ParameterInfo[] GetIdentificationValueInfos(string target) {
            StructArray_Struct _values;
            IntPtr error = CFunctions.SmartApi_GetIdentificationValueInfos(_CppHandle, (target), out _values);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ParameterInfo_Struct.getObjectArray(_values, true));
        }

        /// <summary>
        /// Only the native side is told. No managed handler objects are touched here, so whether
        /// their callbacks receive another call is up to the native implementation.
        /// </summary>
        public void CancelAllAsyncCalls() {
            IntPtr error = CFunctions.SmartApi_CancelAllAsyncCalls(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// algorithm and appId are passed by value. The seed bytes come back in a ValueArray_Struct
        /// and are converted with ByteArray(true).
        /// </summary>
        public byte[] CreateSeed(uint algorithm, int appId) {
            // The new instance is replaced by the out argument; its initial contents are not sent
            // to the native function.
            ValueArray_Struct _seed = new ValueArray_Struct();
            IntPtr error = CFunctions.SmartApi_CreateSeed(_CppHandle, (algorithm), (appId), out _seed);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_seed.ByteArray(true));
        }

        /// <summary>
        /// The key bytes are wrapped in a ValueArray_Struct and passed by m_data only. Nothing is
        /// returned, so a rejected key appears only as an exception.
        /// </summary>
        public void SendKey(byte[] key) {
            ValueArray_Struct _key = new ValueArray_Struct(key);
            IntPtr error = CFunctions.SmartApi_SendKey(_CppHandle, (_key.m_data));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the ulong channel value from the out argument. This class keeps no list of open
        /// channels.
        /// </summary>
        public ulong OpenEventChannel() {
            UInt64 returnValue;
            IntPtr error = CFunctions.SmartApi_OpenEventChannel(_CppHandle, out returnValue);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (returnValue);
        }

        /// <summary>
        /// Forwards the ulong unchanged; closing an unknown or already closed value is left to the
        /// native side to report.
        /// </summary>
        public void CloseEventChannel(ulong handle) {
            IntPtr error = CFunctions.SmartApi_CloseEventChannel(_CppHandle, (handle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// timeout passes through as uint, and the call blocks while the native side waits. The
        /// single EventReport comes from getObject(true) after a zero error.
        /// </summary>
        public global::Calrito.Sda.EventReport GetCurrentEvents(ulong handle, uint timeout) {
            EventReport_Struct _report;
            IntPtr error = CFunctions.SmartApi_GetCurrentEvents(_CppHandle, (handle), (timeout), out _report);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _report.getObject(true);
        }

        /// <summary>
        /// Takes a monitor handle and a file name; the three calls that follow take only the
        /// handle. This class enforces no order among open, start, stop and close.
        /// </summary>
        public void OpenTraceFileMonitoringLink(ulong monitorHandle, string traceFileName) {
            IntPtr error = CFunctions.SmartApi_OpenTraceFileMonitoringLink(_CppHandle, (monitorHandle), (traceFileName));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Forwards only the monitor handle. Whether the link was opened first is not checked here.
        /// </summary>
        public void StartTraceFileMonitoringLink(ulong monitorHandle) {
            IntPtr error = CFunctions.SmartApi_StartTraceFileMonitoringLink(_CppHandle, (monitorHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Counterpart of StartTraceFileMonitoringLink with the same single-handle argument.
        /// </summary>
        public void StopTraceFileMonitoringLink(ulong monitorHandle) {
            IntPtr error = CFunctions.SmartApi_StopTraceFileMonitoringLink(_CppHandle, (monitorHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Forwards the monitor handle; nothing managed is released, because this class holds no
        /// per-link state.
        /// </summary>
        public void CloseTraceFileMonitoringLink(ulong monitorHandle) {
            IntPtr error = CFunctions.SmartApi_CloseTraceFileMonitoringLink(_CppHandle, (monitorHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Takes no arguments; the native side decides what interface configuration is saved.
        /// </summary>
        public void SaveInterfaceConfiguration() {
            IntPtr error = CFunctions.SmartApi_SaveInterfaceConfiguration(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Interface names travel as a data/length pair; results are ScanInterfaceResult objects in
        /// the order the native side returns them.
        /// </summary>
        public global::Calrito.Sda.ScanInterfaceResult[] ScanInterfaceConnection(string[] interfaces) {
            StringArray_Struct _interfaces = new StringArray_Struct(interfaces);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ScanInterfaceConnection(_CppHandle, (_interfaces.m_data), _interfaces.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ScanInterfaceResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ScanInterfaceConnection. The handler is created first, the
        /// interface array is converted second, and the id goes to SetCallId before the error
        /// check.
        /// </summary>
        public ulong ScanInterfaceConnectionAsync(string[] interfaces, global::Calrito.Sda.ScanInterfaceConnectionCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ScanInterfaceConnection_Callback_Handler _callbackHandler = new ScanInterfaceConnection_Callback_Handler(functionCallback, this);
            StringArray_Struct _interfaces = new StringArray_Struct(interfaces);
            IntPtr error = CFunctions.SmartApi_ScanInterfaceConnection_Async(_CppHandle, (_interfaces.m_data), _interfaces.m_length, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Disconnects on the native side only. _CppHandle stays set, so later calls still reach
        /// the native object and report whatever state it is in.
        /// </summary>
        public void Disconnect() {
            IntPtr error = CFunctions.SmartApi_Disconnect(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Maps a short interface name to the long form through one native call; the out
        /// String_Struct is converted with getValue.
        /// </summary>
        public string GetInterfaceLongName(string shortName) {
            String_Struct _longName;
            IntPtr error = CFunctions.SmartApi_GetInterfaceLongName(_CppHandle, (shortName), out _longName);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_longName.getValue());
        }

        /// <summary>
        /// target is a single string, and the value names travel as a data/length pair. The results
        /// are converted with ReadMeasurementResult_Struct.
        /// </summary>
        public global::Calrito.Sda.ReadMeasurementResult[] ReadMeasurementValues(string target, string[] values) {
            StringArray_Struct _values = new StringArray_Struct(values);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ReadMeasurementValues(_CppHandle, (target), (_values.m_data), _values.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ReadMeasurementResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ReadMeasurementValues with the same argument order before the out
        /// id and the callback pointer.
        /// </summary>
        public ulong ReadMeasurementValuesAsync(string target, string[] values, global::Calrito.Sda.ReadMeasurementValuesCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ReadMeasurementValues_Callback_Handler _callbackHandler = new ReadMeasurementValues_Callback_Handler(functionCallback, this);
            StringArray_Struct _values = new StringArray_Struct(values);
            IntPtr error = CFunctions.SmartApi_ReadMeasurementValues_Async(_CppHandle, (target), (_values.m_data), _values.m_length, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// offset is a ulong and length a uint; both go through with leaveOpen unchanged. Nothing
        /// here compares the returned array's size with length, so callers should use the array's
        /// own Length.
        /// </summary>
        public byte[] ReadFile(string filePath, ulong offset, uint length, bool leaveOpen) {
            ValueArray_Struct _buffer = new ValueArray_Struct();
            IntPtr error = CFunctions.SmartApi_ReadFile(_CppHandle, (filePath), (offset), (length), (leaveOpen), out _buffer);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            // ByteArray(true) converts the out ValueArray_Struct into the managed byte array
            // returned to the caller.
            return (_buffer.ByteArray(true));
        }

        /// <summary>
        /// Takes no arguments; the native side decides which interfaces are connected.
        /// </summary>
        public void ConnectInterfaces() {
            IntPtr error = CFunctions.SmartApi_ConnectInterfaces(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Counterpart of ConnectInterfaces with no arguments beyond the handle.
        /// </summary>
        public void DisconnectInterfaces() {
            IntPtr error = CFunctions.SmartApi_DisconnectInterfaces(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Triggers the native broadcast and returns nothing; any result of it has to be read
        /// through other calls.
        /// </summary>
        public void ExecuteDoIPBroadcast() {
            IntPtr error = CFunctions.SmartApi_ExecuteDoIPBroadcast(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Refreshes only on the native side. ProjectConfigurations and similar getters fetch fresh
        /// data on each read anyway.
        /// </summary>
        public void RefreshProjectList() {
            IntPtr error = CFunctions.SmartApi_RefreshProjectList(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Identifies the listed targets in one blocking call; the result type matches
        /// IdentifyAllTargets.
        /// </summary>
        public global::Calrito.Sda.VariantIdentResult[] IdentifyTargets(string[] targets) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_IdentifyTargets(_CppHandle, (_targets.m_data), _targets.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (VariantIdentResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of IdentifyTargets. Its handler class differs from the one used by
        /// IdentifyAllTargetsAsync but converts results the same way.
        /// </summary>
        public ulong IdentifyTargetsAsync(string[] targets, global::Calrito.Sda.IdentifyTargetsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            IdentifyTargets_Callback_Handler _callbackHandler = new IdentifyTargets_Callback_Handler(functionCallback, this);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            IntPtr error = CFunctions.SmartApi_IdentifyTargets_Async(_CppHandle, (_targets.m_data), _targets.m_length, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// target and variant are sent as strings; the list comes back through ParameterInfo_Struct
        /// like the other *Infos calls.
        /// </summary>
        public global::Calrito.Sda.ParameterInfo[] GetActuatorServiceInfos(string target, string variant) {
            StructArray_Struct _values;
            IntPtr error = CFunctions.SmartApi_GetActuatorServiceInfos(_CppHandle, (target), (variant), out _values);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ParameterInfo_Struct.getObjectArray(_values, true));
        }

        /// <summary>
        /// Forwards the bridge ulong unchanged; this class does not track open bridges.
        /// </summary>
        public void ReleaseSocketBridge(ulong bridgeHandle) {
            IntPtr error = CFunctions.SmartApi_ReleaseSocketBridge(_CppHandle, (bridgeHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Both ports are ushort, so the type limits them to 0 through 65535. No other check
        /// happens here, and 0 is passed on as is.
        /// </summary>
        public ulong CreateSocketBridge(ushort clientPort, ushort serverPort) {
            UInt64 returnValue;
            IntPtr error = CFunctions.SmartApi_CreateSocketBridge(_CppHandle, (clientPort), (serverPort), out returnValue);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (returnValue);
        }

        /// <summary>
        /// paths travels as a data/length pair after target and variant; the converted result is a
        /// ParameterInfo array.
        /// </summary>
        public global::Calrito.Sda.ParameterInfo[] GetSingleMeasurementValueInfos(string target, string variant, string[] paths) {
            StringArray_Struct _paths = new StringArray_Struct(paths);
            StructArray_Struct _values;
            IntPtr error = CFunctions.SmartApi_GetSingleMeasurementValueInfos(_CppHandle, (target), (variant), (_paths.m_data), _paths.m_length, out _values);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ParameterInfo_Struct.getObjectArray(_values, true));
        }

        /// <summary>
        /// filters goes through TargetFilter_Struct.initObjectArray, the same conversion the
        /// SessionTargetFilters setter uses. The matching targets come back through Target_Struct.
        /// </summary>
        public global::Calrito.Sda.Target[] GetFilteredTargets(global::Calrito.Sda.TargetFilter[] filters) {
            StructArray_Struct _filters = new StructArray_Struct();
            TargetFilter_Struct.initObjectArray(ref _filters, filters);
            StructArray_Struct _targets;
            IntPtr error = CFunctions.SmartApi_GetFilteredTargets(_CppHandle, ref _filters, out _targets);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (Target_Struct.getObjectArray(_targets, true));
        }

        /// <summary>
        /// Returns the bool written to the out argument; a failed native call throws instead of
        /// returning false.
        /// </summary>
        public bool IsProjectConversionRequired(string name) {
            Boolean _required;
            IntPtr error = CFunctions.SmartApi_IsProjectConversionRequired(_CppHandle, (name), out _required);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_required);
        }

        /// <summary>
        /// Only the project name is sent. Whether conversion was needed is not checked here;
        /// IsProjectConversionRequired is a separate call.
        /// </summary>
        public void ConvertProject(string name) {
            IntPtr error = CFunctions.SmartApi_ConvertProject(_CppHandle, (name));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Takes no arguments; the DtsConfiguration setter and this save are separate native calls.
        /// </summary>
        public void SaveDtsConfiguration() {
            IntPtr error = CFunctions.SmartApi_SaveDtsConfiguration(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// The service configurations are packed by CyclicStartConfig_Struct.initObjectArray and
        /// passed by ref. Each result is a CyclicStartResult.
        /// </summary>
        public global::Calrito.Sda.CyclicStartResult[] StartCyclicServices(global::Calrito.Sda.CyclicStartConfig[] services) {
            StructArray_Struct _services = new StructArray_Struct();
            CyclicStartConfig_Struct.initObjectArray(ref _services, services);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_StartCyclicServices(_CppHandle, ref _services, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (CyclicStartResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// The handles are wrapped in a ValueArray_Struct and passed by m_data alone; results are
        /// CyclicServiceResult objects.
        /// </summary>
        public global::Calrito.Sda.CyclicServiceResult[] GetCyclicResults(ulong[] handles) {
            ValueArray_Struct _handles = new ValueArray_Struct(handles);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_GetCyclicResults(_CppHandle, (_handles.m_data), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (CyclicServiceResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Same handle wrapping as GetCyclicResults. Nothing is returned, so a failure for any
        /// single handle is not reported separately.
        /// </summary>
        public void StopCyclicServices(ulong[] handles) {
            ValueArray_Struct _handles = new ValueArray_Struct(handles);
            IntPtr error = CFunctions.SmartApi_StopCyclicServices(_CppHandle, (_handles.m_data));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Reads the details for the project the native side considers current; no name is passed.
        /// </summary>
        public global::Calrito.Sda.ProjectDetails GetProjectDetails() {
            ProjectDetails_Struct _details;
            IntPtr error = CFunctions.SmartApi_GetProjectDetails(_CppHandle, out _details);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _details.getObject(true);
        }

        /// <summary>
        /// Takes no arguments; only the native cache is affected.
        /// </summary>
        public void ClearLinkCache() {
            IntPtr error = CFunctions.SmartApi_ClearLinkCache(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// resourceInfo becomes a ResourceInformation_Struct passed by ref, between name and
        /// number. number is a ushort and is not checked here.
        /// </summary>
        public void AddResource(string name, global::Calrito.Sda.ResourceInformation resourceInfo, ushort number) {
            ResourceInformation_Struct _resourceInfo = new ResourceInformation_Struct(resourceInfo);
            IntPtr error = CFunctions.SmartApi_AddResource(_CppHandle, (name), ref _resourceInfo, (number));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Only the interface name crosses to the native side.
        /// </summary>
        public void RemoveInterface(string name) {
            IntPtr error = CFunctions.SmartApi_RemoveInterface(_CppHandle, (name));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// interfaceInfo is converted first and passed by ref, followed by three strings. The
        /// Module returned is built from the out struct with getObject(true).
        /// </summary>
        public global::Calrito.Sda.Module AddInterface(global::Calrito.Sda.InterfaceInformation interfaceInfo, string name, string cable, string vendorModuleName) {
            InterfaceInformation_Struct _interfaceInfo = new InterfaceInformation_Struct(interfaceInfo);
            Module_Struct _module;
            IntPtr error = CFunctions.SmartApi_AddInterface(_CppHandle, ref _interfaceInfo, (name), (cable), (vendorModuleName), out _module);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _module.getObject(true);
        }

        /// <summary>
        /// Both names are sent as is; nothing here checks that the resource belongs to that module.
        /// </summary>
        public void RemoveResource(string moduleName, string resourceName) {
            IntPtr error = CFunctions.SmartApi_RemoveResource(_CppHandle, (moduleName), (resourceName));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns one ParameterResult for the named property, converted after a zero error.
        /// </summary>
        public global::Calrito.Sda.ParameterResult GetSystemProperty(string name) {
            ParameterResult_Struct _result;
            IntPtr error = CFunctions.SmartApi_GetSystemProperty(_CppHandle, (name), out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _result.getObject(true);
        }

        /// <summary>
        /// Only the property name is sent; no value is supplied.
        /// </summary>
        public void ResetSystemProperty(string name) {
            IntPtr error = CFunctions.SmartApi_ResetSystemProperty(_CppHandle, (name));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// parameter becomes a ParameterInput_Struct passed by ref; nothing is read back from it.
        /// </summary>
        public void SetSystemProperty(global::Calrito.Sda.ParameterInput parameter) {
            ParameterInput_Struct _parameter = new ParameterInput_Struct(parameter);
            IntPtr error = CFunctions.SmartApi_SetSystemProperty(_CppHandle, ref _parameter);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// interfaceInfo is converted and passed by ref. The names come back in a
        /// StringArray_Struct that getValue turns into string[].
        /// </summary>
        public string[] GetVendorModuleNames(global::Calrito.Sda.InterfaceInformation interfaceInfo) {
            InterfaceInformation_Struct _interfaceInfo = new InterfaceInformation_Struct(interfaceInfo);
            StringArray_Struct _names;
            IntPtr error = CFunctions.SmartApi_GetVendorModuleNames(_CppHandle, ref _interfaceInfo, out _names);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_names.getValue());
        }

        /// <summary>
        /// Same output as GetVendorModuleNames, but the input is a single name string instead of an
        /// InterfaceInformation.
        /// </summary>
        public string[] GetVendorModuleNamesEx(string name) {
            StringArray_Struct _names;
            IntPtr error = CFunctions.SmartApi_GetVendorModuleNamesEx(_CppHandle, (name), out _names);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_names.getValue());
        }

        /// <summary>
        /// services is packed by ServiceInput_Struct.initObjectArray and passed by ref after
        /// target. The blocking call returns ServiceResult objects.
        /// </summary>
        public global::Calrito.Sda.ServiceResult[] ExecuteService(string target, global::Calrito.Sda.ServiceInput[] services) {
            StructArray_Struct _services = new StructArray_Struct();
            ServiceInput_Struct.initObjectArray(ref _services, services);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ExecuteService(_CppHandle, (target), ref _services, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ServiceResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// The handler is built before services is packed; if packing throws, no native call
        /// happens. Otherwise the id goes to SetCallId before the error is checked.
        /// </summary>
        public ulong ExecuteServiceAsync(string target, global::Calrito.Sda.ServiceInput[] services, global::Calrito.Sda.ExecuteServiceCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ExecuteService_Callback_Handler _callbackHandler = new ExecuteService_Callback_Handler(functionCallback, this);
            StructArray_Struct _services = new StructArray_Struct();
            ServiceInput_Struct.initObjectArray(ref _services, services);
            IntPtr error = CFunctions.SmartApi_ExecuteService_Async(_CppHandle, (target), ref _services, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// doIPDetection is an enum passed without conversion, and doIPParameter becomes a
        /// DoIPParameter_Struct passed by ref. The detected modules come back as ModuleDyn objects.
        /// </summary>
        public global::Calrito.Sda.ModuleDyn[] DetectDynInterfaces(DoIPDetectionLevel doIPDetection, global::Calrito.Sda.DoIPParameter doIPParameter) {
            DoIPParameter_Struct _doIPParameter = new DoIPParameter_Struct(doIPParameter);
            StructArray_Struct _interfaces;
            IntPtr error = CFunctions.SmartApi_DetectDynInterfaces(_CppHandle, (doIPDetection), ref _doIPParameter, out _interfaces);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ModuleDyn_Struct.getObjectArray(_interfaces, true));
        }

        /// <summary>
        /// Asynchronous form of DetectDynInterfaces; its handler converts each delivery with
        /// ModuleDyn_Struct.
        /// </summary>
        public ulong DetectDynInterfacesAsync(DoIPDetectionLevel doIPDetection, global::Calrito.Sda.DoIPParameter doIPParameter, global::Calrito.Sda.DetectDynInterfacesCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            DetectDynInterfaces_Callback_Handler _callbackHandler = new DetectDynInterfaces_Callback_Handler(functionCallback, this);
            DoIPParameter_Struct _doIPParameter = new DoIPParameter_Struct(doIPParameter);
            IntPtr error = CFunctions.SmartApi_DetectDynInterfaces_Async(_CppHandle, (doIPDetection), ref _doIPParameter, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// doIPParameter is converted and passed even when doIPDetection is false; this wrapper
        /// does not skip it.
        /// </summary>
        public void ConnectDynInterface(string name, bool doIPDetection, global::Calrito.Sda.DoIPParameter doIPParameter) {
            DoIPParameter_Struct _doIPParameter = new DoIPParameter_Struct(doIPParameter);
            IntPtr error = CFunctions.SmartApi_ConnectDynInterface(_CppHandle, (name), (doIPDetection), ref _doIPParameter);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// The interface names go as a data/length pair; nothing is returned.
        /// </summary>
        public void DisconnectDynInterfaces(string[] interfaces) {
            StringArray_Struct _interfaces = new StringArray_Struct(interfaces);
            IntPtr error = CFunctions.SmartApi_DisconnectDynInterfaces(_CppHandle, (_interfaces.m_data), _interfaces.m_length);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Uses the same conversion and result type as StartCyclicServices but calls a separate
        /// native entry point.
        /// </summary>
        public global::Calrito.Sda.CyclicStartResult[] UpdateCyclicServices(global::Calrito.Sda.CyclicStartConfig[] services) {
            StructArray_Struct _services = new StructArray_Struct();
            CyclicStartConfig_Struct.initObjectArray(ref _services, services);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_UpdateCyclicServices(_CppHandle, ref _services, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (CyclicStartResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Takes a ulong array of the same type the *Async methods return. It is wrapped in a
        /// ValueArray_Struct and passed by m_data only.
        /// </summary>
        public void CancelAsyncCalls(ulong[] callHandles) {
            ValueArray_Struct _callHandles = new ValueArray_Struct(callHandles);
            IntPtr error = CFunctions.SmartApi_CancelAsyncCalls(_CppHandle, (_callHandles.m_data));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// recursive is forwarded as a bool. The single DirectoryInfo comes from getObject(true).
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo GetProjectDirectory(bool recursive) {
            DirectoryInfo_Struct _directory;
            IntPtr error = CFunctions.SmartApi_GetProjectDirectory(_CppHandle, (recursive), out _directory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _directory.getObject(true);
        }

        /// <summary>
        /// Same shape as GetProjectDirectory but a different native entry point.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo GetSelectedProjectDirectory(bool recursive) {
            DirectoryInfo_Struct _directory;
            IntPtr error = CFunctions.SmartApi_GetSelectedProjectDirectory(_CppHandle, (recursive), out _directory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _directory.getObject(true);
        }

        /// <summary>
        /// buffer is wrapped in a ValueArray_Struct and sent by m_data. mode is an enum passed
        /// without conversion. The written count is returned without being compared to
        /// buffer.Length.
        /// </summary>
        public uint WriteFile(string filePath, byte[] buffer, global::Calrito.Sda.FileWriteMode mode, bool leaveOpen) {
            ValueArray_Struct _buffer = new ValueArray_Struct(buffer);
            UInt32 _writtenBytes;
            IntPtr error = CFunctions.SmartApi_WriteFile(_CppHandle, (filePath), (_buffer.m_data), (mode), (leaveOpen), out _writtenBytes);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _writtenBytes;
        }

        /// <summary>
        /// A zero error pointer only means no exception is thrown. The SdaError returned from the
        /// out struct is a separate value the caller has to inspect.
        /// </summary>
        public global::Calrito.Sda.SdaError DeleteFiles(global::Calrito.Sda.FileInfo[] files) {
            StructArray_Struct _files = new StructArray_Struct();
            FileInfo_Struct.initObjectArray(ref _files, files);
            SdaError_Struct _return;
            IntPtr error = CFunctions.SmartApi_DeleteFiles(_CppHandle, ref _files, out _return);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _return.getObject(true);
        }

        /// <summary>
        /// baseDirectory is a DirectoryInfo converted and passed by ref, unlike FindFiles, which
        /// takes a string. Matches come back through DirectoryInfo_Struct.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo[] FindDirectories(global::Calrito.Sda.DirectoryInfo baseDirectory, string pattern, bool recursive) {
            DirectoryInfo_Struct _baseDirectory = new DirectoryInfo_Struct(baseDirectory);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_FindDirectories(_CppHandle, ref _baseDirectory, (pattern), (recursive), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (DirectoryInfo_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// baseDirectory here is a plain string, and pattern and recursive pass through unchanged.
        /// </summary>
        public global::Calrito.Sda.FileInfo[] FindFiles(string baseDirectory, string pattern, bool recursive) {
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_FindFiles(_CppHandle, (baseDirectory), (pattern), (recursive), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FileInfo_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// The input directory is passed by ref but not read back. The filled-in result is a new
        /// DirectoryInfo taken from a separate out struct.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo InitializeDirectoryElements(global::Calrito.Sda.DirectoryInfo directory, bool recursive) {
            DirectoryInfo_Struct _directory = new DirectoryInfo_Struct(directory);
            DirectoryInfo_Struct _newDirectory;
            IntPtr error = CFunctions.SmartApi_InitializeDirectoryElements(_CppHandle, ref _directory, (recursive), out _newDirectory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _newDirectory.getObject(true);
        }

        /// <summary>
        /// baseDirectory is converted and passed by ref; the new file is described by the FileInfo
        /// taken from the out struct.
        /// </summary>
        public global::Calrito.Sda.FileInfo CreateFile(global::Calrito.Sda.DirectoryInfo baseDirectory, string name) {
            DirectoryInfo_Struct _baseDirectory = new DirectoryInfo_Struct(baseDirectory);
            FileInfo_Struct _newFile;
            IntPtr error = CFunctions.SmartApi_CreateFile(_CppHandle, ref _baseDirectory, (name), out _newFile);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _newFile.getObject(true);
        }

        /// <summary>
        /// Same shape as CreateFile, but the out struct is a DirectoryInfo_Struct.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo CreateDirectory(global::Calrito.Sda.DirectoryInfo baseDirectory, string name) {
            DirectoryInfo_Struct _baseDirectory = new DirectoryInfo_Struct(baseDirectory);
            DirectoryInfo_Struct _newDirectory;
            IntPtr error = CFunctions.SmartApi_CreateDirectory(_CppHandle, ref _baseDirectory, (name), out _newDirectory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _newDirectory.getObject(true);
        }

        /// <summary>
        /// As with DeleteFiles, the returned SdaError is a value to inspect on its own; an
        /// exception is thrown only for a non-zero call error.
        /// </summary>
        public global::Calrito.Sda.SdaError DeleteDirectory(string directoryPath) {
            SdaError_Struct _return;
            IntPtr error = CFunctions.SmartApi_DeleteDirectory(_CppHandle, (directoryPath), out _return);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _return.getObject(true);
        }

        /// <summary>
        /// Same shape as the other directory getters that take a recursive flag.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo GetTraceDirectory(bool recursive) {
            DirectoryInfo_Struct _directory;
            IntPtr error = CFunctions.SmartApi_GetTraceDirectory(_CppHandle, (recursive), out _directory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _directory.getObject(true);
        }

        /// <summary>
        /// The inputs are converted in order: config, then quickTestResults through
        /// initObjectArray, then vehicleReportConfig. The three are passed by ref, and the method
        /// returns the file path string the native side wrote.
        /// </summary>
        public string CreateVehicleReport(string fileName, QuicktestConfig config, global::Calrito.Sda.QuickTestResult[] quickTestResults, VehicleReportConfig vehicleReportConfig) {
            QuicktestConfig_Struct _config = new QuicktestConfig_Struct(config);
            StructArray_Struct _quickTestResults = new StructArray_Struct();
            QuickTestResult_Struct.initObjectArray(ref _quickTestResults, quickTestResults);
            VehicleReportConfig_Struct _vehicleReportConfig = new VehicleReportConfig_Struct(vehicleReportConfig);
            String_Struct _filePath;
            IntPtr error = CFunctions.SmartApi_CreateVehicleReport(_CppHandle, (fileName), ref _config, ref _quickTestResults, ref _vehicleReportConfig, out _filePath);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_filePath.getValue());
        }

        /// <summary>
        /// path is sent as a string; the EcuOrder is built from the out struct with
        /// getObject(true).
        /// </summary>
        public global::Calrito.Sda.EcuOrder ReadEcuOrder(string path) {
            EcuOrder_Struct _ecuOrder;
            IntPtr error = CFunctions.SmartApi_ReadEcuOrder(_CppHandle, (path), out _ecuOrder);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _ecuOrder.getObject(true);
        }

        /// <summary>
        /// ecuOrder is converted and passed by ref, and targets as a data/length pair. The filtered
        /// order comes back as a new object; the caller's ecuOrder is not changed by this wrapper.
        /// </summary>
        public global::Calrito.Sda.EcuOrder FilterEcuOrder(global::Calrito.Sda.EcuOrder ecuOrder, string[] targets) {
            EcuOrder_Struct _ecuOrder = new EcuOrder_Struct(ecuOrder);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            EcuOrder_Struct _returnEcuOrder;
            IntPtr error = CFunctions.SmartApi_FilterEcuOrder(_CppHandle, ref _ecuOrder, (_targets.m_data), _targets.m_length, out _returnEcuOrder);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _returnEcuOrder.getObject(true);
        }

        /// <summary>
        /// Same argument handling as FilterEcuOrder. The result is again a separate EcuOrder taken
        /// from the out struct.
        /// </summary>
        public global::Calrito.Sda.EcuOrder AddMissingTargetsToEcuOrder(global::Calrito.Sda.EcuOrder ecuOrder, string[] targets) {
            EcuOrder_Struct _ecuOrder = new EcuOrder_Struct(ecuOrder);
            StringArray_Struct _targets = new StringArray_Struct(targets);
            EcuOrder_Struct _returnEcuOrder;
            IntPtr error = CFunctions.SmartApi_AddMissingTargetsToEcuOrder(_CppHandle, ref _ecuOrder, (_targets.m_data), _targets.m_length, out _returnEcuOrder);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _returnEcuOrder.getObject(true);
        }

        /// <summary>
        /// Returns the ulong from the out argument; its type matches the token parameter of Unlock.
        /// </summary>
        public ulong Lock() {
            UInt64 returnValue;
            IntPtr error = CFunctions.SmartApi_Lock(_CppHandle, out returnValue);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (returnValue);
        }

        /// <summary>
        /// Forwards the token unchanged. Nothing here checks it against a value Lock returned.
        /// </summary>
        public void Unlock(ulong token) {
            IntPtr error = CFunctions.SmartApi_Unlock(_CppHandle, (token));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the bool the native side wrote; a failed call throws rather than returning
        /// false.
        /// </summary>
        public bool IsLocked() {
            Boolean _result;
            IntPtr error = CFunctions.SmartApi_IsLocked(_CppHandle, out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_result);
        }

        /// <summary>
        /// Takes no token, unlike Unlock.
        /// </summary>
        public void BreakLock() {
            IntPtr error = CFunctions.SmartApi_BreakLock(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// senseState goes first as a bool, followed by the interface names as a data/length pair.
        /// </summary>
        public void SetEthernetPinState(bool senseState, string[] interfaces) {
            StringArray_Struct _interfaces = new StringArray_Struct(interfaces);
            IntPtr error = CFunctions.SmartApi_SetEthernetPinState(_CppHandle, (senseState), (_interfaces.m_data), _interfaces.m_length);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// PinState is written directly into the out enum, with no struct conversion in between.
        /// </summary>
        public global::Calrito.Sda.PinState GetEthernetPinState(string name) {
            PinState _result;
            IntPtr error = CFunctions.SmartApi_GetEthernetPinState(_CppHandle, (name), out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_result);
        }

        /// <summary>
        /// Like DetectDynInterfaces but without a DoIPParameter argument; only the enum is passed.
        /// </summary>
        public global::Calrito.Sda.ModuleDyn[] DetectDynInterfacesEx(DoIPDetectionLevel doIPDetection) {
            StructArray_Struct _interfaces;
            IntPtr error = CFunctions.SmartApi_DetectDynInterfacesEx(_CppHandle, (doIPDetection), out _interfaces);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ModuleDyn_Struct.getObjectArray(_interfaces, true));
        }

        /// <summary>
        /// Asynchronous form of DetectDynInterfacesEx; the handler is built before the native call,
        /// as in every *Async method here.
        /// </summary>
        public ulong DetectDynInterfacesExAsync(DoIPDetectionLevel doIPDetection, global::Calrito.Sda.DetectDynInterfacesExCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            DetectDynInterfacesEx_Callback_Handler _callbackHandler = new DetectDynInterfacesEx_Callback_Handler(functionCallback, this);
            IntPtr error = CFunctions.SmartApi_DetectDynInterfacesEx_Async(_CppHandle, (doIPDetection), out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Like ConnectDynInterface without the DoIPParameter; only name and the bool are sent.
        /// </summary>
        public void ConnectDynInterfaceEx(string name, bool doIPDetection) {
            IntPtr error = CFunctions.SmartApi_ConnectDynInterfaceEx(_CppHandle, (name), (doIPDetection));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// All three values are forwarded as given; rights is an enum with no range check.
        /// </summary>
        public void AddUser(string username, string password, global::Calrito.Sda.UserRights rights) {
            IntPtr error = CFunctions.SmartApi_AddUser(_CppHandle, (username), (password), (rights));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Only the username crosses to the native side.
        /// </summary>
        public void RemoveUser(string username) {
            IntPtr error = CFunctions.SmartApi_RemoveUser(_CppHandle, (username));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns UserInfo objects converted from the out StructArray_Struct.
        /// </summary>
        public global::Calrito.Sda.UserInfo[] GetUsers() {
            StructArray_Struct _list;
            IntPtr error = CFunctions.SmartApi_GetUsers(_CppHandle, out _list);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (UserInfo_Struct.getObjectArray(_list, true));
        }

        /// <summary>
        /// config becomes a LogInOutConfig_Struct passed by ref, the same conversion LogIn uses.
        /// </summary>
        public void LogOut(global::Calrito.Sda.LogInOutConfig config) {
            LogInOutConfig_Struct _config = new LogInOutConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_LogOut(_CppHandle, ref _config);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Sends the current name and all new values in one call; none are optional at this level.
        /// </summary>
        public void UpdateUser(string originalUsername, string newUsername, string newPassword, global::Calrito.Sda.UserRights newRights) {
            IntPtr error = CFunctions.SmartApi_UpdateUser(_CppHandle, (originalUsername), (newUsername), (newPassword), (newRights));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the bool from the out argument.
        /// </summary>
        public bool GetServerUserManagement() {
            Boolean _value;
            IntPtr error = CFunctions.SmartApi_GetServerUserManagement(_CppHandle, out _value);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_value);
        }

        /// <summary>
        /// Sends the bool as is; the value can be read back with GetServerUserManagement.
        /// </summary>
        public void SetServerUserManagement(bool value) {
            IntPtr error = CFunctions.SmartApi_SetServerUserManagement(_CppHandle, (value));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// serverHandler is converted into a local struct passed by ref. This class keeps no
        /// reference to serverHandler after returning.
        /// </summary>
        public void RegisterServerHandler(global::Calrito.Sda.ServerHandler serverHandler) {
            ServerHandler_Struct _serverHandler = new ServerHandler_Struct(serverHandler);
            IntPtr error = CFunctions.SmartApi_RegisterServerHandler(_CppHandle, ref _serverHandler);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Takes no arguments; only native state changes.
        /// </summary>
        public void DisconnectAllClients() {
            IntPtr error = CFunctions.SmartApi_DisconnectAllClients(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the bool from the out argument. A failed native call throws instead of returning
        /// false.
        /// </summary>
        public bool TestSocketBridge(ulong socketBridgeHandle) {
            Boolean _testPassed;
            IntPtr error = CFunctions.SmartApi_TestSocketBridge(_CppHandle, (socketBridgeHandle), out _testPassed);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_testPassed);
        }

        /// <summary>
        /// config becomes a FileCopyConfig_Struct passed by ref; each result is a FileCopyResult.
        /// </summary>
        public global::Calrito.Sda.FileCopyResult[] CopyFiles(global::Calrito.Sda.FileCopyConfig config) {
            FileCopyConfig_Struct _config = new FileCopyConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_CopyFiles(_CppHandle, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FileCopyResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Same pattern as the other *Async methods, but the id variable is called _callHandle. It
        /// is set on the handler before the error check.
        /// </summary>
        public ulong CopyFilesAsync(global::Calrito.Sda.FileCopyConfig config, global::Calrito.Sda.CopyFilesCallback functionCallback) {
            UInt64 _callHandle = 0;
            //setup native callback delegate
            CopyFiles_Callback_Handler _callbackHandler = new CopyFiles_Callback_Handler(functionCallback, this);
            FileCopyConfig_Struct _config = new FileCopyConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_CopyFiles_Async(_CppHandle, ref _config, out _callHandle, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callHandle, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callHandle;
        }

        /// <summary>
        /// Directory form of CopyFiles with a DirectoryCopyConfig_Struct input.
        /// </summary>
        public global::Calrito.Sda.DirectoryCopyResult[] CopyDirectories(global::Calrito.Sda.DirectoryCopyConfig config) {
            DirectoryCopyConfig_Struct _config = new DirectoryCopyConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_CopyDirectories(_CppHandle, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (DirectoryCopyResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of CopyDirectories; its handler converts each delivery with
        /// DirectoryCopyResult_Struct.
        /// </summary>
        public ulong CopyDirectoriesAsync(global::Calrito.Sda.DirectoryCopyConfig config, global::Calrito.Sda.CopyDirectoriesCallback functionCallback) {
            UInt64 _callHandle = 0;
            //setup native callback delegate
            CopyDirectories_Callback_Handler _callbackHandler = new CopyDirectories_Callback_Handler(functionCallback, this);
            DirectoryCopyConfig_Struct _config = new DirectoryCopyConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_CopyDirectories_Async(_CppHandle, ref _config, out _callHandle, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callHandle, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callHandle;
        }

        /// <summary>
        /// file is converted and passed by ref, and the checksum is returned as the raw ulong from
        /// the out argument.
        /// </summary>
        public ulong CalculateChecksum(global::Calrito.Sda.FileInfo file) {
            FileInfo_Struct _file = new FileInfo_Struct(file);
            UInt64 _checksum;
            IntPtr error = CFunctions.SmartApi_CalculateChecksum(_CppHandle, ref _file, out _checksum);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _checksum;
        }

        /// <summary>
        /// Only the sequence name is sent; nothing is returned.
        /// </summary>
        public void RunSequence(string name) {
            IntPtr error = CFunctions.SmartApi_RunSequence(_CppHandle, (name));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// services is packed as in ExecuteService. The result is a single UnlockResult built from
        /// the out struct.
        /// </summary>
        public global::Calrito.Sda.UnlockResult UnlockVehicle(string target, global::Calrito.Sda.ServiceInput[] services) {
            StructArray_Struct _services = new StructArray_Struct();
            ServiceInput_Struct.initObjectArray(ref _services, services);
            UnlockResult_Struct _handle;
            IntPtr error = CFunctions.SmartApi_UnlockVehicle(_CppHandle, (target), ref _services, out _handle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _handle.getObject(true);
        }

        /// <summary>
        /// Forwards the ulong unchanged; this class does not track active unlocks.
        /// </summary>
        public void ReleaseVehicleUnlock(ulong unlockHandle) {
            IntPtr error = CFunctions.SmartApi_ReleaseVehicleUnlock(_CppHandle, (unlockHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void CancelSequence() {
            IntPtr error = CFunctions.SmartApi_CancelSequence(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns DeviceInfo objects converted from the out StructArray_Struct.
        /// </summary>
        public global::Calrito.Sda.DeviceInfo[] GetRegisteredDevices() {
            StructArray_Struct _devices;
            IntPtr error = CFunctions.SmartApi_GetRegisteredDevices(_CppHandle, out _devices);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (DeviceInfo_Struct.getObjectArray(_devices, true));
        }

        /// <summary>
        /// Returns one SystemInfo built with getObject(true).
        /// </summary>
        public global::Calrito.Sda.SystemInfo GetSystemInfo() {
            SystemInfo_Struct _info;
            IntPtr error = CFunctions.SmartApi_GetSystemInfo(_CppHandle, out _info);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _info.getObject(true);
        }

        /// <summary>
        /// packages is packed by UpdatePackageInfo_Struct.initObjectArray and passed by ref;
        /// nothing is returned.
        /// </summary>
        public void ApplyUpdatePackage(global::Calrito.Sda.UpdatePackageInfo[] packages) {
            StructArray_Struct _packages = new StructArray_Struct();
            UpdatePackageInfo_Struct.initObjectArray(ref _packages, packages);
            IntPtr error = CFunctions.SmartApi_ApplyUpdatePackage(_CppHandle, ref _packages);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Sends the path and the new name as given strings.
        /// </summary>
        public void RenameFile(string filePath, string newName) {
            IntPtr error = CFunctions.SmartApi_RenameFile(_CppHandle, (filePath), (newName));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Forwards the notification to the native side; no managed state changes.
        /// </summary>
        public void OnConnectionBroken() {
            IntPtr error = CFunctions.SmartApi_OnConnectionBroken(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Lists packages found at path, converted with UpdatePackageInfo_Struct.
        /// </summary>
        public global::Calrito.Sda.UpdatePackageInfo[] GetUpdatePackages(string path) {
            StructArray_Struct _packages;
            IntPtr error = CFunctions.SmartApi_GetUpdatePackages(_CppHandle, (path), out _packages);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (UpdatePackageInfo_Struct.getObjectArray(_packages, true));
        }

        /// <summary>
        /// No input beyond the handle; same converter as GetUpdatePackages.
        /// </summary>
        public global::Calrito.Sda.UpdatePackageInfo[] GetPackagesFromBroker() {
            StructArray_Struct _packages;
            IntPtr error = CFunctions.SmartApi_GetPackagesFromBroker(_CppHandle, out _packages);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (UpdatePackageInfo_Struct.getObjectArray(_packages, true));
        }

        /// <summary>
        /// getOnlyNewPackages is forwarded as a bool; the output uses the same converter as the
        /// other package listings.
        /// </summary>
        public global::Calrito.Sda.UpdatePackageInfo[] CheckUpdatesOnBroker(bool getOnlyNewPackages) {
            StructArray_Struct _packages;
            IntPtr error = CFunctions.SmartApi_CheckUpdatesOnBroker(_CppHandle, (getOnlyNewPackages), out _packages);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (UpdatePackageInfo_Struct.getObjectArray(_packages, true));
        }

        /// <summary>
        /// Packs packages like ApplyUpdatePackage and adds justDownload as a bool.
        /// </summary>
        public void AutoUpdate(global::Calrito.Sda.UpdatePackageInfo[] packages, bool justDownload) {
            StructArray_Struct _packages = new StructArray_Struct();
            UpdatePackageInfo_Struct.initObjectArray(ref _packages, packages);
            IntPtr error = CFunctions.SmartApi_AutoUpdate(_CppHandle, ref _packages, (justDownload));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Same shape as the other directory getters with a recursive flag.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo GetConfigDirectory(bool recursive) {
            DirectoryInfo_Struct _directory;
            IntPtr error = CFunctions.SmartApi_GetConfigDirectory(_CppHandle, (recursive), out _directory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _directory.getObject(true);
        }

        /// <summary>
        /// The license bytes are wrapped in a ValueArray_Struct and passed by m_data alone.
        /// </summary>
        public void SendLicense(byte[] licenseBytes) {
            ValueArray_Struct _licenseBytes = new ValueArray_Struct(licenseBytes);
            IntPtr error = CFunctions.SmartApi_SendLicense(_CppHandle, (_licenseBytes.m_data));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the ulong from the out argument; the caller keeps it for GetApiTraceContent and
        /// ReleaseApiTraceMonitor.
        /// </summary>
        public ulong CreateApiTraceMonitor() {
            UInt64 returnValue;
            IntPtr error = CFunctions.SmartApi_CreateApiTraceMonitor(_CppHandle, out returnValue);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (returnValue);
        }

        /// <summary>
        /// The two timeouts pass through unchanged, and the call blocks while the native side
        /// waits. The content is returned as raw bytes through ByteArray(true), and nothing in this
        /// class parses them.
        /// </summary>
        public byte[] GetApiTraceContent(ulong apiTraceHandle, uint timeout, uint idleTimeout) {
            ValueArray_Struct _calls = new ValueArray_Struct();
            IntPtr error = CFunctions.SmartApi_GetApiTraceContent(_CppHandle, (apiTraceHandle), (timeout), (idleTimeout), out _calls);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_calls.ByteArray(true));
        }

        /// <summary>
        /// Forwards the ulong; no managed state is released.
        /// </summary>
        public void ReleaseApiTraceMonitor(ulong apiTraceHandle) {
            IntPtr error = CFunctions.SmartApi_ReleaseApiTraceMonitor(_CppHandle, (apiTraceHandle));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the string the native side wrote for name.
        /// </summary>
        public string GetCurrentVersions(string name) {
            String_Struct _currVersions;
            IntPtr error = CFunctions.SmartApi_GetCurrentVersions(_CppHandle, (name), out _currVersions);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_currVersions.getValue());
        }

        /// <summary>
        /// Returns the string array converted from the out StringArray_Struct.
        /// </summary>
        public string[] CheckUpdateSuccess() {
            StringArray_Struct _updateSuccess;
            IntPtr error = CFunctions.SmartApi_CheckUpdateSuccess(_CppHandle, out _updateSuccess);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_updateSuccess.getValue());
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void CleanUpdateTmp() {
            IntPtr error = CFunctions.SmartApi_CleanUpdateTmp(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// configSessions is packed by FlashSessionConfig_Struct.initObjectArray and passed by ref,
        /// between target and ignorePriority. Results use the same FlashResult converter as
        /// ExecuteFlashSessions.
        /// </summary>
        public global::Calrito.Sda.FlashResult[] ExecuteFlashSessionsConfig(string target, global::Calrito.Sda.FlashSessionConfig[] configSessions, bool ignorePriority) {
            StructArray_Struct _configSessions = new StructArray_Struct();
            FlashSessionConfig_Struct.initObjectArray(ref _configSessions, configSessions);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ExecuteFlashSessionsConfig(_CppHandle, (target), ref _configSessions, (ignorePriority), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FlashResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ExecuteFlashSessionsConfig, with packing done after the handler is
        /// created.
        /// </summary>
        public ulong ExecuteFlashSessionsConfigAsync(string target, global::Calrito.Sda.FlashSessionConfig[] configSessions, bool ignorePriority, global::Calrito.Sda.ExecuteFlashSessionsConfigCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ExecuteFlashSessionsConfig_Callback_Handler _callbackHandler = new ExecuteFlashSessionsConfig_Callback_Handler(functionCallback, this);
            StructArray_Struct _configSessions = new StructArray_Struct();
            FlashSessionConfig_Struct.initObjectArray(ref _configSessions, configSessions);
            IntPtr error = CFunctions.SmartApi_ExecuteFlashSessionsConfig_Async(_CppHandle, (target), ref _configSessions, (ignorePriority), out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// names travel as a data/length pair; each result is a LoadDatabaseResult.
        /// </summary>
        public global::Calrito.Sda.LoadDatabaseResult[] LoadDatabaseFile(string[] names) {
            StringArray_Struct _names = new StringArray_Struct(names);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_LoadDatabaseFile(_CppHandle, (_names.m_data), _names.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (LoadDatabaseResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// filters is packed and config converted before the call; test is forwarded as a bool. The
        /// returned FileInfo array comes from the out struct.
        /// </summary>
        public global::Calrito.Sda.FileInfo[] CopyProjectWithFilters(global::Calrito.Sda.FileFilter[] filters, bool test, global::Calrito.Sda.FileCopyConfig config, string srcDirectory) {
            StructArray_Struct _filters = new StructArray_Struct();
            FileFilter_Struct.initObjectArray(ref _filters, filters);
            FileCopyConfig_Struct _config = new FileCopyConfig_Struct(config);
            StructArray_Struct _copiedFiles;
            IntPtr error = CFunctions.SmartApi_CopyProjectWithFilters(_CppHandle, ref _filters, (test), ref _config, (srcDirectory), out _copiedFiles);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FileInfo_Struct.getObjectArray(_copiedFiles, true));
        }

        /// <summary>
        /// timeOut is a signed int here, unlike the uint timeouts elsewhere, so negative values
        /// reach the native side unchecked. The returned bool is the out value.
        /// </summary>
        public bool ReconnectRemoteServer(int timeOut) {
            Boolean _isConnected;
            IntPtr error = CFunctions.SmartApi_ReconnectRemoteServer(_CppHandle, (timeOut), out _isConnected);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_isConnected);
        }

        /// <summary>
        /// filters is packed as in CopyProjectWithFilters; the matches come back as plain path
        /// strings.
        /// </summary>
        public string[] FilterFiles(global::Calrito.Sda.FileFilter[] filters, string srcDirectory) {
            StructArray_Struct _filters = new StructArray_Struct();
            FileFilter_Struct.initObjectArray(ref _filters, filters);
            StringArray_Struct _files;
            IntPtr error = CFunctions.SmartApi_FilterFiles(_CppHandle, ref _filters, (srcDirectory), out _files);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_files.getValue());
        }

        /// <summary>
        /// Same shape and result type as LoadDatabaseFile, but a different native entry point.
        /// </summary>
        public global::Calrito.Sda.LoadDatabaseResult[] UnloadDatabaseFile(string[] names) {
            StringArray_Struct _names = new StringArray_Struct(names);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_UnloadDatabaseFile(_CppHandle, (_names.m_data), _names.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (LoadDatabaseResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Returns DirectoryInfo objects converted from the out StructArray_Struct.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo[] GetPublicDirectories() {
            StructArray_Struct _directories;
            IntPtr error = CFunctions.SmartApi_GetPublicDirectories(_CppHandle, out _directories);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (DirectoryInfo_Struct.getObjectArray(_directories, true));
        }

        /// <summary>
        /// config becomes an UpdateVehicleConfig_Struct passed by ref; each result is an
        /// UpdateVehicleResult.
        /// </summary>
        public global::Calrito.Sda.UpdateVehicleResult[] UpdateVehicle(global::Calrito.Sda.UpdateVehicleConfig config) {
            UpdateVehicleConfig_Struct _config = new UpdateVehicleConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_UpdateVehicle(_CppHandle, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (UpdateVehicleResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of UpdateVehicle; the id is held in _callHandle.
        /// </summary>
        public ulong UpdateVehicleAsync(global::Calrito.Sda.UpdateVehicleConfig config, global::Calrito.Sda.UpdateVehicleCallback functionCallback) {
            UInt64 _callHandle = 0;
            //setup native callback delegate
            UpdateVehicle_Callback_Handler _callbackHandler = new UpdateVehicle_Callback_Handler(functionCallback, this);
            UpdateVehicleConfig_Struct _config = new UpdateVehicleConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_UpdateVehicle_Async(_CppHandle, ref _config, out _callHandle, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callHandle, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callHandle;
        }

        /// <summary>
        /// Same packing and result type as ExecuteService, but a different native entry point.
        /// </summary>
        public global::Calrito.Sda.ServiceResult[] ExecuteServiceInDefaultSession(string target, global::Calrito.Sda.ServiceInput[] services) {
            StructArray_Struct _services = new StructArray_Struct();
            ServiceInput_Struct.initObjectArray(ref _services, services);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_ExecuteServiceInDefaultSession(_CppHandle, (target), ref _services, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ServiceResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of ExecuteServiceInDefaultSession; packing happens after the handler
        /// exists.
        /// </summary>
        public ulong ExecuteServiceInDefaultSessionAsync(string target, global::Calrito.Sda.ServiceInput[] services, global::Calrito.Sda.ExecuteServiceInDefaultSessionCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ExecuteServiceInDefaultSession_Callback_Handler _callbackHandler = new ExecuteServiceInDefaultSession_Callback_Handler(functionCallback, this);
            StructArray_Struct _services = new StructArray_Struct();
            ServiceInput_Struct.initObjectArray(ref _services, services);
            IntPtr error = CFunctions.SmartApi_ExecuteServiceInDefaultSession_Async(_CppHandle, (target), ref _services, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// targets travels as a data/length pair; each result is a TargetStatus.
        /// </summary>
        public global::Calrito.Sda.TargetStatus[] GetTargetStatus(string[] targets) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            StructArray_Struct _result;
            IntPtr error = CFunctions.SmartApi_GetTargetStatus(_CppHandle, (_targets.m_data), _targets.m_length, out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (TargetStatus_Struct.getObjectArray(_result, true));
        }

        /// <summary>
        /// modules travels as a data/length pair; each result is a PhysicalLinksOnModule.
        /// </summary>
        public global::Calrito.Sda.PhysicalLinksOnModule[] GetPhysicalLinks(string[] modules) {
            StringArray_Struct _modules = new StringArray_Struct(modules);
            StructArray_Struct _moduleLinks;
            IntPtr error = CFunctions.SmartApi_GetPhysicalLinks(_CppHandle, (_modules.m_data), _modules.m_length, out _moduleLinks);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (PhysicalLinksOnModule_Struct.getObjectArray(_moduleLinks, true));
        }

        /// <summary>
        /// moduleLinks is packed and passed by ref. The return value is a separately converted
        /// array from the out struct, not the caller's input.
        /// </summary>
        public global::Calrito.Sda.PhysicalLinksOnModule[] SetPhysicalLinks(global::Calrito.Sda.PhysicalLinksOnModule[] moduleLinks) {
            StructArray_Struct _moduleLinks = new StructArray_Struct();
            PhysicalLinksOnModule_Struct.initObjectArray(ref _moduleLinks, moduleLinks);
            StructArray_Struct _result;
            IntPtr error = CFunctions.SmartApi_SetPhysicalLinks(_CppHandle, ref _moduleLinks, out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (PhysicalLinksOnModule_Struct.getObjectArray(_result, true));
        }

        /// <summary>
        /// Returns the out bool. A non-zero error throws first, so false is returned only when the
        /// native call itself succeeded.
        /// </summary>
        public bool MoveFile(string src, string dest) {
            Boolean _success;
            IntPtr error = CFunctions.SmartApi_MoveFile(_CppHandle, (src), (dest), out _success);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_success);
        }

        /// <summary>
        /// Same bool-or-throw behaviour as MoveFile.
        /// </summary>
        public bool MoveDirectory(string src, string dest) {
            Boolean _success;
            IntPtr error = CFunctions.SmartApi_MoveDirectory(_CppHandle, (src), (dest), out _success);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_success);
        }

        /// <summary>
        /// Returns the out bool; no managed file-system check is made.
        /// </summary>
        public bool PathExists(string path) {
            Boolean _exists;
            IntPtr error = CFunctions.SmartApi_PathExists(_CppHandle, (path), out _exists);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_exists);
        }

        /// <summary>
        /// Returns the string the native side resolved; nothing is resolved in managed code.
        /// </summary>
        public string ResolvePath(string filepath) {
            String_Struct _result;
            IntPtr error = CFunctions.SmartApi_ResolvePath(_CppHandle, (filepath), out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_result.getValue());
        }

        /// <summary>
        /// quickTestResults is packed by QuickTestResult_Struct.initObjectArray, and one
        /// VehicleData comes back.
        /// </summary>
        public global::Calrito.Sda.VehicleData GetVehicleData(global::Calrito.Sda.QuickTestResult[] quickTestResults) {
            StructArray_Struct _quickTestResults = new StructArray_Struct();
            QuickTestResult_Struct.initObjectArray(ref _quickTestResults, quickTestResults);
            VehicleData_Struct _vehicleData;
            IntPtr error = CFunctions.SmartApi_GetVehicleData(_CppHandle, ref _quickTestResults, out _vehicleData);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _vehicleData.getObject(true);
        }

        /// <summary>
        /// names travels as a data/length pair; each result is a ProjectDetails.
        /// </summary>
        public global::Calrito.Sda.ProjectDetails[] GetProjectsDetails(string[] names) {
            StringArray_Struct _names = new StringArray_Struct(names);
            StructArray_Struct _projects;
            IntPtr error = CFunctions.SmartApi_GetProjectsDetails(_CppHandle, (_names.m_data), _names.m_length, out _projects);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ProjectDetails_Struct.getObjectArray(_projects, true));
        }

        /// <summary>
        /// configuration becomes an UploadReportConfiguration_Struct passed by ref after the file
        /// name.
        /// </summary>
        public void UploadReport(string fileName, global::Calrito.Sda.UploadReportConfiguration configuration) {
            UploadReportConfiguration_Struct _configuration = new UploadReportConfiguration_Struct(configuration);
            IntPtr error = CFunctions.SmartApi_UploadReport(_CppHandle, (fileName), ref _configuration);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// files travels as a data/length pair; each result is a FileReferenceResult.
        /// </summary>
        public global::Calrito.Sda.FileReferenceResult[] GetFileReferences(string[] files) {
            StringArray_Struct _files = new StringArray_Struct(files);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_GetFileReferences(_CppHandle, (_files.m_data), _files.m_length, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (FileReferenceResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Forwards the notification; no managed state changes.
        /// </summary>
        public void OnConnectionClosed() {
            IntPtr error = CFunctions.SmartApi_OnConnectionClosed(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the out bool.
        /// </summary>
        public bool OpenTerminal() {
            Boolean _open;
            IntPtr error = CFunctions.SmartApi_OpenTerminal(_CppHandle, out _open);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_open);
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void CloseTerminal() {
            IntPtr error = CFunctions.SmartApi_CloseTerminal(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the out bool; the check is done on the native side.
        /// </summary>
        public bool IsDirectory(string path) {
            Boolean _exists;
            IntPtr error = CFunctions.SmartApi_IsDirectory(_CppHandle, (path), out _exists);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_exists);
        }

        /// <summary>
        /// path and recursive pass through unchanged; one DirectoryInfo comes back.
        /// </summary>
        public global::Calrito.Sda.DirectoryInfo GetDirectoryInfo(string path, bool recursive) {
            DirectoryInfo_Struct _directory;
            IntPtr error = CFunctions.SmartApi_GetDirectoryInfo(_CppHandle, (path), (recursive), out _directory);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _directory.getObject(true);
        }

        /// <summary>
        /// Returns one FileInfo for path, built with getObject(true).
        /// </summary>
        public global::Calrito.Sda.FileInfo GetFileInfo(string path) {
            FileInfo_Struct _file;
            IntPtr error = CFunctions.SmartApi_GetFileInfo(_CppHandle, (path), out _file);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _file.getObject(true);
        }

        /// <summary>
        /// Counterpart of IsDirectory with the same bool-or-throw behaviour.
        /// </summary>
        public bool IsFile(string path) {
            Boolean _exists;
            IntPtr error = CFunctions.SmartApi_IsFile(_CppHandle, (path), out _exists);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_exists);
        }

        /// <summary>
        /// Returns one WLanSignalData for the named interface.
        /// </summary>
        public global::Calrito.Sda.WLanSignalData GetWLanSignalData(string name) {
            WLanSignalData_Struct _wlanData;
            IntPtr error = CFunctions.SmartApi_GetWLanSignalData(_CppHandle, (name), out _wlanData);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _wlanData.getObject(true);
        }

        /// <summary>
        /// Takes no input and returns SdaError values converted from an out array. These are
        /// separate from the exception thrown for a non-zero call error.
        /// </summary>
        public global::Calrito.Sda.SdaError[] ClearDoIPEcuCollection() {
            StructArray_Struct _assumedResults;
            IntPtr error = CFunctions.SmartApi_ClearDoIPEcuCollection(_CppHandle, out _assumedResults);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (SdaError_Struct.getObjectArray(_assumedResults, true));
        }

        /// <summary>
        /// The url string is forwarded as is; no managed validation is done.
        /// </summary>
        public void SetBrokerUrl(string url) {
            IntPtr error = CFunctions.SmartApi_SetBrokerUrl(_CppHandle, (url));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// config becomes a PathCopyConfig_Struct passed by ref; each result is a PathCopyResult.
        /// </summary>
        public global::Calrito.Sda.PathCopyResult[] CopyPath(global::Calrito.Sda.PathCopyConfig config) {
            PathCopyConfig_Struct _config = new PathCopyConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_CopyPath(_CppHandle, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (PathCopyResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of CopyPath; its handler converts each delivery with
        /// PathCopyResult_Struct.
        /// </summary>
        public ulong CopyPathAsync(global::Calrito.Sda.PathCopyConfig config, global::Calrito.Sda.CopyPathCallback functionCallback) {
            UInt64 _callHandle = 0;
            //setup native callback delegate
            CopyPath_Callback_Handler _callbackHandler = new CopyPath_Callback_Handler(functionCallback, this);
            PathCopyConfig_Struct _config = new PathCopyConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_CopyPath_Async(_CppHandle, ref _config, out _callHandle, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callHandle, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callHandle;
        }

        /// <summary>
        /// clientId is sent as is; the returned bool is the out value.
        /// </summary>
        public bool ThirdPartyLogin(string clientId) {
            Boolean _connected;
            IntPtr error = CFunctions.SmartApi_ThirdPartyLogin(_CppHandle, (clientId), out _connected);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_connected);
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void ClearUpdatePackages() {
            IntPtr error = CFunctions.SmartApi_ClearUpdatePackages(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Returns the url string the native side wrote for clientId.
        /// </summary>
        public string GetThirdPartyLoginUrl(string clientId) {
            String_Struct _url;
            IntPtr error = CFunctions.SmartApi_GetThirdPartyLoginUrl(_CppHandle, (clientId), out _url);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_url.getValue());
        }

        /// <summary>
        /// name is sent as a string and files as a data/length pair.
        /// </summary>
        public void SelectDynamicProject(string name, string[] files) {
            StringArray_Struct _files = new StringArray_Struct(files);
            IntPtr error = CFunctions.SmartApi_SelectDynamicProject(_CppHandle, (name), (_files.m_data), _files.m_length);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// All four strings are forwarded unchanged; the certificate comes back as a string.
        /// </summary>
        public string GetCertificateByPublicKey(string clientId, string publicKey, string partNr, string aki) {
            String_Struct _certificate;
            IntPtr error = CFunctions.SmartApi_GetCertificateByPublicKey(_CppHandle, (clientId), (publicKey), (partNr), (aki), out _certificate);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_certificate.getValue());
        }

        /// <summary>
        /// Six strings are forwarded in the order given; the resulting certificate is a string.
        /// </summary>
        public string CreateCertificateFromCSR(string clientId, string cSR, string partNr, string aki, string comment, string hardwarePartNumber) {
            String_Struct _certificate;
            IntPtr error = CFunctions.SmartApi_CreateCertificateFromCSR(_CppHandle, (clientId), (cSR), (partNr), (aki), (comment), (hardwarePartNumber), out _certificate);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_certificate.getValue());
        }

        /// <summary>
        /// The three strings go through unchanged; the chain comes back as a string array.
        /// </summary>
        public string[] GetCertificateChainById(string clientId, string externalId, string ski) {
            StringArray_Struct _certificates;
            IntPtr error = CFunctions.SmartApi_GetCertificateChainById(_CppHandle, (clientId), (externalId), (ski), out _certificates);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_certificates.getValue());
        }

        /// <summary>
        /// criteria is an enum passed without conversion; the EcuOrder is built from the out
        /// struct.
        /// </summary>
        public global::Calrito.Sda.EcuOrder CreateDefaultECUOrder(global::Calrito.Sda.EcuOrderCriteria criteria) {
            EcuOrder_Struct _order;
            IntPtr error = CFunctions.SmartApi_CreateDefaultECUOrder(_CppHandle, (criteria), out _order);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _order.getObject(true);
        }

        /// <summary>
        /// The content and the file name are both sent as strings, followed by target and
        /// forceFlag.
        /// </summary>
        public global::Calrito.Sda.WriteCodingResult[] WriteCodingFile(string codingFileContent, string codingFile, string target, bool forceFlag) {
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_WriteCodingFile(_CppHandle, (codingFileContent), (codingFile), (target), (forceFlag), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (WriteCodingResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of WriteCodingFile; its parameters are capitalized differently but go
        /// in the same order.
        /// </summary>
        public ulong WriteCodingFileAsync(string CodingFileContent, string CodingFile, string target, bool forceFlag, global::Calrito.Sda.WriteCodingFileCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            WriteCodingFile_Callback_Handler _callbackHandler = new WriteCodingFile_Callback_Handler(functionCallback, this);
            IntPtr error = CFunctions.SmartApi_WriteCodingFile_Async(_CppHandle, (CodingFileContent), (CodingFile), (target), (forceFlag), out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// ecuOrder is converted and passed by ref before path; nothing is returned.
        /// </summary>
        public void WriteEcuOrder(global::Calrito.Sda.EcuOrder ecuOrder, string path) {
            EcuOrder_Struct _ecuOrder = new EcuOrder_Struct(ecuOrder);
            IntPtr error = CFunctions.SmartApi_WriteEcuOrder(_CppHandle, ref _ecuOrder, (path));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// The three inputs pass through unchanged; the path comes back as a string.
        /// </summary>
        public string GetEcuOrderFilePath(string project, string vit, bool isFlashCoding) {
            String_Struct _path;
            IntPtr error = CFunctions.SmartApi_GetEcuOrderFilePath(_CppHandle, (project), (vit), (isFlashCoding), out _path);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_path.getValue());
        }

        /// <summary>
        /// vehicleUpdateConfig becomes a VehicleUpdateConfig_Struct passed by ref. It uses the same
        /// result converter as UpdateVehicle.
        /// </summary>
        public global::Calrito.Sda.UpdateVehicleResult[] PerformVehicleUpdate(global::Calrito.Sda.VehicleUpdateConfig vehicleUpdateConfig) {
            VehicleUpdateConfig_Struct _vehicleUpdateConfig = new VehicleUpdateConfig_Struct(vehicleUpdateConfig);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_PerformVehicleUpdate(_CppHandle, ref _vehicleUpdateConfig, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (UpdateVehicleResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of PerformVehicleUpdate; its handler converts deliveries with
        /// UpdateVehicleResult_Struct.
        /// </summary>
        public ulong PerformVehicleUpdateAsync(global::Calrito.Sda.VehicleUpdateConfig vehicleUpdateConfig, global::Calrito.Sda.PerformVehicleUpdateCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            PerformVehicleUpdate_Callback_Handler _callbackHandler = new PerformVehicleUpdate_Callback_Handler(functionCallback, this);
            VehicleUpdateConfig_Struct _vehicleUpdateConfig = new VehicleUpdateConfig_Struct(vehicleUpdateConfig);
            IntPtr error = CFunctions.SmartApi_PerformVehicleUpdate_Async(_CppHandle, ref _vehicleUpdateConfig, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Uses the same ValueArray_Struct wrapping as CancelAsyncCalls but calls a different
        /// native entry point.
        /// </summary>
        public void TriggerAsyncCancels(ulong[] callHandles) {
            ValueArray_Struct _callHandles = new ValueArray_Struct(callHandles);
            IntPtr error = CFunctions.SmartApi_TriggerAsyncCancels(_CppHandle, (_callHandles.m_data));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// config becomes an ExecuteSequenceConfig_Struct passed by ref; the results use the
        /// ServiceResult converter.
        /// </summary>
        public global::Calrito.Sda.ServiceResult[] ExecuteSequence(global::Calrito.Sda.ExecuteSequenceConfig config) {
            ExecuteSequenceConfig_Struct _config = new ExecuteSequenceConfig_Struct(config);
            StructArray_Struct _result;
            IntPtr error = CFunctions.SmartApi_ExecuteSequence(_CppHandle, ref _config, out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ServiceResult_Struct.getObjectArray(_result, true));
        }

        /// <summary>
        /// Asynchronous form of ExecuteSequence, with the id held in _callHandle.
        /// </summary>
        public ulong ExecuteSequenceAsync(global::Calrito.Sda.ExecuteSequenceConfig config, global::Calrito.Sda.ExecuteSequenceCallback functionCallback) {
            UInt64 _callHandle = 0;
            //setup native callback delegate
            ExecuteSequence_Callback_Handler _callbackHandler = new ExecuteSequence_Callback_Handler(functionCallback, this);
            ExecuteSequenceConfig_Struct _config = new ExecuteSequenceConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_ExecuteSequence_Async(_CppHandle, ref _config, out _callHandle, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callHandle, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callHandle;
        }

        /// <summary>
        /// Both strings are forwarded as given.
        /// </summary>
        public void AddPublicDirectory(string name, string path) {
            IntPtr error = CFunctions.SmartApi_AddPublicDirectory(_CppHandle, (name), (path));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// results is packed by UpdateVehicleResult_Struct.initObjectArray, and reportConfig is
        /// converted. Both are passed by ref, and the file path comes back as a string.
        /// </summary>
        public string CreateVehicleUpdateReport(global::Calrito.Sda.UpdateVehicleResult[] results, VehicleReportConfig reportConfig) {
            StructArray_Struct _results = new StructArray_Struct();
            UpdateVehicleResult_Struct.initObjectArray(ref _results, results);
            VehicleReportConfig_Struct _reportConfig = new VehicleReportConfig_Struct(reportConfig);
            String_Struct _filePath;
            IntPtr error = CFunctions.SmartApi_CreateVehicleUpdateReport(_CppHandle, ref _results, ref _reportConfig, out _filePath);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (_filePath.getValue());
        }

        /// <summary>
        /// config is converted and passed by ref; one ParameterInfo is returned, unlike the
        /// array-returning *Infos calls.
        /// </summary>
        public global::Calrito.Sda.ParameterInfo GetParameterInfo(global::Calrito.Sda.ParameterInfoConfig config) {
            ParameterInfoConfig_Struct _config = new ParameterInfoConfig_Struct(config);
            ParameterInfo_Struct _information;
            IntPtr error = CFunctions.SmartApi_GetParameterInfo(_CppHandle, ref _config, out _information);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _information.getObject(true);
        }

        /// <summary>
        /// config becomes an EcuConfigurationConfig_Struct passed by ref; each result is a
        /// ConfigRecord.
        /// </summary>
        public global::Calrito.Sda.ConfigRecord[] PerformEcuConfiguration(global::Calrito.Sda.EcuConfigurationConfig config) {
            EcuConfigurationConfig_Struct _config = new EcuConfigurationConfig_Struct(config);
            StructArray_Struct _results;
            IntPtr error = CFunctions.SmartApi_PerformEcuConfiguration(_CppHandle, ref _config, out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ConfigRecord_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Asynchronous form of PerformEcuConfiguration; its handler converts deliveries with
        /// ConfigRecord_Struct.
        /// </summary>
        public ulong PerformEcuConfigurationAsync(global::Calrito.Sda.EcuConfigurationConfig config, global::Calrito.Sda.PerformEcuConfigurationCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            PerformEcuConfiguration_Callback_Handler _callbackHandler = new PerformEcuConfiguration_Callback_Handler(functionCallback, this);
            EcuConfigurationConfig_Struct _config = new EcuConfigurationConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_PerformEcuConfiguration_Async(_CppHandle, ref _config, out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// dtcs goes to the native function as a count-prefixed block (CFunctions.CopyArray).
        /// </summary>
        public global::Calrito.Sda.ClearDtcResult[] ClearSpecificDtcs(string target, uint[] dtcs) {
            StructArray_Struct _results;
            // The block from CopyArray is built inline as an argument, so no local variable refers
            // to it.
            IntPtr error = CFunctions.SmartApi_ClearSpecificDtcs(_CppHandle, (target), CFunctions.CopyArray(dtcs), out _results);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return (ClearDtcResult_Struct.getObjectArray(_results, true));
        }

        /// <summary>
        /// Non-blocking form of ClearSpecificDtcs. dtcs is handed to the native call as a
        /// count-prefixed block here too.
        /// </summary>
        public ulong ClearSpecificDtcsAsync(string target, uint[] dtcs, global::Calrito.Sda.ClearSpecificDtcsCallback functionCallback) {
            UInt64 _callId = 0;
            //setup native callback delegate
            ClearSpecificDtcs_Callback_Handler _callbackHandler = new ClearSpecificDtcs_Callback_Handler(functionCallback, this);
            // The handler is built before CopyArray runs, and the id is set on it before the error
            // check, as in the other *Async methods.
            IntPtr error = CFunctions.SmartApi_ClearSpecificDtcs_Async(_CppHandle, (target), CFunctions.CopyArray(dtcs), out _callId, _callbackHandler.NativeCallback);
            _callbackHandler.SetCallId(_callId, this);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _callId;
        }

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        public void StartSOVDServer() {
            IntPtr error = CFunctions.SmartApi_StartSOVDServer(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// Counterpart of StartSOVDServer.
        /// </summary>
        public void StopSOVDServer() {
            IntPtr error = CFunctions.SmartApi_StopSOVDServer(_CppHandle);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// config is converted with LogInOutConfig_Struct, the same conversion LogOut uses.
        /// </summary>
        public void LogIn(global::Calrito.Sda.LogInOutConfig config) {
            LogInOutConfig_Struct _config = new LogInOutConfig_Struct(config);
            IntPtr error = CFunctions.SmartApi_LogIn(_CppHandle, ref _config);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// The VehicleUpdateConfig returned here has the type PerformVehicleUpdate takes as input.
        /// </summary>
        public global::Calrito.Sda.VehicleUpdateConfig CreateVehicleUpdateConfig(CreateVehicleUpdateConfigConfig config) {
            CreateVehicleUpdateConfigConfig_Struct _config = new CreateVehicleUpdateConfigConfig_Struct(config);
            VehicleUpdateConfig_Struct _vehicleUpdateConfig;
            IntPtr error = CFunctions.SmartApi_CreateVehicleUpdateConfig(_CppHandle, ref _config, out _vehicleUpdateConfig);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _vehicleUpdateConfig.getObject(true);
        }

        /// <summary>
        /// The bool is forwarded unchanged.
        /// </summary>
        public void EnablePrivateMode(bool enable) {
            IntPtr error = CFunctions.SmartApi_EnablePrivateMode(_CppHandle, (enable));
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// <summary>
        /// config becomes a LinkConfig_Struct passed by ref; the added target comes back through
        /// Target_Struct.
        /// </summary>
        public global::Calrito.Sda.Target AddTarget(LinkConfig config) {
            LinkConfig_Struct _config = new LinkConfig_Struct(config);
            Target_Struct _result;
            IntPtr error = CFunctions.SmartApi_AddTarget(_CppHandle, ref _config, out _result);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
            return _result.getObject(true);
        }

        /// <summary>
        /// targets travels as a data/length pair; nothing is returned.
        /// </summary>
        public void RemoveTargets(string[] targets) {
            StringArray_Struct _targets = new StringArray_Struct(targets);
            IntPtr error = CFunctions.SmartApi_RemoveTargets(_CppHandle, (_targets.m_data), _targets.m_length);
            if (error != IntPtr.Zero) {
                throw CFunctions.createException(error);
            }
        }

        /// Get all project configurations from the server
        /// @return project configurations
        public global::Calrito.Sda.ProjectConfig[] ProjectConfigurations {
            // Each read makes a native call and converts a fresh array.
            get {
                StructArray_Struct _configs;
                IntPtr error = CFunctions.SmartApi_GetProjectConfigurations(_CppHandle, out _configs);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (ProjectConfig_Struct.getObjectArray(_configs, true));
            }
        }
        /// current status of the API
        public global::Calrito.Sda.ApiState State {
            // ApiState is written directly into the out enum without struct conversion; each read
            // queries the native side again.
            get {
                ApiState _state;
                IntPtr error = CFunctions.SmartApi_GetState(_CppHandle, out _state);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_state);
            }
        }
        /// version of Smart API
        public string Version {
            // Read-only; every access calls the native side.
            get {
                String_Struct _version;
                IntPtr error = CFunctions.SmartApi_GetVersion(_CppHandle, out _version);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_version.getValue());
            }
        }
        /// current selected project
        public string SelectedProject {
            // Reads with one native call and converts through getValue.
            get {
                String_Struct _project;
                IntPtr error = CFunctions.SmartApi_GetSelectedProject(_CppHandle, out _project);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_project.getValue());
            }
            // value is passed straight to the native setter; a later read goes back to the native
            // side rather than returning this value from memory.
            set {
                IntPtr error = CFunctions.SmartApi_SetSelectedProject(_CppHandle, value);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// configuration of the API
        public global::Calrito.Sda.SmartApiConfig Configuration {
            // Getter and setter use separate native entry points; the getter converts with
            // getObject(true).
            get {
                SmartApiConfig_Struct _config;
                IntPtr error = CFunctions.SmartApi_GetConfiguration(_CppHandle, out _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _config.getObject(true);
            }
            // value is converted into a SmartApiConfig_Struct passed by ref, and nothing is read
            // back afterwards.
            set {
                SmartApiConfig_Struct _config = new SmartApiConfig_Struct(value);
                IntPtr error = CFunctions.SmartApi_SetConfiguration(_CppHandle, ref _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// server settings
        public global::Calrito.Sda.ServerSettings ServerSettings {
            // Read-only; there is no setter in this class.
            get {
                ServerSettings_Struct _settings;
                IntPtr error = CFunctions.SmartApi_GetServerSettings(_CppHandle, out _settings);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _settings.getObject(true);
            }
        }
        /// Vehicle information that has been selected from the VehicleInformationBrokers by Smart-Diagnostic
        /// Only valid for Project Dynamic
        public string SelectedVehicleInformation {
            // Reads through getValue after a zero error.
            get {
                String_Struct _vin;
                IntPtr error = CFunctions.SmartApi_GetSelectedVehicleInformation(_CppHandle, out _vin);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_vin.getValue());
            }
            // value is forwarded as given; no managed check is made.
            set {
                IntPtr error = CFunctions.SmartApi_SetSelectedVehicleInformation(_CppHandle, value);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// Get all targets on all connected vehicles/modules
        /// @return structure list with all available target/ECU information
        public global::Calrito.Sda.Target[] Targets {
            // Returns all targets with no filter, unlike GetFilteredTargets.
            get {
                StructArray_Struct _targets;
                IntPtr error = CFunctions.SmartApi_GetTargets(_CppHandle, out _targets);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (Target_Struct.getObjectArray(_targets, true));
            }
        }
        /// Provides information about the process
        public global::Calrito.Sda.SdaStatus ProcessInfo {
            // Each read builds a new SdaStatus from the out struct.
            get {
                SdaStatus_Struct _status;
                IntPtr error = CFunctions.SmartApi_GetProcessInfo(_CppHandle, out _status);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _status.getObject(true);
            }
        }
        /// counter and information about the transmitted bytes
        public global::Calrito.Sda.TransmissionValues TransmissionInfo {
            // Each access calls the native side, so two reads can return different counters.
            get {
                TransmissionValues_Struct _transmission;
                IntPtr error = CFunctions.SmartApi_GetTransmissionInfo(_CppHandle, out _transmission);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _transmission.getObject(true);
            }
        }
        /// returns the connection handle
        public ulong Handle {
            // This is a ulong the native side reports, separate from the _CppHandle IntPtr this
            // class holds.
            get {
                UInt64 _handle;
                IntPtr error = CFunctions.SmartApi_GetHandle(_CppHandle, out _handle);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_handle);
            }
        }
        /// configuration of DoIP
        public global::Calrito.Sda.DtsConfig DtsConfiguration {
            // The getter converts the out struct with getObject(true); the setter below uses a
            // separate native call.
            get {
                DtsConfig_Struct _config;
                IntPtr error = CFunctions.SmartApi_GetDtsConfiguration(_CppHandle, out _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _config.getObject(true);
            }
            // value is converted into a DtsConfig_Struct passed by ref. SaveDtsConfiguration is a
            // separate call.
            set {
                DtsConfig_Struct _config = new DtsConfig_Struct(value);
                IntPtr error = CFunctions.SmartApi_SetDtsConfiguration(_CppHandle, ref _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// interface configuration
        public global::Calrito.Sda.InterfaceConfiguration InterfaceConfiguration {
            // Getter and setter each make a native call, with no caching between them.
            get {
                InterfaceConfiguration_Struct _config;
                IntPtr error = CFunctions.SmartApi_GetInterfaceConfiguration(_CppHandle, out _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _config.getObject(true);
            }
            // value is converted into an InterfaceConfiguration_Struct passed by ref;
            // SaveInterfaceConfiguration is a separate call.
            set {
                InterfaceConfiguration_Struct _config = new InterfaceConfiguration_Struct(value);
                IntPtr error = CFunctions.SmartApi_SetInterfaceConfiguration(_CppHandle, ref _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// get all available monitoring links
        public string[] MonitoringLinks {
            // Returns link names as a string array converted from the out StringArray_Struct.
            get {
                StringArray_Struct _links;
                IntPtr error = CFunctions.SmartApi_GetMonitoringLinks(_CppHandle, out _links);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_links.getValue());
            }
        }
        /// list of global protocol parameter sets
        public global::Calrito.Sda.GlobalProtocolParameterSet[] GlobalProtocolParameterSets {
            // Each read converts a fresh array from the native side.
            get {
                StructArray_Struct _parameterSets;
                IntPtr error = CFunctions.SmartApi_GetGlobalProtocolParameterSets(_CppHandle, out _parameterSets);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (GlobalProtocolParameterSet_Struct.getObjectArray(_parameterSets, true));
            }
            // value is packed by GlobalProtocolParameterSet_Struct.initObjectArray and passed by
            // ref.
            set {
                StructArray_Struct _parameterSets = new StructArray_Struct();
                GlobalProtocolParameterSet_Struct.initObjectArray(ref _parameterSets, value);
                IntPtr error = CFunctions.SmartApi_SetGlobalProtocolParameterSets(_CppHandle, ref _parameterSets);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// Provides information about the process
        public global::Calrito.Sda.SystemStatus StatusInfo {
            // Each read returns a new SystemStatus built from the out struct.
            get {
                SystemStatus_Struct _status;
                IntPtr error = CFunctions.SmartApi_GetStatusInfo(_CppHandle, out _status);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _status.getObject(true);
            }
        }
        /// list of session target filters
        public global::Calrito.Sda.TargetFilter[] SessionTargetFilters {
            // The getter and the setter use the same TargetFilter_Struct converter as
            // GetFilteredTargets.
            get {
                StructArray_Struct _filters;
                IntPtr error = CFunctions.SmartApi_GetSessionTargetFilters(_CppHandle, out _filters);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (TargetFilter_Struct.getObjectArray(_filters, true));
            }
            // value is packed through ref into a new StructArray_Struct before the native call.
            set {
                StructArray_Struct _filters = new StructArray_Struct();
                TargetFilter_Struct.initObjectArray(ref _filters, value);
                IntPtr error = CFunctions.SmartApi_SetSessionTargetFilters(_CppHandle, ref _filters);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// list of supported interfaces
        public global::Calrito.Sda.InterfaceInformation[] SupportedInterfaces {
            // Read-only list converted with InterfaceInformation_Struct.
            get {
                StructArray_Struct _modules;
                IntPtr error = CFunctions.SmartApi_GetSupportedInterfaces(_CppHandle, out _modules);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (InterfaceInformation_Struct.getObjectArray(_modules, true));
            }
        }
        /// list of supported providers
        public global::Calrito.Sda.InterfaceProviderDyn[] InterfaceProviders {
            // Each read converts a fresh array with InterfaceProviderDyn_Struct.
            get {
                StructArray_Struct _providers;
                IntPtr error = CFunctions.SmartApi_GetInterfaceProviders(_CppHandle, out _providers);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (InterfaceProviderDyn_Struct.getObjectArray(_providers, true));
            }
            // value is packed through initObjectArray and passed by ref, replacing what the native
            // side holds only if the call succeeds.
            set {
                StructArray_Struct _providers = new StructArray_Struct();
                InterfaceProviderDyn_Struct.initObjectArray(ref _providers, value);
                IntPtr error = CFunctions.SmartApi_SetInterfaceProviders(_CppHandle, ref _providers);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// directory where the debug traces have been written
        public string CurrentDebugTraceDirectory {
            // Read-only string converted with getValue.
            get {
                String_Struct _directory;
                IntPtr error = CFunctions.SmartApi_GetCurrentDebugTraceDirectory(_CppHandle, out _directory);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_directory.getValue());
            }
        }
        /// configuration of server using this API
        public global::Calrito.Sda.SmartApiServerConfig ServerConfiguration {
            // Read-only; each access builds a new SmartApiServerConfig.
            get {
                SmartApiServerConfig_Struct _config;
                IntPtr error = CFunctions.SmartApi_GetServerConfiguration(_CppHandle, out _config);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _config.getObject(true);
            }
        }
        /// duration of the last UnlockVehicle asynchronous call in milliseconds
        public ulong CallDuration {
            // Returns the raw ulong from the out argument.
            get {
                UInt64 _duration;
                IntPtr error = CFunctions.SmartApi_GetCallDuration(_CppHandle, out _duration);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return (_duration);
            }
        }
        /// statustext in startscreen and logfile
        public string StatusText {
            // Set-only property; there is no getter in this class.
            set {
                IntPtr error = CFunctions.SmartApi_SetStatusText(_CppHandle, value);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
            }
        }
        /// default parameters for DoIP.
        public global::Calrito.Sda.DoIPParameter DefaultDoIPParameter {
            // Read-only; each access builds a new DoIPParameter from the out struct.
            get {
                DoIPParameter_Struct _doIPParameter;
                IntPtr error = CFunctions.SmartApi_GetDefaultDoIPParameter(_CppHandle, out _doIPParameter);
                if (error != IntPtr.Zero) {
                    throw CFunctions.createException(error);
                }
                return _doIPParameter.getObject(true);
            }
        }
        /// <summary>
        /// Runs on the finalizer thread at most once per instance. It unregisters the pointer from
        /// ObjectMapper, which releases the native object unless a newer wrapper of the handle
        /// lives, and clears the field. The zero check keeps the block from running for a handle
        /// that is already cleared.
        /// </summary>
        ~SmartApiImpl() {
            if (_CppHandle != IntPtr.Zero) {
                ObjectMapper.unregisterObject(_CppHandle);
                _CppHandle = IntPtr.Zero;
            }
        }


        /// <summary>
        /// Bridges native callbacks for IdentifyAllTargetsAsync. It wraps CppCallback in an
        /// AsyncCallbackDelegate, exposes the delegate's unmanaged pointer through NativeCallback,
        /// and forwards each native call to the user's IdentifyAllTargetsCallback.
        /// </summary>
        internal class IdentifyAllTargets_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.IdentifyAllTargetsCallback _FunctionCallBack;
            /// <summary>
            /// Holds the delegate whose unmanaged pointer goes to native code. The pointer alone
            /// does not keep the delegate alive, so this field has to remain reachable while native
            /// code may still call through it.
            /// </summary>
            private CFunctions.AsyncCallbackDelegate _Delegate;
            /// <summary>
            /// Computed once in the constructor, so every read of NativeCallback returns the same
            /// pointer.
            /// </summary>
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// outerCallback is passed to CallBackHandler and also kept in _FunctionCallBack.
            /// _CallingInstance is set here, and the Async method passes the same instance again
            /// through SetCallId.
            /// </summary>
            internal IdentifyAllTargets_Callback_Handler(global::Calrito.Sda.IdentifyAllTargetsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                // The delegate must be created before GetFunctionPointerForDelegate on the next
                // line, which needs a live delegate instance.
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                // Marshal.GetFunctionPointerForDelegate gives the pointer native code calls; it
                // stays valid only while _Delegate is not collected.
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            /// <summary>
            /// Read by IdentifyAllTargetsAsync and passed as the last argument of the native call.
            /// </summary>
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Called from native code with the call id, a ref results array, a native error
            /// pointer and the finished flag. It converts the results with false, unlike the
            /// synchronous methods, and turns a non-zero callError into an SdaError through
            /// PtrToStructure; a zero pointer yields a null error.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                // The user callback runs before OnFinished. If it throws, this method leaves
                // before reaching OnFinished.
                _FunctionCallBack.Invoke(VariantIdentResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                // A call with finished false only delivers data; OnFinished runs solely on a call
                // whose finished flag is true.
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Same bridging as the IdentifyAllTargets handler, but for ReadIdentificationValuesAsync,
        /// with results converted through IdentValuesResult_Struct.
        /// </summary>
        internal class ReadIdentificationValues_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ReadIdentificationValuesCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// outerCallback goes to both the base constructor and _FunctionCallBack; the delegate
            /// and its pointer are created once per handler.
            /// </summary>
            internal ReadIdentificationValues_Callback_Handler(global::Calrito.Sda.ReadIdentificationValuesCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts results with IdentValuesResult_Struct.getObjectArray(results, false). A
            /// zero callError becomes a null error argument.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(IdentValuesResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ReadDtcsAsync; it delivers ReadDtcResult arrays to the user's
        /// ReadDtcsCallback.
        /// </summary>
        internal class ReadDtcs_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ReadDtcsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Creates one delegate and one unmanaged pointer per asynchronous call, since
            /// ReadDtcsAsync builds a new handler each time.
            /// </summary>
            internal ReadDtcs_Callback_Handler(global::Calrito.Sda.ReadDtcsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts results with ReadDtcResult_Struct and the false flag. On a call with
            /// finished true, OnFinished follows the user callback.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ReadDtcResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ReadSupportedDtcsAsync; it converts deliveries with
        /// SupportedDtcResult_Struct.
        /// </summary>
        internal class ReadSupportedDtcs_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ReadSupportedDtcsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Keeps the delegate in _Delegate for the handler's lifetime, which is what keeps
            /// NativeCallback valid.
            /// </summary>
            internal ReadSupportedDtcs_Callback_Handler(global::Calrito.Sda.ReadSupportedDtcsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// A non-zero callError is copied into an SdaError_Struct by Marshal.PtrToStructure and
            /// then converted with getObject(false).
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(SupportedDtcResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ClearAllDtcsAsync. Its converter, ClearDtcResult_Struct, is also used by
        /// the ClearSpecificDtcs handler.
        /// </summary>
        internal class ClearAllDtcs_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ClearAllDtcsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the ClearAllDtcsCallback and builds the unmanaged pointer the native call
            /// receives.
            /// </summary>
            internal ClearAllDtcs_Callback_Handler(global::Calrito.Sda.ClearAllDtcsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Delivers ClearDtcResult arrays; finished true additionally triggers OnFinished after
            /// the user callback returns.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ClearDtcResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ExecuteFlashSessionsAsync; it converts results through
        /// FlashResult_Struct, as the ExecuteFlashSessionsConfig handler also does.
        /// </summary>
        internal class ExecuteFlashSessions_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ExecuteFlashSessionsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Builds the delegate and pointer once; NativeCallback only returns the stored
            /// pointer.
            /// </summary>
            internal ExecuteFlashSessions_Callback_Handler(global::Calrito.Sda.ExecuteFlashSessionsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Each native call converts its own results array with the false flag and passes the
            /// callId through unchanged.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(FlashResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ReadCodingStringsAsync; it delivers CodingResult arrays.
        /// </summary>
        internal class ReadCodingStrings_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ReadCodingStringsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// The same construction sequence as the other handlers: store the callback, set the
            /// instance, create the delegate, take its pointer.
            /// </summary>
            internal ReadCodingStrings_Callback_Handler(global::Calrito.Sda.ReadCodingStringsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with CodingResult_Struct; an error pointer of zero means the callback
            /// receives null for the error.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(CodingResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by PerformQuickTestAsync; it delivers QuickTestResult arrays.
        /// </summary>
        internal class PerformQuickTest_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.PerformQuickTestCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// The delegate field is what keeps the pointer handed to PerformQuickTestAsync's
            /// native call usable.
            /// </summary>
            internal PerformQuickTest_Callback_Handler(global::Calrito.Sda.PerformQuickTestCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with QuickTestResult_Struct and the false flag; OnFinished follows only
            /// when finished is true.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(QuickTestResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ScanInterfaceConnectionAsync; it delivers ScanInterfaceResult arrays.
        /// </summary>
        internal class ScanInterfaceConnection_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ScanInterfaceConnectionCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the ScanInterfaceConnectionCallback and computes NativeCallback once.
            /// </summary>
            internal ScanInterfaceConnection_Callback_Handler(global::Calrito.Sda.ScanInterfaceConnectionCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ScanInterfaceResult_Struct; a non-zero callError is read through
            /// PtrToStructure into an SdaError.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ScanInterfaceResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ReadMeasurementValuesAsync; it delivers ReadMeasurementResult arrays.
        /// </summary>
        internal class ReadMeasurementValues_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ReadMeasurementValuesCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Builds the AsyncCallbackDelegate around CppCallback, then takes its unmanaged
            /// pointer.
            /// </summary>
            internal ReadMeasurementValues_Callback_Handler(global::Calrito.Sda.ReadMeasurementValuesCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ReadMeasurementResult_Struct and the false flag, and passes finished
            /// through to the user callback unchanged.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ReadMeasurementResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by IdentifyTargetsAsync. It converts results through
        /// VariantIdentResult_Struct, the same converter the IdentifyAllTargets handler uses, but
        /// it takes a different callback type.
        /// </summary>
        internal class IdentifyTargets_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.IdentifyTargetsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the IdentifyTargetsCallback and prepares the pointer passed to the native
            /// call.
            /// </summary>
            internal IdentifyTargets_Callback_Handler(global::Calrito.Sda.IdentifyTargetsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Each call converts its own results and error; finished true also triggers OnFinished
            /// after the user callback.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(VariantIdentResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ExecuteServiceAsync. Its converter, ServiceResult_Struct, is shared with
        /// the ExecuteServiceInDefaultSession and ExecuteSequence handlers.
        /// </summary>
        internal class ExecuteService_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ExecuteServiceCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Creates the delegate and pointer once per ExecuteServiceAsync call.
            /// </summary>
            internal ExecuteService_Callback_Handler(global::Calrito.Sda.ExecuteServiceCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ServiceResult_Struct; a zero callError gives the user callback a null
            /// error.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ServiceResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by DetectDynInterfacesAsync; it delivers ModuleDyn arrays.
        /// </summary>
        internal class DetectDynInterfaces_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.DetectDynInterfacesCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the DetectDynInterfacesCallback and computes NativeCallback once.
            /// </summary>
            internal DetectDynInterfaces_Callback_Handler(global::Calrito.Sda.DetectDynInterfacesCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ModuleDyn_Struct and the false flag; OnFinished runs only on the call
            /// marked finished.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ModuleDyn_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by DetectDynInterfacesExAsync. It has the same converter as the
        /// DetectDynInterfaces handler but a different callback type.
        /// </summary>
        internal class DetectDynInterfacesEx_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.DetectDynInterfacesExCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Keeps the delegate referenced through _Delegate so the pointer given to native code
            /// remains usable.
            /// </summary>
            internal DetectDynInterfacesEx_Callback_Handler(global::Calrito.Sda.DetectDynInterfacesExCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ModuleDyn_Struct; a non-zero callError is copied by PtrToStructure and
            /// converted with getObject(false).
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ModuleDyn_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by CopyFilesAsync; it delivers FileCopyResult arrays.
        /// </summary>
        internal class CopyFiles_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.CopyFilesCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the CopyFilesCallback and builds the pointer passed by CopyFilesAsync.
            /// </summary>
            internal CopyFiles_Callback_Handler(global::Calrito.Sda.CopyFilesCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with FileCopyResult_Struct; finished true additionally runs OnFinished.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(FileCopyResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by CopyDirectoriesAsync; it delivers DirectoryCopyResult arrays.
        /// </summary>
        internal class CopyDirectories_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.CopyDirectoriesCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Same construction order as the other handlers; the pointer is fixed once it is
            /// taken.
            /// </summary>
            internal CopyDirectories_Callback_Handler(global::Calrito.Sda.CopyDirectoriesCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with DirectoryCopyResult_Struct and passes callId through unchanged.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(DirectoryCopyResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ExecuteFlashSessionsConfigAsync; it converts results through
        /// FlashResult_Struct.
        /// </summary>
        internal class ExecuteFlashSessionsConfig_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ExecuteFlashSessionsConfigCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the ExecuteFlashSessionsConfigCallback and computes the unmanaged pointer.
            /// </summary>
            internal ExecuteFlashSessionsConfig_Callback_Handler(global::Calrito.Sda.ExecuteFlashSessionsConfigCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// A zero callError means no error object is built; otherwise one SdaError is converted
            /// for this call.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(FlashResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by UpdateVehicleAsync; it delivers UpdateVehicleResult arrays, as the
        /// PerformVehicleUpdate handler also does.
        /// </summary>
        internal class UpdateVehicle_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.UpdateVehicleCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Creates the delegate and pointer once for the lifetime of this handler.
            /// </summary>
            internal UpdateVehicle_Callback_Handler(global::Calrito.Sda.UpdateVehicleCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with UpdateVehicleResult_Struct; OnFinished follows the user callback only
            /// when finished is true.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(UpdateVehicleResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ExecuteServiceInDefaultSessionAsync; it converts through
        /// ServiceResult_Struct.
        /// </summary>
        internal class ExecuteServiceInDefaultSession_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ExecuteServiceInDefaultSessionCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the ExecuteServiceInDefaultSessionCallback and builds NativeCallback.
            /// </summary>
            internal ExecuteServiceInDefaultSession_Callback_Handler(global::Calrito.Sda.ExecuteServiceInDefaultSessionCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Each delivery is converted with the false flag; callId and finished are passed on as
            /// received.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ServiceResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by CopyPathAsync; it delivers PathCopyResult arrays.
        /// </summary>
        internal class CopyPath_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.CopyPathCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Keeps the delegate in a field so the pointer passed by CopyPathAsync stays valid
            /// while the handler lives.
            /// </summary>
            internal CopyPath_Callback_Handler(global::Calrito.Sda.CopyPathCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with PathCopyResult_Struct; a non-zero callError becomes an SdaError
            /// through PtrToStructure.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(PathCopyResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by WriteCodingFileAsync; it delivers WriteCodingResult arrays.
        /// </summary>
        internal class WriteCodingFile_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.WriteCodingFileCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the WriteCodingFileCallback and computes the unmanaged pointer once.
            /// </summary>
            internal WriteCodingFile_Callback_Handler(global::Calrito.Sda.WriteCodingFileCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with WriteCodingResult_Struct; OnFinished runs after the user callback on
            /// the call marked finished.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(WriteCodingResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by PerformVehicleUpdateAsync. It converts through
        /// UpdateVehicleResult_Struct like the UpdateVehicle handler.
        /// </summary>
        internal class PerformVehicleUpdate_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.PerformVehicleUpdateCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Builds the delegate before taking its pointer, in the same order as every handler
            /// here.
            /// </summary>
            internal PerformVehicleUpdate_Callback_Handler(global::Calrito.Sda.PerformVehicleUpdateCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Each call converts its own results; a zero callError gives a null error argument.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(UpdateVehicleResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ExecuteSequenceAsync; it delivers ServiceResult arrays.
        /// </summary>
        internal class ExecuteSequence_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ExecuteSequenceCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the ExecuteSequenceCallback and the pointer handed to the native call.
            /// </summary>
            internal ExecuteSequence_Callback_Handler(global::Calrito.Sda.ExecuteSequenceCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ServiceResult_Struct and the false flag; OnFinished follows only on
            /// finished true.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ServiceResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by PerformEcuConfigurationAsync; it delivers ConfigRecord arrays.
        /// </summary>
        internal class PerformEcuConfiguration_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.PerformEcuConfigurationCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Creates one delegate and pointer per PerformEcuConfigurationAsync call.
            /// </summary>
            internal PerformEcuConfiguration_Callback_Handler(global::Calrito.Sda.PerformEcuConfigurationCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ConfigRecord_Struct; a non-zero callError is copied by PtrToStructure
            /// before conversion.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ConfigRecord_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }

        /// <summary>
        /// Handler used by ClearSpecificDtcsAsync. It has the same ClearDtcResult converter as the
        /// ClearAllDtcs handler, with its own callback type.
        /// </summary>
        internal class ClearSpecificDtcs_Callback_Handler : CallBackHandler {
            private global::Calrito.Sda.ClearSpecificDtcsCallback _FunctionCallBack;
            private CFunctions.AsyncCallbackDelegate _Delegate;
            private IntPtr _UnmanagedCallbackPointer;
            /// <summary>
            /// Stores the ClearSpecificDtcsCallback and computes NativeCallback once.
            /// </summary>
            internal ClearSpecificDtcs_Callback_Handler(global::Calrito.Sda.ClearSpecificDtcsCallback outerCallback, global::Calrito.Sda.SmartApi CallingInstance) : base(outerCallback) {
                _FunctionCallBack = outerCallback;
                _CallingInstance = CallingInstance;
                _Delegate = new CFunctions.AsyncCallbackDelegate(CppCallback);
                _UnmanagedCallbackPointer = Marshal.GetFunctionPointerForDelegate(_Delegate);
            }
            internal IntPtr NativeCallback {
                get {
                    return _UnmanagedCallbackPointer;
                }
            }
            /// <summary>
            /// Converts with ClearDtcResult_Struct; OnFinished runs only after a call whose
            /// finished flag is true.
            /// </summary>
            internal void CppCallback(UInt64 callId, ref StructArray_Struct results, IntPtr callError, bool finished) {
                _FunctionCallBack.Invoke(ClearDtcResult_Struct.getObjectArray(results, false), callId,
                    callError == IntPtr.Zero ? null : ((SdaError_Struct)Marshal.PtrToStructure(callError, typeof(SdaError_Struct))).getObject(false),
                    finished);
                if (finished) {
                    OnFinished();
                }
            }
        }
    }
}
