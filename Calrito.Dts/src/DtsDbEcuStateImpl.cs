/*
 * Wraps one native ECU state object, reached through a handle, and exposes its properties by
 * calling the matching CSWrap functions. The constructor registers the wrapper with
 * DTS_ObjectMapper under its handle, and Dispose or the finalizer removes that entry again. Every
 * getter follows one pattern. It calls the native function with Handle and an out structure. A
 * non-zero returned pointer is an error object, which DTS_ObjectMapper turns into an exception to
 * throw. Otherwise the structure becomes the result: objects through
 * DTS_ObjectMapper.createObject, strings through String_Struct.makeString, and numbers as the
 * native call wrote them.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbEcuStateImpl: MappedObject, DtsDbEcuState
    {
        /// <summary>
        /// Native handle this wrapper refers to. Zero means it was disposed or never set, and
        /// Dispose(bool) relies on that to decide whether anything is left to unregister.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Records this wrapper in DTS_ObjectMapper under the given handle; Dispose(bool) is where
        /// the matching unregisterObject happens.
        /// </summary>
        public DtsDbEcuStateImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Finalization is suppressed after the explicit cleanup, so the finalizer does not run the
        /// unregistering path again for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag does not change the work done here. Because Handle is zeroed after
        /// unregistering, a second call finds zero and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }


        /// <summary>
        /// Finalizer path for wrappers that were never disposed, so their handle entry is still
        /// removed from DTS_ObjectMapper.
        /// </summary>
        ~DtsDbEcuStateImpl()
        {
            Dispose(false);
        }
        
        /// <summary>
        /// The setter replaces the handle without registering the new value with DTS_ObjectMapper.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public MCDDbEcuStateTransitions DbEcuStateTransitions
        {
            get 
            {
                // GC.KeepAlive keeps this wrapper reachable up to this point. ret starts blank,
                // and the native call fills it with the handle and type code of the result.
                GC.KeepAlive(this);
                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuState_getDbEcuStateTransitions(Handle, out ret);
                // A non-zero return means failure, so ret is read only after this check has
                // passed.
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                // createObject builds a wrapper from the returned handle and type code. The as
                // cast yields null instead of throwing if that wrapper is not a
                // DtsDbEcuStateTransitions.
                return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuStateTransitions);
            }
        }
        /// <summary>
        /// Same pattern as DbEcuStateTransitions, resolving the result to a
        /// DtsDbPreconditionDefinitions, or null if the wrapper is of another type.
        /// </summary>
        public MCDDbPreconditionDefinitions DbRestrictedDiagComPrimitives
        {
            get 
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuState_getDbRestrictedDiagComPrimitives(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbPreconditionDefinitions);
            }
        }
        /// <summary>
        /// The string getters from here to LongName differ only in the native function they call.
        /// Each copies the native text into a .NET string through makeString.
        /// </summary>
        public String LongNameID
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        public String DescriptionID
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        public String UniqueObjectIdentifier
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        public String DatabaseFile
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        public String Description
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        public String ShortName
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        public String LongName
        {
            get 
            {
                GC.KeepAlive(this);
                String_Struct ret = new String_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.makeString();
            }
        }
        /// <summary>
        /// Numeric getters skip createObject and return the value the native call wrote into ret.
        /// </summary>
        public UInt32 StringID
        {
            get 
            {
                GC.KeepAlive(this);
                uint ret = new uint();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret;
            }
        }
        /// <summary>
        /// ObjectType and ObjectID call the generic DtsObject functions, so any handle's type and
        /// id can be read this way regardless of the wrapper class.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get 
            {
                GC.KeepAlive(this);
                MCDObjectType ret = new MCDObjectType();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret;
            }
        }
        public UInt32 ObjectID
        {
            get 
            {
                GC.KeepAlive(this);
                uint ret = new uint();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret;
            }
        }
    }
}
