/*
 * Wraps a native collection of database responses, reached through a handle, and maps it onto the
 * MCD collection interfaces. Construction registers the wrapper with DTS_ObjectMapper under its
 * handle, and disposal or finalization unregisters it and clears the handle. Every member forwards
 * the handle to a CSWrap native call. A nonzero error return is rethrown as a managed exception;
 * otherwise the result is turned into a wrapper, names or a number. Bulk copies and enumeration go
 * through Count and GetItemByIndex, so each element costs its own native call.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsDbResponsesImpl: MappedObject, DtsDbResponses
    {
        /// <summary>
        /// Finalization reuses Dispose(false), which unregisters the handle just as an explicit
        /// Dispose would.
        /// </summary>
        ~DtsDbResponsesImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Stays at zero once disposed, which is the signal Dispose(bool) checks before
        /// unregistering.
        /// </summary>
        protected nint m_dtsHandle = IntPtr.Zero;
        public nint Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// The handle is stored before registration so that registerObject receives the value this
        /// wrapper will report through Handle.
        /// </summary>
        public DtsDbResponsesImpl(nint handle)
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
        /// Whether called from Dispose or the finalizer, the body is identical; clearing the handle
        /// makes a repeated call skip the unregister.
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
        /// Looks up a response by position; createObject builds the wrapper from the returned
        /// handle and type, and a mismatched type gives null through the as cast.
        /// </summary>
        public MCDDbResponse GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            nint __error = CSWrap.CSNIDTS_DtsDbResponses_getItemByIndex(Handle, index, out result);
            if (__error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__error);
            }
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbResponse;
        }

        /// <summary>
        /// Same flow as GetItemByIndex, with the name handed directly to the native lookup.
        /// </summary>
        public MCDDbResponse GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            nint __error = CSWrap.CSNIDTS_DtsDbResponses_getItemByName(Handle, name, out result);
            if (__error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__error);
            }
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbResponse;
        }

        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct result = new StringArray_Struct();
                // Names come from the shared named-collection entry point, not one specific to
                // responses.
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
        /// Position lookup through the generic collection call, returning the item only as a
        /// DtsObject.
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

        public List<MCDDbResponse> ToList()
        {
            var result = new List<MCDDbResponse>();
            // Count is fetched natively on every loop test, so a collection of 4 items means 5
            // Count calls and 4 lookups.
            for (uint i = 0; i < this.Count; i++)
                result.Add(GetItemByIndex(i));
            return result;
        }
        public MCDDbResponse[] ToArray()
        {
            // Sized from a single Count read; the loop condition reads Count again each pass.
            var result = new MCDDbResponse[this.Count];
            for (uint i = 0; i < this.Count; i++)
                result[i] = GetItemByIndex(i);
            return result;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbResponsesEnumerator(this);
        }
        /// <summary>
        /// Non-generic enumerator that holds only the collection and a position, starting at -1,
        /// and asks the collection for each item when Current is read.
        /// </summary>
        private class DtsDbResponsesEnumerator : System.Collections.IEnumerator
        {
            private DtsDbResponsesImpl m_classList;
            private int m_index;
            public DtsDbResponsesEnumerator(DtsDbResponsesImpl classList)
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
                // Every access repeats the native lookup; read before MoveNext, the index -1
                // becomes 4294967295 after the cast.
                get { return m_classList.GetItemByIndex((UInt32)m_index); }
            }

            public bool MoveNext()
            {
                // Advances, then checks against the current Count: for Count 2 it returns true at
                // 0 and 1, false at 2, and keeps returning false afterwards.
                m_index++;
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }
}
