/*
 * Wraps a native handle to a collection of table parameters and exposes it as an indexable, named
 * and enumerable collection. The constructor stores the handle and registers this wrapper with
 * DTS_ObjectMapper, and Dispose reverses that registration. Every accessor passes the handle to a
 * CSWrap function, which fills an out struct and returns an error pointer; a non-zero pointer is
 * turned into a thrown exception before the struct is read. Object results are then built by
 * DTS_ObjectMapper.createObject from the returned handle and type, and ToList, ToArray and the
 * nested enumerator all rest on Count and GetItemByIndex.
 */
using System;
using System.Collections.Generic;


namespace Calrito.Dts
{
    class DtsDbTableParametersImpl : MappedObject, DtsDbTableParameters
    {
        /// <summary>
        /// Native handle this wrapper stands for; IntPtr.Zero marks a wrapper that is disposed or
        /// was never given a handle.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbTableParametersImpl(IntPtr handle)
        {
            Handle = handle;
            // Registers the wrapper under its handle; Dispose is the only code here that removes
            // the entry.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Zeroing the handle after unregistering makes any later Dispose, including the
            // finalizer's, skip this block, so the entry is removed at most once; the disposing
            // flag does not change the work done.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbTableParametersImpl()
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
        /// Looks up a zero-based position natively; the mapped object is cast with as, so an object
        /// of another type comes back as null rather than throwing.
        /// </summary>
        public MCDDbTableParameter GetItemByIndex( UInt32 index )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableParameters_getItemByIndex(Handle, index, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableParameter;
        }

        public MCDDbTableParameter GetItemByKey( MCDValue key )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            // The key crosses as its mapped native handle; a key that is not a MappedObject
            // reaches getHandle as null through the as cast.
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableParameters_getItemByKey(Handle, DTS_ObjectMapper.getHandle( key as MappedObject ), out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableParameter;
        }

        public MCDDbTableParameter GetItemByName( String name )
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct result = new ObjectInfo_Struct();
            IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableParameters_getItemByName(Handle, name, out result );

            if( ex_p != IntPtr.Zero )
                throw DTS_ObjectMapper.createException( ex_p );

            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableParameter;
        }



        /// <summary>
        /// Uses the generic named-collection entry point on this handle and converts the filled
        /// StringArray_Struct to a managed array.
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
        /// Read from native code on each access and never cached, so loops that test it make one
        /// native call per test.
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
        /// Same position lookup as GetItemByIndex, but through the generic collection function and
        /// cast to DtsObject instead of the parameter type.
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


        public List<MCDDbTableParameter> ToList()
        {
            List<MCDDbTableParameter> list = new List<MCDDbTableParameter>();
            // Count is re-read on every test: with 3 items the loop calls Count four times and
            // GetItemByIndex three times.
            for (uint i = 0; i < Count; i++)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }

        public MCDDbTableParameter[] ToArray()
        {
            // The array length comes from one Count read, while the loop condition reads Count
            // again on each step.
            MCDDbTableParameter[] array = new MCDDbTableParameter[Count];
            for (uint i = 0; i < Count; i++)
            {
                array[i] = GetItemByIndex(i);
            }
            return array;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbTableParametersEnumerator(this);
        }

        /// <summary>
        /// Holds only a position and fetches each item on demand through GetItemByIndex, so nothing
        /// is taken as a snapshot.
        /// </summary>
        class DtsDbTableParametersEnumerator : System.Collections.IEnumerator
        {
            DtsDbTableParametersImpl m_classList;
            int m_index;

            public DtsDbTableParametersEnumerator(DtsDbTableParametersImpl classList)
            {
                m_classList = classList;
                // Starting at -1 makes the first MoveNext land on index 0; Current is meaningful
                // only after MoveNext has returned true.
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
                // The int index and the uint Count are both widened to long for the comparison;
                // with Count 2, MoveNext returns true at 0 and 1 and false at 2.
                if(m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }

}
}
