/*
 * Wraps a native collection of database response parameters, reached through a handle, and exposes
 * it through the MCD interfaces. The constructor stores the handle and registers this wrapper with
 * DTS_ObjectMapper; Dispose or the finalizer unregisters it and zeroes the handle. Each accessor
 * passes the handle to one CSWrap native function. A nonzero error pointer becomes an exception
 * via DTS_ObjectMapper.createException; otherwise the out result becomes a mapped wrapper, a
 * string array or a plain value. ToList, ToArray and the enumerator are all built on Count and
 * GetItemByIndex.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsDbResponseParametersImpl: MappedObject, DtsDbResponseParameters
    {
        ~DtsDbResponseParametersImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Zero means no native object is held, and Dispose(bool) treats zero as nothing to
        /// release.
        /// </summary>
        protected nint m_dtsHandle = IntPtr.Zero;
        public nint Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// Registers this wrapper with DTS_ObjectMapper under the given handle; the matching
        /// unregister happens in Dispose(bool).
        /// </summary>
        public DtsDbResponseParametersImpl(nint handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not read, so explicit Dispose and the finalizer take the same
        /// path; zeroing the handle after unregistering makes any later call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// The native side returns a handle plus a type tag, which createObject turns into a
        /// wrapper; the as cast yields null instead of throwing when that wrapper is not a
        /// DtsDbResponseParameter.
        /// </summary>
        public MCDDbResponseParameter GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            nint __error = CSWrap.CSNIDTS_DtsDbResponseParameters_getItemByIndex(Handle, index, out result);
            // A nonzero value is a native error object, so result is only used when this test
            // fails.
            if (__error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__error);
            }
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbResponseParameter;
        }

        public MCDDbResponseParameter GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            nint __error = CSWrap.CSNIDTS_DtsDbResponseParameters_getItemByName(Handle, name, out result);
            if (__error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__error);
            }
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbResponseParameter;
        }

        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct result = new StringArray_Struct();
                nint __error = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result);
                if (__error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__error);
                }
                return result.ToStringArray();
            }
        }

        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 result;
                nint __error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result);
                if (__error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__error);
                }
                return result;
            }
        }

        /// <summary>
        /// Uses the generic collection entry point, so the result is only cast to DtsObject rather
        /// than to the parameter type.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            nint __error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result);
            if (__error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__error);
            }
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType result;
                nint __error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
                if (__error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__error);
                }
                return result;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 result;
                nint __error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
                if (__error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__error);
                }
                return result;
            }
        }

        public List<MCDDbResponseParameter> ToList()
        {
            var result = new List<MCDDbResponseParameter>();
            // The loop test re-reads Count through native code on every pass, so n items cost n+1
            // Count calls plus n item calls.
            for (uint i = 0; i < this.Count; i++)
                result.Add(GetItemByIndex(i));
            return result;
        }
        public MCDDbResponseParameter[] ToArray()
        {
            // The array length comes from one Count read, while the loop bound is read again on
            // each pass.
            var result = new MCDDbResponseParameter[this.Count];
            for (uint i = 0; i < this.Count; i++)
                result[i] = GetItemByIndex(i);
            return result;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbResponseParametersEnumerator(this);
        }
        /// <summary>
        /// Fetches items lazily from the live collection rather than from a snapshot; m_index holds
        /// -1 until the first MoveNext.
        /// </summary>
        private class DtsDbResponseParametersEnumerator : System.Collections.IEnumerator
        {
            private DtsDbResponseParametersImpl m_classList;
            private int m_index;
            public DtsDbResponseParametersEnumerator(DtsDbResponseParametersImpl classList)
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
                // Each read of Current makes a fresh native lookup; before the first MoveNext,
                // (UInt32)(-1) passes 4294967295 as the index.
                get { return m_classList.GetItemByIndex((UInt32)m_index); }
            }

            /// <summary>
            /// Increments before comparing with the live Count: with Count 3, successive calls
            /// return true for indices 0, 1 and 2, then false at 3.
            /// </summary>
            public bool MoveNext()
            {
                m_index++;
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }
}
