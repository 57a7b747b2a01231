using System;

namespace Calrito.Dts
{
	#region Class DtsDbComputationImpl
	/// <summary>
	/// Specifies a DB computation.
	/// Interface DtsDbComputation
	/// </summary>
	internal class DtsDbComputationImpl : MappedObject,DtsDbComputation
	{
		/// <summary>
		/// A zero handle means no native object is attached. Dispose treats zero as already
		/// disposed and does nothing.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		public DtsDbComputationImpl(IntPtr handle)
		{
			Handle = handle;
			// The wrapper is registered under the handle value. Dispose unregisters by the current
			// Handle, so Handle must not be replaced while the object is registered.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			// This runs only after cleanup returns. If Dispose(bool) throws, the finalizer is
			// still queued and runs later.
			GC.SuppressFinalize(this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        /// <param name="disposing">specifies if called by Dispose or Finalize</param>		
        protected virtual void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if(Handle!=IntPtr.Zero)
			{
				// unregister from object mapper
				DTS_ObjectMapper.unregisterObject(Handle);
				// set handle to zero
				Handle=IntPtr.Zero;

				return;
			}
		}

		/// <summary>
		/// This runs only when Dispose was never called. It unregisters the handle from the
		/// finalizer thread.
		/// </summary>
		~DtsDbComputationImpl()
		{
			Dispose(false);
		}
        /// <summary>Specifies the handle to the native object</summary>
		public IntPtr Handle
		{
			set { m_dtsHandle=value;}
			get { return m_dtsHandle;}
		}

		#region DTS Source code for attributes

		/// <summary>
		/// Specifies if the Initial value is set. 
		/// </summary>
		public Boolean IsCompuDefaultValueValid
		{
			get 
			{
				GC.KeepAlive(this);
				Boolean value;
				// A nonzero return is a native error handle, and the mapper turns it into the
				// exception thrown below. Zero means the out value was written.
				IntPtr hr = CSWrap.CSNIDTS_DtsDbComputation_isCompuDefaultValueValid(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}

		/// <summary>
		/// Specifies the initial value of the DB computation.
		/// </summary>
		public MCDValue CompuDefaultValue
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbComputation_getCompuDefaultValue(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				// The mapper builds the wrapper from the returned handle and type pair. If the
				// result is not a DtsValue, "as" yields null instead of throwing.
				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsValue;;
			}
		}

		/// <summary>
		/// Specifies Scales and Cpu versions to be used for each Scale (in the case of multiple scales).
		/// </summary>
		public DtsDbCompuScales DbCompuScales
		{
			get 
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct value = new ObjectInfo_Struct();

				IntPtr hr = CSWrap.CSNIDTS_DtsDbComputation_getDbCompuScales(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbCompuScales;;
			}
		}
		#endregion

		#region DTS Source code for common attributes

		/// <summary>
		/// Specifies the type of this object. 
		/// </summary>
		public MCDObjectType ObjectType
		{
			get 
			{
				GC.KeepAlive(this);
				MCDObjectType value;
				IntPtr hr = CSWrap.CSNIDTS_DtsObject_getObjectType(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		/// <summary>
		/// Specifies the object ID of the object. 
		/// </summary>
		public uint ObjectID
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				IntPtr hr = CSWrap.CSNIDTS_DtsObject_getObjectID(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		#endregion

	}
	#endregion

}
