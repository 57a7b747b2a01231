/*
 * Wraps a native DTS database object, held through an IntPtr handle, and exposes its data as .NET
 * properties and methods. Every accessor follows one pattern: it passes Handle and an out buffer
 * to a CSWrap native function, turns a non-zero returned pointer into an exception through
 * DTS_ObjectMapper, and otherwise converts the buffer into a string, a value type or a wrapper
 * object. The constructor registers the instance with DTS_ObjectMapper under its handle. Dispose
 * or the finalizer removes that entry and sets Handle to IntPtr.Zero, so any accessor called
 * afterwards passes IntPtr.Zero to the native side.
 */
using System;


namespace Calrito.Dts
{
    /// <summary>
    /// This class is an implementation of the interface.
    /// </summary>
    internal class DtsDbGotoOnlineImpl : MappedObject, DtsDbGotoOnline
    {
        
        /// <summary>
        /// Native handle of the wrapped object; IntPtr.Zero means no native object is held, which
        /// is the state before the constructor runs and after Dispose has run.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Stores the handle first, because registerObject is given Handle, which reads the field
        /// just assigned; the wrapper is then registered in DTS_ObjectMapper keyed by that value.
        /// </summary>
        public DtsDbGotoOnlineImpl(IntPtr handle)
        {
            Handle = handle;

            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Runs the shared cleanup with disposing set to true, then suppresses finalization because
        /// the mapper entry is already removed and the finalizer would only find a zero handle.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both Dispose and the finalizer run the same work here, since disposing is never read.
        /// The zero check makes repeated calls harmless: the first call unregisters and zeroes
        /// Handle, and later calls find IntPtr.Zero and do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);

                // Zeroing comes after unregistering so that unregisterObject still receives the
                // live handle value.
                Handle = IntPtr.Zero;
            }

        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still
        /// removes the mapper entry for this handle.
        /// </summary>
        ~DtsDbGotoOnlineImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Backed by m_dtsHandle. The setter does not touch DTS_ObjectMapper, so the registration
        /// stays keyed by the constructor's value while Dispose unregisters whatever Handle holds
        /// at that time.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        
        public MCDDbRequest DbRequest
        {
            get 
            {
                // Marks this wrapper as reachable at this point in the getter; the same call opens
                // every accessor below.
                System.GC.KeepAlive(this);

                // Receives the native result as a handle plus a type tag, and both are handed to
                // createObject to produce the managed wrapper.
                ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

                // The native function reports its outcome through the return value: IntPtr.Zero
                // means success and m_arg is filled, and any other value points to an error.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    // The error pointer becomes a .NET exception that is thrown, so m_arg is never
                    // read when the call fails.
                    throw DTS_ObjectMapper.createException(ret);
                }
                // The as cast yields null instead of throwing when createObject returns an object
                // that is not a DtsDbRequest, so callers can receive null here.
                return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbRequest;

            }

        }

        
        public MCDDbResponses DbResponses
        {
            get 
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

                // Same pattern as DbRequest; the result is cast to DtsDbResponses, which is null
                // if the created object is of another type.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbResponses;

            }

        }

        
        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get 
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

                // Same handle and type pair as above, cast to DtsDbFunctionalClasses.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbFunctionalClasses;

            }

        }

        
        public string Semantic
        {
            get 
            {
                System.GC.KeepAlive(this);

                // String_Struct receives the native text; makeString converts it to a managed
                // string only after the success check.
                String_Struct m_arg = new String_Struct();

                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }

        }

        
        public MCDTransmissionMode TransmissionMode
        {
            get 
            {
                System.GC.KeepAlive(this);

                // Value results such as this enum are filled directly through the out parameter,
                // so no mapper conversion is needed.
                MCDTransmissionMode m_arg = new MCDTransmissionMode();

                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;

            }

        }

        
        public bool IsApiExecutable
        {
            get 
            {
                System.GC.KeepAlive(this);

                // new bool() starts as false; the value only counts once the native call returns
                // zero, and otherwise the exception is thrown before it is read.
                bool m_arg = new bool();

                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;

            }

        }

        
        public bool IsNoOperation
        {
            get 
            {
                System.GC.KeepAlive(this);

                bool m_arg = new bool();

                // Same boolean pattern as IsApiExecutable, through the isNoOperation entry point.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;

            }

        }

        
        public DtsComPrimitiveType ComPrimitiveType
        {
            get 
            {
                System.GC.KeepAlive(this);

                DtsComPrimitiveType m_arg = new DtsComPrimitiveType();

                // Like every member down to InternalShortName, this reads through a CSWrap
                // DtsDbDiagComPrimitive function using this wrapper's handle.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;
            }


        }

        
        public MCDValue ID
        {
            get 
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                // Declared as MCDValue but cast to DtsValue, so a created object of another type
                // comes back as null.
                return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsValue;

            }

        }

        
        /// <summary>
        /// A method rather than a property, yet built the same way: the native call fills a bool
        /// that is returned on success.
        /// </summary>
        public bool SupportsPDUInformation()
        {
            System.GC.KeepAlive(this);

            bool m_arg = new bool();

            IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out m_arg);
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            return m_arg;

        }

        
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

            // The requested response type is passed to native code together with the handle, so
            // the choice of responses is made there and not in this wrapper.
            IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out m_arg);
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbResponses;

        }

        
        /// <summary>
        /// Returns the concrete DtsDbProtocolParameters type rather than an MCD interface; the cast
        /// gives null for any other created type.
        /// </summary>
        public DtsDbProtocolParameters DbProtocolParameters
        {
            get 
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbProtocolParameters;

            }



        }

        
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

            // The chart is turned into its native handle through getHandle. The as cast gives null
            // for an argument that is not a MappedObject, and that null is what getHandle
            // receives.
            IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out m_arg);
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbEcuStateTransitions;

        }

        
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

            // The semantic string goes to native code unchanged; this wrapper does no check for
            // null or empty values.
            IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out m_arg);
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbEcuStateTransitions;

        }

        
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

            // Same chart-to-handle conversion as GetDbEcuStateTransitionsByDbObject; the result is
            // cast to DtsDbEcuStates.
            IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out m_arg);
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbEcuStates;

        }

        
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            System.GC.KeepAlive(this);

            ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

            // Semantic-based twin of GetDbPreConditionStatesByDbObject, passing the string
            // straight through.
            IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out m_arg);
            if (ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(ret);
            }
            return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsDbEcuStates;

        }

        
        public MCDValue DID
        {
            get 
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct m_arg = new ObjectInfo_Struct();

                // This getter does not consult HasDID first, so what it returns or throws when no
                // DID exists is decided by the native side.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return DTS_ObjectMapper.createObject(m_arg.m_handle, m_arg.m_type) as DtsValue;

            }

        }

        
        public bool HasDID
        {
            get 
            {
                System.GC.KeepAlive(this);

                bool m_arg = new bool();

                // Reports through the out bool whether a DID exists, which can be checked before
                // reading DID.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;
            }


        }

        
        public string InternalShortName
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // Last member read through a DtsDbDiagComPrimitive function; the text is converted
                // with makeString after the success check.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();
            }


        }

        
        public string LongNameID
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // From here on the accessors call DtsDbObject, DtsNamedObject and DtsObject
                // functions, still passing this same handle.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public string DescriptionID
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // Same string pattern as LongNameID, through the getDescriptionID entry point.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public string UniqueObjectIdentifier
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // Returned as a managed string built by makeString only when the native call
                // reports success.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public string DatabaseFile
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // Same string pattern, through getDatabaseFile.
                IntPtr ret = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public string Description
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // DtsNamedObject entry point; the description text comes back through
                // String_Struct like the other strings.
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public string ShortName
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // Same string pattern, through the DtsNamedObject getShortName function.
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public string LongName
        {
            get 
            {
                System.GC.KeepAlive(this);

                String_Struct m_arg = new String_Struct();

                // Same string pattern, through the DtsNamedObject getLongName function.
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg.makeString();

            }



        }

        
        public uint StringID
        {
            get 
            {
                System.GC.KeepAlive(this);

                uint m_arg = new uint();

                // The uint is filled directly by the native call; its starting value of zero is
                // never returned because failure throws first.
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;

            }



        }

        
        public MCDObjectType ObjectType
        {
            get 
            {
                System.GC.KeepAlive(this);

                MCDObjectType m_arg = new MCDObjectType();

                // The MCDObjectType enum comes straight from the out parameter; no mapper lookup
                // is involved.
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;

            }



        }

        
        public uint ObjectID
        {
            get 
            {
                System.GC.KeepAlive(this);

                uint m_arg = new uint();

                // Same uint pattern as StringID, through the DtsObject getObjectID function.
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out m_arg);
                if (ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(ret);
                }
                return m_arg;

            }


        }

    }
}
