/*
 * Wraps a native collection of diagnostic trouble codes that is reached only through an IntPtr
 * handle. Each accessor hands Handle to a CSWrap function and treats a non-zero returned pointer
 * as an error, throwing the exception that DTS_ObjectMapper.createException builds from it. On
 * success it returns the out value, or passes the returned handle and type to
 * DTS_ObjectMapper.createObject to get a wrapper. ToList, ToArray and the nested enumerator are
 * built only on Count and GetItemByIndex, so every element they yield costs a native call. The
 * constructor registers the handle with DTS_ObjectMapper, and Dispose or the finalizer unregisters
 * it and clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	/// <summary>
	/// Implements the <see cref="DtsDbDiagTroubleCodes"/>.    
	/// </summary> 
	internal class DtsDbDiagTroubleCodesImpl : MappedObject, DtsDbDiagTroubleCodes
	{
		#region own functions of C# Wrapper for the DTS interface
		/// <summary>
        /// Constructor 
		/// </summary>        
		/// <param name="handle">handle of the C++ object</param>
		public DtsDbDiagTroubleCodesImpl(IntPtr handle)
		{
            // The handle is stored first because registerObject is given Handle, the property
            // backed by m_dtsHandle, so registration sees the value just received.
            Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
        } 

		/// <summary> 
        /// Destructor
		/// </summary>
		~DtsDbDiagTroubleCodesImpl()
		{
			// Finalization only happens when Dispose was never called, because Dispose suppresses
			// it; both routes end in Dispose(bool), which does the actual unregistering.
			Dispose(false);
		}		

		/// <summary> 
		/// Implements the basic Dispose pattern
		/// </summary>
		public void Dispose() 
        {
            Dispose(true);
			// Suppressing finalization after cleanup spares the GC a finalizer run that would only
			// find a zero handle.
			GC.SuppressFinalize(this);
		}
        #endregion
        #region own variables of C# Wrapper for the DTS interface
        /// <summary>
        /// Connection to the C++ object
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        #endregion
        #region public functions of C# Wrapper for the DTS interface
        /// <summary>
        /// Disposing
        /// </summary>
        /// <param name="disposing">if true the unmanaged ressources will be released</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not read, so Dispose and the finalizer perform identical
            // cleanup; the zero check makes any later call a no-op.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                // Clearing the handle after unregistering keeps a second Dispose from
                // unregistering the same handle again, and any native call made afterwards
                // receives IntPtr.Zero.
                Handle = IntPtr.Zero;
            }
        }
        #endregion
        #region public variables of C# Wrapper for the DTS interface
        /// <summary> 
        /// See <see cref="MappedObject.Handle"/>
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
        #endregion
		#region own inner classes  of C# Wrapper for the DTS interface
        /// <summary>
        /// Enumerator that keeps only a reference to the collection and an int position; it takes
        /// no snapshot, so Count and each item are read from the native side as enumeration
        /// proceeds.
        /// </summary>
        private class DtsDbDiagTroubleCodesEnumerator : IEnumerator
        {
            public DtsDbDiagTroubleCodesEnumerator(DtsDbDiagTroubleCodesImpl classList)
            {
                m_classList = classList;
                // Minus one places the position before the first element, so MoveNext must run
                // before Current, as the IEnumerator contract expects.
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }
            public object Current
            {
                get
                {
                    // Each read of Current performs a new GetItemByIndex call with the position
                    // cast to uint; the item is not cached between reads.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                ++m_index;
                // Count is queried on every step, and the int position is compared with the uint
                // count after both widen to long. With Count 2, successive calls give positions 0
                // and 1 with true, then 2 with false.
                if (m_index >= m_classList.Count)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }            
            private DtsDbDiagTroubleCodesImpl     m_classList;
            private int                           m_index;
        }
		#endregion
        #region public functions of MCDDbDiagTroubleCodes
        /// <summary>
        /// See <see cref="MCDDbDiagTroubleCodes.GetItemByIndex"/>
        /// </summary>
		public MCDDbDiagTroubleCode GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_struct = new ObjectInfo_Struct();
            IntPtr result_ptr
                 = CSWrap.CSNIDTS_DtsDbDiagTroubleCodes_getItemByIndex(Handle, index,  out objectInfo_struct);
            // A non-zero returned pointer is the error signal; it is turned into an exception and
            // the out-struct is then ignored.
            if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }


            // The handle and type code from the out-struct go to createObject, and the as-cast
            // yields null instead of throwing if the result is not a DtsDbDiagTroubleCode.
            return DTS_ObjectMapper.createObject(objectInfo_struct.m_handle, objectInfo_struct.m_type) as DtsDbDiagTroubleCode;

          
		}
        #endregion
        #region public functions of MCDDbDiagTroubleCodes
        /// <summary>
        /// See <see cref="MCDDbDiagTroubleCodes.GetItemByName"/>
        /// </summary>
		public MCDDbDiagTroubleCode GetItemByName(String name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_struct = new ObjectInfo_Struct();
            IntPtr result_ptr
                 = CSWrap.CSNIDTS_DtsDbDiagTroubleCodes_getItemByName(Handle, name,  out objectInfo_struct);
            if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }


            // Lookup by name takes the same error check and cast as lookup by index; only the
            // native entry point and the key differ.
            return DTS_ObjectMapper.createObject(objectInfo_struct.m_handle, objectInfo_struct.m_type) as DtsDbDiagTroubleCode;

          
		}
        #endregion
        #region public functions of MCDNamedCollection
        /// <summary>
        /// See <see cref="MCDNamedCollection.Names"/>
        /// </summary>
		public String[] Names
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct string_struct = new StringArray_Struct();
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.ToStringArray();
            }
		}
        #endregion
        #region public functions of MCDCollection
        /// <summary>
        /// See <see cref="MCDCollection.Count"/>
        /// </summary>
		public uint Count
        {
            get
            {
                GC.KeepAlive(this);
				uint 
				  result_value; 
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsCollection_getCount(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion
        #region public functions of MCDCollection
        /// <summary>
        /// See <see cref="MCDCollection.GetObjectItemByIndex"/>
        /// </summary>
		public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_struct = new ObjectInfo_Struct();
            IntPtr result_ptr
                 = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index,  out objectInfo_struct);
            if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }


            // Here the as-cast is to DtsObject rather than to the trouble-code type, matching the
            // wider MCDObject return type of this collection-level accessor.
            return DTS_ObjectMapper.createObject(objectInfo_struct.m_handle, objectInfo_struct.m_type) as DtsObject;

          
		}
        #endregion
        #region public functions of MCDObject
        /// <summary>
        /// See <see cref="MCDObject.ObjectType"/>
        /// </summary>
		public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
				MCDObjectType 
				  result_value; 
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion
        #region public functions of MCDObject
        /// <summary>
        /// See <see cref="MCDObject.ObjectID"/>
        /// </summary>
		public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
				uint 
				  result_value; 
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion

        #region public functions of the list interface
        /// <summary>
        /// Returns a list of all elements stored in the collection
        /// </summary>
        public List<MCDDbDiagTroubleCode> ToList()
        {
		    List<MCDDbDiagTroubleCode> list = new List<MCDDbDiagTroubleCode>();
            // Count is a native call evaluated in every loop test, so n items cost n + 1 Count
            // calls plus n item calls; with Count 0 the empty list is returned at once.
            for (uint i = 0; i < Count; ++i)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }
        /// <summary>
        /// Returns an array of all elements stored in the collection
        /// </summary>
        public MCDDbDiagTroubleCode[] ToArray()
        {
		    // The array length comes from one Count read taken before the loop; the slots are then
		    // filled in index order from 0.
		    MCDDbDiagTroubleCode[] list = new MCDDbDiagTroubleCode[Count];
            for (uint i = 0; i < Count; ++i)
            {
                 list[i] = GetItemByIndex(i);
            }
            return list;
        }
        #endregion
        #region public functions of the .NET enumerator
             public IEnumerator GetEnumerator()
            {
                // Each call returns a fresh enumerator positioned before the first element, so
                // separate foreach loops keep independent positions.
                return new DtsDbDiagTroubleCodesEnumerator(this);                    
            }
        #endregion

	}
}
