/*
 * Wraps a native collection of flash checksum objects behind a managed handle. The constructor
 * stores the handle and registers this wrapper with DTS_ObjectMapper, and Dispose or the finalizer
 * unregisters it and clears the handle. Every accessor passes Handle to a CSWrap native function
 * and turns a non-zero returned error pointer into an exception built by DTS_ObjectMapper.
 * Otherwise it converts the out result: a plain value, a string array, or an object descriptor
 * that DTS_ObjectMapper turns into a managed wrapper. ToList, ToArray and the nested enumerator
 * are all built on Count and GetItemByIndex, so each element costs one native lookup.
 */
using System;

namespace Calrito.Dts
{
    class DtsDbFlashChecksumsImpl : MappedObject, DtsDbFlashChecksums
    {
        #region Construction/Destruction

        /// <summary>
        /// Native handle behind Handle; zero means not set or already disposed, and that is the
        /// test Dispose(bool) relies on.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Registers the wrapper under its handle so DTS_ObjectMapper can map the native object
        /// back to this instance; Dispose undoes the registration.
        /// </summary>
        public DtsDbFlashChecksumsImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already unregistered the handle, so the finalizer's Dispose(false)
            // has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called from both Dispose and the finalizer; once the handle is zeroed, a second call
        /// finds zero and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbFlashChecksumsImpl()
        {
            Dispose(false);
        }
        #endregion

        #region Implementation of MappedObject
        public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
        #endregion


        /// <summary>
        /// Fetches the element at a zero-based index. The native call fills a descriptor holding a
        /// handle and a type, and createObject turns it into a managed wrapper; the as cast yields
        /// null when that wrapper is not a DtsDbFlashChecksum.
        /// </summary>
        public MCDDbFlashChecksum GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct createdObject = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbFlashChecksums_getItemByIndex(Handle, index, out createdObject);

            // A non-zero error pointer signals failure; it is converted to an exception, so no
            // object is returned.
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            else
            {
                return DTS_ObjectMapper.createObject(createdObject.m_handle, createdObject.m_type) as DtsDbFlashChecksum;
            }
        }



        /// <summary>
        /// Same lookup as GetItemByIndex but keyed by name, through the checksum-specific native
        /// call.
        /// </summary>
        public MCDDbFlashChecksum GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct createdObject = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbFlashChecksums_getItemByName(Handle, name, out createdObject);

            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            else
            {
                return DTS_ObjectMapper.createObject(createdObject.m_handle, createdObject.m_type) as DtsDbFlashChecksum;
            }
        }



        public String[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct stringArray = new StringArray_Struct();
                // Uses the generic named-collection call on the same handle; the filled string
                // array struct is converted to a managed String[].
                IntPtr error = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out stringArray);

                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                else
                {
                    return stringArray.ToStringArray();
                }
            }
        }



        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 value;
                // Count is read from the native side on every access, so a loop that tests it in
                // its condition queries it once per iteration.
                IntPtr error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out value);

                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }

                return value;
            }
        }



        /// <summary>
        /// Returns the element as the base MCDObject through the generic collection call rather
        /// than the checksum-specific one; the as cast gives null for objects that are not
        /// DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct createdObject = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out createdObject);

            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            else
            {
                return DTS_ObjectMapper.createObject(createdObject.m_handle, createdObject.m_type) as DtsObject;
            }
        }



        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value;
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);

                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }

                return value;
            }
        }



        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 value;
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value);

                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }

                return value;
            }
        }

        /// <summary>
        /// Calls GetItemByIndex for each index from 0 to Count - 1; an empty collection gives an
        /// empty list, and a native error stops the copy with an exception.
        /// </summary>
        public System.Collections.Generic.List<MCDDbFlashChecksum> ToList()
        {
            System.Collections.Generic.List<MCDDbFlashChecksum> result = new System.Collections.Generic.List<MCDDbFlashChecksum>();
            for (UInt32 ii = 0; ii < this.Count; ii++)
            {
                result.Add(this.GetItemByIndex(ii));
            }
            return result;
        }
        /// <summary>
        /// Sizes the array from Count, then fills it index by index; with Count 3, it makes three
        /// GetItemByIndex calls for indices 0, 1 and 2.
        /// </summary>
        public MCDDbFlashChecksum[] ToArray()
        { MCDDbFlashChecksum[] result = new MCDDbFlashChecksum[this.Count];
            for (UInt32 ii = 0; ii < this.Count; ii++)
            {
                result[ii] = this.GetItemByIndex(ii);
            }
            return result; }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbFlashChecksumsEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumerator that walks the collection by index, starting before the first
        /// element at -1.
        /// </summary>
        class DtsDbFlashChecksumsEnumerator : System.Collections.IEnumerator
        {
            public DtsDbFlashChecksumsEnumerator(DtsDbFlashChecksumsImpl classList)
            {
                m_classList = classList;
                m_index = -1;
            }

            public void Reset()
            {
                m_index = -1;
            }

            /// <summary>
            /// Fetches the element from the native side again on every read; nothing is cached.
            /// </summary>
            public Object Current
            {
                get
                {
                    return this.m_classList.GetItemByIndex((UInt32)m_index);
                }
            }

            /// <summary>
            /// Each call advances the index, then compares it with the live Count; with Count 2,
            /// calls return true at indices 0 and 1, then false at 2.
            /// </summary>
            public bool MoveNext()
            {
                this.m_index++;
                if (this.m_index >= this.m_classList.Count)
                {
                    return false;
                }
                return true;
            }

            DtsDbFlashChecksumsImpl m_classList = null;
            int m_index = -1;
        }

    }
}
