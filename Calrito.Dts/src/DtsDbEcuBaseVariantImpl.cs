/*
 * Wraps one native base-variant object behind a handle, with the same lifetime handling as the
 * other wrappers: the constructor registers the handle with DTS_ObjectMapper, and Dispose or the
 * finalizer unregisters it and clears it. Every getter passes Handle to one CSWrap function and
 * throws the exception built by DTS_ObjectMapper.createException when the returned pointer is
 * non-zero. Otherwise it returns an enum or number directly, a string made from a String_Struct,
 * or a wrapper created from a returned handle and type code. Only the variant collection and the
 * matching patterns use base-variant-specific native functions; locations use an ECU-level
 * function, and the remaining members reuse the general object and named-object functions.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbEcuBaseVariantImpl : MappedObject, DtsDbEcuBaseVariant
    {
        /// <summary>
        /// Holds the native handle; it is zero before construction and after Dispose, and every
        /// getter passes its current value to native code.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Stores the handle first, because registerObject is given the Handle property, which
        /// reads this field back.
        /// </summary>
        public DtsDbEcuBaseVariantImpl(IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unregisters and clears the handle at most once; the zero check turns a repeated Dispose
        /// or a later finalizer run into a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {	
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
	
        /// <summary>
        /// Reached only when Dispose was not called, since Dispose suppresses finalization; it
        /// performs the same unregistering.
        /// </summary>
        ~DtsDbEcuBaseVariantImpl()
        {
            this.Dispose(false);
        }
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// The ECU variants come back as one collection wrapper, created from the handle and type
        /// code in the returned ObjectInfo_Struct.
        /// </summary>
        public MCDDbEcuVariants DbEcuVariants
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbEcuBaseVariantGetDbEcuVariantsResult = 
                            CSWrap.CSNIDTS_DtsDbEcuBaseVariant_getDbEcuVariants(Handle, out value1);
                if (dtsDbEcuBaseVariantGetDbEcuVariantsResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetDbEcuVariantsResult); 
                // The as cast returns null instead of throwing if the created wrapper does not
                // implement DtsDbEcuVariants.
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuVariants;
            }
        }
        /// <summary>
        /// The matching patterns are fetched through a base-variant native function and wrapped the
        /// same way as the variants.
        /// </summary>
        public MCDDbMatchingPatterns DbBaseVariantPatterns
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbEcuBaseVariantGetDbBaseVariantPatternsResult = 
                            CSWrap.CSNIDTS_DtsDbEcuBaseVariant_getDbBaseVariantPatterns(Handle, out value1);
                if (dtsDbEcuBaseVariantGetDbBaseVariantPatternsResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetDbBaseVariantPatternsResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbMatchingPatterns;
            }
        }
        /// <summary>
        /// Uses an ECU-level native function rather than a base-variant one, passing this object's
        /// handle unchanged.
        /// </summary>
        public MCDDbLocations DbLocations
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbEcuBaseVariantGetDbLocationsResult = 
                            CSWrap.CSNIDTS_DtsDbEcu_getDbLocations(Handle, out value1);
                if (dtsDbEcuBaseVariantGetDbLocationsResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetDbLocationsResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbLocations;
            }
        }
        /// <summary>
        /// The string getters here share one path: a String_Struct is filled natively and
        /// makeString converts it only after the error check.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetLongNameIDResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out value1);
                if (dtsDbEcuBaseVariantGetLongNameIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetLongNameIDResult); 
                return value1.makeString();
            }
        }
        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetDescriptionIDResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out value1);
                if (dtsDbEcuBaseVariantGetDescriptionIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetDescriptionIDResult); 
                return value1.makeString();
            }
        }
        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetUniqueObjectIdentifierResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out value1);
                if (dtsDbEcuBaseVariantGetUniqueObjectIdentifierResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetUniqueObjectIdentifierResult); 
                return value1.makeString();
            }
        }
        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetDatabaseFileResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out value1);
                if (dtsDbEcuBaseVariantGetDatabaseFileResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetDatabaseFileResult); 
                return value1.makeString();
            }
        }
        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetDescriptionResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out value1);
                if (dtsDbEcuBaseVariantGetDescriptionResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetDescriptionResult); 
                return value1.makeString();
            }
        }
        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetShortNameResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out value1);
                if (dtsDbEcuBaseVariantGetShortNameResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetShortNameResult); 
                return value1.makeString();
            }
        }
        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbEcuBaseVariantGetLongNameResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out value1);
                if (dtsDbEcuBaseVariantGetLongNameResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetLongNameResult); 
                return value1.makeString();
            }
        }
        /// <summary>
        /// value1 starts at 0, but a failed native call throws, so that 0 is never returned for an
        /// error.
        /// </summary>
        public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbEcuBaseVariantGetStringIDResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out value1);
                if (dtsDbEcuBaseVariantGetStringIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetStringIDResult); 
                return value1;
            }
        }
        /// <summary>
        /// The enum is filled directly by native code and returned without conversion.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value1;
                IntPtr dtsDbEcuBaseVariantGetObjectTypeResult = 
                            CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value1);
                if (dtsDbEcuBaseVariantGetObjectTypeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetObjectTypeResult); 
                return value1;
            }
        }
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbEcuBaseVariantGetObjectIDResult = 
                            CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value1);
                if (dtsDbEcuBaseVariantGetObjectIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbEcuBaseVariantGetObjectIDResult); 
                return value1;
            }
        }
    }
}
