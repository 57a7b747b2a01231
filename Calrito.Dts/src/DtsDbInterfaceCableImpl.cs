/*
 * Wraps one native interface-cable database object as a managed DtsDbInterfaceCable. It follows
 * the same lifecycle as the other wrappers: register with DTS_ObjectMapper in the constructor,
 * unregister in Dispose or the finalizer. Each property passes the handle to a CSWrap function and
 * throws when the returned error pointer is non-zero. Otherwise it returns a plain value, a string
 * built with makeString, or a wrapper built by createObject.
 */
using System;

namespace Calrito.Dts
{
  class DtsDbInterfaceCableImpl : MappedObject, DtsDbInterfaceCable
  {
    /// <summary>
    /// Zero after Dispose, or when constructed with a zero handle.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
		public DtsDbInterfaceCableImpl(IntPtr handle)
		{
			// Must be set before registerObject, which registers the wrapper under Handle.
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing flag is ignored. The zero check lets Dispose run any number of times but
		/// unregister only once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);

				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Reached only if Dispose was not called, since Dispose suppresses finalization.
		/// </summary>
		~DtsDbInterfaceCableImpl()
		{
			Dispose(false);
		}

		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }


  
		/// <summary>
		/// The connector pins come back as a wrapper built from the returned handle and type. The
		/// as cast yields null for any other type.
		/// </summary>
		public MCDDbInterfaceConnectorPins DbInterfaceConnectorPins
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbInterfaceCable_getDbInterfaceConnectorPins(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbInterfaceConnectorPins;
		  }
		}
  
		/// <summary>
		/// Only this member and DbInterfaceConnectorPins are specific to the cable. The rest repeat
		/// the generic DtsDbObject, DtsNamedObject and DtsObject queries.
		/// </summary>
		public string InterfaceConnectorType
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbInterfaceCable_getInterfaceConnectorType(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		/// <summary>
		/// Generic string pattern: makeString runs only after the error check has passed.
		/// </summary>
		public string LongNameID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string DescriptionID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string UniqueObjectIdentifier
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string DatabaseFile
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string Description
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string ShortName
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string LongName
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		/// <summary>
		/// uint read directly from the native side, with no conversion.
		/// </summary>
		public uint StringID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  uint ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// Enum value written by the native call and returned unchanged on success.
		/// </summary>
		public MCDObjectType ObjectType
		{
		  get
		  {
			  GC.KeepAlive(this);

			  MCDObjectType ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		public uint ObjectID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  uint ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  }
}
