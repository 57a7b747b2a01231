/*
 * Wraps a native collection of diagnostic variables held by an IntPtr handle and presents it as an
 * indexable, name-addressable and enumerable .NET collection. Every accessor passes Handle to a
 * CSWrap function and throws the exception from DTS_ObjectMapper.createException when the returned
 * pointer is non-zero. Otherwise it converts the out value or hands the returned handle and type
 * to DTS_ObjectMapper.createObject. ToList, ToArray and the nested enumerator are built only on
 * Count and GetItemByIndex, so each element they yield is a separate native lookup. The
 * constructor registers the handle with DTS_ObjectMapper, and Dispose or the finalizer unregisters
 * it and clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	/// <summary>
	/// Implements the <see cref="DtsDbDiagVariables"/>.    
	/// </summary> 
	internal class DtsDbDiagVariablesImpl : MappedObject, DtsDbDiagVariables
	{
		#region own functions of C# Wrapper for the DTS interface
		/// <summary>
        /// Constructor 
		/// </summary>        
		/// <param name="handle">handle of the C++ object</param>
		public DtsDbDiagVariablesImpl(IntPtr handle)
		{
            // Storing before registering matters because registerObject is handed the Handle
            // property, which reads the field just set.
            Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
        } 

		/// <summary> 
        /// Destructor
		/// </summary>
		~DtsDbDiagVariablesImpl()
		{
			// The finalizer path and Dispose both reach Dispose(bool); this one runs only if
			// Dispose was skipped.
			Dispose(false);
		}		

		/// <summary> 
		/// Implements the basic Dispose pattern
		/// </summary>
		public void Dispose() 
        {
            Dispose(true);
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
            // Only a non-zero handle is unregistered, so Dispose can be called any number of
            // times; the disposing argument has no effect.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                // After this, Handle is IntPtr.Zero, and later native calls on this object are
                // passed that value.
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
        /// Walks the collection by index without copying it; Count and each element come from the
        /// native side during enumeration.
        /// </summary>
        private class DtsDbDiagVariablesEnumerator : IEnumerator
        {
            public DtsDbDiagVariablesEnumerator(DtsDbDiagVariablesImpl classList)
            {
                m_classList = classList;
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
                    // Current is computed anew on every access, casting the int position to uint
                    // for GetItemByIndex; it is meaningful only after MoveNext has returned true.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }
            public bool MoveNext()
            {
                ++m_index;
                // The position is advanced before the test, so from -1 the first call checks 0
                // against Count; with Count 0 the first call already returns false.
                if (m_index >= m_classList.Count)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }            
            private DtsDbDiagVariablesImpl     m_classList;
            private int                           m_index;
        }
		#endregion
        #region public functions of DtsDbDiagVariables
        /// <summary>
        /// See <see cref="DtsDbDiagVariables.GetItemByIndex"/>
        /// </summary>
		public DtsDbDiagVariable GetItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_struct = new ObjectInfo_Struct();
            IntPtr result_ptr
                 = CSWrap.CSNIDTS_DtsDbDiagVariables_getItemByIndex(Handle, index,  out objectInfo_struct);
            // Any non-zero pointer from the native call is raised as the exception built by
            // createException; the out-struct is only read on success.
            if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }


            // createObject receives the handle and type code from the out-struct; the as-cast
            // returns null rather than throwing when the object is not a DtsDbDiagVariable.
            return DTS_ObjectMapper.createObject(objectInfo_struct.m_handle, objectInfo_struct.m_type) as DtsDbDiagVariable;

          
		}
        #endregion
        #region public functions of DtsDbDiagVariables
        /// <summary>
        /// See <see cref="DtsDbDiagVariables.GetItemByName"/>
        /// </summary>
		public DtsDbDiagVariable GetItemByName(String name)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo_struct = new ObjectInfo_Struct();
            IntPtr result_ptr
                 = CSWrap.CSNIDTS_DtsDbDiagVariables_getItemByName(Handle, name,  out objectInfo_struct);
            if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }


            // Name lookup ends the same way as index lookup, so an object of another type also
            // comes back as null.
            return DTS_ObjectMapper.createObject(objectInfo_struct.m_handle, objectInfo_struct.m_type) as DtsDbDiagVariable;

          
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
                               

                // Names are converted from the native string array by ToStringArray after the
                // error check.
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


            // This collection-level accessor casts only to DtsObject, so it is not limited to
            // diagnostic variables.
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
        public List<DtsDbDiagVariable> ToList()
        {
		    List<DtsDbDiagVariable> list = new List<DtsDbDiagVariable>();
            // Count is evaluated by the loop test on each pass, so for 3 items the loop makes 4
            // Count calls and 3 item calls.
            for (uint i = 0; i < Count; ++i)
            {
                list.Add(GetItemByIndex(i));
            }
            return list;
        }
        /// <summary>
        /// Returns an array of all elements stored in the collection
        /// </summary>
        public DtsDbDiagVariable[] ToArray()
        {
		    // The array is sized by a single Count call before the loop, and GetItemByIndex fills
		    // it from index 0 upward.
		    DtsDbDiagVariable[] list = new DtsDbDiagVariable[Count];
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
                // Every call starts a new enumerator at position -1, so enumerating twice begins
                // from the first element each time.
                return new DtsDbDiagVariablesEnumerator(this);                    
            }
        #endregion

	}
}
