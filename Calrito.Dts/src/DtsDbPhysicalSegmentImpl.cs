/*
 * Wraps one native physical-segment database object behind an IntPtr handle. It exposes the block
 * size, start address, end address and fill bytes of the segment, plus the shared naming and
 * identity properties. The constructor registers the instance with DTS_ObjectMapper, and Dispose
 * or the finalizer unregisters it once and zeroes the handle. Each getter makes a single CSWrap
 * call with the handle and turns a non-zero error pointer into a thrown exception from
 * DTS_ObjectMapper.createException. On success it converts the out value to a managed type.
 */
using System;

namespace Calrito.Dts
{
	internal class DtsDbPhysicalSegmentImpl: MappedObject, DtsDbPhysicalSegment
	{
		/// <summary>
		/// Native handle. IntPtr.Zero means the wrapper has already released its mapper
		/// registration.
		/// </summary>
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbPhysicalSegmentImpl (System.IntPtr handle)
		{
			Handle = handle;
			// The mapper now associates this handle with this instance until Dispose calls
			// unregisterObject.
			DTS_ObjectMapper.registerObject (Handle,this);
		}

		public void Dispose()
		{
			Dispose(true);
			// With cleanup done, the finalizer would only repeat a no-op, so it is suppressed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing flag is not consulted, so finalization and explicit disposal both
		/// unregister the handle. The zero check makes repeated calls harmless.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(Handle!=System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject (Handle);
				// Clearing the handle is what makes a later call skip the unregister step.
				Handle=System.IntPtr.Zero;
			}
		}

		~DtsDbPhysicalSegmentImpl()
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

		#region implementation interface DtsDbPhysicalSegment

    /// <summary>
    /// Segment values are fetched live from the native object on each read. None of them are stored
    /// in this wrapper.
    /// </summary>
    public System.UInt32 BlockSize
    {
      get
      {
        GC.KeepAlive(this);

        System.UInt32 property_UInt32;

				// A non-zero return from the native call is an error object that becomes an
				// exception. Only a zero return lets the out value through.
				IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalSegment_getBlockSize (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
      }
    }

    /// <summary>
    /// The value is returned as a raw UInt32 exactly as the native side reports it. No check
    /// against StartAddress or BlockSize is made here.
    /// </summary>
    public System.UInt32 EndAddress
    {
      get
      {
        GC.KeepAlive(this);

        System.UInt32 property_UInt32;

				IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalSegment_getEndAddress (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
      }
    }

    /// <summary>
    /// FillByte comes back as a byte array, not a single byte. ToByteArray converts whatever bytes
    /// the native ByteField_Struct holds into a managed array.
    /// </summary>
    public byte[] FillByte
    {
      get
      {
        GC.KeepAlive(this);

        // The struct is only a receiving buffer for the out parameter. Its contents are meaningful
        // only after the error check passes.
        ByteField_Struct property_ByteField_Struct = new ByteField_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalSegment_getFillByte (
					this.Handle, out property_ByteField_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_ByteField_Struct.ToByteArray();
      }
    }

    /// <summary>
    /// This getter follows the same call and check sequence as EndAddress, using the native
    /// start-address function.
    /// </summary>
    public System.UInt32 StartAddress
    {
      get
      {
        GC.KeepAlive(this);

        System.UInt32 property_UInt32;

				IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalSegment_getStartAddress (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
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

        // The native string struct is converted through makeString. The remaining string getters
        // differ only in which CSWrap function they call.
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

    /// <summary>
    /// StringID is a numeric value delivered through the out parameter and returned without
    /// conversion.
    /// </summary>
    public System.UInt32 StringID
    {
      get
      {
        GC.KeepAlive(this);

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
    /// The enum value is written directly by the native call into the MCDObjectType out parameter.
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
