/*
 * Wraps a native, index-addressed collection of ECU state transition actions and makes it
 * enumerable from .NET. Count, GetItemByIndex and GetObjectItemByIndex each make one native call
 * and throw the exception built from any non-zero error pointer. Returned handles are resolved to
 * wrappers through DTS_ObjectMapper.createObject. ToList, ToArray and the nested enumerator are
 * built only on Count and GetItemByIndex. As a result, every element they produce costs a native
 * call, and nothing is cached on the .NET side.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{

    internal class DtsDbEcuStateTransitionActionsImpl: MappedObject, DtsDbEcuStateTransitionActions, IEnumerable
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbEcuStateTransitionActionsImpl(IntPtr handle)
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
        /// Unregisters the collection's handle once; it does not visit or dispose any element
        /// wrappers.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }


        ~DtsDbEcuStateTransitionActionsImpl()
        {
            Dispose(false);
        }
        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// The index goes to the native function unchecked. Any error it reports comes back as a
        /// thrown exception, and a wrapper of the wrong type comes back as null.
        /// </summary>
        public MCDDbEcuStateTransitionAction GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct ret = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbEcuStateTransitionActions_getItemByIndex(Handle, index, out ret);
            if (intPtr != IntPtr.Zero) { throw (DTS_ObjectMapper.createException(intPtr)); }
            return (DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuStateTransitionAction);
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
        /// Same lookup through the generic collection function, typed only as DtsObject.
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
        public List<MCDDbEcuStateTransitionAction> ToList()
        {
            List<MCDDbEcuStateTransitionAction> ret = new List<MCDDbEcuStateTransitionAction>();
            // Count is read again on every pass. For a collection of 3 elements, that means four
            // Count calls and three item calls.
            for (UInt32 index = 0; index < Count; index++) { ret.Add(GetItemByIndex(index)); }
            return ret;
        }
        public MCDDbEcuStateTransitionAction[] ToArray()
        {
            // The array length comes from one Count read, and the loop then reads Count again on
            // each pass.
            MCDDbEcuStateTransitionAction[] ret = new MCDDbEcuStateTransitionAction[Count];
            for (UInt32 index = 0; index < Count; index++) { ret[index] = GetItemByIndex(index); }
            return ret;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbEcuStateTransitionActionsEnumerator(this);
        }
        
        /// <summary>
        /// Non-generic enumerator that keeps only a position into the owning collection and fetches
        /// each item on demand.
        /// </summary>
        private class DtsDbEcuStateTransitionActionsEnumerator : IEnumerator
        {
            private DtsDbEcuStateTransitionActionsImpl m_classList;
            private int m_index;
            public DtsDbEcuStateTransitionActionsEnumerator(DtsDbEcuStateTransitionActionsImpl classList)
            {
                m_classList = classList;
                // Starting at -1 places the enumerator before the first element, so the first
                // MoveNext lands on index 0.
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
                    // If this is read before the first MoveNext or after Reset, m_index -1
                    // converts to 4294967295 under unchecked arithmetic. That value is then passed
                    // to GetItemByIndex.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                /* Avoid going beyond the end of the collection. */
                m_index++;
                // The int index and the uint Count are both widened to long before comparing, so
                // -1 does not wrap. With Count 2, successive calls return true, true, then false
                // at index 2.
                if (m_index >= m_classList.Count)
                    return false;
 
                return true;
            }
        }
    }
}
