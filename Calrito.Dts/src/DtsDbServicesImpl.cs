/*
 * Wraps a native handle to a collection of database services and exposes it through managed
 * accessors. Each accessor passes the handle to a CSWrap function and throws the exception
 * DTS_ObjectMapper builds when the returned error pointer is non-zero. The constructor registers
 * the wrapper with the mapper under its handle, and Dispose removes that registration. ToList,
 * ToArray and the nested enumerator are all built on Count plus GetItemByIndex, so every element
 * read is a separate native call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsDbServicesImpl : MappedObject, DtsDbServices
    {
        /// <summary>
        /// Starts as IntPtr.Zero and is set by the constructor. Dispose resets it to IntPtr.Zero,
        /// which is how later Dispose calls detect that cleanup already ran.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbServicesImpl(IntPtr handle)
        {
            Handle = handle;
            // Keys this wrapper by its handle in the mapper; Dispose undoes this with
            // unregisterObject.
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        #region IDisposable Pattern
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is suppressed, so the unregistration is not
            // attempted again from the finalizer.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // This guard makes Dispose idempotent. The first call unregisters and zeroes the
            // handle, and any later call from code or from the finalizer finds IntPtr.Zero and
            // does nothing.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbServicesImpl()
        {
            Dispose(false);
        }
        #endregion

        #region Properties (non-inherited)
        public IntPtr Handle
        {
            get
            {
                return m_dtsHandle;
            }
            set
            {
                m_dtsHandle = value;
            }
        }
        #endregion

        #region Methods (non-inherited)
        // method with results
        public MCDDbService GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // The native side fills ObjectInfo_Struct with the item's handle and type, and
            // createObject turns that pair into a managed wrapper. The as cast yields null if that
            // wrapper is not a DtsDbService.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbServices_getItemByIndex(Handle, index, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbService;
        }

        // method with results
        public MCDDbService GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // The name is passed unchanged to the native lookup. Failures come back through the
            // same error pointer as index lookups and are thrown.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbServices_getItemByName(Handle, name, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbService;
        }

        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct r_names = new StringArray_Struct();
                // Names is read through the named-collection function family on the same handle.
                // The returned StringArray_Struct becomes a managed array via ToStringArray.
                IntPtr _exc = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out r_names);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return r_names.ToStringArray();
            }
        }

        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 r_count;
                // Count is read through the generic collection function family and is fetched
                // fresh on every access.
                IntPtr _exc = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out r_count);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return r_count;
            }
        }

        // method with results
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // Reads the same element position as GetItemByIndex, but the result is cast to the
            // general DtsObject rather than DtsDbService.
            IntPtr _exc = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                IntPtr _exc = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return objectType;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 objectID;
                IntPtr _exc = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return objectID;
            }
        }
        #endregion

        #region List / IEnumerable implementation
        public List<MCDDbService> ToList()
        {
            List<MCDDbService> list = new List<MCDDbService>();
            // Count is re-read on every loop test. With two items the calls run: count, item 0,
            // count, item 1, count.
            for (UInt32 i = 0; i < Count; ++i)
                list.Add(GetItemByIndex(i));
            return list;
        }

        public MCDDbService[] ToArray()
        {
            // The array is sized from a single Count read. The loop then fills each slot by index.
            MCDDbService[] array = new MCDDbService[Count];
            for (UInt32 i = 0; i < Count; ++i)
                array[i] = GetItemByIndex(i);
            return array;
        }

        public IEnumerator GetEnumerator()
        {
            return new DtsDbServicesEnumerator(this);
        }
        private class DtsDbServicesEnumerator : IEnumerator
        {
            DtsDbServicesImpl m_classList;
            /// <summary>
            /// Starts at -1 so that the first MoveNext lands on index 0. Current is meaningful only
            /// after MoveNext has returned true.
            /// </summary>
            int m_index;

            public DtsDbServicesEnumerator(DtsDbServicesImpl classList)
            {
                this.m_classList = classList;
                this.m_index = -1;
            }

            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                // Current does not store the item; it fetches it from the native collection on
                // every access.
                get { return m_classList.GetItemByIndex((UInt32)m_index); }
            }

            public bool MoveNext()
            {
                m_index++;
                // With Count 3, successive calls move the index to 0, 1 and 2 and return true,
                // then move it to 3 and return false.
                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        }

        #endregion List /IEnumerable implementation

    }

}
