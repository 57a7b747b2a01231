/*
 * Wraps a native handle to a collection of parameters so managed code can look them up by index or
 * name, list their names and count, and enumerate them. Construction registers the wrapper with
 * DTS_ObjectMapper under its handle; disposal or finalization removes that entry once and clears
 * the handle. Every member forwards Handle to a CSWrap function and raises the exception that
 * DTS_ObjectMapper.createException builds whenever the returned error pointer is non-zero. Items
 * arrive as handle/type pairs that DTS_ObjectMapper.createObject wraps. ToList, ToArray and the
 * nested enumerator are built only on Count and GetItemByIndex, so they reflect the native
 * collection at the time of each call.
 */
using System;
using System.Collections.Generic;


namespace Calrito.Dts
{
	internal class DtsDbParametersImpl : MappedObject, DtsDbParameters
	{
		/// <summary>
		/// Native handle for the parameter collection; it reads as IntPtr.Zero after disposal.
		/// </summary>
		protected IntPtr      m_dtsHandle = IntPtr.Zero;
		

		public DtsDbParametersImpl(System.IntPtr handle)	
		{
		    Handle = handle;
            // Registration happens right after Handle is set, so the entry is keyed by the handle
            // passed in.
            DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose() 
		{
			Dispose(true);
			System.GC.SuppressFinalize( this );	
		}

		protected virtual void Dispose( bool disposing )
		{
			// The check makes disposal idempotent: only the first call unregisters and clears the
			// handle.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
			    Handle = IntPtr.Zero;
			}
		}

		~DtsDbParametersImpl()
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


		
		public MCDDbParameter GetItemByIndex(System.UInt32 index)
		{
			try
			{
				System.GC.KeepAlive( this );


			    ObjectInfo_Struct retObj = new ObjectInfo_Struct();

			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsDbParameters_getItemByIndex( Handle, index, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    // The wrapper class is chosen from m_type. A result that is not a DtsDbParameter
			    // comes back as null through the as cast.
			    return DTS_ObjectMapper.createObject(retObj.m_handle, retObj.m_type) as DtsDbParameter;
			}
			catch (System.Exception)
			{
				
					throw;
			}
		}



		
		public MCDDbParameter GetItemByName(System.String name)
		{
			try
			{
				System.GC.KeepAlive( this );


			    ObjectInfo_Struct retObj = new ObjectInfo_Struct();
			    // Lookup by name is done entirely on the native side; a failed lookup surfaces as
			    // the exception thrown below, not as a null check here.
			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsDbParameters_getItemByName( Handle, name, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    return DTS_ObjectMapper.createObject(retObj.m_handle, retObj.m_type) as DtsDbParameter;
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

				    // This uses the named-collection entry point that the other collection
				    // wrappers also call, with this collection's handle.
				    IntPtr SNIErr = CSWrap.CSNIDTS_DtsNamedCollection_getNames( Handle, out retObj );
					if (SNIErr != IntPtr.Zero)
					{
						throw DTS_ObjectMapper.createException( SNIErr );
					}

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

				    // Count is fetched from the native side on every read, and the list, array and
				    // enumerator members all depend on it.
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

			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( Handle, index, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    // The result is typed as DtsObject through the generic collection call; use
			    // GetItemByIndex to get it as MCDDbParameter.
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

				    // The ID is read from the native object each time the property is accessed.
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



		
		public List<MCDDbParameter> ToList() 
		{
			var arr = new List<MCDDbParameter>();
			// The loop bound is re-read natively each pass; with Count 3 it fetches indices 0, 1
			// and 2.
			for (uint i = 0; i < Count; i++)
			{
				arr.Add(GetItemByIndex(i));
			}
			return arr;
        }

		public MCDDbParameter[] ToArray()
		{
			// Only the first Count read sets the array length, while each loop test reads Count
			// again.
			var arr = new MCDDbParameter[Count];
			for (uint i = 0; i < Count; i++)
			{
				arr[i] = GetItemByIndex(i);
			}
			return arr;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbParametersEnumerator(this);
		}

		private class DtsDbParametersEnumerator : System.Collections.IEnumerator
		{
			private DtsDbParametersImpl m_classList;
			private int m_index;

			public DtsDbParametersEnumerator(DtsDbParametersImpl classList)
			{
				m_classList = classList;
				// -1 means positioned before the first parameter, and Reset returns to that state.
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
					// Current fetches from the native collection and creates a new wrapper on
					// every read.
					return m_classList.GetItemByIndex((UInt32)m_index);
				}
			}

			public bool MoveNext()
			{
				m_index++;
				// After the index passes Count, each further call still increments it and returns
				// false.
				if (m_index >= (long)m_classList.Count) {
					return false;
				}
				return true;
			}
		}

	}
}
