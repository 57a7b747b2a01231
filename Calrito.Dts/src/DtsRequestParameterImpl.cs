/*
 * Wraps a native request-parameter handle and exposes its values, coding details, names,
 * sub-parameters and length-key links as .NET properties and methods. Construction registers the
 * wrapper with DTS_ObjectMapper under its handle, and Dispose or the finalizer unregisters it once
 * and clears the handle. Each member passes Handle to a CSWrap function; a non-zero return is an
 * error object that DTS_ObjectMapper.createException turns into a thrown exception, so the out
 * value is only used on success. Object results are rebuilt by DTS_ObjectMapper.createObject from
 * a handle and type code, strings through makeString, and setters pass a value's handle from
 * DTS_ObjectMapper.getHandle to native code.
 */
namespace Calrito.Dts {
    using System;

    /// <summary>
    /// One object serves both the MCD and the Dts parameter interfaces, so pairs such as LengthKey
    /// and DtsLengthKey, or AddParameters and AddDtsParameters, reach separate CSWrap entry points
    /// on the same handle.
    /// </summary>
    class DtsRequestParameterImpl : MappedObject, DtsRequestParameter, 
    
MCDRequestParameter
,
MCDParameter
,
MCDNamedObject
,
MCDObject
,
   System.IDisposable
,
DtsParameter
,
DtsNamedObject
,
DtsObject
 
