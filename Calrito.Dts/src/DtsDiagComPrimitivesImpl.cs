/*
 * Wraps a native collection of diagnostic communication primitives, held as a handle, and exposes
 * its count, indexed items, object type and ID through CSWrap calls. Every native call returns an
 * error pointer, and any non-zero value is rethrown as the exception built by
 * DTS_ObjectMapper.createException. The constructor registers the handle with DTS_ObjectMapper,
 * and disposal or finalization unregisters it and sets it to zero. ToList, ToArray and the nested
 * enumerator all work through Count and GetItemByIndex, so each element costs one native call and
 * comes back as a wrapper resolved by DTS_ObjectMapper.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsDiagComPrimitivesImpl : MappedObject, DtsDiagComPrimitives
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        public DtsDiagComPrimitivesImpl(System.IntPtr handle) {
            Handle = handle;
            // Registering lets DTS_ObjectMapper map this native handle back to this wrapper
            // instance.
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The zero check makes a second Dispose call do nothing; the disposing flag is not
            // read, so both paths only unregister and clear the handle.
            if (Handle != IntPtr.Zero)
                {
                    DTS_ObjectMapper.unregisterObject(Handle);
                    Handle = IntPtr.Zero;
                }
        }
        ~DtsDiagComPrimitivesImpl()
        {
            Dispose(false);
        }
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

        public MCDDiagComPrimitive GetItemByIndex (uint index)
        {
            GC.KeepAlive(this);

            var info = new ObjectInfo_Struct();

            // A non-zero ret is a native error object rather than a result, so info is used only
            // when ret is zero.
            var ret = CSWrap.CSNIDTS_DtsDiagComPrimitives_getItemByIndex(Handle, index, out info);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            // The as cast returns null instead of throwing when the mapped object is not a
            // DtsDiagComPrimitive.
            return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDiagComPrimitive;
        }
        public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                uint value;

                var ret = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out value);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return value;
            }
        }
        public MCDObject GetObjectItemByIndex (uint index)
        {
            GC.KeepAlive(this);

            var info = new ObjectInfo_Struct();

            var ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out info);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            // As in GetItemByIndex, a mapped object that is not a DtsObject comes back as null.
            return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsObject;
        }
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value;

                var ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return value;
            }
        }
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint value;

                var ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return value;
            }
        }
        public List<MCDDiagComPrimitive> ToList()
        {
            var retVal= new List<MCDDiagComPrimitive>();

            // The loop condition reads Count again on every pass, so each step makes two native
            // calls: one for the count and one for the item.
            for (uint i = 0; i < Count; ++i)
            {
                retVal.Add(GetItemByIndex (i));
            }

            return retVal;
        }

        public MCDDiagComPrimitive[] ToArray()
        {
            // The array length comes from a single read of Count, while the loop below reads Count
            // again on each pass.
            var retVal= new MCDDiagComPrimitive[Count];

            for (uint i = 0; i < Count; ++i)
            {
                retVal[i] = GetItemByIndex(i);
            }

            return retVal;
        }

        private class DtsDiagComPrimitivesEnumerator : System.Collections.IEnumerator
        {
            private DtsDiagComPrimitivesImpl m_classList;
            private int m_index;

            public DtsDiagComPrimitivesEnumerator(DtsDiagComPrimitivesImpl classList)
            {
                m_classList = classList;
                // Starting at -1 means the first MoveNext lands on index 0.
                this.m_index = -1;
            }

            public void Reset()
            {
                m_index = -1;
            }
            public object Current
            {
                get
                {
                    // Each read of Current fetches the item again. Reading it before MoveNext
                    // casts -1 to 4294967295 and passes that index to the native call.
                    return m_classList.GetItemByIndex((uint)this.m_index);
                }
            }
            public bool MoveNext()
            {
                m_index++;

                // m_index is compared with a fresh native Count each time and keeps growing on
                // calls made after the end.
                if (this.m_index >= m_classList.Count)
                {
                    return false;
                }

                return true;
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDiagComPrimitivesEnumerator(this);
        }
    }
    }
