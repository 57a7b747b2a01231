/*
 * Wraps one native diagnostic-database object, identified by an IntPtr handle, and exposes its
 * data-type, connector, response-parameter, unit and naming attributes as read-only properties.
 * The constructor registers the wrapper with DTS_ObjectMapper under its handle, and Dispose or the
 * finalizer removes that registration and clears the handle. Each getter passes the stored handle
 * to a CSWrap native function with an out argument, and the function returns an exception pointer.
 * A non-zero pointer is turned into a managed exception by the mapper and thrown; otherwise the
 * out value is returned directly, converted to a string, or resolved into a mapped wrapper object.
 */
namespace Calrito.Dts
{
	using System;
	using System.Timers;

	/// <summary>
	/// Holds no data of its own beyond the handle, so every property value is fetched anew from the
	/// native side on each read rather than cached.
	/// </summary>
	internal class DtsDbFunctionOutParameterImpl : MappedObject, Calrito.Dts.DtsDbFunctionOutParameter
	{
		/// <summary>
		/// Starts as IntPtr.Zero, and Dispose resets it to zero; the Dispose guard uses zero to
		/// mean that no registration is outstanding.
		/// </summary>
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		/// <summary>
		/// Registers after storing the handle, so the mapper entry is keyed by the same value that
		/// Dispose later unregisters.
		/// </summary>
		public DtsDbFunctionOutParameterImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both the explicit and the finalizer path run the same body, and the zero check makes
		/// repeated calls harmless because the second call finds the handle already cleared.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (this.Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(this.Handle);
				this.Handle = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Runs only if Dispose was not called, because Dispose suppresses finalization after
		/// unregistering.
		/// </summary>
		~DtsDbFunctionOutParameterImpl()
		{
			Dispose(false);
		}

		/// <summary>
		/// The setter does not touch the mapper, so after a reassignment Dispose unregisters
		/// whichever value Handle holds at that moment, not the one passed to the constructor.
		/// </summary>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public Calrito.Dts.MCDDataType DataType
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.MCDDataType retval;
				// The out value is only meaningful when exc is zero; on failure the thrown
				// exception replaces it.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbFunctionOutParameter_getDataType(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public Calrito.Dts.MCDDbFunctionDiagComConnector DbFunctionDiagComConnector
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				// The native side fills an object descriptor holding both a handle and a type
				// code, which createObject uses to pick or build the matching wrapper.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbFunctionOutParameter_getDbFunctionDiagComConnector(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				// Because of the as cast, a wrapper that is not a DtsDbFunctionDiagComConnector
				// comes back as null rather than raising a cast error.
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbFunctionDiagComConnector;
			}
		}

		public Calrito.Dts.MCDDbResponseParameter DbResponseParameter
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbFunctionOutParameter_getDbResponseParameter(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbResponseParameter;
			}
		}

		public Calrito.Dts.MCDDbUnit DbUnit
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbFunctionOutParameter_getDbUnit(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbUnit;
			}
		}

		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				// The same handle is passed to functions from the DtsDbObject, DtsNamedObject and
				// DtsObject families, so the native layer accepts this one handle for all of those
				// inherited queries.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				// makeString converts the native string descriptor filled by the call into a
				// managed string.
				return retval.makeString();
			}
		}

		public string DescriptionID
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string Description
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string ShortName
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string LongName
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public uint StringID
		{
			get
			{
				GC.KeepAlive(this);
				uint retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public Calrito.Dts.MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.MCDObjectType retval;
				// Returns the enum value exactly as the native call wrote it, with no range check
				// on the managed side.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public uint ObjectID
		{
			get
			{
				GC.KeepAlive(this);
				uint retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}
	}
}
