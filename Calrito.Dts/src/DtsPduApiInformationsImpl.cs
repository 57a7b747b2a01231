/*
 * Exposes a native collection of PDU API information objects as a .NET collection, with most
 * members forwarding to a CSWrap native call on the stored handle. A nonzero IntPtr from such a
 * call signals failure, and DTS_ObjectMapper.createException turns it into the exception thrown.
 * On success, the returned handle and type pair goes through DTS_ObjectMapper.createObject to get
 * a managed wrapper. The constructor registers this wrapper with the mapper under its handle, and
 * Dispose or the finalizer unregisters it once. ToList, ToArray and the nested enumerator are all
 * built on Count and GetItemByIndex.
 */
using System;
using System.Collections.Generic;
namespace Calrito.Dts
{
    internal class DtsPduApiInformationsImpl : MappedObject, DtsPduApiInformations
    {
        /// <summary>
        /// Holds the native handle; IntPtr.Zero means either not set or already disposed, which
        /// Dispose checks so its cleanup runs only once.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        public DtsPduApiInformationsImpl(IntPtr handle)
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
        /// Both Dispose and the finalizer come here, and the disposing flag is not consulted;
        /// zeroing Handle after unregistering makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
        ~DtsPduApiInformationsImpl()
        {
            Dispose(false);
        }
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public DtsPduApiInformation GetItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct tmp_out = new ObjectInfo_Struct();
            IntPtr retval = CSWrap.CSNIDTS_DtsPduApiInformations_getItemByIndex(Handle, index, out tmp_out);
            if (retval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(retval);
            // The as cast yields null instead of throwing when the mapper returns an object of
            // another type.
            return DTS_ObjectMapper.createObject(tmp_out.m_handle, tmp_out.m_type) as DtsPduApiInformation;
        }
        public UInt32 Count
        {
            get
            {
                System.GC.KeepAlive(this);
                UInt32 value;
                IntPtr retval = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
        public MCDObject GetObjectItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct tmp_out = new ObjectInfo_Struct();
            IntPtr retval = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out tmp_out);
            if (retval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(retval);
            return DTS_ObjectMapper.createObject(tmp_out.m_handle, tmp_out.m_type) as DtsObject;
        }
        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDObjectType value;
                IntPtr retval = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
        public UInt32 ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);
                UInt32 value;
                IntPtr retval = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
        public List<DtsPduApiInformation> ToList()
        {
            List<DtsPduApiInformation> list = new List<DtsPduApiInformation>();
            // Count is read on every loop test, so each item costs a native count call besides the
            // item fetch.
            for (uint i = 0; i < Count; ++i)
                list.Add(GetItemByIndex(i));
            return list;
        }
        public DtsPduApiInformation[] ToArray()
        {
            // The array is sized from one Count read, while the loop condition reads Count again
            // on each pass.
            DtsPduApiInformation[] array = new DtsPduApiInformation[Count];
            for (uint i = 0; i < Count; ++i)
                array[i] = GetItemByIndex(i);
            return array;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsPduApiInformationsEnumerator(this);
        }
        private class DtsPduApiInformationsEnumerator : System.Collections.IEnumerator
        {
            private DtsPduApiInformationsImpl m_classList;
            /// <summary>
            /// Starts at -1 so the first MoveNext lands on index 0; Current is meaningful only
            /// after MoveNext has returned true.
            /// </summary>
            private int m_index;
            public DtsPduApiInformationsEnumerator(DtsPduApiInformationsImpl classList)
            {
                m_classList = classList;
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }
            public object Current
            {
                // Each read fetches the item again through GetItemByIndex rather than caching it.
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }
            public bool MoveNext()
            {
                m_index++;
                // With Count 3, MoveNext returns true for indices 0, 1 and 2, then false once the
                // index reaches 3; later calls keep returning false until Reset.
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }
}
