/*
 * Wraps native objects, each known only by an IntPtr handle, in managed classes: three indexed
 * collections and two single objects whose properties are read on demand. Every member passes the
 * handle to a matching CSWrap function that fills an out value and returns an error pointer. A
 * non-zero pointer becomes an exception built by DTS_ObjectMapper. Otherwise the value is returned
 * as a number, converted to a string or string array, or turned into a new wrapper by
 * DTS_ObjectMapper.createObject. Construction registers each wrapper with DTS_ObjectMapper under
 * its handle, and Dispose or the finalizer unregisters it. No results are cached, so every read
 * goes back to native code.
 */
using System; 
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	// type: DtsDbDiagComPrimitivesImpl
    internal class DtsDbDiagComPrimitivesImpl : MappedObject, DtsDbDiagComPrimitives		
	{

        /// <summary>
        /// Native handle used by every call on this wrapper; zero means disposed or never set, and
        /// Dispose relies on that zero value so its cleanup runs only once.
        /// </summary>
        protected  System.IntPtr    m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Stores the handle before registering, because registerObject is given the Handle
        /// property rather than the parameter; a zero handle is not rejected here.
        /// </summary>
        public DtsDbDiagComPrimitivesImpl( System.IntPtr handle) {
            Handle =  (handle);
            DTS_ObjectMapper.registerObject(Handle, this);
		}

        /// <summary>
        /// Runs the cleanup, then removes this object from the finalizer queue so the finalizer
        /// does not repeat it later.
        /// </summary>
        public void Dispose() {
		  Dispose(true);
		  System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Reached from Dispose with true and from the finalizer with false, and does the same work
        /// either way; the zero check makes a repeated call a no-op, so Dispose followed by Dispose
        /// unregisters only once.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ( Handle != System.IntPtr.Zero )									
			{
				// Unregister while Handle still holds the registered value; clearing it first
				// would pass zero to unregisterObject instead of the handle used at registration.
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Covers wrappers that were never disposed by sending them through the same cleanup with
		/// disposing set to false.
		/// </summary>
		~DtsDbDiagComPrimitivesImpl() {
		  Dispose(false);
		}


        /// <summary>
        /// The setter is public, so a caller can replace the handle; all later native calls and the
        /// Dispose cleanup then use the new value.
        /// </summary>
        public IntPtr Handle
		{			
			get { return m_dtsHandle;}			
			set { m_dtsHandle = value;}			
		}






        /// <summary>
        /// Typed lookup: the native call fills result with a handle and a type tag, and
        /// createObject builds the wrapper from both. The as cast yields null rather than throwing
        /// if the built object is not a DtsDbDiagComPrimitive.
        /// </summary>
        public MCDDbDiagComPrimitive GetItemByIndex(UInt32 index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            // Failure is reported through the returned pointer, not through result, so result is
            // read only after the check below passes.
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagComPrimitives_getItemByIndex(Handle, index, out result);
            if ( error != System.IntPtr.Zero )									
			{
				// The error pointer is handed to DTS_ObjectMapper to build the exception, so
				// callers get a managed exception rather than a status value.
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagComPrimitive;

		}

        /// <summary>
        /// Same flow as GetItemByIndex, except that the native side resolves the item by name; the
        /// string is passed through unchanged.
        /// </summary>
        public MCDDbDiagComPrimitive GetItemByName(string name)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagComPrimitives_getItemByName(Handle, name, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagComPrimitive;

		}

        /// <summary>
        /// Same flow again, with the native side choosing the item by its MCDObjectType.
        /// </summary>
        public MCDDbDiagComPrimitive GetItemByType(MCDObjectType type)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagComPrimitives_getItemByType(Handle, type, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagComPrimitive;

		}

        /// <summary>
        /// Reads a new name array from native code on every access; ToStringArray converts the
        /// filled struct into a managed string array.
        /// </summary>
        public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				StringArray_Struct result;
                result = new StringArray_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.ToStringArray();
			}
		}

        /// <summary>
        /// Every read is a native call, so a loop that tests Count on each pass, as ToList, ToArray
        /// and the enumerator do, queries it again each time.
        /// </summary>
        public UInt32 Count
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        /// <summary>
        /// Untyped variant: it uses the shared collection entry point and casts to DtsObject, for
        /// callers that only need the base object interface.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;

		}

        /// <summary>
        /// The type is fetched from native code on each read; the wrapper keeps no copy of it.
        /// </summary>
        public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        public UInt32 ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

		/// <summary>
		/// Fetches items by index from 0 to Count - 1, one GetItemByIndex call each. With Count 3
		/// it reads indices 0, 1 and 2 and makes four Count calls. With Count 0 the body never runs
		/// and the list comes back empty.
		/// </summary>
		public List<MCDDbDiagComPrimitive> ToList()
		{
			List<MCDDbDiagComPrimitive> lst = new List<MCDDbDiagComPrimitive>();
			for( UInt32 i = 0; i < this.Count; i++ )			
				lst.Add(this.GetItemByIndex(i));			
			return lst;
		}

		
		/// <summary>
		/// Sizes the array from one Count read, then fills it by index while the loop re-reads
		/// Count on every test; with Count 2 that is one read for the size plus three in the loop.
		/// </summary>
		public MCDDbDiagComPrimitive[] ToArray()
		{
			MCDDbDiagComPrimitive[] arr = new MCDDbDiagComPrimitive[this.Count];
			for( UInt32 i = 0; i < this.Count; i++ )			
				arr[i] = this.GetItemByIndex(i);			
			return arr;
		}
		
		// This class implements IEnumerable
		public IEnumerator GetEnumerator()
		{
			// Each call returns a new enumerator with its own position, so two foreach loops over
			// the same collection do not disturb each other.
			return new DtsDbDiagComPrimitivesEnumerator(this);
		}
		
		// Enumerator class for this collection
        private class DtsDbDiagComPrimitivesEnumerator : System.Collections.IEnumerator
		{
            /// <summary>
            /// Collection the enumerator reads through; Count and items are fetched from it on
            /// demand, not copied in advance.
            /// </summary>
            private DtsDbDiagComPrimitivesImpl m_classList;
			/// <summary>
			/// Position of the current item; -1 means the enumerator is before the first item.
			/// </summary>
			private int m_index;
			
			// Constructor
            public DtsDbDiagComPrimitivesEnumerator(DtsDbDiagComPrimitivesImpl classList)
			{
				m_classList = classList;
				// Starting at -1 makes the first MoveNext land on index 0.
				m_index = -1;
			}
			
			// Reset enumeration
			public void Reset()
			{
				// Returns to the state before the first item, so the next MoveNext yields index 0
				// again.
				m_index = -1;
			}
			
			// Get current object
			public object Current
			{
				// Fetches the item again on every read of Current. Before the first MoveNext,
				// m_index is -1, which the UInt32 cast turns into 4294967295 in an unchecked
				// context, so MoveNext must be called first.
				get { return m_classList.GetItemByIndex((UInt32) m_index); }
			}
			
			// Enumerate to next object in the list
			public bool MoveNext()
			{	
				// Increments before comparing, so the first call tests index 0.
				m_index++;
				// The int index and the UInt32 Count are both widened to long for this comparison.
				// With Count 2, successive calls return true, true, false for indices 0, 1, 2.
				// With Count 0, the first call returns false.
				return (m_index < m_classList.Count) ? true : false;
			}
		}			
	} // class DtsDbDiagComPrimitivesImpl
} // namespace Calrito.Dts

