/*
 * Wraps one native text table element and reads its long name, long name ID, description and
 * interval through CSWrap calls on the element's handle. Every getter makes a fresh native call
 * and throws the exception built by DTS_ObjectMapper when the call returns a nonzero error
 * pointer. String results go through makeString, and the interval goes through createObject. The
 * constructor registers the wrapper under its handle, and disposal unregisters it and sets the
 * handle to zero.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Object implementing the interface DtsTextTableElement.
	/// </summary>
	internal class DtsTextTableElementImpl : MappedObject, DtsTextTableElement
	{
		/// <summary>
		/// Native handle of the element. IntPtr.Zero marks it as disposed.
		/// </summary>
		protected IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsTextTableElementImpl(System.IntPtr handle)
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
			// Guard against unregistering twice when both Dispose and the finalizer run, or when
			// Dispose is called again.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <see cref="System.Object.Finalize"/>
		~DtsTextTableElementImpl()
		{
			Dispose(false);
		}

		/// <see cref="MappedObject.Handle"/>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public string LongNameID
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				// Uses the text-table-element entry point for the ID string, converted by
				// makeString on every read.
				IntPtr exception = CSWrap.CSNIDTS_DtsTextTableElement_getLongNameID(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result.makeString();
			}			
		}

		public Calrito.Dts.MCDInterval Interval
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();
			
				// The native call returns the interval as a handle with a type code, not as
				// managed data.
				IntPtr exception = CSWrap.CSNIDTS_DtsTextTableElement_getInterval(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				// createObject wraps the returned handle, and the as cast gives null if the
				// wrapper is not a DtsInterval.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsInterval;
			}			
		}

		public string LongName
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				// LongName and Description use text-table-element entry points on this element's
				// own handle.
				IntPtr exception = CSWrap.CSNIDTS_DtsTextTableElement_getLongName(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result.makeString();
			}			
		}

		public string Description
		{
			get
			{			
				GC.KeepAlive(this);
			
				Wrapper.String_Struct result; result = new Wrapper.String_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsTextTableElement_getDescription(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result.makeString();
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
