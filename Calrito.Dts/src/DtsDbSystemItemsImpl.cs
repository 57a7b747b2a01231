/*
 * Wraps a native handle to a collection of system items. The constructor registers the handle with
 * DTS_ObjectMapper, and Dispose or the finalizer unregisters it once and clears it. Lookups by
 * index or name call CSWrap, throw the exception DTS_ObjectMapper builds when the status is
 * non-zero, and map the result to a DtsDbSystemItem. Names, Count and GetObjectItemByIndex go
 * through generic collection entry points. ToList, ToArray and the nested enumerator walk the
 * items by index up to Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VDKMapper;


namespace Calrito.Dts
{
	internal class DtsDbSystemItemsImpl : MappedObject, DtsDbSystemItems
{

	/// <summary>
	/// Native handle the collection is addressed by; IntPtr.Zero after disposal.
	/// </summary>
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	/// <summary>
	/// Registering here lets DTS_ObjectMapper find this wrapper from its handle.
	/// </summary>
	public DtsDbSystemItemsImpl (IntPtr handle)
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
	/// Shared end of Dispose and the finalizer; clearing Handle makes repeated calls harmless, and
	/// the disposing flag is ignored.
	/// </summary>
	protected virtual void Dispose( bool disposing )
	{
		if ( this.Handle != IntPtr.Zero )
		{
			DTS_ObjectMapper.unregisterObject(this.Handle);
			this.Handle = IntPtr.Zero;
		}
	}

	~DtsDbSystemItemsImpl()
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
		/// A non-zero status is thrown; otherwise the handle and type pair becomes a wrapper, and
		/// the as cast gives null if it is not a DtsDbSystemItem.
		/// </summary>
		public MCDDbSystemItem GetItemByIndex( uint index )
		{
			GC.KeepAlive ( this );

			ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
			IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbSystemItems_getItemByIndex( this.Handle, index, out lRetVal1 );

			if ( lRetVal0 != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException( lRetVal0 );
			}
			DtsDbSystemItem lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsDbSystemItem;			
			return lRetVal;
		}



		/// <summary>
		/// Same path as GetItemByIndex, keyed by name.
		/// </summary>
		public MCDDbSystemItem GetItemByName( string name )
		{
			GC.KeepAlive ( this );

			ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
			IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbSystemItems_getItemByName( this.Handle, name, out lRetVal1 );

			if ( lRetVal0 != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException( lRetVal0 );
			}
			DtsDbSystemItem lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsDbSystemItem;			
			return lRetVal;
		}



	public string[] Names 
	{
		get
		{
			GC.KeepAlive ( this );

			StringArray_Struct lRetVal1 = new StringArray_Struct();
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
			IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsCollection_getCount( this.Handle, out lRetVal1 );

			if ( lRetVal0 != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException( lRetVal0 );
			}
			uint lRetVal = lRetVal1;
			return lRetVal;
		}


	}



	/// <summary>
	/// Typed only as DtsObject, unlike GetItemByIndex, which returns system items.
	/// </summary>
	public MCDObject GetObjectItemByIndex( uint index )
	{
		GC.KeepAlive ( this );

		ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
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
	/// Count is a native call and is re-read on each iteration; with a count of 2 the list gets
	/// indices 0 and 1.
	/// </summary>
	public System.Collections.Generic.List<MCDDbSystemItem> ToList()
	{
		System.Collections.Generic.List<MCDDbSystemItem> list = new System.Collections.Generic.List<MCDDbSystemItem>();
		for ( uint i = 0; i < this.Count; ++i )
		{
			list.Add ( this.GetItemByIndex ( i ) );
		}

		return list;
	}
	public MCDDbSystemItem[] ToArray()
	{
		// The array length comes from one Count read taken before the loop.
		MCDDbSystemItem[] array = new MCDDbSystemItem[this.Count];
		for ( uint i = 0; i < this.Count; ++i )
		{
			array[i] = this.GetItemByIndex ( i );
		}

		return array;
	}

	/// <summary>
	/// Keeps only a position; each read of Current fetches the item from the collection again.
	/// </summary>
	class DtsDbSystemItemsEnumerator : System.Collections.IEnumerator
	{
		DtsDbSystemItemsImpl m_classList;
		int m_index;
		public DtsDbSystemItemsEnumerator ( DtsDbSystemItemsImpl classList )
		{
			m_classList = classList;
			// Starting at -1 means the first MoveNext lands on index 0.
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
			// Count is fetched on each call. With Count 0, the first call moves to 0 and returns
			// false straight away.
			if ( m_index >= (long)m_classList.Count )
			{
				return false;
			}
			return true;
		}
	}

	public System.Collections.IEnumerator GetEnumerator()
	{
		return new DtsDbSystemItemsEnumerator(this);
	}
	}
}
