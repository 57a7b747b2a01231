using System;
using System.Collections.Generic;
using System.Collections;

namespace Calrito.Dts
{
	/// <summary>
	/// Implementation of DtsDbFlashSecurities
	/// </summary>
	internal class DtsDbFlashSecuritiesImpl : MappedObject, DtsDbFlashSecurities
	{
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle to mapped object</param>
		public DtsDbFlashSecuritiesImpl( IntPtr handle )
		{
			Handle = handle;
			// Paired with unregisterObject in Dispose; the same handle value is used as the key
			// for both.
			DTS_ObjectMapper.registerObject( Handle, this );
		}

		/// <summary>
		/// Clear all resources.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			// The mapper entry is already removed, so finalization would have nothing left to do.
			GC.SuppressFinalize( this );
		}
		protected virtual void Dispose( bool disposing )
		{
			// Zeroing Handle after unregistering makes a second Dispose, or the finalizer after an
			// explicit Dispose, do nothing.
			if ( Handle != IntPtr.Zero )
			{
				DTS_ObjectMapper.unregisterObject( Handle );
				Handle = IntPtr.Zero;
			}
		}
		~DtsDbFlashSecuritiesImpl()
		{
			// The finalizer path also unregisters, since the disposing flag is not consulted.
			Dispose( false );
		}

		/// <summary>
		/// Handle of mapped COM object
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

		/// <summary>
		/// Function: MCDDbFlashSecurity getItemByIndex(long index)</br></br>
		/// </br>
		/// Description:</br>
		/// get DtsDbFlashSecurity object using the index.</br></br>
		/// </br>
		/// Return Type BaseFW::MCDIEComponentObject:</br>
		/// * Item at the index, or 0 if no item with the index is found.</br>
		/// </br>
		/// Parameters in:</br>
		/// * index: Index of object</br>
		/// 
		/// </summary>
		/// <param name="index">Index of the element</param>
		public MCDDbFlashSecurity GetItemByIndex( uint index )
		{
			GC.KeepAlive( this );
			ObjectInfo_Struct ret = new ObjectInfo_Struct();
			IntPtr errorPtr = CSWrap.CSNIDTS_DtsDbFlashSecurities_getItemByIndex( Handle, index, out ret );
			if ( errorPtr != IntPtr.Zero )
			{
				// A non-zero error pointer means the native call failed, and ret is not read.
				throw DTS_ObjectMapper.createException ( errorPtr );
			}
			else
			{
				// The "as" cast returns null rather than throwing when the mapper produces an
				// object of another type.
				return DTS_ObjectMapper.createObject( ret.m_handle, ret.m_type ) as DtsDbFlashSecurity;
			}
		}
		/// <summary>
		/// Function: MCDDbFlashSecurity getItemByName(<see cref="string"/> name)</br></br>
		/// </br>
		/// Description:</br>
		/// get DtsDbFlashSecurity object using the name.</br></br>
		/// </br>
		/// Return Type BaseFW::MCDIEComponentObject:</br>
		/// * Item with the name, or 0 if no item with the name is found.</br>
		/// </br>
		/// Parameters in:</br>
		/// * name: Name of object</br>
		/// 
		/// </summary>
		/// <param name="name">Name of the element</param>
		public MCDDbFlashSecurity GetItemByName( string name )
		{
			GC.KeepAlive( this );
			ObjectInfo_Struct ret = new ObjectInfo_Struct();
			IntPtr errorPtr = CSWrap.CSNIDTS_DtsDbFlashSecurities_getItemByName( Handle, name, out ret );
			if ( errorPtr != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException ( errorPtr );
			}
			else
			{
				return DTS_ObjectMapper.createObject( ret.m_handle, ret.m_type ) as DtsDbFlashSecurity;
			}
		}
		/// <summary>
		/// Function: <see cref="string[]"/> getNames()</br></br>
		/// </br>
		/// Description:</br>
		/// Returns an array of names of elements. For derived classes, the function
		/// returns the array of names of elements of base class.</br>
		/// </summary>
		public string[] Names
		{
			get
			{
				GC.KeepAlive( this );
				StringArray_Struct ret = new StringArray_Struct();
				// Names and Count use the generic collection entry points on the same handle.
				IntPtr errorPtr = CSWrap.CSNIDTS_DtsNamedCollection_getNames( Handle, out ret );
				if ( errorPtr != IntPtr.Zero )
				{
					throw DTS_ObjectMapper.createException ( errorPtr );
				}
				else
				{
					return ret.ToStringArray();
				}
			}
		}

