/*
 * Wraps a native handle to a named collection of request parameters and lets callers fetch items
 * by position or by name, list all names, copy the items into a list or array, and enumerate them.
 * Construction registers the wrapper with DTS_ObjectMapper and Dispose or the finalizer
 * unregisters it once and clears the handle. Each native accessor passes Handle to CSWrap, throws
 * the exception DTS_ObjectMapper builds from a non-zero returned pointer, and otherwise wraps or
 * returns the out value. The copying and enumeration members build on Count and GetItemByIndex
 * rather than calling native code themselves.
 */
namespace Calrito.Dts {
    using System;

    class DtsRequestParametersImpl : MappedObject, DtsRequestParameters, 
    
MCDRequestParameters
,
MCDNamedCollection
,
MCDCollection
,
MCDObject
,
System.IDisposable
,
System.Collections.IEnumerable
,
DtsNamedCollection
,
DtsCollection
,
DtsObject
 
    {

        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsRequestParametersImpl(IntPtr handle) {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag does not change what happens; zeroing Handle keeps the unregister
        /// step from running twice.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsRequestParametersImpl() {
            Dispose(false);
        }

        public IntPtr Handle {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        public MCDRequestParameter GetItemByIndex(uint index) {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
            
            // index goes to native code without a managed bounds check, so an out-of-range index
            // can only fail through the returned error pointer.
            IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameters_getItemByIndex( Handle, index, out ret_out_ret);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
            
            return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsRequestParameter;
        }

        /// <summary>
        /// name is handed to the native lookup as given; a failed lookup is reported through the
        /// error pointer and thrown here.
        /// </summary>
        public MCDRequestParameter GetItemByName(string name) {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
            
            IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameters_getItemByName( Handle, name, out ret_out_ret);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
            
            return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsRequestParameter;
        }

        /// <summary>
        /// StringArray_Struct is converted by ToStringArray into a managed array of the
        /// collection's names.
        /// </summary>
        public string[] Names {
            get {
                GC.KeepAlive(this);
                
                StringArray_Struct  ret_out_ret = new StringArray_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedCollection_getNames( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.ToStringArray();
            }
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

        /// <summary>
        /// Typed as the general MCDObject, unlike GetItemByIndex, and null after the as cast if the
        /// built object is not a DtsObject.
        /// </summary>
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

        public System.Collections.Generic.List<MCDRequestParameter> ToList() {
            System.Collections.Generic.List<MCDRequestParameter> classList = new System.Collections.Generic.List<MCDRequestParameter>();
            // Count is queried natively on every loop test; an empty collection gives back an
            // empty list.
            for (int i = 0; i < Count; i++) {
                classList.Add(GetItemByIndex((uint)i));
            }
            return classList;
        }

        public MCDRequestParameter[] ToArray() {
            // Sized from one Count read and filled in index order, so for Count 2 the array holds
            // items 0 and 1.
            MCDRequestParameter[] classArr = new MCDRequestParameter[Count];
            for (int i = 0; i < Count; i++) {
                classArr[i] = GetItemByIndex((uint)i);
            }
            return classArr;
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return new DtsRequestParametersEnumerator(this);
        }

        /// <summary>
        /// Stores only a position; Current calls GetItemByIndex each time it is read, so repeated
        /// reads make repeated native lookups.
        /// </summary>
        private class DtsRequestParametersEnumerator : System.Collections.IEnumerator  {

            DtsRequestParametersImpl m_classList;
            int m_index;
            public DtsRequestParametersEnumerator(DtsRequestParametersImpl classList) {
                m_classList = classList;
                m_index = -1;
            }
            public void Reset() {
                m_index = -1;
            }
            public object Current {
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }
            /// <summary>
            /// From -1, Count 3 makes MoveNext return true for indices 0, 1 and 2 and false once
            /// the index reaches 3.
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
    }   // class DtsRequestParametersImpl

}//namespace Dts
