/*
 * Wraps a native physical interface link handle and reads its linked interface and its object
 * identity through CSWrap calls. The constructor registers the wrapper with DTS_ObjectMapper under
 * its handle, and Dispose or the finalizer unregisters it, after which Handle is zero. Each getter
 * passes Handle to the native call and throws the exception built by
 * DTS_ObjectMapper.createException when the result is nonzero. Otherwise it returns the output
 * value.
 */
using System;
namespace Calrito.Dts
{
    internal class DtsPhysicalInterfaceLinkImpl : MappedObject, DtsPhysicalInterfaceLink
    {
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        public DtsPhysicalInterfaceLinkImpl(IntPtr handle)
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
        /// Runs from Dispose and the finalizer alike; because Handle is cleared after
        /// unregistering, the zero check makes repeat calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
        ~DtsPhysicalInterfaceLinkImpl()
        {
            Dispose(false);
        }
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public MCDInterface Interface
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct tmp_out = new ObjectInfo_Struct();
                IntPtr retval = CSWrap.CSNIDTS_DtsPhysicalInterfaceLink_getInterface(Handle, out tmp_out);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                // The mapper turns the returned handle and type into a managed object; the as cast
                // gives null if that object is not a DtsInterface.
                return DTS_ObjectMapper.createObject(tmp_out.m_handle, tmp_out.m_type) as DtsInterface;
            }
        }
        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDObjectType value;
                IntPtr retval = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
        public UInt32 ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);
                UInt32 value;
                IntPtr retval = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value);
                if (retval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(retval);
                return value;
            }
        }
    }
}
