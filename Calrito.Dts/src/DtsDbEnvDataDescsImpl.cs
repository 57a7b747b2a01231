/*
 * Wraps a native handle for a named collection of environment data descriptions and sends every
 * read through a CSWrap function that takes the handle and returns an error pointer. The
 * constructor registers the wrapper with DTS_ObjectMapper under its handle, and Dispose or the
 * finalizer removes it, so the handle field ties both sides together for the object's lifetime.
 * Item lookups pass the native result's handle and type to DTS_ObjectMapper.createObject. ToList,
 * ToArray and the nested enumerator are all built on Count and GetItemByIndex.
 */
namespace Calrito.Dts
{
    using System;
    using System.Collections.Generic;

    internal class DtsDbEnvDataDescsImpl : MappedObject, DtsDbEnvDataDescs
    {
        /// <summary>
        /// Native handle passed to every call below; zero means disposed or never set, and Dispose
        /// relies on that to skip its work.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbEnvDataDescsImpl(IntPtr handle)
        {
            this.Handle = handle;
            // Registering lets DTS_ObjectMapper find this wrapper from the native handle; Dispose
            // undoes it with unregisterObject.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) has already unregistered and cleared the handle, so the finalizer is
            // suppressed rather than left to repeat the zero check.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The zero check makes a repeated Dispose call, or the finalizer after an explicit
            // Dispose, do nothing.
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        ~DtsDbEnvDataDescsImpl()
        {
            this.Dispose(false);
        }

        public IntPtr Handle
        {
            get
            {
                return this.m_dtsHandle;
            }
            set
            {
                this.m_dtsHandle = value;
            }
        }

        #region DtsDbEnvDataDescs Members

        public MCDDbEnvDataDesc GetItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            // A non-zero return is a native error pointer; it becomes an exception before
            // struct_outref is ever read.
            IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataDescs_getItemByIndex(this.Handle, index, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            // The as cast yields null instead of throwing when the created object is not a
            // DtsDbEnvDataDesc.
            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsDbEnvDataDesc;
        }

        public MCDDbEnvDataDesc GetItemByName(string name)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            // The name is passed through unchanged; matching and any not-found error come from the
            // native side and surface as the exception below.
            IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataDescs_getItemByName(this.Handle, name, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsDbEnvDataDesc;
        }
        #endregion

        #region DtsNamedCollection設定

        public string[] Names {
            get
            {
                System.GC.KeepAlive(this);

                StringArray_Struct struct_outref = new StringArray_Struct();
                IntPtr err = CSWrap.CSNIDTS_DtsNamedCollection_getNames(this.Handle, out struct_outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                // ToStringArray turns the native string array struct into a managed string array.
                return struct_outref.ToStringArray();
            }
        }

        #endregion

        #region DtsCollection設定

        public uint Count {
            get
            {
                System.GC.KeepAlive(this);

                uint outref;
                IntPtr err = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }

        public MCDObject GetObjectItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            IntPtr err = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsObject;
        }
        #endregion

        #region DtsObject設定

        public MCDObjectType ObjectType {
            get
            {
                System.GC.KeepAlive(this);

                MCDObjectType outref;
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }

        public uint ObjectID {
            get
            {
                System.GC.KeepAlive(this);

                uint outref;
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }
        #endregion

        public List<MCDDbEnvDataDesc> ToList()
        {
            List<MCDDbEnvDataDesc> list = new List<MCDDbEnvDataDesc>();
            // Count is read again on each pass, so every pass costs one native count call plus one
            // item call; with Count 3 the loop fetches indices 0, 1 and 2.
            for (uint i = 0; i < Count; i++)
                list.Add(GetItemByIndex(i));
            return list;
        }

        public MCDDbEnvDataDesc[] ToArray()
        {
            // The array length comes from a single Count read, cast to int for the allocation.
            MCDDbEnvDataDesc[] array = new MCDDbEnvDataDesc[(int)Count];
            for (uint i = 0; i < Count; i++)
                array[(int)i] = GetItemByIndex(i);
            return array;
        }

        #region IEnumerable Members

        /// <summary>
        /// Walks the collection by index and calls GetItemByIndex on every Current read, so items
        /// are fetched again each time rather than cached.
        /// </summary>
        private class DtsDbEnvDataDescsEnumerator : System.Collections.IEnumerator{
            private DtsDbEnvDataDescsImpl m_classList;
            private int m_index;

            public DtsDbEnvDataDescsEnumerator(DtsDbEnvDataDescsImpl classList) {
                m_classList = classList;
                // Starting at -1 makes the first MoveNext land on index 0.
                m_index = -1;
            }

            #region IEnumerator Members

            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                // Current is meaningful only after MoveNext has returned true; before that, the
                // cast turns -1 into 4294967295, and that index goes to the native call.
                get { return this.m_classList.GetItemByIndex((uint)m_index); }
            }

            public bool MoveNext()
            {
                // Increment first, then compare against a fresh Count: with Count 2, successive
                // calls return true (0), true (1), then false (2).
                m_index++;
                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }

            #endregion
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbEnvDataDescsImpl.DtsDbEnvDataDescsEnumerator(this);
        }
        #endregion
    }
}
