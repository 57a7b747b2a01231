/*
 * Wraps a native DTS collection of additional audiences and gives indexed, named, list, array and
 * enumerator access to its items. The constructor registers the wrapper with DTS_ObjectMapper by
 * handle, and Dispose or the finalizer unregisters it once. Lookups ask the native side for an
 * item handle and type, and DTS_ObjectMapper.createObject turns that into a wrapper. ToList,
 * ToArray and the nested enumerator rely on Count and GetItemByIndex, so they query the native
 * collection again on every step. A nonzero error pointer from any native call becomes an
 * exception.
 */
namespace Calrito.Dts
{
	using System;
	using System.Collections.Generic;
	using System.Collections;


	/// <summary>
	/// Implementation of the PDU  DbAdditionalAudiences.
	/// </summary>
	internal class DtsDbAdditionalAudiencesImpl : Calrito.Dts.MappedObject, DtsDbAdditionalAudiences
	{
		/// Constructor.
		public DtsDbAdditionalAudiencesImpl(IntPtr handle)
		{
			Handle = handle;
			// Registering by handle ties this wrapper to the native collection until Dispose
			// unregisters the same handle.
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
			// The zero check keeps unregistration to a single time even if Dispose and the
			// finalizer both run.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbAdditionalAudiencesImpl() { Dispose(false); }

		/// <inheritdoc />
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <inheritdoc />
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		// Accessors

		/// <inheritdoc />
		public MCDDbAdditionalAudience GetItemByIndex(uint uIndex)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct c_val = new ObjectInfo_Struct();
			// The index goes to the native side unchecked. An out-of-range index surfaces only as
			// whatever error the native call reports.
			IntPtr c_err = CSWrap.CSNIDTS_DtsDbAdditionalAudiences_getItemByIndex(Handle, uIndex, out c_val);

			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
			}

			// The as cast yields null if the wrapper created from m_type is not a
			// DtsDbAdditionalAudience.
			return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsDbAdditionalAudience;
		}

		/// <inheritdoc />
		public MCDDbAdditionalAudience GetItemByName(string name)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct c_val = new ObjectInfo_Struct();
			// The name string is passed straight to the native lookup, and any failure comes back
			// as an exception.
			IntPtr c_err = CSWrap.CSNIDTS_DtsDbAdditionalAudiences_getItemByName(Handle, name, out c_val);

			if (c_err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(c_err);
			}

			return DTS_ObjectMapper.createObject(c_val.m_handle, c_val.m_type) as DtsDbAdditionalAudience;
		}

		/// <inheritdoc />
		public string[] Names
		{
			get
			{
				GC.KeepAlive(this);

				StringArray_Struct c_val = new StringArray_Struct();
				IntPtr c_err = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out c_val);

				if (c_err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(c_err);
				}

				// ToStringArray copies the native string array into a managed string[].
				return c_val.ToStringArray();
			}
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

			// Unlike GetItemByIndex, this uses the generic collection function and casts only to
			// DtsObject.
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

		public List<MCDDbAdditionalAudience> ToList()
		{
			List<MCDDbAdditionalAudience> list = new List<MCDDbAdditionalAudience>();
			// Count is a native call evaluated on every loop test. For three items this makes four
			// Count calls and three GetItemByIndex calls.
			for (uint i = 0; i < Count; i++)
			{
				list.Add(GetItemByIndex(i));
			}
			return list;
		}

		public MCDDbAdditionalAudience[] ToArray()
		{
			// The array length comes from one Count read, while the loop bound reads Count again
			// on each pass.
			MCDDbAdditionalAudience[] list = new MCDDbAdditionalAudience[Count];
			for (uint i = 0; i < Count; i++)
			{
				list[i] = GetItemByIndex(i);
			}
			return list;
		}

		public IEnumerator GetEnumerator()
		{
			return new DtsDbAdditionalAudiencesEnumerator(this);
		}

		/// <summary>
		/// The enumerator holds only an index and the collection. Every Current read fetches a new
		/// wrapper through GetItemByIndex.
		/// </summary>
		private class DtsDbAdditionalAudiencesEnumerator : IEnumerator
		{
			private DtsDbAdditionalAudiencesImpl m_classList = null;
			private int m_index = -1;
			public DtsDbAdditionalAudiencesEnumerator(DtsDbAdditionalAudiencesImpl classList)
			{
				this.m_classList = classList;
				this.m_index = -1;
			}
			/// <summary>
			/// Reset puts the index back to -1, so the next MoveNext lands on item 0.
			/// </summary>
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

				// The int index and uint Count are compared as long. With Count 2, MoveNext
				// returns true for indices 0 and 1, then false at 2.
				if (this.m_index >= this.m_classList.Count)
				{
					return false;
				}

				return true;
			}
		}
	}  // DtsDbAdditionalAudiencesImpl


}  // namespace Calrito.Dts
