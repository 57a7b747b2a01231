using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
	/// <summary> 
	/// Implemenation for DtsDbFunctionNode objects. 
	/// </summary> 
	internal class DtsDbFunctionNodeImpl : MappedObject, DtsDbFunctionNode
	{
		/// <summary>
		/// This one handle is passed to entry points of several levels: function node, base
		/// function node, database object, named object and object. A single native object backs
		/// all of them.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		public DtsDbFunctionNodeImpl(IntPtr handle)
		{
			this.Handle = handle;
			// Registration lets the mapper find this wrapper by its handle. Only Dispose or the
			// finalizer removes the entry.
			DTS_ObjectMapper.registerObject(this.Handle, this);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Zeroing the handle makes repeated Dispose calls, and the finalizer after Dispose, do
			// nothing. Only the mapper entry is removed; no native call is made from this class.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(this.Handle);
				Handle = IntPtr.Zero;
			}
		}

		~DtsDbFunctionNodeImpl()
		{
			// This runs only when Dispose was never called. It removes the mapper entry once the
			// wrapper has been collected.
			this.Dispose(false);
		}


		/// <summary>
		/// Internal Handle.
		/// </summary>
		public IntPtr Handle
		{
			// Assigning the handle directly does not register it with the mapper, unlike the
			// constructor.
			set { m_dtsHandle = value; }
			get { return m_dtsHandle; }
		}

		/// <summary> 
		/// Function Nodes in the Function Node. 
		/// </summary> 
		/// <returns>Function Nodes.</returns>
		public MCDDbFunctionNodes DbFunctionNodes
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				// Each read makes a new native call and asks the mapper for a wrapper. None of
				// these properties caches its result.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNode_getDbFunctionNodes(this.Handle, out outvar);

				// On a non-zero error handle, outvar is ignored and the exception built by the
				// mapper is thrown.
				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				// The as cast returns null, not an exception, if the mapper yields an object of
				// another type.
				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionNodes;
			}
		}

		/// <summary> 
		/// Special Data Group in the Function Node. 
		/// </summary> 
		/// <returns>Special Data Group. </returns>
		public MCDDbSpecialDataGroups DbSDGs
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNode_getDbSDGs(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbSpecialDataGroups;
			}
		}

		/// <summary> 
		/// List of all enabled additional Audiences. 
		/// </summary> 
		/// <returns>List of additional Audiences.</returns>
		public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				// Enabled and disabled audiences come from two separate native calls, each
				// returning its own collection.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNode_getDbEnabledAdditionalAudiences(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbAdditionalAudiences;
			}
		}

		/// <summary> 
		/// List of all disabled additional audiences. 
		/// </summary> 
		/// <returns>List of additional audiences.</returns>
		public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNode_getDbDisabledAdditionalAudiences(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbAdditionalAudiences;
			}
		}

		/// <summary> 
		/// Component Connectors in the Function Node. 
		/// </summary> 
		/// <returns>Component Connectors.</returns>
		public MCDDbComponentConnectors DbComponentConnectors
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				// From here through DbMultipleEcuJobs, the getters use base-function-node entry
				// points on the same handle.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbBaseFunctionNode_getDbComponentConnectors(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbComponentConnectors;
			}
		}

		/// <summary> 
		/// Input Parameters. 
		/// </summary> 
		/// <returns>Input Parameters.</returns>
		public MCDDbFunctionInParameters DbFunctionInParams
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbBaseFunctionNode_getDbFunctionInParams(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionInParameters;
			}
		}

		/// <summary> 
		/// Output Parameters. 
		/// </summary> 
		/// <returns>Output Parameters.</returns>
		public MCDDbFunctionOutParameters DbFunctionOutParams
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbBaseFunctionNode_getDbFunctionOutParams(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionOutParameters;
			}
		}

		/// <summary> 
		/// Version of the Function Node. 
		/// </summary> 
		/// <returns>Version.</returns>
		public MCDVersion Version
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbBaseFunctionNode_getVersion(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsVersion;
			}
		}

		/// <summary> 
		/// Audience state for Function Nodes. 
		/// </summary> 
		/// <returns>Audience state.</returns>
		public MCDAudience AudienceState
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbBaseFunctionNode_getAudienceState(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsAudience;
			}
		}

		/// <summary> 
		/// Multiple ECU Jobs of the Function Node. 
		/// </summary> 
		/// <returns>List of jobs. </returns>
		public MCDDbJobs DbMultipleEcuJobs
		{
			get 
			{
				GC.KeepAlive(this);

				ObjectInfo_Struct outvar = new ObjectInfo_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbBaseFunctionNode_getDbMultipleEcuJobs(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbJobs;
			}
		}

		/// <summary> 
		/// Returns an unique identifier for the LongName. Only needed for database generation. 
		/// </summary> 
		/// <returns>Long Name ID. </returns>
		public String LongNameID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				// The identifier strings come from the database-object level. LongNameID is a
				// separate value from LongName, which is read at the named-object level.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				// The returned String_Struct is converted again on every read of the property.
				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns an unique identifier for the Description. Only needed for database generation. 
		/// </summary> 
		/// <returns>Description ID. </returns>
		public String DescriptionID
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns an unique identifier. 
		/// </summary> 
		/// <returns>Unique Object Identifier. </returns>
		public String UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns the file where this object was loaded from. 
		/// </summary> 
		/// <returns>Database File. </returns>
		public String DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns the Description string of an named object. 
		/// </summary> 
		/// <returns>Description. </returns>
		public String Description
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				// Description, ShortName, LongName and StringID all use the named-object entry
				// points on this handle.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out outvar);
				
				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}
			
				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns the ShortName string of an named object. 
		/// </summary> 
		/// <returns>Short Name. </returns>
		public String ShortName
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns the LongName string of an named object. 
		/// </summary> 
		/// <returns>LongName. </returns>
		public String LongName
		{
			get
			{
				GC.KeepAlive(this);

				String_Struct outvar = new String_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar.makeString();
			}
		}

		/// <summary> 
		/// Returns the StringID. 
		/// </summary> 
		/// <returns>String ID.</returns>
		public System.UInt32 StringID
		{
			get
			{
				GC.KeepAlive(this);

				System.UInt32 outvar;

				// StringID is a number, not text.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar;
			}
		}

		/// <summary> 
		/// Gets the Object Type. 
		/// </summary> 
		/// <returns>Object Type. </returns>
		public MCDObjectType ObjectType 
		{
			get
			{
				GC.KeepAlive(this);

				MCDObjectType outvar;

				// ObjectType and ObjectID use the generic object entry points shared by every
				// wrapper here.
				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar;
			}
		}

		/// <summary> 
		/// Gets the Object ID of the object. 
		/// </summary> 
		/// <returns>Object ID.</returns>
		public System.UInt32 ObjectID
		{
			get
			{
				GC.KeepAlive(this);

				System.UInt32 outvar;

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar; 
			}
		}
	}
}
