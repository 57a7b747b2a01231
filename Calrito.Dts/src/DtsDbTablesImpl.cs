/*
 * Wraps a native handle to a collection of database tables, with lookups by position or name, the
 * list of names and the item count. The constructor records the handle and registers the wrapper
 * with DTS_ObjectMapper, and Dispose unregisters it and clears the handle. Every accessor calls
 * CSWrap with the handle, throws the exception that DTS_ObjectMapper builds from a non-zero error
 * pointer, and otherwise maps returned handles to wrapper objects. ToList, ToArray and the nested
 * enumerator reach the items only through Count and GetItemByIndex.
 */
using System;
using System.Collections.Generic;


namespace Calrito.Dts
{
    class DtsDbTablesImpl : MappedObject, DtsDbTables
    {
        /// <summary>
        /// Native handle for the whole table collection; zero after Dispose.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbTablesImpl(IntPtr handle)
        {
            Handle = handle;
            // Registering under the handle lets the mapper hold this wrapper until Dispose removes
            // it.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Skipped once the handle is zero, so Dispose and the finalizer never unregister
            // twice.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbTablesImpl()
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
        /// Tables come back cast as DtsDbTable, the same type DtsDbTableRowConnectorImpl.DbTable
        /// returns; another mapped type yields null.
        /// </summary>
        public MCDDbTable GetItemByIndex( UInt32 index )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTables_getItemByIndex(Handle, index, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTable;
        }

        /// <summary>
        /// The name is passed straight to the native lookup.
        /// </summary>
        public MCDDbTable GetItemByName( String name )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTables_getItemByName(Handle, name, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTable;
        }



        /// <summary>
        /// Table names come from the generic named-collection function applied to this handle.
        /// </summary>
        public String[] Names
        {
            get
            {
            GC.KeepAlive(this);

                StringArray_Struct result = new StringArray_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.ToStringArray();
            }
        }

        /// <summary>
        /// Fetched from native code on every read.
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
        /// Same position lookup through the generic collection function, cast to DtsObject.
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


        public List<MCDDbTable> ToList()
        {
            List<MCDDbTable> list = new List<MCDDbTable>();
            // The loop condition re-reads Count: with 4 tables that is five Count calls and four
            // item lookups.
            for (uint i = 0; i < Count; i++)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }

        public MCDDbTable[] ToArray()
        {
            // The array is sized from one Count read before the loop starts.
            MCDDbTable[] array = new MCDDbTable[Count];
            for (uint i = 0; i < Count; i++)
            {
                array[i] = GetItemByIndex(i);
            }
            return array;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbTablesEnumerator(this);
        }

        /// <summary>
        /// Keeps only a position, so each Current read performs a fresh native lookup.
        /// </summary>
        class DtsDbTablesEnumerator : System.Collections.IEnumerator
        {
            DtsDbTablesImpl m_classList;
            int m_index;

            public DtsDbTablesEnumerator(DtsDbTablesImpl classList)
            {
                m_classList = classList;
                // -1 places the enumerator before the first table.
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
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // With Count 1, MoveNext returns true at index 0 and false at index 1; the int and
                // uint are compared as long.
                if(m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }

}
}
