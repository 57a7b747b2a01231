/*
 * Wraps a native DTS collection of interface connector pins behind the MCD interface. Each lookup
 * passes the stored handle to a CSWrap function, throws the exception DTS_ObjectMapper builds from
 * a non-zero returned pointer, and otherwise asks the mapper to build a wrapper from the returned
 * handle and type. Items can be fetched by index or by name, along with the count and the names.
 * ToList, ToArray and the nested enumerator use only Count and GetItemByIndex and make native
 * calls for every item. The instance is registered with the mapper when it is built and
 * unregistered when it is disposed.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// -----------------------------------------------------------------------
    /// Member of class DTS_DBInterfaceConnectorPins implementing API MCD-3.
    /// Implementation of DTS interface to MCD3D.
    /// </summary>
    internal class DtsDbInterfaceConnectorPinsImpl : MappedObject, DtsDbInterfaceConnectorPins
    {
        /// <summary>
        /// Native collection handle used by every member; it is zero before construction and after
        /// disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors / destructors
        /// <summary>
        /// Stores the handle and then registers this wrapper with the mapper under it.
        /// </summary>
        public DtsDbInterfaceConnectorPinsImpl(IntPtr handle)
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
            // The zero check means only the first Dispose or finalizer run unregisters; later runs
            // see a zero handle.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~DtsDbInterfaceConnectorPinsImpl()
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

        #region MCDDbInterfaceConnectorPins implementation

        /// <summary>
        /// Returns the MCDDBInterfaceConnectorPin object at the given index
        /// </summary>
        /// <remarks>Raises MCDException</remarks>
        public MCDDbInterfaceConnectorPin GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // On success the native call fills objInfo with the pin's native handle and its type
            // code.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceConnectorPins_getItemByIndex(Handle, index, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                // Any non-zero pointer stops the call here with the mapped exception, and no
                // wrapper is created.
                throw DTS_ObjectMapper.createException(intPtr);
            }

            // The as cast gives null if the mapper builds a wrapper that is not a
            // DtsDbInterfaceConnectorPin.
            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbInterfaceConnectorPin;
        }

        /// <summary>
        /// Returns the MCDDBInterfaceConnectorPin object with the given name
        /// </summary>
        /// <remarks>Raises MCDException, others</remarks>
        public MCDDbInterfaceConnectorPin GetItemByName(string name)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // The name goes to the native lookup as given, and the matching is done there.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceConnectorPins_getItemByName(Handle, name, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                throw DTS_ObjectMapper.createException(intPtr);
            }

            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbInterfaceConnectorPin;
        }

        #endregion

        #region MCDNamedCollection implementation
        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);

                StringArray_Struct stArr = new StringArray_Struct();
                // Calls the generic named-collection getter, then converts the string array struct
                // it fills into managed strings.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out stArr);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return stArr.ToStringArray();
            }
        }
        #endregion

        #region DtsCollection implementation
        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 count;
                // Each read is a native call; ToList, ToArray and MoveNext read it again on every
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

            // The same item comes back typed only as DtsObject, instead of the pin type returned
            // by GetItemByIndex.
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
        /// Loops from 0 while i is less than Count. A zero Count returns an empty list after one
        /// Count read, and 2 pins need 2 lookups and 3 Count reads.
        /// </summary>
        public List<MCDDbInterfaceConnectorPin> ToList()
        {
            List<MCDDbInterfaceConnectorPin> lList = new List<MCDDbInterfaceConnectorPin>();

            for (UInt32 i = 0; i < this.Count; i++)
            {
                lList.Add(this.GetItemByIndex(i));
            }

            return lList;
        }

        public MCDDbInterfaceConnectorPin[] ToArray()
        {
            // The array size is fixed by this first Count read, and the loop then checks Count
            // again on every pass.
            MCDDbInterfaceConnectorPin[] lArray = new MCDDbInterfaceConnectorPin[this.Count];

            for (UInt32 i = 0; i < this.Count; i++)
            {
                lArray[i] = this.GetItemByIndex(i);
            }

            return lArray;
        }


        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbInterfaceConnectorPinsEnumerator(this);
        }

        /// <summary>
        /// Holds only the collection and an index, and reads each pin through GetItemByIndex when
        /// Current is requested.
        /// </summary>
        private class DtsDbInterfaceConnectorPinsEnumerator : System.Collections.IEnumerator
        {
            private DtsDbInterfaceConnectorPinsImpl m_classList;
            private int m_index;

            public DtsDbInterfaceConnectorPinsEnumerator(DtsDbInterfaceConnectorPinsImpl classList)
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
                    // Each access makes a new native lookup. Before the first MoveNext, the index
                    // -1 becomes 4294967295 through unchecked conversion.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;

                // The count is read again on each call, and the index is compared with it as long.
                // With Count 1 the first call returns true (index 0) and the second returns false
                // (index 1).
                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        }

        #endregion

    } // DtsDbInterfaceConnectorPinsImpl
} // Calrito.Dts