namespace Calrito.Dts
{

	// type: DtsDbDiagObjectConnectorImpl
    internal class DtsDbDiagObjectConnectorImpl : MappedObject, DtsDbDiagObjectConnector		
	{

        /// <summary>
        /// Handle of the native connector object; zero marks a wrapper that is disposed or was
        /// never set.
        /// </summary>
        protected  System.IntPtr    m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Registers this connector with DTS_ObjectMapper under its handle, as the collection
        /// wrappers in this file do.
        /// </summary>
        public DtsDbDiagObjectConnectorImpl( System.IntPtr handle) {
            Handle =  (handle);
            DTS_ObjectMapper.registerObject(Handle, this);
		}

        public void Dispose() {
		  Dispose(true);
		  System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// The zero check keeps a repeated Dispose or a later finalizer run from unregistering
        /// twice.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ( Handle != System.IntPtr.Zero )									
			{
				// Must run before Handle is cleared, because it needs the value used at
				// registration.
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		~DtsDbDiagObjectConnectorImpl() {
		  Dispose(false);
		}


        public IntPtr Handle
		{			
			get { return m_dtsHandle;}			
			set { m_dtsHandle = value;}			
		}

        /// <summary>
        /// Each read passes the handle and type from the native call to createObject, so repeated
        /// reads go through createObject again instead of reusing a stored wrapper. The as cast
        /// yields null if the result is not a DtsDbDiagTroubleCodeConnectors.
        /// </summary>
        public MCDDbDiagTroubleCodeConnectors DbDiagTroubleCodeConnectors
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct result;
                result = new ObjectInfo_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagObjectConnector_getDbDiagTroubleCodeConnectors(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagTroubleCodeConnectors;
			}
		}

        /// <summary>
        /// Same pattern, producing the environment data connector collection as a
        /// DtsDbEnvDataConnectors.
        /// </summary>
        public MCDDbEnvDataConnectors DbEnvDataConnectors
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct result;
                result = new ObjectInfo_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagObjectConnector_getDbEnvDataConnectors(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbEnvDataConnectors;
			}
		}

