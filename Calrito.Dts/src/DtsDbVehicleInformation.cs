/*
 * Wraps one native vehicle-information database object and serves as the entry point to the
 * related database collections. Its navigation getters return, through DTS_ObjectMapper, the
 * object's logical links, its physical vehicle links or interfaces, and its vehicle connectors.
 * Each connector then leads to its pins. The other getters read the naming and identity data that
 * every database wrapper exposes. Every getter calls a CSWrap function with Handle and throws the
 * exception DTS_ObjectMapper builds when the returned error handle is non-zero. Construction
 * registers the wrapper with DTS_ObjectMapper, and Dispose or the finalizer unregisters it once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Calrito.Dts
{
	/// <summary>
	/// Safe implementation stub of interface DtsDbVehicleInformation
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposable",
		Justification = "Object was registered / unregistered in the DTS_ObjectMapper")]
	internal class DtsDbVehicleInformationImpl : MappedObject, DtsDbVehicleInformation
	{
		#region Fields

		/// <summary>
		/// Native handle for this vehicle information object. IntPtr.Zero means no native object is
		/// attached.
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
		public DtsDbVehicleInformationImpl(IntPtr handle)
		{
			// The value is needed by registerObject on the next step and by unregisterObject in
			// Dispose.
			Handle = handle;

			// register object in global register list
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// <see cref="IDisposable"/>
		/// </summary>
		public void Dispose()
		{
			// Performs the one-time unregistration shared with the finalizer.
			Dispose(true);
			// Keeps the finalizer from running after explicit disposal, when there is nothing left
			// to release.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Actual dispose method
		/// </summary>
		/// <param name="disposing">true if explicite called, else false</param>
		protected virtual void Dispose(bool disposing)
		{
			// Skips the work when the handle is already zero. This covers a second Dispose and a
			// finalizer run after Dispose.
			if (Handle != IntPtr.Zero)
			{
				// unregister object
				DTS_ObjectMapper.unregisterObject(Handle);
				// Clearing the handle is what makes later Dispose calls no-ops.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// finalizer
		/// </summary>
		~DtsDbVehicleInformationImpl()
		{
			// Used only when the wrapper was dropped without Dispose. It does the same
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
		/// <see cref="MCDDbVehicleInformation.DbLogicalLinks"/>
		/// </summary>
		public MCDDbLogicalLinks DbLogicalLinks
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

				// Returns the logical-link collection for this vehicle information as a
				// handle/type pair.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleInformation_getDbLogicalLinks(Handle, out returnObjectInfo);

				// Zero means success. Otherwise the error handle becomes an exception and
				// returnObjectInfo is never used.
				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// The as-cast yields null if the created wrapper is not a DtsDbLogicalLinks.
				return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbLogicalLinks;
			}
		}
		/// <summary>
		/// <see cref="MCDDbVehicleInformation.DbPhysicalVehicleLinkOrInterfaces"/>
		/// </summary>
		public MCDDbPhysicalVehicleLinkOrInterfaces DbPhysicalVehicleLinkOrInterfaces
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

				// Fetches the physical vehicle link or interface collection in the same
				// handle/type form.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleInformation_getDbPhysicalVehicleLinkOrInterfaces(Handle, out returnObjectInfo);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// Cast to DtsDbPhysicalVehicleLinkOrInterfaces; a mismatched wrapper gives null.
				return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbPhysicalVehicleLinkOrInterfaces;
			}
		}
		/// <summary>
		/// <see cref="MCDDbVehicleInformation.DbVehicleConnectors"/>
		/// </summary>
		public MCDDbVehicleConnectors DbVehicleConnectors
		{
			get
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct returnObjectInfo = new ObjectInfo_Struct();

				// Fetches the vehicle connector collection. Its result is cast to
				// DtsDbVehicleConnectors, the interface DtsDbVehicleConnectorsImpl implements.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbVehicleInformation_getDbVehicleConnectors(Handle, out returnObjectInfo);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				return DTS_ObjectMapper.createObject(returnObjectInfo.m_handle, returnObjectInfo.m_type) as DtsDbVehicleConnectors;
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

				// Read through the shared DtsDbObject function, which takes any database object's
				// handle.
				IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out returnValue);

				if (errorHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorHandle);
				}

				// Turns the native string structure into a managed string.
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

				// Named-object text fields use the DtsNamedObject entry points.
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

				// StringID comes back as a plain uint through the out parameter.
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

				// ObjectType is read through the base DtsObject function and checked like every
				// other getter.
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

				// ObjectID also comes from the base DtsObject entry point.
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
