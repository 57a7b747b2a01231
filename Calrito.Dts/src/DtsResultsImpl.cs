/*
 * Wraps a native results collection that is reached only through an IntPtr handle. Each member
 * passes the handle to a CSWrap function and treats a non-zero returned pointer as a native error,
 * which DTS_ObjectMapper.createException turns into a thrown exception. Handle-and-type pairs that
 * come back are turned into managed wrappers through DTS_ObjectMapper.createObject. The
 * constructor registers this wrapper with the mapper and Dispose unregisters it. ToList, ToArray
 * and the nested enumerator all walk the collection through Count and GetItemByIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsResultsImpl : MappedObject, DtsResults {
        // keep this handle member only for marshalling to c++
        protected IntPtr m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Handle is assigned before registerObject because registration reads the Handle property,
        /// which maps the native handle to this wrapper.
        /// </summary>
        public DtsResultsImpl(IntPtr handle) {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Both Dispose() and the finalizer end here; only the mapper registration is removed, and
        /// zeroing Handle makes any later call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                
                Handle = IntPtr.Zero;
            }
        }
        
        ~DtsResultsImpl() {
            Dispose(false);
        }
        public IntPtr Handle {
            get {
                return m_dtsHandle;
            }
            set {
               m_dtsHandle = value;
            }
        }
        public MCDResult GetItemByIndex(uint index) {
            // protect native object of being garbage collected inside the method
            GC.KeepAlive(this);

            ObjectInfo_Struct res = new ObjectInfo_Struct();
            // The native call fills res with the handle and type of the item and returns a
            // non-zero pointer only when it reports an error.
            IntPtr exceptObj = CSWrap.CSNIDTS_DtsResults_getItemByIndex(Handle, index, out res);
            if (exceptObj != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(exceptObj);
            }

            // The "as DtsResult" cast yields null when the mapper builds an object of another
            // type, so callers may get null instead of an exception.
            return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsResult;
        }
        public MCDResult Add(MCDError pError, MCDResultType type) {
            // protect native object of being garbage collected inside the method
            GC.KeepAlive(this);

            ObjectInfo_Struct res = new ObjectInfo_Struct();
            // pError is cast to MappedObject before its handle is looked up; if it is not a
            // MappedObject the cast passes null to getHandle.
            IntPtr exceptObj = CSWrap.CSNIDTS_DtsResults_add(Handle, DTS_ObjectMapper.getHandle(pError as MappedObject), type, out res);
            if (exceptObj != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(exceptObj);
            }

            return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsResult;
        }
        public MCDResult AddWithContent(MCDResult pResult) {
            // protect native object of being garbage collected inside the method
            GC.KeepAlive(this);

            ObjectInfo_Struct res = new ObjectInfo_Struct();
            IntPtr exceptObj = CSWrap.CSNIDTS_DtsResults_addWithContent(Handle, DTS_ObjectMapper.getHandle(pResult as MappedObject), out res);
            if (exceptObj != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(exceptObj);
            }

            return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsResult;
        }
        public uint Count {
            get {
                // protect native object of being garbage collected inside the method
                GC.KeepAlive(this);

                uint pCount;
                // Count is read through the generic DtsCollection entry point with the same
                // handle, not a results-specific one.
                IntPtr exceptObj = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out pCount);
                if (exceptObj != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(exceptObj);
                }
                return pCount;
            }

        }
        public MCDObject GetObjectItemByIndex(uint index) {
            // protect native object of being garbage collected inside the method
            GC.KeepAlive(this);

            ObjectInfo_Struct res = new ObjectInfo_Struct();
            IntPtr exceptObj = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out res);
            if (exceptObj != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(exceptObj);
            }

            return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsObject;
        }
        public MCDObjectType ObjectType {
            get {
                // protect native object of being garbage collected inside the method
                GC.KeepAlive(this);

                MCDObjectType pType;
                IntPtr exceptObj = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out pType);
                if (exceptObj != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(exceptObj);
                }
                return pType;
            }
        }
        public uint ObjectID {
            get {
                // protect native object of being garbage collected inside the method
                GC.KeepAlive(this);

                uint pId;
                IntPtr exceptObj = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out pId);
                if (exceptObj != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(exceptObj);
                }

                return pId;
            }

        }
        

        /// <summary>
        /// The loop condition re-reads Count from the native side on every iteration, so each step
        /// costs one native call plus one fetch.
        /// </summary>
        public List<MCDResult> ToList() {
            List<MCDResult> array = new List<MCDResult>();
            for (uint i = 0; i < Count; i++)
                array.Add(GetItemByIndex(i));
            return array;
        }
        public MCDResult[] ToArray() {
            // The array is sized from one Count read, while the loop bound calls Count again on
            // each pass.
            MCDResult[] array = new MCDResult[Count];
            for (uint i = 0; i < Count; i++)
                array[i] = GetItemByIndex(i);
            return array;
        }

        public IEnumerator GetEnumerator() {
            return new DtsResultsEnumerator(this);
        }


        /// <summary>
        /// Walks the collection by position, keeping only an index; items are fetched on demand
        /// rather than copied up front.
        /// </summary>
        private class DtsResultsEnumerator : IEnumerator {
            private DtsResultsImpl m_classList;
            private int m_index;

            public DtsResultsEnumerator(DtsResultsImpl classList) {
                m_classList = classList;
                // Starting at -1 means the first MoveNext moves to index 0, as IEnumerator
                // requires.
                m_index = -1;
            }

            public void Reset() {
                m_index = -1;
            }
            public object Current {
                get {
                    // Each read of Current makes a fresh native fetch through GetItemByIndex, so
                    // two reads may return two separate wrapper objects.
                    return m_classList.GetItemByIndex((uint) m_index);
                }
            }

            public bool MoveNext() {
                // With Count 2, successive calls move to indexes 0 and 1 and return true, then
                // move to 2 and return false.
                m_index++;
                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        }

    }
}
