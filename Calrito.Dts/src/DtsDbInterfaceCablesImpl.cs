/*
 * Wraps a native DTS collection of interface cables behind the MCD interface. Each member passes
 * the stored handle to a CSWrap native function and checks the returned pointer: if it is
 * non-zero, DTS_ObjectMapper turns it into an exception that is thrown; otherwise the output
 * struct becomes a managed value or a mapped wrapper object. The constructor registers the
 * instance with DTS_ObjectMapper under its handle, and Dispose or the finalizer unregisters it and
 * zeros the handle, so later calls pass a zero handle. ToList, ToArray and the nested enumerator
 * are built on Count and GetItemByIndex and fetch items one native call at a time.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// -----------------------------------------------------------------------
    /// Member of class DTS_DBInterfaceCables implementing API MCD-3.
    /// Implementation of DTS interface to MCD3D.
    /// </summary>
    internal class DtsDbInterfaceCablesImpl : MappedObject, DtsDbInterfaceCables
    {
        /// <summary>
        /// Native handle that every member passes to CSWrap; it stays IntPtr.Zero until the
        /// constructor sets it and goes back to zero on disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors / destructors
        /// <summary>
        /// The handle is stored before registerObject is called, so the mapper records this wrapper
        /// under the same handle the native calls use.
        /// </summary>
        public DtsDbInterfaceCablesImpl(IntPtr handle)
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
            // The zero check makes the cleanup run at most once. A second Dispose finds a zero
            // handle and does nothing. The same steps run whether disposing is true or false.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~DtsDbInterfaceCablesImpl()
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

        #region MCDDbInterfaceCables implementation

        /// <summary>
        /// Returns the MCDDBInterfaceCable object at the given index
        /// </summary>
        /// <remarks>Raises MCDException</remarks>
        public MCDDbInterfaceCable GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // A non-zero return means the native call failed; on success it fills objInfo with the
            // item's native handle and type.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceCables_getItemByIndex(Handle, index, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                // The mapper builds the managed exception from the error pointer and it is thrown
                // here, so no item is created after a failure.
                throw DTS_ObjectMapper.createException(intPtr);
            }

            // createObject builds the wrapper for the returned handle and type; the as cast yields
            // null if that wrapper is not a DtsDbInterfaceCable.
            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbInterfaceCable;
        }

        /// <summary>
        /// Return the MCDDBInterfaceCable with the given short name
        /// </summary>
        /// <remarks>Raises MCDException</remarks>
        public MCDDbInterfaceCable GetItemByName(string name)
        {
            GC.KeepAlive(this);

            ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
            // The name is handed to the native lookup unchanged, and the matching is done on the
            // native side.
            IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceCables_getItemByName(Handle, name, out objInfo);

            if (IntPtr.Zero != intPtr)
            {
                throw DTS_ObjectMapper.createException(intPtr);
            }

            return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as DtsDbInterfaceCable;
        }

        #endregion

        #region MCDNamedCollection implementation
        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);

                StringArray_Struct stArr = new StringArray_Struct();
                // Uses the generic named-collection getter with this handle, then converts the
                // filled struct into a managed string array.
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
                // Count is not cached, so every read is a native call; the loops below test it on
                // each pass.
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

            // The item is cast only to DtsObject here, while GetItemByIndex casts it to the cable
            // type.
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
        /// Fetches items by index from 0 to Count - 1, and an empty collection gives an empty list.
        /// With 3 items this makes 3 GetItemByIndex calls and 4 Count reads.
        /// </summary>
        public System.Collections.Generic.List<MCDDbInterfaceCable> ToList()
        {
            List<MCDDbInterfaceCable> lList = new List<MCDDbInterfaceCable>();

            for (UInt32 i = 0; i < this.Count; i++)
            {
                lList.Add(this.GetItemByIndex(i));
            }

            return lList;
        }

        public MCDDbInterfaceCable[] ToArray()
        {
            // The array length comes from one Count read, and the loop then reads Count again on
            // every test.
            MCDDbInterfaceCable[] lArray = new MCDDbInterfaceCable[this.Count];

            for (UInt32 i = 0; i < this.Count; i++)
            {
                lArray[i] = this.GetItemByIndex(i);
            }

            return lArray;
        }


        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbInterfaceCablesEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumerator that stores no items; it keeps only an index and fetches each
        /// item from the collection when asked.
        /// </summary>
        private class DtsDbInterfaceCablesEnumerator : System.Collections.IEnumerator
        {
            private DtsDbInterfaceCablesImpl m_classList;
            private int m_index;

            public DtsDbInterfaceCablesEnumerator(DtsDbInterfaceCablesImpl classList)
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
                    // Each read of Current makes a fresh native lookup. Before the first MoveNext,
                    // the index -1 converts unchecked to 4294967295 and is passed on as is.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                // The index is incremented before the check, so the first call moves it from -1 to
                // 0. The int index and the UInt32 count are compared as long: with Count 2 it
                // returns true for 0 and 1 and false at 2.
                m_index++;

                if (m_index >= m_classList.Count)
                    return false;
                else
                    return true;
            }
        }
        #endregion

    } // DtsDbInterfaceCablesImpl
} // Calrito.Dts
