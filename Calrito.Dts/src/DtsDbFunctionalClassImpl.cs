using System;
namespace Calrito.Dts
{
	/// <summary>
	/// Managed view of one native functional-class object. Each member passes Handle to a native
	/// entry point and turns a non-zero error pointer into a thrown exception.
	/// </summary>
	internal class DtsDbFunctionalClassImpl : MappedObject , DtsDbFunctionalClass
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbFunctionalClassImpl(System.IntPtr handle)
		{
			// Handle must be set before registering, because registerObject reads the property.
			// Registering first would register IntPtr.Zero instead of the native handle.
			this.Handle = handle;

			//registers the handle with the object mapper
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			// SuppressFinalize runs only after Dispose has completed, so the finalizer never
			// repeats the unregister step for an object that was disposed explicitly.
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
            // The zero check makes a second Dispose a no-op, and an object built with a zero
            // handle is never unregistered. The disposing flag is not read, so explicit and
            // finalizer calls take the same branch.
            if (Handle != System.IntPtr.Zero)
            {
                // Unregister before zeroing: the registry is looked up by the current handle
                // value, and zeroing first would unregister IntPtr.Zero.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
        ~DtsDbFunctionalClassImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns handle of object instance.
        /// </summary>
        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            // Assigning a new value does not re-register with the mapper. Dispose later
            // unregisters whatever value the field holds at that time.
            set { m_dtsHandle = value; }
        }

        #region DtsDbFunctionalClass Members

        /// <summary>
        /// With this method programmers get a reference to the MCD database where a functional class is defined.
        /// </summary>
        public MCDDbLocation DbLocation
		{
			get
			{
				System.GC.KeepAlive(this);
								ObjectInfo_Struct functionReturnValue;
				functionReturnValue = new ObjectInfo_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionalClass_getDbLocation(Handle, out functionReturnValue);
				// A non-zero pointer means the native call failed. The out value is then ignored,
				// and the mapper builds the managed exception that is thrown.
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				// The "as" cast yields null rather than throwing if the mapper returns no object
				// or an object that is not a DtsDbLocation.
				return DTS_ObjectMapper.createObject(functionReturnValue.m_handle, functionReturnValue.m_type) as DtsDbLocation;
			}
		}

		/// <summary>
		/// This method gives access to a collection of data primitives, which are assigned to a
		/// functional class.
		/// </summary>
		public MCDDbDataPrimitives DbDataPrimitives
		{
			get
			{
				System.GC.KeepAlive(this);
								ObjectInfo_Struct functionReturnValue;
				functionReturnValue = new ObjectInfo_Struct();
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionalClass_getDbDataPrimitives(Handle, out functionReturnValue);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				// Same null rule as DbLocation: a mapped object that is not a DtsDbDataPrimitives
				// is returned as null.
				return DTS_ObjectMapper.createObject(functionReturnValue.m_handle, functionReturnValue.m_type) as DtsDbDataPrimitives;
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
				// The ID arrives as a plain out value, so no mapped object is created or
				// registered for it.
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
				// This ID comes straight from the native call and needs no conversion. It is a
				// different value from Handle, which is the registry key.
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
