/*
 * Wraps a native DTS handle as a managed data-id item and reads every property through CSWrap
 * functions called with that handle. The constructor stores the handle and registers the wrapper
 * with DTS_ObjectMapper under it. Dispose or the finalizer removes that entry once and zeroes the
 * handle. Each getter runs the same steps: call the native function with Handle and an out value,
 * turn a nonzero error pointer into an exception, then return the value as is, as a string, or as
 * a wrapper built from a returned handle and type. The item-specific getters call the
 * configuration-item native functions.
 */
namespace Calrito.Dts
{
	using System;
	using System.ComponentModel;


	/// <summary>
	/// Implementation of the PDU  DataIdItem.
	/// </summary>
	internal class DtsDataIdItemImpl : Calrito.Dts.MappedObject, DtsDataIdItem
	{
		/// Constructor.
		public DtsDataIdItemImpl(IntPtr handle)
		{
			Handle = handle;
			// The mapper entry is keyed by the handle just stored. Dispose removes the entry under
			// the same Handle value, so Handle must not be changed in between.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <inheritdoc />
		public void Dispose()
		{
			Dispose(true);
			// Dispose has already unregistered the handle, so the finalizer has nothing left to do
			// and is suppressed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Kernel of IDisposable interface.
		/// </summary>
		/// <param name="disposing"> boolean, true if managed and unmenagend ressouces have to be deleted, false if only unmanaged resources have to be deleted. </param>
		protected virtual void Dispose(Boolean disposing)
		{
			// Dispose zeroes Handle after unregistering it, so a second Dispose, or a finalizer
			// running after Dispose, does nothing here. Both disposing values take this same path.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDataIdItemImpl() { Dispose(false); }

		/// <inheritdoc />
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <inheritdoc />
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		// Accessors

		/// <inheritdoc />
		public MCDDbConfigurationItem DbObject
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct c_val = new ObjectInfo_Struct();
				// The native call fills c_val with a result handle and type code. Its return value
				// is an error object pointer, where zero means success.
				IntPtr c_err = CSWrap.CSNIDTS_DtsConfigurationItem_getDbObject(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					// createException builds the exception from the native error pointer, so a
					// failed call always throws instead of returning c_val.
					throw DTS_ObjectMapper.createException(c_err);
				}

				// createObject chooses the wrapper from m_type. The as cast yields null when that
				// wrapper is not a DtsDbConfigurationItem, and does not throw.
				return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsDbConfigurationItem;
			}
		}

		/// <inheritdoc />
		public MCDValue ItemValue
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct c_val = new ObjectInfo_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsConfigurationItem_getItemValue(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsValue;
			}
		}

		/// <inheritdoc />
		public bool HasError
		{
			get
			{
				GC.KeepAlive(this);

				bool c_val;
				IntPtr c_err = CSWrap.CSNIDTS_DtsConfigurationItem_hasError(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				// The flag is returned exactly as the native call wrote it, with no managed
				// conversion.
				return c_val;
			}
		}

		/// <inheritdoc />
		public MCDError Error
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct c_val = new ObjectInfo_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsConfigurationItem_getError(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsError;
			}
		}

		/// <inheritdoc />
		public string Description
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct c_val = new String_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				// makeString turns the native string structure filled by the call into a managed
				// string.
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
	}  // DtsDataIdItemImpl


}  // namespace Calrito.Dts
