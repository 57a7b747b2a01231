/*
 * Wraps a native collection of license info objects behind the handle given to the constructor.
 * Each accessor hands the handle to a CSWrap native function and turns any non-zero returned error
 * pointer into a thrown exception via DTS_ObjectMapper. On success it maps the returned handle and
 * type into a managed object. The instance is registered with the mapper on construction and
 * unregistered on Dispose or finalization. List, array and enumerator access all step through
 * GetItemByIndex from index zero up to Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsLicenseInfosImpl : MappedObject, DtsLicenseInfos
    {
        /// <summary>
        /// Native collection handle; it is reset to zero by Dispose.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsLicenseInfosImpl(IntPtr handle)
        {
            Handle = handle;
            // Registration keeps this wrapper tied to the handle in the mapper until Dispose.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose and the finalizer both run this same body. After the first call Handle is zero,
        /// so later calls skip the unregister step.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != 0) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsLicenseInfosImpl()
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
        /// The as cast returns null if the mapped object is not a DtsLicenseInfo, instead of
        /// throwing.
        /// </summary>
        public DtsLicenseInfo GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct object2_Struct = new ObjectInfo_Struct();
            IntPtr _handle = CSWrap.CSNIDTS_DtsLicenseInfos_getItemByIndex(Handle, index, out object2_Struct);
            // Non-zero means the call failed and the pointer refers to error data, not to an item.
            if (_handle != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(_handle);
            }
            return DTS_ObjectMapper.createObject(object2_Struct.m_handle, object2_Struct.m_type) as DtsLicenseInfo;
        }

        /// <summary>
        /// A new native query is made on each read, including once per iteration in the loops
        /// below.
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
        /// Reads through the generic collection call; a mapped object that is not a DtsObject gives
        /// null.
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
        /// Count is checked again before each item, so for 1 item Count is read twice and
        /// GetItemByIndex once.
        /// </summary>
        public List<DtsLicenseInfo> ToList()
        {
            List<DtsLicenseInfo> list = new List<DtsLicenseInfo>();
            uint num = 0;
            while (num < Count) {
                list.Add(GetItemByIndex(num));
                num++;
            }
            return list;
        }

        public DtsLicenseInfo[] ToArray()
        {
            // The length is fixed by this single Count read, while the loop bound keeps reading
            // Count.
            DtsLicenseInfo[] dtsLicenseInfo = new DtsLicenseInfo[Count];
            uint num = 0;
            while (num < Count) {
                dtsLicenseInfo[(int)num] = GetItemByIndex(num);
                num++;
            }
            return dtsLicenseInfo;
        }

        public IEnumerator GetEnumerator()
        {
            return new DtsLicenseInfosEnumerator(this);
        }

        /// <summary>
        /// Lazy enumerator; each Current read makes a fresh GetItemByIndex call.
        /// </summary>
        private class DtsLicenseInfosEnumerator : IEnumerator
        {
            private DtsLicenseInfosImpl m_classList;

            private int m_index;

            public DtsLicenseInfosEnumerator(DtsLicenseInfosImpl classList)
            {
                m_classList = classList;
                // Begins before the first item, so Current is valid only after MoveNext has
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
                // The long cast makes the signed index comparable with the unsigned Count. With
                // Count 0, the first MoveNext returns false, so no item is ever fetched.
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
