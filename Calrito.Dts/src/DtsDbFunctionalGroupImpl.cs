using System;
namespace Calrito.Dts
{
	/// <summary>
	/// Managed view of one native functional group. Lifetime handling matches the other mapped
	/// wrappers: register on construction, unregister on Dispose or finalization.
	/// </summary>
	internal class DtsDbFunctionalGroupImpl : MappedObject , DtsDbFunctionalGroup
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbFunctionalGroupImpl(System.IntPtr handle)
		{
			// Handle must be set before registering, because registerObject reads the property
			// rather than the constructor argument.
			this.Handle = handle;

			//registers the handle with the object mapper
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			// SuppressFinalize follows a completed Dispose so the unregister step is not run again
			// from the finalizer.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
            // Repeated Dispose calls do nothing once Handle is zero. The disposing argument is not
            // consulted, so both callers behave the same.
            if (Handle != System.IntPtr.Zero)
            {
                // The registry is keyed by the handle, so this call must see the value before it
                // is cleared on the next line.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
        ~DtsDbFunctionalGroupImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns handle of object instance.
        /// </summary>
        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            // Changing the value does not update the registration made in the constructor; Dispose
            // unregisters the value held at that time.
            set { m_dtsHandle = value; }
        }

        #region DtsDbFunctionalGroup Members

        /// <summary>
        /// Returns the list of DB ECU Base Variants that belong to this functional group.
        /// </summary>
        public MCDDbEcuBaseVariants GroupMembers
		{
			get
			{
				System.GC.KeepAlive(this);
								ObjectInfo_Struct functionReturnValue;
				functionReturnValue = new ObjectInfo_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionalGroup_getGroupMembers(Handle, out functionReturnValue);
				// Non-zero means the native call failed. The mapper converts the pointer into an
				// exception, and the out struct is not used.
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				// Yields null instead of throwing if the mapped object is missing or is not a
				// DtsDbEcuBaseVariants.
				return DTS_ObjectMapper.createObject(functionReturnValue.m_handle, functionReturnValue.m_type) as DtsDbEcuBaseVariants;
			}
		}


		#endregion


		#region DtsDbEcu Members

		/// <summary>
		/// Database locations for this group, fetched through the DtsDbEcu entry point using this
		/// group's handle. The result is null if the mapped object is not a DtsDbLocations.
		/// </summary>
		public MCDDbLocations DbLocations
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct functionReturnValue;
				functionReturnValue = new ObjectInfo_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbEcu_getDbLocations(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return DTS_ObjectMapper.createObject(functionReturnValue.m_handle, functionReturnValue.m_type) as DtsDbLocations;
			}
		}


		#endregion


		#region DtsDbObject Members

		/// <summary>
		/// Retrieves the ID of the long name of an element object
		/// </summary>
		public string LongNameID
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}

		/// <summary>
		/// Retrieves the ID of the description of an element object.
		/// </summary>
		public string DescriptionID
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}

		/// <summary>
		/// This method returns the Unique Object Identifier (UOI). It is the unique object ID of MCD-2.
		/// </summary>
		public string UniqueObjectIdentifier
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}

		/// <summary>
		/// The MCD database file is the source of this object.
		/// With this function the file name for this unit is available.
		/// </summary>
		public string DatabaseFile
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}


		#endregion


		#region DtsNamedObject Members

		/// <summary>
		/// Retrieves the description of the named object instance.
		/// </summary>
		public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}

		/// <summary>
		/// The method acquires the short name of a named object instance.
		/// </summary>
		public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}

		/// <summary>
		/// Retrieves the long name of the named object instance.
		/// </summary>
		public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
								String_Struct functionReturnValue;
				functionReturnValue = new String_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return functionReturnValue.makeString();
			}
		}

		/// <summary>
		/// Major string ID for multi-language support.
		/// If the query was successful you obtain the string ID, with which you can request the text
		/// using the MCDLocationDatabase.GetText method.
		/// </summary>
		public uint StringID
		{
			get
			{
				System.GC.KeepAlive(this);
								uint _stringID;
				// The string ID is returned as a raw value. No mapper object is created, so there
				// is nothing further to dispose.
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out _stringID);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return _stringID;
			}
		}


		#endregion


		#region DtsObject Members

		/// <summary>
		/// returns the object type
		/// </summary>
		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType _type;
				// The enum value is filled in by the native call. It is returned only when the
				// error pointer is zero.
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _type);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return _type;
			}
		}

		/// <summary>
		/// returns unique id of object in the MCD database file
		/// </summary>
		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint _objectID;
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _objectID);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return _objectID;
			}
		}


		#endregion

	}
}
