using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
  /// <summary>
  /// Represents a number of <see cref="DtsScaleConstraint"/> objects.
  /// </summary>
  class DtsScaleConstraintsImpl : MappedObject, DtsScaleConstraints
  {
    protected IntPtr m_dtsHandle = IntPtr.Zero;
    public DtsScaleConstraintsImpl( IntPtr handle )
    {
      Handle = handle;
      // Registering ties this wrapper to its native handle in the mapper until Dispose or the
      // finalizer unregisters it.
      DTS_ObjectMapper.registerObject( Handle, this );
    }
    public void Dispose()
    {
      Dispose( true );
      // After an explicit Dispose the handle is already unregistered, so finalization is skipped.
      GC.SuppressFinalize( this );
    }
    protected virtual void Dispose( bool disposing )
    {
      // Zeroing the handle after unregistering makes a second Dispose, or the finalizer after
      // Dispose, do nothing.
      if ( Handle != IntPtr.Zero ) {
        DTS_ObjectMapper.unregisterObject( Handle );
        Handle = IntPtr.Zero;
      }
    }
    ~DtsScaleConstraintsImpl()
    {
      // The finalizer takes the same path as Dispose, so a wrapper that was never disposed is
      // still unregistered from the mapper.
      Dispose( false );
    }

    public IntPtr Handle
    {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }

    /// <summary>
    /// Returns a <see cref="DtsScaleConstraint"/> object, which belongs to this collection.
    /// </summary>
    /// <param name="index">
    ///  The index of the object to obtain  starting with 0. Valid values for index can from 0 to MCDCollection3.Count - 1.
    /// </param>
    /// <returns>
    ///  The function returns the specified <see cref="DtsScaleConstraint"/> object.
    /// </returns>
    /// <exception cref="MCDException.DTSException">
    ///  "MCDErr_AccessDenied","This action needs authorization. Deauthorization is detected." - 
    ///  "MCDErr_ArgumentNULL","Argument passed by the application is NULL." - 
    ///  "MCDErr_IndexOutOfRange","Index lies out of range." - 
    ///  "MCDErr_NoTransactionActive","No transaction is active, but one is needed." - 
    ///  "MCDErr_ObjectDeleted","The object was already deleted by the application." - 
    ///  "MCDErr_ObjectRemote","The action is not allowed on remote objects." - 
    ///  "MCDErr_OffscreenModelsNotSupported","Offscreen mode is not supported by this model"
    /// </exception>
    public MCDScaleConstraint GetItemByIndex(UInt32 index)
    {
      GC.KeepAlive( this );
      // call API
      IntPtr dtsErrHandle;
      ObjectInfo_Struct retVal = new ObjectInfo_Struct();
      dtsErrHandle = CSWrap.CSNIDTS_DtsScaleConstraints_getItemByIndex( Handle, index, out retVal );
      // A non-zero error handle means the native call failed; the exception is thrown before the
      // out value is read.
      if ( IntPtr.Zero != dtsErrHandle ) {
        throw DTS_ObjectMapper.createException( dtsErrHandle );
      }

      // The 'as' cast yields null rather than throwing when the mapped object is not a
      // DtsScaleConstraint.
      return ( DTS_ObjectMapper.createObject( retVal.m_handle, retVal.m_type )) as DtsScaleConstraint;

    }
    /// <summary>
    /// Returns the number of items in the collection.
    /// </summary>
    /// <returns>
    ///  The function returns the number of items.
    /// </returns>
    /// <exception cref="MCDException.DTSException">
    ///  "MCDErr_AccessDenied","This action needs authorization. Deauthorization is detected." - 
    ///  "MCDErr_ArgumentNULL","Argument passed by the application is NULL." - 
    ///  "MCDErr_NoTransactionActive","No transaction is active, but one is needed." - 
    ///  "MCDErr_ObjectDeleted","The object was already deleted by the application." - 
    ///  "MCDErr_OffscreenModelsNotSupported","Offscreen mode is not supported by this model"
    /// </exception>
    public UInt32 Count
    {
      get
      {
        GC.KeepAlive( this );
        // call API
        UInt32 retVal;
        IntPtr dtsErrHandle;
        dtsErrHandle = CSWrap.CSNIDTS_DtsCollection_getCount( Handle, out retVal );
        // A non-zero error handle means failure, and retVal is then never returned.
        if ( IntPtr.Zero != dtsErrHandle ) {
          throw DTS_ObjectMapper.createException( dtsErrHandle );
        }

        return retVal;

      }
    }
    /// <summary>
    /// Returns an object, which belongs to this collection.
    /// </summary>
    /// <param name="index">
    ///  The index of the object to obtain  starting with 0. Valid values for index can from 0 to MCDCollection3.Count - 1.
    /// </param>
    /// <returns>
    ///  The function returns the specified object.
    /// </returns>
    /// <exception cref="MCDException.DTSException">
    ///  "MCDErr_AccessDenied","This action needs authorization. Deauthorization is detected." - 
    ///  "MCDErr_ArgumentNULL","Argument passed by the application is NULL." - 
    ///  "MCDErr_IndexOutOfRange","Index lies out of range." - 
    ///  "MCDErr_NoTransactionActive","No transaction is active, but one is needed." - 
    ///  "MCDErr_ObjectDeleted","The object was already deleted by the application." - 
    ///  "MCDErr_ObjectRemote","The action is not allowed on remote objects." - 
    ///  "MCDErr_OffscreenModelsNotSupported","Offscreen mode is not supported by this model"
    /// </exception>
    public MCDObject GetObjectItemByIndex(UInt32 index)
    {
      GC.KeepAlive( this );
      // call API
      IntPtr dtsErrHandle;
      ObjectInfo_Struct retVal = new ObjectInfo_Struct();
      dtsErrHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( Handle, index, out retVal );
      if ( IntPtr.Zero != dtsErrHandle ) {
        throw DTS_ObjectMapper.createException( dtsErrHandle );
      }

      // The 'as' cast yields null rather than throwing when the mapped object is not a DtsObject.
      return ( DTS_ObjectMapper.createObject( retVal.m_handle, retVal.m_type )) as DtsObject;

    }
    /// <summary>
    /// Returns the object type of this object
    /// </summary>
    /// <returns>
    ///  The function returns the type of this object.
    /// </returns>
    /// <exception cref="MCDException.DTSException">
    ///  "MCDErr_AccessDenied","This action needs authorization. Deauthorization is detected." - 
    ///  "MCDErr_ArgumentNULL","Argument passed by the application is NULL." - 
    ///  "MCDErr_InternalError","An internal error has occurred." - 
    ///  "MCDErr_NoTransactionActive","No transaction is active, but one is needed." - 
    ///  "MCDErr_ObjectDeleted","The object was already deleted by the application." - 
    ///  "MCDErr_ObjectRemote","The action is not allowed on remote objects." - 
    ///  "MCDErr_OffscreenModelsNotSupported","Offscreen mode is not supported by this model"
    /// </exception>
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive( this );
        // call API
        MCDObjectType retVal;
        IntPtr dtsErrHandle;
        dtsErrHandle = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle, out retVal );
        if ( IntPtr.Zero != dtsErrHandle ) {
          throw DTS_ObjectMapper.createException( dtsErrHandle );
        }

        return retVal;

      }
    }
    /// <summary>
    /// Returns the object ID of this object.
    /// </summary>
    /// <returns>
    ///  The object ID of this object. The value 0 means, that the object has no object ID.
    /// </returns>
    /// <exception cref="MCDException.DTSException">
    ///  "MCDErr_AccessDenied","This action needs authorization. Deauthorization is detected." - 
    ///  "MCDErr_ArgumentNULL","Argument passed by the application is NULL." - 
    ///  "MCDErr_NoTransactionActive","No transaction is active, but one is needed." - 
    ///  "MCDErr_ObjectDeleted","The object was already deleted by the application." - 
    ///  "MCDErr_OffscreenModelsNotSupported","Offscreen mode is not supported by this model"
    /// </exception>
    public UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive( this );
        // call API
        UInt32 retVal;
        IntPtr dtsErrHandle;
        dtsErrHandle = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle, out retVal );
        if ( IntPtr.Zero != dtsErrHandle ) {
          throw DTS_ObjectMapper.createException( dtsErrHandle );
        }

        return retVal;

      }
    }
    public List<MCDScaleConstraint> ToList()
    {
      List<MCDScaleConstraint> retList = new List<MCDScaleConstraint>();
      // Count is re-queried on each pass; an empty collection yields an empty list.
      for ( UInt32 idx = 0; idx < Count; idx++ ) {
        retList.Add( GetItemByIndex( idx ) );
      }
      return retList;
    }
    public MCDScaleConstraint[] ToArray()
    {
      // The array is sized from one Count query, while the loop condition queries Count again on
      // every pass.
      MCDScaleConstraint[] retArray = new MCDScaleConstraint[Count];
      for ( UInt32 idx = 0; idx < Count; idx++ ) {
        retArray[idx] = GetItemByIndex( idx );
      }
      return retArray;
    }
    public IEnumerator GetEnumerator()
    {
      return new DtsScaleConstraintsEnumerator( this );
    }

    private class DtsScaleConstraintsEnumerator : IEnumerator
    {
      private DtsScaleConstraintsImpl m_classList;
      private int m_index;
      public DtsScaleConstraintsEnumerator( DtsScaleConstraintsImpl classList )
      {
        m_classList = classList;
        // Starting at -1 puts the first MoveNext on index 0; on an empty collection that first
        // call already returns false.
        m_index = -1;
      }
      public void Reset()
      {
        m_index = -1;
      }
      public Object Current
      {
        get
        {
          // Before the first MoveNext the index is -1, and the cast turns it into 4294967295, so
          // that index goes to the native call as it is.
          return m_classList.GetItemByIndex( (UInt32)m_index );
        }
      }
      public bool MoveNext()
      {
        m_index++;
        // Count is queried from the native side on every step, so each MoveNext costs one native
        // call and sees the current size. The int index is compared against the UInt32 count as
        // long values, so -1 never wraps here.
        if ( m_index >= m_classList.Count ) {
          return false;
        }
        return true;
      }
    }
  }
}
