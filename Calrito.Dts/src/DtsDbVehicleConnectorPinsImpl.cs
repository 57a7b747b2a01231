/*
 * Presents a native collection of vehicle-connector pins as a managed, enumerable collection
 * without caching any items. Count, Names and every item are fetched from the native layer on each
 * access through the same error-handle convention used by the other wrappers. Items can be looked
 * up by index or by name, and each lookup returns a wrapper built by DTS_ObjectMapper. The nested
 * enumerator, ToList and ToArray are all built on Count and GetItemByIndex, so each step of an
 * enumeration makes native calls. The collection registers and unregisters itself with
 * DTS_ObjectMapper like a single object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Calrito.Dts
{
	/// <summary>
	/// Safe implementation stub of interface DtsDbVehicleConnectorPins
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposable",
		Justification = "Object was registered / unregistered in the DTS_ObjectMapper")]
	internal class DtsDbVehicleConnectorPinsImpl : MappedObject, DtsDbVehicleConnectorPins
	{
		/// <summary>
		/// Index-based enumerator over the owning collection. It keeps only a position and a
		/// reference to the collection, and it asks the collection for every count and item.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
			Justification = "Ownership of IEnumerator is with class loop")]
		private class DtsDbVehicleConnectorPinsEnumerator : IEnumerator
		{
			#region Construction

			/// <summary>
			/// ctor
			/// </summary>
			/// <param name="classList"></param>
			public DtsDbVehicleConnectorPinsEnumerator(DtsDbVehicleConnectorPinsImpl classList)
			{
				// The enumerator keeps the collection alive for as long as it is in use.
				m_classList = classList;
				// Starting at -1 lets the first MoveNext land on index 0.
				m_index = -1;
			}

			#endregion

			#region methods

			/// <summary>
			/// <see cref="IEnumerator.Reset"/>
			/// </summary>
			public void Reset()
			{
				// Returns to the position before the first item, so the next MoveNext starts again
				// at 0.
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
					// Fetches the item from the native layer on every read; nothing is stored.
					// Before the first MoveNext, m_index is -1, which the unchecked cast turns
					// into 4294967295.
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

				// The int and uint operands are compared as long, so -1 never wraps. Count is
				// re-read on each step. With Count 2, the calls return true at indexes 0 and 1 and
				// false at 2.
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
			private DtsDbVehicleConnectorPinsImpl m_classList;
			#endregion
		}

		#region Fields

		/// <summary>
		/// Native handle of the collection. IntPtr.Zero means none is held.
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
		public DtsDbVehicleConnectorPinsImpl(IntPtr handle)
		{
			// Must be set before registration, which is keyed by this handle.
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
			// The guard makes Dispose and the finalizer safe to run in any order.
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
		~DtsDbVehicleConnectorPinsImpl()
		{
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
		/// <see cref="DtsDbVehicleConnectorPins.GetItemByIndex"/>
		/// </summary>
		public MCDDbVehicleConnectorPin GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

			// Passes the zero-based index to the native collection, which fills returnObjectInfo
			// with the pin's handle and type.
			IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnectorPins_getItemByIndex(Handle, index, out returnObjectInfo);

			if (errorHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorHandle);
			}

			return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnectorPin;
		}

		/// <summary>
		/// <see cref="DtsDbVehicleConnectorPins.GetItemByName"/>
		/// </summary>
		public MCDDbVehicleConnectorPin GetItemByName(string name)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

			// Same as GetItemByIndex, but the pin is selected by its name string.
			IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnectorPins_getItemByName(Handle, name, out returnObjectInfo);

			if (errorHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorHandle);
			}

			return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnectorPin;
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

				// Reads every item name as one native string array, which ToStringArray converts
				// to a managed array.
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

				// Count is not cached. Each read costs a native call, which matters for the loops
				// below.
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

			// Untyped item access through the base collection entry point. The result is cast to
			// DtsObject instead of a pin type.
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
		/// <see cref="List&lt;MCDDbVehicleConnectorPin&gt;"/>
		/// </summary>
		public List<MCDDbVehicleConnectorPin> ToList()
		{
			List<MCDDbVehicleConnectorPin> returnValue = new List<MCDDbVehicleConnectorPin>();

			// The condition re-reads Count on every pass. With Count 3, pins 0, 1 and 2 are added.
			// With Count 0, an empty list is returned.
			for (uint i = 0; i < Count; ++i)
			{
				returnValue.Add(this.GetItemByIndex(i));
			}

			return returnValue;
		}

		/// <summary>
		/// <see cref="List&lt;MCDDbVehicleConnectorPin&gt;"/>
		/// </summary>
		public MCDDbVehicleConnectorPin[] ToArray()
		{
			// The array length comes from one read of Count. The loop below reads Count again on
			// every pass.
			MCDDbVehicleConnectorPin[] returnValue = new MCDDbVehicleConnectorPin[Count];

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
			// Each call creates a new enumerator at position -1, so separate loops do not share a
			// position.
			return new DtsDbVehicleConnectorPinsEnumerator(this);
		}
	}
}
