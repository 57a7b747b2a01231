/*
 * Wraps native database objects in managed classes: a collection of unit groups, a single unit, a
 * collection of units, one variant coding domain and a collection of domains. Each class holds a
 * native handle. It registers itself with DTS_ObjectMapper under that handle when constructed, and
 * unregisters on Dispose or finalization. Every property and method calls a CSWrap function with
 * the handle and treats a non-zero returned pointer as an error, which
 * DTS_ObjectMapper.createException turns into the thrown exception. Otherwise the out value is
 * converted to the result: a primitive, a string struct, a string array struct, or a
 * handle-and-type pair that DTS_ObjectMapper.createObject turns into a wrapper. The collection
 * classes add ToList, ToArray and a nested enumerator, all built on Count and GetItemByIndex, so
 * every element access is a fresh native call.
 */
using System;

namespace Calrito.Dts {
  #region DtsDbUnitGroupsImpl

  /// <summary>
  /// Managed view of a native collection of unit groups, addressed by index or by name. Elements,
  /// the name list, the count and object metadata are all read from native code on each access, so
  /// nothing is cached in this class.
  /// </summary>
  internal class DtsDbUnitGroupsImpl : MappedObject, DtsDbUnitGroups {
    /// <summary>
    /// Runs when the wrapper is collected without Dispose having been called. Dispose(false) then
    /// unregisters the handle if it is still non-zero.
    /// </summary>
    ~DtsDbUnitGroupsImpl() {
      Dispose(false);
    }

    /// <summary>
    /// The native handle this wrapper stands for; zero means none or already disposed. It is also
    /// the key passed to DTS_ObjectMapper, both at registration and when unregistering.
    /// </summary>
    protected nint m_dtsHandle = IntPtr.Zero;
    /// <summary>
    /// The setter touches only the field, not the mapper registration. Dispose unregisters whatever
    /// value Handle holds at the moment it runs.
    /// </summary>
    public nint Handle {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }

    /// <summary>
    /// Registers this instance with DTS_ObjectMapper under the handle at once, so the mapper knows
    /// the wrapper from construction until Dispose.
    /// </summary>
    public DtsDbUnitGroupsImpl(nint handle) {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    /// <summary>
    /// Unregisters through Dispose(true), then suppresses the finalizer, which would only repeat
    /// the same unregister step.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// The explicit path and the finalizer path do the same work; the disposing flag is not
    /// consulted. Zeroing the handle after unregistering makes a repeat call do nothing. The first
    /// call with handle h unregisters h and sets zero; the next call sees zero and returns.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }




    #region ImplementDtsDbUnitGroupsInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDDbUnitGroup GetItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // The native call returns zero on success. Any other pointer is an error object that
      // createException turns into the thrown exception. On success the out struct carries the
      // handle and type of the element at the given index.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbUnitGroups_getItemByIndex(Handle, index, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      // The mapper builds a wrapper from the returned handle and type. The as-cast gives null
      // instead of an exception when that wrapper is not a DtsDbUnitGroup.
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbUnitGroup;
    }
    /// <inheritdoc/>
    public Calrito.Dts.MCDDbUnitGroup GetItemByName(string name) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // Same flow as the index lookup, keyed by name. The name string goes to the native function
      // as given, with no checks here.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbUnitGroups_getItemByName(Handle, name, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbUnitGroup;
    }
    #endregion

    #region ImplementDtsNamedCollectionInterface
    /// <inheritdoc/>
    public string[] Names {
       get {
        GC.KeepAlive(this);
        StringArray_Struct _result_StringArray_Struct = new StringArray_Struct();
        // Names for the whole collection come back in one StringArray_Struct and are converted to
        // a managed array in a single step.
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out _result_StringArray_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringArray_Struct.ToStringArray();
      }
    }
    #endregion

    #region ImplementDtsCollectionInterface
    /// <inheritdoc/>
    public uint Count {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        // The count is fetched from native code on every access, and the ToList, ToArray and
        // enumerator loops below read it repeatedly.
        IntPtr _result = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    /// <inheritdoc/>
    public Calrito.Dts.MCDObject GetObjectItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // Generic element access through the base collection call. The result is cast to DtsObject
      // rather than to the group type, so callers get only the common object interface.
      IntPtr _result = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsObject;
    }
    #endregion