		/// <summary>
		/// Function: UInt getCount()</br></br>
		/// </br>
		/// Description:</br>
		/// Returns the count of the items.</br>
		/// </summary>
		public uint Count
		{
			get
			{
				GC.KeepAlive( this );
				uint ret;
				IntPtr errorPtr = CSWrap.CSNIDTS_DtsCollection_getCount( Handle, out ret );
				if ( errorPtr != IntPtr.Zero )
				{
					throw DTS_ObjectMapper.createException ( errorPtr );
				}
				else
				{
					return ret;
				}
			}
		}

		/// <summary>
		/// Function: MCDObject getObjectItemByIndex(UInt index)</br></br>
		/// </br>
		/// Description:</br>
		/// Returns the item pointed to by the index.</br></br>
		/// </br>
		/// Return Type BaseFW::MCDIEComponentObject:</br>
		/// * Object at the index. Please see <see cref="Count"/> to get the number of items.</br>
		/// </br>
		/// Parameters in:</br>
		/// * index: The Index into the list of items.</br>
		/// </summary>
		/// <param name="index">Index of the object.</param>
		public MCDObject GetObjectItemByIndex( uint index )
		{
			GC.KeepAlive( this );
			ObjectInfo_Struct ret = new ObjectInfo_Struct();
			IntPtr errorPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( Handle, index, out ret );
			if ( errorPtr != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException ( errorPtr );
			}
			else
			{
				// This is cast only to DtsObject, not to the flash security type, so callers get
				// the general object view.
				return DTS_ObjectMapper.createObject( ret.m_handle, ret.m_type ) as DtsObject;
			}
		}

		/// <summary>
		/// Function: MCDObjectType getObjectType()</br></br>
		/// </br>
		/// Description:</br>
		/// Gets the type of object.</br>
		/// </summary>
		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive( this );
				MCDObjectType ret;
				IntPtr errorPtr = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle, out ret );
				if ( errorPtr != IntPtr.Zero )
				{
					throw DTS_ObjectMapper.createException ( errorPtr );
				}
				else
				{
					return ret;
				}
			}
		}
		/// <summary>
		/// Function: UInt getObjectID()</br></br>
		/// </br>
		/// Description:</br>
		/// Returns the Unique Identified of the object.</br>
		/// </summary>
		public uint ObjectID
		{
			get
			{
				GC.KeepAlive( this );
				uint ret;
				IntPtr errorPtr = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle, out ret );
				if ( errorPtr != IntPtr.Zero )
				{
					throw DTS_ObjectMapper.createException ( errorPtr );
				}
				else
				{
					return ret;
				}
			}
		}

		/// <summary>
		/// returns a system.collections.list of the collaction
		/// </summary>
		public List<MCDDbFlashSecurity> ToList()
		{
			List<MCDDbFlashSecurity> list = new List<MCDDbFlashSecurity>();
			// An empty collection yields an empty list without calling GetItemByIndex.
			for(uint i=0; i< this.Count; i++)
			{
				list.Add(this.GetItemByIndex(i));
			}
			return list;
		}

		/// <summary>
		/// returns a C# array
		/// </summary>
		public MCDDbFlashSecurity[] ToArray()
		{
			// Count is a native call; here it sizes the array and is then re-read on every loop
			// test.
			MCDDbFlashSecurity[] list = new MCDDbFlashSecurity[this.Count];
			for(uint i=0; i< this.Count; i++)
			{
				list[i] = this.GetItemByIndex(i);
			}
			return list;
		}

		public IEnumerator GetEnumerator()
		{
			return new DtsDbFlashSecuritiesEnumerator(this);
		}


		private class DtsDbFlashSecuritiesEnumerator : IEnumerator
		{
			private DtsDbFlashSecuritiesImpl m_classList;
			private int m_index;

			public DtsDbFlashSecuritiesEnumerator(DtsDbFlashSecuritiesImpl classList)
			{
				this.m_classList = classList;
				// Starting at -1 makes the first MoveNext land on index 0.
				this.m_index = -1;	
			}

			public void Reset()
			{
				this.m_index = -1;
			}

			public object Current
			{
				get 
				{
					// Before the first MoveNext or after Reset, m_index is -1, and the uint cast
					// turns it into 4294967295 before it reaches the native lookup.
					return this.m_classList.GetItemByIndex((uint)this.m_index);
				}
			}

			public bool MoveNext()
			{
				this.m_index++;
				// Count is fetched from the native side on every call, so an enumeration sees the
				// current size. The long cast keeps the comparison correct when Count exceeds
				// int.MaxValue.
				if(this.m_index >= (long)this.m_classList.Count)
				{
					return false;
				}
				return true;
			}
		}
	}
}
