namespace Calrito.Dts
{
    using System;

    internal class DtsDbFaultMemoryImpl : MappedObject, DtsDbFaultMemory
    {
        /// <summary>
        /// Handle passed to every native call; set to zero by Dispose so that cleanup happens only
        /// once.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbFaultMemoryImpl(IntPtr handle)
        {
            this.Handle = handle;
            // The mapper can now resolve this handle to this wrapper; unregisterObject in Dispose
            // removes the entry.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) has already done the unregistering, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A zero handle means already disposed, so the finalizer after an explicit Dispose
            // does nothing.
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        ~DtsDbFaultMemoryImpl()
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

        public MCDDbDiagTroubleCode GetDbDiagTroubleCodeByTroubleCode(uint troublecode)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            // The trouble code number is passed unchanged; whether it exists is decided natively,
            // and a failure comes back as err.
            IntPtr err = CSWrap.CSNIDTS_DtsDbFaultMemory_getDbDiagTroubleCodeByTroubleCode(this.Handle, troublecode, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            // The as cast makes the result null, not an exception, if the created wrapper is not a
            // DtsDbDiagTroubleCode.
            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsDbDiagTroubleCode;
        }

        public MCDDbDiagTroubleCodes GetDbDiagTroubleCodes(ushort levelLowerLimit, ushort levelUpperLimit)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct struct_outref = new ObjectInfo_Struct();
            // Both limits go to the native call as given, lower first and upper second; this
            // method does not check their order, so how the range is applied is decided natively.
            IntPtr err = CSWrap.CSNIDTS_DtsDbFaultMemory_getDbDiagTroubleCodes(this.Handle, levelLowerLimit, levelUpperLimit, out struct_outref);
            if (err != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(err);

            // The result is a collection wrapper built by createObject and cast with as to
            // DtsDbDiagTroubleCodes, so a mismatched type yields null.
            return DTS_ObjectMapper.createObject(struct_outref.m_handle, struct_outref.m_type) as DtsDbDiagTroubleCodes;
        }

        #region DtsDbObject設定

        public string LongNameID {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                // Like the other DtsDbObject getters, this uses the shared CSNIDTS_DtsDbObject
                // function with this handle and converts the result with makeString.
                IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string DescriptionID {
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

        public string UniqueObjectIdentifier {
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

        public string DatabaseFile {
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

        public string Description {
            get
            {
                System.GC.KeepAlive(this);

                String_Struct outref = new String_Struct();
                // The named-object strings come from the shared CSNIDTS_DtsNamedObject functions,
                // and err is checked before outref is converted.
                IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref.makeString();
            }
        }

        public string ShortName {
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

        public string LongName {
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
                // StringID is returned directly from the out variable, with no string conversion.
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
                // ObjectType arrives as an MCDObjectType enum value straight from the native
                // getter.
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }

        public uint ObjectID {
            get
            {
                System.GC.KeepAlive(this);

                uint outref;
                // ObjectID uses the same shared CSNIDTS_DtsObject getter as the collection
                // wrappers, so only the handle differs.
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out outref);
                if (err != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(err);

                return outref;
            }
        }
        #endregion
    }
}
