using System;
namespace Calrito.Dts
{
	/// <summary>
	/// Managed view of one native function-to-DiagComPrimitive connector. It exposes the linked
	/// primitive and logical link plus the common name and ID members.
	/// </summary>
	internal class DtsDbFunctionDiagComConnectorImpl : MappedObject , DtsDbFunctionDiagComConnector
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbFunctionDiagComConnectorImpl(System.IntPtr handle)
		{
			// Handle must be set first, because registerObject reads the property. The reverse
			// order would register IntPtr.Zero.
			this.Handle = handle;

			//registers the handle with the object mapper
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			// Called only after Dispose has completed, so the finalizer does not repeat the
			// unregister step.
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
            // The zero check makes repeated Dispose calls harmless. The disposing flag is not
            // read, so the finalizer path does the same work.
            if (Handle != System.IntPtr.Zero)
            {
                // This must run before Handle is cleared, because the registry looks the entry up
                // by its current handle value.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
        ~DtsDbFunctionDiagComConnectorImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns handle of object instance.
        /// </summary>
        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            // Assigning here does not re-register; the constructor's registration stays keyed by
            // the original value until Dispose.
            set { m_dtsHandle = value; }
        }

        #region DtsDbFunctionDiagComConnector Members

        /// <summary>
        /// This method gives access to a DB DiagComPrimitive. It may belong to a functional class or to an ECU.
        /// </summary>
        public MCDDbDiagComPrimitive DbDiagComPrimitive
		{
			get
			{
				System.GC.KeepAlive(this);
								ObjectInfo_Struct functionReturnValue;
				functionReturnValue = new ObjectInfo_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionDiagComConnector_getDbDiagComPrimitive(Handle, out functionReturnValue);
				// A non-zero pointer signals a native failure. The out struct is then not used,
				// and the mapper builds the exception.
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				// The "as" cast gives null if the mapper returns no object or an object that is
				// not a DtsDbDiagComPrimitive.
				return DTS_ObjectMapper.createObject(functionReturnValue.m_handle, functionReturnValue.m_type) as DtsDbDiagComPrimitive;
			}
		}

		/// <summary>
		/// This method gives access to a DB Logical Link. It may belong to a functional class or to an ECU.
		/// </summary>
		public MCDDbLogicalLink DbLogicalLink
		{
			get
			{
				System.GC.KeepAlive(this);
								ObjectInfo_Struct functionReturnValue;
				functionReturnValue = new ObjectInfo_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionDiagComConnector_getDbLogicalLink(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				// Same rule as DbDiagComPrimitive: a mapped object that is not a DtsDbLogicalLink
				// is returned as null.
				return DTS_ObjectMapper.createObject(functionReturnValue.m_handle, functionReturnValue.m_type) as DtsDbLogicalLink;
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
				// The raw ID is returned directly; no mapped object is created for it.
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
				// Returned only when the error pointer is zero. Otherwise the out value is
				// discarded and the exception is thrown.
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
