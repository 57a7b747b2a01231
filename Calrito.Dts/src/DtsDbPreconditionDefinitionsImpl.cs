/*
 * Wraps a native collection of precondition definitions behind an IntPtr handle. The handle is
 * registered with DTS_ObjectMapper when the wrapper is constructed and unregistered once on
 * Dispose or finalization. Elements are reached only by index. GetItemByIndex and
 * GetObjectItemByIndex call CSWrap and throw the mapper's exception on a non-zero error handle;
 * otherwise they turn the returned handle and type into a wrapper. ToList, ToArray and the nested
 * enumerator all loop over Count and GetItemByIndex, and each step is a separate native call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calrito.Dts
{
    internal class DtsDbPreconditionDefinitionsImpl : MappedObject, DtsDbPreconditionDefinitions
    {          
        /// <summary>
        /// IntPtr.Zero here means the wrapper has been released or was never given a handle.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbPreconditionDefinitionsImpl(IntPtr handle)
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
        /// The release runs only while the handle is non-zero, and zeroing it afterwards makes
        /// repeat calls from Dispose or the finalizer do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbPreconditionDefinitionsImpl()
        {
            Dispose(false);
        }


        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }



/// <summary>
/// No managed bounds check is made; the index goes to the native call, and any error it reports
/// becomes an exception. A wrapper of another type becomes null through the as cast.
/// </summary>
public MCDDbPreconditionDefinition GetItemByIndex(uint index) 
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPreconditionDefinitions_getItemByIndex(Handle, index, out objectInfo);
            if (errorHandle != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbPreconditionDefinition;
        }



/// <summary>
/// Read fresh from the native collection each time; the loops below call it once per iteration.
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
/// The same index access without the precondition type, cast to DtsObject instead.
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
        /// With Count 0, this returns an empty list after a single Count read and no item fetches.
        /// </summary>
        public List<MCDDbPreconditionDefinition> ToList()
        {
            List<MCDDbPreconditionDefinition> retVal = new List<MCDDbPreconditionDefinition>();
            for (uint i = 0; i < this.Count; i++)
            {
                retVal.Add(this.GetItemByIndex(i));
            }
            return retVal;
        }

        /// <summary>
        /// For example, Count 2 allocates a two-slot array and fills slots 0 and 1 with separate
        /// native fetches, re-reading Count before each one.
        /// </summary>
        public MCDDbPreconditionDefinition[] ToArray()
        {
            MCDDbPreconditionDefinition[] retVal = new MCDDbPreconditionDefinition[this.Count];
            for (uint i = 0; i < this.Count; i++)
            {
                retVal[i] = this.GetItemByIndex(i);
            }
            return retVal;
        }

        public IEnumerator GetEnumerator()
        {
            return new DtsDbPreconditionDefinitionsEnumerator(this);
        }

        /// <summary>
        /// Holds the collection and an index that starts at -1; Reset returns the index there, so
        /// the next MoveNext starts again from item 0.
        /// </summary>
        class DtsDbPreconditionDefinitionsEnumerator : IEnumerator
        {
            DtsDbPreconditionDefinitionsImpl m_classList = null;
            int m_index = -1;

            public DtsDbPreconditionDefinitionsEnumerator(DtsDbPreconditionDefinitionsImpl classList)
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
                // Current fetches the item again from the native collection on every read, so the
                // value is not cached between calls.
                get { return m_classList.GetItemByIndex((uint)m_index); }
            }

            /// <summary>
            /// Increments before comparing against Count, so the first call moves to index 0 and
            /// returns false at once for an empty collection.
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
