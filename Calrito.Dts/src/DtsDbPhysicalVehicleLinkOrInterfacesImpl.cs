/*
 * Wraps a native collection of physical link-or-interface database objects behind an IntPtr
 * handle. The handle is registered with DTS_ObjectMapper on construction and unregistered once on
 * Dispose or finalization. Items are fetched one at a time, by index or by name, through CSWrap
 * calls. Each call returns an error handle, which is turned into a thrown exception, or else an
 * object handle and type that the mapper turns into a managed wrapper. ToList, ToArray and the
 * nested enumerator are built on Count and GetItemByIndex, so every element access is a separate
 * native call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calrito.Dts
{
    internal class DtsDbPhysicalVehicleLinkOrInterfacesImpl : MappedObject, DtsDbPhysicalVehicleLinkOrInterfaces
    {          
        /// <summary>
        /// Set to IntPtr.Zero after disposal; the getters then pass zero to the native functions.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbPhysicalVehicleLinkOrInterfacesImpl(IntPtr handle)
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
        /// Unregisters only a non-zero handle and then zeroes it, so a second Dispose or the
        /// finalizer does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbPhysicalVehicleLinkOrInterfacesImpl()
        {
            Dispose(false);
        }


        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }



/// <summary>
/// No managed bounds check is made; the index goes straight to the native call, and any error it
/// reports is thrown.
/// </summary>
public MCDDbPhysicalVehicleLinkOrInterface GetItemByIndex(uint index) 
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterfaces_getItemByIndex(Handle, index, out objectInfo);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbPhysicalVehicleLinkOrInterface;
        }



/// <summary>
/// Looks the item up by name in the native collection. The result is cast with as, so a wrapper of
/// another type comes back as null.
/// </summary>
public MCDDbPhysicalVehicleLinkOrInterface GetItemByName(string name) 
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterfaces_getItemByName(Handle, name, out objectInfo);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbPhysicalVehicleLinkOrInterface;
        }



/// <summary>
/// The names arrive as a StringArray_Struct and are converted to a managed string array by
/// ToStringArray.
/// </summary>
public string[] Names 
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct _retVal = new StringArray_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.ToStringArray();
            }
        }



/// <summary>
/// Count is queried from the native collection on every read and is not cached; ToList, ToArray and
/// MoveNext all depend on it.
/// </summary>
public uint Count 
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 _retVal = new UInt32();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



/// <summary>
/// Untyped access to the same items, cast to DtsObject instead of to the link-or-interface type.
/// </summary>
public MCDObject GetObjectItemByIndex(uint index) 
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objectInfo);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsObject;
        }



public MCDObjectType ObjectType 
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType _retVal = new MCDObjectType();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



public uint ObjectID 
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 _retVal = new UInt32();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



        /// <summary>
        /// Builds the list with one GetItemByIndex call per element, and the loop condition
        /// re-reads Count on each pass. For example, Count 3 gives fetches for indices 0, 1 and 2
        /// plus four Count reads.
        /// </summary>
        public List<MCDDbPhysicalVehicleLinkOrInterface> ToList()
        {
            List<MCDDbPhysicalVehicleLinkOrInterface> retVal = new List<MCDDbPhysicalVehicleLinkOrInterface>();
            for (uint i = 0; i < this.Count; i++)
            {
                retVal.Add(this.GetItemByIndex(i));
            }
            return retVal;
        }

        /// <summary>
        /// The array length comes from one Count read, and the loop re-reads Count on each pass.
        /// Any failed item fetch throws, so no partial array is returned.
        /// </summary>
        public MCDDbPhysicalVehicleLinkOrInterface[] ToArray()
        {
            MCDDbPhysicalVehicleLinkOrInterface[] retVal = new MCDDbPhysicalVehicleLinkOrInterface[this.Count];
            for (uint i = 0; i < this.Count; i++)
            {
                retVal[i] = this.GetItemByIndex(i);
            }
            return retVal;
        }

        /// <summary>
        /// Returns a non-generic enumerator, so foreach yields object items that callers must cast.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new DtsDbPhysicalVehicleLinkOrInterfacesEnumerator(this);
        }

        class DtsDbPhysicalVehicleLinkOrInterfacesEnumerator : IEnumerator
        {
            DtsDbPhysicalVehicleLinkOrInterfacesImpl m_classList = null;
            /// <summary>
            /// The index starts before the first item; Current has a valid position only after
            /// MoveNext has returned true.
            /// </summary>
            int m_index = -1;

            public DtsDbPhysicalVehicleLinkOrInterfacesEnumerator(DtsDbPhysicalVehicleLinkOrInterfacesImpl classList)
            {
                m_classList = classList;
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                // Each read of Current is a fresh native fetch by index, so reading it twice makes
                // two calls.
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }

            /// <summary>
            /// Advances first, then compares with the live Count. With Count 2, successive calls
            /// return true, true and then false, leaving the index at 2.
            /// </summary>
            public bool MoveNext()
            {
                m_index++;

                if (m_index >= (int)m_classList.Count)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