        /// <summary>
        /// Same pattern, producing the function connector collection as a
        /// DtsDbFunctionDiagComConnectors.
        /// </summary>
        public MCDDbFunctionDiagComConnectors DbFunctionDiagComConnectors
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct result;
                result = new ObjectInfo_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagObjectConnector_getDbFunctionDiagComConnectors(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbFunctionDiagComConnectors;
			}
		}

        /// <summary>
        /// Same pattern, producing the table row connector collection as a DtsDbTableRowConnectors.
        /// </summary>
        public MCDDbTableRowConnectors DbTableRowConnectors
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct result;
                result = new ObjectInfo_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagObjectConnector_getDbTableRowConnectors(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableRowConnectors;
			}
		}

        /// <summary>
        /// String reads fill a String_Struct, then convert it with makeString. This one goes
        /// through the DtsDbObject entry point, which the trouble code connector wrapper also
        /// calls.
        /// </summary>
        public string LongNameID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string DescriptionID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string UniqueObjectIdentifier
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string DatabaseFile
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        /// <summary>
        /// Uses the DtsNamedObject entry points, as ShortName, LongName and StringID below also do.
        /// </summary>
        public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        /// <summary>
        /// Numeric read: the value comes back directly through the out parameter, with no struct to
        /// convert.
        /// </summary>
        public UInt32 StringID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        /// <summary>
        /// Uses the same DtsObject entry point as the collection wrappers.
        /// </summary>
        public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        public UInt32 ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}


	} // class DtsDbDiagObjectConnectorImpl
} // namespace Calrito.Dts

namespace Calrito.Dts
{

	// type: DtsDbDiagServicesImpl
    internal class DtsDbDiagServicesImpl : MappedObject, DtsDbDiagServices		
	{

        /// <summary>
        /// Handle of the native service collection; zero means disposed or unset.
        /// </summary>
        protected  System.IntPtr    m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Registration with DTS_ObjectMapper is keyed by this handle, and Dispose unregisters it
        /// under the same key.
        /// </summary>
        public DtsDbDiagServicesImpl( System.IntPtr handle) {
            Handle =  (handle);
            DTS_ObjectMapper.registerObject(Handle, this);
		}

        public void Dispose() {
		  Dispose(true);
		  System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Both the Dispose and finalizer paths end here; once the handle is zero, further calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ( Handle != System.IntPtr.Zero )									
			{
				// Unregisters before clearing, so the registered handle value is still available.
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		~DtsDbDiagServicesImpl() {
		  Dispose(false);
		}


        public IntPtr Handle
		{			
			get { return m_dtsHandle;}			
			set { m_dtsHandle = value;}			
		}






        /// <summary>
        /// Fills result with a handle and type tag, then has createObject build the wrapper; the as
        /// cast yields null if the built object is not a DtsDbDiagService.
        /// </summary>
        public MCDDbDiagService GetItemByIndex(UInt32 index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagServices_getItemByIndex(Handle, index, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagService;

		}

        /// <summary>
        /// Name-based lookup; any failure reported by the native side surfaces as the exception
        /// thrown below, not as a null return.
        /// </summary>
        public MCDDbDiagService GetItemByName(string name)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagServices_getItemByName(Handle, name, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagService;

		}

        /// <summary>
        /// Same names call as the other collections, so it works on any wrapper whose handle the
        /// native collection entry points accept.
        /// </summary>
        public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				StringArray_Struct result;
                result = new StringArray_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.ToStringArray();
			}
		}

        /// <summary>
        /// Read from native code on every access, including each loop test in ToList, ToArray and
        /// MoveNext.
        /// </summary>
        public UInt32 Count
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        /// <summary>
        /// Returns the item through the generic collection entry point, cast to the base DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;

		}

        public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        public UInt32 ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

