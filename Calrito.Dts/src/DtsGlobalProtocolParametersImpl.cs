/*
 * Wraps a native collection of global protocol parameters in a managed object. The constructor
 * stores the native handle and registers the wrapper with DTS_ObjectMapper. Each member passes
 * that handle to a CSWrap function and throws the exception built by
 * DTS_ObjectMapper.createException when the returned error pointer is non-zero. Returned object
 * info is mapped back to managed wrappers through DTS_ObjectMapper.createObject. ToList, ToArray
 * and the nested enumerator are built on Count and GetItemByIndex, so every element is fetched
 * from the native side when it is asked for.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <inheritdoc cref="DtsGlobalProtocolParameters"/>
    internal class DtsGlobalProtocolParametersImpl
        : MappedObject,
        DtsGlobalProtocolParameters
    {
        /// <summary>
        /// Stores the native handle of the wrapped object.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Wraps an '<see cref="DtsGlobalProtocolParametersImpl"/>' object.
        /// </summary>
        /// <param name="handle">The native handle to the object to wrap.</param>
        public DtsGlobalProtocolParametersImpl(IntPtr handle)
        {
            this.Handle = handle;
            // Links the native handle to this wrapper in DTS_ObjectMapper; Dispose(bool) undoes
            // this with unregisterObject.
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        /// <inheritdoc cref="IDisposable.Dispose"/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        protected virtual void Dispose(bool disposing)
        {
            // Once the handle has been zeroed, a second Dispose call finds nothing to do, so
            // disposal runs its unregistering step at most once.
            if (this.Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Releases the <see cref="DtsGlobalProtocolParametersImpl"/> object.
        /// </summary>
        ~DtsGlobalProtocolParametersImpl()
        {
            Dispose(false);
        }

        /// <inheritdoc cref="MappedObject.Handle" />
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public DtsGlobalProtocolParameter GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            // Failure is reported only through the returned error pointer; on success the item
            // comes back as a native handle plus type tag in the out struct.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsGlobalProtocolParameters_getItemByName(Handle, name, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            // createObject produces the wrapper for the returned handle and type; the as-cast
            // yields null rather than throwing if that wrapper is not a
            // DtsGlobalProtocolParameter.
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsGlobalProtocolParameter);
        }
        public DtsGlobalProtocolParameter GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            // Same steps as GetItemByName but selected by position; indices run from 0 to Count -
            // 1, and no range check is made on the managed side.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsGlobalProtocolParameters_getItemByIndex(Handle, index, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsGlobalProtocolParameter);
        }
        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct RV_return_strings = new StringArray_Struct();
                // Calls the general named-collection function with this handle; the out struct
                // becomes a managed string array only after the error check passes.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out RV_return_strings);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_return_strings.ToStringArray();
            }
        }
        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 RV_numcount = new UInt32();
                // Each read is a separate native call, so code that tests Count on every loop pass
                // queries the native side each time.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out RV_numcount);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_numcount;
            }
        }
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            // Returns the item typed only as MCDObject, cast to DtsObject, for callers that do not
            // need the parameter type.
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsObject);
        }
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType RV_type = new MCDObjectType();
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out RV_type);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_type;
            }
        }
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 RV_id = new UInt32();
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out RV_id);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_id;
            }
        }

        public List<DtsGlobalProtocolParameter> ToList()
        {
            List<DtsGlobalProtocolParameter> RV_list = new List<DtsGlobalProtocolParameter>();
            // Count is re-read on every pass: for a collection of 3 this makes four Count calls
            // and three GetItemByIndex calls.
            for (UInt32 RV_i = 0; RV_i < this.Count; RV_i++)
                RV_list.Add(GetItemByIndex(RV_i));
            return RV_list;
        }

        public DtsGlobalProtocolParameter[] ToArray()
        {
            // The array is sized from one Count read, while the loop condition reads Count again
            // on each pass.
            DtsGlobalProtocolParameter[] RV_list = new DtsGlobalProtocolParameter[this.Count];
            for (UInt32 RV_i = 0; RV_i < this.Count; RV_i++)
                RV_list[RV_i] = GetItemByIndex(RV_i);
            return RV_list;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsGlobalProtocolParametersEnumerator(this);
        }

        class DtsGlobalProtocolParametersEnumerator
            : System.Collections.IEnumerator
        {
            private DtsGlobalProtocolParametersImpl m_classList;
            private int m_index;

            public DtsGlobalProtocolParametersEnumerator(DtsGlobalProtocolParametersImpl classList)
            {
                this.m_classList = classList;
                // Starts before the first element, so the first MoveNext lands on index 0.
                this.m_index = -1;
            }

            public void Reset()
            {
                this.m_index = -1;
            }


            public object Current
            {
                get
                {
                    // Not cached: every read of Current fetches the element again from the native
                    // collection at the current index.
                    return this.m_classList.GetItemByIndex((UInt32)this.m_index);
                }
            }
            public bool MoveNext()
            {
                this.m_index++;
                // The int index and the UInt32 Count are both widened to long for the comparison.
                // For Count 3, MoveNext returns true at indices 0, 1 and 2 and false at 3. An
                // empty collection returns false on the first call.
                if (this.m_index >= this.m_classList.Count)
                    return false;
                return true;
            }
        }
    }
}
