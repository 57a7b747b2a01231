/*
 * Wraps one native database object handle and exposes that object's properties as managed members
 * by calling native functions through CSWrap. The constructor registers the wrapper with
 * DTS_ObjectMapper under its handle, and Dispose or the finalizer later removes that entry and
 * clears the handle. Every getter follows one shape: pass Handle and any arguments to a native
 * function, which writes its answer to an out parameter and returns an exception pointer. A
 * nonzero pointer becomes a managed exception through createException and is thrown; otherwise the
 * answer is returned as a plain value, as a string from String_Struct.makeString, or as a wrapper
 * that createObject builds from a handle and type pair. The native functions are grouped by layer
 * (diag service, data primitive, diag com primitive, db object, named object and object), which
 * matches the interfaces the class implements.
 */
using System;

namespace Calrito.Dts {
  internal class DtsDbRawServiceImpl : MappedObject, DtsDbRawService, DtsDbDiagService, MCDDbDiagService, MCDDbDataPrimitive, MCDDbDiagComPrimitive, MCDDbObject, MCDNamedObject, MCDObject, System.IDisposable {
    /// <summary>
    /// Backing field for Handle; it starts at zero and Dispose sets it back to zero, so zero is the
    /// value both cleanup paths test for before doing any work.
    /// </summary>
    protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

    /// <summary>
    /// The handle is stored first because registerObject reads it back through this.Handle. The
    /// mapper then maps this handle to this wrapper until Dispose removes the entry. A zero handle
    /// is stored and registered like any other value.
    /// </summary>
    public DtsDbRawServiceImpl(nint handle)
           {
                 this.Handle = handle;
                 Calrito.Dts.DTS_ObjectMapper.registerObject(this.Handle, this);
                   }


    /// <summary>
    /// Runs the shared cleanup, then suppresses finalization so that the finalizer does not run
    /// again for an object that has already been disposed.
    /// </summary>
    public void Dispose()
           {
                 Dispose(true);
         System.GC.SuppressFinalize(this);
                   }

         /// <summary>
         /// Both the explicit path and the finalizer path take the same steps whatever disposing
         /// says: unregister the current Handle, then zero it. Zeroing afterwards makes a repeat
         /// call do nothing; for example, calling Dispose() twice unregisters only once. It
         /// unregisters whatever Handle holds at that moment, including a value assigned later
         /// through the setter.
         /// </summary>
         protected virtual void Dispose(bool disposing)
           {
                        if (this.Handle != System.IntPtr.Zero )
                        {
                          Calrito.Dts.DTS_ObjectMapper.unregisterObject(this.Handle);
                          this.Handle = System.IntPtr.Zero;
                        }
                   }

         /// <summary>
         /// Runs only for a wrapper that was never disposed, because Dispose suppresses
         /// finalization; it removes that wrapper's mapper entry.
         /// </summary>
         ~DtsDbRawServiceImpl()
           {
                 Dispose(false);
                   }


    #region P/Invoke