    #region ImplementDtsObjectInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDObjectType ObjectType {
       get {
        GC.KeepAlive(this);
        MCDObjectType _result_MCDObjectType = new MCDObjectType();
        // Type and ID come from the shared object-level native functions, the same ones every
        // wrapper in this file uses.
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _result_MCDObjectType);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_MCDObjectType;
      }
    }
    /// <inheritdoc/>
    public UInt32 ObjectID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion

    #region ExtraMethods
    /// <inheritdoc/>
    public System.Collections.Generic.List<MCDDbUnitGroup> ToList()
    {
      // Count is evaluated before every iteration, and each check is a native call. With three
      // items, ToList makes four Count calls and three GetItemByIndex calls. A native error in
      // either call propagates as an exception, and the partly filled list is never returned.
      System.Collections.Generic.List<MCDDbUnitGroup> list = new System.Collections.Generic.List<MCDDbUnitGroup>();
      for (uint i = 0; i < Count; ++i)
        list.Add(GetItemByIndex(i));

      return list;
    }
    /// <inheritdoc/>
    public MCDDbUnitGroup[] ToArray()
    {
      // The array length comes from one Count read, and the loop reads Count again on each check.
      // With three items that is five Count calls in all: one for the length and four for the
      // loop.
      MCDDbUnitGroup[] arr = new MCDDbUnitGroup[Count];
      for (uint i = 0; i < Count; ++i)
        arr[i] = GetItemByIndex(i);

      return arr;
    }

    /// <inheritdoc/>
    public System.Collections.IEnumerator GetEnumerator()
    {
        // Each call returns a new enumerator positioned before the first element, so separate
        // foreach loops over the same collection do not share a position.
        return new DtsDbUnitGroupsEnumerator(this);
    }
    /// <summary>
    /// Holds only the owning collection and an index. Elements are not buffered: the bound and each
    /// element are fetched from native code when asked for.
    /// </summary>
    private class DtsDbUnitGroupsEnumerator: System.Collections.IEnumerator
    {
        DtsDbUnitGroupsImpl m_classList;
        /// <summary>
        /// Starts at -1 so that the first MoveNext moves to index 0; Reset restores the same value.
        /// </summary>
        int m_index;
        public DtsDbUnitGroupsEnumerator(DtsDbUnitGroupsImpl classList)
        {
          m_classList = classList;
          m_index = -1;
        }

        public void Reset()
        {
            m_index = -1;
        }
        /// <summary>
        /// Calls GetItemByIndex on every read, so reading Current twice makes two native calls.
        /// There is no bounds check here: the index is cast to UInt32 as it is, and the native
        /// lookup decides what happens to an out-of-range value.
        /// </summary>
        public object Current { get { return m_classList.GetItemByIndex((UInt32)m_index); } }


        public bool MoveNext()
        {
            // Advances first, then compares with a freshly read Count. The int index and the uint
            // count are both widened to long for the comparison, so it is exact. With Count 2,
            // successive calls return true, true, false.
            m_index++;
            if (m_index >= m_classList.Count)
                return false;
            
            return true;
        }
    }
    #endregion
  };
  #endregion

  #region DtsDbUnitImpl

  /// <summary>
  /// Managed view of a single native unit. Its dimension, groups, display name, conversion numbers,
  /// names and IDs are each read from native code on every access.
  /// </summary>
  internal class DtsDbUnitImpl : MappedObject, DtsDbUnit {
    ~DtsDbUnitImpl() {
      Dispose(false);
    }

    /// <summary>
    /// Registered native handle, as in the collection wrappers; zero once disposed.
    /// </summary>
    protected nint m_dtsHandle = IntPtr.Zero;
    public nint Handle {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }

    /// <summary>
    /// Construction registers the wrapper under its handle, so the mapper knows it until Dispose.
    /// </summary>
    public DtsDbUnitImpl(nint handle) {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Unregisters at most once. Afterwards Handle is zero, and any later property read passes zero
    /// to the native functions.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }




    #region ImplementDtsDbUnitInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDDbPhysicalDimension DbPhysicalDimension {
       get {
        GC.KeepAlive(this);
        ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
        // The linked dimension comes back as a handle and type. The mapper wraps it, and the
        // as-cast yields null when the wrapper is not a DtsDbPhysicalDimension.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbUnit_getDbPhysicalDimension(Handle, out _result_ObjectInfo_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbPhysicalDimension;
      }
    }
    /// <inheritdoc/>
    public Calrito.Dts.MCDDbUnitGroups DbUnitGroups {
       get {
        GC.KeepAlive(this);
        ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
        // The unit's groups come back as a collection wrapper with its own Count, name and index
        // lookups.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbUnit_getDbUnitGroups(Handle, out _result_ObjectInfo_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbUnitGroups;
      }
    }
    /// <inheritdoc/>
    public string DisplayName {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        // String results arrive in a String_Struct, and makeString converts it into a managed
        // string.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbUnit_getDisplayName(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public Double FactorSItoUnit {
       get {
        GC.KeepAlive(this);
        Double _result_double = new Double();
        // Returned exactly as the native out parameter reports it; this class applies no
        // arithmetic of its own.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbUnit_getFactorSItoUnit(Handle, out _result_double);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_double;
      }
    }
    /// <inheritdoc/>
    public Double OffsetSItoUnit {
       get {
        GC.KeepAlive(this);
        Double _result_double = new Double();
        // Like the factor, the offset is passed through unchanged from the native call.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbUnit_getOffsetSItoUnit(Handle, out _result_double);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_double;
      }
    }
    /// <inheritdoc/>
    public bool HasDbPhysicalDimension {
       get {
        GC.KeepAlive(this);
        bool _result_bool = new bool();
        // The flag is read straight from native code, with no local fallback or caching.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbUnit_hasDbPhysicalDimension(Handle, out _result_bool);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_bool;
      }
    }
    #endregion

    #region ImplementDtsDbObjectInterface
    /// <inheritdoc/>
    public string LongNameID {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        // Database-level string properties use the shared DtsDbObject native functions, so they
        // behave the same in every wrapper in this file.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string DescriptionID {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string UniqueObjectIdentifier {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string DatabaseFile {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        // Database file reported for this object, converted through makeString like the other
        // string results.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    #endregion

    #region ImplementDtsNamedObjectInterface
    /// <inheritdoc/>
    public string Description {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        // Naming properties call the shared DtsNamedObject native functions with this handle; only
        // the handle differs between wrapper types.
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string ShortName {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string LongName {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public UInt32 StringID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        // The numeric string ID is returned as the native value, without any lookup in this class.
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion

    #region ImplementDtsObjectInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDObjectType ObjectType {
       get {
        GC.KeepAlive(this);
        MCDObjectType _result_MCDObjectType = new MCDObjectType();
        // Object type is written into an enum out parameter and returned without any mapping.
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _result_MCDObjectType);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_MCDObjectType;
      }
    }
    /// <inheritdoc/>
    public UInt32 ObjectID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion
 
  };
  #endregion

  #region DtsDbUnitsImpl

  /// <summary>
  /// Collection of units with the same shape as the unit-group collection. Only the two element
  /// lookups call unit-specific native functions, and their results are cast to DtsDbUnit.
  /// </summary>
  internal class DtsDbUnitsImpl : MappedObject, DtsDbUnits {
    ~DtsDbUnitsImpl() {
      Dispose(false);
    }

    protected nint m_dtsHandle = IntPtr.Zero;
    public nint Handle {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }

    public DtsDbUnitsImpl(nint handle) {
      Handle = handle;
      // Registers with the mapper under the handle; Dispose below removes that entry and zeroes
      // the field.
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing) {
      if (Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }




    #region ImplementDtsDbUnitsInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDDbUnit GetItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // A zero return means success, and the out struct then holds the element's handle and type.
      // Any other return is thrown as the exception built from that error pointer.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbUnits_getItemByIndex(Handle, index, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbUnit;
    }
    /// <inheritdoc/>
    public Calrito.Dts.MCDDbUnit GetItemByName(string name) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // Name lookup follows the same success and error handling as the index lookup, with a
      // different native function.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbUnits_getItemByName(Handle, name, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      // Null comes back when the mapper's wrapper is not a DtsDbUnit, because the as-cast does not
      // throw.
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbUnit;
    }
    #endregion

    #region ImplementDtsNamedCollectionInterface
    /// <inheritdoc/>
    public string[] Names {
       get {
        GC.KeepAlive(this);
        StringArray_Struct _result_StringArray_Struct = new StringArray_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out _result_StringArray_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringArray_Struct.ToStringArray();
      }
    }
    #endregion

    #region ImplementDtsCollectionInterface
    /// <inheritdoc/>
    public uint Count {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        // Read from native code each time; the loops in ToList, ToArray and MoveNext call this
        // once per check.
        IntPtr _result = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    /// <inheritdoc/>
    public Calrito.Dts.MCDObject GetObjectItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // Base collection access, cast to DtsObject rather than DtsDbUnit.
      IntPtr _result = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsObject;
    }
    #endregion

    #region ImplementDtsObjectInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDObjectType ObjectType {
       get {
        GC.KeepAlive(this);
        MCDObjectType _result_MCDObjectType = new MCDObjectType();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _result_MCDObjectType);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_MCDObjectType;
      }
    }
    /// <inheritdoc/>
    public UInt32 ObjectID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion

    #region ExtraMethods
    /// <inheritdoc/>
    public System.Collections.Generic.List<MCDDbUnit> ToList()
    {
      // One Count call per loop check plus one lookup per element. An empty collection costs a
      // single Count call and yields an empty list.
      System.Collections.Generic.List<MCDDbUnit> list = new System.Collections.Generic.List<MCDDbUnit>();
      for (uint i = 0; i < Count; ++i)
        list.Add(GetItemByIndex(i));

      return list;
    }
    /// <inheritdoc/>
    public MCDDbUnit[] ToArray()
    {
      // Array length and loop bound come from separate Count reads. For zero units the result is
      // an empty array after two Count calls.
      MCDDbUnit[] arr = new MCDDbUnit[Count];
      for (uint i = 0; i < Count; ++i)
        arr[i] = GetItemByIndex(i);

      return arr;
    }

    /// <inheritdoc/>
    public System.Collections.IEnumerator GetEnumerator()
    {
        return new DtsDbUnitsEnumerator(this);
    }
    /// <summary>
    /// Same index-only enumerator as for unit groups: nothing is cached, and each step and element
    /// goes to native code.
    /// </summary>
    private class DtsDbUnitsEnumerator: System.Collections.IEnumerator
    {
        DtsDbUnitsImpl m_classList;
        int m_index;
        public DtsDbUnitsEnumerator(DtsDbUnitsImpl classList)
        {
          m_classList = classList;
          m_index = -1;
        }

        public void Reset()
        {
            m_index = -1;
        }
        /// <summary>
        /// An element is fetched on each read of Current; the value is not stored between MoveNext
        /// calls.
        /// </summary>
        public object Current { get { return m_classList.GetItemByIndex((UInt32)m_index); } }


        public bool MoveNext()
        {
            // Returns false once the advanced index reaches the count, and keeps returning false
            // on later calls, since the index only grows.
            m_index++;
            if (m_index >= m_classList.Count)
                return false;
            
            return true;
        }
    }
    #endregion
  };
  #endregion

  #region DtsDbVariantCodingDomainImpl

  /// <summary>
  /// Wraps one native variant coding domain. It exposes the domain's fragment collection, its
  /// default and external default string sets, and a segment number looked up by index or by name.
  /// It also exposes the shared naming and object metadata.
  /// </summary>
  internal class DtsDbVariantCodingDomainImpl : MappedObject, DtsDbVariantCodingDomain {
    ~DtsDbVariantCodingDomainImpl() {
      Dispose(false);
    }

    protected nint m_dtsHandle = IntPtr.Zero;
    public nint Handle {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }

    public DtsDbVariantCodingDomainImpl(nint handle) {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing) {
      if (Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }




    #region ImplementDtsDbVariantCodingDomainInterface
    /// <inheritdoc/>
    public Calrito.Dts.DtsDbVariantCodingFragments Fragments {
       get {
        GC.KeepAlive(this);
        ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
        // Fragments come back as a handle and type, and are wrapped as a
        // DtsDbVariantCodingFragments collection, or null if the cast fails.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomain_getFragments(Handle, out _result_ObjectInfo_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbVariantCodingFragments;
      }
    }
    /// <inheritdoc/>
    public Calrito.Dts.DtsDbVariantCodingStrings DefaultStrings {
       get {
        GC.KeepAlive(this);
        ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
        // Default strings are wrapped as DtsDbVariantCodingStrings; a wrapper of another type
        // gives null through the as-cast.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomain_getDefaultStrings(Handle, out _result_ObjectInfo_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbVariantCodingStrings;
      }
    }
    /// <inheritdoc/>
    public UInt16 GetSegmentNumberOfDomainByIndex(uint index) {
      GC.KeepAlive(this);
      UInt16 segment_number = new UInt16();
      // The segment number arrives as a 16-bit unsigned value in the out parameter. It is returned
      // only when the native call reports success; otherwise the exception is thrown and no number
      // is returned.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomain_getSegmentNumberOfDomainByIndex(Handle, index, out segment_number);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return segment_number;
    }
    /// <inheritdoc/>
    public UInt16 GetSegmentNumberOfDomainByName(string name) {
      GC.KeepAlive(this);
      UInt16 segment_number = new UInt16();
      // Same as the index form, but the lookup key is the given name string.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomain_getSegmentNumberOfDomainByName(Handle, name, out segment_number);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return segment_number;
    }
    /// <inheritdoc/>
    public Calrito.Dts.DtsDbVariantCodingStrings ExternalDefaultStrings {
       get {
        GC.KeepAlive(this);
        ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
        // Uses its own native getter, though its result type is the same as DefaultStrings. Both
        // give a DtsDbVariantCodingStrings wrapper, or null from the as-cast.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomain_getExternalDefaultStrings(Handle, out _result_ObjectInfo_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbVariantCodingStrings;
      }
    }
    #endregion

    #region ImplementDtsDbObjectInterface
    /// <inheritdoc/>
    public string LongNameID {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        // The long name ID is read through the shared DtsDbObject native function, as in the unit
        // wrapper.
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string DescriptionID {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string UniqueObjectIdentifier {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string DatabaseFile {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    #endregion

    #region ImplementDtsNamedObjectInterface
    /// <inheritdoc/>
    public string Description {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        // The description is converted from its String_Struct by makeString on each read.
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string ShortName {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public string LongName {
       get {
        GC.KeepAlive(this);
        String_Struct _result_StringStruct = new String_Struct();
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out _result_StringStruct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringStruct.makeString();
      }
    }
    /// <inheritdoc/>
    public UInt32 StringID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion

    #region ImplementDtsObjectInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDObjectType ObjectType {
       get {
        GC.KeepAlive(this);
        MCDObjectType _result_MCDObjectType = new MCDObjectType();
        // Same object-type call as every wrapper in this file; only the handle differs.
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _result_MCDObjectType);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_MCDObjectType;
      }
    }
    /// <inheritdoc/>
    public UInt32 ObjectID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion
 
  };
  #endregion

  #region DtsDbVariantCodingDomainsImpl

  /// <summary>
  /// Collection of variant coding domains. It follows the pattern of the other collections, but its
  /// elements are typed DtsDbVariantCodingDomain rather than an MCD interface.
  /// </summary>
  internal class DtsDbVariantCodingDomainsImpl : MappedObject, DtsDbVariantCodingDomains {
    ~DtsDbVariantCodingDomainsImpl() {
      Dispose(false);
    }

    protected nint m_dtsHandle = IntPtr.Zero;
    public nint Handle {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }

    public DtsDbVariantCodingDomainsImpl(nint handle) {
      Handle = handle;
      // The mapper entry made here lasts until Dispose or the finalizer removes it.
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing) {
      if (Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }




    #region ImplementDtsDbVariantCodingDomainsInterface
    /// <inheritdoc/>
    public Calrito.Dts.DtsDbVariantCodingDomain GetItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // Index lookup on the domain collection. A non-zero return is thrown as an exception;
      // otherwise the out struct describes the element.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomains_getItemByIndex(Handle, index, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbVariantCodingDomain;
    }
    /// <inheritdoc/>
    public Calrito.Dts.DtsDbVariantCodingDomain GetItemByName(string name) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // The name is passed to the native lookup as given. Errors surface as exceptions, just as in
      // the index form.
      IntPtr _result = CSWrap.CSNIDTS_DtsDbVariantCodingDomains_getItemByName(Handle, name, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      // The as-cast turns a wrapper of an unexpected type into null rather than an exception.
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsDbVariantCodingDomain;
    }
    #endregion

    #region ImplementDtsNamedCollectionInterface
    /// <inheritdoc/>
    public string[] Names {
       get {
        GC.KeepAlive(this);
        StringArray_Struct _result_StringArray_Struct = new StringArray_Struct();
        // All domain names are returned at once and converted to a managed string array.
        IntPtr _result = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out _result_StringArray_Struct);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_StringArray_Struct.ToStringArray();
      }
    }
    #endregion

    #region ImplementDtsCollectionInterface
    /// <inheritdoc/>
    public uint Count {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    /// <inheritdoc/>
    public Calrito.Dts.MCDObject GetObjectItemByIndex(uint index) {
      GC.KeepAlive(this);
      ObjectInfo_Struct _result_ObjectInfo_Struct = new ObjectInfo_Struct();
      // Returns the element through the base collection call, typed as DtsObject.
      IntPtr _result = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out _result_ObjectInfo_Struct);
      if (_result != IntPtr.Zero)
        throw DTS_ObjectMapper.createException( _result);
      return DTS_ObjectMapper.createObject( _result_ObjectInfo_Struct.m_handle, _result_ObjectInfo_Struct.m_type) as Calrito.Dts.DtsObject;
    }
    #endregion

    #region ImplementDtsObjectInterface
    /// <inheritdoc/>
    public Calrito.Dts.MCDObjectType ObjectType {
       get {
        GC.KeepAlive(this);
        MCDObjectType _result_MCDObjectType = new MCDObjectType();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _result_MCDObjectType);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_MCDObjectType;
      }
    }
    /// <inheritdoc/>
    public UInt32 ObjectID {
       get {
        GC.KeepAlive(this);
        UInt32 _result_uint32 = new UInt32();
        IntPtr _result = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _result_uint32);
        if (_result != IntPtr.Zero)
          throw DTS_ObjectMapper.createException( _result);
        return _result_uint32;
      }
    }
    #endregion

    #region ExtraMethods
    /// <inheritdoc/>
    public System.Collections.Generic.List<DtsDbVariantCodingDomain> ToList()
    {
      // With n domains this makes n + 1 Count calls and n lookups. The first failing native call
      // ends the loop with an exception.
      System.Collections.Generic.List<DtsDbVariantCodingDomain> list = new System.Collections.Generic.List<DtsDbVariantCodingDomain>();
      for (uint i = 0; i < Count; ++i)
        list.Add(GetItemByIndex(i));

      return list;
    }
    /// <inheritdoc/>
    public DtsDbVariantCodingDomain[] ToArray()
    {
      // Sized from one Count read, then filled by index while the loop re-reads Count before each
      // step.
      DtsDbVariantCodingDomain[] arr = new DtsDbVariantCodingDomain[Count];
      for (uint i = 0; i < Count; ++i)
        arr[i] = GetItemByIndex(i);

      return arr;
    }

    /// <inheritdoc/>
    public System.Collections.IEnumerator GetEnumerator()
    {
        // Each call starts a new, independent enumerator at index -1.
        return new DtsDbVariantCodingDomainsEnumerator(this);
    }
    private class DtsDbVariantCodingDomainsEnumerator: System.Collections.IEnumerator
    {
        DtsDbVariantCodingDomainsImpl m_classList;
        int m_index;
        public DtsDbVariantCodingDomainsEnumerator(DtsDbVariantCodingDomainsImpl classList)
        {
          m_classList = classList;
          m_index = -1;
        }

        public void Reset()
        {
            m_index = -1;
        }
        /// <summary>
        /// No buffering: each read of Current asks native code for the domain at the current index.
        /// </summary>
        public object Current { get { return m_classList.GetItemByIndex((UInt32)m_index); } }


        public bool MoveNext()
        {
            // Increments before checking, so the first call tests index 0 against a freshly read
            // count.
            m_index++;
            if (m_index >= m_classList.Count)
                return false;
            
            return true;
        }
    }
    #endregion
  };
  #endregion

}
