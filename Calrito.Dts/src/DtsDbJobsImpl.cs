/*
 * Wraps a native collection of database jobs, identified by an IntPtr handle, as a managed object.
 * The constructor registers the wrapper with DTS_ObjectMapper under its handle. Dispose or the
 * finalizer unregisters it but leaves the native object alive. Each accessor passes the handle to
 * a CSWrap native function, turns a non-zero error pointer into a thrown exception, and turns
 * returned handle/type pairs into wrapper objects through DTS_ObjectMapper.createObject. ToList,
 * ToArray and the nested enumerator are built on Count and GetItemByIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Calrito.Dts
{
   internal class DtsDbJobsImpl: MappedObject,DtsDbJobs
   {
      public System.IntPtr Handle
      {
         get {
            return m_dtsHandle;
         }
         set {
            m_dtsHandle = value;
         }
      }

      public DtsDbJobsImpl (System.IntPtr handle)
      {
            Handle = handle;
            // Registration keys the mapper entry on the handle, so Handle must be assigned before
            // this call.
            DTS_ObjectMapper.registerObject(Handle, this);
      }
      
      #region Disposal support

      protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

      /* Call Dispose() from object clients */
      public void Dispose()
      {
         Dispose(true);
         // Ensure that the destructor is not called a second time!
         GC.SuppressFinalize(this);
      }
      
      /* Called by Dispose and the Destructor */
      protected virtual void Dispose(bool disposing)
      {
         // Even if the wrapper is destroyed on the mangaged side 
         // it should remain alive on the unmanaged side.
         // The user is expected to explicitly free the handle on the unmanaged side when the appropriate API call is made. 
         // This is done for functions which return enumerator/collection objects on the unmanaged side
         
         if (Handle != System.IntPtr.Zero)
         {
            // remove the instance from mapper
            DTS_ObjectMapper.unregisterObject(Handle);            
            // Zeroing the handle makes any later Dispose call skip the unregister step, so the
            // mapper entry is removed at most once per wrapper.
            Handle = System.IntPtr.Zero;
         }
      }
      
      /* Destructor is called only by GC (never programmatically), 
         so we don't call the virtual Dispose(bool) method 
         because we don't want to dispose the managed resources! */
      ~DtsDbJobsImpl()
      {
         Dispose(false);
      }
      
      #endregion
      
      #region DtsDbJobs Members

      public MCDDbJob GetItemByIndex(UInt32 index)
      {
         GC.KeepAlive(this);
         ObjectInfo_Struct res = new ObjectInfo_Struct();
         IntPtr err = CSWrap.CSNIDTS_DtsDbJobs_getItemByIndex( Handle ,index, out res );
         // A non-zero err points to a native error that createException turns into the thrown
         // exception, and in that case res is never read.
         if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
         // The mapper builds or finds the wrapper for the returned handle and type. The "as" cast
         // yields null rather than throwing if that wrapper is not a DtsDbJob.
         return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsDbJob;
      }

      public MCDDbJob GetItemByName(string name)
      {
         GC.KeepAlive(this);
         ObjectInfo_Struct res = new ObjectInfo_Struct();
         IntPtr err = CSWrap.CSNIDTS_DtsDbJobs_getItemByName( Handle ,name, out res );
         if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
         // Same lookup as GetItemByIndex, except that the native side picks the element by its
         // name.
         return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsDbJob;
      }

      #endregion
      
      #region DtsNamedCollection Members

      public string[] Names
      {
         get  {
            GC.KeepAlive(this);
            StringArray_Struct res = new StringArray_Struct();
            IntPtr err = CSWrap.CSNIDTS_DtsNamedCollection_getNames( Handle , out res );
            if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
            // The native string array comes back in a struct and is converted into a managed
            // string array here.
            return res.ToStringArray();
         }
      }
      
      #endregion

      #region DtsCollection Members

      public UInt32 Count
      {
         get  {
            GC.KeepAlive(this);
            UInt32 res = 0 ;
            IntPtr err = CSWrap.CSNIDTS_DtsCollection_getCount( Handle , out res );
            if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
            return res;
         }
      }

      public MCDObject GetObjectItemByIndex(UInt32 index)
      {
         GC.KeepAlive(this);
         ObjectInfo_Struct res = new ObjectInfo_Struct();
         IntPtr err = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex( Handle ,index, out res );
         if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
         // As with GetItemByIndex, the "as" cast gives null when the mapped object is not a
         // DtsObject.
         return DTS_ObjectMapper.createObject(res.m_handle, res.m_type) as DtsObject;
      }
     
      #endregion

      #region DtsObject Members
      
      public MCDObjectType ObjectType
      {
         get  {
            GC.KeepAlive(this);
            MCDObjectType res = 0 ;
            IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle , out res );
            if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
            return res;
         }
      }

      public UInt32 ObjectID
      {
         get  {
            GC.KeepAlive(this);
            UInt32 res = 0 ;
            IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle , out res );
            if (err != IntPtr.Zero) { throw DTS_ObjectMapper.createException(err); }
            return res;
         }
      }
      
      #endregion
      
      public List<MCDDbJob> ToList()
      {
         List<MCDDbJob> res = new List<MCDDbJob>();
         // Count is a native call and is read again on every pass, so a list of n jobs costs n+1
         // Count calls plus n item fetches.
         for (UInt32 i = 0; i < Count; ++i)
         {
            res.Add(GetItemByIndex(i));
         }
         
         return res;
      }
      
      public MCDDbJob[] ToArray()
      {
         // The array is sized from one Count read, but the loop reads Count again each pass. With
         // a count of 3, for example, slots 0 to 2 are filled by three GetItemByIndex calls.
         MCDDbJob[] res = new MCDDbJob[Count];
         for (UInt32 i = 0; i < Count; ++i)
         {
            res[i] = GetItemByIndex(i);
         }
         
         return res;
      }
      
      private class DtsDbJobsEnumerator :  IEnumerator
      {
         private DtsDbJobsImpl m_classList;
         private int m_index;
         public DtsDbJobsEnumerator(DtsDbJobsImpl classList)
         {
            this.m_classList = classList;
            // Starting at -1 means the first MoveNext lands on index 0.
            this.m_index = -1;
         }
         
         public void Reset()
         {
            this.m_index = -1;
         }
         
         public object Current {
            get {
               // Nothing is cached, so each read of Current makes a fresh native fetch for the
               // current index.
               return this.m_classList.GetItemByIndex((uint)this.m_index);
            }
         }
     
         public bool MoveNext()
         {
            ++this.m_index;
            // The int index is compared against the UInt32 count after both are widened. With a
            // count of 2, for example, MoveNext returns true for indices 0 and 1 and false on
            // reaching 2.
            if(this.m_index >= this.m_classList.Count)
            {
               return false;
            }
            else
            {
               return true;
            }
         }
      }
      
      public IEnumerator GetEnumerator()
      {
         // Each call returns a new enumerator positioned before the first element, and that
         // enumerator reads through this wrapper's handle.
         return new DtsDbJobsEnumerator(this);
      }
   }  
}
