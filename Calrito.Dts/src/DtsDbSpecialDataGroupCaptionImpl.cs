using System;
namespace Calrito.Dts {
  /// <summary>
  /// The C#-specific implementation of the <see cref="DtsDbSpecialDataGroupCaption"/>-Interface..
  /// </summary>
  internal class DtsDbSpecialDataGroupCaptionImpl : MappedObject, DtsDbSpecialDataGroupCaption {
    /// <summary>
    /// Constructor for the C#-specific implementation of <see cref="DtsDbSpecialDataGroupCaption"/> .
    /// </summary>
    /// <param name="handle">The handle to the DTS object.</param>
    public DtsDbSpecialDataGroupCaptionImpl(IntPtr handle) {
      // The handle is assigned before registration because the mapper records this wrapper under
      // that handle value.
      this.Handle = handle;
      // From here until Dispose or finalization, DTS_ObjectMapper holds this wrapper under its
      // handle.
      DTS_ObjectMapper.registerObject(this.Handle, this);
    }
    /// <summary>
    /// Finalization is suppressed after the explicit path, so the unregistration is not repeated by
    /// the finalizer.
    /// </summary>
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing) {
      // Zeroing the handle after unregistering makes any later Dispose call a no-op instead of
      // unregistering twice.
      if (this.Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(this.Handle);
        this.Handle = IntPtr.Zero;
      }
    }
    /// <summary>
    /// This runs only for wrappers that were never disposed, and it does the same unregistration as
    /// Dispose.
    /// </summary>
    ~DtsDbSpecialDataGroupCaptionImpl() {
      this.Dispose(false);
    }
    /// <summary>
    /// The handle to the DTS object.
    /// </summary>
    public IntPtr Handle {
      get {
        return this.m_dtsHandle;
      }
      set {
        this.m_dtsHandle = value;
      }
    }
    /// <summary>
    /// Gets the interface object that is not further qualified (e.g. by any variant), idetified by the value
    /// LongNameID.
    /// </summary>
    public string LongNameID {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        // A non-zero return is a native error object. It becomes an exception before str is read,
        // so no string is returned from a failed call.
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the interface object that is not further qualified (e.g. by any variant), idetified by the value
    /// DescriptionID.
    /// </summary>
    public string DescriptionID {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the interface object that is not further qualified (e.g. by any variant), idetified by the value
    /// UniqueObjectIdentifier.
    /// </summary>
    public string UniqueObjectIdentifier {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the path and file name of the database that owns the object.
    /// </summary>
    public string DatabaseFile {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the resolved description of the object.
    /// </summary>
    public string Description {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the resolved short name of the object.
    /// </summary>
    public string ShortName {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the resolved long name of the object.
    /// </summary>
    public string LongName {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the string identifier of the longName and description. This string identifier can be used to query
    /// service translations by using method queryServiceTranslationByStringID (DSession).
    /// </summary>
    public uint StringID {
      // StringID is the key for looking up translations of LongName and Description, not the text
      // itself.
      get {
        GC.KeepAlive(this);
        uint result;
        // result is returned only when the native call reported no error. On failure the out value
        // is discarded through the exception.
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the type of the object.
    /// </summary>
    public MCDObjectType ObjectType {
      get {
        GC.KeepAlive(this);
        MCDObjectType result;
        // The type is read from the native object on every access rather than fixed by this class,
        // so it reflects what the handle refers to.
        IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the object identifier of the object. The identifier is unique within the database in which the object
    /// is stored.
    /// </summary>
    public uint ObjectID {
      get {
        GC.KeepAlive(this);
        uint result;
        // Uniqueness holds only within one database, so ObjectID alone does not tell apart objects
        // from different database files.
        IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// The handle to the DTS object.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
  }
}
