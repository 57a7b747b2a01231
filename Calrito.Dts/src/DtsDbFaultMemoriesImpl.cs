namespace Calrito.Dts
{
    using System;
    using System.Collections.Generic;

    internal class DtsDbFaultMemoriesImpl : MappedObject, DtsDbFaultMemories
    {
        /// <summary>
        /// Handle shared by every native call; zero marks a disposed wrapper and keeps Dispose from
        /// unregistering twice.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbFaultMemoriesImpl(IntPtr handle)
        {
            this.Handle = handle;
            // Registration lets DTS_ObjectMapper resolve this native handle to this wrapper;
            // Dispose reverses it.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after Dispose(true) avoids a second pass once the handle is
            // already cleared.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only a non-zero handle is unregistered, so repeated Dispose calls are harmless
            // no-ops.
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        ~DtsDbFaultMemoriesImpl()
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

        #region DtsDbFaultMemories Members

        public MCDDbFaultMemory GetItemByIndex(uint index)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            // The native call fills struct_outref with a handle and a type tag; a non-zero err
            // means failure, and it is thrown before the struct is used.
            IntPtr err = CSWrap.CSNIDTS_DtsDbFaultMemories_getItemByIndex(this.Handle, index, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            // createObject builds the wrapper from the handle and type; the as cast returns null
            // if it is not a DtsDbFaultMemory.
            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsDbFaultMemory;
        }

        public MCDDbFaultMemory GetItemByName(string name)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            // The name goes to the native side unchanged, so any lookup failure arrives as the err
            // pointer and becomes an exception.
            IntPtr err = CSWrap.CSNIDTS_DtsDbFaultMemories_getItemByName(this.Handle, name, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsDbFaultMemory;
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

                // ToStringArray copies the native string array struct into a managed string array.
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

            // Unlike GetItemByIndex, this returns the item as the general DtsObject type.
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

        public List<MCDDbFaultMemory> ToList()
        {
            List<MCDDbFaultMemory> list = new List<MCDDbFaultMemory>();
            // Each pass re-reads Count through a native call; for Count 2 the loop adds items 0
            // and 1.
            for (uint i = 0; i < Count; i++)
                list.Add(GetItemByIndex(i));
            return list;
        }

        public MCDDbFaultMemory[] ToArray()
        {
            // The array is sized once from Count, cast to int, and then filled by index.
            MCDDbFaultMemory[] array = new MCDDbFaultMemory[(int)Count];
            for (uint i = 0; i < Count; i++)
                array[(int)i] = GetItemByIndex(i);
            return array;
        }

        #region IEnumerable Members

        /// <summary>
        /// Keeps an index into the parent collection and fetches each item through GetItemByIndex
        /// whenever Current is read.
        /// </summary>
        private class DtsDbFaultMemoriesEnumerator : System.Collections.IEnumerator{
            private DtsDbFaultMemoriesImpl m_classList;
            private int m_index;

            public DtsDbFaultMemoriesEnumerator(DtsDbFaultMemoriesImpl classList) {
                m_classList = classList;
                // Index -1 puts the enumerator before the first item, as IEnumerator requires.
                m_index = -1;
            }

            #region IEnumerator Members

            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                // Valid only after MoveNext has returned true; read earlier, (uint)-1 becomes
                // 4294967295 and goes to the native lookup.
                get { return this.m_classList.GetItemByIndex((uint)m_index); }
            }

            public bool MoveNext()
            {
                // Moves forward, then checks against the current Count: for Count 1 the calls
                // return true at index 0 and false at index 1.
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
            return new DtsDbFaultMemoriesImpl.DtsDbFaultMemoriesEnumerator(this);
        }
        #endregion
    }
}
