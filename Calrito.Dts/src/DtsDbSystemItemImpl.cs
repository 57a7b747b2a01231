/*
 * Presents a native system item as read-only managed properties. The constructor registers the
 * handle with DTS_ObjectMapper, and Dispose or the finalizer unregisters it and zeroes Handle.
 * Each getter passes Handle to a CSWrap function and throws the exception DTS_ObjectMapper creates
 * when the returned status is non-zero. Otherwise it converts the out value: strings through
 * String_Struct.makeString, objects through DTS_ObjectMapper.createObject. The native functions
 * belong to several families (system item, configuration item, database object, named object and
 * plain object), all called with the same handle.
 */
using System;
using VDKMapper;


namespace Calrito.Dts
{
	/// <summary>
	/// Holds no state besides the handle, so every property value is fetched from the native side
	/// on each read rather than cached.
	/// </summary>
	internal class DtsDbSystemItemImpl : MappedObject, DtsDbSystemItem
{

	/// <summary>
	/// Native handle backing every getter; IntPtr.Zero marks a disposed wrapper.
	/// </summary>
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	/// <summary>
	/// Registers immediately, so DTS_ObjectMapper can map this handle back to this instance.
	/// </summary>
	public DtsDbSystemItemImpl (IntPtr handle)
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
	/// Reached from Dispose and from the finalizer. Unregistering happens only while Handle is
	/// non-zero, and Handle is then cleared, so repeated calls do nothing more.
	/// </summary>
	protected virtual void Dispose( bool disposing )
	{
		if ( this.Handle != IntPtr.Zero )
		{
			DTS_ObjectMapper.unregisterObject(this.Handle);
			this.Handle = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Runs only when Dispose was never called, since Dispose suppresses finalization.
	/// </summary>
	~DtsDbSystemItemImpl()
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


		public string SystemParameterName 
		{
			get
			{
				// GC.KeepAlive keeps this wrapper reachable at least up to this point, so its
				// finalizer has not yet cleared Handle when the native call is set up.
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				// The only getter specific to system items; the rest call configuration-item,
				// database-object, named-object or object functions with the same handle.
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbSystemItem_getSystemParameterName( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					// A non-zero return is the native error, and DTS_ObjectMapper converts it into
					// the exception that is thrown.
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				// Copies the native string into a managed string before it is returned.
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		public uint BitLength 
		{
			get
			{
				GC.KeepAlive ( this );

				uint lRetVal1 = 0;
				// Length comes back as an unsigned 32-bit count from the configuration-item
				// family.
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBitLength( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				uint lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		/// <summary>
		/// Unlike BitLength and BytePos, this position is read as an unsigned 16-bit value.
		/// </summary>
		public ushort BitPos 
		{
			get
			{
				GC.KeepAlive ( this );

				ushort lRetVal1 = 0;
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBitPos( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				ushort lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		public uint BytePos 
		{
			get
			{
				GC.KeepAlive ( this );

				uint lRetVal1 = 0;
				// Shares the configuration-item family with BitLength and BitPos.
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBytePos( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				uint lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		public MCDDataType DataType 
		{
			get
			{
				GC.KeepAlive ( this );

				// Starts from the enum's default, which the native out parameter overwrites when
				// the call succeeds.
				MCDDataType lRetVal1 = default(MCDDataType);
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDataType( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				MCDDataType lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		/// <summary>
		/// Object-valued getters receive a handle and type pair and let DTS_ObjectMapper build the
		/// wrapper. The as cast yields null when that wrapper is not a DtsDbUnit.
		/// </summary>
		public MCDDbUnit DbUnit 
		{
			get
			{
				GC.KeepAlive ( this );

				ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDbUnit( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				DtsDbUnit lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsDbUnit;			
				return lRetVal;
			}


		}



		/// <summary>
		/// Same object path as DbUnit, cast to DtsConstraint; any other wrapper type becomes null.
		/// </summary>
		public MCDConstraint InternalConstraint 
		{
			get
			{
				GC.KeepAlive ( this );

				ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getInternalConstraint( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				DtsConstraint lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsConstraint;			
				return lRetVal;
			}


		}



		/// <summary>
		/// Same object path, cast to DtsInterval.
		/// </summary>
		public MCDInterval Interval 
		{
			get
			{
				GC.KeepAlive ( this );

				ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getInterval( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				DtsInterval lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsInterval;			
				return lRetVal;
			}


		}



		/// <summary>
		/// String path through makeString, from the configuration-item family.
		/// </summary>
		public string Semantic 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getSemantic( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		/// <summary>
		/// Same object path, cast to DtsTextTableElements.
		/// </summary>
		public MCDTextTableElements TextTableElements 
		{
			get
			{
				GC.KeepAlive ( this );

				ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getTextTableElements( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				DtsTextTableElements lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsTextTableElements;			
				return lRetVal;
			}


		}



		public bool IsComplex 
		{
			get
			{
				GC.KeepAlive ( this );

				// Starts at false; a successful call overwrites it through the out parameter.
				bool lRetVal1 = false;
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_isComplex( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				bool lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		/// <summary>
		/// Same object path, cast to DtsDbSpecialDataGroups.
		/// </summary>
		public MCDDbSpecialDataGroups DbSDGs 
		{
			get
			{
				GC.KeepAlive ( this );

				ObjectInfo_Struct lRetVal1 = new ObjectInfo_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDbSDGs( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				DtsDbSpecialDataGroups lRetVal = DTS_ObjectMapper.createObject( lRetVal1.m_handle, lRetVal1.m_type ) as DtsDbSpecialDataGroups;			
				return lRetVal;
			}


		}



		/// <summary>
		/// The next four getters use the database-object family of native functions.
		/// </summary>
		public string LongNameID 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbObject_getLongNameID( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		public string DescriptionID 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		public string UniqueObjectIdentifier 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		public string DatabaseFile 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		/// <summary>
		/// The next four getters use the named-object family of native functions.
		/// </summary>
		public string Description 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsNamedObject_getDescription( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		public string ShortName 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsNamedObject_getShortName( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		public string LongName 
		{
			get
			{
				GC.KeepAlive ( this );

				String_Struct lRetVal1 = new String_Struct();
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsNamedObject_getLongName( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				string lRetVal = lRetVal1.makeString();
				return lRetVal;
			}


		}



		/// <summary>
		/// Numeric identifier read as an unsigned 32-bit value, distinct from the string-valued
		/// names above.
		/// </summary>
		public uint StringID 
		{
			get
			{
				GC.KeepAlive ( this );

				uint lRetVal1 = 0;
				IntPtr lRetVal0 = CSWrap.CSNIDTS_DtsNamedObject_getStringID( this.Handle, out lRetVal1 );

				if ( lRetVal0 != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException( lRetVal0 );
				}
				uint lRetVal = lRetVal1;
				return lRetVal;
			}


		}



		/// <summary>
		/// The last two getters use the base object family shared by every wrapper in this
		/// namespace.
		/// </summary>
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


}
}
