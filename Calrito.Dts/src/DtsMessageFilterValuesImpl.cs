/*
 * Wraps a native collection of filter values: each member passes the stored handle to a CSWrap
 * call, and any non-zero error pointer that call returns is turned into an exception by
 * DTS_ObjectMapper and thrown. The constructor registers the wrapper with DTS_ObjectMapper under
 * its handle, and Dispose or the finalizer removes that entry once and zeroes the handle. Items
 * come back as wrappers that DTS_ObjectMapper.createObject builds from the handle and type the
 * native side reports. ToList, ToArray and the nested enumerator all read items one index at a
 * time through Count and GetItemByIndex, so no item is held in managed memory between calls.
 */
namespace Calrito.Dts
{
    using System;
    using System.Collections.Generic;
    using System.Collections;

    internal class DtsMessageFilterValuesImpl : MappedObject, DtsMessageFilterValues
    {
        /// <summary>
        /// Native handle that every call forwards; IntPtr.Zero marks a wrapper whose mapping has
        /// already been removed, which Dispose uses to skip a second unregister.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle is stored before registering because registerObject is given Handle, so
        /// DTS_ObjectMapper can later map this handle back to this instance.
        /// </summary>
        public DtsMessageFilterValuesImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #region IDisposable Members
        public void Dispose()
        {
            // Call virtual dispose method
            Dispose (true);
            // tell GC to not call the finalizer
            GC.SuppressFinalize (this);
        }

        // dispose pattern 
        protected virtual void Dispose (bool disposing)
        {
            // The zero check makes disposal run once: after the first pass Handle is zero, so a
            // later Dispose or the finalizer does nothing. The disposing flag is not consulted,
            // and only the mapper entry is removed here, with no native release call.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        // destructor - gets called from GC
        ~DtsMessageFilterValuesImpl()
        {
            // Runs the same unregister step when Dispose was never called; an explicit Dispose
            // suppresses this path.
            Dispose (false);
        }
        #endregion

        #region DtsObject Members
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

        #region MCDMessageFilterValuesImpl Members

        /// <summary>
        /// The value is sent as its native handle, looked up through DTS_ObjectMapper.getHandle
        /// after casting to MappedObject.
        /// </summary>
        public void Remove(Calrito.Dts.MCDValue filterValue)
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMessageFilterValues_remove(Handle, DTS_ObjectMapper.getHandle(filterValue as MappedObject));
            // A zero return means success; anything else is a native error object that
            // createException turns into the thrown exception.
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        public void RemoveAll()
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMessageFilterValues_removeAll(Handle);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        /// <summary>
        /// The index goes to the native side unchanged; no managed range check against Count is
        /// made first.
        /// </summary>
        public void RemoveByIndex(uint index)
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMessageFilterValues_removeByIndex(Handle, index);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        public void Add(Calrito.Dts.MCDValue filterValue)
        {
            GC.KeepAlive(this);
            IntPtr error = CSWrap.CSNIDTS_DtsMessageFilterValues_add(Handle, DTS_ObjectMapper.getHandle(filterValue as MappedObject));
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }


        #endregion

        #region DtsValues Members

        /// <summary>
        /// The native call fills objectInfo with the item's handle and type, createObject builds a
        /// wrapper from that pair, and the as-cast yields null if that wrapper is not a DtsValue.
        /// </summary>
        public Calrito.Dts.MCDValue GetItemByIndex(uint index)
        {
            GC.KeepAlive (this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsValues_getItemByIndex(Handle, index, out objectInfo);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);

            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsValue;
        }
        #endregion

        #region DtsCollection Members

        /// <summary>
        /// Queried from the native collection on every read and never cached, so it reflects adds
        /// and removes made since the last read.
        /// </summary>
        public uint Count
        {
            get
            {
                GC.KeepAlive (this);
                uint count = 0;
                IntPtr error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out count);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return count;
            }
        }

        /// <summary>
        /// Same handle-and-type lookup as GetItemByIndex, but through the general collection call
        /// and cast to DtsObject.
        /// </summary>
        public Calrito.Dts.MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive (this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objectInfo);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);

            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsObject;
        }
        #endregion

        #region DtsObject Members

        public Calrito.Dts.MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive (this);
                MCDObjectType objectType = new MCDObjectType();
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return objectType;
            }
        }

        public uint ObjectID
        {
            get
            {
                GC.KeepAlive (this);
                uint dts_objectID = 0;
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out dts_objectID);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return dts_objectID;
            }
        }
        #endregion

        #region MCDMessageFilterValues Members

        public List<MCDValue> ToList()
        {
            List<MCDValue> result = new List<MCDValue>();
            // The loop condition re-reads Count, so for 3 items this makes 4 native count calls
            // plus 3 item fetches.
            for (uint ii = 0; ii < Count; ++ii)
                result.Add(GetItemByIndex(ii));
            return result;
        }

        public MCDValue[] ToArray()
        {
            // The array length comes from a single Count read taken before the loop.
            MCDValue[] result = new MCDValue[Count];
            for (uint ii = 0; ii < Count; ++ii)
                result[ii] = GetItemByIndex(ii);
            return result;
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new DtsMessageFilterValuesEnumerator(this);
        }

        /// <summary>
        /// Holds only the collection and a cursor; each step asks the native side again for the
        /// count or the item.
        /// </summary>
        class DtsMessageFilterValuesEnumerator : IEnumerator
        {
            public DtsMessageFilterValuesEnumerator(DtsMessageFilterValuesImpl classList)
            {
                m_classList = classList;
                // -1 puts the cursor before the first item, so the first MoveNext moves to index
                // 0; Reset returns it here.
                m_index = -1;
            }

            #region IEnumerator Members

            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                get
                {
                    // Fetched fresh on each access, so reading Current twice makes two native
                    // calls.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                ++m_index;
                // With Count 3, successive calls return true at indices 0, 1 and 2 and false once
                // the index reaches 3.
                return m_index < m_classList.Count;
            }

            #endregion

            /// <summary>
            /// Store object collection that we enumerate
            /// </summary>
            private DtsMessageFilterValuesImpl m_classList;

            /// <summary>
            /// Store current position of the enumeration
            /// </summary>
            private int m_index;
        }
        #endregion
    }
}
