/*
 * Wraps one native parameter description so managed callers can read its layout, types, limits,
 * constraints, units, tables and names, and convert values between forms. Every member follows the
 * same path. It passes the inherited Handle and an out slot to a CSWrap entry point, and treats
 * any returned pointer other than IntPtr.Zero as an error object for
 * DTS_ObjectMapper.createException. Otherwise it turns the out slot into a managed result.
 * Numbers, flags and enums are returned as written, text goes through String_Struct.makeString,
 * and object results are rebuilt by DTS_ObjectMapper.createObject from a handle and a type tag. No
 * fields are declared here; the only shared state is the handle given to the base constructor.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// The shared base of the parameter items (DtsDbRequestParameterImpl,
    /// DtsDbProtocolParameterImpl): the DtsDbParameter, DtsDbObject and DtsNamedObject members,
    /// each read again from the native object on every access through the entry point of the
    /// interface that declares it; a non-zero return becomes an exception.
    /// </summary>
    internal abstract class DtsDbParameterImpl : DtsItemImpl, DtsDbParameter, DtsDbObject, DtsNamedObject
    {
        /// <summary>
        /// The handle goes unchanged to DtsItemImpl, and every member reads it back as Handle. This
        /// class never checks or replaces it, so whatever a subclass passes here is what each
        /// native call below receives.
        /// </summary>
        protected DtsDbParameterImpl(IntPtr handle) : base(handle) { }

        public uint BytePos
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                // The native getter reports failure through its return value, not through the out
                // slot. IntPtr.Zero means success, and any other pointer identifies an error
                // object that only DTS_ObjectMapper interprets.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getBytePos(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    // The exception is built from the error pointer and thrown before the out
                    // value is looked at, so a failed call can never return a half-filled or
                    // default number to the caller.
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // The uint is returned exactly as the native side wrote it. No range check, offset
                // or unit conversion is applied in managed code, so any rule about valid positions
                // is enforced natively or not at all.
                return paramOut;
            }
        }

        public byte BitPos
        {
            get
            {
                GC.KeepAlive(this);
                byte paramOut;
                // This getter fills a byte, so the result lies between 0 and 255 by type alone.
                // The managed side adds no tighter limit, and it never combines BitPos with
                // BytePos into a single bit offset.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getBitPos(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public uint ByteLength
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                // ByteLength has its own native call and is not computed from BitLength, nor the
                // reverse. For example, nothing here turns a BitLength of 12 into a ByteLength of
                // 2, so if the two must agree, that rule lives natively.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getByteLength(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public ushort DecimalPlaces
        {
            get
            {
                GC.KeepAlive(this);
                ushort paramOut;
                // The ushort out value is passed through untouched. No scaling or rounding based
                // on DecimalPlaces happens anywhere in this class, so callers that format values
                // must apply it themselves.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDecimalPlaces(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDValue DefaultValue
        {
            get
            {
                GC.KeepAlive(this);
                // The struct starts empty and is filled by the native call through out. Only its
                // m_handle and m_type fields are read afterwards, and only on success.
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDefaultValue(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // createObject builds a wrapper from the handle and type tag, and as narrows it to
                // DtsValue. If the created object is some other class, as yields null rather than
                // throwing, so callers may receive null. Every object-valued member below narrows
                // the same way and shares this outcome.
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValue;
            }
        }

        public ushort MaxLength
        {
            get
            {
                GC.KeepAlive(this);
                ushort paramOut;
                // MaxLength and MinLength are fetched by separate native calls. Nothing here
                // checks that MinLength does not exceed MaxLength, or that a value fits between
                // them.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getMaxLength(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public ushort MinLength
        {
            get
            {
                GC.KeepAlive(this);
                ushort paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getMinLength(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDDataType ParameterType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType paramOut;
                // The native side writes the enum directly. A C# enum can hold any value of its
                // underlying type, so an out value that matches no declared MCDDataType member
                // still comes back without error.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getParameterType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public ushort Radix
        {
            get
            {
                GC.KeepAlive(this);
                ushort paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getRadix(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public string Unit
        {
            get
            {
                GC.KeepAlive(this);
                // The String_Struct holds the native text. makeString is called only after the
                // success check, so a failing call builds no managed string at all.
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getUnit(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public uint DisplayLevel
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                // This is a plain uint pass-through. The class attaches no meaning to particular
                // levels and does not filter other members by it.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDisplayLevel(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                // Like Unit, this is built from a String_Struct after the success check. Each read
                // is a separate native call that produces a fresh managed string.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getSemantic(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public MCDInterval Interval
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getInterval(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // The result is narrowed to DtsInterval and handed out as MCDInterval. That return
                // compiles only because DtsInterval converts to that interface. A different
                // created class yields null.
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsInterval;
            }
        }

        public MCDDbParameters DbParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // This returns a collection wrapper narrowed to DtsDbParameters. The class keeps
                // no reference to it, so each read yields whatever createObject produces for the
                // current handle.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbParameters(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbParameters;
            }
        }

        public DtsParameterMetaInfo ParameterMetaInformation
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // Unlike most object members, this returns the Dts type DtsParameterMetaInfo
                // directly instead of an MCD interface. Callers therefore see the concrete
                // interface type, and a mismatched created class still gives null.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getParameterMetaInformation(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsParameterMetaInfo;
            }
        }

        public bool IsConstant
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                // The native flag arrives through a bool out parameter. The value is returned
                // without being stored, so a later read calls the native side again.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_isConstant(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDConstraint InternalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // This getter calls the native entry point whether or not HasInternalConstraint is
                // true. Callers that want to avoid an exception or a null for a missing constraint
                // must read that flag first themselves.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getInternalConstraint(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsConstraint;
            }
        }

        public string UnitTextID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                // This is a text identifier, fetched separately from Unit and DbUnit. The class
                // does not resolve it into text or relate it to those members.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getUnitTextID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public uint BitLength
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getBitLength(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDDbTable DbTable
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // The table wrapper is narrowed to DtsDbTable. It is linked to DbTableKeyParam,
                // DbTableStructParams, Keys and GetStructureByKey only on the native side; the
                // managed side keeps nothing that ties them together.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbTable(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbTable;
            }
        }

        public MCDDbParameter DbTableKeyParam
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // The key parameter comes back as a DtsDbParameter exposed as MCDDbParameter. It
                // is a separate wrapper over its own handle, so reading its members goes through
                // the same native pattern as this class.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbTableKeyParam(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbParameter;
            }
        }

        public MCDDbParameters DbTableStructParams
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // This fetches the structure parameters of the table as a DtsDbParameters
                // collection. The call is independent of GetStructureByKey, which looks up one key
                // instead of returning the full set.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbTableStructParams(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbParameters;
            }
        }

        public MCDValues Keys
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // The keys arrive as a DtsValues collection. Its items are MCDValue objects, which
                // is the type GetStructureByKey accepts as input.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getKeys(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValues;
            }
        }

        /// <summary>
        /// This looks up the structure for one key. The key's native handle goes in, and a
        /// parameter collection comes out.
        /// </summary>
        public MCDDbParameters GetStructureByKey(MCDValue key)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            // key as MappedObject turns any key whose class is not a MappedObject into null before
            // getHandle sees it. What handle getHandle then supplies is decided there, and a
            // native error from it surfaces as the exception below.
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getStructureByKey(Handle, DTS_ObjectMapper.getHandle(key as MappedObject), out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            // As with the properties, the returned wrapper is narrowed with as, so an unexpected
            // created class gives null rather than an exception.
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbParameters;
        }

        public MCDTextTableElements TextTableElements
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // The text table entries are returned as a DtsTextTableElements collection.
                // Nothing here relates them to Keys or to the value conversion methods.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getTextTableElements(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsTextTableElements;
            }
        }

        public MCDParameterType MCDParameterType
        {
            get
            {
                GC.KeepAlive(this);
                MCDParameterType paramOut;
                // The property shares its name with its enum type. In the local declaration above,
                // C# resolves the name in type position to the enum MCDParameterType, not to this
                // property, so the code compiles and reads the enum.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getMCDParameterType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDDataType DataType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType paramOut;
                // DataType and ParameterType both yield MCDDataType but use different native entry
                // points. Neither is derived from the other here, and they need not agree.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDataType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// The conversion runs natively. Only the handle of pValue is passed, and a new result
        /// wrapper comes back; this code does not touch pValue beyond reading that handle. A pValue
        /// that is not a MappedObject reaches getHandle as null.
        /// </summary>
        public MCDValue GetInternalFromPhysicalValue(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getInternalFromPhysicalValue(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValue;
        }

        /// <summary>
        /// This is a separate native conversion from the fragment form to the internal form. It
        /// shares only the argument and result handling with the physical conversions.
        /// </summary>
        public MCDValue GetInternalValueFromPDUFragment(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getInternalValueFromPDUFragment(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValue;
        }

        /// <summary>
        /// This converts in the reverse direction of GetInternalValueFromPDUFragment. No round-trip
        /// check is made, so converting a value there and back relies on the native side alone.
        /// </summary>
        public MCDValue GetPDUFragmentFromInternalValue(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getPDUFragmentFromInternalValue(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValue;
        }

        /// <summary>
        /// This is the reverse of GetInternalFromPhysicalValue. Chaining the two is two independent
        /// native calls, and each can throw on its own.
        /// </summary>
        public MCDValue GetPhysicalFromInternalValue(MCDValue pValue)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getPhysicalFromInternalValue(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out mstObj_Out);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValue;
        }

        /// <summary>
        /// The coded default is a separate native read from DefaultValue. Neither is converted from
        /// the other here, and HasDefaultValue is not consulted before either call.
        /// </summary>
        public MCDValue CodedDefaultValue
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getCodedDefaultValue(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsValue;
            }
        }

        /// <summary>
        /// The internal and physical interval sets come from separate entry points as DtsIntervals
        /// collections. No interval test against a value is done in managed code.
        /// </summary>
        public MCDIntervals ValidInternalIntervals
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getValidInternalIntervals(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsIntervals;
            }
        }

        /// <summary>
        /// Physical intervals are fetched independently of ValidInternalIntervals. Converting
        /// interval bounds between forms is not done here.
        /// </summary>
        public MCDIntervals ValidPhysicalIntervals
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getValidPhysicalIntervals(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsIntervals;
            }
        }

        /// <summary>
        /// Like InternalConstraint, this calls the native entry point without first checking
        /// HasPhysicalConstraint. A caller wanting a guard must read that flag beforehand.
        /// </summary>
        public MCDConstraint PhysicalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getPhysicalConstraint(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsConstraint;
            }
        }

        /// <summary>
        /// The special data groups are wrapped as DtsDbSpecialDataGroups. The class reads nothing
        /// from them.
        /// </summary>
        public MCDDbSpecialDataGroups DbSDGs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbSDGs(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbSpecialDataGroups;
            }
        }

        /// <summary>
        /// ODXBytePos has its own entry point and is not computed from BytePos. The two positions
        /// can differ, and this class never reconciles them.
        /// </summary>
        public uint ODXBytePos
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getODXBytePos(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// This getter runs whether or not HasDbUnit is true, so the caller decides whether to
        /// check that flag first.
        /// </summary>
        public MCDDbUnit DbUnit
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbUnit(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbUnit;
            }
        }

        /// <summary>
        /// The length key is another parameter wrapper. The class does not tie it to
        /// IsVariableLength, and reading it for a fixed-length parameter is left to the native call
        /// to answer or reject.
        /// </summary>
        public MCDDbParameter LengthKey
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getLengthKey(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbParameter;
            }
        }

        public bool IsVariableLength
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                // This is a flag read through its own entry point. No managed member here changes
                // behaviour based on its value.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_isVariableLength(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public bool HasPhysicalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                // This flag only reports on the physical constraint. PhysicalConstraint does not
                // consult it, so the two are read independently.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_hasPhysicalConstraint(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public bool HasDbUnit
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                // This reports whether a unit exists, but DbUnit and Unit are not guarded by it
                // here.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_hasDbUnit(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDDataType CodedParameterType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType paramOut;
                // This is a third MCDDataType getter, read separately from DataType and
                // ParameterType, and passed through without comparison to them.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getCodedParameterType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public DtsDbDataObjectProp DbDataObjectProp
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbDataObjectProp(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // As with ParameterMetaInformation, the Dts type itself is returned, so a created
                // object of another class gives null typed as DtsDbDataObjectProp.
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbDataObjectProp;
            }
        }

        public uint DtsMaxNumberOfItems
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                // This is a plain uint count from the native side. No collection in this class is
                // trimmed or checked against it.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDtsMaxNumberOfItems(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public string TableRowShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                // The row name is returned as text built after the success check. The class does
                // not use it to look up a row in DbTable.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getTableRowShortName(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public MCDDbDiagTroubleCodes DbDTCs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                // The trouble codes come back as a DtsDbDiagTroubleCodes collection, with the same
                // null outcome on a class mismatch.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_getDbDTCs(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbDiagTroubleCodes;
            }
        }

        public bool HasDefaultValue
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                // This flag is not used by DefaultValue or CodedDefaultValue here. Both of those
                // call the native side regardless.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_hasDefaultValue(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public bool HasInternalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                // This flag pairs with InternalConstraint only for the caller. No managed member
                // checks it.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbParameter_hasInternalConstraint(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                // From here the entry points switch from the DtsDbParameter family to DtsDbObject,
                // yet the same Handle is passed. The class keeps no separate handle for each
                // interface it implements.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                // This text comes from the native object through the DtsDbObject entry points.
                // Nothing here opens or checks any file it names.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                // The last four members use the DtsNamedObject entry points, again with the one
                // shared Handle and the same error check.
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
                uint paramOut;
                // StringID is returned as a plain uint. Nothing here links it to LongNameID or
                // DescriptionID, which are separate text reads.
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }
    }
}
