/*
 * Wraps a native collection of interface objects, which is reached through the handle given to the
 * constructor. Every accessor passes that handle to a CSWrap native call and treats a non-zero
 * returned pointer as an error handle, which DTS_ObjectMapper turns into an exception. On success
 * the handle and type pair in the out struct is turned into a managed object by DTS_ObjectMapper.
 * The constructor registers the instance with the mapper under its handle, and Dispose or the
 * finalizer unregisters it. ToList, ToArray and the nested enumerator all walk indices from zero
 * up to Count through GetItemByIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsInterfacesImpl : MappedObject, DtsInterfaces
    {
        /// <summary>
        /// Native handle of the collection; it is set back to zero once the wrapper is disposed.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsInterfacesImpl(IntPtr handle)
        {
            Handle = handle;
            // The instance stays registered in the mapper under this handle until Dispose
            // unregisters it.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both Dispose and the finalizer arrive here, and the disposing flag does not change the
        /// work. Clearing Handle after unregistering makes any later call skip the block.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != 0) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsInterfacesImpl()
        {
            Dispose(false);
        }

        #endregion

        public IntPtr Handle
        {
            get {
                return m_dtsHandle;
            }
            set {
                m_dtsHandle = value;
            }
        }

        /// <summary>
        /// The zero-based index goes to the native side unchanged. Because of the as cast, a mapped
        /// object that is not a DtsInterface gives null rather than an exception.
        /// </summary>
        public MCDInterface GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct object2_Struct = new ObjectInfo_Struct();
            IntPtr _handle = CSWrap.CSNIDTS_DtsInterfaces_getItemByIndex(Handle, index, out object2_Struct);
            // A non-zero return is an error handle, not a result; the item itself arrives in the
            // out struct.
            if (_handle != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(_handle);
            }
            return DTS_ObjectMapper.createObject(object2_Struct.m_handle, object2_Struct.m_type) as DtsInterface;
        }

        /// <summary>
        /// Same lookup pattern as GetItemByIndex, keyed by name; the as cast gives null for a
        /// non-DtsInterface object.
        /// </summary>
        public MCDInterface GetItemByName(String name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct object2_Struct = new ObjectInfo_Struct();
            IntPtr _handle = CSWrap.CSNIDTS_DtsInterfaces_getItemByName(Handle, name, out object2_Struct);
            if (_handle != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(_handle);
            }
            return DTS_ObjectMapper.createObject(object2_Struct.m_handle, object2_Struct.m_type) as DtsInterface;
        }

        /// <summary>
        /// The native named-collection call fills a StringArray_Struct, which ToStringArray turns
        /// into a managed string array.
        /// </summary>
        public string[] Names
        {
            get {
                GC.KeepAlive(this);
                StringArray_Struct strings_Struct = new StringArray_Struct();
                IntPtr _handle = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out strings_Struct);
                if (_handle != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(_handle);
                }
                return strings_Struct.ToStringArray();
            }
        }

        /// <summary>
        /// Each read is a fresh native call, so ToList, ToArray and the enumerator query the native
        /// side once per loop step.
        /// </summary>
        public uint Count
        {
            get {
                GC.KeepAlive(this);
                uint u;
                IntPtr _handle = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out u);
                if (_handle != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(_handle);
                }
                return u;
            }
        }

        /// <summary>
        /// Fetches through the generic collection call and casts to DtsObject, so a result of
        /// another type gives null.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct object2_Struct = new ObjectInfo_Struct();
            IntPtr _handle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out object2_Struct);
            if (_handle != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(_handle);
            }
            return DTS_ObjectMapper.createObject(object2_Struct.m_handle, object2_Struct.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get {
                GC.KeepAlive(this);
                MCDObjectType dD_ObjectType;
                IntPtr _handle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out dD_ObjectType);
                if (_handle != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(_handle);
                }
                return dD_ObjectType;
            }
        }

        public uint ObjectID
        {
            get {
                GC.KeepAlive(this);
                uint u;
                IntPtr _handle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out u);
                if (_handle != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(_handle);
                }
                return u;
            }
        }

        /// <summary>
        /// Count is read again on every loop test, so a collection of 3 items costs four Count
        /// calls and three GetItemByIndex calls.
        /// </summary>
        public List<MCDInterface> ToList()
        {
            List<MCDInterface> list = new List<MCDInterface>();
            uint num = 0;
            while (num < Count) {
                list.Add(GetItemByIndex(num));
                num++;
            }
            return list;
        }

        public MCDInterface[] ToArray()
        {
            // The array length comes from one Count read, while the loop bound reads Count again
            // on each test.
            MCDInterface[] dTSInterface = new MCDInterface[Count];
            uint num = 0;
            while (num < Count) {
                dTSInterface[(int)num] = GetItemByIndex(num);
                num++;
            }
            return dTSInterface;
        }

        public IEnumerator GetEnumerator()
        {
            return new DtsInterfacesEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumerator that holds no cached items; every read of Current asks the
        /// collection again.
        /// </summary>
        private class DtsInterfacesEnumerator : IEnumerator
        {
            private DtsInterfacesImpl m_classList;

            private int m_index;

            public DtsInterfacesEnumerator(DtsInterfacesImpl classList)
            {
                m_classList = classList;
                // Starts one before the first item, so Current has meaning only after MoveNext has
                // returned true.
                m_index = -1;
            }

            public object Current
            {
                get {
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // Widening to long lets the signed index be compared with the unsigned Count. With
                // Count 2, successive calls return true, true and then false; with Count 0, the
                // first call returns false.
                if (m_index >= (long)m_classList.Count) {
                    return false;
                }
                return true;
            }

            public void Reset()
            {
                m_index = -1;
            }
        }
    }
}
