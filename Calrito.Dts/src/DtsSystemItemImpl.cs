/*
 * Wraps one native system item handle as a managed object and reads its data through CSWrap calls.
 * The constructor stores the handle and registers the wrapper with DTS_ObjectMapper. Dispose, or
 * the finalizer, unregisters it and sets the handle to zero, so any getter called after disposal
 * passes a zero handle to the native side. Every getter follows one pattern: it calls a native
 * function with Handle and an out value, turns a nonzero returned pointer into a thrown exception,
 * and converts the out value into a string, a number or a mapped wrapper.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Object implementing the interface DtsSystemItem.
	/// </summary>
	internal class DtsSystemItemImpl : MappedObject, DtsSystemItem
	{
		/// <summary>
		/// Native handle this wrapper stands for. IntPtr.Zero marks a wrapper that is already
		/// disposed, and Dispose tests for it to skip a second unregister.
		/// </summary>
		protected IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsSystemItemImpl(System.IntPtr handle)
		{
			Handle = handle;
			// Registration comes after Handle is set, so the mapper records the object under the
			// same value that Dispose later unregisters.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <see cref="System.IDisposable"/>
		public void Dispose()
		{
			Dispose(true);
			// Once cleanup has run, the finalizer would only reach the zero-handle guard, so it is
			// suppressed.
			System.GC.SuppressFinalize(this);
		}

		/// <see cref="MappedObject.Dispose"/>
		protected virtual void Dispose(bool disposing)
		{
			// This guard makes disposal idempotent: a second Dispose, or the finalizer after an
			// explicit Dispose, finds Zero and does nothing.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <see cref="System.Object.Finalize"/>
		~DtsSystemItemImpl()
		{
			Dispose(false);
		}

		/// <see cref="MappedObject.Handle"/>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public MCDDbConfigurationItem DbObject
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();
			
				// The native call fills result with a handle and a type code. A nonzero return
				// value is an error object, which createException turns into a managed exception
				// that is thrown before result is read.
				IntPtr exception = CSWrap.CSNIDTS_DtsConfigurationItem_getDbObject(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				// createObject turns the handle and type code into a wrapper. The as cast yields
				// null, rather than throwing, when that wrapper is not a DtsDbConfigurationItem.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbConfigurationItem;
			}			
		}

		public MCDValue ItemValue
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsConfigurationItem_getItemValue(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsValue;
			}			
		}

		public bool HasError
		{
			get
			{			
				GC.KeepAlive(this);
			
				bool result; result = new bool();
			
				// This call fills only a flag. The error object itself comes from Error below,
				// which makes a separate native call.
				IntPtr exception = CSWrap.CSNIDTS_DtsConfigurationItem_hasError(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

		public MCDError Error
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsConfigurationItem_getError(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsError;
			}			
		}

		public string Description
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				// makeString converts the native string struct into a managed string. Each read
				// repeats the native call and the conversion, so a caller that needs the value
				// several times should keep it.
				return result.makeString();
			}			
		}

		public string ShortName
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				// ShortName, LongName and Description use the named-object entry points, but on
				// the same Handle as the configuration-item calls above.
				IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result.makeString();
			}			
		}

		public string LongName
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result.makeString();
			}			
		}

		public uint StringID
		{
			get
			{			
				GC.KeepAlive(this);
			
				uint result; result = new uint();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

		public MCDObjectType ObjectType
		{
			get
			{			
				GC.KeepAlive(this);
			
				MCDObjectType result; result = new MCDObjectType();
			
				// ObjectType and ObjectID go through the generic object entry points, which every
				// wrapper in this namespace uses with its own handle.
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
