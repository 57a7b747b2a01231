/*
 * Wraps one native flash-filter record behind a handle. The constructor stores the handle and
 * registers this instance with DTS_ObjectMapper, and every property getter passes that handle to a
 * CSWrap function that writes the value into an out parameter. A non-zero pointer returned by that
 * call is turned into an exception by DTS_ObjectMapper.createException; a zero pointer means the
 * out value is valid. Dispose and the finalizer share one path that unregisters the handle and
 * sets it to zero, so the mapper entry is removed at most once.
 */
using System;

namespace Calrito.Dts;

internal class DtsDbFlashFilterImpl : MappedObject, DtsDbFlashFilter
{
	// ============================================================
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	/// <summary>
	/// Registers this instance under the handle as soon as it is stored; the handle is not checked
	/// for zero here.
	/// </summary>
	public DtsDbFlashFilterImpl(IntPtr handle)
	{
		Handle = handle;
		DTS_ObjectMapper.registerObject(Handle, this);
	}

	/// <summary>
	/// Runs the shared cleanup and then suppresses finalization, so the finalizer will not call
	/// Dispose(false) again for an instance that was disposed explicitly.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The disposing flag does not change what happens: both paths unregister the handle and reset
	/// it to zero, and any later call finds zero and does nothing.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (Handle != IntPtr.Zero)
		{
			DTS_ObjectMapper.unregisterObject(Handle);
			Handle = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Runs only when Dispose was not called, because Dispose suppresses finalization; it then
	/// unregisters the handle from the finalizer thread.
	/// </summary>
	~DtsDbFlashFilterImpl()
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

	// ============================================================
	public uint FilterStart
	{
		get
		{
			GC.KeepAlive(this);
			uint returnValueExtra;
			// The returned pointer is an error object, not the result. The value comes back
			// through returnValueExtra and is read only when that pointer is zero.
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilter_getFilterStart(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public uint FilterEnd
	{
		get
		{
			GC.KeepAlive(this);
			uint returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilter_getFilterEnd(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public uint FilterSize
	{
		get
		{
			GC.KeepAlive(this);
			uint returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilter_getFilterSize(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public ulong FilterEnd64
	{
		get
		{
			GC.KeepAlive(this);
			ulong returnValueExtra;
			// Reads the end through its own native call with a 64-bit out value, separate from
			// FilterEnd, so the 32-bit getter's result is not widened here.
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilter_getFilterEnd64(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public ulong FilterSize64
	{
		get
		{
			GC.KeepAlive(this);
			ulong returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilter_getFilterSize64(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public ulong FilterStart64
	{
		get
		{
			GC.KeepAlive(this);
			ulong returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilter_getFilterStart64(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	// ============================================================
	public string LongNameID
	{
		get
		{
			GC.KeepAlive(this);
			// The String_Struct starts at its default and is filled by the native call; makeString
			// converts it to a managed string only after the error check passes.
			String_Struct returnValueExtra = default(String_Struct);
			// This getter and the other DtsDbObject, DtsNamedObject and DtsObject getters pass
			// this same handle to CSWrap functions named for those levels, so one handle serves
			// every interface level.
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public string DescriptionID
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public string UniqueObjectIdentifier
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public string DatabaseFile
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public string Description
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public string ShortName
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public string LongName
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.makeString();
		}
	}

	public uint StringID
	{
		get
		{
			GC.KeepAlive(this);
			uint returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	// ============================================================
	public MCDObjectType ObjectType
	{
		get
		{
			GC.KeepAlive(this);
			MCDObjectType returnValueExtra;
			// The enum value is written directly by the native call, and whatever it writes is
			// returned without a range check.
			IntPtr returnValue = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public uint ObjectID
	{
		get
		{
			GC.KeepAlive(this);
			uint returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}
}
