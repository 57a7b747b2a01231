/*
 * Wraps one native vehicle-connector-pin database object behind an IntPtr handle. The wrapper is
 * registered with DTS_ObjectMapper on construction and unregistered on Dispose or finalization.
 * Each getter passes Handle to a CSWrap function and turns a non-zero returned error handle into a
 * thrown exception. Otherwise the getter returns the converted out value. Besides the shared
 * naming and identity properties, the class exposes the pin number and a link back to the owning
 * connector, so a connector's pin collection and each pin's DbVehicleConnector lead to each other.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Calrito.Dts
{
	/// <summary>
	/// Safe implementation stub of interface DtsDbVehicleConnectorPin
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposable",
		Justification = "Object was registered / unregistered in the DTS_ObjectMapper")]
	internal class DtsDbVehicleConnectorPinImpl : MappedObject, DtsDbVehicleConnectorPin
	{
		#region Fields

		/// <summary>
		/// Holds the native handle. IntPtr.Zero stands for "nothing held", which is the state
		/// before construction finishes and after Dispose.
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
		public DtsDbVehicleConnectorPinImpl(IntPtr handle)
		{
			// Assigned before registerObject because both registration and unregistration pass
			// this handle.
			Handle = handle;

			// register object in global register list
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// <see cref="IDisposable"/>
		/// </summary>
		public void Dispose()
		{
			// Runs the shared cleanup, then stops the finalizer from running it again.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Actual dispose method
		/// </summary>
		/// <param name="disposing">true if explicite called, else false</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only a non-zero handle is unregistered. This lets Dispose and the finalizer both run
			// without unregistering twice.
			if (Handle != IntPtr.Zero)
			{
				// unregister object
				DTS_ObjectMapper.unregisterObject(Handle);
				// From here on the wrapper holds no handle, and later getters send IntPtr.Zero to
				// the native layer.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// finalizer
		/// </summary>
		~DtsDbVehicleConnectorPinImpl()
		{
			// Reached only if Dispose was skipped. With disposing false it does the same
			// unregistration.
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
		/// <see cref="MCDDbVehicleConnectorPin.DbVehicleConnector"/>
		/// </summary>
		public MCDDbVehicleConnector DbVehicleConnector
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

				// Returns the connector that owns this pin as a handle/type pair in
				// returnObjectInfo.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnectorPin_getDbVehicleConnector(Handle, out returnObjectInfo);

				// A zero error handle signals success. Non-zero means the call failed and the out
				// structure is ignored.
				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// When the created wrapper is not a DtsDbVehicleConnector, the as-cast produces
				// null rather than an exception.
				return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnector;
			}
		}
		/// <summary>
		/// <see cref="MCDDbVehicleConnectorPin.PinNumber"/>
		/// </summary>
		public ushort PinNumber
		{
			get
			{
				GC.KeepAlive(this);

				ushort returnValue;

				// The pin number is read as a 16-bit unsigned value, so it ranges from 0 to 65535.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleConnectorPin_getPinNumber(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return returnValue;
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

				// Database-object properties share one native function per property, keyed only by
				// the handle passed in.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// Converts the native string result into a managed string.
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

				// Named-object text properties are read through DtsNamedObject functions with this
				// pin's handle.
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

				// StringID is a plain uint returned through the out parameter. There is no
				// structure to convert.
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

				// The object type comes from the base DtsObject function, and the error is checked
				// in the same way as for every other getter.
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

				// Like ObjectType, ObjectID uses the base DtsObject entry point.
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
