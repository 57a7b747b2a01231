using System;
using System.Runtime.InteropServices;

namespace Calrito.Dts
{
    // The records the native side fills through out parameters. All use 4-byte packing; a string
    // is a pointer to NUL-terminated UTF-16, an array is a count followed by a pointer to its
    // items. The native side owns every block these point to (no entry point releases them), so
    // the methods below only copy.

    /// <summary>A native object: its handle and its type tag.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct ObjectInfo_Struct
    {
        public IntPtr m_handle;
        public MCDObjectType m_type;
    }

    /// <summary>A string: m_handle points to NUL-terminated UTF-16 (IntPtr.Zero for none).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct String_Struct
    {
        public IntPtr m_handle;

        /// <summary>The managed copy of the string; null when m_handle is IntPtr.Zero.</summary>
        public string makeString()
        {
            return Marshal.PtrToStringUni(m_handle);
        }
    }

    /// <summary>A string list: m_handle points to m_size pointers, each to NUL-terminated UTF-16.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct StringArray_Struct
    {
        public UInt32 m_size;
        public IntPtr m_handle;

        /// <summary>The managed copy of the list; empty when there are no items.</summary>
        public string[] ToStringArray()
        {
            if (m_handle == IntPtr.Zero || m_size == 0)
                return new string[0];
            string[] result = new string[m_size];
            for (int i = 0; i < result.Length; i++)
                result[i] = Marshal.PtrToStringUni(Marshal.ReadIntPtr(m_handle, i * IntPtr.Size));
            return result;
        }
    }

    /// <summary>A byte block: m_handle points to m_size bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct ByteField_Struct
    {
        public UInt32 m_size;
        public IntPtr m_handle;

        /// <summary>The managed copy of the bytes; empty when there are none.</summary>
        public byte[] ToByteArray()
        {
            if (m_handle == IntPtr.Zero || m_size == 0)
                return new byte[0];
            byte[] result = new byte[m_size];
            Marshal.Copy(m_handle, result, 0, result.Length);
            return result;
        }
    }
}
