/*
 * Wraps a native collection of ECU states that can be read by position or by name. Each accessor
 * makes one CSWrap call, throws the exception built from any non-zero error pointer, and otherwise
 * converts the out structure into a result. Element handles become wrappers through
 * DTS_ObjectMapper.createObject, with an as cast that yields null on a type mismatch. ToList,
 * ToArray and the nested enumerator use only Count and GetItemByIndex. No element is cached, and
 * each one is fetched from native code when it is needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{

    internal class DtsDbEcuStatesImpl: MappedObject, DtsDbEcuStates, IEnumerable
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The wrapper is entered in DTS_ObjectMapper under its handle before any accessor runs.
        /// </summary>
        public DtsDbEcuStatesImpl(IntPtr handle)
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
        /// Zeroing Handle after unregistering means only the first call has an effect; later calls
        /// and the finalizer do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }


        ~DtsDbEcuStatesImpl()
        {
            Dispose(false);
        }
        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// The index is forwarded unchecked. Native errors are thrown, and a non-DtsDbEcuState
        /// wrapper comes back as null.
        /// </summary>
        public MCDDbEcuState GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct ret = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStates_getItemByIndex(Handle, index, out ret);
            if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
            return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuState);
        }
        /// <summary>
        /// The name is handed to the native lookup unchanged; the result is resolved the same way
        /// as the positional lookup.
        /// </summary>
        public MCDDbEcuState GetItemByName(String name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct ret = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStates_getItemByName(Handle, name, out ret);
            if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
            return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuState);
        }
        /// <summary>
        /// Each read fetches a fresh name list from native code and copies it into a .NET array.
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
        /// Generic positional lookup returning the base DtsObject wrapper.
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
        public List<MCDDbEcuState> ToList()
        {
            List<MCDDbEcuState> ret = new List<MCDDbEcuState>();
            // Count is evaluated on every loop pass. For 4 states, that means five Count calls and
            // four item calls.
            for (UInt32 index = 0; index < Count; index++) { ret.Add(GetItemByIndex(index)); }
            return ret;
        }
        public MCDDbEcuState[] ToArray()
        {
            // The array length is fixed by the first Count read, while the loop keeps re-reading
            // Count.
            MCDDbEcuState[] ret = new MCDDbEcuState[Count];
            for (UInt32 index = 0; index < Count; index++) { ret[index] = GetItemByIndex(index); }
            return ret;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbEcuStatesEnumerator(this);
        }
        
        /// <summary>
        /// Enumerator holding only the owning collection and a position; each element is fetched
        /// when Current is read.
        /// </summary>
        private class DtsDbEcuStatesEnumerator : IEnumerator
        {
            private DtsDbEcuStatesImpl m_classList;
            private int m_index;
            public DtsDbEcuStatesEnumerator(DtsDbEcuStatesImpl classList)
            {
                m_classList = classList;
                // -1 sits before the first element, which is why MoveNext increments before it
                // compares.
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
                    // Read before any MoveNext, m_index -1 becomes 4294967295 under unchecked
                    // arithmetic and is passed to GetItemByIndex.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                /* Avoid going beyond the end of the collection. */
                m_index++;
                // Both operands widen to long, so with Count 1 the calls return true at index 0
                // and false at index 1.
                if (m_index >= m_classList.Count)
                    return false;
 
                return true;
            }
        }
    }
}
