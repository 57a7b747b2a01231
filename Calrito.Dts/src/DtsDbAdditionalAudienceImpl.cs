/*
 * Exposes one native DTS additional-audience handle as a managed object whose properties are all
 * read through CSWrap. Construction registers the wrapper with DTS_ObjectMapper under the handle.
 * Dispose or the finalizer unregisters it and clears the handle, so release happens at most once.
 * Every getter calls a native function with Handle and an out value, throws the exception built by
 * DTS_ObjectMapper.createException when the returned error pointer is nonzero, and otherwise
 * returns the value. The type adds no audience-specific getters of its own: everything comes from
 * the database-object, named-object and object native functions.
 */
namespace Calrito.Dts
{
	using System;
	using System.ComponentModel;


	/// <summary>
	/// Implementation of the PDU  DbAdditionalAudience.
	/// </summary>
	internal class DtsDbAdditionalAudienceImpl : Calrito.Dts.MappedObject, DtsDbAdditionalAudience
	{
		/// Constructor.
		public DtsDbAdditionalAudienceImpl(IntPtr handle)
		{
			Handle = handle;
			// Registration must follow the assignment, because the mapper is keyed by Handle and
			// Dispose unregisters by the same value.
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
			// Clearing Handle after unregistering turns any later Dispose or finalizer call into a
			// no-op.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbAdditionalAudienceImpl() { Dispose(false); }

		/// <inheritdoc />
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <inheritdoc />
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		// Accessors

		/// <inheritdoc />
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				// This getter and the three after it call the database-object native functions.
				// Each returns a string converted by makeString after a successful call.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					// On failure the native error pointer becomes a managed exception, and the
					// partly filled c_val is discarded.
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
				// The named-object calls fill a String_Struct that is converted to a managed
				// string only on success.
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
				// The string id is returned as the unsigned value from the native call, unchanged.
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
				// The native object type is written directly into the MCDObjectType enum and
				// returned without translation.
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
	}  // DtsDbAdditionalAudienceImpl


}  // namespace Calrito.Dts
