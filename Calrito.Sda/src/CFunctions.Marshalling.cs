/*
 * Helpers that move data across the native boundary. Readers take a native pointer, often as a ref
 * cursor that they advance past each field they consume, and return managed strings, enums and
 * arrays. Writers put length-prefixed copies of managed arrays and strings into memory from
 * alloc_memory or alloc_string_memory, and return the pointer. Counted arrays use one layout both
 * ways: a 4-byte element count followed by the elements. A two-level dictionary tracks callback
 * handlers for running async calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Calrito.Sda
{
    internal partial class CFunctions
    {
        public delegate void AsyncCallbackDelegate(ulong callId, ref StructArray_Struct results, IntPtr callError, bool finished);

        /// <summary>
        /// The outer key is an owning object and the inner key is the call id, so the same id can
        /// appear under different owners.
        /// </summary>
        internal static Dictionary<object, Dictionary<ulong, CallBackHandler>> _RunningAsyncCalls = new Dictionary<object, Dictionary<ulong, CallBackHandler>>();

        public static SdaException createException(IntPtr cppHandle)
        {
            // The struct is converted before releaseSdaError runs, so the native handle is
            // consumed here and the caller must not use or release it afterwards.
            SdaError_Struct errStruct = (SdaError_Struct)Marshal.PtrToStructure(cppHandle, typeof(SdaError_Struct));
            SdaException ex1 = new SdaException(errStruct.getObject(false));
            releaseSdaError(cppHandle);
            return ex1;
        }
        internal static IntPtr[] getIntPtrArray(uint size, IntPtr src)
        {
            IntPtr[] _Result = new IntPtr[(int)size];
            Marshal.Copy(src, _Result, 0, (int)size);
            // the array itself should not be manually released
            return _Result;
        }

        /// <summary>
        /// Expects a 4-byte count followed by a pointer to an array of UTF-16 string pointers. It
        /// moves src by 4 + IntPtr.Size, which is 12 bytes on a 64-bit process, with no padding
        /// between the two fields.
        /// </summary>
        internal static String[] getStringArray(ref IntPtr src)
        {
            int size = Marshal.ReadInt32(src);
            src = IntPtr.Add(src, 4);

            IntPtr[] ptrArr = new IntPtr[size];
            if (size > 0)
            {
                Marshal.Copy(Marshal.ReadIntPtr(src), ptrArr, 0, size);
            }
            // The cursor moves past the pointer field even when the count is 0, so the next read
            // starts at the next field.
            src = IntPtr.Add(src, IntPtr.Size);

            String[] _Result = new String[size];
            for (int i = 0; i < size; i++)
            {
                _Result[i] = Marshal.PtrToStringUni(ptrArr[i]);
            }
            return _Result;
        }

        /// <summary>
        /// Unlike the ref overload, src points straight at the pointer array and is not advanced. A
        /// size of 0 returns early without reading src.
        /// </summary>
        internal static String[] getStringArray(uint size, IntPtr src)
        {
            if (size == 0)
            {
                return new String[0];
            }
            IntPtr[] ptrArr = new IntPtr[size];
            Marshal.Copy(src, ptrArr, 0, (int)size);
            String[] _Result = new String[size];
            for (int i = 0; i < size; i++)
            {
                _Result[i] = Marshal.PtrToStringUni(ptrArr[i]);
            }
            return _Result;
        }

        internal static String getString(ref IntPtr ptr)
        {
            // Reads one pointer-sized field as a UTF-16 string and moves the cursor to the next
            // field.
            String _Result = Marshal.PtrToStringUni(Marshal.ReadIntPtr(ptr));
            ptr = IntPtr.Add(ptr, IntPtr.Size);
            // this function is not releasing allocated memory
            return _Result;
        }

        internal static String getStringAndRelease(IntPtr ptr)
        {
            String _Result = Marshal.PtrToStringUni(ptr);
            // The native string is copied to a managed string before it is freed, so ptr is
            // invalid when this returns.
            releaseMemory(ptr);
            return _Result;
        }

        internal static int getEnum(ref IntPtr ptr)
        {
            // Enums are read as 4-byte integers.
            var i = Marshal.ReadInt32(ptr);
            ptr = IntPtr.Add(ptr, 4);
            return i;
        }

        //String
        public static IntPtr CopyString(string str)
        {
            if (str != null)
            {
                // The allocation size and the copy are both counted in UTF-16 chars, str.Length of
                // them. A null string yields IntPtr.Zero.
                IntPtr ptr = alloc_string_memory((uint)(str.Length));
                {
                    Marshal.Copy(str.ToCharArray(), 0, ptr, str.Length);
                }
                return ptr;
            }
            return IntPtr.Zero;
        }

        public static IntPtr CopyArray(byte[] input)
        {
            if (input != null && input.Length > 0)
            {
                // For example, 3 bytes give a 7-byte block: a count of 3, then the data. Null and
                // empty input both return IntPtr.Zero, which ReadArray turns back into an empty
                // array.
                IntPtr ptr = alloc_memory((uint)(4 + input.Length));

                int[] size = { input.Length };
                Marshal.Copy(size, 0, ptr, 1);

                Marshal.Copy(input, 0, ptr + 4, input.Length);

                return ptr;
            }
            return IntPtr.Zero;
        }

        public static IntPtr CopyArray(int[] input)
        {
            if (input != null && input.Length > 0)
            {
                IntPtr ptr = alloc_memory((uint)(4 + 4 * input.Length));

                int[] size = { input.Length };
                Marshal.Copy(size, 0, ptr, 1);

                Marshal.Copy(input, 0, ptr + 4, input.Length);

                return ptr;
            }
            return IntPtr.Zero;
        }

        public static UIntPtr CopyArray(uint[] input)
        {
            if (input != null && input.Length > 0)
            {
                IntPtr ptr = alloc_memory((uint)(4 + 4 * input.Length));

                int[] size = { input.Length };
                Marshal.Copy(size, 0, ptr, 1);

                // Casting through object lets the runtime treat the uint[] as an int[], so the
                // same bit patterns are copied.
                Marshal.Copy((int[])(object)input, 0, ptr + 4, input.Length);

                return (UIntPtr)(ulong)(long)ptr;
            }
            return UIntPtr.Zero;
        }

        public static IntPtr CopyArray(ulong[] input)
        {
            if (input != null && input.Length > 0)
            {
                // Each element takes 8 bytes after the 4-byte count.
                IntPtr ptr = alloc_memory((uint)(4 + 8 * input.Length));

                int[] size = { input.Length };
                Marshal.Copy(size, 0, ptr, 1);

                // The same reinterpretation is used here, treating the ulong[] as a long[].
                Marshal.Copy((long[])(object)input, 0, ptr + 4, input.Length);

                return ptr;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Reverses CopyArray(byte[]). A zero pointer or a zero count both give an empty array.
        /// </summary>
        public static byte[] ReadArray(IntPtr input)
        {
            if (input != IntPtr.Zero)
            {
                int size = Marshal.ReadInt32(input);

                if (size == 0)
                {
                    return new byte[0];
                }
                input += 4;

                byte[] rslt = new byte[size];
                Marshal.Copy(input, rslt, 0, size);

                return rslt;
            }
            return new byte[0];
        }

        public static int[] ReadIntArray(IntPtr input)
        {
            if (input != IntPtr.Zero)
            {
                int size = Marshal.ReadInt32(input);

                if (size == 0)
                {
                    return new int[0];
                }
                input += 4;

                int[] rslt = new int[size];
                Marshal.Copy(input, rslt, 0, size);

                return rslt;
            }
            return new int[0];
        }

        public static UInt32[] ReadUIntArray(UIntPtr input)
        {
            if (input != 0)
            {
                int size = Marshal.ReadInt32((IntPtr)(long)(ulong)input);

                if (size == 0)
                {
                    return new UInt32[0];
                }
                input += 4;

                int[] rslt = new int[size];
                Marshal.Copy((IntPtr)(long)(ulong)input, rslt, 0, size);

                // The int[] is reinterpreted back as uint[] without converting any element.
                return (UInt32[])((object)rslt);
            }
            return new UInt32[0];
        }
    }
}
