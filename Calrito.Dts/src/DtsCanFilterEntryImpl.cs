using System;
namespace Calrito.Dts
{
/// <summary>
/// Wrapper for one CAN filter entry; the identifier and the 11/29-bit flag are read and written
/// directly on the native object.
/// </summary>
internal class DtsCanFilterEntryImpl:MappedObject, DtsCanFilterEntry
{
    // handle to corresponding "C" implementation
    protected IntPtr m_dtsHandle = IntPtr.Zero;

    public  DtsCanFilterEntryImpl( IntPtr handle )
    {
        Handle = handle;// for using the setter!
        // Registration is keyed by the handle; Dispose removes it.
        DTS_ObjectMapper.registerObject( Handle, this );
    }

    #region Interface System.IDisposable

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsCanFilterEntryImpl"/> object to its initial state. 
    /// Resets the <see cref="Calrito.Dts.DtsCanFilterEntryImpl.m_dtsHandle"/>.
    /// Uses the <see cref="Calrito.Dts.DTS_ObjectMapper"/> class for resetting. 
    /// </summary>
    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsCanFilterEntryImpl"/> object to its initial state.
    /// </summary>
    /// <param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    protected virtual void Dispose(bool disposing)
    {
        // Resets the handle if valid handle exists.
        if (Handle != IntPtr.Zero)
        {
            // Unregister before the handle is cleared; a second Dispose sees zero and skips this.
            DTS_ObjectMapper.unregisterObject(Handle);

            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Frees the resources allocated by <see cref="Calrito.Dts.DtsCanFilterEntryImpl"/>.
    /// </summary>
    ~DtsCanFilterEntryImpl()
    {
        // The disposing flag is ignored, so the finalizer does the same unregistering as Dispose.
        Dispose(false);
    }

    #endregion Interface System.IDisposable

    #region Properties MappedObject

    /// <summary>
    /// Gets or sets the handle that references a corresponding "C" implementation.
    /// </summary>
    public IntPtr Handle
    {
        get
        {
            return m_dtsHandle;
        }
        set
        {
            m_dtsHandle = value;
        }
    }

    #endregion Methods MappedObject

    #region Properties DtsCanFilterEntry

    /// <summary>
    /// CAN identifier [r/w]
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Can't call DLL or no (valid) database reference</exception>

    public UInt32 Identifier
    {
      get
      {
        GC.KeepAlive(this);

        UInt32 result =0;

        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntry_getIdentifier(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
      set
      {
        GC.KeepAlive(this);

        // No range check happens in this wrapper, and the value is not compared with Extended. An
        // 11-bit identifier fits 0..0x7FF (2047), a 29-bit one 0..0x1FFFFFFF (536870911).
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntry_setIdentifier(Handle, value);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
      }
    }

    /// <summary>
    /// Indicates 11 bit(false) or 29 bit(true) identifier [r/w]
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Can't call DLL or no (valid) database reference</exception>

    public Boolean Extended
    {
      get
      {
        GC.KeepAlive(this);

        Boolean result =false;

        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntry_getExtended(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
      set
      {
        GC.KeepAlive(this);

        // This wrapper does not touch Identifier when the width changes. An identifier such as
        // 0x1000 (4096) exceeds 0x7FF and so only fits the 29-bit form.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntry_setExtended(Handle, value);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
      }
    }
    #endregion Properties DtsCanFilterEntry

    #region Methods DtsObject

    /// <summary>
    /// The type of MCD object
    /// </summary>
    /// <exception cref="MCDSystemException">Can't call DLL </exception>
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);

        MCDObjectType result =new MCDObjectType ();

        IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
    }

    /// <summary>
    /// Unique ID of MCD object
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
	public UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);

        UInt32 result =0;

        IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
    }
    #endregion Methods DtsObject

    #region Extension Methods

    #endregion Extension Methods
}
}
