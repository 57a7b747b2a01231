/*
 * Moves records between managed values and native memory blocks. ToNative and WriteArray lay
 * records out in blocks from alloc_memory. FromNative, ReadArray, ReadString, ReadStrings and
 * ReadBytes copy native data into managed values and, when release is set, free the source only
 * after the copy is made. A record array is a count plus one contiguous block, with each element
 * at its index times the record size.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Shared steps of the *_Struct conversions: nested records, record arrays, strings and
    /// byte blocks. Blocks handed to native come from alloc_memory; with release set, every
    /// block read back is freed with releaseMemory once it has been copied.
    /// </summary>
    internal static class RecordMarshal
    {
        internal static IntPtr ToNative<S>(S record) where S : struct
        {
            IntPtr ptr = CFunctions.alloc_memory((uint)Marshal.SizeOf<S>());
            // fDeleteOld is false because the block is new and holds no earlier structure whose
            // pointers would need freeing.
            Marshal.StructureToPtr(record, ptr, false);
            return ptr;
        }

        internal static S FromNative<S>(IntPtr ptr, bool release) where S : struct
        {
            S record = Marshal.PtrToStructure<S>(ptr);
            if (release)
                CFunctions.releaseMemory(ptr);
            return record;
        }

        internal static T[] ReadArray<S, T>(StructArray_Struct array, bool release, Func<S, T> convert) where S : struct
        {
            int size = Marshal.SizeOf<S>();
            T[] result = new T[array.m_size];
            for (int i = 0; i < result.Length; i++)
            {
                // Each element is converted before the block is freed, so a convert that follows
                // nested pointers still reads live memory; with 20-byte records, element 2 starts
                // at offset 40.
                result[i] = convert(Marshal.PtrToStructure<S>(array.m_handle + i * size));
            }
            // A zero handle, which WriteArray leaves for an empty array, is not freed; a count of
            // zero has already kept the loop from reading it.
            if (release && array.m_handle != IntPtr.Zero)
                CFunctions.releaseMemory(array.m_handle);
            return result;
        }

        internal static void WriteArray<S, T>(ref StructArray_Struct array, T[] values, Func<T, S> convert) where S : struct
        {
            // Null and empty inputs both give a count of zero and a zero handle, and nothing is
            // allocated.
            array.m_size = values == null ? 0 : (uint)values.Length;
            array.m_handle = IntPtr.Zero;
            if (array.m_size == 0)
                return;
            int size = Marshal.SizeOf<S>();
            // One block holds all records back to back, so three 16-byte records take 48 bytes at
            // offsets 0, 16 and 32.
            array.m_handle = CFunctions.alloc_memory((uint)(size * values.Length));
            for (int i = 0; i < values.Length; i++)
            {
                Marshal.StructureToPtr(convert(values[i]), array.m_handle + i * size, false);
            }
        }

        internal static string ReadString(IntPtr ptr, bool release)
        {
            // A missing string reads as the empty string, the default of every string property.
            string result = Marshal.PtrToStringUni(ptr) ?? "";
            if (release && ptr != IntPtr.Zero)
                CFunctions.releaseMemory(ptr);
            return result;
        }

        internal static string[] ReadStrings(ref StringArray_Struct array, bool release)
        {
            string[] result = CFunctions.getStringArray(array.m_length, array.m_data);
            // releaseStringArray runs only after getStringArray has made the managed copy, and it
            // takes the record by ref.
            if (release)
                CFunctions.releaseStringArray(ref array);
            return result;
        }

        internal static byte[] ReadBytes(IntPtr ptr, bool release)
        {
            byte[] result = CFunctions.ReadArray(ptr);
            if (release && ptr != IntPtr.Zero)
                CFunctions.releaseMemory(ptr);
            return result;
        }
    }
}
