/*
 * Exposes a native collection of flash-filter records through a handle. Lookup by index or name,
 * the names list and the item count are each fetched by a CSWrap call. Items are not cached: every
 * lookup asks DTS_ObjectMapper.createObject to build a wrapper from the handle and type that the
 * native side returns. ToList, ToArray and the nested enumerator all rely on Count and
 * GetItemByIndex, so each element costs at least one native call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts;

internal class DtsDbFlashFiltersImpl : MappedObject, DtsDbFlashFilters
{
	// ============================================================
	protected IntPtr m_dtsHandle = IntPtr.Zero;

	public DtsDbFlashFiltersImpl(IntPtr handle)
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
	/// Both Dispose() and the finalizer arrive here, and the zero check makes any repeated call do
	/// nothing.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (Handle != IntPtr.Zero)
		{
			DTS_ObjectMapper.unregisterObject(Handle);
			Handle = IntPtr.Zero;
		}
	}

	~DtsDbFlashFiltersImpl()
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
	public MCDDbFlashFilter GetItemByIndex(uint index)
	{
		GC.KeepAlive(this);
		ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
		// The native call fills an ObjectInfo_Struct with a handle and a type tag rather than a
		// finished object; the index is passed through without a bounds check.
		IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilters_getItemByIndex(Handle, index, out returnValueExtra);
		if (returnValue != IntPtr.Zero)
		{
			throw DTS_ObjectMapper.createException(returnValue);
		}
		// The as cast yields null instead of throwing if the mapper produces an object that is not
		// a DtsDbFlashFilter.
		return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsDbFlashFilter;
	}

	public MCDDbFlashFilter GetItemByName(string name)
	{
		GC.KeepAlive(this);
		ObjectInfo_Struct returnValueExtra = default(ObjectInfo_Struct);
		// The name goes to the native lookup unchanged and is not checked for null here.
		IntPtr returnValue = CSWrap.CSNIDTS_DtsDbFlashFilters_getItemByName(Handle, name, out returnValueExtra);
		if (returnValue != IntPtr.Zero)
		{
			throw DTS_ObjectMapper.createException(returnValue);
		}
		return DTS_ObjectMapper.createObject(returnValueExtra.m_handle, returnValueExtra.m_type) as DtsDbFlashFilter;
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
		// Counterpart of GetItemByIndex that casts to DtsObject, so the caller gets the base
		// object type for the same index.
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
	public List<MCDDbFlashFilter> ToList()
	{
		List<MCDDbFlashFilter> list = [];
		// Count is a native call, and it is repeated at every loop test: for a count of 3 that
		// means four Count calls and three item lookups.
		for (uint index = 0; index < Count; ++index)
		{
			list.Add(GetItemByIndex(index));
		}
		return list;
	}

	public MCDDbFlashFilter[] ToArray()
	{
		// The array length comes from a single Count read, while the loop bound reads Count again
		// on each pass.
		MCDDbFlashFilter[] result = new MCDDbFlashFilter[Count];
		for (uint index = 0; index < Count; ++index)
		{
			result[index] = GetItemByIndex(index);
		}
		return result;
	}

	// ============================================================
	public IEnumerator GetEnumerator()
	{
		return new DtsDbFlashFiltersEnumerator(this);
	}

	// ========== enumerator class ==========
	private class DtsDbFlashFiltersEnumerator : IEnumerator
	{
		private DtsDbFlashFiltersImpl m_classList;
		private int m_index;

		public DtsDbFlashFiltersEnumerator(DtsDbFlashFiltersImpl classList)
		{
			m_classList = classList;
			// -1 places the enumerator before the first element, so the first MoveNext moves it to
			// index 0.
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
				// Each read of Current makes a new GetItemByIndex call. Before the first MoveNext,
				// the cast turns -1 into 4294967295.
				return m_classList.GetItemByIndex((uint)m_index);
			}
		}

		public bool MoveNext()
		{
			// The index advances before the bound check. With a Count of 2, successive calls
			// return true, true, then false at index 2.
			m_index++;
			if (m_index >= m_classList.Count)
			{
				return false;
			}

			return true;
		}
	}
}
