/*
 * Wraps one native ECU state transition action and follows the same lifecycle as the other
 * wrappers: it is registered with DTS_ObjectMapper when constructed and unregistered when
 * disposed. Its getters return the action's diagnostic primitive, request parameter and value.
 * Each getter calls the matching CSWrap function and throws the exception built from any non-zero
 * error pointer. It then resolves the returned handle and type code to a wrapper through
 * DTS_ObjectMapper.createObject.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbEcuStateTransitionActionImpl: MappedObject, DtsDbEcuStateTransitionAction
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle is recorded in DTS_ObjectMapper before any getter can use it.
        /// </summary>
        public DtsDbEcuStateTransitionActionImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The zero check lets only the first call unregister. Every later call, including the
        /// finalizer's, does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }


        ~DtsDbEcuStateTransitionActionImpl()
        {
            Dispose(false);
        }
        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public MCDDbDiagComPrimitive DbDiagComPrimitive
        {
            get 
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                // ret carries the result handle and type code back from native code. It is used
                // only after the error pointer has been checked.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStateTransitionAction_getDbDiagComPrimitive(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                // If the created wrapper is not a DtsDbDiagComPrimitive, the as cast returns null
                // rather than throwing.
                return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbDiagComPrimitive);
            }
        }
        public MCDDbRequestParameter DbRequestParameter
        {
            get 
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStateTransitionAction_getDbRequestParameter(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                // Resolved the same way; the result is null when the wrapper is not a
                // DtsDbRequestParameter.
                return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbRequestParameter);
            }
        }
        public MCDValue Value
        {
            get 
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStateTransitionAction_getValue(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                // The value is also handed back as a mapped wrapper, not as a plain .NET value,
                // and it is null when that wrapper is not a DtsValue.
                return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue);
            }
        }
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