    /// <summary>
    /// Public get and set over m_dtsHandle. The setter changes only the stored value and not the
    /// mapper registration made in the constructor, while every native call below reads this
    /// property at call time.
    /// </summary>
    public System.IntPtr Handle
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
    /// This is the only member routed through the diag service layer; the native call writes the
    /// enum value directly into result.
    /// </summary>
    public Calrito.Dts.MCDRuntimeMode RuntimeMode
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.MCDRuntimeMode result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagService_getRuntimeMode(Handle, out result);
        // A nonzero pointer marks a native failure, so whatever was written to result is discarded
        // and never reaches the caller.
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// The native side writes a handle and type pair, and createObject builds the wrapper from it.
    /// The as cast to DtsDbAccessLevel returns null instead of throwing if the built object is of
    /// some other type.
    /// </summary>
    public Calrito.Dts.MCDDbAccessLevel AccessLevel
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbAccessLevel;
      }
    }


    /// <summary>
    /// Reads the enum from the data primitive layer; the managed side does no conversion beyond the
    /// out parameter.
    /// </summary>
    public Calrito.Dts.MCDRepetitionMode RepetitionMode
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.MCDRepetitionMode result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// Comes from the data primitive layer. The special data group collection is returned as a
    /// DtsDbSpecialDataGroups wrapper, or as null if createObject yields another type.
    /// </summary>
    public Calrito.Dts.MCDDbSpecialDataGroups DbSDGs
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbSpecialDataGroups;
      }
    }


    /// <summary>
    /// relationType goes to the native call unchanged. No null or empty check is made here, so how
    /// those inputs are handled depends on the native side. The resulting collection is cast to
    /// DtsDbDataPrimitives.
    /// </summary>
    public Calrito.Dts.MCDDbDataPrimitives GetRelatedDataPrimitives(string relationType)
    {
      System.GC.KeepAlive (this);
      Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(Handle, relationType, out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbDataPrimitives;
    }


    /// <summary>
    /// The value is an unsigned 32-bit number, so it ranges from 0 to 4294967295; it is returned as
    /// the native side wrote it.
    /// </summary>
    public uint RepetitionTime
    {
      get
      {
        System.GC.KeepAlive (this);
        uint result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// Builds a DtsAudience wrapper from the handle and type pair returned by the data primitive
    /// layer.
    /// </summary>
    public Calrito.Dts.MCDAudience AudienceState
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsAudience;
      }
    }


    /// <summary>
    /// The disabled and enabled audience getters use two separate native calls but share the
    /// DtsDbAdditionalAudiences cast, so both return the same wrapper type.
    /// </summary>
    public Calrito.Dts.MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbAdditionalAudiences;
      }
    }


    /// <summary>
    /// Counterpart of DbDisabledAdditionalAudiences; only the native function differs.
    /// </summary>
    public Calrito.Dts.MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbAdditionalAudiences;
      }
    }


    /// <summary>
    /// This is the first diag com primitive getter. The request is cast to DtsDbRequest, the
    /// interface that DtsDbRequestImpl implements.
    /// </summary>
    public Calrito.Dts.MCDDbRequest DbRequest
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbRequest;
      }
    }


    /// <summary>
    /// Takes no arguments. GetDbResponsesByType reaches responses through a different native call
    /// that also takes a response type.
    /// </summary>
    public Calrito.Dts.MCDDbResponses DbResponses
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbResponses;
      }
    }


    /// <summary>
    /// Uses the same object-returning path as the other com primitive collections, with a
    /// DtsDbFunctionalClasses cast.
    /// </summary>
    public Calrito.Dts.MCDDbFunctionalClasses DbFunctionalClasses
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbFunctionalClasses;
      }
    }


    /// <summary>
    /// The native side fills a String_Struct, and makeString converts it into the managed string
    /// that is returned.
    /// </summary>
    public string Semantic
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// The enum is written straight into result by the com primitive layer.
    /// </summary>
    public Calrito.Dts.MCDTransmissionMode TransmissionMode
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.MCDTransmissionMode result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// The boolean is written by the native call; nothing is cached, so each read queries the
    /// native side again.
    /// </summary>
    public bool IsApiExecutable
    {
      get
      {
        System.GC.KeepAlive (this);
        bool result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// A separate boolean query from IsApiExecutable, made through its own native function.
    /// </summary>
    public bool IsNoOperation
    {
      get
      {
        System.GC.KeepAlive (this);
        bool result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// Returns the Dts-specific DtsComPrimitiveType enum, not an MCD-prefixed type like the other
    /// enum getters.
    /// </summary>
    public Calrito.Dts.DtsComPrimitiveType ComPrimitiveType
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.DtsComPrimitiveType result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// The identifier comes back as a value object cast to DtsValue rather than as a number; DID is
    /// obtained the same way through another native function.
    /// </summary>
    public Calrito.Dts.MCDValue ID
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsValue;
      }
    }


    /// <summary>
    /// This is declared as a method rather than a property but keeps the same call shape: one
    /// native query that writes a bool to result.
    /// </summary>
    public bool SupportsPDUInformation()
    {
      System.GC.KeepAlive (this);
      bool result;
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return result;
    }


    /// <summary>
    /// The response type enum is passed to the native call unchanged, and the result is cast to
    /// DtsDbResponses just as in DbResponses.
    /// </summary>
    public Calrito.Dts.MCDDbResponses GetDbResponsesByType(Calrito.Dts.MCDResponseType type)
    {
      System.GC.KeepAlive (this);
      Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbResponses;
    }


    /// <summary>
    /// The declared type is the concrete DtsDbProtocolParameters rather than an MCD interface type,
    /// so it matches the cast target exactly.
    /// </summary>
    public Calrito.Dts.DtsDbProtocolParameters DbProtocolParameters
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbProtocolParameters;
      }
    }


    /// <summary>
    /// The chart is converted to its native handle by casting it to MappedObject and passing it to
    /// DTS_ObjectMapper.getHandle. A chart that is not a MappedObject therefore reaches getHandle
    /// as null. The transitions are cast to DtsDbEcuStateTransitions.
    /// </summary>
    public Calrito.Dts.MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(Calrito.Dts.MCDDbEcuStateChart chart)
    {
      System.GC.KeepAlive (this);
      Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, Calrito.Dts.DTS_ObjectMapper.getHandle(chart as Calrito.Dts.MappedObject), out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbEcuStateTransitions;
    }


    /// <summary>
    /// Returns the same result type as the chart-based lookup, but selects by a semantic string
    /// that is passed straight to the native call.
    /// </summary>
    public Calrito.Dts.MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
    {
      System.GC.KeepAlive (this);
      Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbEcuStateTransitions;
    }


    /// <summary>
    /// Converts the chart to a handle the same way as GetDbEcuStateTransitionsByDbObject, but the
    /// native call returns states, which are cast to DtsDbEcuStates.
    /// </summary>
    public Calrito.Dts.MCDDbEcuStates GetDbPreConditionStatesByDbObject(Calrito.Dts.MCDDbEcuStateChart chart)
    {
      System.GC.KeepAlive (this);
      Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, Calrito.Dts.DTS_ObjectMapper.getHandle(chart as Calrito.Dts.MappedObject), out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbEcuStates;
    }


    /// <summary>
    /// String-keyed counterpart of GetDbPreConditionStatesByDbObject; it returns the same
    /// DtsDbEcuStates cast.
    /// </summary>
    public Calrito.Dts.MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
    {
      System.GC.KeepAlive (this);
      Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out result);
      if (exception != System.IntPtr.Zero)
      {
        throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
      }
      return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbEcuStates;
    }


    /// <summary>
    /// Built like ID but through its own native function. HasDID is not checked here, so this
    /// getter calls the native side whatever HasDID would return.
    /// </summary>
    public Calrito.Dts.MCDValue DID
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsValue;
      }
    }


    /// <summary>
    /// Boolean query on the com primitive layer, separate from the DID getter.
    /// </summary>
    public bool HasDID
    {
      get
      {
        System.GC.KeepAlive (this);
        bool result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// This is the last com primitive getter. It uses a different native function from ShortName,
    /// which goes through the named object layer.
    /// </summary>
    public string InternalShortName
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// The db object layer starts here. DtsDbRequestImpl calls the same native functions, passing
    /// its own handle.
    /// </summary>
    public string LongNameID
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// String result converted by makeString, the same way as LongNameID.
    /// </summary>
    public string DescriptionID
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// Every read makes a new native call and converts the result again; no value is kept on the
    /// managed side.
    /// </summary>
    public string UniqueObjectIdentifier
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// String from the db object layer, converted through String_Struct like the other name
    /// getters.
    /// </summary>
    public string DatabaseFile
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// The named object layer starts here and covers Description, ShortName, LongName and StringID.
    /// </summary>
    public string Description
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// Comes from the named object layer; compare InternalShortName, which comes from the com
    /// primitive layer.
    /// </summary>
    public string ShortName
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    public string LongName
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// Returns an unsigned 32-bit value read straight from the named object layer.
    /// </summary>
    public uint StringID
    {
      get
      {
        System.GC.KeepAlive (this);
        uint result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// Base object layer. The type enum is written directly into result, with no mapping on the
    /// managed side.
    /// </summary>
    public Calrito.Dts.MCDObjectType ObjectType
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.MCDObjectType result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// An unsigned 32-bit identifier from the base object layer. It is not cached, so each read
    /// makes a fresh native call.
    /// </summary>
    public uint ObjectID
    {
      get
      {
        System.GC.KeepAlive (this);
        uint result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }

    #endregion // P/Invoke
  } // class
} // namespace
