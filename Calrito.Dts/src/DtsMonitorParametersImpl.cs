/*
 * Wraps a native monitor-parameters handle so its settings can be written from managed code. The
 * constructor stores the handle and registers this wrapper with DTS_ObjectMapper under it.
 * Dispose, or the finalizer, removes that registration and zeroes the handle. Each property passes
 * the handle to a matching CSWrap call, and a non-zero returned pointer is turned into a thrown
 * exception. The bus-timing and CAN FD properties are write-only, so their values cannot be read
 * back through this class.
 */
using System;


namespace Calrito.Dts {
	internal class DtsMonitorParametersImpl : MappedObject, DtsMonitorParameters {
		/// <summary>
		/// Zero marks a wrapper that is not registered or has already been disposed.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
/****************************************************************
 * GENERATED - DO NOT TOUCH                           BEGIN    *
 *--------------------------------------------------------------*/
		public DtsMonitorParametersImpl ( IntPtr handle )
		{
			Handle = handle;
			// The mapper entry is keyed by the handle, and Dispose removes it under the same
			// value, so Handle must not change in between.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		public void Dispose ( )
		{
			Dispose(true);
			// After an explicit Dispose the registration is already gone, so the finalizer has
			// nothing left to do.
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose ( bool disposing )
		{
			// The zero check turns repeated Dispose calls, and a finalizer running after them,
			// into no-ops.
			if ( Handle != IntPtr.Zero )
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		~DtsMonitorParametersImpl ( )
		{
			Dispose(false);
		}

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

		public uint Baudrate
		{
			set
			{
				System.GC.KeepAlive(this);
				IntPtr exception = CSWrap.CSNIDTS_DtsMonitorParameters_setBaudrate(Handle, value);
				// A non-zero pointer from the native call is an error object, which
				// createException converts into the exception thrown here.
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
			}
		}

		public uint BitSamplePoint
		{
			set
			{
				System.GC.KeepAlive(this);
				IntPtr exception = CSWrap.CSNIDTS_DtsMonitorParameters_setBitSamplePoint(Handle, value);
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
			}
		}

		public uint SamplesPerBit
		{
			set
			{
				System.GC.KeepAlive(this);
				IntPtr exception = CSWrap.CSNIDTS_DtsMonitorParameters_setSamplesPerBit(Handle, value);
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
			}
		}

		public uint SyncJumpWidth
		{
			set
			{
				System.GC.KeepAlive(this);
				IntPtr exception = CSWrap.CSNIDTS_DtsMonitorParameters_setSyncJumpWidth(Handle, value);
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
			}
		}

		public bool CanFD
		{
			set
			{
				System.GC.KeepAlive(this);
				IntPtr exception = CSWrap.CSNIDTS_DtsMonitorParameters_setCanFD(Handle, value);
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
			}
		}

		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType value;
				// The native call fills value, and it is returned only when no error pointer came
				// back.
				IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
				return value;
			}
		}

		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value;
				IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value);
				if (exception != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exception);
				return value;
			}
		}

/*--------------------------------------------------------------*
 * GENERATED - DO NOT TOUCH                             END    *
 ****************************************************************/
	}
}
