/*
 * Wraps one native parameter object, identified by an integer handle, behind the
 * DtsDbResponseParameter interface so managed callers can read its database description and
 * convert values through it. The constructor registers the wrapper with DTS_ObjectMapper under its
 * handle, and Dispose or the finalizer removes that registration and zeroes the handle. Every
 * property and method follows the same path: pass Handle, plus any argument's handle, to a CSWrap
 * native entry point, turn a non-zero error handle into a thrown exception through
 * DTS_ObjectMapper.createException, and otherwise convert the out value. Scalars and enums are
 * returned as-is, strings go through String_Struct.makeString, and object results are rebuilt from
 * a handle and a type code by DTS_ObjectMapper.createObject.
 */
using System;

namespace Calrito
{
    namespace Dts
    {
        /// <summary>
        /// Serves members from several levels of the native hierarchy on one handle: two
        /// response-parameter entry points, then the DtsDbParameter ones, then the DtsDbObject,
        /// DtsNamedObject and DtsObject ones near the end. Each access goes to the native side
        /// again, because the class keeps no state except the handle.
        /// </summary>
        class DtsDbResponseParameterImpl : MappedObject, DtsDbResponseParameter
        {
            /// <summary>
            /// Native handle of the wrapped object; zero means no object, which is the state after
            /// Dispose. Every native call in this class reads it through the Handle property, not
            /// from this field directly.
            /// </summary>
            protected nint m_dtsHandle = 0;

            /// <summary>
            /// Stores the handle before registering, so the mapper entry is keyed by the same value
            /// the getters later pass to native code.
            /// </summary>
            public DtsDbResponseParameterImpl(nint handle)
            {
                Handle = handle;

                DTS_ObjectMapper.registerObject(Handle, this);
            }

            /// <summary>
            /// Runs the release through Dispose(true) and then suppresses finalization, so the
            /// finalizer does not repeat the work on a wrapper that is already released.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The explicit path and the finalizer path run the same steps, since the disposing
            /// flag is not consulted. The zero check makes repeated calls harmless: a first call
            /// with a handle such as 0x1000 unregisters it and sets Handle to zero, and any later
            /// call finds zero and does nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (Handle != System.IntPtr.Zero)
                {
                    // Unregistering comes before clearing because the mapper entry is keyed by the
                    // current handle value; with the order reversed, zero would be passed instead
                    // of the registered handle.
                    DTS_ObjectMapper.unregisterObject(Handle);
                    // Getters do not check for a disposed wrapper. Afterwards they pass a zero
                    // handle to CSWrap, and the native reply to that handle decides whether they
                    // throw.
                    Handle = System.IntPtr.Zero;
                }
            }

            /// <summary>
            /// Runs only when Dispose was never called, because Dispose suppresses finalization; it
            /// then removes the mapper registration on the finalizer thread.
            /// </summary>
            ~DtsDbResponseParameterImpl()
            {
                Dispose(false);
            }

            /// <summary>
            /// Plain accessor over m_dtsHandle with no validation. Setting it changes which native
            /// object later calls address, but does not touch the DTS_ObjectMapper registration
            /// made in the constructor.
            /// </summary>
            public nint Handle
            {
                get
                {
                    return m_dtsHandle;
                }
                set
                {
                    m_dtsHandle = value;
                }
            }

            /// <summary>
            /// One of the two members that call a DtsDbResponseParameter native entry point rather
            /// than the shared DtsDbParameter ones. The native call fills an ObjectInfo_Struct with
            /// a handle and a type code, and createObject turns that pair into a managed wrapper.
            /// </summary>
            public MCDValues NrcConstValues
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    // The return value is an error handle, not the result: zero means success and
                    // ret holds the answer, while any other value describes the failure.
                    nint err = CSWrap.CSNIDTS_DtsDbResponseParameter_getNrcConstValues(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        // The exception is built from the error handle, and the throw leaves the
                        // getter, so ret is never read after a failed call.
                        throw DTS_ObjectMapper.createException(err);
                    }

