/*
 * Wraps a native handle to a collection of link mappings and exposes it as a managed
 * DtsLinkMappings. The constructor registers the wrapper with DTS_ObjectMapper under its handle,
 * and Dispose or the finalizer unregisters it and zeroes the handle. Each member passes Handle to
 * a CSWrap native call. A nonzero returned error handle becomes an exception through
 * DTS_ObjectMapper.createException, and returned object handles become wrappers through
 * DTS_ObjectMapper.createObject. ToList, ToArray and the enumerator are built only on Count and
 * GetItemByIndex, so they see the collection as the native side reports it at each call.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    using System.Collections;

    internal class DtsLinkMappingsImpl : MappedObject, DtsLinkMappings
    {
        /// <summary>
        /// Native handle used by every call below; it is reset to IntPtr.Zero on disposal, which
        /// makes later Dispose calls do nothing.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region C'tor and D'tor

        public DtsLinkMappingsImpl(IntPtr handle)
        {
            Handle = handle;
            // Registration must follow the assignment above, because the handle is the key under
            // which this wrapper is registered.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// SuppressFinalize after the explicit cleanup keeps the finalizer from running the same
        /// unregistering a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, so the explicit path and the finalizer path do the
        /// same work. Zeroing Handle after unregistering turns any second call into a no-op.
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
        /// Runs only when Dispose was never called, so the handle is still unregistered without an
        /// explicit Dispose.
        /// </summary>
        ~DtsLinkMappingsImpl()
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



        #region Functions from interface DtsLinkMappings

        /// <summary>
        /// Fetches the native element at index and wraps it with createObject from the returned
        /// handle and type. The as cast yields null if the created wrapper is not a DtsLinkMapping,
        /// and a native error is thrown as the exception built from its error handle.
        /// </summary>
        public DtsLinkMapping GetItemByIndex(UInt32 index)
        {
            // Marks this wrapper as reachable here, so the finalizer that unregisters Handle
            // cannot have run before the native call begins.
            GC.KeepAlive(this);
            DtsLinkMapping retval = null;
            ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsLinkMappings_getItemByIndex(Handle, index, out dtsRetVal);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsLinkMapping;

            return retval;
        }

        public void RemoveItem(DtsLinkMapping item)
        {
            GC.KeepAlive(this);
            // The item is reached through its MappedObject base so the mapper can supply the
            // native handle that the remove call expects.
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsLinkMappings_removeItem(Handle, DTS_ObjectMapper.getHandle(item as MappedObject));
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
        }

        /// <summary>
        /// Asks the native side to create a new element and wraps the handle and type it reports,
        /// the same way GetItemByIndex does.
        /// </summary>
        public DtsLinkMapping CreateItem()
        {
            GC.KeepAlive(this);
            DtsLinkMapping retval = null;
            ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsLinkMappings_createItem(Handle, out dtsRetVal);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsLinkMapping;

            return retval;
        }
	
        #endregion


        #region Functions from interface DtsCollection

        /// <summary>
        /// Queried from the native collection on every read with nothing cached, so each loop test
        /// on Count is one native call.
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
        /// Same lookup as GetItemByIndex, but it goes through the generic collection call and
        /// returns the element typed only as a DtsObject.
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
        /// The initial 0 is replaced by the out value before it is returned.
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
        public System.Collections.Generic.List<DtsLinkMapping> ToList()
        {
            System.Collections.Generic.List<DtsLinkMapping> list = new System.Collections.Generic.List<DtsLinkMapping>();
            // Count is re-read on each pass, and an empty collection yields an empty list.
            // Example: with Count 3, elements 0, 1 and 2 are added in index order.
            for (uint idx = 0; idx < Count; idx++)
            {
                list.Add(GetItemByIndex(idx));
            }
            return list;
        }

        /// <summary>
        /// Create a duplucate of the collection and return it in a Array
        /// </summary>
        public DtsLinkMapping[] ToArray()
        {
            // The array length comes from one Count read, while the loop below reads Count again
            // on every pass.
            DtsLinkMapping[] array = new DtsLinkMapping[Count];
            for (uint idx = 0; idx < Count; idx++)
            {
                array[idx] = GetItemByIndex(idx);
            }
            return array;
        }

        /// <summary>
        /// Get a numerator over the DtsLinkMappings-List
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Each call returns a new enumerator positioned before the first element.
            return new DtsLinkMappingsEnumerator(this);
        }

        /// <summary>
        /// Holds only a position. Current calls GetItemByIndex again on every read rather than
        /// storing the element.
        /// </summary>
        private class DtsLinkMappingsEnumerator : IEnumerator
        {
            private DtsLinkMappingsImpl m_classList;
            private int m_index;
            public DtsLinkMappingsEnumerator(DtsLinkMappingsImpl classList)
            {
                m_classList = classList;
                // -1 is the position before the first element; the first MoveNext advances it to
                // 0.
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
                    // Before the first MoveNext, or after Reset, m_index is -1, and this cast
                    // passes 4294967295 as the index.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                m_index++;
                // The int and the UInt32 are both widened to long for this comparison, so -1 does
                // not wrap. Example: with Count 2, successive calls return true (index 0), true
                // (index 1), then false (index 2).
                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        } /** class DtsLinkMappingsEnumerator */

        #endregion
    }
}
