using System;
using System.Collections.Generic;
namespace Calrito.Dts {
  /// <summary>
  /// The C#-specific implementation of the <see cref="DtsDbSpecialDataGroups"/>-Interface..
  /// </summary>
  internal class DtsDbSpecialDataGroupsImpl : MappedObject, DtsDbSpecialDataGroups {
    /// <summary>
    /// Constructor for the C#-specific implementation of <see cref="DtsDbSpecialDataGroups"/> .
    /// </summary>
    /// <param name="handle">The handle to the DTS object.</param>
    public DtsDbSpecialDataGroupsImpl(IntPtr handle) {
      // As in the other wrappers, the handle must be set before registering, because the mapper
      // keys this wrapper by it.
      this.Handle = handle;
      DTS_ObjectMapper.registerObject(this.Handle, this);
    }
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing) {
      // Zeroing the handle after unregistering makes repeated Dispose calls harmless.
      if (this.Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(this.Handle);
        this.Handle = IntPtr.Zero;
      }
    }
    ~DtsDbSpecialDataGroupsImpl() {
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
    /// Gets an interface object by its index contained in the collection.
    /// </summary>
    public MCDDbSpecialDataGroup GetItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      IntPtr error = CSWrap.CSNIDTS_DtsDbSpecialDataGroups_getItemByIndex(this.Handle, index, out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      // With `as`, a mapped object that is not a DtsDbSpecialDataGroup yields null rather than an
      // InvalidCastException.
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbSpecialDataGroup;
    }
    /// <summary>
    /// Gets the number of contained objects.
    /// </summary>
    public uint Count {
      get {
        GC.KeepAlive(this);
        uint result;
        IntPtr error = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets an interface object by its index contained in the collection. This method only
    /// returns object interfaces but no variant interfaces.
    /// </summary>
    public MCDObject GetObjectItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      IntPtr error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      // This returns the plain object interface, so callers needing group members use
      // GetItemByIndex instead.
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsObject;
    }
    /// <summary>
    /// Gets the type of the object.
    /// </summary>
    public MCDObjectType ObjectType {
      get {
        GC.KeepAlive(this);
        MCDObjectType result;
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
        IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Converts the content of the collection to a list representation.
    /// </summary>
    public System.Collections.Generic.List<MCDDbSpecialDataGroup> ToList() {
      List<MCDDbSpecialDataGroup> list = new List<MCDDbSpecialDataGroup>();
      // Count is a native call that is re-read on every pass. For 5 items that is 6 Count calls
      // plus 5 item calls.
      for (uint index = 0u; index < this.Count; index++) {
        list.Add(this.GetItemByIndex(index));
      }
      return list;
    }
    /// <summary>
    /// Converts the content of the collection to an array representation.
    /// </summary>
    public MCDDbSpecialDataGroup[] ToArray() {
      // The array is sized from one Count read while the loop re-reads Count. The collection must
      // not grow during the copy, or the write to array[index] throws IndexOutOfRangeException.
      MCDDbSpecialDataGroup[] array = new MCDDbSpecialDataGroup[Count];
      for (uint index = 0u; index < this.Count; index++) {
        array[index] = this.GetItemByIndex(index);
      }
      return array;
    }
    public System.Collections.IEnumerator GetEnumerator() {
      return new DtsDbSpecialDataGroupsEnumerator(this);
    }
    private class DtsDbSpecialDataGroupsEnumerator : System.Collections.IEnumerator {
      private DtsDbSpecialDataGroupsImpl m_classList;
      private int m_index;
      public DtsDbSpecialDataGroupsEnumerator(DtsDbSpecialDataGroupsImpl classList) {
        this.m_classList = classList;
        // -1 means before the first item. Reading Current in this state casts -1 to uint, giving
        // 4294967295 as the index.
        this.m_index = -1;
      }
      public void Reset() {
        this.m_index = -1;
      }
      public object Current {
        get {
          // Each read of Current makes a new native call, and nothing is cached in the enumerator.
          return this.m_classList.GetItemByIndex((uint)this.m_index);
        }
      }
      public bool MoveNext() {
        this.m_index++;
        // The int index and uint Count are compared as long, so no overflow occurs. Past the end,
        // every further MoveNext keeps returning false.
        if (this.m_index >= this.m_classList.Count) {
          return false;
        }
        return true;
      }
    }
    /// <summary>
    /// The handle to the DTS object.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
  }
}
