/*
 * Wraps a native collection of option items behind an IntPtr handle, with the same lifecycle as
 * the single-item wrapper: it registers on construction and unregisters on dispose. Lookups by
 * index or name, Count, Names and generic object access each go straight to CSWrap and throw
 * through DTS_ObjectMapper.createException when the returned error pointer is non-zero. ToList,
 * ToArray and the nested enumerator rely only on Count and GetItemByIndex, so every element they
 * yield comes from a fresh native call.
 */
using System.Collections;
using System;

using System.Collections.Generic;
namespace Calrito.Dts{
/// <summary><para>internal class DtsOptionItemsImpl: MappedObject</para><para> interface: DtsOptionItems</para></summary>
    internal class DtsOptionItemsImpl:MappedObject,DtsOptionItems
    {
        protected IntPtr m_dtsHandle=IntPtr.Zero;
        public DtsOptionItemsImpl(IntPtr handle)
        {
            Handle=handle;
            DTS_ObjectMapper.registerObject(Handle,this);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if(Handle!=IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle=IntPtr.Zero;
            }             
        }

        ~DtsOptionItemsImpl()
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

		/// <summary>
		/// The index is not range-checked here; it goes to the native call as given.
		/// </summary>
		public MCDOptionItem GetItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result_item=new ObjectInfo_Struct();
			IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItems_getItemByIndex(Handle,index,out result_item);
			if(errorInfoHandle!=IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorInfoHandle);
			}
			// The result is cast with as, so a created object that is not a DtsOptionItem comes
			// back as null.
			return DTS_ObjectMapper.createObject(result_item.m_handle,result_item.m_type)as DtsOptionItem;
		}

		public MCDOptionItem GetItemByName(string name)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result_item=new ObjectInfo_Struct();
			IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsOptionItems_getItemByName(Handle,name,out result_item);
			if(errorInfoHandle!=IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorInfoHandle);
			}
			return DTS_ObjectMapper.createObject(result_item.m_handle,result_item.m_type)as DtsOptionItem;
		}

		/// <summary>
		/// ToStringArray converts the native name list into a managed array, and it runs only after
		/// the error check.
		/// </summary>
		public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				StringArray_Struct getNames=new StringArray_Struct();
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle,out getNames);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getNames.ToStringArray();
			}
		}

		public uint Count
		{
			get
			{
				System.GC.KeepAlive(this);
				uint getCount;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsCollection_getCount(Handle,out getCount);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getCount;
			}
		}

		/// <summary>
		/// Uses the generic DtsCollection entry point, so the result is typed only as DtsObject,
		/// not as an option item.
		/// </summary>
		public MCDObject GetObjectItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			ObjectInfo_Struct result_item=new ObjectInfo_Struct();
			IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle,index,out result_item);
			if(errorInfoHandle!=IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(errorInfoHandle);
			}
			return DTS_ObjectMapper.createObject(result_item.m_handle,result_item.m_type)as DtsObject;
		}

		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType getObjectType;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsObject_getObjectType(Handle,out getObjectType);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getObjectType;
			}
		}

		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint getObjectID;
				IntPtr errorInfoHandle=CSWrap.CSNIDTS_DtsObject_getObjectID(Handle,out getObjectID);
				if(errorInfoHandle!=IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(errorInfoHandle);
				}
				return getObjectID;
			}
		}

  		public List<MCDOptionItem> ToList()
  		{
  			List<MCDOptionItem> list=new List<MCDOptionItem>();
  			// Count is re-read on every loop test, so a collection of n items costs n+1 Count
  			// calls plus n item calls; for n = 3 that is 4 and 3.
  			for(uint i=0;i<this.Count;i++)
  			{
  				list.Add(GetItemByIndex(i));
  			}
  			return list;
  		}

  		public MCDOptionItem[] ToArray()
  		{
  			// The array is sized from one Count read, while the loop condition reads Count again
  			// on each pass.
  			MCDOptionItem[] list=new MCDOptionItem[this.Count];
  			for(uint i=0;i<this.Count;i++)
  			{
  				list[i]=GetItemByIndex(i);
  			}
  			return list;
  		}

  		public IEnumerator GetEnumerator()
  		{ 
  			return new DtsOptionItemsEnumerator(this);
  		}
  		
  		private class DtsOptionItemsEnumerator:IEnumerator 
  		{
  		    private DtsOptionItemsImpl m_classList;
  		    /// <summary>
  		    /// Starts at -1 so that the first MoveNext lands on index 0.
  		    /// </summary>
  		    private int m_index;
  		
  		    public DtsOptionItemsEnumerator(DtsOptionItemsImpl classList) 
  		    {
  		        m_classList = classList;
  		        m_index = -1;
  		    }
  		
  		    public void Reset() 
  		    {
  		        // Reset only rewinds the index; the next MoveNext reads Count from native code
  		        // again.
  		        m_index = -1;
  		    }
  		
  		    public object Current 
  		    {
  		        get 
  		        {
  		        	// Nothing is cached: each read of Current calls GetItemByIndex again. When
  		        	// read before the first MoveNext, the cast turns -1 into 4294967295.
  		        	return m_classList.GetItemByIndex((uint)m_index);
  		        }
  		    }
  		
  		    public bool MoveNext() 
  		    {
  		        m_index++;
  		        // The int index and the uint Count are both widened to long for the comparison;
  		        // with Count 3, MoveNext returns true for indices 0, 1 and 2 and false once the
  		        // index reaches 3.
  		        if(m_index>=m_classList.Count) 
  		        {
  		            return false;
  		        }
  		        return true;
  		    }
  		}	}}
