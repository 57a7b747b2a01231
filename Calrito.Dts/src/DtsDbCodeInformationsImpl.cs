/*
 * Adapts a native DTS collection of code informations to managed access by index, by name, as a
 * list, as an array or by enumeration. The wrapper is registered with DTS_ObjectMapper under its
 * handle on construction, and unregistered at most once by Dispose or the finalizer. Item lookups
 * receive a native handle and type code and turn them into a wrapper through
 * DTS_ObjectMapper.createObject. Bulk helpers and the enumerator are built on Count and
 * GetItemByIndex, each of which is a fresh native call.
 */
namespace Calrito.Dts
{
	using System;
	using System.Collections.Generic;
	using System.Collections;


	/// <summary>
	/// Implementation of the PDU  DbCodeInformations.
	/// </summary>
	internal class DtsDbCodeInformationsImpl : Calrito.Dts.MappedObject, DtsDbCodeInformations
	{
		/// Constructor.
		public DtsDbCodeInformationsImpl(IntPtr handle)
		{
			Handle = handle;
			// The wrapper is registered under the native handle it was given, and the same handle
			// value is used to unregister it.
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
			// A zeroed handle means the entry is already gone, so repeated disposal does nothing.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbCodeInformationsImpl() { Dispose(false); }

		/// <inheritdoc />
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <inheritdoc />
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		// Accessors

		/// <inheritdoc />
		public MCDDbCodeInformation GetItemByIndex(uint uIndex)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct c_val = new ObjectInfo_Struct();
			// The native side alone decides whether uIndex is valid. Any error it reports is
			// thrown as an exception.
			IntPtr c_err = CSWrap.CSNIDTS_DtsDbCodeInformations_getItemByIndex(Handle, uIndex, out c_val);

			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
			}

			// If the wrapper created from m_type is not a DtsDbCodeInformation, the as cast
			// returns null.
			return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsDbCodeInformation;
		}

		/// <inheritdoc />
		public MCDDbCodeInformation GetItemByName(string name)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct c_val = new ObjectInfo_Struct();
			// The name goes to the native collection as given, with no managed-side check.
			IntPtr c_err = CSWrap.CSNIDTS_DtsDbCodeInformations_getItemByName(Handle, name, out c_val);

			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
			}

			return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsDbCodeInformation;
		}

		/// <inheritdoc />
		public uint Count
		{
			get
			{
				GC.KeepAlive(this);

				uint c_val;
				IntPtr c_err = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				return c_val;
			}
		}

		/// <inheritdoc />
		public MCDObject GetObjectItemByIndex(uint index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct c_val = new ObjectInfo_Struct();
			IntPtr c_err = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out c_val);

			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
			}

			// This uses the generic collection lookup and casts the result only to DtsObject.
			return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsObject;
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

		public List<MCDDbCodeInformation> ToList()
		{
			List<MCDDbCodeInformation> list = new List<MCDDbCodeInformation>();
			// The loop re-reads Count natively on every test. For n items that is n+1 count calls
			// and n item calls.
			for (uint i = 0; i < Count; i++)
			{
				list.Add(GetItemByIndex(i));
			}
			return list;
		}

		public MCDDbCodeInformation[] ToArray()
		{
			// The array is sized from a single Count read, and the loop bound is read again on
			// each iteration.
			MCDDbCodeInformation[] list = new MCDDbCodeInformation[Count];
			for (uint i = 0; i < Count; i++)
			{
				list[i] = GetItemByIndex(i);
			}
			return list;
		}

		public IEnumerator GetEnumerator()
		{
			return new DtsDbCodeInformationsEnumerator(this);
		}

		/// <summary>
		/// The enumerator keeps only the collection and an index that starts at -1. Current builds
		/// a new wrapper on each read.
		/// </summary>
		private class DtsDbCodeInformationsEnumerator : IEnumerator
		{
			private DtsDbCodeInformationsImpl m_classList = null;
			private int m_index = -1;
			public DtsDbCodeInformationsEnumerator(DtsDbCodeInformationsImpl classList)
			{
				this.m_classList = classList;
				this.m_index = -1;
			}
			public void Reset() { this.m_index = -1; }

			public object Current
			{
				get
				{
					return this.m_classList.GetItemByIndex((uint)this.m_index);
				}
			}

			public bool MoveNext()
			{
				this.m_index++;

				// The int index is compared as a long with the uint Count. With an empty
				// collection, the first MoveNext moves to 0 and returns false.
				if (this.m_index >= this.m_classList.Count)
				{
					return false;
				}

				return true;
			}
		}
	}  // DtsDbCodeInformationsImpl


}  // namespace Calrito.Dts