    {

        /// <summary>
        /// Native handle for this parameter; zero before the constructor assigns it and after
        /// Dispose clears it.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle must be stored first because registerObject is handed Handle, not the
        /// constructor argument directly.
        /// </summary>
        public DtsRequestParameterImpl(IntPtr handle) {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both disposal paths do the same work regardless of the disposing flag; clearing Handle
        /// turns a second Dispose, or the finalizer after an explicit Dispose, into a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Handle != IntPtr.Zero) {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~DtsRequestParameterImpl() {
            Dispose(false);
        }

        /// <summary>
        /// Assigning through this setter changes the handle native calls use but does not register
        /// or unregister anything with DTS_ObjectMapper.
        /// </summary>
        public IntPtr Handle {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// Returns the collection this parameter belongs to as the mapper builds it; the as cast
        /// gives null if that object is not a DtsRequestParameters.
        /// </summary>
        public MCDRequestParameters Parameters {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_getParameters( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsRequestParameters;
            }
        }

        /// <summary>
        /// Native code creates the value object and reports its handle and type; the returned
        /// wrapper is null when the built object is not a DtsValue.
        /// </summary>
        public MCDValue CreateValue() {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
            
            IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_createValue( Handle, out ret_out_ret);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
            
            return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsValue;
        }

        /// <summary>
        /// count is passed through unchanged with no managed-side check; any native rejection
        /// surfaces as a thrown exception and the method returns nothing.
        /// </summary>
        public void AddParameters(uint count) {
            GC.KeepAlive(this);
            
            IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_addParameters( Handle, count);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
        }

        /// <summary>
        /// Write-only: there is no getter, so reading the value back goes through Value or
        /// CodedValue.
        /// </summary>
        public MCDValue ValueUnchecked {
            set {
                GC.KeepAlive(this);
                

                
                // value is cast with as, so anything that is not a MappedObject reaches getHandle
                // as null rather than throwing here.
                IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_setValueUnchecked( Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
            }    
        } // ValueUnchecked

        /// <summary>
        /// Fetches another request parameter linked as this one's length key and wraps it through
        /// the mapper, null on a type mismatch.
        /// </summary>
        public MCDRequestParameter LengthKey {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_getLengthKey( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsRequestParameter;
            }
        }

        /// <summary>
        /// Native result copied into a managed bool through the out parameter.
        /// </summary>
        public bool IsVariableLength {
            get {
                GC.KeepAlive(this);
                
                bool  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_isVariableLength( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Write-only like ValueUnchecked, with the same as-cast handling of value, but sent to the
        /// setValuePDUConform entry point.
        /// </summary>
        public MCDValue ValuePDUConform {
            set {
                GC.KeepAlive(this);
                

                
                IntPtr ret = CSWrap.CSNIDTS_DtsRequestParameter_setValuePDUConform( Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
            }    
        } // ValuePDUConform

        /// <summary>
        /// From here on the members call DtsParameter, DtsNamedObject and DtsObject entry points
        /// with the same handle this class holds.
        /// </summary>
        public ushort DecimalPlaces {
            get {
                GC.KeepAlive(this);
                
                ushort  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getDecimalPlaces( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// The getter wraps whatever value object native code reports, while the setter sends only
        /// the handle of the value given to it.
        /// </summary>
        public MCDValue Value {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getValue( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsValue;
            }
            // A value not derived from MappedObject becomes null before getHandle sees it, as in
            // the other setters.
            set {
                GC.KeepAlive(this);
                

                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_setValue( Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
            }    
        } // Value

        /// <summary>
        /// The native string struct is turned into a managed string by makeString before returning.
        /// </summary>
        public string Unit {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getUnit( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        /// <summary>
        /// Read as a ushort straight from the out parameter, with no mapping step.
        /// </summary>
        public ushort Radix {
            get {
                GC.KeepAlive(this);
                
                ushort  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getRadix( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// MCDRangeInfo comes back directly through the out parameter rather than through
        /// createObject, so no wrapper is built or registered.
        /// </summary>
        public MCDRangeInfo ValueRangeInfo {
            get {
                GC.KeepAlive(this);
                
                MCDRangeInfo  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getValueRangeInfo( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Type, CodedType and DataType are three separate native reads that all return MCDDataType
        /// values.
        /// </summary>
        public MCDDataType Type {
            get {
                GC.KeepAlive(this);
                
                MCDDataType  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getType( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Wraps the database-side object for this parameter; the as cast gives null when the
        /// mapper's object is not a DtsDbParameter.
        /// </summary>
        public MCDDbParameter DbObject {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getDbObject( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsDbParameter;
            }
        }

        /// <summary>
        /// Read from getCodedType, independent of Type and DataType.
        /// </summary>
        public MCDDataType CodedType {
            get {
                GC.KeepAlive(this);
                
                MCDDataType  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getCodedType( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Getter and setter talk to getCodedValue and setCodedValue, separate from the Value pair.
        /// </summary>
        public MCDValue CodedValue {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getCodedValue( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsValue;
            }
            // Passes only the handle of the given value; a non-MappedObject becomes null before
            // getHandle.
            set {
                GC.KeepAlive(this);
                

                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_setCodedValue( Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
            }    
        } // CodedValue

        /// <summary>
        /// ValueTextID, LongNameID and UnitTextID each read their own native string and convert it
        /// with makeString.
        /// </summary>
        public string ValueTextID {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getValueTextID( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        public string LongNameID {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getLongNameID( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        public string UnitTextID {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getUnitTextID( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        /// <summary>
        /// The property shares its name with its enum type, so inside this class MCDParameterType
        /// can refer to either depending on context.
        /// </summary>
        public MCDParameterType MCDParameterType {
            get {
                GC.KeepAlive(this);
                
                MCDParameterType  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getMCDParameterType( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Returned straight from the out parameter like Type and CodedType.
        /// </summary>
        public MCDDataType DataType {
            get {
                GC.KeepAlive(this);
                
                MCDDataType  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getDataType( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Physical and internal scale constraints come from separate native getters; each result
        /// is null if the built object is not a DtsScaleConstraint.
        /// </summary>
        public MCDScaleConstraint PhysicalScaleConstraint {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getPhysicalScaleConstraint( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsScaleConstraint;
            }
        }

        public MCDScaleConstraint InternalScaleConstraint {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getInternalScaleConstraint( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsScaleConstraint;
            }
        }

        /// <summary>
        /// Held in a byte, so the reported value is limited to 0 through 255.
        /// </summary>
        public byte BitPos {
            get {
                GC.KeepAlive(this);
                
                byte  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getBitPos( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Unsigned 32-bit results, so ByteLength and BytePos cannot be negative.
        /// </summary>
        public uint ByteLength {
            get {
                GC.KeepAlive(this);
                
                uint  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getByteLength( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        public uint BytePos {
            get {
                GC.KeepAlive(this);
                
                uint  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getBytePos( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Same pattern as CreateValue but through the DtsParameter entry point; the result may be
        /// null after the as cast.
        /// </summary>
        public MCDValue CreateDtsValue() {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
            
            IntPtr ret = CSWrap.CSNIDTS_DtsParameter_createDtsValue( Handle, out ret_out_ret);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
            
            return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsValue;
        }

        /// <summary>
        /// Counterpart of AddParameters on the DtsParameter entry point; count is forwarded
        /// unchecked and errors are thrown.
        /// </summary>
        public void AddDtsParameters(uint count) {
            GC.KeepAlive(this);
            
            IntPtr ret = CSWrap.CSNIDTS_DtsParameter_addDtsParameters( Handle, count);
            if (ret != IntPtr.Zero) {
              throw DTS_ObjectMapper.createException(ret);
            };
            
            
        }

        /// <summary>
        /// Returns the length key typed as MCDParameter, where LengthKey types it as
        /// MCDRequestParameter.
        /// </summary>
        public MCDParameter DtsLengthKey {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getDtsLengthKey( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsParameter;
            }
        }

        /// <summary>
        /// Separate native query from IsVariableLength, reached through the DtsParameter entry
        /// point.
        /// </summary>
        public bool IsDtsVariableLength {
            get {
                GC.KeepAlive(this);
                
                bool  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_isDtsVariableLength( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Child parameters come back as a named collection; null if the mapper's object is not a
        /// DtsNamedCollection.
        /// </summary>
        public MCDNamedCollection DtsParameters {
            get {
                GC.KeepAlive(this);
                
                ObjectInfo_Struct  ret_out_ret = new ObjectInfo_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getDtsParameters( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return DTS_ObjectMapper.createObject(ret_out_ret.m_handle, ret_out_ret.m_type) as DtsNamedCollection;
            }
        }

        public string Semantic {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_getSemantic( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        /// <summary>
        /// Native flag read into a managed bool; the shown code does not consult it before reading
        /// Value.
        /// </summary>
        public bool HasValue {
            get {
                GC.KeepAlive(this);
                
                bool  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsParameter_hasValue( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Description, ShortName and LongName use the DtsNamedObject entry points and each convert
        /// the native string with makeString.
        /// </summary>
        public string Description {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getDescription( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        public string ShortName {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getShortName( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        public string LongName {
            get {
                GC.KeepAlive(this);
                
                String_Struct  ret_out_ret = new String_Struct();
                
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getLongName( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                
                
                return ret_out_ret.makeString();
            }
        }

        /// <summary>
        /// Numeric identifier read directly from the out parameter.
        /// </summary>
        public uint StringID {
            get {
                GC.KeepAlive(this);
                
                uint  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsNamedObject_getStringID( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Shared DtsObject query; the same entry point serves every wrapper type with this handle.
        /// </summary>
        public MCDObjectType ObjectType {
            get {
                GC.KeepAlive(this);
                
                MCDObjectType  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        }

        /// <summary>
        /// Also a shared DtsObject query, returned as a uint without conversion.
        /// </summary>
        public uint ObjectID {
            get {
                GC.KeepAlive(this);
                
                uint  ret_out_ret;
                
                IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle, out ret_out_ret);
                if (ret != IntPtr.Zero) {
                  throw DTS_ObjectMapper.createException(ret);
                };
                
                return ret_out_ret;
            }
        } // ObjectID

    }   // class DtsRequestParameterImpl

}//namespace Dts
