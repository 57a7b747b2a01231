using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Wraps a native request-parameter collection identified by an IntPtr handle, forwarding every
    /// query to CSWrap calls and turning a non-zero native return value into an exception built by
    /// DTS_ObjectMapper.
    /// </summary>
    internal class DtsDbRequestParametersImpl : MappedObject, DtsDbRequestParameters
    {
        /// <summary>
        /// Zero means no native object is attached, which is also the state after Dispose.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle is registered with DTS_ObjectMapper together with this instance, and Dispose
        /// removes that registration again.
        /// </summary>
        public DtsDbRequestParametersImpl(IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the registration has already been removed, so the
            // finalizer would have nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both explicit disposal and finalization take the same path, and the zero check makes a
        /// second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.Handle != IntPtr.Zero)
            {
                 // unregister cpp object and remove cross reference from C++ to .NET code.
                DTS_ObjectMapper.unregisterObject(Handle);
                // Clearing the handle is what makes later Dispose calls skip the unregistration.
                this.Handle = IntPtr.Zero;
            }
        }

        ~DtsDbRequestParametersImpl()
        {
            Dispose(false);
        }

        public IntPtr Handle
        {
            get { return this.m_dtsHandle; }
            set { this.m_dtsHandle = value; }
        }

        /// <summary>
        /// The native call reports failure through a non-zero return pointer, and success through
        /// itemInfo, whose handle and type the mapper turns into a managed object. The `as` cast
        /// gives null when that object is not a DtsDbRequestParameter.
        /// </summary>
        public MCDDbRequestParameter GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct itemInfo = new ObjectInfo_Struct();
            IntPtr toReturn = CSWrap.CSNIDTS_DtsDbRequestParameters_getItemByIndex(this.Handle, index, out itemInfo);
            if (toReturn != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(toReturn);
            return DTS_ObjectMapper.createObject(itemInfo.m_handle, itemInfo.m_type) as DtsDbRequestParameter;
        }
        /// <summary>
        /// Works like GetItemByIndex but finds the item by its name.
        /// </summary>
        public MCDDbRequestParameter GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct itemInfo = new ObjectInfo_Struct();
            IntPtr toReturn = CSWrap.CSNIDTS_DtsDbRequestParameters_getItemByName(this.Handle, name, out itemInfo);
            if (toReturn != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(toReturn);
            return DTS_ObjectMapper.createObject(itemInfo.m_handle, itemInfo.m_type) as DtsDbRequestParameter;
        }

        /// <summary>
        /// Fetched through the named-collection entry point and converted from the native string
        /// array on every read.
        /// </summary>
        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct names = new StringArray_Struct();
                IntPtr toReturn = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out names);
                if (toReturn != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(toReturn);
                return names.ToStringArray();
            }
        }

        /// <summary>
        /// Each read is a fresh native call, so loops that test Count call into native code once
        /// per iteration.
        /// </summary>
        public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                uint toReturn = 0;
                IntPtr ToReturn2 = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out toReturn);
                if (ToReturn2 != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(ToReturn2);
                return toReturn;
            }
        }
        /// <summary>
        /// Returns the item as the general DtsObject type, or null if the created object is not
        /// one.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct itemInfo = new ObjectInfo_Struct();
            IntPtr toReturn = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out itemInfo);
            if (toReturn != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(toReturn);
            return DTS_ObjectMapper.createObject(itemInfo.m_handle, itemInfo.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType toReturn;
                IntPtr ToReturn2 = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out toReturn);
                if (ToReturn2 != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(ToReturn2);
                return toReturn;
            }
        }
        /// <summary>
        /// Read from native code on every access, with the same error handling as the other
        /// properties.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint toReturn = 0;
                IntPtr ToReturn2 = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out toReturn);
                if (ToReturn2 != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(ToReturn2);
                return toReturn;
            }
        }

        // collection conversions
        public System.Collections.Generic.List<MCDDbRequestParameter> ToList()
        {
            System.Collections.Generic.List<MCDDbRequestParameter> result = new System.Collections.Generic.List<MCDDbRequestParameter>();
            // Count is read again before every step, so a collection with three items makes four
            // Count calls and three item calls.
            for (uint i = 0; i < Count; i++)
                result.Add(GetItemByIndex(i));
            return result;
        }
        public MCDDbRequestParameter[] ToArray()
        {
            // The array is sized from one Count read, but the loop reads Count again each time.
            MCDDbRequestParameter[] result = new MCDDbRequestParameter[Count];
            for (uint i = 0; i < Count; i++)
                result[i] = GetItemByIndex(i);
            return result;
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbRequestParametersEnumerator(this);
        }

        /// <summary>
        /// Walks the collection by index and fetches each item fresh from the owning wrapper
        /// instead of holding a snapshot.
        /// </summary>
        private class DtsDbRequestParametersEnumerator : System.Collections.IEnumerator
        {
            private DtsDbRequestParametersImpl m_classList;
            private int m_index;

            public DtsDbRequestParametersEnumerator(DtsDbRequestParametersImpl classList)
            {
                this.m_classList = classList;
                // Starting at -1 means the first MoveNext moves the index to 0.
                this.m_index = -1;
            }

            public void Reset()
            {
                this.m_index = -1;
            }

            public object Current
            {
                // Each read of Current makes a new GetItemByIndex call for the current index.
                get { return this.m_classList.GetItemByIndex((uint)this.m_index); }
            }

            public bool MoveNext()
            {
                this.m_index++;
                // The int index and the uint Count are both widened to long for this comparison.
                // With Count 3, MoveNext returns true for indexes 0, 1 and 2, and false once the
                // index reaches 3.
                if (this.m_index >= this.m_classList.Count)
                    return false;
                return true;
            }
        }

    }
}
