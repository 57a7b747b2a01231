/*
 * Wraps a native collection of global protocol parameter sets and exposes it by name, by index,
 * and as a list, an array or a non-generic enumerator. Handle lifetime follows the single-set
 * wrapper: register on construction, then unregister and zero on Dispose or finalization. Each
 * lookup asks the native side through CSWrap and throws the mapper-built exception on a nonzero
 * return. Otherwise DTS_ObjectMapper builds the wrapper from the returned handle and type. ToList,
 * ToArray and the enumerator all read Count and call GetItemByIndex, so every element access is a
 * new native call.
 */
namespace Calrito.Dts
{
    using System.Collections;
    using System.Collections.Generic;

    internal class DtsGlobalProtocolParameterSetsImpl : MappedObject, DtsGlobalProtocolParameterSets
    {
        /// <summary>
        /// Keeps the value of a DTS handle
        /// </summary>
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Constructor registering the handle with the object mapper
        /// </summary>
        /// <param name="handle"> value of handle </param>
        public DtsGlobalProtocolParameterSetsImpl(System.IntPtr handle)
            : base()
        {
            this.Handle = handle;
            // Handle is assigned first so that registration and the later unregistration use the
            // same value.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }
        
        /// <summary>
        /// Releases the DTS handle
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

       /// <summary>
       /// Releases the DTS handle
       /// </summary> 
        protected virtual void Dispose(bool disposing)
        {
            // Zeroing Handle after unregistering makes a second Dispose call, or a late finalizer,
            // skip this block.
            if (this.Handle != System.IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Finalizer releasing the DTS handle
        /// </summary>
        ~DtsGlobalProtocolParameterSetsImpl()
        {
            this.Dispose(false);
        }
        
        /// <summary>
        /// Keeps the value of a DTS handle
        /// </summary>
        public System.IntPtr Handle
        {
            // returns the object handle
            get
            {
                return this.m_dtsHandle;
            }
            // sets the object handle
            set
            {
                this.m_dtsHandle = value;
            }
        }

        /// <summary>Method GetItemByName.</summary>
        public DtsGlobalProtocolParameterSet GetItemByName(string name)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            // The out struct carries both a handle and a type so that the mapper can choose the
            // wrapper class; on failure it is never read.
            System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsGlobalProtocolParameterSets_getItemByName(this.Handle, name, out result);

            if (exceptionHandle != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(exceptionHandle);
            }

            // The as cast gives null if the mapper returns an object that is not a
            // DtsGlobalProtocolParameterSet.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsGlobalProtocolParameterSet;
        }

        /// <summary>Method GetItemByIndex.</summary>
        public DtsGlobalProtocolParameterSet GetItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            // Indexes are zero-based, as ToList and ToArray request 0 through Count - 1.
            System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsGlobalProtocolParameterSets_getItemByIndex(this.Handle, index, out result);

            if (exceptionHandle != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(exceptionHandle);
            }

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsGlobalProtocolParameterSet;
        }

        /// <summary>Property Names.</summary>
        public string[] Names
        {
            get
            {
                System.GC.KeepAlive(this);
                StringArray_Struct result = new StringArray_Struct();
                // Names comes from the generic named-collection getter. The StringArray_Struct is
                // converted to a managed array only after the error check.
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedCollection_getNames(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result.ToStringArray();
            }
        }

        /// <summary>Property Count.</summary>
        public uint Count
        {
            get
            {
                System.GC.KeepAlive(this);
                uint result;
                // Count is fetched from the native side on every read, so a loop that tests it on
                // each pass makes one native call per iteration.
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result;
            }
        }

        /// <summary>Method GetObjectItemByIndex.</summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct result = new ObjectInfo_Struct();
            System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out result);

            if (exceptionHandle != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(exceptionHandle);
            }

            // The mapper result is cast to DtsObject and returned as MCDObject; an object of
            // another type becomes null.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;
        }

        /// <summary>Property ObjectType.</summary>
        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDObjectType result;
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result;
            }
        }

        /// <summary>Property ObjectID.</summary>
        public uint ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);
                uint result;
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result;
            }
        }

        /// <summary>
        /// Convert the generic list into List&lt;DtsGlobalProtocolParameterSet&gt;
        /// </summary>
        /// <returns>List&lt;DtsGlobalProtocolParameterSet&gt;</returns>
        public List<DtsGlobalProtocolParameterSet> ToList()
        {
            List<DtsGlobalProtocolParameterSet> array = new List<DtsGlobalProtocolParameterSet>();
            // Count is re-read on each pass, so a collection of 3 costs 4 Count calls plus 3
            // GetItemByIndex calls.
            for (uint i = 0; i < this.Count; i++) 
            {
                array.Add(this.GetItemByIndex(i));
            }
            return array;
        }

        /// <summary>
        /// Convert the generic list into DtsGlobalProtocolParameterSet[]
        /// </summary>
        /// <returns>DtsGlobalProtocolParameterSet[]</returns>
        public DtsGlobalProtocolParameterSet[] ToArray()
        {
            // The array is sized from one Count read, and the loop reads Count again on each pass;
            // for Count 3 that is 5 Count calls and 3 item calls.
            DtsGlobalProtocolParameterSet[] array = new DtsGlobalProtocolParameterSet[this.Count];
            for (uint i = 0; i < this.Count; i++) 
            {
                array[i] = this.GetItemByIndex(i);
            }
            return array;
        }

        /// <summary>
        /// Convert the generic list into an enumerable
        /// </summary>
        /// <returns>enumerable</returns>
        public IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator positioned before the first element, so every
            // foreach starts from the beginning.
            return new DtsGlobalProtocolParameterSetsEnumerator(this);
        }

        /// <summary>
        /// Implementation of an enumerator for generic lists
        /// </summary>
        private class DtsGlobalProtocolParameterSetsEnumerator : IEnumerator
        {
            /// <summary>
            /// Keeps the collection so that Count and items are fetched live from the native side.
            /// </summary>
            private DtsGlobalProtocolParameterSetsImpl m_classList;
            // position in the collection
            private int m_index;
            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="classList">generic list</param>
            public DtsGlobalProtocolParameterSetsEnumerator(DtsGlobalProtocolParameterSetsImpl classList)
            {
                m_classList = classList;
                // -1 means before the first element, so MoveNext must run before Current is read.
                m_index = -1;
            }
            public void Reset()
            {
                // Returns to the position before the first element, so the next MoveNext moves to
                // index 0.
                m_index = -1;
            }
            public object Current
            {
                get
                {
                    // Each read of Current makes a new native lookup. Reading it before MoveNext
                    // casts -1 to uint, which passes 4294967295 as the index.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                m_index++;
                // The int index and the uint Count are both widened to long, so the comparison is
                // exact. With Count 2, MoveNext returns true at 0 and 1 and false at 2.
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }
}
