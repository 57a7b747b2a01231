using System;

namespace Calrito.Dts
{
	#region Class DtsDbConfigurationDataImpl
	/// <summary>
	/// This is a container storage class. It holds everything that has to do with one specific Configuration Definition (CD). Every ConfigurationData is represented by a separate instance of this container. It implements the interface DtsDbConfigurationData.
	/// </summary>
	internal class DtsDbConfigurationDataImpl : MappedObject,DtsDbConfigurationData
	{
		/// <summary>
		/// Zero marks a wrapper with no native object, or one already disposed.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		public DtsDbConfigurationDataImpl(IntPtr handle)
		{
			Handle = handle;
			// The handle is the registration key. Dispose removes the entry under whatever Handle
			// holds at that time.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			// This is skipped if Dispose(bool) throws, so the finalizer stays queued in that case.
			GC.SuppressFinalize(this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        /// <param name="disposing">specifies if called by Dispose or Finalize</param>		
        protected virtual void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if(Handle!=IntPtr.Zero)
			{
				// unregister from object mapper
				DTS_ObjectMapper.unregisterObject(Handle);
				// set handle to zero
				Handle=IntPtr.Zero;

				return;
			}
		}

		/// <summary>
		/// This runs only if Dispose was not called. Because the handle is then still nonzero, it
		/// unregisters from the finalizer thread.
		/// </summary>
		~DtsDbConfigurationDataImpl()
		{
			Dispose(false);
		}
        /// <summary>Specifies the handle to the native object</summary>
		public IntPtr Handle
		{
			set { m_dtsHandle=value;}
			get { return m_dtsHandle;}
		}

		#region DTS Source code for attributes

		/// <summary>
		/// Gets the DB ConfigurationRecords. Links to the composite of all ConfigurationRecords. 
		/// </summary>
		public MCDDbConfigurationRecords DbConfigurationRecords
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				// Every getter in this class follows the same pattern. A nonzero result is
				// converted and thrown, so a failed native read never hands back a default or
				// partial value.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationData_getDbConfigurationRecords(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				// The declared interface type is filled from a DtsDbConfigurationRecords cast. A
				// mapped object of any other type comes back as null rather than raising an
				// exception.
				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbConfigurationRecords;;
			}
		}
		/// <summary>
		/// Gets the DB Ecu Base Variants (reference to object, not collection).
		/// </summary>
		public MCDDbEcuBaseVariants DbEcuBaseVariants
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				// Each read is a separate native call, and nothing is cached on this side. Callers
				// that use the result repeatedly should keep their own reference.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationData_getDbEcuBaseVariants(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbEcuBaseVariants;;
			}
		}
		/// <summary>
		/// Gets the DB Ecu Variants (reference to object, not collection). 
		/// </summary>
		public MCDDbEcuVariants DbEcuVariants
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationData_getDbEcuVariants(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbEcuVariants;;
			}
		}
		/// <summary>
		/// Gets the version number of the CD. If not defined, returns default value.
		/// </summary>
		public MCDVersion Version
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				// The version is returned as a mapped object, not as a value type. A null here can
				// come from the "as" cast below.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationData_getVersion(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsVersion;;
			}
		}
		/// <summary>
		/// Gets the DB Additional Audiences.
		/// </summary>
		public MCDDbAdditionalAudiences DbAdditionalAudiences
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationData_getDbAdditionalAudiences(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbAdditionalAudiences;;
			}
		}
		/// <summary>
		/// Gets the DB SpecialDataGroups. Links to the composite of all SDGs. 
		/// </summary>
		public MCDDbSpecialDataGroups DbSDGs
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationData_getDbSDGs(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbSpecialDataGroups;;
			}
		}
		/// <summary>
		/// Gets the internal String ID of the long name. Specifies just a reference to the tables DBLanguageStrings and DbStringTable. 
		/// </summary>
		public string LongNameID
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				// The same native handle is passed to the DtsDbObject, DtsNamedObject and
				// DtsObject entry points. One handle serves every interface this class implements.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				// The string is converted only after the error check, so a struct from a failed
				// call is never read.
				return value.makeString();
			}
		}
		/// <summary>
		/// Gets the internal String ID of the description. Specifies just a reference to the tables DBLanguageStrings and DbStringTable. 
		/// </summary>
		public string DescriptionID
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.makeString();
			}
		}
		/// <summary>
		/// Gets the UOI of the object. It is unique within the MCD database. If not specified, the returned string will contain a NULL pointer. 
		/// </summary>
		public string UniqueObjectIdentifier
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.makeString();
			}
		}
		/// <summary>
		/// Gets the path to the database the object belongs to. It is unique within the MCD project. 
		/// </summary>
		public string DatabaseFile
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.makeString();
			}
		}
		/// <summary>
		/// Provides access to the long description. If not defined, a null reference is returned. 
		/// </summary>
		public string Description
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsNamedObject_getDescription(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.makeString();
			}
		}
		/// <summary>
		/// Returns the short name of the object. 
		/// </summary>
		public string ShortName
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsNamedObject_getShortName(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.makeString();
			}
		}
		/// <summary>
		/// Returns the long name of the object. 
		/// </summary>
		public string LongName
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsNamedObject_getLongName(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.makeString();
			}
		}
		/// <summary>
		/// Module Global Unique StringID. 
		/// </summary>
		public uint StringID
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				// This is read as an unsigned 32-bit value, straight from the out parameter.
				IntPtr hr = CSWrap.CSNIDTS_DtsNamedObject_getStringID(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		#endregion

		#region DTS Source code for common attributes

		/// <summary>
		/// Specifies the type of this object. 
		/// </summary>
		public MCDObjectType ObjectType
		{
			get 
			{
				GC.KeepAlive(this);
				MCDObjectType value;
				IntPtr hr = CSWrap.CSNIDTS_DtsObject_getObjectType(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		/// <summary>
		/// Specifies the object ID of the object. 
		/// </summary>
		public uint ObjectID
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				IntPtr hr = CSWrap.CSNIDTS_DtsObject_getObjectID(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		#endregion

	}
	#endregion

}
