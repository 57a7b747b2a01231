/*
 * Wraps one native DTS option item, reached through an IntPtr handle, as a managed DtsOptionItem.
 * The constructor stores the handle and registers the wrapper with DTS_ObjectMapper, and Dispose
 * or the finalizer unregisters it and zeroes the handle. Each property passes that handle to a
 * CSWrap native function. A non-zero returned pointer is turned into an exception by
 * DTS_ObjectMapper.createException. Otherwise the out value is returned: numbers and enums
 * directly, strings through String_Struct.makeString, and objects through
 * DTS_ObjectMapper.createObject.
 */
using System;

namespace Calrito.Dts{
/// <summary><para>internal class DtsOptionItemImpl: MappedObject</para><para> interface: DtsOptionItem</para></summary>
    internal class DtsOptionItemImpl:MappedObject,DtsOptionItem
    {
        /// <summary>
        /// Native handle behind every call in this class; IntPtr.Zero marks a wrapper that has been
        /// disposed or was built from a zero handle.
        /// </summary>
        protected IntPtr m_dtsHandle=IntPtr.Zero;
        /// <summary>
        /// Registration follows the assignment because registerObject is keyed by Handle; this
        /// mapper entry is what Dispose later removes.
        /// </summary>
        public DtsOptionItemImpl(IntPtr handle)
        {
            Handle=handle;
            DTS_ObjectMapper.registerObject(Handle,this);
        }

        /// <summary>
        /// Suppressing finalization after cleanup keeps the finalizer from running Dispose(false)
        /// again on the already cleared handle.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The explicit path and the finalizer path do the same work here, since disposing is not
        /// consulted.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Zeroing Handle after unregistering makes repeated calls do nothing: a second Dispose
            // finds IntPtr.Zero and skips the mapper.
            if(Handle!=IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle=IntPtr.Zero;
            }             
        }

        ~DtsOptionItemImpl()
        {
            Dispose(false);
        }

		public System.IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			set
			{
				m_dtsHandle=value;
			}
		}

		public ushort DecimalPlaces
		{
			get
			{
				System.GC.KeepAlive(this);
				ushort getDecimalPlaces;
				// The native call writes its result through the out parameter and returns an
				// error-info pointer, which is IntPtr.Zero on success; every accessor below
				// follows this pattern.
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItem_getDecimalPlaces(Handle,out getDecimalPlaces);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getDecimalPlaces;
			}
		}

		public MCDDbItemValue MatchingDbItemValue
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getMatchingDbItemValue=new ObjectInfo_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItem_getMatchingDbItemValue(Handle,out getMatchingDbItemValue);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				// createObject turns the returned handle and type tag into a managed object; the
				// as cast yields null, not an exception, when that object is not a DtsDbItemValue.
				return DTS_ObjectMapper.createObject(getMatchingDbItemValue.m_handle,getMatchingDbItemValue.m_type)as DtsDbItemValue;
			}
		}

		/// <summary>
		/// Write-only property: the value is converted to a native handle through getHandle, and an
		/// implementation that is not a MappedObject reaches getHandle as null.
		/// </summary>
		public MCDDbItemValue ItemValueByDbObject
		{
			set
			{
				System.GC.KeepAlive(this);
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItem_setItemValueByDbObject(Handle,DTS_ObjectMapper.getHandle(value as MappedObject));
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
			}
		}

		/// <summary>
		/// The getter reads the item value through the DtsOptionItem native functions, and the
		/// setter passes a value's handle to native code in the same way as ItemValueByDbObject.
		/// </summary>
		public MCDValue ItemValueDts
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getItemValueDts=new ObjectInfo_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItem_getItemValueDts(Handle,out getItemValueDts);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return DTS_ObjectMapper.createObject(getItemValueDts.m_handle,getItemValueDts.m_type)as DtsValue;
			}
			set
			{
				System.GC.KeepAlive(this);
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItem_setItemValueDts(Handle,DTS_ObjectMapper.getHandle(value as MappedObject));
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
			}
		}

		public MCDDbConfigurationItem DbObject
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getDbObject=new ObjectInfo_Struct();
				// From here on the accessors call the DtsConfigurationItem, DtsNamedObject and
				// DtsObject native functions with the same handle, so one option item answers all
				// of these families.
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsConfigurationItem_getDbObject(Handle,out getDbObject);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return DTS_ObjectMapper.createObject(getDbObject.m_handle,getDbObject.m_type)as DtsDbConfigurationItem;
			}
		}

		public MCDValue ItemValue
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getItemValue=new ObjectInfo_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsConfigurationItem_getItemValue(Handle,out getItemValue);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return DTS_ObjectMapper.createObject(getItemValue.m_handle,getItemValue.m_type)as DtsValue;
			}
		}

		public bool HasError
		{
			get
			{
				System.GC.KeepAlive(this);
				bool getHasError;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsConfigurationItem_hasError(Handle,out getHasError);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getHasError;
			}
		}

		public MCDError Error
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getError=new ObjectInfo_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsConfigurationItem_getError(Handle,out getError);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return DTS_ObjectMapper.createObject(getError.m_handle,getError.m_type)as DtsError;
			}
		}

		public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct getDescription=new String_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle,out getDescription);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				// makeString runs only after the error check, so no string is built when the
				// native call fails.
				return getDescription.makeString();
			}
		}

		public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct getShortName=new String_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle,out getShortName);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getShortName.makeString();
			}
		}

		public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct getLongName=new String_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle,out getLongName);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getLongName.makeString();
			}
		}

		public uint StringID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint getStringID;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle,out getStringID);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getStringID;
			}
		}

		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType getObjectType;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsObject_getObjectType(Handle,out getObjectType);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getObjectType;
			}
		}

		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint getObjectID;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsObject_getObjectID(Handle,out getObjectID);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getObjectID;
			}
		}
	}}
