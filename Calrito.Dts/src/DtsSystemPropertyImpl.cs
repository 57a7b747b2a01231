/*
 * Wraps one native system property whose name, value object and string value are read or written
 * through CSWrap calls on the property's handle. Each accessor sends Handle to the native function
 * and throws the exception built by DTS_ObjectMapper when a nonzero error pointer comes back.
 * Getters returning objects pass the returned handle and type code to createObject. The
 * constructor registers the wrapper, and disposal unregisters it and sets Handle to zero.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Object implementing the interface DtsSystemProperty.
	/// </summary>
	internal class DtsSystemPropertyImpl : MappedObject, DtsSystemProperty
	{
		/// <summary>
		/// Native handle of this property. Zero marks a disposed wrapper and stops a second
		/// unregister.
		/// </summary>
		protected IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsSystemPropertyImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <see cref="System.IDisposable"/>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <see cref="MappedObject.Dispose"/>
		protected virtual void Dispose(bool disposing)
		{
			// A second Dispose, or a finalizer run after an explicit Dispose, sees Zero here and
			// skips the unregister.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <see cref="System.Object.Finalize"/>
		~DtsSystemPropertyImpl()
		{
			Dispose(false);
		}

		/// <see cref="MappedObject.Handle"/>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public MCDValue Value
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperty_getValue(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				// The as cast yields null if the mapped wrapper is not a DtsValue.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsValue;
			}
			set
			{			
				GC.KeepAlive(this);
			
				// The value is cast with as, so an object that is not a MappedObject reaches
				// getHandle as null. Otherwise its native handle is what the setter sends, not the
				// managed object.
				IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperty_setValue(Handle,
					DTS_ObjectMapper.getHandle(value as MappedObject)
				);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
			}			
		}

		public string Name
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperty_getName(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result.makeString();
			}
			set
			{			
				GC.KeepAlive(this);
			
				// The managed string is passed directly to the native setter. A failure there
				// surfaces only as the thrown exception below.
				IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperty_setName(Handle,
					value);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
			}			
		}

		/// <summary>
		/// Write-only: there is no getter, and the text goes straight to the native string setter.
		/// </summary>
		public string StringValue
		{
			set
			{			
				GC.KeepAlive(this);
			
				IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperty_setStringValue(Handle,
					value);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
			}			
		}

		public MCDObjectType ObjectType
		{
			get
			{			
				GC.KeepAlive(this);
			
				MCDObjectType result; result = new MCDObjectType();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

		public uint ObjectID
		{
			get
			{			
				GC.KeepAlive(this);
			
				uint result; result = new uint();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

	}
}
