namespace Calrito.Dts
{
    using System;

    internal class DtsDbExternalAccessMethodImpl : MappedObject, DtsDbExternalAccessMethod
    {
        /// <summary>
        /// Handle used by every getter; it is reset to zero by Dispose, which is what makes the
        /// cleanup run only once.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbExternalAccessMethodImpl(IntPtr handle)
        {
            this.Handle = handle;
            // Registration maps the native handle back to this wrapper inside DTS_ObjectMapper
            // until Dispose unregisters it.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer is suppressed because Dispose(true) has already unregistered the
            // handle and cleared it.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // After the first call the handle is zero, so later calls and the finalizer skip
            // unregistering.
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        ~DtsDbExternalAccessMethodImpl()
        {
            this.Dispose(false);
        }

        public IntPtr Handle
        {
            get
            {
                return this.m_dtsHandle;
            }
            set
            {
                this.m_dtsHandle = value;
            }
        }

        public string Method
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                // The error pointer is checked before outref is read, so a failed call never
                // produces a string.
                IntPtr err = CSWrap.CSNIDTS_DtsDbExternalAccessMethod_getMethod(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                // makeString converts the native string struct into a managed string.
                return outref.makeString();
            }
        }

        #region DtsDbObject設定

        public string LongNameID
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                // The DtsDbObject getters go through CSNIDTS_DtsDbObject functions with this
                // object's handle rather than through functions specific to external access
                // methods.
                IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }
        #endregion

        #region DtsNamedObject設定

        public string Description
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                // The named-object getters likewise use the shared CSNIDTS_DtsNamedObject
                // functions, passing only this handle.
                IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string LongName
        {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public uint StringID
        {
            get
            {
                System.GC.KeepAlive(this);

                uint outref;
                // StringID arrives as a plain uint in the out variable, so no struct conversion is
                // needed.
                IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }
        #endregion

        #region DtsObject設定

        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);

                MCDObjectType outref;
                // ObjectType comes back directly as an MCDObjectType value from the native call.
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }

        public uint ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);

                uint outref;
                // ObjectID is read through the same shared CSNIDTS_DtsObject getter that the
                // collection wrappers use.
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }
        #endregion
    }
}
