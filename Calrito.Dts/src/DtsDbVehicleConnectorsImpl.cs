/*
 * Presents a native collection of vehicle connectors as a managed, enumerable collection that
 * holds no item data of its own. Lookups by index or name, the Names list and Count all go
 * straight to CSWrap native functions. A non-zero returned error handle is turned into an
 * exception by DTS_ObjectMapper. The private enumerator, ToList and ToArray walk the collection
 * through Count and GetItemByIndex, so every step costs native calls. Each item is a connector
 * wrapper, which in turn exposes its own pin collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Calrito.Dts
{
	/// <summary>
	/// Safe implementation stub of interface DtsDbVehicleConnectors
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposable",
		Justification = "Object was registered / unregistered in the DTS_ObjectMapper")]
	internal class DtsDbVehicleConnectorsImpl : MappedObject, DtsDbVehicleConnectors
	{
		/// <summary>
		/// Walks the connector collection by position. It stores only an index and the collection,
		/// and it reads each count and item on demand.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
			Justification = "Ownership of IEnumerator is with class loop")]
		private class DtsDbVehicleConnectorsEnumerator : IEnumerator
		{
			#region Construction

			/// <summary>
			/// ctor
			/// </summary>
			/// <param name="classList"></param>
			public DtsDbVehicleConnectorsEnumerator(DtsDbVehicleConnectorsImpl classList)
			{
				// The collection reference is kept so that Count and GetItemByIndex can be called
				// on it.
				m_classList = classList;
				// A position of -1 means "before the first item"; MoveNext then moves it to 0.
				m_index = -1;
			}

			#endregion

			#region methods

			/// <summary>
			/// <see cref="IEnumerator.Reset"/>
			/// </summary>
			public void Reset()
			{
				// Resets to the starting position. The next MoveNext yields index 0 again.
				m_index = -1;
			}
			#endregion

			#region properties

			/// <summary>
			/// <see cref="IEnumerator.Current"/>
			/// </summary>
			public object Current
			{
				get
				{
					// Every access makes a native lookup. Reading Current twice fetches the
					// connector twice.
					return m_classList.GetItemByIndex((uint)m_index);
				}
			}

			#endregion

			/// <summary>
			/// <see cref="IEnumerator.MoveNext"/>
			/// </summary>
			public bool MoveNext()
			{
				// move to next index
				m_index++;

				// The int-to-uint comparison is done as long, so the starting value -1 compares
				// correctly. For an empty collection the first MoveNext already returns false.
				if (m_index >= m_classList.Count)
					return false;

				return true;
			}

			#region fields

			/// <summary>
			/// current index
			/// </summary>
			private int m_index;

			/// <summary>
			/// class which needs to be enumerated
			/// </summary>
			private DtsDbVehicleConnectorsImpl m_classList;
			#endregion
		}

		#region Fields

		/// <summary>
		/// Handle of the native connector collection. Zero means unset or released.
		/// </summary>
		[Bindable(false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		#endregion

		#region Construction & Destruction

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="handle"></param>
		public DtsDbVehicleConnectorsImpl(IntPtr handle)
		{
			// Registration and unregistration both use this handle, so it is stored first.
			Handle = handle;

			// register object in global register list
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// <see cref="IDisposable"/>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Actual dispose method
		/// </summary>
		/// <param name="disposing">true if explicite called, else false</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only a live handle is unregistered. Afterwards it is zeroed, so a repeated call does
			// nothing.
			if (Handle != IntPtr.Zero)
			{
				// unregister object
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// finalizer
		/// </summary>
		~DtsDbVehicleConnectorsImpl()
		{
			// Cleanup for wrappers that were never disposed explicitly.
			Dispose(false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// dts object handle
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				return this.m_dtsHandle;
			}

			set
			{
				this.m_dtsHandle = value;
			}
		}

		#endregion

		/// <summary>
		/// <see cref="DtsDbVehicleConnectors.GetItemByIndex"/>
		/// </summary>
		public MCDDbVehicleConnector GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

			// Looks up a connector by zero-based position. The native side writes its handle and
			// type into returnObjectInfo.
			IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnectors_getItemByIndex(Handle, index, out returnObjectInfo);

			if (errorHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorHandle);
			}

			// Wraps the returned handle. The as-cast gives null if the wrapper is not a
			// DtsDbVehicleConnector.
			return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnector;
		}

		/// <summary>
		/// <see cref="DtsDbVehicleConnectors.GetItemByName"/>
		/// </summary>
		public MCDDbVehicleConnector GetItemByName(string name)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

			// The connector is chosen by name instead of by position. Errors follow the same
			// non-zero handle rule.
			IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnectors_getItemByName(Handle, name, out returnObjectInfo);

			if (errorHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorHandle);
			}

			return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnector;
		}

		#region properties

		/// <summary>
		/// <see cref="DtsNamedCollection.Names"/>
		/// </summary>
		public string[] Names
		{
			get
			{
				GC.KeepAlive(this);

				StringArray_Struct returnValue = new StringArray_Struct();

				// All connector names arrive in one native string-array structure.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.ToStringArray();
			}
		}

		/// <summary>
		/// <see cref="DtsCollection.Count"/>
		/// </summary>
		public uint Count
		{
			get
			{
				GC.KeepAlive(this);

				uint returnValue;

				// Each read asks the native layer again, so Count always reflects the current
				// native state.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue;
			}
		}

		/// <summary>
		/// <see cref="DtsCollection.GetObjectItemByIndex"/>
		/// </summary>
		public MCDObject GetObjectItemByIndex(uint index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

			// Generic base-collection access. It returns the item as DtsObject rather than as a
			// connector.
			IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out returnObjectInfo);

			if (errorHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorHandle);
			}

			return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsObject;
		}

		/// <summary>
		/// <see cref="MCDObject.ObjectType"/>
		/// </summary>
		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);

				MCDObjectType returnValue;

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue;
			}
		}

		/// <summary>
		/// <see cref="MCDObject.ObjectID"/>
		/// </summary>
		public uint ObjectID
		{
			get
			{
				GC.KeepAlive(this);

				uint returnValue;

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue;
			}
		}
		#endregion

		#region generic methods

		/// <summary>
		/// <see cref="List&lt;MCDDbVehicleConnector&gt;"/>
		/// </summary>
		public List<MCDDbVehicleConnector> ToList()
		{
			List<MCDDbVehicleConnector> returnValue = new List<MCDDbVehicleConnector>();

			// Count is evaluated before each pass. With two connectors, indexes 0 and 1 are
			// fetched and the loop ends at 2.
			for (uint i = 0; i < Count; ++i)
			{
				returnValue.Add(this.GetItemByIndex(i));
			}

			return returnValue;
		}

		/// <summary>
		/// <see cref="List&lt;MCDDbVehicleConnector&gt;"/>
		/// </summary>
		public MCDDbVehicleConnector[] ToArray()
		{
			// Sized once from Count. The loop below reads Count again on every pass.
			MCDDbVehicleConnector[] returnValue = new MCDDbVehicleConnector[Count];

			for (uint i = 0; i < Count; ++i)
			{
				returnValue[i] = this.GetItemByIndex(i);
			}

			return returnValue;
		}

		#endregion

		/// <summary>
		/// <see cref="IEnumerator"/>
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Returns a fresh enumerator, so every foreach starts from the beginning.
			return new DtsDbVehicleConnectorsEnumerator(this);
		}
	}
}
