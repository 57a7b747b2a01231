/*
 * Wraps a native DTS collection handle and gives indexed and named lookup, a name list, a count,
 * and C# enumeration. Every read goes back to the native side through CSWrap; nothing is cached,
 * so Count, items and names reflect whatever the native call returns at that moment. ToList,
 * ToArray and the nested enumerator are all built on Count and GetItemByIndex, so the number of
 * native calls grows with the collection size. Registration with DTS_ObjectMapper in the
 * constructor and unregistration in Dispose or the finalizer follow the same pattern as the other
 * wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// Generated C#.NET source file
    /// Supports:
    ///    generic list operations (Count, GetItemByIndex) 
    ///    uniform access to list objects (GetObjectItemByIndex, ObjectType)
    ///    C#-specific enumeration (IEnumerable), see DtsDbDataPrimitivesEnumerator
    /// </summary>
    internal class DtsDbDataPrimitivesImpl : MappedObject, DtsDbDataPrimitives
    {
        /// <summary>
        /// Collection handle passed to every native call; zero after Dispose.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DtsDbDataPrimitivesImpl(IntPtr handle)
        {
            // Assigned first because registerObject is given the Handle property, which still
            // holds IntPtr.Zero until this line runs.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #endregion

        #region Dispose and finalize

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose - protected
        /// notifies the wrapper that the unmanaged DTS object should be disposed
        /// in this function the object is removed from the mapper and the DTS
        /// object handle is invalidated
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The zero check alone decides whether there is anything to unregister; the disposing
            // flag is not read.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// finalizer
        /// </summary>
        ~DtsDbDataPrimitivesImpl()
        {
            Dispose(false);
        }
        #endregion

        #region public C# properties

        /// <summary>
        /// handle property
        /// </summary>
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

        /// <summary>
        /// The index goes to the native side unchanged; any error it reports is thrown as the
        /// exception createException builds, and a result that is not a DtsDbDataPrimitive comes
        /// back as null through the as cast.
        /// </summary>
        public MCDDbDataPrimitive GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataPrimitives_getItemByIndex(Handle, index, out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbDataPrimitive;
        }

        public MCDDbDataPrimitive GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            // The name string is handed to the native call as is; lookup and its failure are
            // decided there.
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataPrimitives_getItemByName(Handle, name, out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbDataPrimitive;
        }

        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct mstLst_Out = new StringArray_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out mstLst_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // ToStringArray builds the managed array from the StringArray_Struct the native
                // call filled, only after a zero return.
                return mstLst_Out.ToStringArray();
            }
        }

        /// <summary>
        /// Each read is a fresh native call, which matters for the loops below that read it
        /// repeatedly.
        /// </summary>
        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            // Gives items as the general MCDObject type, via a cast to DtsObject, for callers that
            // do not know the element type.
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsObject;
        }


        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        #endregion

        #region public C# utility functions
        /// <summary>
        /// implements System.Collections.Generic
        /// </summary>
        public List<MCDDbDataPrimitive> ToList()
        {
            List<MCDDbDataPrimitive> list = new List<MCDDbDataPrimitive>();
            // Count is re-read on every loop test; with Count 3 this makes 4 Count calls and 3
            // GetItemByIndex calls.
            for (uint i = 0; i < Count; ++i)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }

        /// <summary>
        /// implements System.Collections.Generic
        /// </summary>
        public MCDDbDataPrimitive[] ToArray()
        {
            // The array is sized from one Count read, and the loop below reads Count again on
            // every test; with Count 3 that is 5 Count calls in all.
            MCDDbDataPrimitive[] result = new MCDDbDataPrimitive[Count];
            for (uint i = 0; i < Count;++i)
            {
                result[i] = GetItemByIndex(i);
            }
            return result;
        }

        #endregion

        #region enumeration support

        /// <summary>
        /// implements System.Collections (IEnumerable::GetEnumerator())
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator starting before the first item, so separate loops
            // do not share a position.
            return new DtsDbDataPrimitivesEnumerator(this);
        }

        private class DtsDbDataPrimitivesEnumerator : IEnumerator
        {
            private DtsDbDataPrimitivesImpl m_classList = null;
            /// <summary>
            /// -1 means "before the first item"; MoveNext raises it to 0 on its first call.
            /// </summary>
            private int m_index = -1;

            public DtsDbDataPrimitivesEnumerator(DtsDbDataPrimitivesImpl classList)
            {
                m_classList = classList;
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
                    // No item is held between reads: each Current access calls GetItemByIndex
                    // again with m_index cast to uint.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // m_index is int and Count is UInt32, so C# compares them as long; with Count 2,
                // MoveNext returns true, true, then false at index 2, and further calls keep
                // returning false unless Count grows.
                if (m_index >= m_classList.Count)
                {
                    return false;
                }
                return true;
            }
        }

        #endregion

    }

}
