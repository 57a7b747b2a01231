/*
 * Wraps a native collection of base variants and makes it usable from .NET by index, by name, as a
 * list or array, and through foreach. Item access, names and Count are each single native calls on
 * the collection's handle, with non-zero returns turned into exceptions by
 * DTS_ObjectMapper.createException. ToList, ToArray and the nested enumerator are built only on
 * Count and GetItemByIndex, so each element they produce costs a native call. The handle is
 * registered with DTS_ObjectMapper at construction and unregistered on Dispose or finalization.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    internal class DtsDbEcuBaseVariantsImpl : MappedObject, DtsDbEcuBaseVariants
    {
        /// <summary>
        /// Native handle of the collection; it is cleared to zero by Dispose, after which calls
        /// pass zero to native code.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbEcuBaseVariantsImpl(IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {	
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
	
        ~DtsDbEcuBaseVariantsImpl()
        {
            this.Dispose(false);
        }
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// The index is forwarded unchanged; native code decides what an index at or above Count
        /// does, and a non-zero return becomes an exception.
        /// </summary>
        public MCDDbEcuBaseVariant GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbEcuBaseVariantsGetItemByIndexResult = 
                        CSWrap.CSNIDTS_DtsDbEcuBaseVariants_getItemByIndex(Handle, index, out value1);
            if (dtsDbEcuBaseVariantsGetItemByIndexResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetItemByIndexResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuBaseVariant;
        }
        /// <summary>
        /// The name is matched on the native side; a failed lookup surfaces as an exception when
        /// native code returns a non-zero pointer.
        /// </summary>
        public MCDDbEcuBaseVariant GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbEcuBaseVariantsGetItemByNameResult = 
                        CSWrap.CSNIDTS_DtsDbEcuBaseVariants_getItemByName(Handle, name, out value1);
            if (dtsDbEcuBaseVariantsGetItemByNameResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetItemByNameResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuBaseVariant;
        }
        /// <summary>
        /// Names are read through the generic named-collection native function and converted from a
        /// StringArray_Struct.
        /// </summary>
        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct value1 = new StringArray_Struct();
                IntPtr dtsDbEcuBaseVariantsGetNamesResult = 
                            CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out value1);
                if (dtsDbEcuBaseVariantsGetNamesResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetNamesResult); 
                return value1.ToStringArray();
            }
        }
        /// <summary>
        /// Each read is a native call; ToList, ToArray and MoveNext read it again every time, so a
        /// loop test re-queries native code.
        /// </summary>
        public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbEcuBaseVariantsGetCountResult = 
                            CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out value1);
                if (dtsDbEcuBaseVariantsGetCountResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetCountResult); 
                return value1;
            }
        }
        /// <summary>
        /// Same index access as GetItemByIndex, but it is cast only to the general DtsObject type.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbEcuBaseVariantsGetObjectItemByIndexResult = 
                        CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out value1);
            if (dtsDbEcuBaseVariantsGetObjectItemByIndexResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetObjectItemByIndexResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsObject;
        }
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value1;
                IntPtr dtsDbEcuBaseVariantsGetObjectTypeResult = 
                            CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value1);
                if (dtsDbEcuBaseVariantsGetObjectTypeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetObjectTypeResult); 
                return value1;
            }
        }
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbEcuBaseVariantsGetObjectIDResult = 
                            CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value1);
                if (dtsDbEcuBaseVariantsGetObjectIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantsGetObjectIDResult); 
                return value1;
            }
        }
        /// <summary>
        /// Count is re-read on every loop test; with a Count of 3 this makes four Count calls, for
        /// i = 0 to 3, and three item calls for indexes 0, 1 and 2.
        /// </summary>
        public System.Collections.Generic.List<MCDDbEcuBaseVariant> ToList()
        {
            var list = new System.Collections.Generic.List<MCDDbEcuBaseVariant>();
            for (uint i = 0; i < this.Count; i++)
            {
                list.Add(this.GetItemByIndex(i));
            }
            return list;
        }
        public MCDDbEcuBaseVariant[] ToArray()
        {
            // The array length comes from one Count read, and the loop test reads Count again on
            // each pass.
            MCDDbEcuBaseVariant[] arr = new MCDDbEcuBaseVariant[this.Count];
            for (uint i = 0; i < this.Count; i++)
            {
                arr[i] = this.GetItemByIndex(i);
            }
            return arr;
        }
        /// <summary>
        /// Returns the non-generic IEnumerator, so foreach over this collection yields items typed
        /// as object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbEcuBaseVariantsEnumerator(this);
        }
        /// <summary>
        /// Keeps only the collection reference and a position, and fetches each item from native
        /// code on demand.
        /// </summary>
        private class DtsDbEcuBaseVariantsEnumerator : System.Collections.IEnumerator
        {
            private DtsDbEcuBaseVariantsImpl m_classList;
            private int m_index;
            public DtsDbEcuBaseVariantsEnumerator(DtsDbEcuBaseVariantsImpl classList)
            {
                m_classList = classList;
                // Starting at -1 means the first MoveNext moves to index 0.
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }
            public object Current
            {
                // Every read of Current makes a new GetItemByIndex call, and the int position is
                // cast to uint for that call.
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }
            public bool MoveNext()
            {
                m_index++;
                // The comparison uses the live Count; when the index reaches Count, MoveNext
                // returns false but keeps the incremented position.
                if (m_index >= m_classList.Count)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