		/// <summary>
		/// Walks indices 0 to Count - 1 with one GetItemByIndex call each, and returns an empty
		/// list when Count is 0.
		/// </summary>
		public List<MCDDbDiagService> ToList()
		{
			List<MCDDbDiagService> lst = new List<MCDDbDiagService>();
			for( UInt32 i = 0; i < this.Count; i++ )			
				lst.Add(this.GetItemByIndex(i));			
			return lst;
		}

		
		/// <summary>
		/// The array length comes from the first Count read, while the loop bound is re-read on
		/// every test.
		/// </summary>
		public MCDDbDiagService[] ToArray()
		{
			MCDDbDiagService[] arr = new MCDDbDiagService[this.Count];
			for( UInt32 i = 0; i < this.Count; i++ )			
				arr[i] = this.GetItemByIndex(i);			
			return arr;
		}
		
		// This class implements IEnumerable
		public IEnumerator GetEnumerator()
		{
			// Creates a new independent enumerator on every call.
			return new DtsDbDiagServicesEnumerator(this);
		}
		
		// Enumerator class for this collection
        private class DtsDbDiagServicesEnumerator : System.Collections.IEnumerator
		{
            private DtsDbDiagServicesImpl m_classList;
			private int m_index;
			
			// Constructor
            public DtsDbDiagServicesEnumerator(DtsDbDiagServicesImpl classList)
			{
				m_classList = classList;
				m_index = -1;
			}
			
			// Reset enumeration
			public void Reset()
			{
				m_index = -1;
			}
			
			// Get current object
			public object Current
			{
				// Casting -1 to UInt32 gives 4294967295 in an unchecked context, so Current must
				// not be read before the first MoveNext.
				get { return m_classList.GetItemByIndex((UInt32) m_index); }
			}
			
			// Enumerate to next object in the list
			public bool MoveNext()
			{	
				m_index++;
				// Both operands are widened to long, so with m_index 1 and Count 1 the test is
				// false and enumeration stops.
				return (m_index < m_classList.Count) ? true : false;
			}
		}			
	} // class DtsDbDiagServicesImpl
} // namespace Calrito.Dts

namespace Calrito.Dts
{

	// type: DtsDbDiagTroubleCodeConnectorImpl
    internal class DtsDbDiagTroubleCodeConnectorImpl : MappedObject, DtsDbDiagTroubleCodeConnector		
	{

        /// <summary>
        /// Handle of the native trouble code connector; zero once disposed.
        /// </summary>
        protected  System.IntPtr    m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Sets the handle first so that registerObject receives the real value through the
        /// property.
        /// </summary>
        public DtsDbDiagTroubleCodeConnectorImpl( System.IntPtr handle) {
            Handle =  (handle);
            DTS_ObjectMapper.registerObject(Handle, this);
		}

        public void Dispose() {
		  Dispose(true);
		  System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Idempotent through the zero check: a second call finds Handle already zero and skips the
        /// unregistration.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ( Handle != System.IntPtr.Zero )									
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		~DtsDbDiagTroubleCodeConnectorImpl() {
		  Dispose(false);
		}


        public IntPtr Handle
		{			
			get { return m_dtsHandle;}			
			set { m_dtsHandle = value;}			
		}

        /// <summary>
        /// Builds a wrapper from the handle and type the native call returns; the as cast yields
        /// null if it is not a DtsDbDiagTroubleCode.
        /// </summary>
        public MCDDbDiagTroubleCode DbDiagTroubleCode
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct result;
                result = new ObjectInfo_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagTroubleCodeConnector_getDbDiagTroubleCode(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagTroubleCode;
			}
		}

        /// <summary>
        /// Same pattern for the fault memory object, cast to DtsDbFaultMemory.
        /// </summary>
        public MCDDbFaultMemory DbFaultMemory
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct result;
                result = new ObjectInfo_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagTroubleCodeConnector_getDbFaultMemory(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbFaultMemory;
			}
		}

        /// <summary>
        /// Shares the DtsDbObject entry point with the object connector wrapper above, converting
        /// the result with makeString.
        /// </summary>
        public string LongNameID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string DescriptionID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string UniqueObjectIdentifier
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string DatabaseFile
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct result;
                result = new String_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.makeString();
			}
		}

        /// <summary>
        /// Returns the number straight from the out parameter once the error pointer is zero.
        /// </summary>
        public UInt32 StringID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        public UInt32 ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}


	} // class DtsDbDiagTroubleCodeConnectorImpl
} // namespace Calrito.Dts

namespace Calrito.Dts
{

	// type: DtsDbDiagTroubleCodeConnectorsImpl
    internal class DtsDbDiagTroubleCodeConnectorsImpl : MappedObject, DtsDbDiagTroubleCodeConnectors		
	{

        /// <summary>
        /// Handle of the native connector collection; zero marks a disposed wrapper.
        /// </summary>
        protected  System.IntPtr    m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Registration is keyed by this handle and later removed under the same key by Dispose.
        /// </summary>
        public DtsDbDiagTroubleCodeConnectorsImpl( System.IntPtr handle) {
            Handle =  (handle);
            DTS_ObjectMapper.registerObject(Handle, this);
		}

