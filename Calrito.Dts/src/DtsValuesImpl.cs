using System;
using System.Collections;
using System.Collections.Generic;


namespace Calrito.Dts
{
    /// <summary>
    /// Wraps one native values collection. The handle is registered with DTS_ObjectMapper when the
    /// object is built and unregistered when it is disposed or finalized.
    /// </summary>
    internal class DtsValuesImpl : MappedObject, DtsValues
    {
        /// <summary>
        /// Zero means no native object is attached.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;



        public DtsValuesImpl(System.IntPtr handle)
        {
            Handle = handle;

            // register at mapping table
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            // The native registration is already released, so the finalizer has nothing left to
            // do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The explicit and finalizer paths do the same work. Clearing Handle makes any later call
        /// skip the unregister, so disposing twice is harmless.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            // clean all internal
            if (Handle != System.IntPtr.Zero)
            {
                // unregister at ObjectMapper
                DTS_ObjectMapper.unregisterObject(Handle);

                // clear handle
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// This releases the mapper registration when Dispose was never called.
        /// </summary>
        ~DtsValuesImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// The native handle of this object.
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


        #region MCDValues Member

        /// <summary>
        /// Get access to a single MCD item by index.
        /// </summary>
        /// <param name="index">The index in the collection starting from 0.</param>
        /// <exception cref="System.IndexOutOfRangeException">When collection item not availible.</exception>
        /// <returns>The MCD Object</returns>
        public MCDValue GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct outInfo = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsValues_getItemByIndex(Handle, index, out outInfo);

            // A non-zero return is a native error object, which is turned into a .NET exception.
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            
            // The as cast yields null if the mapped object is not a DtsValue.
            return DTS_ObjectMapper.createObject(outInfo.m_handle, outInfo.m_type) as DtsValue;
        }

        #endregion MCDValues Member


        #region MCDCollection Member

        /// <summary>
        ///How many items are availible by this Collection. This method is need by MCD-2-Diamond.NET.
        /// </summary>
        public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                uint outNumItems=0u;
                IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out outNumItems);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return outNumItems;
            }
        }

        /// <summary>
        /// Get access to a single MCD object item by index.
        /// </summary>
        /// <param name="index">The index in the collection starting from 0.</param>
        /// <exception cref="System.IndexOutOfRangeException">When collection item not availible.</exception>
        /// <returns>The MCD object</returns>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct outInfo = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out outInfo);

            if (ret != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            // The as cast yields null if the mapped object is not a DtsObject.
            return DTS_ObjectMapper.createObject(outInfo.m_handle, outInfo.m_type) as DtsObject;
        }

        #endregion MCDCollection Member


        #region MCDObject Member

        /// <summary>
        /// Returns the Type of this MCD object.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectType;
            }
        }

        /// <summary>
        /// DeviceType intern identifier of the MCD item, not the DeviceType Name.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint objectID;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectID;
            }
        }

        #endregion MCDObject Member


        /// <summary>
        /// Returns a read only .NET list version of this DTS collection.
        /// </summary>
        /// <returns>The .NET list version.</returns>
        public List<MCDValue> ToList()
        {
            List<MCDValue> result = new List<MCDValue>();

            // Count is a native call, and it is read again on every pass. The loop therefore stops
            // at whatever size the native collection reports at that moment.
            for (uint index = 0; index < Count; ++index)
            {
                result.Add(GetItemByIndex(index));
            }

            return result;
        }

        /// <summary>
        /// Returns a read only .NET array version of this DTS collection.
        /// </summary>
        /// <returns>The .NET array version.</returns>
        public MCDValue[] ToArray()
        {
            MCDValue[] result = new MCDValue[Count];

            for (uint index = 0; index < Count; ++index)
            {
                result[index] = GetItemByIndex(index);
            }

            return result;
        }


        #region IEnumerable Member

        /// <summary>
        /// Gets a Enumerator to the DTS collection.
        /// </summary>
        /// <returns>The Enumerator object</returns>
        public IEnumerator GetEnumerator()
        {
            return new DtsValuesEnumerator(this);
        }

        /// <summary>
        /// Implementation of the .NET enumerator pattern.
        /// </summary>
        private class DtsValuesEnumerator : IEnumerator
        {
            private DtsValuesImpl m_classList;
            private int m_index;

            public DtsValuesEnumerator(DtsValuesImpl classList)
            {
                this.m_classList = classList;
                // -1 marks the position before the first item, so MoveNext must run before
                // Current.
                this.m_index = -1;
            }

            #region IEnumerator Member

            /// <summary>
            /// Reset the enumerator position
            /// </summary>
            public void Reset()
            {
                this.m_index = -1;
            }


            /// <summary>
            /// Gets the current item.
            /// </summary>
            public object Current
            {
                get
                {
                    // The item is fetched from the native layer on every read, not cached. Before
                    // the first MoveNext, or after Reset, the index -1 becomes 4294967295 when
                    // cast to uint.
                    return this.m_classList.GetItemByIndex((uint)this.m_index);
                }
            }

            /// <summary>
            /// Make one step.
            /// </summary>
            /// <returns>False if end is reached.</returns>
            public bool MoveNext()
            {
                this.m_index += 1;

                // we are at end ?
                if (this.m_index >= (long)this.m_classList.Count)
                {
                    return false;
                }

                    return true;
                
            }

            #endregion IEnumerator Member
        }

        #endregion IEnumerable Member

    }
}
