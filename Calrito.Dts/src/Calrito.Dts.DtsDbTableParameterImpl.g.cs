namespace Calrito.Dts
{
    using System;

    /// <summary>
    /// Implementation of a DtsDbTable Parameter.
    /// 
    /// @since 9.3.0
    /// </summary>
    ///
    internal partial class DtsDbTableParameterImpl 
    {
        /// <summary>
        /// property MCDValue Key
        /// 
        /// </summary>
        public MCDValue Key
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbTableParameter_getKey(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsValue;
            }
        }

        /// <summary>
        /// property MCDAudience AudienceState
        /// 
        /// </summary>
        public MCDAudience AudienceState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbTableParameter_getAudienceState(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsAudience;
            }
        }

        /// <summary>
        /// property MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
        /// 
        /// </summary>
        public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbTableParameter_getDbDisabledAdditionalAudiences(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbAdditionalAudiences;
            }
        }

        /// <summary>
        /// property MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
        /// 
        /// </summary>
        public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbTableParameter_getDbEnabledAdditionalAudiences(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbAdditionalAudiences;
            }
        }

        /// <summary>
        /// property bool IsApiExecutable
        /// 
        /// Checks for the DB table.
        /// @return true, if the implementation is an executable API execution target (@see MCDApiExecutable.st)
        /// </summary>
        public bool IsApiExecutable
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbTableParameter_isApiExecutable(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property uint BytePos
        /// 
        /// The byte position relative to the parent object. It is a unique value for a parameter within parent object.
        /// </summary>
        public uint BytePos
        {
            get
            {
                GC.KeepAlive(this);
                uint _method_out = default(uint);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getBytePos(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property byte BitPos
        /// 
        /// The bit pos value must be less then 8 bits per byte.
        /// </summary>
        public byte BitPos
        {
            get
            {
                GC.KeepAlive(this);
                byte _method_out = default(byte);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getBitPos(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property uint ByteLength
        /// Returns the byte length of the signal/parameter.
        /// 
        /// </summary>
        public uint ByteLength
        {
            get
            {
                GC.KeepAlive(this);
                uint _method_out = default(uint);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getByteLength(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property ushort DecimalPlaces
        /// 
        /// </summary>
        public ushort DecimalPlaces
        {
            get
            {
                GC.KeepAlive(this);
                ushort _method_out = default(ushort);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDecimalPlaces(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDValue DefaultValue
        /// 
        /// </summary>
        public MCDValue DefaultValue
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDefaultValue(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsValue;
            }
        }

        /// <summary>
        /// property ushort MaxLength
        /// 
        /// </summary>
        public ushort MaxLength
        {
            get
            {
                GC.KeepAlive(this);
                ushort _method_out = default(ushort);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getMaxLength(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property ushort MinLength
        /// 
        /// </summary>
        public ushort MinLength
        {
            get
            {
                GC.KeepAlive(this);
                ushort _method_out = default(ushort);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getMinLength(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDDataType ParameterType
        /// 
        /// </summary>
        public MCDDataType ParameterType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType _method_out = default(MCDDataType);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getParameterType(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property ushort Radix
        /// 
        /// </summary>
        public ushort Radix
        {
            get
            {
                GC.KeepAlive(this);
                ushort _method_out = default(ushort);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getRadix(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property string Unit
        /// 
        /// </summary>
        public string Unit
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct getResult = new String_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getUnit(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return getResult.makeString();
            }
        }

        /// <summary>
        /// property uint DisplayLevel
        /// 
        /// </summary>
        public uint DisplayLevel
        {
            get
            {
                GC.KeepAlive(this);
                uint _method_out = default(uint);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDisplayLevel(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property string Semantic
        /// 
        /// </summary>
        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct getResult = new String_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getSemantic(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return getResult.makeString();
            }
        }

        /// <summary>
        /// property MCDInterval Interval
        /// 
        /// </summary>
        public MCDInterval Interval
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getInterval(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsInterval;
            }
        }

        /// <summary>
        /// property MCDDbParameters DbParameters
        /// 
        /// </summary>
        public MCDDbParameters DbParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbParameters(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbParameters;
            }
        }

        /// <summary>
        /// property DtsParameterMetaInfo ParameterMetaInformation
        /// 
        /// </summary>
        public DtsParameterMetaInfo ParameterMetaInformation
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getParameterMetaInformation(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsParameterMetaInfo;
            }
        }

        /// <summary>
        /// property bool IsConstant
        /// 
        /// </summary>
        public bool IsConstant
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_isConstant(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDConstraint InternalConstraint
        /// 
        /// </summary>
        public MCDConstraint InternalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getInternalConstraint(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsConstraint;
            }
        }

        /// <summary>
        /// property string UnitTextID
        /// 
        /// </summary>
        public string UnitTextID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct getResult = new String_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getUnitTextID(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return getResult.makeString();
            }
        }

        /// <summary>
        /// property uint BitLength
        /// 
        /// </summary>
        public uint BitLength
        {
            get
            {
                GC.KeepAlive(this);
                uint _method_out = default(uint);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getBitLength(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDDbTable DbTable
        /// 
        /// </summary>
        public MCDDbTable DbTable
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbTable(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbTable;
            }
        }

        /// <summary>
        /// property MCDDbParameter DbTableKeyParam
        /// 
        /// </summary>
        public MCDDbParameter DbTableKeyParam
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbTableKeyParam(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbParameter;
            }
        }

        /// <summary>
        /// property MCDDbParameters DbTableStructParams
        /// 
        /// </summary>
        public MCDDbParameters DbTableStructParams
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbTableStructParams(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbParameters;
            }
        }

        /// <summary>
        /// property MCDValues Keys
        /// 
        /// </summary>
        public MCDValues Keys
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getKeys(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsValues;
            }
        }

        /// <summary>
        /// method getStructureByKey MCDDbParameters getStructureByKey(MCDValue key)
        /// </summary>
        public MCDDbParameters GetStructureByKey(MCDValue key)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _method_out = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getStructureByKey(this.Handle, DTS_ObjectMapper.getHandle(key as MappedObject), out _method_out);
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            Object _methodRetVal = DTS_ObjectMapper.createObject(_method_out.m_handle, _method_out.m_type);
            return _methodRetVal as DtsDbParameters;
        }

        /// <summary>
        /// property MCDTextTableElements TextTableElements
        /// 
        /// Only used together with DTS.STD
        /// </summary>
        public MCDTextTableElements TextTableElements
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getTextTableElements(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsTextTableElements;
            }
        }

        /// <summary>
        /// property MCDParameterType MCDParameterType
        /// 
        /// </summary>
        public MCDParameterType MCDParameterType
        {
            get
            {
                GC.KeepAlive(this);
                MCDParameterType _method_out = default(MCDParameterType);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getMCDParameterType(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDDataType DataType
        /// 
        /// </summary>
        public MCDDataType DataType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType _method_out = default(MCDDataType);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDataType(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// method GetInternalFromPhysicalValue MCDValue GetInternalFromPhysicalValue(@in MCDValue pValue)
        /// </summary>
        public MCDValue GetInternalFromPhysicalValue(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _method_out = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getInternalFromPhysicalValue(this.Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out _method_out);
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            Object _methodRetVal = DTS_ObjectMapper.createObject(_method_out.m_handle, _method_out.m_type);
            return _methodRetVal as DtsValue;
        }

        /// <summary>
        /// method GetInternalValueFromPDUFragment MCDValue GetInternalValueFromPDUFragment(@in MCDValue pValue)
        /// 
        /// Compu Method
        /// </summary>
        public MCDValue GetInternalValueFromPDUFragment(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _method_out = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getInternalValueFromPDUFragment(this.Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out _method_out);
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            Object _methodRetVal = DTS_ObjectMapper.createObject(_method_out.m_handle, _method_out.m_type);
            return _methodRetVal as DtsValue;
        }

        /// <summary>
        /// method GetPDUFragmentFromInternalValue MCDValue GetPDUFragmentFromInternalValue(@in MCDValue pValue)
        /// 
        /// Compu Method
        /// </summary>
        public MCDValue GetPDUFragmentFromInternalValue(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _method_out = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getPDUFragmentFromInternalValue(this.Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out _method_out);
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            Object _methodRetVal = DTS_ObjectMapper.createObject(_method_out.m_handle, _method_out.m_type);
            return _methodRetVal as DtsValue;
        }

        /// <summary>
        /// method GetPhysicalFromInternalValue MCDValue GetPhysicalFromInternalValue(@in MCDValue pValue)
        /// </summary>
        public MCDValue GetPhysicalFromInternalValue(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _method_out = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getPhysicalFromInternalValue(this.Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out _method_out);
            if (error != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(error);
            }
            Object _methodRetVal = DTS_ObjectMapper.createObject(_method_out.m_handle, _method_out.m_type);
            return _methodRetVal as DtsValue;
        }

        /// <summary>
        /// property MCDValue CodedDefaultValue
        /// 
        /// Returns the default value of this parameter in its internal encoding.
        /// 
        /// </summary>
        public MCDValue CodedDefaultValue
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getCodedDefaultValue(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsValue;
            }
        }

        /// <summary>
        /// property MCDIntervals ValidInternalIntervals
        /// 
        /// 
        /// Returns all valid internal intervals of the parameter.
        /// </summary>
        public MCDIntervals ValidInternalIntervals
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getValidInternalIntervals(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsIntervals;
            }
        }

        /// <summary>
        /// property MCDIntervals ValidPhysicalIntervals
        /// 
        /// 
        /// Returns all valid physical intervals of the parameter.
        /// </summary>
        public MCDIntervals ValidPhysicalIntervals
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getValidPhysicalIntervals(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsIntervals;
            }
        }

        /// <summary>
        /// property MCDConstraint PhysicalConstraint
        /// 
        /// Returns the constraint in its physical representation.
        /// </summary>
        public MCDConstraint PhysicalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getPhysicalConstraint(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsConstraint;
            }
        }

        /// <summary>
        /// property MCDDbSpecialDataGroups DbSDGs
        /// 
        /// </summary>
        public MCDDbSpecialDataGroups DbSDGs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbSDGs(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbSpecialDataGroups;
            }
        }

        /// <summary>
        /// property uint ODXBytePos
        /// 
        /// The parameter's BytePosition in the ODX.
        /// This value could differ from the buspos if the BytePositionInPart
        /// is >0 then buspos is calculated in the D-ll from:
        /// buspos = d->getBytePos(true) - d->getODXBytePos() + d->getPositionInPart() - 1.
        /// </summary>
        public uint ODXBytePos
        {
            get
            {
                GC.KeepAlive(this);
                uint _method_out = default(uint);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getODXBytePos(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDDbUnit DbUnit
        /// 
        /// Returns the unit.
        /// </summary>
        public MCDDbUnit DbUnit
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbUnit(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbUnit;
            }
        }

        /// <summary>
        /// property MCDDbParameter LengthKey
        /// 
        /// </summary>
        public MCDDbParameter LengthKey
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getLengthKey(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbParameter;
            }
        }

        /// <summary>
        /// property bool IsVariableLength
        /// 
        /// </summary>
        public bool IsVariableLength
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_isVariableLength(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property bool HasPhysicalConstraint
        /// 
        /// </summary>
        public bool HasPhysicalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_hasPhysicalConstraint(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property bool HasDbUnit
        /// 
        /// </summary>
        public bool HasDbUnit
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_hasDbUnit(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property MCDDataType CodedParameterType
        /// </summary>
        public MCDDataType CodedParameterType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType _method_out = default(MCDDataType);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getCodedParameterType(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property DtsDbDataObjectProp DbDataObjectProp
        /// </summary>
        public DtsDbDataObjectProp DbDataObjectProp
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbDataObjectProp(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbDataObjectProp;
            }
        }

        /// <summary>
        /// property uint DtsMaxNumberOfItems
        /// 
        /// </summary>
        public uint DtsMaxNumberOfItems
        {
            get
            {
                GC.KeepAlive(this);
                uint _method_out = default(uint);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDtsMaxNumberOfItems(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property string TableRowShortName
        /// </summary>
        public string TableRowShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct getResult = new String_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getTableRowShortName(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return getResult.makeString();
            }
        }

        /// <summary>
        /// property MCDDbDiagTroubleCodes DbDTCs
        /// 
        /// </summary>
        public MCDDbDiagTroubleCodes DbDTCs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct getResult = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_getDbDTCs(this.Handle, out getResult);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                Object __object = DTS_ObjectMapper.createObject(getResult.m_handle, getResult.m_type);
                return __object as DtsDbDiagTroubleCodes;
            }
        }

        /// <summary>
        /// property bool HasDefaultValue
        /// 
        /// Returns true if this object has a default value.
        /// </summary>
        public bool HasDefaultValue
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_hasDefaultValue(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

        /// <summary>
        /// property bool HasInternalConstraint
        /// 
        /// </summary>
        public bool HasInternalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                bool _method_out = default(bool);
                IntPtr error = CSWrap.CSNIDTS_DtsDbParameter_hasInternalConstraint(this.Handle, out _method_out);
                if (error != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return _method_out;
            }
        }

    };
};