        public void Dispose() {
		  Dispose(true);
		  System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Shared cleanup for Dispose and the finalizer; zeroing Handle makes a later call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ( Handle != System.IntPtr.Zero )									
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		~DtsDbDiagTroubleCodeConnectorsImpl() {
		  Dispose(false);
		}


        public IntPtr Handle
		{			
			get { return m_dtsHandle;}			
			set { m_dtsHandle = value;}			
		}






        /// <summary>
        /// Index lookup through the typed native function; the as cast yields null if the built
        /// object is not a DtsDbDiagTroubleCodeConnector.
        /// </summary>
        public MCDDbDiagTroubleCodeConnector GetItemByIndex(UInt32 index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagTroubleCodeConnectors_getItemByIndex(Handle, index, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagTroubleCodeConnector;

		}

        /// <summary>
        /// Name lookup through the typed native function; errors arrive as the thrown exception.
        /// </summary>
        public MCDDbDiagTroubleCodeConnector GetItemByName(string name)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsDbDiagTroubleCodeConnectors_getItemByName(Handle, name, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagTroubleCodeConnector;

		}

        /// <summary>
        /// The native call returns a new array struct on every read; ToStringArray converts it.
        /// </summary>
        public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				StringArray_Struct result;
                result = new StringArray_Struct();
                IntPtr error =  CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result.ToStringArray();
			}
		}

        /// <summary>
        /// Fetched from native code on each read, which makes each loop test in this class a native
        /// call.
        /// </summary>
        public UInt32 Count
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        /// <summary>
        /// Base-typed access through the shared collection function, cast to DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result;
            result = new ObjectInfo_Struct();
            IntPtr error =  CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result);
            if ( error != System.IntPtr.Zero )									
			{
				throw DTS_ObjectMapper.createException(error);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;

		}

        public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

        public UInt32 ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				UInt32 result;
                IntPtr error =  CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
                if ( error != System.IntPtr.Zero )									
			    {
				    throw DTS_ObjectMapper.createException(error);
			    }
			    return result;
			}
		}

		/// <summary>
		/// One GetItemByIndex call per index from 0 to Count - 1; for Count 0 the result is an
		/// empty list.
		/// </summary>
		public List<MCDDbDiagTroubleCodeConnector> ToList()
		{
			List<MCDDbDiagTroubleCodeConnector> lst = new List<MCDDbDiagTroubleCodeConnector>();
			for( UInt32 i = 0; i < this.Count; i++ )			
				lst.Add(this.GetItemByIndex(i));			
			return lst;
		}

		
		/// <summary>
		/// Allocates from one Count read, then fills by index with Count re-read on every test; for
		/// Count 0 it returns an empty array.
		/// </summary>
		public MCDDbDiagTroubleCodeConnector[] ToArray()
		{
			MCDDbDiagTroubleCodeConnector[] arr = new MCDDbDiagTroubleCodeConnector[this.Count];
			for( UInt32 i = 0; i < this.Count; i++ )			
				arr[i] = this.GetItemByIndex(i);			
			return arr;
		}
		
		// This class implements IEnumerable
		public IEnumerator GetEnumerator()
		{
			// Each call starts a new enumerator positioned before the first item.
			return new DtsDbDiagTroubleCodeConnectorsEnumerator(this);
		}
		
		// Enumerator class for this collection
        private class DtsDbDiagTroubleCodeConnectorsEnumerator : System.Collections.IEnumerator
		{
            private DtsDbDiagTroubleCodeConnectorsImpl m_classList;
			private int m_index;
			
			// Constructor
            public DtsDbDiagTroubleCodeConnectorsEnumerator(DtsDbDiagTroubleCodeConnectorsImpl classList)
			{
				m_classList = classList;
				m_index = -1;
			}
			
			// Reset enumeration
			public void Reset()
			{
				m_index = -1;
			}
			
			// Get current object
			public object Current
			{
				// Re-fetches the item on every read and requires a prior MoveNext, because -1
				// casts to 4294967295 in an unchecked context.
				get { return m_classList.GetItemByIndex((UInt32) m_index); }
			}
			
			// Enumerate to next object in the list
			public bool MoveNext()
			{	
				m_index++;
				// Increments first, then compares the widened values; with Count 1, the calls
				// return true and then false.
				return (m_index < m_classList.Count) ? true : false;
			}
		}			
	} // class DtsDbDiagTroubleCodeConnectorsImpl
} // namespace Calrito.Dts