                    // The as cast yields null when createObject returns an object that is not a
                    // DtsValues, so callers can receive null here instead of an exception.
                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValues;
                }
            }


            /// <summary>
            /// Second response-specific entry point; the uint comes straight from the out argument
            /// without any conversion.
            /// </summary>
            public uint RequestBytePos
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbResponseParameter_getRequestBytePos(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Uses the generic DtsDbParameter entry point, while RequestBytePos above asks the
            /// response-specific one; the two are separate native calls and this class relates
            /// neither to the other.
            /// </summary>
            public uint BytePos
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getBytePos(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Returned as a byte, so the value lies between 0 and 255; the out parameter has the
            /// same width, so no narrowing happens in this getter.
            /// </summary>
            public byte BitPos
            {
                get
                {
                    System.GC.KeepAlive(this);

                    byte ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getBitPos(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Read as-is from its own native call; BitLength further down is a separate query, so
            /// neither length is computed from the other here.
            /// </summary>
            public uint ByteLength
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getByteLength(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// ushort out parameter with a range of 0 to 65535, passed to the caller unchanged.
            /// </summary>
            public ushort DecimalPlaces
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ushort ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDecimalPlaces(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Fetches the default through the object path. HasDefaultValue further down is a
            /// separate native query that this getter does not consult, so for a parameter without
            /// a default the outcome is whatever the native call reports: either an error handle
            /// that is thrown, or a handle that createObject maps.
            /// </summary>
            public MCDValue DefaultValue
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDefaultValue(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    // Cast to DtsValue and returned as MCDValue; a wrapper of any other type comes
                    // back as null.
                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue;
                }
            }


            /// <summary>
            /// Both length bounds are ushort values read by separate native calls; nothing here
            /// compares MinLength with MaxLength, so no ordering between them is enforced.
            /// </summary>
            public ushort MaxLength
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ushort ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getMaxLength(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Same shape as MaxLength, with its own entry point and the same 0 to 65535 range.
            /// </summary>
            public ushort MinLength
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ushort ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getMinLength(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// The MCDDataType enum is filled directly by the native out parameter, so a numeric
            /// value with no named member would still be passed on unchanged.
            /// </summary>
            public MCDDataType ParameterType
            {
                get
                {
                    System.GC.KeepAlive(this);

                    MCDDataType ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getParameterType(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// ushort passed through unchanged; this getter does not restrict the value to
            /// particular bases.
            /// </summary>
            public ushort Radix
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ushort ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getRadix(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// String results use a String_Struct filled by native code; makeString runs only after
            /// the error check, so a failed call never reaches the conversion.
            /// </summary>
            public string Unit
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getUnit(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// uint read directly from the native call, with no range check in managed code.
            /// </summary>
            public uint DisplayLevel
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDisplayLevel(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Another string result, converted with makeString the same way as Unit.
            /// </summary>
            public string Semantic
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getSemantic(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Returns a single interval object; ValidInternalIntervals and ValidPhysicalIntervals
            /// further down return interval collections through calls of their own.
            /// </summary>
            public MCDInterval Interval
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getInterval(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsInterval;
                }
            }


            /// <summary>
            /// Child parameters come back as a DtsDbParameters wrapper, the same wrapper type that
            /// DbTableStructParams and GetStructureByKey return from other native calls.
            /// </summary>
            public MCDDbParameters DbParameters
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbParameters(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbParameters;
                }
            }


            /// <summary>
            /// The declared type is the Dts type itself rather than an MCD interface, so the result
            /// of the as cast reaches the caller with no further conversion.
            /// </summary>
            public DtsParameterMetaInfo ParameterMetaInformation
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getParameterMetaInformation(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsParameterMetaInfo;
                }
            }


            /// <summary>
            /// Boolean flags such as this one, IsVariableLength and the Has properties are each a
            /// separate native query; none of them is derived from another member here.
            /// </summary>
            public bool IsConstant
            {
                get
                {
                    System.GC.KeepAlive(this);

                    bool ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_isConstant(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Paired with HasInternalConstraint near the end, but this getter fetches without
            /// checking that flag first.
            /// </summary>
            public MCDConstraint InternalConstraint
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getInternalConstraint(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsConstraint;
                }
            }


            /// <summary>
            /// Text identifier for the unit, read through its own native call and not derived from
            /// Unit above.
            /// </summary>
            public string UnitTextID
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getUnitTextID(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Length in bits as a uint from the native side; see ByteLength for the byte count,
            /// which is fetched separately.
            /// </summary>
            public uint BitLength
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getBitLength(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// The table, its key parameter, its structure parameters and its keys are four
            /// independent native calls; the class holds no table object between them.
            /// </summary>
            public MCDDbTable DbTable
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbTable(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbTable;
                }
            }


            /// <summary>
            /// The key parameter goes through createObject and a cast to DtsDbParameter, so a
            /// wrapper that does not implement that interface is returned as null.
            /// </summary>
            public MCDDbParameter DbTableKeyParam
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbTableKeyParam(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbParameter;
                }
            }


            /// <summary>
            /// Structure parameters of the table, wrapped as DtsDbParameters like DbParameters
            /// above but fetched through a different entry point.
            /// </summary>
            public MCDDbParameters DbTableStructParams
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbTableStructParams(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbParameters;
                }
            }


            /// <summary>
            /// Key values as a DtsValues collection; an element of it is the kind of MCDValue that
            /// GetStructureByKey accepts as its argument.
            /// </summary>
            public MCDValues Keys
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getKeys(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValues;
                }
            }


            /// <summary>
            /// The key reaches native code only as a handle: it is cast to MappedObject and passed
            /// to DTS_ObjectMapper.getHandle. A key that is not a MappedObject reaches getHandle as
            /// null, and the handle that results from that is decided inside getHandle.
            /// </summary>
            public MCDDbParameters GetStructureByKey(MCDValue key)
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                nint err = CSWrap.CSNIDTS_DtsDbParameter_getStructureByKey(Handle, DTS_ObjectMapper.getHandle(key as MappedObject), out ret);

                if (err != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(err);
                }

                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbParameters;
            }


            /// <summary>
            /// Text table elements wrapped as DtsTextTableElements; a wrapper of another type gives
            /// null through the as cast.
            /// </summary>
            public MCDTextTableElements TextTableElements
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getTextTableElements(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsTextTableElements;
                }
            }


            /// <summary>
            /// The property shares its name with its enum type; inside this getter the local
            /// declaration refers to the enum type, as C# resolves that name in a type context.
            /// </summary>
            public MCDParameterType MCDParameterType
            {
                get
                {
                    System.GC.KeepAlive(this);

                    MCDParameterType ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getMCDParameterType(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// One of three MCDDataType properties next to ParameterType and CodedParameterType;
            /// each makes its own native call and none is computed from another.
            /// </summary>
            public MCDDataType DataType
            {
                get
                {
                    System.GC.KeepAlive(this);

                    MCDDataType ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDataType(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// The four value methods share one shape: map the argument to a native handle, call
            /// CSWrap with both handles, and wrap the returned value. They differ only in the entry
            /// point called, and none of them calls another, so any conversion in several steps is
            /// up to the caller.
            /// </summary>
            public MCDValue GetInternalValueFromPDUFragment(MCDValue pValue)
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                // pValue is passed as a handle only; this method keeps no reference to it after
                // the call returns.
                nint err = CSWrap.CSNIDTS_DtsDbParameter_getInternalValueFromPDUFragment(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out ret);

                if (err != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(err);
                }

                // Reaching this return means the native call reported success; a failed conversion
                // has already thrown above.
                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue;
            }


            /// <summary>
            /// Same shape as GetInternalValueFromPDUFragment, calling the
            /// getPDUFragmentFromInternalValue entry point instead.
            /// </summary>
            public MCDValue GetPDUFragmentFromInternalValue(MCDValue pValue)
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                nint err = CSWrap.CSNIDTS_DtsDbParameter_getPDUFragmentFromInternalValue(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out ret);

                if (err != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(err);
                }

                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue;
            }


            /// <summary>
            /// Same shape again; the argument's handle and this wrapper's handle go to the
            /// getPhysicalFromInternalValue entry point.
            /// </summary>
            public MCDValue GetPhysicalFromInternalValue(MCDValue pValue)
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                nint err = CSWrap.CSNIDTS_DtsDbParameter_getPhysicalFromInternalValue(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out ret);

                if (err != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(err);
                }

                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue;
            }


            /// <summary>
            /// Uses the getInternalFromPhysicalValue entry point; the result is mapped to a
            /// DtsValue or null like the other three methods.
            /// </summary>
            public MCDValue GetInternalFromPhysicalValue(MCDValue pValue)
            {
                System.GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();
                nint err = CSWrap.CSNIDTS_DtsDbParameter_getInternalFromPhysicalValue(Handle, DTS_ObjectMapper.getHandle(pValue as MappedObject), out ret);

                if (err != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(err);
                }

                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue;
            }


            /// <summary>
            /// Separate native call from DefaultValue; both return DtsValue wrappers, and this
            /// class neither derives one from the other nor runs either through the value methods
            /// above.
            /// </summary>
            public MCDValue CodedDefaultValue
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getCodedDefaultValue(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsValue;
                }
            }


            /// <summary>
            /// A collection of intervals wrapped as DtsIntervals; an empty or missing collection is
            /// whatever the native side returns for this handle.
            /// </summary>
            public MCDIntervals ValidInternalIntervals
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getValidInternalIntervals(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsIntervals;
                }
            }


            /// <summary>
            /// Same wrapper type as ValidInternalIntervals, read through the physical-interval
            /// entry point.
            /// </summary>
            public MCDIntervals ValidPhysicalIntervals
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getValidPhysicalIntervals(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsIntervals;
                }
            }


            /// <summary>
            /// Paired with HasPhysicalConstraint further down; like InternalConstraint, it fetches
            /// without checking the flag first.
            /// </summary>
            public MCDConstraint PhysicalConstraint
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getPhysicalConstraint(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsConstraint;
                }
            }


            /// <summary>
            /// Special data groups wrapped as DtsDbSpecialDataGroups through the usual createObject
            /// path.
            /// </summary>
            public MCDDbSpecialDataGroups DbSDGs
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbSDGs(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbSpecialDataGroups;
                }
            }


            /// <summary>
            /// A third byte-position reading next to BytePos and RequestBytePos, each taken from
            /// its own native entry point.
            /// </summary>
            public uint ODXBytePos
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getODXBytePos(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Paired with HasDbUnit further down, which this getter does not call before fetching
            /// the unit.
            /// </summary>
            public MCDDbUnit DbUnit
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbUnit(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbUnit;
                }
            }


            /// <summary>
            /// Returns another parameter wrapper for the length key; IsVariableLength below is a
            /// separate query and is not consulted here.
            /// </summary>
            public MCDDbParameter LengthKey
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getLengthKey(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbParameter;
                }
            }


            /// <summary>
            /// Read directly into a bool with the same error handling as the other getters.
            /// </summary>
            public bool IsVariableLength
            {
                get
                {
                    System.GC.KeepAlive(this);

                    bool ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_isVariableLength(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Flag for PhysicalConstraint above; reading it does not fetch the constraint.
            /// </summary>
            public bool HasPhysicalConstraint
            {
                get
                {
                    System.GC.KeepAlive(this);

                    bool ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_hasPhysicalConstraint(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Flag for DbUnit above; a caller that wants to avoid a failing DbUnit call has to
            /// check this one first itself.
            /// </summary>
            public bool HasDbUnit
            {
                get
                {
                    System.GC.KeepAlive(this);

                    bool ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_hasDbUnit(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Coded counterpart to ParameterType, returned as the enum value that native code
            /// writes.
            /// </summary>
            public MCDDataType CodedParameterType
            {
                get
                {
                    System.GC.KeepAlive(this);

                    MCDDataType ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getCodedParameterType(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Like ParameterMetaInformation, the declared type is the Dts type, so the cast result
            /// goes straight to the caller.
            /// </summary>
            public DtsDbDataObjectProp DbDataObjectProp
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbDataObjectProp(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbDataObjectProp;
                }
            }


            /// <summary>
            /// uint count from the native side; nothing here limits or checks it against other
            /// members.
            /// </summary>
            public uint DtsMaxNumberOfItems
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDtsMaxNumberOfItems(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Short name of the table row, converted with makeString after a successful call.
            /// </summary>
            public string TableRowShortName
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getTableRowShortName(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Diagnostic trouble codes wrapped as DtsDbDiagTroubleCodes, or null if createObject
            /// yields another type.
            /// </summary>
            public MCDDbDiagTroubleCodes DbDTCs
            {
                get
                {
                    System.GC.KeepAlive(this);

                    ObjectInfo_Struct ret = new ObjectInfo_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_getDbDTCs(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbDiagTroubleCodes;
                }
            }


            /// <summary>
            /// Flag for DefaultValue above; reading it does not fetch the value.
            /// </summary>
            public bool HasDefaultValue
            {
                get
                {
                    System.GC.KeepAlive(this);

                    bool ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_hasDefaultValue(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Flag for InternalConstraint above; like the other Has properties, it is a standalone
            /// native query.
            /// </summary>
            public bool HasInternalConstraint
            {
                get
                {
                    System.GC.KeepAlive(this);

                    bool ret;
                    nint err = CSWrap.CSNIDTS_DtsDbParameter_hasInternalConstraint(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// From here on, the members call DtsDbObject entry points on the same handle, starting
            /// with the identifier of the long name.
            /// </summary>
            public string LongNameID
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Identifier of the description, read through the object-level entry point rather than
            /// the named-object one used by Description.
            /// </summary>
            public string DescriptionID
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// String identifier of the object, fetched on each access like every other member.
            /// </summary>
            public string UniqueObjectIdentifier
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Database file name as returned by the native side, converted with makeString.
            /// </summary>
            public string DatabaseFile
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// The DtsNamedObject entry points start here; Description, ShortName and LongName all
            /// use String_Struct and makeString.
            /// </summary>
            public string Description
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Short name of the object, read again on each access and not cached.
            /// </summary>
            public string ShortName
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// Long name, a separate native call from LongNameID above.
            /// </summary>
            public string LongName
            {
                get
                {
                    System.GC.KeepAlive(this);

                    String_Struct ret = new String_Struct();
                    nint err = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret.makeString();
                }
            }


            /// <summary>
            /// A uint from the named-object level, read separately from the string properties
            /// around it.
            /// </summary>
            public uint StringID
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Object type enum read from the native object on each access; the class stores no
            /// type code of its own.
            /// </summary>
            public MCDObjectType ObjectType
            {
                get
                {
                    System.GC.KeepAlive(this);

                    MCDObjectType ret;
                    nint err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }


            /// <summary>
            /// Numeric object identifier from the DtsObject level, returned unchanged after the
            /// usual error check.
            /// </summary>
            public uint ObjectID
            {
                get
                {
                    System.GC.KeepAlive(this);

                    uint ret;
                    nint err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out ret);

                    if (err != System.IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(err);
                    }

                    return ret;
                }
            }

        }
    }
}
