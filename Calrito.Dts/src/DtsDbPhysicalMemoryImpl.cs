/*
 * Wraps a native physical-memory database object, reached through an IntPtr handle, as a managed
 * object. The constructor registers the instance with DTS_ObjectMapper under its handle, and
 * disposal or finalization unregisters it and clears the handle. Every property getter passes the
 * handle to one CSWrap native function. If that function returns a non-zero error pointer, the
 * getter throws the exception built by DTS_ObjectMapper.createException. Otherwise it converts the
 * out value: strings through String_Struct.makeString, numbers and enums as they arrive, and the
 * segment collection through DTS_ObjectMapper.createObject.
 */
using System;

namespace Calrito.Dts
{
	internal class DtsDbPhysicalMemoryImpl: MappedObject, DtsDbPhysicalMemory
	{
		/// <summary>
		/// Native handle for the wrapped object. IntPtr.Zero marks a wrapper that has been
		/// disposed, and the Dispose logic relies on that to run its cleanup only once.
		/// </summary>
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbPhysicalMemoryImpl (System.IntPtr handle)
		{
			Handle = handle;
			// Registration ties this handle to this instance inside the mapper. Dispose undoes it
			// with unregisterObject, so the two calls must stay paired.
			DTS_ObjectMapper.registerObject (Handle,this);
		}

		public void Dispose()
		{
			Dispose(true);
			// Cleanup has already run here, so the finalizer is no longer needed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The explicit path and the finalizer path do the same work, because disposing is never
		/// read. A second call finds Handle at zero and does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(Handle!=System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject (Handle);
				// Zeroing the handle after unregistering stops a later Dispose or finalizer run
				// from unregistering the same handle again.
				Handle=System.IntPtr.Zero;
			}
		}

		~DtsDbPhysicalMemoryImpl()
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

		#region implementation interface DtsDbPhysicalMemory

    public MCDDbPhysicalSegments PhysicalSegments
    {
      get
      {
        GC.KeepAlive(this);

        ObjectInfo_Struct property__ObjectInfo_Struct= new ObjectInfo_Struct();

				// The native call fills the struct with the handle and type of the segment
				// collection. A non-zero return value is an error object, not a result.
				IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalMemory_getPhysicalSegments (
					this.Handle, out property__ObjectInfo_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

				// The mapper builds the wrapper from the handle and type. If the object it returns
				// is not a DtsDbPhysicalSegments, the as cast yields null rather than throwing.
				return DTS_ObjectMapper.createObject ( property__ObjectInfo_Struct.m_handle, property__ObjectInfo_Struct.m_type) as DtsDbPhysicalSegments;
			}
    }

    #endregion

		#region implementation interface DtsDbObject

    public string LongNameID
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        // makeString turns the native string struct into a managed string. The other string
        // getters below follow the same steps: call, check the error pointer, convert.
        return property_String_Struct.makeString();
      }
    }

    public string DescriptionID
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_String_Struct.makeString();
      }
    }

    public string UniqueObjectIdentifier
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_String_Struct.makeString();
      }
    }

    public string DatabaseFile
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_String_Struct.makeString();
      }
    }

    #endregion

		#region implementation interface DtsNamedObject

    public string Description
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_String_Struct.makeString();
      }
    }

    public string ShortName
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_String_Struct.makeString();
      }
    }

    public string LongName
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct property_String_Struct= new String_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName (
					this.Handle, out property_String_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_String_Struct.makeString();
      }
    }

    public System.UInt32 StringID
    {
      get
      {
        GC.KeepAlive(this);

        // Value types come back directly through the out parameter. Only the error pointer decides
        // whether that value is returned.
        System.UInt32 property_UInt32;

				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
      }
    }

    #endregion

		#region implementation interface DtsObject

    /// <summary>
    /// The value is read from the native object on every access and nothing is cached in this
    /// wrapper, so each property read costs one native call.
    /// </summary>
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);

        MCDObjectType property_MCDObjectType;

				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType (
					this.Handle, out property_MCDObjectType);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_MCDObjectType;
      }
    }

    public System.UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);

        System.UInt32 property_UInt32;

				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
      }
    }
    #endregion
  }
}
