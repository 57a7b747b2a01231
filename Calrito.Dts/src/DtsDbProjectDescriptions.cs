/*
 * Wraps native DTS project-description objects and their collection in managed classes that each
 * hold an opaque native handle. Each wrapper registers itself with DTS_ObjectMapper under that
 * handle when it is constructed, and unregisters when it is disposed or finalized. Every property
 * or lookup passes the handle to a CSWrap native function and receives the value through an out
 * parameter. A non-zero returned pointer is turned into an exception by
 * DTS_ObjectMapper.createException. The collection's list, array and enumerator helpers are all
 * built on GetItemByIndex and Count, and they return items that DTS_ObjectMapper creates from a
 * native handle and type pair.
 */
namespace Calrito.Dts {
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Managed view of one project description. It stores nothing but the native handle, so every
    /// property value is fetched again from the native side each time it is read.
    /// </summary>
    internal class DtsDbProjectDescriptionImpl : MappedObject, DtsDbProjectDescription {

        /// <summary>
        /// Native handle. IntPtr.Zero marks a wrapper that was never bound or has already been
        /// disposed, and Dispose relies on that to do its cleanup only once.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbProjectDescriptionImpl(IntPtr handle) {
            // The handle must be stored first because registerObject reads Handle. With the field
            // still at IntPtr.Zero, the object would be registered under a zero key.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public IntPtr Handle {
            get {
                return m_dtsHandle;
            }
            set {
                m_dtsHandle = value;
            }
        }


        /// <summary>
        /// Dispose object
        /// </summary>
        public void Dispose() {
            // Dispose(true) unregisters the object, and SuppressFinalize then keeps the destructor
            // from running the same cleanup again later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose object
        /// </summary>
        /// <param name="disposing">true, if called from Dispose(), false if called by destructor</param>
        protected virtual void Dispose(bool disposing) {
            // The zero check makes repeated calls harmless: the first call unregisters and clears
            // the handle, and later calls find IntPtr.Zero and do nothing. The disposing flag is
            // not consulted, so the explicit path and the finalizer path do the same work.
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                // The handle is cleared only after unregisterObject, which still needs the
                // original value as its key.
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~DtsDbProjectDescriptionImpl() {
            // Finalizer path, reached only when Dispose was never called, because Dispose
            // suppresses finalization.
            this.Dispose(false);
        }


        /// <summary>
        /// combined ASAM short name and release state for the identification of ASAM objects of the same type in the structure of the used ASAM database
        /// </summary>	
        public string LongNameID { 
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_longNameID_p = new String_Struct();
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out myOUT_longNameID_p);
                // This is the pattern every getter here follows: a non-zero result is a native
                // error object and is thrown, while zero means the out struct now holds the value.
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                // makeString converts the native string structure into a managed string. It is
                // reached only after a successful native call.
                return myOUT_longNameID_p.makeString();            
            }
       }


