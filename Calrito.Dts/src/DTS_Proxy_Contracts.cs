/*
 * Wraps native DTS objects behind managed interfaces: an event object that exposes its type, ID,
 * error, progress and related link, clamp and interface state, and a configuration ID item,
 * alongside an abstract base for communication exceptions. Each wrapper holds a native handle,
 * registers itself with DTS_ObjectMapper on construction and unregisters on dispose or
 * finalization. Every getter passes the handle to a CSWrap native function that writes its answer
 * through an out parameter and returns an error pointer. A non-zero pointer becomes an exception
 * via DTS_ObjectMapper.createException and is thrown. Otherwise the value is returned as is,
 * converted from a String_Struct, or turned into a wrapper object by
 * DTS_ObjectMapper.createObject.
 */
using System;

namespace Calrito.Dts {

    /// <summary>
    /// Abstract with only a protected constructor, so it can be thrown only through a concrete
    /// subclass; it adds no members of its own to MCDCommunicationException.
    /// </summary>
    public abstract class DtsCommunicationException : MCDCommunicationException {
        protected DtsCommunicationException() { }
    }

    /// <summary>
    /// Managed proxy for a native event; every member reads live from the native side on each
    /// access and nothing is cached, so two reads of the same property each cross into native code.
    /// </summary>
    internal class DtsComPrimitiveEventImpl : MappedObject, DtsComPrimitiveEvent, DtsEvent, DtsObject, MCDObject, IDisposable {
        /// <summary>
        /// Native handle for this wrapper; Zero means it was never set or has already been
        /// disposed, and Dispose relies on Zero as its already-done marker.
        /// </summary>
        protected IntPtr m_dtsHandle = System.IntPtr.Zero;
        /// <summary>
        /// Stores the handle before registering, so registerObject receives the same value that
        /// Handle reports; registration is done for whatever handle is passed.
        /// </summary>
        public DtsComPrimitiveEventImpl(IntPtr handle) {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Runs the shared cleanup and then suppresses the finalizer, since the handle has already
        /// been unregistered and finalization would have nothing left to do.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the explicit and the finalizer paths end here; the disposing flag is not consulted,
        /// so the same unregistration runs either way. Resetting Handle to Zero makes a second call
        /// a no-op, e.g. calling Dispose() twice unregisters the handle only once.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Handle != System.IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only for wrappers that were never disposed explicitly, and unregisters the handle
        /// through the same path.
        /// </summary>
        ~DtsComPrimitiveEventImpl() {
            Dispose(false);
        }

        /// <summary>
        /// The value stored here is what every native call receives and what Dispose later
        /// unregisters, so reassigning it after construction redirects all later reads and the
        /// eventual unregistration.
        /// </summary>
        public IntPtr Handle {
            set {
                m_dtsHandle = value;
            }
            get {
                return this.m_dtsHandle;
            }
        }

        /// <summary>
        /// Like every getter in this file, a non-zero return from the CSWrap call is an error
        /// pointer turned into an exception, and the out value is returned only when the call
        /// reported Zero.
        /// </summary>
        public DtsEventType EventType {
            get {
                System.GC.KeepAlive(this);
                DtsEventType resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getEventType(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public DtsEventId EventId {
            get {
                System.GC.KeepAlive(this);
                DtsEventId resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getEventId(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        /// <summary>
        /// Builds the error wrapper from the handle and type code that the native call fills in;
        /// the cast with 'as' yields null rather than throwing if createObject returns something
        /// that is not a DtsError.
        /// </summary>
        public MCDError Error {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getError(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsError;
            }
        }

        /// <summary>
        /// Same object-returning pattern as Error: the ObjectInfo_Struct carries a handle and a
        /// type code, and createObject turns that pair into a wrapper cast to DtsDiagComPrimitive.
        /// </summary>
        public MCDDiagComPrimitive DiagComPrimitive {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getDiagComPrimitive(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsDiagComPrimitive;
            }
        }

        /// <summary>
        /// String results come back in a String_Struct filled by native code; makeString converts
        /// it only after the error check, so a failed call never reaches the conversion.
        /// </summary>
        public string JobInfo {
            get {
                System.GC.KeepAlive(this);
                String_Struct resObject = new String_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getJobInfo(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject.makeString();
            }
        }

        /// <summary>
        /// Returned exactly as the single byte written by the native side; no range check or
        /// scaling is applied here.
        /// </summary>
        public byte Progress {
            get {
                System.GC.KeepAlive(this);
                byte resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getProgress(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public MCDResultState ResultState {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getResultState(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsResultState;
            }
        }

        /// <summary>
        /// Enum values are written straight into the out variable by the native call, with no
        /// mapping step in managed code.
        /// </summary>
        public MCDLockState LockState {
            get {
                System.GC.KeepAlive(this);
                MCDLockState resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getLockState(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public MCDLogicalLink LogicalLink {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getLogicalLink(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsLogicalLink;
            }
        }

        public MCDLogicalLinkState LogicalLinkState {
            get {
                System.GC.KeepAlive(this);
                MCDLogicalLinkState resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getLogicalLinkState(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        /// <summary>
        /// Another string read through String_Struct and makeString, following the same
        /// error-then-convert order as JobInfo.
        /// </summary>
        public string Clamp {
            get {
                System.GC.KeepAlive(this);
                String_Struct resObject = new String_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getClamp(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject.makeString();
            }
        }

        public MCDClampState ClampState {
            get {
                System.GC.KeepAlive(this);
                MCDClampState resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getClampState(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public MCDMonitoringLink MonitoringLink {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getMonitoringLink(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsMonitoringLink;
            }
        }

        public MCDInterface Interface {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getInterface(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsInterface;
            }
        }

        public MCDInterfaceStatus InterfaceStatus {
            get {
                System.GC.KeepAlive(this);
                MCDInterfaceStatus resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getInterfaceStatus(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public MCDConfigurationRecord ConfigurationRecord {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getConfigurationRecord(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsConfigurationRecord;
            }
        }

        /// <summary>
        /// The result is wrapped as a DtsValues object built from the returned handle, so callers
        /// get a collection wrapper rather than raw values.
        /// </summary>
        public MCDValues DynIdList {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsEvent_getDynIdList(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsValues;
            }
        }

        /// <summary>
        /// Uses the generic DtsObject entry point instead of an event-specific one, so the same
        /// native call serves every wrapper type over its handle.
        /// </summary>
        public MCDObjectType ObjectType {
            get {
                System.GC.KeepAlive(this);
                MCDObjectType resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public uint ObjectID {
            get {
                System.GC.KeepAlive(this);
                uint resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }
    }

    /// <summary>
    /// Managed proxy for a native configuration ID item; it shares the event wrapper's lifecycle
    /// and error handling, and its getters call three groups of native functions on the same
    /// handle: configuration-item, named-object and object calls.
    /// </summary>
    internal class DtsConfigurationIdItemImpl : MappedObject, DtsConfigurationIdItem, MCDConfigurationIdItem, MCDConfigurationItem, MCDNamedObject, MCDObject, IDisposable, DtsConfigurationItem, DtsNamedObject, DtsObject {
        protected IntPtr m_dtsHandle = System.IntPtr.Zero;
        public DtsConfigurationIdItemImpl(IntPtr handle) {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same one-shot unregistration as the event wrapper: the Zero handle left by the first
        /// call stops any repeat.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Handle != System.IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        ~DtsConfigurationIdItemImpl() {
            Dispose(false);
        }

        public IntPtr Handle {
            set {
                m_dtsHandle = value;
            }
            get {
                return this.m_dtsHandle;
            }
        }

        /// <summary>
        /// Wraps the returned handle as a DtsDbConfigurationItem; a null from a failed cast is
        /// passed on to the caller unchanged.
        /// </summary>
        public MCDDbConfigurationItem DbObject {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsConfigurationItem_getDbObject(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsDbConfigurationItem;
            }
        }

        public MCDValue ItemValue {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsConfigurationItem_getItemValue(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsValue;
            }
        }

        /// <summary>
        /// Reports only the native flag; it does not fetch the error object, which needs a separate
        /// read of Error.
        /// </summary>
        public bool HasError {
            get {
                System.GC.KeepAlive(this);
                bool resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsConfigurationItem_hasError(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public MCDError Error {
            get {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct resObject = new ObjectInfo_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsConfigurationItem_getError(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsError;
            }
        }

        /// <summary>
        /// Description, ShortName and LongName all use the DtsNamedObject native calls and convert
        /// the filled String_Struct after the error check.
        /// </summary>
        public string Description {
            get {
                System.GC.KeepAlive(this);
                String_Struct resObject = new String_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject.makeString();
            }
        }

        public string ShortName {
            get {
                System.GC.KeepAlive(this);
                String_Struct resObject = new String_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject.makeString();
            }
        }

        public string LongName {
            get {
                System.GC.KeepAlive(this);
                String_Struct resObject = new String_Struct();
                IntPtr resError = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject.makeString();
            }
        }

        /// <summary>
        /// Numeric identifier read from the named-object group, returned as the native side writes
        /// it.
        /// </summary>
        public uint StringID {
            get {
                System.GC.KeepAlive(this);
                uint resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public MCDObjectType ObjectType {
            get {
                System.GC.KeepAlive(this);
                MCDObjectType resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public uint ObjectID {
            get {
                System.GC.KeepAlive(this);
                uint resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }
    }
}
