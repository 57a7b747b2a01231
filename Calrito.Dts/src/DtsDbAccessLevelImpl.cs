/*
 * Presents a native DTS access-level handle as a managed object and answers every property with a
 * call into CSWrap. The constructor records the handle and registers the wrapper with
 * DTS_ObjectMapper. Dispose and the finalizer unregister it once, guarded by a zero check. Getters
 * fall into four families that follow one error rule: the access-level functions, the shared
 * database-object functions, the named-object functions and the basic object functions. Results
 * come back as plain numbers or flags, as strings through makeString, or as a wrapper created from
 * a native handle and type code.
 */
namespace Calrito.Dts
{
	using System;
	using System.ComponentModel;


	/// <summary>
	/// Implementation of the PDU  DbAccessLevel.
	/// </summary>
	internal class DtsDbAccessLevelImpl : Calrito.Dts.MappedObject, DtsDbAccessLevel
	{
		/// Constructor.
		public DtsDbAccessLevelImpl(IntPtr handle)
		{
			Handle = handle;
			// The handle is stored before it is registered so the mapper keys this wrapper by that
			// handle. Dispose later unregisters under the same value.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <inheritdoc />
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Kernel of IDisposable interface.
		/// </summary>
		/// <param name="disposing"> boolean, true if managed and unmenagend ressouces have to be deleted, false if only unmanaged resources have to be deleted. </param>
		protected virtual void Dispose(Boolean disposing)
		{
			// A zeroed handle marks the wrapper as already released, which makes repeated disposal
			// harmless. The disposing argument does not change what is released.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbAccessLevelImpl() { Dispose(false); }

		/// <inheritdoc />
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <inheritdoc />
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		// Accessors

		/// <inheritdoc />
		public MCDDbDiagComPrimitive AccessDiagComPrimitive
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct c_val = new ObjectInfo_Struct();
				// The out struct carries the handle and type code of the related diag-com
				// primitive. A nonzero c_err means the native side failed, and c_val is then
				// ignored.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbAccessLevel_getAccessDiagComPrimitive(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				// The wrapper type is chosen from c_val.m_type. The as cast gives null if the
				// created object is not a DtsDbDiagComPrimitive.
				return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsDbDiagComPrimitive;
			}
		}

		/// <inheritdoc />
		public uint AccessLevelValue
		{
			get
			{
				GC.KeepAlive(this);

				uint c_val;
				// The level is handed back as the unsigned number the native side wrote, with no
				// range check here.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbAccessLevel_getAccessLevelValue(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}

		/// <inheritdoc />
		public string ExternalAccessMethod
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				// The method name arrives as a native string structure and is copied into a
				// managed string only after the error check passes.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbAccessLevel_getExternalAccessMethod(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public bool HasExternalAccessMethod
		{
			get
			{
				GC.KeepAlive(this);

				bool c_val;
				// This flag and ExternalAccessMethod are two independent native calls. Neither
				// getter consults the other.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbAccessLevel_hasExternalAccessMethod(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}

		/// <inheritdoc />
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				// This getter and the next three use the shared database-object native functions
				// rather than access-level ones, passing the same Handle.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public string DescriptionID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public string UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public string DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public string Description
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				// These named-object calls are the same ones other wrappers use, so each behaves
				// the same for any handle type the native side accepts.
				IntPtr c_err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public string ShortName
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public string LongName
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val.makeString();
			}
		}

		/// <inheritdoc />
		public uint StringID
		{
			get
			{
				GC.KeepAlive(this);

				uint c_val;
				IntPtr c_err = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}

		/// <inheritdoc />
		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);

				MCDObjectType c_val;
				// The object type is written straight into the managed enum with no mapping step.
				IntPtr c_err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}

		/// <inheritdoc />
		public uint ObjectID
		{
			get
			{
				GC.KeepAlive(this);

				uint c_val;
				IntPtr c_err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}
	}  // DtsDbAccessLevelImpl


}  // namespace Calrito.Dts
