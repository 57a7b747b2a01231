/*
 * Wraps a native DTS collection of item values behind the MCD interface. An item can be looked up
 * by index, by key string, or by a physical constant value given as an MCDValue. Every lookup
 * passes the stored handle to a CSWrap function and throws the exception DTS_ObjectMapper builds
 * from a non-zero returned pointer. Otherwise the mapper builds a wrapper from the returned handle
 * and type. ToList, ToArray and the nested enumerator rely only on Count and GetItemByIndex. The
 * instance is registered with the mapper under its handle when it is built and unregistered when
 * it is disposed.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// -----------------------------------------------------------------------
    /// Member of class DTS_DBItemValues implementing API MCD-3.
    /// Implementation of DTS interface to MCD3D.
    /// </summary>
    internal class DtsDbItemValuesImpl : MappedObject, DtsDbItemValues
    {
        /// <summary>
        /// Native handle passed to every CSWrap call; it is zero before construction and again
        /// after disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors / destructors
        /// <summary>
        /// Registers this wrapper with the mapper under the handle it has just stored.
        /// </summary>
        public DtsDbItemValuesImpl(IntPtr handle)
        {
            Handle = handle;

            DTS_ObjectMapper.registerObject(Handle, this);
        }

        // public implementation of IDisposable pattern
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // free-up managed objects and native resources
        protected virtual void Dispose(bool disposing)
        {
            // After the first run the handle is zero, so repeated disposal does nothing. Both
            // values of disposing take the same path.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~DtsDbItemValuesImpl()
        {
            Dispose(false);
        }

        #endregion

        #region public properties
        /// <summary>
        /// Data (handle in DTS, pointer semantics).
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        #endregion

        #region MCD3D interface methods

        #region MCDDbItemValues implementation

        /// <summary>
        /// Returns the MCDDBItemValue at the given index
        /// </summary>
        /// <remarks>Raises MCDException</remarks>
        public MCDDbItemValue GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // A non-zero return signals failure; on success objInfo holds the item's native handle
            // and type.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbItemValues_getItemByIndex(Handle, index, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                throw DTS_ObjectMapper.createException(intPtr);
            }

            // The as cast returns null if the wrapper the mapper builds is not a DtsDbItemValue.
            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbItemValue;
        }

        /// <summary>
        /// Return the MCDDBItemValue with the given key
        /// </summary>
        /// <remarks>Raises MCDException</remarks>
        public MCDDbItemValue GetItemByKey(string key)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // The key string goes to the native lookup unchanged, and the matching is done there.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbItemValues_getItemByKey(Handle, key, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                throw DTS_ObjectMapper.createException(intPtr);
            }

            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbItemValue;
        }

        /// <summary>
        /// Returns the first ItemValue with the given physical value
        /// </summary>
        /// <remarks>Raises MCDException</remarks>
        public MCDDbItemValue GetItemByPhysicalConstantValue(MCDValue physicalConstantValue)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // The MCDValue argument is turned into its native handle through the mapper first. A
            // value that is not a MappedObject reaches getHandle as null because of the as cast.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbItemValues_getItemByPhysicalConstantValue(Handle, DTS_ObjectMapper.getHandle(physicalConstantValue as MappedObject), out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                throw DTS_ObjectMapper.createException(intPtr);
            }

            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbItemValue;
        }
        #endregion

        #region DtsCollection implementation
        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 count;
                // Not cached: every read is a native call, and the loops below read it on every
                // pass.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out count);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return count;
            }
        }

        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            IntPtr intPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                throw DTS_ObjectMapper.createException(intPtr);
            }

            // Typed as DtsObject only, unlike the typed getters above.
            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsObject;
        }
        #endregion

        #region DtsObject implementation
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);

                MCDObjectType objType;
                IntPtr intPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objType);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return objType;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 objID;
                IntPtr intPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objID);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return objID;
            }
        }

        #endregion
        #endregion

        #region own properties

        #endregion

        #region own methods

        /// <summary>
        /// Collects items for indexes 0 to Count - 1; an empty collection gives an empty list. Four
        /// items take 4 lookups and 5 Count reads.
        /// </summary>
        public System.Collections.Generic.List<MCDDbItemValue> ToList()
        {
            List<MCDDbItemValue> lList = new List<MCDDbItemValue>();

            for (UInt32 i = 0; i < this.Count; i++)
            {
                lList.Add(this.GetItemByIndex(i));
            }

            return lList;
        }

        public MCDDbItemValue[] ToArray()
        {
            // The length is taken from one Count read, while the loop checks Count again on each
            // pass.
            MCDDbItemValue[] lArray = new MCDDbItemValue[this.Count];
     
            for (UInt32 i = 0; i < this.Count; i++)
            {
                lArray[i] = this.GetItemByIndex(i);
            }

            return lArray;
        }


        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbItemValuesEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumerator that keeps only an index and reads each value from the collection
        /// when asked.
        /// </summary>
        private class DtsDbItemValuesEnumerator : System.Collections.IEnumerator
        {
            private DtsDbItemValuesImpl m_classList;
            private int m_index;

            public DtsDbItemValuesEnumerator(DtsDbItemValuesImpl classList)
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
                get
                {
                    // Each access is a new native lookup. Read before MoveNext, the index -1
                    // becomes 4294967295 through unchecked conversion.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                // The index moves before the comparison, so the first call tests index 0. With
                // Count 0, the first call already returns false.
                m_index++;

                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        }
        #endregion

    } // DtsDbItemValuesImpl
} // Calrito.Dts
