/*
 * Wraps a native handle to a collection of DtsDbODXFile items so managed code can count, index,
 * list and enumerate them. The constructor registers the wrapper with DTS_ObjectMapper under its
 * handle, and Dispose or the finalizer removes that registration and zeroes the handle. Every
 * member passes Handle to a CSWrap function and turns a non-zero returned error pointer into an
 * exception through DTS_ObjectMapper.createException. Returned handle/type pairs become managed
 * wrappers through DTS_ObjectMapper.createObject. ToList, ToArray and the enumerator keep no
 * cached items: they call Count and GetItemByIndex, so each pass goes back to the native side.
 */
using System;
using System.Collections.Generic;


namespace Calrito.Dts
{
	internal class DtsDbODXFilesImpl : MappedObject, DtsDbODXFiles
	{
		/// <summary>
		/// Native handle used by every member; it is IntPtr.Zero once Dispose has run.
		/// </summary>
		protected IntPtr      m_dtsHandle = IntPtr.Zero;
		

		public DtsDbODXFilesImpl(System.IntPtr handle)	
		{
		    Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose() 
		{
			Dispose(true);
			System.GC.SuppressFinalize( this );	
		}

		protected virtual void Dispose( bool disposing )
		{
			// The zero check makes the unregister step run at most once, so repeated Dispose calls
			// after the first do nothing.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
			    Handle = IntPtr.Zero;
			}
		}

		~DtsDbODXFilesImpl()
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


		
		public DtsDbODXFile GetItemByIndex(System.UInt32 index)
		{
			try
			{
				System.GC.KeepAlive( this );


			    ObjectInfo_Struct retObj = new ObjectInfo_Struct();

			    IntPtr SNIErr = CSWrap.CSNIDTS_DtsDbODXFiles_getItemByIndex( Handle, index, out retObj );
				if (SNIErr != IntPtr.Zero)
				{
					// Any non-zero pointer from the native call means failure, and the out struct
					// is not read in that case.
					throw DTS_ObjectMapper.createException( SNIErr );
				}

			    // createObject chooses the wrapper class from m_type; if that wrapper is not a
			    // DtsDbODXFile, the as cast yields null rather than throwing.
			    return DTS_ObjectMapper.createObject(retObj.m_handle, retObj.m_type) as DtsDbODXFile;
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

				    // ToStringArray copies the native string list into a managed string[].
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



		
		public List<DtsDbODXFile> ToList() 
		{
			var arr = new List<DtsDbODXFile>();
			// Count is a native call re-read on every loop test, so three items cost four Count
			// calls and three GetItemByIndex calls.
			for (uint i = 0; i < Count; i++)
			{
				arr.Add(GetItemByIndex(i));
			}
			return arr;
        }

		public DtsDbODXFile[] ToArray()
		{
			// The array length comes from the first Count read, before any item is fetched.
			var arr = new DtsDbODXFile[Count];
			for (uint i = 0; i < Count; i++)
			{
				arr[i] = GetItemByIndex(i);
			}
			return arr;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbODXFilesEnumerator(this);
		}

		private class DtsDbODXFilesEnumerator : System.Collections.IEnumerator
		{
			private DtsDbODXFilesImpl m_classList;
			private int m_index;

			public DtsDbODXFilesEnumerator(DtsDbODXFilesImpl classList)
			{
				m_classList = classList;
				// Starting at -1 places the enumerator before the first item, so MoveNext must be
				// called before Current.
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
					// Each read of Current creates a wrapper through GetItemByIndex instead of
					// returning one stored by MoveNext.
					return m_classList.GetItemByIndex((UInt32)m_index);
				}
			}

			public bool MoveNext()
			{
				m_index++;
				// With Count 2, successive calls move the index to 0 and 1 and return true, then
				// to 2 and return false. Later calls keep incrementing and keep returning false.
				if (m_index >= (long)m_classList.Count) {
					return false;
				}
				return true;
			}
		}

	}
}
