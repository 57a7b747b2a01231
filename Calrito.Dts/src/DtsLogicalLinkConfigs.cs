/*
 * Wraps a native handle to a collection of logical link configurations as a managed, read-only
 * DtsLogicalLinkConfigs. The wrapper is registered with DTS_ObjectMapper under its handle on
 * construction and unregistered once by Dispose or the finalizer. Every query passes Handle to a
 * CSWrap native function and turns a nonzero error handle into a thrown exception through
 * DTS_ObjectMapper.createException. Element handles are turned into wrappers through
 * DTS_ObjectMapper.createObject. The list, array and enumerator helpers are layered on Count and
 * GetItemByIndex alone.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    using System.Collections;

    internal class DtsLogicalLinkConfigsImpl : MappedObject, DtsLogicalLinkConfigs
    {
        /// <summary>
        /// Native handle shared by every call; it becomes IntPtr.Zero after disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region C'tor and D'tor

        public DtsLogicalLinkConfigsImpl(IntPtr handle)
        {
            Handle = handle;
            // The handle must be assigned before this call, since it is the key the wrapper is
            // registered under.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Cleans up now and stops the finalizer from repeating the unregistering later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is ignored. The zero check plus resetting Handle means only the first
        /// call unregisters.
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
        /// Fallback when Dispose was not called, so the handle still gets unregistered.
        /// </summary>
        ~DtsLogicalLinkConfigsImpl()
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

        #endregion



        #region Functions from interface DtsLogicalLinkConfigs

        /// <summary>
        /// The native call reports the element as a handle and type pair, and createObject builds
        /// the wrapper from it. The as cast gives null if that wrapper is not a
        /// DtsLogicalLinkConfig.
        /// </summary>
        public DtsLogicalLinkConfig GetItemByIndex(UInt32 index)
        {
            // Keeps this wrapper reachable up to this point, so its finalizer cannot unregister
            // Handle before the native call.
            GC.KeepAlive(this);
            DtsLogicalLinkConfig retval = null;
            ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsLogicalLinkConfigs_getItemByIndex(Handle, index, out dtsRetVal);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsLogicalLinkConfig;

            return retval;
        }
	
        #endregion


        #region Functions from interface DtsCollection

        /// <summary>
        /// Fresh native query on each read with no caching, so a loop bounded by Count makes one
        /// extra native call per pass.
        /// </summary>
        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Uses the generic collection accessor instead of the typed one and returns the element as
        /// a plain DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            DtsObject retval = null;
            ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out dtsRetVal);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsObject;

            return retval;
        }

        #endregion

        #region Functions from interface DtsObject

        /// <summary>
        /// The initial 0 is overwritten by the out parameter before it is returned.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }
        #endregion

        #region generic functions
        /// <summary>
        /// Create a duplucate of the collection and return it in a list
        /// </summary>
        public System.Collections.Generic.List<DtsLogicalLinkConfig> ToList()
        {
            System.Collections.Generic.List<DtsLogicalLinkConfig> list = new System.Collections.Generic.List<DtsLogicalLinkConfig>();
            // Count is re-read on each pass, and Count 0 gives an empty list. Example: with Count
            // 2, the list holds the elements at indices 0 and 1.
            for (uint idx = 0; idx < Count; idx++)
            {
                list.Add(GetItemByIndex(idx));
            }
            return list;
        }

        /// <summary>
        /// Create a duplucate of the collection and return it in a Array
        /// </summary>
        public DtsLogicalLinkConfig[] ToArray()
        {
            // The array is sized from a single Count read, while the loop condition reads Count
            // again each time.
            DtsLogicalLinkConfig[] array = new DtsLogicalLinkConfig[Count];
            for (uint idx = 0; idx < Count; idx++)
            {
                array[idx] = GetItemByIndex(idx);
            }
            return array;
        }

        /// <summary>
        /// Get a numerator over the DtsLogicalLinkConfigs-List
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Each call yields an independent enumerator starting before the first element.
            return new DtsLogicalLinkConfigsEnumerator(this);
        }

        private class DtsLogicalLinkConfigsEnumerator : IEnumerator
        {
            private DtsLogicalLinkConfigsImpl m_classList;
            private int m_index;
            /// <summary>
            /// Stores the collection and a position only; elements are fetched from the collection
            /// on demand.
            /// </summary>
            public DtsLogicalLinkConfigsEnumerator(DtsLogicalLinkConfigsImpl classList)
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
                get
                {
                    // At position -1 (before MoveNext, or after Reset) the cast turns the index
                    // into 4294967295 for the native lookup.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                m_index++;
                // The comparison widens both sides to long. Example: with Count 1, the first call
                // moves to 0 and returns true, and the second moves to 1 and returns false.
                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        } /** class DtsLogicalLinkConfigsEnumerator */

        #endregion
    }
}
