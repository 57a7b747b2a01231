/*
 * Wraps a native collection of database protocol parameters, reached through an IntPtr handle, and
 * offers both index and name lookups and .NET enumeration. Each lookup passes Handle to a CSWrap
 * function, throws the exception DTS_ObjectMapper builds from any non-zero returned pointer, and
 * otherwise has the mapper create a wrapper from the returned handle and type code. ToList,
 * ToArray and the nested enumerator are built only on Count and GetItemByIndex, so every element
 * they produce costs a native call. The constructor registers the wrapper with DTS_ObjectMapper,
 * and Dispose or the finalizer undo that registration.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	internal class DtsDbProtocolParametersImpl : MappedObject, DtsDbProtocolParameters
	{
		#region constructor and Dispose
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbProtocolParametersImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Unregisters once and zeros Handle, so later calls, including the finalizer's, do
		/// nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		~DtsDbProtocolParametersImpl()
		{
			Dispose(false);
		}

		#endregion
		#region public properties

		public System.IntPtr Handle
		{
			set { m_dtsHandle = value; }
			get { return m_dtsHandle; }
		}

		#endregion

		#region Implements Interface MCDDbProtocolParameters
		/// <summary>
		/// The index goes unchecked to the native call; the wrapper does not compare it with Count
		/// itself.
		/// </summary>
		public DtsDbProtocolParameter GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct i_objectRef_out = new ObjectInfo_Struct();

			System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbProtocolParameters_getItemByIndex(Handle, index, out i_objectRef_out);
			if (retVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(retVal);
			}

			return DTS_ObjectMapper.createObject(i_objectRef_out.m_handle, (int)i_objectRef_out.m_type) as DtsDbProtocolParameter;
		}

		/// <summary>
		/// The name is handed straight to the native lookup and no matching happens here; any error
		/// comes back through the returned pointer and is thrown.
		/// </summary>
		public DtsDbProtocolParameter GetItemByName(string name)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct i_objectRef_out = new ObjectInfo_Struct();

			System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbProtocolParameters_getItemByName(Handle, name, out i_objectRef_out);
			if (retVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(retVal);
			}

			return DTS_ObjectMapper.createObject(i_objectRef_out.m_handle, (int)i_objectRef_out.m_type) as DtsDbProtocolParameter;
		}
		#endregion
		#region Implements Interface MCDNamedCollection
		/// <summary>
		/// Names arrive as a StringArray_Struct, which ToStringArray converts to a managed array
		/// after the error check.
		/// </summary>
		public string[] Names
		{
			get
			{
                GC.KeepAlive(this);
                StringArray_Struct i_result_out = new StringArray_Struct();

                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out i_result_out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.ToStringArray();
            }
		}
        #endregion
        #region Implements Interface MCDCollection
        public uint Count
        {
            get
            {
                GC.KeepAlive(this);
                uint i_result_out;

                IntPtr retVal = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out i_result_out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: uint */;
            }
        }

        /// <summary>
        /// Reads by index through the generic DtsCollection entry point and casts the result to
        /// DtsObject, serving callers that only know the MCDCollection interface.
        /// </summary>
        public MCDObject GetObjectItemByIndex(uint index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct i_objectRef_out = new ObjectInfo_Struct();

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out i_objectRef_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return DTS_ObjectMapper.createObject(i_objectRef_out.m_handle, (int)i_objectRef_out.m_type) as DtsObject;
        }
        #endregion
        #region Interface methods DtsObject
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: MCDObjectType */;
            }
        }

        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: uint */;
            }
        }
        #endregion
        #region sugar
        public List<DtsDbProtocolParameter> ToList()
        {
            List<DtsDbProtocolParameter> res = new List<DtsDbProtocolParameter>();
            // Count is a native query, and the loop condition reads it on every pass, so a
            // collection of 3 costs 4 Count calls plus 3 item calls.
            for (uint i = 0; i < Count; i++)
            {
                res.Add(GetItemByIndex(i));
            }
            return res;
        }

        public DtsDbProtocolParameter[] ToArray()
        {
            // The array is sized from one Count read, and the loop re-reads Count on each pass;
            // the two agree as long as the native collection keeps its size.
            DtsDbProtocolParameter[] res = new DtsDbProtocolParameter[Count];
            for (uint i = 0; i < Count; i++)
            {
                res[i] = GetItemByIndex(i);
            }
            return res;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbProtocolParametersEnumerator(this);
        }

        #region internal structures
        /// <summary>
        /// Walks the collection by position without caching; it holds only the owning collection
        /// and the current index.
        /// </summary>
        private class DtsDbProtocolParametersEnumerator : IEnumerator
        {
            private DtsDbProtocolParametersImpl m_classList;
            private int m_index;

            public DtsDbProtocolParametersEnumerator(DtsDbProtocolParametersImpl classList)
            {
                m_classList = classList;
                // Starts before the first item, so the first MoveNext lands on index 0; Reset
                // returns to this same state.
                m_index = -1;
            }

            #region IEnumerator Members

            public void Reset()
            {
                m_index = -1;
            }

            /// <summary>
            /// Each read fetches the item again from the native side, and it is meaningful only
            /// after MoveNext has returned true.
            /// </summary>
            public object Current
            {
                get 
                {
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            /// <summary>
            /// Advances first, then checks the bound. With Count 3, the first three calls move to
            /// 0, 1 and 2 and return true, and the fourth moves to 3 and returns false. Count is
            /// re-read on every call.
            /// </summary>
            public bool MoveNext()
            {
                m_index++;
                if (m_index >= m_classList.Count)
                {
                    return false;
                }

                return true;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
