using System;

namespace Calrito.Dts
{
	#region Class DtsDbConfigurationIdItemImpl
	/// <summary>
	/// Additionally to common configuration piece, this implements IDstDbConfigurationIdItem interface. It is a configuration base class for the special ConfigurationParameters that implement IDstDbConfigurationIdItem interface. The special parameters are either DtsDbInputParameter, DtsDbLinearInputParameter, DtsDbLinearOutputParameter, DtsDbSequenceInputParameter and DtsDbSequenceOutputParameter. By that time any configuration item (such as DtsDbIntegerConfig, DtsDbFloatConfig and so on) should be viewed as subobject ot DtsDbConfigurationIdItem.
	/// </summary>
	internal class DtsDbConfigurationIdItemImpl : MappedObject,DtsDbConfigurationIdItem
	{
		/// <summary>
		/// Zero means no native object is attached. Dispose uses it to make repeated calls
		/// harmless.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		public DtsDbConfigurationIdItemImpl(IntPtr handle)
		{
			Handle = handle;
			// The handle is the registration key. Dispose unregisters by the current Handle, so
			// the handle must stay unchanged until then.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			// This runs only after cleanup succeeds. If Dispose(bool) throws, the finalizer still
			// runs.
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
		/// This runs on the finalizer thread, and only when Dispose was not called first.
		/// </summary>
		~DtsDbConfigurationIdItemImpl()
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
		/// Gets the length in bits of the parameter component. 
		/// </summary>
		public UInt32 BitLength
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				// Configuration attributes use the DtsDbConfigurationItem entry points with this
				// class's own handle. The same handle also serves the DtsDbObject, DtsNamedObject
				// and DtsObject calls further down.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBitLength(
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
		/// Bit index within (optional) bytes. Notice, however, that on small ECUs (PLC) the (optional) byte granularity does not exisit, and the BitPos counts from left to right for the entire network. 
		/// </summary>
		public UInt16 BitPos
		{
			get 
			{
				GC.KeepAlive(this);
				ushort value;
				// BitPos is returned as 16 bits, while BitLength and BytePos are 32 bits. Keep
				// that width when passing the value on.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBitPos(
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
		/// Position of the byte that shall hold the most significant bit of the parameter. Notice, that the BytePos is either missing (eg. on PLC) or starts always from zero up. 
		/// </summary>
		public UInt32 BytePos
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				// The summary says BytePos may be absent on some ECUs. This getter only returns
				// what the native call writes and does not check for that case.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBytePos(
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
		/// Specifies the data type of the parameter. 
		/// </summary>
		public MCDDataType DataType
		{
			get 
			{
				GC.KeepAlive(this);
				MCDDataType value;
				// The enum is taken straight from the out parameter. No range check is done, so an
				// undefined MCDDataType value passes through unchanged.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDataType(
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
		/// Specifies the reference to nominal unit. 
		/// </summary>
		public MCDDbUnit DbUnit
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDbUnit(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				// If the mapped object is not a DtsDbUnit, the "as" cast returns null instead of
				// throwing.
				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbUnit;;
			}
		}
		/// <summary>
		/// Specifies an internal constraint in the form of value range. 
		/// </summary>
		public MCDConstraint InternalConstraint
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getInternalConstraint(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				// The result comes from a DtsConstraint cast. Any other mapped type yields null.
				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsConstraint;;
			}
		}
		/// <summary>
		/// Defines a legal range of human readable i.e. Encoded Value predictions (EVD). 
		/// </summary>
		public MCDInterval Interval
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getInterval(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsInterval;;
			}
		}
		/// <summary>
		/// Semantic is a purely informal piece of information. 
		/// </summary>
		public String Semantic
		{
			get 
			{
				GC.KeepAlive(this);
				String_Struct value = new String_Struct();
				// Like the other strings, this is converted only after a successful native call.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getSemantic(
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
		/// Gets the text table elements. 
		/// </summary>
		public MCDTextTableElements TextTableElements
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getTextTableElements(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsTextTableElements;;
			}
		}
		/// <summary>
		/// Specifies a simple, or a complex configuration data item. 
		/// </summary>
		public Boolean IsComplex
		{
			get 
			{
				GC.KeepAlive(this);
				Boolean value;
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_isComplex(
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
		/// Gets the DB SpecialDataGroups. Links to the composite of all SDGs. 
		/// </summary>
		public MCDDbSpecialDataGroups DbSDGs
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				// DbSDGs comes from the configuration item entry point here, not from a
				// DtsDbConfigurationData call.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDbSDGs(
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
				// The DtsDbObject entry points receive the same handle as the configuration item
				// calls above.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(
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
				// The DtsNamedObject entry points are also called with this object's handle.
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
				// The common attributes go through the DtsObject entry points, and a nonzero
				// result is thrown here as elsewhere.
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
