using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
  /**
  * @class DtsFileLocation
  * @brief A file location
  * @dtsmember_prefix d
  * 
  * @date 2014-12-04
  * @module DTS-Client 
  */
  /// <summary>
  /// The DtsFileLocation encapsulates a data container for the storage location of a DTS module or item or a software component.
  /// </summary>
  public interface DtsFileLocation : MCDObject, DtsObject, IDisposable
  {
    /**
     @brief   Is the path of the file related to the current model that is loaded (relative path) or is it an absolute path.
     @date    2013-08-12
     @version 8.10.0
     @return  System::String*/
    string FilePath
    {
      get;
      set;
    }
    /**
     @brief   Shortcut name of the file
     @date    2019-11-13
     @version 9.10.xx
     @return  System::String*/
    string ShortName
    {
      get;
      set;
    }
    /**
     @brief   Version of the shortcut file name content
     @date    2019-11-13
     @version 9.10.xx
     @return  System::String*/
    string Version
    {
      get;
      set;
    }
  } // DtsFileLocation
  /// <summary>
  /// implementation class.
  /// </summary>

  internal class DtsFileLocationImpl : MappedObject, DtsFileLocation
  {
    /* ------------------------------------------------ Attribute's -------------------------------------------- */
    protected IntPtr m_dtsHandle = IntPtr.Zero; /**< @brief internal object handle */

    /* --------------------------------------------- constructor ---------------------------------------------- */
    public DtsFileLocationImpl(IntPtr handle)
    {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    /* ------------------------------------ IDisposable member -------------------------------------------- */
    /// <summary>
    /// Inherited from IDispose. Will release the unmanaged DTS Library ressources.
    /// </summary>
    public void Dispose()
    {
      // Release the handle first, then suppress finalization, since the finalizer would only
      // repeat the same release.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /* ------------------------------------ standard Object methods ------------------------------------------ */
    protected virtual void Dispose(bool disposing)
    {
      // Zero means already released, so repeated Dispose calls and a finalizer run after Dispose
      // do nothing. The disposing flag is not consulted; both paths do the same work.
      if (Handle != IntPtr.Zero)
      {
        // Unregister must come before zeroing, because it needs the handle value that the next
        // line overwrites.
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }

    /* -------------------------------------------- destructor ------------------------------------------------ */
    ~DtsFileLocationImpl()
    {

      // Only reached when Dispose was not called, since Dispose suppresses finalization.
      Dispose(false);
    }

    /* --------------------------------------------- C# access functions ---------------------------------------- */
    /// <summary>
    /// Handle of the unmanaged library object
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


    /**
     @brief   Is the path of the file related to the current model that is loaded (relative path) or is it an absolute path.
     @date    2013-08-12
     @version 8.10.0
     @return  System::String*/
    public string FilePath
    {
      get
      {
        GC.KeepAlive(this);
        String_Struct str = new String_Struct();
        // A non-zero return is a native error object; it is converted and thrown, and the out
        // struct is not read.
        IntPtr exception = CSWrap.CSNIDTS_DtsFileLocation_getFilePath(this.Handle, out str);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        // Nothing is cached on the managed side; every read returns a fresh string from the native
        // object.
        return str.makeString();
      }
      set
      {
        GC.KeepAlive(this);
        // The value is passed to the native side as given; a later read of the getter makes a new
        // native call rather than returning this value.
        IntPtr exception = CSWrap.CSNIDTS_DtsFileLocation_setFilePath(this.Handle, value);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }
      }
    }

    /**
     @brief   Shortcut name of the file
     @date    2019-11-13
     @version 9.10.xx
     @return  System::String*/
    public string ShortName
    {
      get
      {
        GC.KeepAlive(this);
        String_Struct str = new String_Struct();
        IntPtr exception = CSWrap.CSNIDTS_DtsFileLocation_getShortName(this.Handle, out str);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return str.makeString();
      }
      set
      {
        GC.KeepAlive(this);
        IntPtr exception = CSWrap.CSNIDTS_DtsFileLocation_setShortName(this.Handle, value);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }
      }
    }

    /**
     @brief   Version of the shortcut file name content
     @date    2019-11-13
     @version 9.10.xx
     @return  System::String*/
    public string Version
    {
      get
      {
        GC.KeepAlive(this);
        String_Struct str = new String_Struct();
        IntPtr exception = CSWrap.CSNIDTS_DtsFileLocation_getVersion(this.Handle, out str);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return str.makeString();
      }
      set
      {
        GC.KeepAlive(this);
        IntPtr exception = CSWrap.CSNIDTS_DtsFileLocation_setVersion(this.Handle, value);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }
      }
    }



    /**
     @brief   C++ ObjectType
     @date    2020-08-10
     @version 9.10.36
     @return  Calrito::DTS::MCDOTEnum*/
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);
        MCDObjectType oType;
        IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out oType);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return oType;
      }
    }

    /**
     @brief   C++ Object Identifier
     @date    2020-08-10
     @version 9.10.36
     @return  System::UInt32*/
    public UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);
        UInt32 objId;
        IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out objId);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return objId;
      }
    }
  } // DtsFileLocationImpl

  /**
  * @class DtsFileLocations
  * @brief A collection of file locations
  * @dtsmember_prefix d
  * 
  * @date 2014-12-03
  * @module DTS-Client 
  */
  /// <summary>
  /// The DtsFileLocations encapsulates a collection of DtsFileLocation objects.
  /// </summary>
  /// <example>
  /// List all file Locations that are used in the model
  /// <code>
  /// public static void ListFileLocations(DtsModel currentModel) 
  /// {
  ///   if(currentModel != null)
  ///   {
  ///     DtsFileLocations fileLocations = currentModel.FileLocations;
  ///     if(fileLocations != null && fileLocations.Count > 0)
  ///     {
  ///       for (UInt32 i = 0; i &lt; fileLocations.Count; i++)
  ///       {
  ///         DtsFileLocation loc = fileLocations.GetItemByIndex(i);
  ///       }
  ///     }      
  ///   }
  /// }
  /// </code>
  /// </example>
  public interface DtsFileLocations : IDisposable, System.Collections.IEnumerable, MCDCollection, DtsCollection, DtsObject

  {
    /**
     @brief   Gets specific item of container.
     @date    2013-08-12
     @version 8.10.0
     @param index */
    DtsFileLocation GetItemByIndex(UInt32 index);
  }

  /// <summary>
  /// implementation class.
  /// </summary>
  internal class DtsFileLocationsImpl : MappedObject, DtsFileLocations
  {
    /* ------------------------------------------- Attribute's ---------------------------------------------- */
    protected IntPtr m_dtsHandle = IntPtr.Zero; /**< @brief internal object handle */

    /* --------------------------------------------- constructor ---------------------------------------------- */
    public DtsFileLocationsImpl(IntPtr handle)
    {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    /* ------------------------------------ IDisposable member -------------------------------------------- */
    /// <summary>
    /// Inherited from IDispose. Will release the unmanaged DTS Library ressources.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /* ------------------------------------ standard Object methods ------------------------------------------ */
    protected virtual void Dispose(bool disposing)
    {
      if (Handle != IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }

    /* -------------------------------------------- destructor ------------------------------------------------ */
    ~DtsFileLocationsImpl()
    {

      Dispose(false);
    }

    /* --------------------------------------------- C# access functions ---------------------------------------- */
    /// <summary>
    /// Handle of the unmanaged library object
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

    /**
     @brief   Gets specific item of container.
     @date    2013-08-12
     @version 8.10.0
     @param index */
    public DtsFileLocation GetItemByIndex(UInt32 index)
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
      // The index is passed through without a managed check; valid indices run from 0 to Count -
      // 1.
      IntPtr exception = CSWrap.CSNIDTS_DtsFileLocations_getItemByIndex(this.Handle
        , index
        , out objectInfo);
      if (exception != IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
      }

      // Null when the returned handle maps to an object that is not a DtsFileLocation.
      return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsFileLocation;
    }

    /**
     @brief   Number of contained objects.
     @date    2013-07-30
     @version 8.10.0
     @return  System::UInt32*/
    public UInt32 Count
    {
      get
      {
        GC.KeepAlive(this);
        UInt32 count;
        // Count is not cached; every read is a native call.
        IntPtr exception = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out count);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return count;
      }
    }



    /**
     @brief   Gets specific object of container.
     @date    2013-08-12
     @version 8.10.0
     @param index */
    public MCDObject GetObjectItemByIndex(UInt32 index)
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
      IntPtr exception = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index
        , out objectInfo);
      if (exception != IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
      }

      // Null when the mapped object does not implement DtsObject.
      return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsObject;
    }

    /**
     @brief   C++ ObjectType
     @date    2020-08-10
     @version 9.10.36
     @return  Calrito::DTS::MCDOTEnum*/
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);
        MCDObjectType oType;
        IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out oType);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return oType;
      }
    }

    /**
     @brief   C++ Object Identifier
     @date    2020-08-10
     @version 9.10.36
     @return  System::UInt32*/
    public UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);
        UInt32 objId;
        IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out objId);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return objId;
      }
    }
    /* ----------------------------- custom added c# - functions --------------------- */
    public List<DtsFileLocation> ToList()
    {
      List<DtsFileLocation> list = new List<DtsFileLocation>();
      // The loop condition reads Count again on every pass, so n items cost n + 1 Count calls plus
      // n item calls.
      for (uint i = 0; i < this.Count; i++)
      {
        list.Add(GetItemByIndex(i));
      }

      return list;
    }

    public DtsFileLocation[] ToArray()
    {
      // The array length is fixed by this first Count read; the loop below reads Count again on
      // each pass.
      DtsFileLocation[] arr = new DtsFileLocation[this.Count];
      for (uint i = 0; i < this.Count; i++)
      {
        arr[i] = GetItemByIndex(i);
      }

      return arr;
    }


    /// <summary>
    /// inner class to provide enumeration of collection
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      // Each call returns a new enumerator positioned before the first item.
      return new DtsFileLocationsEnumerator(this);
    }

    /// <summary>
    /// Non-generic enumerator over the native collection; it holds only the wrapper and an index,
    /// never a copy of the items.
    /// </summary>
    private class DtsFileLocationsEnumerator : IEnumerator
    {
      private DtsFileLocationsImpl m_classList;
      private int m_index;

      public DtsFileLocationsEnumerator(DtsFileLocationsImpl classList)
      {
        m_classList = classList;
        // -1 places the cursor before the first item, so MoveNext must return true before Current
        // is read.
        m_index = -1; // reset value
      }

      public void Reset()
      {
        m_index = -1;
      }

      public object Current
      {
        get
        {
          // Each read of Current fetches the item again from the native collection rather than
          // returning a stored one.
          return m_classList.GetItemByIndex((UInt32)m_index);
        }
      }

      public bool MoveNext()
      {
        // Example with Count 2: successive calls return true (index 0), true (index 1), then false
        // (index 2).
        m_index++;
        // The int index and the UInt32 Count are both widened to long, so the comparison holds
        // without a cast. Count is re-read on each call.
        if (m_index >= m_classList.Count)
          return false;
        return true;
      }
    }
  }
}
