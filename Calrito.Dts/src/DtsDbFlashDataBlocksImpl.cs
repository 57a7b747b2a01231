/*
 * Wraps a native collection of flash data block objects behind a managed handle that is registered
 * with DTS_ObjectMapper on construction and unregistered on Dispose or finalization. Each member
 * forwards Handle to a CSWrap function and throws the exception DTS_ObjectMapper builds from any
 * non-zero error pointer. On success it returns the out value, the converted name array, or a
 * managed wrapper created from the returned handle and type. The list, array and enumerator views
 * all rely on Count and GetItemByIndex, with one native lookup per element.
 */
using System;

namespace Calrito.Dts
{
    class DtsDbFlashDataBlocksImpl : MappedObject, DtsDbFlashDataBlocks
    {
        #region Construction/Destruction

        /// <summary>
        /// Holds the native handle; a zero value marks an object that has no handle or has been
        /// disposed.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Registration lets DTS_ObjectMapper find this wrapper from its native handle; it is
        /// reversed in Dispose(bool).
        /// </summary>
        public DtsDbFlashDataBlocksImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            // The handle is already released by this point, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted; both paths unregister the handle and zero it, and
        /// later calls skip the block.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbFlashDataBlocksImpl()
        {
            Dispose(false);
        }
        #endregion

        #region Implementation of MappedObject
        public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
        #endregion


        /// <summary>
        /// Looks up one data block by zero-based index; on success the returned handle and type go
        /// to createObject. The result is null if the created object is not a DtsDbFlashDataBlock.
        /// </summary>
        public MCDDbFlashDataBlock GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct createdObject = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbFlashDataBlocks_getItemByIndex(Handle, index, out createdObject);

            // Any non-zero error pointer is turned into an exception by DTS_ObjectMapper and
            // thrown in place of a result.
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            else
            {
                return DTS_ObjectMapper.createObject(createdObject.m_handle, createdObject.m_type) as DtsDbFlashDataBlock;
            }
        }



        /// <summary>
        /// Name-based counterpart of GetItemByIndex, using the data-block-specific native lookup.
        /// </summary>
        public MCDDbFlashDataBlock GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct createdObject = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbFlashDataBlocks_getItemByName(Handle, name, out createdObject);

            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            else
            {
                return DTS_ObjectMapper.createObject(createdObject.m_handle, createdObject.m_type) as DtsDbFlashDataBlock;
            }
        }



        public String[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct stringArray = new StringArray_Struct();
                // Names come from the shared named-collection call, and the native string array is
                // converted to String[] before returning.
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
                // The element count is fetched from the native side on each access rather than
                // stored.
                IntPtr error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out value);

                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }

                return value;
            }
        }



        /// <summary>
        /// Goes through the generic collection call and returns the base MCDObject; the as cast
        /// yields null for anything that is not a DtsObject.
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
        /// Copies the collection into a new list in index order; with Count 0, the loop body never
        /// runs and the list is empty.
        /// </summary>
        public System.Collections.Generic.List<MCDDbFlashDataBlock> ToList()
        {
            System.Collections.Generic.List<MCDDbFlashDataBlock> result = new System.Collections.Generic.List<MCDDbFlashDataBlock>();
            for (UInt32 ii = 0; ii < this.Count; ii++)
            {
                result.Add(this.GetItemByIndex(ii));
            }
            return result;
        }
        /// <summary>
        /// Array length is taken from Count first; each slot i then receives GetItemByIndex(i), so
        /// with Count 2 slots 0 and 1 are filled.
        /// </summary>
        public MCDDbFlashDataBlock[] ToArray()
        { MCDDbFlashDataBlock[] result = new MCDDbFlashDataBlock[this.Count];
            for (UInt32 ii = 0; ii < this.Count; ii++)
            {
                result[ii] = this.GetItemByIndex(ii);
            }
            return result; }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbFlashDataBlocksEnumerator(this);
        }

        /// <summary>
        /// Walks the data blocks by index for foreach use, keeping only the collection reference
        /// and the current position.
        /// </summary>
        class DtsDbFlashDataBlocksEnumerator : System.Collections.IEnumerator
        {
            public DtsDbFlashDataBlocksEnumerator(DtsDbFlashDataBlocksImpl classList)
            {
                m_classList = classList;
                m_index = -1;
            }

            public void Reset()
            {
                m_index = -1;
            }

            /// <summary>
            /// Each read of Current performs a fresh native lookup at the current index.
            /// </summary>
            public Object Current
            {
                get
                {
                    return this.m_classList.GetItemByIndex((UInt32)m_index);
                }
            }

            /// <summary>
            /// The index is incremented before the bounds check, so the first call moves from -1 to
            /// 0; once it reaches Count, the call returns false.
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

            DtsDbFlashDataBlocksImpl m_classList = null;
            int m_index = -1;
        }

    }
}
