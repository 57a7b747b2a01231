namespace Calrito.Dts
{
	using System;


	/// <summary>
	/// Implementation of the PDU  DatatypeCollection.
	/// </summary>
	internal class DtsDatatypeCollectionImpl : Calrito.Dts.MappedObject, DtsDatatypeCollection
	{
		/// Constructor.
		public DtsDatatypeCollectionImpl(IntPtr handle)
		{
			// Register only after Handle is assigned, so the mapper stores the real native handle.
			Handle = handle;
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
			// The zero check makes repeated Dispose calls, and a finalizer run after them, do
			// nothing.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDatatypeCollectionImpl() { Dispose(false); }

		/// <inheritdoc />
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <inheritdoc />
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		// Accessors

		/// <inheritdoc />
		public uint Count
		{
			get
			{
				GC.KeepAlive(this);

				uint c_val;
				// The count comes from the datatype-collection entry point, not the generic
				// collection one the other collections use.
				IntPtr c_err = CSWrap.CSNIDTS_DtsDatatypeCollection_getCount(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}

		// Methods

		/// <inheritdoc />
		public void RemoveAll()
		{
			GC.KeepAlive(this);

			// This class holds no managed copy of the items, so the native call is the only state
			// that changes.
			IntPtr c_err = CSWrap.CSNIDTS_DtsDatatypeCollection_removeAll(Handle);
			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
			}
		}


		/// <inheritdoc />
		public void RemoveByIndex(uint index)
		{
			GC.KeepAlive(this);

			// The index is passed on with no range check here. Any native failure is raised as an
			// exception.
			IntPtr c_err = CSWrap.CSNIDTS_DtsDatatypeCollection_removeByIndex(Handle, index);
			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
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
	}  // DtsDatatypeCollectionImpl


}  // namespace Calrito.Dts
