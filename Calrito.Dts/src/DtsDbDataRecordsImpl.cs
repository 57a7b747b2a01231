/*
 * Wraps a native data-record collection handle as a .NET object that can be indexed, looked up by
 * name, data ID or key, counted, copied into a list or array, and enumerated. Every member passes
 * Handle to a CSWrap native function. A non-zero returned error handle is turned into an exception
 * by DTS_ObjectMapper.createException and thrown; otherwise the out value is converted into a
 * managed result. Records are built by DTS_ObjectMapper.createObject from a native handle and type
 * pair. The wrapper registers itself with DTS_ObjectMapper under its handle when constructed and
 * unregisters on Dispose or finalization.
 */
using Calrito.Mc.Api;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// Nothing is cached here. Each item, name list or count read repeats the native call and, for
    /// object results, the mapper conversion.
    /// </summary>
    class DtsDbDataRecordsImpl : MappedObject, DtsDbDataRecords
    {
        /// <summary>
        /// Native handle this wrapper stands for. IntPtr.Zero marks a disposed wrapper, and
        /// Dispose(bool) tests for it so unregistration runs at most once.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle passed in is both stored and used as the registration key, so the mapper
        /// entry and Handle always name the same native object.
        /// </summary>
        public DtsDbDataRecordsImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Suppressing finalization after the explicit dispose keeps the finalizer from repeating
        /// the same unregistration.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Zeroing Handle after unregistering makes a second Dispose call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
        ~DtsDbDataRecordsImpl()
        {
            Dispose(false);
        }

        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// The out struct carries a native handle and a type tag, and createObject builds the
        /// managed wrapper from both. The as-cast yields null rather than an exception if that
        /// wrapper is not a DtsDbDataRecord.
        /// </summary>
        public MCDDbDataRecord GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDataRecords_getItemByIndex(Handle, index, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbDataRecord;
        }


        /// <summary>
        /// Same flow as GetItemByIndex, but the record name is handed straight to the native
        /// lookup.
        /// </summary>
        public MCDDbDataRecord GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDataRecords_getItemByName(Handle, name, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbDataRecord;
        }


        /// <summary>
        /// The data ID reaches native code as its handle, taken from DTS_ObjectMapper.getHandle
        /// after casting to MappedObject. An MCDValue implementation not derived from MappedObject
        /// reaches getHandle as null.
        /// </summary>
        public MCDDbDataRecord GetItemByDataID(MCDValue dataID)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDataRecords_getItemByDataID(Handle, DTS_ObjectMapper.getHandle(dataID as MappedObject), out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbDataRecord;
        }


        /// <summary>
        /// Lookup by key string, otherwise identical to GetItemByName.
        /// </summary>
        public MCDDbDataRecord GetItemByKey(string key)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDataRecords_getItemByKey(Handle, key, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbDataRecord;
        }
        /// <summary>
        /// Read through the named-collection native getter. StringArray_Struct.ToStringArray builds
        /// a new managed string[] on every read.
        /// </summary>
        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct resultObject = new StringArray_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.ToStringArray();
            }
        }

        /// <summary>
        /// Count is fetched from native code on every access, which is why ToList, ToArray and the
        /// enumerator each query it repeatedly.
        /// </summary>
        public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        /// <summary>
        /// Untyped counterpart of GetItemByIndex using the generic collection getter. The result is
        /// cast to DtsObject, giving null if the created wrapper is not one.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsObject;
        }
        /// <summary>
        /// Object type and ID come from the generic DtsObject native getters, the same functions
        /// DtsDbDelayImpl calls.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }

        /// <summary>
        /// The loop condition re-reads Count on every pass. For 3 records that is 4 Count calls
        /// plus 3 GetItemByIndex calls, and items are added in index order.
        /// </summary>
        public List<MCDDbDataRecord> ToList()
        {
            List<MCDDbDataRecord> list = new List<MCDDbDataRecord>();
            for (uint i = 0; i < Count; ++i)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }

        /// <summary>
        /// Count is read once to size the array and again on every loop test, so 3 records cost 5
        /// Count calls.
        /// </summary>
        public MCDDbDataRecord[] ToArray()
        {
            MCDDbDataRecord[] array = new MCDDbDataRecord[Count];
            for (uint i = 0; i < Count; ++i)
            {
                array[i] = GetItemByIndex(i);
            }
            return array;
        }

        /// <summary>
        /// Each call returns a new enumerator positioned before the first item, so separate foreach
        /// loops keep separate positions.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new DtsDbDataRecordsEnumerator(this);
        }
        #region DtsDbDataRecordsEnumerator
        /// <summary>
        /// Lazy cursor that stores only a position and asks the owning wrapper for Count and items
        /// on demand, so nothing is copied up front.
        /// </summary>
        private class DtsDbDataRecordsEnumerator : IEnumerator
        {
            private DtsDbDataRecordsImpl m_classList;

            /// <summary>
            /// -1 means before the first item. MoveNext advances the position before comparing it
            /// with Count.
            /// </summary>
            private int m_index ;

            public DtsDbDataRecordsEnumerator(DtsDbDataRecordsImpl classList)
            {
                m_classList = classList;
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                // Each read fetches the item again through GetItemByIndex. Before the first
                // MoveNext or after Reset, the -1 index is cast to uint as 4294967295 and passed
                // on as is.
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }

            /// <summary>
            /// Increments first, then compares the int position with the uint Count, which C#
            /// widens to long. With Count 2, successive calls return true, true, false, and the
            /// position keeps growing on further calls.
            /// </summary>
            public bool MoveNext()
            {
                m_index++;
                if (m_index >= m_classList.Count)
                {
                    return false;
                }
                return true;

            }
        }
        #endregion
    }
}
