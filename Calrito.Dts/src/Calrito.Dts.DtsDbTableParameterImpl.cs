/*
 * Binds a managed wrapper to a native handle. The constructor stores the handle and registers the
 * wrapper with DTS_ObjectMapper. Disposal, whether explicit or through the finalizer, unregisters
 * the wrapper and zeroes the handle.
 */
namespace Calrito.Dts
{
    using System;

    /// <summary>
    /// Implementation of a DtsDbTable Parameter.
    /// 
    /// @since 9.3.0
    /// </summary>
    ///
    internal partial class DtsDbTableParameterImpl : MappedObject, DtsDbTableParameter, MCDDbTableParameter, MCDDbParameter, MCDDbObject, MCDNamedObject, MCDObject, IDisposable, DtsDbParameter, DtsDbObject, DtsNamedObject, DtsObject
    {
        public DtsDbTableParameterImpl(IntPtr handle)
        {
            // The handle is assigned first because registerObject receives Handle as its key.
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Because the handle is cleared after unregistering, a second Dispose call unregisters
            // nothing.
            if (this.Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        ~DtsDbTableParameterImpl()
        {
            // The disposing flag is ignored by Dispose(bool), so the finalizer path performs the
            // same unregistration as an explicit dispose.
            this.Dispose(false);
        }

        #region MCDObject

        public IntPtr Handle {
            get => this.m_dtsHandle;
            set => this.m_dtsHandle = value;
        }

        /// <summary>
        /// The handle stays zero until the constructor assigns it.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #endregion // MCDObject
    };
};
