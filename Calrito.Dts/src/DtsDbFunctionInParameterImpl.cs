/*
 * Wraps a native input parameter of a function dictionary so managed code can read its data type,
 * linked connector, request parameter, unit and naming details. On construction the wrapper
 * registers itself with DTS_ObjectMapper under its handle. When disposed or finalized it
 * unregisters and resets the handle to zero. Each getter calls a CSWrap function with the current
 * handle, throws the exception built from any nonzero status, and returns the converted out value.
 * Object-valued properties go through DTS_ObjectMapper.createObject with the returned handle and
 * type, so the caller receives a mapped wrapper rather than a raw handle.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Represents an input parameter of a function within a function dictionary
	/// of an MCD-database.
	/// </summary>

	// generated NonExport DTS MappedObject impl for Calrito.Dts.MCDDbFunctionInParameter

	class DtsDbFunctionInParameterImpl : MappedObject, DtsDbFunctionInParameter, System.IDisposable
	{



		/// <summary>
		/// Handle passed to every native call. Zero means detached, and the value stays zero after
		/// Dispose.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Constructor of the wrapper based on the mapping layers handle.
		/// </summary>
		public DtsDbFunctionInParameterImpl(IntPtr handle)
		{
			
			
			this.Handle = handle;
			// Registration uses the property just set, so it must follow the assignment.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Is called by the GC to free resources.
		/// </summary>
		public void Dispose()
		{
			
			Dispose(true);
			// Suppressing finalization keeps the finalizer from running the release step a second
			// time.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose function.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			
			// A zero handle means nothing is registered, so repeated disposal does nothing. The
			// disposing flag is ignored, and only the mapper entry is removed here.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbFunctionInParameterImpl()
		{
			// Reached only when Dispose was never called, and shares the zero check with the
			// explicit path.
			Dispose(false);
		}

		/// <summary>
		/// Gets or sets the handle. This handle is to be used by any of the native CSWrap methods.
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


		
		public MCDDataType DataType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDDataType enumValue = new MCDDataType();
				// DataType is an enum returned directly through the out parameter, so only the
				// status needs checking.
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameter_getDataType(Handle, out enumValue);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return enumValue;
				
			}
		}
		
		
		public MCDDbFunctionDiagComConnector DbFunctionDiagComConnector
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				// The out struct carries the handle and type code of the connector. A nonzero
				// status is turned into a managed exception before either is used.
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameter_getDbFunctionDiagComConnector(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				// The as cast gives null rather than an exception when the mapped wrapper is not a
				// DtsDbFunctionDiagComConnector.
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbFunctionDiagComConnector;
				
			}
		}
		
		
		public MCDDbRequestParameter DbRequestParameter
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameter_getDbRequestParameter(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				// Same handle-and-type mapping as the connector getter, cast to
				// DtsDbRequestParameter.
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbRequestParameter;
				
			}
		}
		
		
		public MCDDbUnit DbUnit
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionInParameter_getDbUnit(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				// The unit lookup follows the same path, and the result is cast to DtsDbUnit.
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbUnit;
				
			}
		}		
		
		public string LongNameID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				// Database-object strings use the DtsDbObject native functions with this handle,
				// and makeString builds the managed string from the returned struct.
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string DescriptionID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string UniqueObjectIdentifier
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string DatabaseFile
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}

		// MCDDbObject
		
		
		public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				// Named-object data comes from the DtsNamedObject native functions, addressed by
				// the same handle.
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public uint StringID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value1 = new uint();
				// StringID is a plain uint out value, returned after the status check.
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out value1);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return value1;
				
			}
		}

		// MCDNamedObject
		
		
		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType enumValue = new MCDObjectType();
				IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out enumValue);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return enumValue;
				
			}
		}
		
		
		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value1 = new uint();
				IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value1);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return value1;
				
			}
		}

		// MCDObject
		
			
		
	}
}
