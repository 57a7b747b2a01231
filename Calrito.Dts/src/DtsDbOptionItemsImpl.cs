/*
 * Wraps a native handle to a collection of option items so managed code can look items up by index
 * or by name, read their names and count, and enumerate them. The wrapper is registered with
 * DTS_ObjectMapper under its handle when it is built, and that entry is removed and the handle
 * zeroed when it is disposed or finalized. Each accessor hands Handle to a CSWrap entry point and
 * converts a non-zero error pointer into an exception through DTS_ObjectMapper.createException.
 * Objects come back as handle/type pairs that DTS_ObjectMapper.createObject turns into wrappers.
 * Listing and enumeration call Count and GetItemByIndex again on each pass instead of caching
 * results.
 */
using System;
using System.Collections.Generic;


namespace Calrito.Dts
{
	internal class DtsDbOptionItemsImpl : MappedObject, DtsDbOptionItems
	{
		/// <summary>
		/// Holds the native handle that all members pass to CSWrap; Dispose resets it to
		/// IntPtr.Zero.
		/// </summary>
		protected IntPtr      m_dtsHandle = IntPtr.Zero;
		

		public DtsDbOptionItemsImpl(System.IntPtr handle)	
		{
		    Handle = handle;
            // The wrapper is registered under the handle it was given. Dispose removes that same
            // entry, so Handle must not be reassigned in between.
            DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose() 
		{
			Dispose(true);
			System.GC.SuppressFinalize( this );	
		}

		protected virtual void Dispose( bool disposing )
		{
			// Both Dispose and the finalizer pass through here, and the zero check keeps the
			// unregister from running twice.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
			    Handle = IntPtr.Zero;
			}
		}

		~DtsDbOptionItemsImpl()
		{
			Dispose( false );
		}



		

		public IntPtr Handle
		{
			set  
			{
				m_dtsHandle = value;	
			}
			get 
			{
				return m_dtsHandle;
			}
		}


		
		public MCDDbOptionItem GetItemByIndex(System.UInt32 index)
		{
			try
			{
				System.GC.KeepAlive( this );


			    ObjectInfo_Struct retObj = new ObjectInfo_Struct();

			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsDbOptionItems_getItemByIndex( Handle, index, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    // If createObject returns a wrapper that is not a DtsDbOptionItem, the as cast
			    // gives null and no exception is raised here.
			    return DTS_ObjectMapper.createObject(retObj.m_handle, retObj.m_type) as DtsDbOptionItem;
			}
			catch (System.Exception)
			{
				
					throw;
			}
		}



		
		public MCDDbOptionItem GetItemByName(System.String name)
		{
			try
			{
				System.GC.KeepAlive( this );


			    ObjectInfo_Struct retObj = new ObjectInfo_Struct();
			    // The name is not checked here. A null or unknown name is reported only through
			    // the error pointer returned by the native lookup.
			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsDbOptionItems_getItemByName( Handle, name, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    return DTS_ObjectMapper.createObject(retObj.m_handle, retObj.m_type) as DtsDbOptionItem;
			}
			catch (System.Exception)
			{
				
					throw;
			}
		}



		
		public System.String[] Names 
		{
			get
			{
				try
				{
					System.GC.KeepAlive( this );


				    StringArray_Struct retObj = new StringArray_Struct();

				    IntPtr SNIErr = CSWrap.CSNIDTS_DtsNamedCollection_getNames( Handle, out retObj );
					if (SNIErr != IntPtr.Zero)
					{
						throw DTS_ObjectMapper.createException( SNIErr );
					}

				    // The native string array is turned into a managed string[] by ToStringArray.
				    return retObj.ToStringArray();
				}
				catch (System.Exception)
				{
					
						throw;
				}
			}
		}



		
		public System.UInt32 Count 
		{
			get
			{
				try
				{
					System.GC.KeepAlive( this );


				    System.UInt32 retObj;

				    IntPtr SNIErr = CSWrap.CSNIDTS_DtsCollection_getCount( Handle, out retObj );
					if (SNIErr != IntPtr.Zero)
					{
						throw DTS_ObjectMapper.createException( SNIErr );
					}

				    return retObj;
				}
				catch (System.Exception)
				{
					
						throw;
				}
			}
		}



		public MCDObject GetObjectItemByIndex(System.UInt32 index)
		{
			try
			{
				System.GC.KeepAlive( this );


			    ObjectInfo_Struct retObj = new ObjectInfo_Struct();

			    // This goes through the generic collection entry point, so the result is typed
			    // only as DtsObject. GetItemByIndex returns the typed option item.
			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( Handle, index, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    return DTS_ObjectMapper.createObject(retObj.m_handle, retObj.m_type) as DtsObject;
			}
			catch (System.Exception)
			{
				
					throw;
			}
		}



		
		public MCDObjectType ObjectType 
		{
			get
			{
				try
				{
					System.GC.KeepAlive( this );


				    MCDObjectType retObj;
				    // This asks the native object for its type on every read; nothing is cached in
				    // the wrapper.
				    IntPtr SNIErr = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle, out retObj );
					if (SNIErr != IntPtr.Zero)
					{
						throw DTS_ObjectMapper.createException( SNIErr );
					}

				    return retObj;
				}
				catch (System.Exception)
				{
					
						throw;
				}
			}
		}

		public System.UInt32 ObjectID 
		{
			get
			{
				try
				{
					System.GC.KeepAlive( this );


				    System.UInt32 retObj;

				    IntPtr SNIErr = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle, out retObj );
					if (SNIErr != IntPtr.Zero)
					{
						throw DTS_ObjectMapper.createException( SNIErr );
					}

				    return retObj;
				}
				catch (System.Exception)
				{
					
						throw;
				}
			}
		}



		
		public List<MCDDbOptionItem> ToList() 
		{
			var arr = new List<MCDDbOptionItem>();
			// Each loop test calls Count natively, so n items take n+1 Count calls.
			for (uint i = 0; i < Count; i++)
			{
				arr.Add(GetItemByIndex(i));
			}
			return arr;
        }

		public MCDDbOptionItem[] ToArray()
		{
			// The array is sized once from Count. The loop bound reads Count again on each pass.
			var arr = new MCDDbOptionItem[Count];
			for (uint i = 0; i < Count; i++)
			{
				arr[i] = GetItemByIndex(i);
			}
			return arr;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbOptionItemsEnumerator(this);
		}

		private class DtsDbOptionItemsEnumerator : System.Collections.IEnumerator
		{
			private DtsDbOptionItemsImpl m_classList;
			private int m_index;

			public DtsDbOptionItemsEnumerator(DtsDbOptionItemsImpl classList)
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
					// Before the first MoveNext or after Reset, m_index is -1, which becomes
					// 4294967295 when cast to UInt32 in the default unchecked context.
					return m_classList.GetItemByIndex((UInt32)m_index);
				}
			}

			public bool MoveNext()
			{
				m_index++;
				// m_index is int and Count is UInt32, so the comparison is done in long, where
				// both ranges compare correctly.
				if (m_index >= (long)m_classList.Count) {
					return false;
				}
				return true;
			}
		}

	}
}
