/*
 * Wraps one native vehicle-connector database object, identified by an IntPtr handle, as a managed
 * object. The object registers itself with DTS_ObjectMapper when it is built and unregisters when
 * it is disposed or finalized. Every getter works the same way: it calls a CSWrap native function
 * with Handle and checks the returned error handle. A non-zero error handle becomes an exception
 * built by DTS_ObjectMapper; otherwise the out value is converted and returned. Object-valued
 * results arrive as a handle plus type, and DTS_ObjectMapper turns that pair into a wrapper.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Calrito.Dts
{
	/// <summary>
	/// Safe implementation stub of interface DtsDbVehicleConnector
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposable",
		Justification = "Object was registered / unregistered in the DTS_ObjectMapper")]
	internal class DtsDbVehicleConnectorImpl : MappedObject, DtsDbVehicleConnector
	{
		#region Fields

		/// <summary>
		/// Native object handle. IntPtr.Zero means no object is held, either before the constructor
		/// runs or after Dispose. The three attributes hide the field from data binding, property
		/// grids and editor member lists.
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
		public DtsDbVehicleConnectorImpl(IntPtr handle)
		{
			// The registration call and the later unregisterObject call both use this value, so it
			// must be assigned first.
			Handle = handle;

			// register object in global register list
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// <see cref="IDisposable"/>
		/// </summary>
		public void Dispose()
		{
			// The same cleanup path is used by the finalizer, which passes false instead.
			Dispose(true);
			// After an explicit Dispose the finalizer would only repeat a no-op cleanup, so
			// finalization is suppressed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Actual dispose method
		/// </summary>
		/// <param name="disposing">true if explicite called, else false</param>
		protected virtual void Dispose(bool disposing)
		{
			// The zero check makes repeated calls harmless. The first call unregisters and zeroes
			// Handle, and every later call, including the finalizer's, skips the block. The
			// disposing flag does not change what is done.
			if (Handle != IntPtr.Zero)
			{
				// unregister object
				DTS_ObjectMapper.unregisterObject(Handle);
				// Zeroing marks the wrapper as released. Any getter called after this passes
				// IntPtr.Zero to its native call.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// finalizer
		/// </summary>
		~DtsDbVehicleConnectorImpl()
		{
			// Runs only when Dispose was never called, because Dispose suppresses finalization.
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

		/// <summary>
		/// <see cref="MCDDbVehicleConnector.DbVehicleConnectorPins"/>
		/// </summary>
		public MCDDbVehicleConnectorPins DbVehicleConnectorPins
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

				// Asks the native layer for this connector's pin collection. The result is written
				// into returnObjectInfo as a handle/type pair.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnector_getDbVehicleConnectorPins(Handle, out returnObjectInfo);

				// IntPtr.Zero means success. Any other value identifies a native error, and
				// returnObjectInfo is then left unread.
				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// The as-cast yields null instead of throwing when the created object is not a
				// DtsDbVehicleConnectorPins.
				return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnectorPins;
			}
		}

		/// <summary>
		/// <see cref="MCDDbObject.LongNameID"/>
		/// </summary>
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				// Goes through the general DtsDbObject entry point with this object's handle, not
				// through a connector-specific function.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// makeString turns the native string structure filled by the call into a managed
				// string.
				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDDbObject.DescriptionID"/>
		/// </summary>
		public string DescriptionID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDDbObject.UniqueObjectIdentifier"/>
		/// </summary>
		public string UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDDbObject.DatabaseFile"/>
		/// </summary>
		public string DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDNamedObject.Description"/>
		/// </summary>
		public string Description
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				// Description, ShortName, LongName and StringID are all read through
				// DtsNamedObject entry points.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDNamedObject.ShortName"/>
		/// </summary>
		public string ShortName
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDNamedObject.LongName"/>
		/// </summary>
		public string LongName
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct returnValue = new String_Struct();

				IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue.makeString();
			}
		}

		/// <summary>
		/// <see cref="MCDNamedObject.StringID"/>
		/// </summary>
		public uint StringID
		{
			get
			{
				GC.KeepAlive(this);

				uint returnValue;

				// Scalar results are written straight into the out variable, so no conversion step
				// follows.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue;
			}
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

				// ObjectType and ObjectID come from the base DtsObject entry points, which every
				// wrapper in this namespace calls the same way.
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
	}
}
