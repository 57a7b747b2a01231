/*
 * Wraps a native DTS collection so it can be counted, read by index and walked with foreach. Count
 * and GetObjectItemByIndex each call into native code through CSWrap and throw the exception built
 * by DTS_ObjectMapper.createException when the call returns an error pointer. The nested
 * enumerator keeps only an index. It asks the collection for Count on every MoveNext and for the
 * item on every read of Current, so nothing is snapshotted.
 */
using System;

namespace Calrito.Dts {
    internal class DtsCollectionImpl : MappedObject, DtsCollection, MCDCollection, MCDObject, IDisposable, System.Collections.IEnumerable, DtsObject {
        protected IntPtr m_dtsHandle = System.IntPtr.Zero;
        public DtsCollectionImpl(IntPtr handle) {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (Handle != System.IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        ~DtsCollectionImpl() {
            Dispose(false);
        }

        public IntPtr Handle {
            set {
                m_dtsHandle = value;
            }
            get {
                return this.m_dtsHandle;
            }
        }

        public uint Count {
            get {
                System.GC.KeepAlive(this);
                uint resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        /// <summary>
        /// Converts the returned handle and type into a DtsObject via createObject; there is no
        /// managed bounds check, so an out-of-range index is left to the native call and its error
        /// path.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index) {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct resObject = new ObjectInfo_Struct();
            IntPtr resError = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out resObject);
            if (resError != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(resError);
            }
            return DTS_ObjectMapper.createObject(resObject.m_handle, resObject.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType {
            get {
                System.GC.KeepAlive(this);
                MCDObjectType resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        public uint ObjectID {
            get {
                System.GC.KeepAlive(this);
                uint resObject;
                IntPtr resError = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out resObject);
                if (resError != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(resError);
                }
                return resObject;
            }
        }

        /// <summary>
        /// Each call creates a fresh enumerator positioned before the first item, so separate
        /// foreach loops never share a position.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return new DtsCollectionEnumerator(this);
        }

        private class DtsCollectionEnumerator : System.Collections.IEnumerator {
            private DtsCollectionImpl m_classList;
            /// <summary>
            /// Starts at -1, before the first element; MoveNext advances it before comparing.
            /// </summary>
            int m_index;

            public DtsCollectionEnumerator(DtsCollectionImpl classList) {
                m_classList = classList;
                m_index = -1;
            }

            public void Reset() {
                m_index = -1;
            }

            /// <summary>
            /// Fetches the item again on every read; if read before the first MoveNext, the -1
            /// index is cast to uint and passed to the native call as it is.
            /// </summary>
            public object Current {
                get {
                    return m_classList.GetObjectItemByIndex((uint)m_index);
                }
            }

            /// <summary>
            /// With Count 2, successive calls move the index to 0 and 1 and return true, then to 2
            /// and return false; the int index and the uint Count are both widened to long for the
            /// comparison.
            /// </summary>
            public bool MoveNext() {
                m_index++;
                if (m_index >= m_classList.Count) {
                    return false;
                }
                return true;
            }
        }
    }

}
