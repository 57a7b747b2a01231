/*
 * Gives indexed, named and enumerable access to a native collection of flash-ident records held by
 * handle. Count, Names and each item lookup are separate CSWrap calls. A returned item is a
 * wrapper that DTS_ObjectMapper.createObject builds from a handle and type tag, not a stored
 * element. ToList, ToArray and the private enumerator are all built on Count and GetItemByIndex,
 * so walking the collection makes one native call per element plus repeated Count reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts;

internal class DtsDbFlashIdentsImpl : MappedObject, DtsDbFlashIdents
{
	// ============================================================
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	public DtsDbFlashIdentsImpl(IntPtr handle)
	{
		Handle = handle;
		DTS_ObjectMapper.registerObject(Handle, this);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The same cleanup runs whether disposing is true or false; a second call sees zero and
	/// returns.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (Handle != IntPtr.Zero)
		{
			DTS_ObjectMapper.unregisterObject(Handle);
			Handle = IntPtr.Zero;
		}
	}

	~DtsDbFlashIdentsImpl()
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
	public MCDDbFlashIdent GetItemByIndex(uint index)
	{
		GC.KeepAlive(this);
		ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
		// The index is forwarded as given; a failure comes back only as a non-zero error pointer.
		IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashIdents_getItemByIndex(Handle, index, out returnValueExtra);
		if (returnValue != IntPtr.Zero)
		{
			throw DTS_ObjectMapper.createException(returnValue);
		}
		// An object of an unexpected type from the mapper results in null through the as cast.
		return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsDbFlashIdent;
	}

	public MCDDbFlashIdent GetItemByName(string name)
	{
		GC.KeepAlive(this);
		ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
		// The name is passed to the native lookup as given and is not validated here.
		IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashIdents_getItemByName(Handle, name, out returnValueExtra);
		if (returnValue != IntPtr.Zero)
		{
			throw DTS_ObjectMapper.createException(returnValue);
		}
		return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsDbFlashIdent;
	}

	// ============================================================
	public string[] Names
	{
		get
		{
			GC.KeepAlive(this);
			StringArray_Struct returnValueExtra = default(StringArray_Struct);
			IntPtr returnValue = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra.ToStringArray();
		}
	}

	// ============================================================
	public uint Count
	{
		get
		{
			GC.KeepAlive(this);
			uint returnValueExtra;
			IntPtr returnValue = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out returnValueExtra);
			if (returnValue != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(returnValue);
			}
			return returnValueExtra;
		}
	}

	public MCDObject GetObjectItemByIndex(uint index)
	{
		GC.KeepAlive(this);
		ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
		IntPtr returnValue = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out returnValueExtra);
		if (returnValue != IntPtr.Zero)
		{
			throw DTS_ObjectMapper.createException(returnValue);
		}
		// Returns the element at the same index typed as the base DtsObject instead of
		// DtsDbFlashIdent.
		return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsObject;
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

	// ============================================================
	public List<MCDDbFlashIdent> ToList()
	{
		List<MCDDbFlashIdent> list = [];
		// The loop test reads Count from native code on each pass; three items cost four Count
		// calls.
		for (uint index = 0; index < Count; ++index)
		{
			list.Add(GetItemByIndex(index));
		}
		return list;
	}

	public MCDDbFlashIdent[] ToArray()
	{
		// The array is sized by one Count read, and the loop bound rereads it every pass.
		MCDDbFlashIdent[] result = new MCDDbFlashIdent[Count];
		for (uint index = 0; index < Count; ++index)
		{
			result[index] = GetItemByIndex(index);
		}
		return result;
	}

	// ============================================================
	public IEnumerator GetEnumerator()
	{
		return new DtsDbFlashIdentsEnumerator(this);
	}

	// ========== enumerator class ==========
	private class DtsDbFlashIdentsEnumerator : IEnumerator
	{
		private DtsDbFlashIdentsImpl m_classList;
		private int m_index;

		public DtsDbFlashIdentsEnumerator(DtsDbFlashIdentsImpl classList)
		{
			m_classList = classList;
			// Starting at -1 means the first MoveNext lands on index 0.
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
				// Current looks the item up again on every read. Before the first MoveNext, -1 is
				// cast to 4294967295.
				return m_classList.GetItemByIndex((uint)m_index);
			}
		}

		public bool MoveNext()
		{
			// The index is incremented and then compared with Count: with 1 item, MoveNext returns
			// true once, then false.
			m_index++;
			if (m_index >= m_classList.Count)
			{
				return false;
			}

			return true;
		}
	}
}
