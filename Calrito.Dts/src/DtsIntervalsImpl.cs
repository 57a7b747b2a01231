/*
 * Wraps a native collection of interval objects through the handle passed in at construction. Each
 * member sends that handle to a CSWrap call, throws the exception that DTS_ObjectMapper builds
 * from any non-zero error pointer, and otherwise maps the returned handle and type into a managed
 * object. Registration with the mapper happens in the constructor, and unregistration happens in
 * Dispose or the finalizer. ToList, ToArray and the enumerator all walk indices through
 * GetItemByIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsIntervalsImpl : MappedObject, DtsIntervals
    {
        /// <summary>
        /// Holds the native collection handle; it is zero after disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsIntervalsImpl(IntPtr handle)
        {
            Handle = handle;
            // The mapper keeps this instance under the handle until Dispose removes it.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared by Dispose and the finalizer; zeroing Handle after unregistering makes repeat
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != 0) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsIntervalsImpl()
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
        /// The result passes through an as cast, so an object that is not a DtsInterval comes back
        /// as null.
        /// </summary>
        public MCDInterval GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct object2_Struct = new ObjectInfo_Struct();
            IntPtr _handle = CSWrap.CSNIDTS_DtsIntervals_getItemByIndex(Handle, index, out object2_Struct);
            // A non-zero value is an error handle to be turned into an exception; the item arrives
            // through the out struct.
            if (_handle != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(_handle);
            }
            return DTS_ObjectMapper.createObject(object2_Struct.m_handle, object2_Struct.m_type) as DtsInterval;
        }

        /// <summary>
        /// Every read calls the native side, so the loops below pay one native call per bound
        /// check.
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
        /// Uses the generic collection call and returns null when the mapped object is not a
        /// DtsObject.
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
        /// The loop test reads Count again each time, so for 2 items there are three Count calls.
        /// </summary>
        public List<MCDInterval> ToList()
        {
            List<MCDInterval> list = new List<MCDInterval>();
            uint num = 0;
            while (num < Count) {
                list.Add(GetItemByIndex(num));
                num++;
            }
            return list;
        }

        public MCDInterval[] ToArray()
        {
            // The size is taken from one Count read, and the loop bound reads Count again on each
            // pass.
            MCDInterval[] dTSInterval = new MCDInterval[Count];
            uint num = 0;
            while (num < Count) {
                dTSInterval[(int)num] = GetItemByIndex(num);
                num++;
            }
            return dTSInterval;
        }

        public IEnumerator GetEnumerator()
        {
            return new DtsIntervalsEnumerator(this);
        }

        /// <summary>
        /// Items are fetched on demand each time Current is read; none are cached.
        /// </summary>
        private class DtsIntervalsEnumerator : IEnumerator
        {
            private DtsIntervalsImpl m_classList;

            private int m_index;

            public DtsIntervalsEnumerator(DtsIntervalsImpl classList)
            {
                m_classList = classList;
                // Placed before the first element, so MoveNext must return true before Current is
                // read.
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
                // Comparing as long avoids mixing the signed index with the unsigned Count. Count
                // 3 gives true three times, then false.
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
