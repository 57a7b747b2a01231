/*
 * Wraps a native handle to a collection of diagnostic communication primitives and offers indexed
 * lookup, a count, list and array copies, and a non-generic enumerator over it. The constructor
 * stores the handle and registers this wrapper with DTS_ObjectMapper, and Dispose or the finalizer
 * unregisters it and zeroes the handle. Each native accessor passes Handle to a CSWrap function,
 * treats a non-zero returned pointer as an error object that DTS_ObjectMapper turns into a thrown
 * exception, and only reads its out value on success. Items come back as wrappers that
 * DTS_ObjectMapper builds from a handle and a type code.
 */
namespace Calrito.Dts {
    using System;

    class DtsReadDiagComPrimitivesImpl : MappedObject, DtsReadDiagComPrimitives, 
    
MCDReadDiagComPrimitives
,
MCDCollection
,
MCDObject
,
System.IDisposable
,
System.Collections.IEnumerable
,
DtsCollection
,
DtsObject
 
    {

        /// <summary>
        /// Native handle behind this wrapper; IntPtr.Zero before construction sets it and again
        /// after Dispose, which is what the disposal check tests.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Handle is set before registerObject runs because the mapper is keyed by that handle
        /// value.
        /// </summary>
        public DtsReadDiagComPrimitivesImpl(IntPtr handle) {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Explicit disposal and finalization take the same path, since the disposing flag changes
        /// nothing here; zeroing Handle makes any later call skip the unregister.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsReadDiagComPrimitivesImpl() {
            Dispose(false);
        }

        public IntPtr Handle {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        public MCDDiagComPrimitive GetItemByIndex(uint index) {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
            
            // A zero return means success and ret_out_ret now holds the item's handle and type
            // code; any other value points at native error data.
            IntPtr ret = CSWrap.CSNIDTS_DtsReadDiagComPrimitives_getItemByIndex( Handle, index, out ret_out_ret);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
            
            // The as cast yields null instead of throwing when the mapper builds an object that is
            // not a DtsDiagComPrimitive.
            return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsDiagComPrimitive;
        }

        public uint Count {
            get {
                GC.KeepAlive(this);
                
                uint  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getCount( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        public MCDObject GetObjectItemByIndex(uint index) {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
            
            IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( Handle, index, out ret_out_ret);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
            
            return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType {
            get {
                GC.KeepAlive(this);
                
                MCDObjectType  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        public uint ObjectID {
            get {
                GC.KeepAlive(this);
                
                uint  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        } // ObjectID

        public System.Collections.Generic.List<MCDDiagComPrimitive> ToList() {
            System.Collections.Generic.List<MCDDiagComPrimitive> classList = new System.Collections.Generic.List<MCDDiagComPrimitive>();
            // Count is a native call re-read on every pass, so a list of n items costs n + 1 count
            // calls plus n item lookups; with Count 0 an empty list is returned.
            for (int i = 0; i < Count; i++) {
                classList.Add(GetItemByIndex((uint)i));
            }
            return classList;
        }

        public MCDDiagComPrimitive[] ToArray() {
            // The array is sized from one read of Count and filled by index, so for Count 3 it
            // holds items 0, 1 and 2 in native order.
            MCDDiagComPrimitive[] classArr = new MCDDiagComPrimitive[Count];
            for (int i = 0; i < Count; i++) {
                classArr[i] = GetItemByIndex((uint)i);
            }
            return classArr;
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return new DtsReadDiagComPrimitivesEnumerator(this);
        }

        /// <summary>
        /// Holds only a position and fetches from the collection on demand, so no items are cached
        /// and each read of Current makes a fresh GetItemByIndex call.
        /// </summary>
        private class DtsReadDiagComPrimitivesEnumerator : System.Collections.IEnumerator  {

            DtsReadDiagComPrimitivesImpl m_classList;
            int m_index;
            public DtsReadDiagComPrimitivesEnumerator(DtsReadDiagComPrimitivesImpl classList) {
                m_classList = classList;
                // Starting before the first item means MoveNext must be called once before Current
                // is read.
                m_index = -1;
            }
            public void Reset() {
                m_index = -1;
            }
            public object Current {
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }
            /// <summary>
            /// From -1, a collection with Count 2 yields true for indices 0 and 1 and false at 2;
            /// further calls keep raising the index and keep returning false.
            /// </summary>
            public bool MoveNext() {
                m_index++;
                if (m_index >= m_classList.Count) {
                     return false;
                } else {
                     return true;
                }
                
            }

        }
    }   // class DtsReadDiagComPrimitivesImpl

}//namespace Dts
