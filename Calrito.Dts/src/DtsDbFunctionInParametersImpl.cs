/*
 * Wraps a native collection of function input parameters. Managed code can look up items by index
 * or name, with an optional location context, or enumerate them with foreach. Each lookup passes
 * this wrapper's handle to CSWrap, throws on a nonzero status, and maps the returned handle and
 * type to a wrapper through DTS_ObjectMapper. The nested enumerator walks indexes from zero and
 * asks the collection for Count and for each item on every step, so nothing is copied up front.
 * Construction registers the handle with the mapper, and Dispose or the finalizer unregisters it.
 */
using System;
using System.Collections;

namespace Calrito.Dts
{
	/// <summary>
	/// The DtsDbFunctionInParameters refers class involved in
	/// the diagnostic process represented by an instance of this class.
	/// </summary>

	// generated NonExport DTS MappedObject impl for Calrito.Dts.MCDDbFunctionInParameters

	class DtsDbFunctionInParametersImpl : MappedObject, DtsDbFunctionInParameters, System.IDisposable
	{





#region Enumerator
		
		/// <summary>
		/// Enumerator over the live collection. It keeps a reference to the collection wrapper plus
		/// an index, and fetches each item only when asked.
		/// </summary>
		private class DtsDbFunctionInParametersEnumerator : IEnumerator 
		{
			private DtsDbFunctionInParametersImpl m_classList;
			private int m_index;
		    
			public DtsDbFunctionInParametersEnumerator(DtsDbFunctionInParametersImpl classList) 
			{
				m_classList = classList;
				// Starting at -1 puts the enumerator before the first item, so the first MoveNext
				// moves to index 0.
				m_index = -1;
			}
		    
			// Declare the Reset method required by IEnumerator:
			public void Reset() 
			{
				m_index = -1;
			}
		    
			// Declare the Current property required by IEnumerator:
			public Object Current 
			{
				get 
				{
					// Each read makes a native lookup with no location context. If Current is read
					// before the first MoveNext, the index -1 cast to uint becomes 4294967295 and
					// is passed on as is.
					return m_classList.GetItemByIndex((uint)m_index, null);
				}
			}
		    
			// Declare the MoveNext method required by IEnumerator:
			public bool MoveNext() 
			{
				m_index++;
				
				// Count is read from the native side on each step. With Count 3, successive calls
				// reach indexes 0, 1 and 2 returning true, then 3 returning false; with Count 0
				// the first call returns false.
				if (m_index >= m_classList.Count)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		    
		}
#endregion



		/// <summary>
		/// Native handle of the collection, used by every lookup and zero after Dispose.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Constructor of the wrapper based on the mapping layers handle.
		/// </summary>
		public DtsDbFunctionInParametersImpl(IntPtr handle)
		{
			
			
			this.Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Is called by the GC to free resources.
		/// </summary>
		public void Dispose()
		{
			
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose function.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			
			// The zero check makes repeated disposal harmless, and only the mapper registration is
			// removed.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbFunctionInParametersImpl()
		{
			Dispose(false);
		}

		/// <summary>
		/// Gets or sets the handle. This handle is to be used by any of the native CSWrap methods.
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			set
			{
				m_dtsHandle = value;
			}
		}


		
		public MCDDbLocations GetDbLocationsForItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct classList = new ObjectInfo_Struct();
			// Locations are looked up by position, with the index passed unchanged to the native
			// side. A nonzero status becomes an exception.
			IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameters_getDbLocationsForItemByIndex(Handle, index, out classList);
			
			if (status != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(status);
			}
			
			return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbLocations;
			
		}
		
		
		public MCDDbLocations GetDbLocationsForItemByName(String name)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct classList = new ObjectInfo_Struct();
			IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameters_getDbLocationsForItemByName(Handle, name, out classList);
			
			if (status != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(status);
			}
			
			return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbLocations;
			
		}
		
		
		public MCDDbFunctionInParameter GetItemByIndex(uint index, MCDDbLocation locationContext)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct classList = new ObjectInfo_Struct();
			// The location context is turned into a native handle through the mapper; the
			// enumerator passes null here.
			IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameters_getItemByIndex(Handle, index, DTS_ObjectMapper.getHandle(locationContext as MappedObject), out classList);
			
			if (status != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(status);
			}
			
			// The as cast yields null instead of throwing if the mapped wrapper is not a
			// DtsDbFunctionInParameter.
			return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbFunctionInParameter;
			
		}
		
		
		public MCDDbFunctionInParameter GetItemByName(String name, MCDDbLocation locationContext)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct classList = new ObjectInfo_Struct();
			// The name lookup converts the location context the same way as the index lookup.
			IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameters_getItemByName(Handle, name, DTS_ObjectMapper.getHandle(locationContext as MappedObject), out classList);
			
			if (status != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(status);
			}
			
			return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbFunctionInParameter;
			
		}

		// MCDDbFunctionInParameters
		
		
		public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				StringArray_Struct stra = new StringArray_Struct();
				// Names come back as a StringArray_Struct, which ToStringArray converts into a
				// managed array.
				IntPtr status = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out stra);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return stra.ToStringArray();
				
			}
		}		
		
		public uint Count
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value1 = new uint();
				// Count is fetched natively on each access, and the enumerator relies on it to
				// stop.
				IntPtr status = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out value1);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return value1;
				
			}
		}
		
		
		public MCDObject GetObjectItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct classList = new ObjectInfo_Struct();
			IntPtr status = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out classList);
			
			if (status != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(status);
			}
			
			// Returns the item typed only as a general object wrapper, cast to DtsObject.
			return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsObject;
			

		}
		
		
		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType enumValue = new MCDObjectType();
				IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out enumValue);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return enumValue;
				
			}
		}
		
		
		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value1 = new uint();
				IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value1);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return value1;
				
			}
		}

		// MCDObject
#region IEnumerable
		
		
		public IEnumerator GetEnumerator()
		{
			// Each call returns a new enumerator with its own index, so separate loops over the
			// same collection do not share position.
			return new DtsDbFunctionInParametersEnumerator(this);
		}
#endregion
		
	}
}
