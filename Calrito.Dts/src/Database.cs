/*
 * Wraps native DTS database objects in managed classes: each of the four classes stores a native
 * handle, registers itself with DTS_ObjectMapper when built and unregisters when disposed or
 * finalized. Every accessor passes the handle to a CSWrap function, treats any non-zero returned
 * pointer as an error that DTS_ObjectMapper.createException turns into a thrown exception, and
 * otherwise turns the out result (a handle plus a type tag) into a managed wrapper through
 * DTS_ObjectMapper.createObject. Three classes are indexed collections whose list, array and
 * enumerator helpers are built only from Count and GetItemByIndex; the fourth exposes one child
 * collection.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// Collection of database locations that can be read by index or by name; nothing is cached, so
    /// every member goes back to the native side through the stored handle.
    /// </summary>
    internal class DtsDbLocationsImpl : MappedObject, DtsDbLocations
    {
        /// <summary>
        /// Zero means no live native object; Dispose uses this value to tell whether unregistering
        /// is still needed.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle is stored before registering because registerObject is handed the value read
        /// back through the Handle property.
        /// </summary>
        public DtsDbLocationsImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Suppressing finalization after the explicit dispose stops the finalizer from running
        /// this cleanup a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Zeroing the handle after unregistering makes repeated calls harmless: a second call
        /// finds zero and skips the mapper. Explicit dispose and finalization take the same path
        /// here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbLocationsImpl()
        {
            Dispose(false);
        }


        /// <summary>
        /// The setter is public, so code outside the class can replace the handle without going
        /// through the mapper's register or unregister calls.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// The native call fills an ObjectInfo_Struct with the item's handle and type tag. A
        /// non-zero return is an error pointer that becomes the thrown exception. On success the
        /// mapper builds or finds the wrapper for that handle.
        /// </summary>
        public MCDDbLocation GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsDbLocations_getItemByIndex(Handle, index, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            // The `as` cast gives null instead of throwing when the mapped object is not a
            // DtsDbLocation, so callers may get null back for an item that exists.
            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsDbLocation;
        }

        /// <summary>
        /// Same flow as GetItemByIndex, except the native lookup uses the name string instead of a
        /// position.
        /// </summary>
        public MCDDbLocation GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsDbLocations_getItemByName(Handle, name, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsDbLocation;
        }

        /// <summary>
        /// `new` hides a member of the same name inherited from MappedObject. The names come from
        /// the generic named-collection call on the same handle and are turned into a managed array
        /// by ToStringArray.
        /// </summary>
        new public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct stringArray_Struct_obj = new StringArray_Struct();
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out stringArray_Struct_obj);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return stringArray_Struct_obj.ToStringArray();
            }
        }

        /// <summary>
        /// Read from the native side on every access with the generic collection call, so loops
        /// that test Count in their condition make one native call per test.
        /// </summary>
        new public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 size;
                IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out size);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return size;
            }
        }

        /// <summary>
        /// Same as GetItemByIndex but uses the generic collection call and casts to DtsObject, so
        /// it serves callers that only need the base object type.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsObject;
        }

        /// <summary>
        /// Asks the native side for the object's type each time the property is read; an error
        /// return throws instead of giving a default.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectType;
            }
        }

        /// <summary>
        /// Native lookup of the object's numeric ID, with the same error-to-exception rule as the
        /// other accessors.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 objectID;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectID;
            }
        }


        /// <summary>
        /// The loop condition reads Count again before each pass: for three items that is four
        /// count calls plus three item calls, all native.
        /// </summary>
        new public List<MCDDbLocation> ToList()
        {
            List<MCDDbLocation> list = new List<MCDDbLocation>();

            for (UInt32 i = 0; i < Count; i++)
            {
                list.Add(GetItemByIndex(i));
            }

            return list;
        }

        new public MCDDbLocation[] ToArray()
        {
            // The array length is taken from one Count read, while the loop below reads Count
            // again on each pass.
            MCDDbLocation[] array = new MCDDbLocation[Count];

            for (UInt32 i = 0; i < Count; i++)
            {
                array[i] = GetItemByIndex(i);
            }

            return array;
        }

        /// <summary>
        /// Every call returns a fresh enumerator positioned before the first item, so separate
        /// foreach loops do not share position.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbLocationsEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumerator that holds a reference to its collection and fetches each element
        /// through it by index.
        /// </summary>
        class DtsDbLocationsEnumerator : System.Collections.IEnumerator
        {
            DtsDbLocationsImpl m_classList;
            int m_index;

            public DtsDbLocationsEnumerator(DtsDbLocationsImpl classList)
            {
                this.m_classList = classList;
                // -1 stands for "before the first item", so MoveNext must be called once before
                // Current points at index 0.
                m_index = -1;
            }

            public void Reset()
            {
                // Returns to the starting position; the next MoveNext moves to index 0 again.
                m_index = -1;
            }

            public object Current
            {
                get
                {
                    // Each read of Current makes a new native lookup. If it is read before
                    // MoveNext, the cast turns -1 into 4294967295 and that index is passed to the
                    // native call.
                    return this.m_classList.GetItemByIndex((UInt32)this.m_index);
                }
            }

            public bool MoveNext()
            {
                // The index is increased before the bound check, so after the end it stays at
                // Count or beyond rather than going back.
                m_index++;
                // The int index is compared with the uint Count by widening both to long. With
                // Count 2, indexes 0 and 1 give true and index 2 gives false.
                if (m_index >= this.m_classList.Count)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }


    /// <summary>
    /// Collection of database logical links, built like the locations collection: the same handle
    /// registration, error-to-exception rule and index-based helpers, with logical-link-specific
    /// native calls for item lookup.
    /// </summary>
    internal class DtsDbLogicalLinksImpl : MappedObject, DtsDbLogicalLinks
    {
        /// <summary>
        /// Zero means no live native object; Dispose checks this value before unregistering.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Stores the handle first so the registration below maps that handle to this instance.
        /// </summary>
        public DtsDbLogicalLinksImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After unregistering, the handle is set to zero, so calling this again does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbLogicalLinksImpl()
        {
            Dispose(false);
        }


        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// Item lookup uses the logical-links native function, while Count and Names below use the
        /// generic collection functions on the same handle.
        /// </summary>
        public MCDDbLogicalLink GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsDbLogicalLinks_getItemByIndex(Handle, index, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            // Gives null rather than throwing when the mapped object is not a DtsDbLogicalLink.
            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsDbLogicalLink;
        }

        /// <summary>
        /// Name-based lookup; a failed native call throws the mapped exception instead of returning
        /// null.
        /// </summary>
        public MCDDbLogicalLink GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsDbLogicalLinks_getItemByName(Handle, name, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsDbLogicalLink;
        }

        /// <summary>
        /// Hides the inherited member; the array is built fresh from the native name list on each
        /// read.
        /// </summary>
        new public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct stringArray_Struct_obj = new StringArray_Struct();
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out stringArray_Struct_obj);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return stringArray_Struct_obj.ToStringArray();
            }
        }

        /// <summary>
        /// Not cached: each read is a native call that can throw.
        /// </summary>
        new public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 size;
                IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out size);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return size;
            }
        }

        /// <summary>
        /// Base-typed access to the same items, cast to DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectType;
            }
        }

        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 objectID;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectID;
            }
        }


        /// <summary>
        /// Count is evaluated before every pass, so the native count is queried once more than
        /// there are items.
        /// </summary>
        new public List<MCDDbLogicalLink> ToList()
        {
            List<MCDDbLogicalLink> list = new List<MCDDbLogicalLink>();

            for (UInt32 i = 0; i < Count; i++)
            {
                list.Add(GetItemByIndex(i));
            }

            return list;
        }

        /// <summary>
        /// Sized from one Count read and filled one native lookup at a time.
        /// </summary>
        new public MCDDbLogicalLink[] ToArray()
        {
            MCDDbLogicalLink[] array = new MCDDbLogicalLink[Count];

            for (UInt32 i = 0; i < Count; i++)
            {
                array[i] = GetItemByIndex(i);
            }

            return array;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbLogicalLinksEnumerator(this);
        }

        /// <summary>
        /// Walks the links by index, starting at -1 before the first item; each Current read is a
        /// new native lookup.
        /// </summary>
        class DtsDbLogicalLinksEnumerator : System.Collections.IEnumerator
        {
            DtsDbLogicalLinksImpl m_classList;
            int m_index;

            public DtsDbLogicalLinksEnumerator(DtsDbLogicalLinksImpl classList)
            {
                this.m_classList = classList;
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
                    return this.m_classList.GetItemByIndex((UInt32)this.m_index);
                }
            }

            public bool MoveNext()
            {
                // The bound check compares the widened index with Count, for example index 3
                // against Count 3 ends the walk.
                m_index++;
                if (m_index >= this.m_classList.Count)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }

    /// <summary>
    /// Collection of database matching parameters; unlike the other two collections it offers only
    /// index-based access, with no name lookup and no Names property.
    /// </summary>
    internal class DtsDbMatchingParametersImpl : MappedObject, DtsDbMatchingParameters
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Registers this wrapper with the mapper under its native handle right after storing it.
        /// </summary>
        public DtsDbMatchingParametersImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unregisters only while the handle is non-zero and then clears it, so a later call or the
        /// finalizer skips the work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbMatchingParametersImpl()
        {
            Dispose(false);
        }


        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// The out struct gives the child's handle and type tag to the mapper; a non-zero return is
        /// thrown as the mapped exception.
        /// </summary>
        public MCDDbMatchingParameter GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsDbMatchingParameters_getItemByIndex(Handle, index, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            // The `as` cast gives null for a mapped object that is not a DtsDbMatchingParameter.
            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsDbMatchingParameter;
        }


        /// <summary>
        /// Each read makes the generic native count call; callers in loops pay one call per check.
        /// </summary>
        new public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 size;
                IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out size);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return size;
            }
        }

        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
            IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objectInfo_Struct_obj);

            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }

            return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectType;
            }
        }

        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 objectID;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectID;
            }
        }


        /// <summary>
        /// Builds the list one native item lookup at a time, checking the live Count before each
        /// pass.
        /// </summary>
        new public List<MCDDbMatchingParameter> ToList()
        {
            List<MCDDbMatchingParameter> list = new List<MCDDbMatchingParameter>();

            for (UInt32 i = 0; i < Count; i++)
            {
                list.Add(GetItemByIndex(i));
            }

            return list;
        }

        /// <summary>
        /// Array length comes from the first Count read; each slot is filled by its own native
        /// call.
        /// </summary>
        new public MCDDbMatchingParameter[] ToArray()
        {
            MCDDbMatchingParameter[] array = new MCDDbMatchingParameter[Count];

            for (UInt32 i = 0; i < Count; i++)
            {
                array[i] = GetItemByIndex(i);
            }

            return array;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbMatchingParametersEnumerator(this);
        }

        class DtsDbMatchingParametersEnumerator : System.Collections.IEnumerator
        {
            DtsDbMatchingParametersImpl m_classList;
            int m_index;

            public DtsDbMatchingParametersEnumerator(DtsDbMatchingParametersImpl classList)
            {
                this.m_classList = classList;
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
                    return this.m_classList.GetItemByIndex((UInt32)this.m_index);
                }
            }

            /// <summary>
            /// Moves to the next index and reports true only while it is still below the native
            /// Count.
            /// </summary>
            public bool MoveNext()
            {
                m_index++;
                if (m_index >= this.m_classList.Count)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }

    /// <summary>
    /// Single database matching pattern; not a collection, it exposes its matching-parameters
    /// collection along with type and ID.
    /// </summary>
    internal class DtsDbMatchingPatternImpl : MappedObject, DtsDbMatchingPattern
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbMatchingPatternImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The handle is cleared after unregistering so the finalizer and any later Dispose call
        /// find zero and stop.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbMatchingPatternImpl()
        {
            Dispose(false);
        }


        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// Each read asks the native side for the child collection and maps the returned handle.
        /// The result is cast with `as`, so it is null if the mapped object is not a
        /// DtsDbMatchingParameters.
        /// </summary>
        public MCDDbMatchingParameters DbMatchingParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo_Struct_obj = new ObjectInfo_Struct();
                IntPtr ret = CSWrap.CSNIDTS_DtsDbMatchingPattern_getDbMatchingParameters(Handle, out objectInfo_Struct_obj);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return DTS_ObjectMapper.createObject(objectInfo_Struct_obj.m_handle, objectInfo_Struct_obj.m_type) as DtsDbMatchingParameters;
            }
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectType;
            }
        }

        /// <summary>
        /// Native lookup of the pattern's ID; an error return is thrown as the mapped exception.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 objectID;
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);

                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }

                return objectID;
            }
        }
    }
}
