/*
 * Wraps one native flash-ident record by handle, registering with DTS_ObjectMapper on construction
 * and unregistering on Dispose or finalization. Its two own properties return further wrapped
 * objects, the ident values and the read ident description. Each is built by
 * DTS_ObjectMapper.createObject from a handle and a type that a CSWrap call fills in. The
 * remaining getters read names, IDs and the object type from the same handle through the
 * base-level CSWrap functions. Any non-zero pointer returned by a native call becomes an exception
 * from DTS_ObjectMapper.createException before the result is used.
 */
using System;

namespace Calrito.Dts;

internal class DtsDbFlashIdentImpl : MappedObject, DtsDbFlashIdent
{
	// ============================================================
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	public DtsDbFlashIdentImpl(IntPtr handle)
	{
		Handle = handle;
		// Registration follows the assignment, so the mapper records this instance under the
		// handle just stored.
		DTS_ObjectMapper.registerObject(Handle, this);
	}

	public void Dispose()
	{
		// Suppressing finalization after cleanup keeps the finalizer from repeating the
		// unregister.
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The disposing argument is not consulted, so the explicit and the finalizer path do the same
	/// work.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (Handle != IntPtr.Zero)
		{
			DTS_ObjectMapper.unregisterObject(Handle);
			Handle = IntPtr.Zero;
		}
	}

	~DtsDbFlashIdentImpl()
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
	public MCDValues IdentValues
	{
		get
		{
			// GC.KeepAlive marks this wrapper as reachable at this point, before its handle is
			// read and passed to native code.
			GC.KeepAlive(this);
			ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
			// Instead of returning a value directly, the native call writes an ObjectInfo_Struct
			// holding a handle and a type tag for the values object.
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashIdent_getIdentValues(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			// The mapper builds a wrapper from that handle and type; the as cast gives null rather
			// than an exception if it is not a DtsValues.
			return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsValues;
		}
	}

	public MCDDbIdentDescription ReadDbIdentDescription
	{
		get
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashIdent_getReadDbIdentDescription(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			// Same pattern as IdentValues but cast to DtsDbIdentDescription, so a wrapper of
			// another type comes back as null.
			return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsDbIdentDescription;
		}
	}

	// ============================================================
	public string LongNameID
	{
		get
		{
			GC.KeepAlive(this);
			String_Struct returnValueExtra = default(String_Struct);
			// String results travel in a String_Struct and become a managed string through
			// makeString only when the error pointer is zero.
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
			// The numeric ID is returned exactly as the native call writes it, with no lookup.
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
