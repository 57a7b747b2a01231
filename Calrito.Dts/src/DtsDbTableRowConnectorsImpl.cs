/*
 * Wraps a native handle to a collection of row connectors, giving access by position or name, a
 * list of names, and a count. The constructor stores the handle and registers this wrapper with
 * DTS_ObjectMapper, and Dispose unregisters it and zeroes the handle. Each accessor calls a CSWrap
 * function with the handle and throws the exception built from a non-zero error pointer; otherwise
 * returned handles are turned into wrappers by DTS_ObjectMapper.createObject. ToList, ToArray and
 * the enumerator all walk positions 0 to Count minus 1 through GetItemByIndex.
 */
using System;
using System.Collections.Generic;


namespace Calrito.Dts
{
    class DtsDbTableRowConnectorsImpl : MappedObject, DtsDbTableRowConnectors
    {
        /// <summary>
        /// Native collection handle; IntPtr.Zero once disposed.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbTableRowConnectorsImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The handle check makes Dispose idempotent: the first call unregisters and zeroes it,
            // and later calls fall through.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbTableRowConnectorsImpl()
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

        /// <summary>
        /// Items are cast as DtsDbTableRowConnector, so a mapped object of another type comes back
        /// as null.
        /// </summary>
        public MCDDbTableRowConnector GetItemByIndex( UInt32 index )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableRowConnectors_getItemByIndex(Handle, index, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableRowConnector;
        }

        /// <summary>
        /// Name lookup is done natively; the string is passed unchanged.
        /// </summary>
        public MCDDbTableRowConnector GetItemByName( String name )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableRowConnectors_getItemByName(Handle, name, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableRowConnector;
        }



        public String[] Names
        {
            get
            {
            GC.KeepAlive(this);

                StringArray_Struct result = new StringArray_Struct();
                // Uses the shared named-collection function rather than a connector-specific one.
                IntPtr ex_p = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.ToStringArray();
            }
        }

        /// <summary>
        /// No cached value: every access asks native code again.
        /// </summary>
        public UInt32 Count
        {
            get
            {
            GC.KeepAlive(this);

                UInt32 result = 0;
                IntPtr ex_p = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result;
            }
        }

        /// <summary>
        /// Generic position lookup returning the item as a DtsObject, for callers that do not need
        /// the connector type.
        /// </summary>
        public MCDObject GetObjectItemByIndex( UInt32 index )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;
        }



        public MCDObjectType ObjectType
        {
            get
            {
            GC.KeepAlive(this);

                MCDObjectType result = new MCDObjectType();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
            GC.KeepAlive(this);

                UInt32 result = 0;
                IntPtr ex_p = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result;
            }
        }


        public List<MCDDbTableRowConnector> ToList()
        {
            List<MCDDbTableRowConnector> list = new List<MCDDbTableRowConnector>();
            // Count is evaluated on each loop test, so a collection of 2 costs three Count calls
            // and two item lookups.
            for (uint i = 0; i < Count; i++)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }

        public MCDDbTableRowConnector[] ToArray()
        {
            // Array length is fixed by the first Count read; the loop then checks Count again each
            // step.
            MCDDbTableRowConnector[] array = new MCDDbTableRowConnector[Count];
            for (uint i = 0; i < Count; i++)
            {
                array[i] = GetItemByIndex(i);
            }
            return array;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbTableRowConnectorsEnumerator(this);
        }

        /// <summary>
        /// Tracks only an index and asks the collection for each item as Current is read.
        /// </summary>
        class DtsDbTableRowConnectorsEnumerator : System.Collections.IEnumerator
        {
            DtsDbTableRowConnectorsImpl m_classList;
            int m_index;

            public DtsDbTableRowConnectorsEnumerator(DtsDbTableRowConnectorsImpl classList)
            {
                m_classList = classList;
                // Index -1 means before the first element; the first MoveNext moves to 0.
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
                    // Reading Current before the first MoveNext casts -1 to uint, giving
                    // 4294967295 as the index.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // Both sides are widened to long; for an empty collection the first MoveNext sees
                // 0 >= 0 and returns false.
                if(m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }

}
}
