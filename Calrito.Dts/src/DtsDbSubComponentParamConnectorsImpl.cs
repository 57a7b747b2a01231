/*
 * Wraps a native handle to a collection of sub-component parameter connectors as a managed object.
 * The constructor registers the handle with DTS_ObjectMapper, and Dispose or the finalizer
 * unregisters it once. Every accessor passes Handle to a CSWrap native function. If the returned
 * status pointer is non-zero, it throws the exception DTS_ObjectMapper builds from it; otherwise
 * it converts the out value, turning object results into wrappers through
 * DTS_ObjectMapper.createObject. ToList, ToArray and the nested enumerator all walk the items
 * through GetItemByIndex, bounded by Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VDKMapper;


namespace Calrito.Dts
{
	internal class DtsDbSubComponentParamConnectorsImpl : MappedObject, DtsDbSubComponentParamConnectors
{

	/// <summary>
	/// Native handle this wrapper stands for; IntPtr.Zero marks a disposed wrapper, which Dispose
	/// tests before unregistering.
	/// </summary>
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	/// <summary>
	/// Registers the wrapper under its handle straight away, so DTS_ObjectMapper can map that
	/// handle back to this instance.
	/// </summary>
	public DtsDbSubComponentParamConnectorsImpl (IntPtr handle)
	{
		this.Handle = handle;
		DTS_ObjectMapper.registerObject ( this.Handle, this );
	}

	public void Dispose()
	{
		Dispose ( true );
		System.GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Both Dispose and the finalizer end here. Zeroing Handle after unregistering makes a second
	/// call a no-op, and the disposing flag is not consulted.
	/// </summary>
	protected virtual void Dispose( bool disposing )
	{
		if ( this.Handle != IntPtr.Zero )
		{
			DTS_ObjectMapper.unregisterObject(this.Handle);
			this.Handle = IntPtr.Zero;
		}
	}

	~DtsDbSubComponentParamConnectorsImpl()
	{
		this.Dispose ( false );
	}

	public IntPtr Handle
	{
		set
		{
			this.m_dtsHandle = value;
		}
		get
		{
			return this.m_dtsHandle;
		}
	}


		/// <summary>
		/// A non-zero status is thrown as an exception. Otherwise the returned handle and type are
		/// turned into an object by DTS_ObjectMapper, and the as cast yields null if that object is
		/// not a DtsDbSubComponentParamConnector.
		/// </summary>
		public MCDDbSubComponentParamConnector GetItemByIndex( uint index )
		{
			GC.KeepAlive ( this );

			ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
			IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbSubComponentParamConnectors_getItemByIndex( this.Handle, index, out lRetVal1 );

			if ( lRetVal0 != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException( lRetVal0 );
			}
			DtsDbSubComponentParamConnector lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsDbSubComponentParamConnector;			
			return lRetVal;
		}



		/// <summary>
		/// Same path as GetItemByIndex, but the native side looks the item up by name.
		/// </summary>
		public MCDDbSubComponentParamConnector GetItemByName( string name )
		{
			GC.KeepAlive ( this );

			ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
			IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbSubComponentParamConnectors_getItemByName( this.Handle, name, out lRetVal1 );

			if ( lRetVal0 != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException( lRetVal0 );
			}
			DtsDbSubComponentParamConnector lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsDbSubComponentParamConnector;			
			return lRetVal;
		}



		public string[] Names 
		{
			get
			{
				GC.KeepAlive ( this );

				StringArray_Struct lRetVal1 = new StringArray_Struct();
				// Calls the shared named-collection entry point rather than one specific to
				// connectors; the native string array is copied out by ToStringArray.
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsNamedCollection_getNames( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string[] lRetVal = lRetVal1.ToStringArray();
				return lRetVal;
			}


		}



		public uint Count 
		{
			get
			{
				GC.KeepAlive ( this );

				uint lRetVal1 = 0;
				// Calls the generic collection entry point; each read of Count is a separate
				// native call.
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsCollection_getCount( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				uint lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		public MCDObject GetObjectItemByIndex( uint index )
		{
			GC.KeepAlive ( this );

			ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
			// Returns the item typed only as DtsObject, so callers get the base interface rather
			// than a connector.
			IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( this.Handle, index, out lRetVal1 );

			if ( lRetVal0 != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException( lRetVal0 );
			}
			DtsObject lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsObject;			
			return lRetVal;
		}



		public MCDObjectType ObjectType 
		{
			get
			{
				GC.KeepAlive ( this );

				MCDObjectType lRetVal1 = default(MCDObjectType);
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsObject_getObjectType( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				MCDObjectType lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		public uint ObjectID 
		{
			get
			{
				GC.KeepAlive ( this );

				uint lRetVal1 = 0;
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsObject_getObjectID( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				uint lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		/// <summary>
		/// Count is re-read on every pass of the loop; with a count of 3 the list holds the items
		/// at indices 0, 1 and 2 in that order.
		/// </summary>
		public System.Collections.Generic.List<MCDDbSubComponentParamConnector> ToList()
		{
			System.Collections.Generic.List<MCDDbSubComponentParamConnector> list = new System.Collections.Generic.List<MCDDbSubComponentParamConnector>();
			for ( uint i = 0; i < this.Count; ++i )
			{
				list.Add ( this.GetItemByIndex ( i ) );
			}

			return list;
		}
		public MCDDbSubComponentParamConnector[] ToArray()
		{
			// The array length comes from one Count read taken before the loop fills it.
			MCDDbSubComponentParamConnector[] array = new MCDDbSubComponentParamConnector[this.Count];
			for ( uint i = 0; i < this.Count; ++i )
			{
				array[i] = this.GetItemByIndex ( i );
			}

			return array;
		}

		/// <summary>
		/// Non-generic enumerator that holds only a position; each read of Current fetches the item
		/// from the collection afresh.
		/// </summary>
		class DtsDbSubComponentParamConnectorsEnumerator : System.Collections.IEnumerator
		{
			DtsDbSubComponentParamConnectorsImpl m_classList;
			int m_index;
			public DtsDbSubComponentParamConnectorsEnumerator ( DtsDbSubComponentParamConnectorsImpl classList )
			{
				m_classList = classList;
				// -1 means before the first item, so the first MoveNext lands on index 0.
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
					return m_classList.GetItemByIndex( (uint) m_index );
				}
			}
			public bool MoveNext()
			{
				m_index++;
				// Count is fetched anew on each call. With Count 2, successive calls move to index
				// 0 (true), 1 (true), then 2 (false).
				if ( m_index >= (long)m_classList.Count )
				{
					return false;
				}
				return true;
			}
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbSubComponentParamConnectorsEnumerator(this);
		}
	}
}
