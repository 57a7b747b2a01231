using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// A string the native side returns: a pointer to NUL-terminated UTF-16 text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct String_Struct
    {
        public IntPtr m_data;

        public string getValue()
        {
            return CFunctions.getStringAndRelease(m_data);
        }
    }

    /// <summary>
    /// A list of strings: m_length pointers to NUL-terminated UTF-16 texts at m_data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct StringArray_Struct
    {
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 m_length;
        [MarshalAs(UnmanagedType.SysUInt)]
        public IntPtr m_data;

        public StringArray_Struct(string[] values)
        {
            m_length = values == null ? 0 : (uint)values.Length;
            m_data = IntPtr.Zero;
            if (m_length == 0)
                return;
            IntPtr[] pointers = new IntPtr[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                pointers[i] = CFunctions.CopyString(values[i]);
            }
            m_data = CFunctions.alloc_memory((uint)(IntPtr.Size * values.Length));
            Marshal.Copy(pointers, 0, m_data, values.Length);
        }

        public string[] getValue()
        {
            return RecordMarshal.ReadStrings(ref this, true);
        }
    }

    /// <summary>
    /// A count-prefixed block of values (see CFunctions.CopyArray); only m_data crosses.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ValueArray_Struct
    {
        public IntPtr m_data;

        public ValueArray_Struct(ulong[] values)
        {
            m_data = CFunctions.CopyArray(values);
        }

        public ValueArray_Struct(byte[] values)
        {
            m_data = CFunctions.CopyArray(values);
        }

        public byte[] ByteArray(bool release)
        {
            return RecordMarshal.ReadBytes(m_data, release);
        }
    }

    /// <summary>
    /// A native object: its handle and its type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ObjectInfo_Struct
    {
        public IntPtr m_handle;
        public SdaObjectType m_type;
    }
}
