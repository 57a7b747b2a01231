/*
 * Wraps a native collection of ECU state transitions that can be read both by position and by
 * name. Each accessor makes one CSWrap call and throws the exception built from any non-zero error
 * pointer. Element handles are turned into wrappers by DTS_ObjectMapper.createObject, and Names is
 * copied out of a StringArray_Struct. ToList, ToArray and the nested enumerator rest only on Count
 * and GetItemByIndex. Because of that, they call into native code for every element and reflect
 * the native collection at the moment of each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{

    internal class DtsDbEcuStateTransitionsImpl: MappedObject, DtsDbEcuStateTransitions, IEnumerable
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Registers this collection wrapper with DTS_ObjectMapper; Dispose(bool) removes the entry
        /// and zeroes the handle.
        /// </summary>
        public DtsDbEcuStateTransitionsImpl(IntPtr handle)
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
        /// Only the collection's own handle is unregistered here; element wrappers returned earlier
        /// are not touched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }


        ~DtsDbEcuStateTransitionsImpl()
        {
            Dispose(false);
        }
        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// The index is not range-checked here. A failure reported by the native side is thrown,
        /// and a wrapper that is not a DtsDbEcuStateTransition comes back as null.
        /// </summary>
        public MCDDbEcuStateTransition GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct ret = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStateTransitions_getItemByIndex(Handle, index, out ret);
            if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
            return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuStateTransition);
        }
        /// <summary>
        /// The name is passed to the native lookup as given. An unknown name becomes an exception
        /// only if the native call reports an error.
        /// </summary>
        public MCDDbEcuStateTransition GetItemByName(String name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct ret = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStateTransitions_getItemByName(Handle, name, out ret);
            if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
            return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuStateTransition);
        }
        /// <summary>
        /// Names comes from the generic named-collection function and is converted to a .NET array
        /// by ToStringArray. Each read makes a new native call.
        /// </summary>
        public String[] Names
        {
            get 
            {
                GC.KeepAlive(this);
                StringArray_Struct ret = new StringArray_Struct();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret.ToStringArray();
            }
        }
        public UInt32 Count
        {
            get 
            {
                GC.KeepAlive(this);
                uint ret = new uint();
                IntPtr intPtr = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out ret);
                if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
                return ret;
            }
        }
        /// <summary>
        /// Positional lookup through the generic collection function, typed only as DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct ret = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out ret);
            if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
            return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsObject);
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
        public List<MCDDbEcuStateTransition> ToList()
        {
            List<MCDDbEcuStateTransition> ret = new List<MCDDbEcuStateTransition>();
            // Count is re-read on each pass. For 2 transitions, the loop makes three Count calls
            // and two item calls.
            for (UInt32 index = 0; index < Count; index++) { ret.Add(GetItemByIndex(index)); }
            return ret;
        }
        public MCDDbEcuStateTransition[] ToArray()
        {
            // The array is sized by one Count read, and the loop condition reads Count again on
            // every pass.
            MCDDbEcuStateTransition[] ret = new MCDDbEcuStateTransition[Count];
            for (UInt32 index = 0; index < Count; index++) { ret[index] = GetItemByIndex(index); }
            return ret;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbEcuStateTransitionsEnumerator(this);
        }
        
        /// <summary>
        /// Position-only enumerator. Items are fetched from the owning collection when Current is
        /// read, not when MoveNext advances.
        /// </summary>
        private class DtsDbEcuStateTransitionsEnumerator : IEnumerator
        {
            private DtsDbEcuStateTransitionsImpl m_classList;
            private int m_index;
            public DtsDbEcuStateTransitionsEnumerator(DtsDbEcuStateTransitionsImpl classList)
            {
                m_classList = classList;
                // -1 means before the first element, so the first MoveNext yields index 0.
                m_index = -1;
            }
            public void Reset()
            {
            	m_index = -1;
            }
            public Object Current
            {
                get
                {
                    // Before the first MoveNext, m_index -1 converts to 4294967295 under unchecked
                    // arithmetic and is passed to GetItemByIndex.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                /* Avoid going beyond the end of the collection. */
                m_index++;
                // The int and uint operands widen to long, so the comparison stays signed. For
                // Count 0, the first call returns false.
                if (m_index >= m_classList.Count)
                    return false;
 
                return true;
            }
        }
    }
}
