/*
 * Wraps native DTS objects as managed objects that each hold an opaque handle: one flash session
 * entry and two collections, one of flash sessions and one of functional classes. Each constructor
 * stores the handle and registers the instance with DTS_ObjectMapper, and Dispose or the finalizer
 * unregisters it and zeroes the handle. Every getter follows one pattern: call a CSWrap native
 * function with the handle and an out struct or value, turn a nonzero error pointer into an
 * exception via DTS_ObjectMapper.createException, then convert the result. Child objects come from
 * DTS_ObjectMapper.createObject using the returned handle and type code. The collections add list,
 * array and enumerator views built on Count and GetItemByIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    /// <summary>
    /// Managed view of one native flash session object; every member reads its value from the
    /// native side through Handle on each access, so nothing is cached here.
    /// </summary>
    internal class DtsDbFlashSessionClassImpl : MappedObject, DtsDbFlashSessionClass
    {
        /// <summary>
        /// Native handle. IntPtr.Zero marks a disposed instance, and Dispose relies on that value
        /// to turn repeated calls into no-ops.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbFlashSessionClassImpl(IntPtr handle)
        {
            // Handle must be assigned before registering, because registerObject is given the
            // handle value and maps it to this instance.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already unregistered and zeroed the handle, so the finalizer has
            // nothing left to do and is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, so explicit disposal and finalization take the same
        /// path. Each unregisters the handle once and then zeroes it, so a second call skips the
        /// block.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called first, and performs the same unregistration
        /// through Dispose(false).
        /// </summary>
        ~DtsDbFlashSessionClassImpl()
        {
            Dispose(false);
        }

        public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

        public MCDDbFlashSessions DbFlashSessions
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
                // The native call fills tmp_struct with a handle and a type code for the child
                // collection. A nonzero errPtr means failure and becomes a managed exception
                // before tmp_struct is read.
                IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFlashSessionClass_getDbFlashSessions(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                // createObject yields the managed wrapper for that handle and type code. The as
                // cast gives null rather than throwing if that object is not a DtsDbFlashSessions.
                return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsDbFlashSessions;
            }
        }

        /// <summary>
        /// String getters share one shape: the native function fills a String_Struct and makeString
        /// produces the managed string. The four ID and file getters use DtsDbObject entry points,
        /// while Description, ShortName, LongName and StringID use DtsNamedObject ones.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct tmp_struct = new String_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.makeString();
            }
        }

        /// <summary>
        /// StringID is numeric and is read straight into tmp_value, so no struct conversion is
        /// needed.
        /// </summary>
        public UInt32 StringID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        /// <summary>
        /// ObjectType and ObjectID use the DtsObject entry points that every class in this file
        /// calls, and they report the native object's own type code and id.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }
    }

    /// <summary>
    /// Collection of flash session entries, read by index, by name or by flash key. Count and items
    /// are fetched from the native side on every access.
    /// </summary>
    internal class DtsDbFlashSessionsImpl : MappedObject, DtsDbFlashSessions
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbFlashSessionsImpl(IntPtr handle)
        {
            Handle = handle;
            // Same registration order as the entry class: the handle is stored first so the mapper
            // is given the right key.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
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

        ~DtsDbFlashSessionsImpl()
        {
            Dispose(false);
        }

        public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

        /// <summary>
        /// The index is passed through unchanged and any range handling happens in the native call.
        /// A failure reported there is thrown here.
        /// </summary>
        public MCDDbFlashSession GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFlashSessions_getItemByIndex(Handle, index, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsDbFlashSession;
        }

        /// <summary>
        /// The name goes to the native side as given, and matching is decided there. A mapped
        /// object that is not a DtsDbFlashSession comes back as null because of the as cast.
        /// </summary>
        public MCDDbFlashSession GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFlashSessions_getItemByName(Handle, name, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsDbFlashSession;
        }

        /// <summary>
        /// Looks an entry up by flash key instead of by name, with the same error and null-cast
        /// handling as the other lookups.
        /// </summary>
        public MCDDbFlashSession GetDbFlashSessionByFlashKey(string flashkey)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFlashSessions_getDbFlashSessionByFlashKey(Handle, flashkey, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsDbFlashSession;
        }

        /// <summary>
        /// Returns the priority number the native side reports for the flash key. Any native error
        /// is thrown rather than returned as a special value.
        /// </summary>
        public UInt32 GetFlashKeyPriority(string flashkey)
        {
            GC.KeepAlive(this);
            UInt32 tmp_value;
            IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFlashSessions_getFlashKeyPriority(Handle, flashkey, out tmp_value);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return tmp_value;
        }

        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct tmp_struct = new StringArray_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                // ToStringArray converts the native string list into a managed array.
                return tmp_struct.ToStringArray();
            }
        }

        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        /// <summary>
        /// Untyped counterpart of GetItemByIndex that uses the collection-level native lookup. It
        /// casts only to DtsObject, so callers get the base MCDObject view.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        public List<MCDDbFlashSession> ToList()
        {
            List<MCDDbFlashSession> list = new List<MCDDbFlashSession>();
            // Count is re-read on each loop test, which costs one native call per pass. For 3
            // entries the loop reads Count 4 times and calls GetItemByIndex for 0, 1 and 2.
            for (UInt32 ii = 0; ii < Count; ++ii)
                list.Add(GetItemByIndex(ii));
            return list;
        }

        public MCDDbFlashSession[] ToArray()
        {
            // The array is sized from one Count read, and the loop condition then reads Count
            // again on each pass. For Count 0 the result is an empty array and no item is fetched.
            MCDDbFlashSession[] array = new MCDDbFlashSession[Count];
            for (UInt32 ii = 0; ii < Count; ++ii)
                array[ii] = GetItemByIndex(ii);
            return array;
        }

        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first item, so separate
        /// foreach loops never share a position.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new DtsDbFlashSessionsEnumerator(this);
        }

        /// <summary>
        /// Holds only the collection reference and a position. It snapshots no items and no count,
        /// so each step queries the native side.
        /// </summary>
        private class DtsDbFlashSessionsEnumerator : IEnumerator
        {
            DtsDbFlashSessionsImpl m_classList;
            int m_index;

            public DtsDbFlashSessionsEnumerator(DtsDbFlashSessionsImpl classList)
            {
                m_classList = classList;
                // -1 means before the first element, and the first MoveNext moves to index 0.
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
                    // Every read of Current fetches the item again by index. Read before the first
                    // MoveNext, the cast turns -1 into 4294967295, and that value is passed as the
                    // index.
                    return m_classList.GetItemByIndex((UInt32)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // The int m_index and the UInt32 Count are both promoted to long for this
                // comparison. With Count 2, successive calls return true, true, then false as
                // m_index goes 0, 1, 2.
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }

    /// <summary>
    /// Same wrapper pattern as the flash session collection, for functional class entries. It
    /// offers lookups by index and by name only.
    /// </summary>
    internal class DtsDbFunctionalClassesImpl : MappedObject, DtsDbFunctionalClasses
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbFunctionalClassesImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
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

        ~DtsDbFunctionalClassesImpl()
        {
            Dispose(false);
        }

        public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

        /// <summary>
        /// The index and name lookups pass their argument unchanged to the native side, and any
        /// failure reported there is thrown. A mapped object that is not a DtsDbFunctionalClass
        /// comes back as null.
        /// </summary>
        public MCDDbFunctionalClass GetItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFunctionalClasses_getItemByIndex(Handle, index, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsDbFunctionalClass;
        }

        public MCDDbFunctionalClass GetItemByName(string name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsDbFunctionalClasses_getItemByName(Handle, name, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsDbFunctionalClass;
        }

        public string[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct tmp_struct = new StringArray_Struct();
                IntPtr errPtr = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out tmp_struct);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_struct.ToStringArray();
            }
        }

        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct tmp_struct = new ObjectInfo_Struct();
            IntPtr errPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out tmp_struct);
            if (errPtr != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(errPtr);
            return DTS_ObjectMapper.createObject(tmp_struct.m_handle, tmp_struct.m_type) as DtsObject;
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 tmp_value;
                IntPtr errPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out tmp_value);
                if (errPtr != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(errPtr);
                return tmp_value;
            }
        }

        public List<MCDDbFunctionalClass> ToList()
        {
            List<MCDDbFunctionalClass> list = new List<MCDDbFunctionalClass>();
            // As in the flash session ToList, Count is read before every iteration. An empty
            // collection costs one Count call and returns an empty list.
            for (UInt32 ii = 0; ii < Count; ++ii)
                list.Add(GetItemByIndex(ii));
            return list;
        }

        public MCDDbFunctionalClass[] ToArray()
        {
            MCDDbFunctionalClass[] array = new MCDDbFunctionalClass[Count];
            // The array length comes from the first Count read, and each later loop test calls the
            // native side again.
            for (UInt32 ii = 0; ii < Count; ++ii)
                array[ii] = GetItemByIndex(ii);
            return array;
        }

        public IEnumerator GetEnumerator()
        {
            return new DtsDbFunctionalClassesEnumerator(this);
        }

        /// <summary>
        /// Mirrors the flash session enumerator. Current fetches live by index, and MoveNext
        /// re-reads Count on every step, so a change in the native item count shows up at the next
        /// step.
        /// </summary>
        private class DtsDbFunctionalClassesEnumerator : IEnumerator
        {
            DtsDbFunctionalClassesImpl m_classList;
            int m_index;

            public DtsDbFunctionalClassesEnumerator(DtsDbFunctionalClassesImpl classList)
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
                    return m_classList.GetItemByIndex((UInt32)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // Compares the advanced position against a fresh Count. Once m_index reaches
                // Count, this and every later call return false until Reset sets the position back
                // to -1.
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }

}