        /// <summary>
        /// release information for identification of an ASAM database object
        /// </summary>	
        public string DescriptionID { 
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_descriptionID_p = new String_Struct();
                // DescriptionID, UniqueObjectIdentifier and DatabaseFile also use DtsDbObject
                // entry points, each with this same handle.
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out myOUT_descriptionID_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_descriptionID_p.makeString();            
            }
       }


        /// <summary>
        /// combined ASAM short name and release state for the identification of ASAM objects of the same type
        /// </summary>	
        public string UniqueObjectIdentifier { 
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_uniqueObjectID_p = new String_Struct();
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out myOUT_uniqueObjectID_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_uniqueObjectID_p.makeString();            
            }
       }


        /// <summary>
        /// absolute path to file system file of the corresponded ASAM database
        /// </summary>
        public string DatabaseFile {
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_fileName_p = new String_Struct();
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out myOUT_fileName_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_fileName_p.makeString();
            }
       }


        /// <summary>
        /// additional object descriptive text
        /// </summary>
        public string Description {
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_text_p = new String_Struct();
                // The naming properties go through DtsNamedObject entry points but pass the same
                // handle as the DtsDbObject ones above.
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out myOUT_text_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_text_p.makeString();
            }
       }


        /// <summary>
        /// short symbolic name used for the definition of the object
        /// </summary>
        public string ShortName {
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_name_p = new String_Struct();
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out myOUT_name_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_name_p.makeString();
            }
       }


        /// <summary>
        /// expanded symbolic name (identification phrase) used for the definition of the object
        /// </summary>
        public string LongName {
            get {
                GC.KeepAlive(this);
                String_Struct myOUT_text_p = new String_Struct();
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out myOUT_text_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_text_p.makeString();
            }
       }


        /// <summary>
        /// string id stored in MCDXML (if any). Will also be returned for all localized string ids.
        /// </summary>
        public uint StringID {
            get {
                GC.KeepAlive(this);
                // The initial value is only a placeholder that the out parameter overwrites; on
                // failure the getter throws before returning anything.
                uint myOUT_stringId_p = default(uint);
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out myOUT_stringId_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_stringId_p;
            }
       }


        /// <summary>
        /// ots object type
        /// </summary>	
        public MCDObjectType ObjectType { 
            get {
                GC.KeepAlive(this);
                MCDObjectType myOUT_ObjectType_p = default(MCDObjectType);
                // ObjectType and ObjectID go through the generic DtsObject entry points, again
                // with the same handle.
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out myOUT_ObjectType_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_ObjectType_p;            
            }
       }


        /// <summary>
        /// internal object id
        /// </summary>	
        public uint ObjectID { 
            get {
                GC.KeepAlive(this);
                UInt32 myOUT_objectId_p = default(UInt32);
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out myOUT_objectId_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_objectId_p;            
            }
       }


    }

    /// <summary>
    /// Managed view of a native collection of project descriptions. It caches neither the items nor
    /// the count, so each access reaches the native side.
    /// </summary>
    internal class DtsDbProjectDescriptionsImpl : MappedObject, DtsDbProjectDescriptions {

        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbProjectDescriptionsImpl(IntPtr handle) {
            // Same registration order as the item wrapper: the handle is set first, then
            // registerObject is keyed by it.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public IntPtr Handle {
            get {
                return m_dtsHandle;
            }
            set {
                m_dtsHandle = value;
            }
        }


        /// <summary>
        /// Dispose object
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose object
        /// </summary>
        /// <param name="disposing">true, if called from Dispose(), false if called by destructor</param>
        protected virtual void Dispose(bool disposing) {
            // The same run-once cleanup as the item wrapper. The first call unregisters and zeroes
            // the handle, and any later call skips it.
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~DtsDbProjectDescriptionsImpl() {
            // Runs only when Dispose was not called explicitly.
            this.Dispose(false);
        }


        /// <summary>
        /// gets an item of collection by index
        /// </summary>
        public MCDDbProjectDescription GetItemByIndex(uint index) {
            GC.KeepAlive(this);
            ObjectInfo_Struct myOUT_ObjectInfo_p = new ObjectInfo_Struct();
            // The index is handed to the native function as given. This method has no range check
            // of its own, so any failure comes back as the non-zero result and is thrown.
            IntPtr myRetVal = CSWrap.CSNIDTS_DtsDbProjectDescriptions_getItemByIndex(this.Handle, index, out myOUT_ObjectInfo_p);
            if (myRetVal != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(myRetVal);
            }
            // createObject turns the returned handle and type into a wrapper. The as cast yields
            // null if that wrapper is not a DtsDbProjectDescription.
            return DTS_ObjectMapper.createObject(myOUT_ObjectInfo_p.m_handle, myOUT_ObjectInfo_p.m_type) as DtsDbProjectDescription;
        }


        /// <summary>
        /// gets an item of collection by name
        /// </summary>
        public MCDDbProjectDescription GetItemByName(string name) {
            GC.KeepAlive(this);
            ObjectInfo_Struct myOUT_ObjectInfo_p = new ObjectInfo_Struct();
            // The name is passed to the native lookup unchanged, with no null or empty check on
            // the managed side.
            IntPtr myRetVal = CSWrap.CSNIDTS_DtsDbProjectDescriptions_getItemByName(this.Handle, name, out myOUT_ObjectInfo_p);
            if (myRetVal != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(myRetVal);
            }
            // Same conversion as GetItemByIndex; a wrapper of another type comes back as null.
            return DTS_ObjectMapper.createObject(myOUT_ObjectInfo_p.m_handle, myOUT_ObjectInfo_p.m_type) as DtsDbProjectDescription;
        }


        /// <summary>
        /// names of items in the collection
        /// </summary>
        public string[] Names {
            get {
                GC.KeepAlive(this);
                StringArray_Struct myOUT_names_p = new StringArray_Struct();
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsNamedCollection_getNames(this.Handle, out myOUT_names_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                // ToStringArray converts the native string-array structure into a managed
                // string[].
                return myOUT_names_p.ToStringArray();
            }
       }


        /// <summary>
        /// Number of elements contained in a collection
        /// </summary>	
        public uint Count { 
            get {
                GC.KeepAlive(this);
                UInt32 myOUT_count_p = default(UInt32);
                // Read freshly on each access; ToList, ToArray and the enumerator all call it
                // repeatedly.
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out myOUT_count_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_count_p;            
            }
       }


        /// <summary>
        /// gets the Diagnostic Objects object indexed i's object
        /// </summary>	
        public MCDObject GetObjectItemByIndex(uint index) {
            GC.KeepAlive(this);
            ObjectInfo_Struct myOUT_o_p = new ObjectInfo_Struct();
            IntPtr myRetVal = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out myOUT_o_p);
            if (myRetVal != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(myRetVal);
            }
            // The item is cast to DtsObject and returned as the generic MCDObject. Unlike
            // GetItemByIndex, any object kind in the collection passes the cast.
            return DTS_ObjectMapper.createObject(myOUT_o_p.m_handle, myOUT_o_p.m_type) as DtsObject;
        }

        /// <summary>
        /// ots object type
        /// </summary>	
        public MCDObjectType ObjectType { 
            get {
                GC.KeepAlive(this);
                MCDObjectType myOUT_ObjectType_p = default(MCDObjectType);
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out myOUT_ObjectType_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_ObjectType_p;            
            }
       }


        /// <summary>
        /// internal object id
        /// </summary>	
        public uint ObjectID { 
            get {
                GC.KeepAlive(this);
                UInt32 myOUT_objectId_p = default(UInt32);
                IntPtr myRetVal = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out myOUT_objectId_p);
                if (myRetVal != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(myRetVal);
                }
                return myOUT_objectId_p;            
            }
       }


        /// <summary>
        /// convert collection to generic list
        /// </summary>
        public List<MCDDbProjectDescription> ToList() {
            List<MCDDbProjectDescription> lst = new List<MCDDbProjectDescription>();
            // Count is re-read on every loop test. For n items this means n+1 native count calls
            // and n item calls; for example, 3 items cost 4 Count reads and 3 GetItemByIndex
            // calls.
            for (uint i = 0; i < this.Count; i++) {
                lst.Add(GetItemByIndex(i));
            }
            return lst;
        }

        /// <summary>
        /// convert collection to array
        /// </summary>
        public MCDDbProjectDescription[] ToArray() {
            // The array is sized from one Count read, and the loop then re-reads Count on each
            // test.
            MCDDbProjectDescription[] lst = new MCDDbProjectDescription[this.Count];
            for (uint i = 0; i < this.Count; i++) {
                lst[i] = GetItemByIndex(i);
            }
            return lst;
        }

        /// <summary>
        /// iterate through collection
        /// </summary>
        public IEnumerator GetEnumerator() {
            // Each call returns a new enumerator positioned before the first item, so separate
            // enumerations do not share a position.
            return new DtsDbProjectDescriptionsEnumerator(this);
        }

        private class DtsDbProjectDescriptionsEnumerator : IEnumerator {
            /// <summary>
            /// Items are fetched on demand from this collection; the enumerator keeps no copy of
            /// them.
            /// </summary>
            private DtsDbProjectDescriptionsImpl m_classList;
            /// <summary>
            /// A value of -1 means before the first item. MoveNext advances the index before
            /// comparing it.
            /// </summary>
            private int m_index;

            public DtsDbProjectDescriptionsEnumerator(DtsDbProjectDescriptionsImpl classList) {
                m_classList = classList;
                m_index = -1;
            }

            public void Reset() {
                // Returns to the before-first position, so the next MoveNext starts again at index
                // 0.
                m_index = -1;
            }

            /// <summary>
            /// GetItemByIndex runs on every read of Current, so reading it twice at one position
            /// makes two native lookups.
            /// </summary>
            public object Current { get { return m_classList.GetItemByIndex((uint)m_index);  } }

            public bool MoveNext() {
                m_index++;
                // m_index is an int and Count is a uint, so both are widened to long for the
                // comparison. With Count 2, successive MoveNext calls give index 0 (true), 1
                // (true) and 2 (false).
                if (m_index >= m_classList.Count) {
                    return false;
                }
                return true;
            }
        }
    }

}
