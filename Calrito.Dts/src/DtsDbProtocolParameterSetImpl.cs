/*
 * Wraps one native database object, reached through an IntPtr handle, behind the
 * DtsDbProtocolParameterSet interface, so that each property or method is a single call into the
 * CSWrap native layer. Every query follows the same sequence: it passes Handle to a CSWrap
 * function, treats a non-zero returned pointer as an error and throws the exception
 * DTS_ObjectMapper builds from it, and otherwise converts the out value. Depending on the type,
 * the value is returned directly, turned from a String_Struct into a string, or turned into a
 * wrapper by DTS_ObjectMapper from the handle and type code in an ObjectInfo_Struct. The handle is
 * the only shared state: the constructor registers this wrapper with DTS_ObjectMapper under it,
 * and Dispose or the finalizer unregister it and reset it to zero. Most queries use
 * CSNIDTS_DtsDbDiagComPrimitive entry points, while the name and identity queries use DtsDbObject,
 * DtsNamedObject and DtsObject ones.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Holds no data besides the handle, so every member reads fresh from the native side and
	/// nothing is cached between calls.
	/// </summary>
	internal class DtsDbProtocolParameterSetImpl : MappedObject, DtsDbProtocolParameterSet
	{
		#region constructor and Dispose
		/// <summary>
		/// Backing field for Handle; zero means no native object is attached, and Dispose relies on
		/// that to run its cleanup only once.
		/// </summary>
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		/// <summary>
		/// The handle is stored before registering because registerObject is given the Handle
		/// property, not the parameter; from then on DTS_ObjectMapper links that native handle to
		/// this instance.
		/// </summary>
		public DtsDbProtocolParameterSetImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Public release path; calling it again does nothing, because the second call finds Handle
		/// already zero.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both Dispose and the finalizer end here, and the disposing flag is not consulted, so the
		/// same unregistration runs on either path. Zeroing Handle after unregisterObject stops a
		/// later call from unregistering the same handle twice, and any native query made
		/// afterwards is passed IntPtr.Zero.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Runs only when Dispose was never called, since Dispose suppresses finalization.
		/// </summary>
		~DtsDbProtocolParameterSetImpl()
		{
			Dispose(false);
		}

		#endregion
		#region public properties

		/// <summary>
		/// Plain accessor over m_dtsHandle; setting it does not touch the DTS_ObjectMapper
		/// registration, which stays under the constructor's handle until Dispose unregisters
		/// whatever Handle then holds.
		/// </summary>
		public System.IntPtr Handle
		{
			set { m_dtsHandle = value; }
			get { return m_dtsHandle; }
		}

        #endregion
        #region Implements Interface DtsDbProtocolParameterSet

        #region Interface MCDDbDiagComPrimitive
        /// <summary>
        /// Pattern for object results: the native call fills an ObjectInfo_Struct with a handle and
        /// a numeric type code, and DTS_ObjectMapper.createObject builds the matching wrapper. The
        /// as cast yields null, not an exception, if the created object is not a DtsDbRequest.
        /// </summary>
        public MCDDbRequest DbRequest
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct i_result_out = new ObjectInfo_Struct();

                // A non-zero return is an error object, not a result; the out value is then left
                // unread, and createException turns the pointer into the exception that is thrown.
                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return DTS_ObjectMapper.createObject(i_result_out.m_handle, (int)i_result_out.m_type) as DtsDbRequest;
            }
        }

        /// <summary>
        /// Same sequence as DbRequest through the getDbResponses entry point; a created object that
        /// is not a DtsDbResponses comes back as null.
        /// </summary>
        public MCDDbResponses DbResponses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct i_result_out = new ObjectInfo_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return DTS_ObjectMapper.createObject(i_result_out.m_handle, (int)i_result_out.m_type) as DtsDbResponses;
            }
        }

        /// <summary>
        /// Same object-result sequence again; only the CSWrap function and the target type of the
        /// as cast differ.
        /// </summary>
        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct i_result_out = new ObjectInfo_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return DTS_ObjectMapper.createObject(i_result_out.m_handle, (int)i_result_out.m_type) as DtsDbFunctionalClasses;
            }
        }
        #endregion

        #region Interface MCDDbDiagComPrimitive
        /// <summary>
        /// String results arrive as a String_Struct that makeString converts to a managed string;
        /// the conversion happens only after the error check, so a failed call never reaches it.
        /// </summary>
        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        /// <summary>
        /// Enum and bool results are written straight into the out parameter by the native call, so
        /// no mapper is involved and no wrapper object is created.
        /// </summary>
        public MCDTransmissionMode TransmissionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDTransmissionMode i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: MCDTransmissionMode */;
            }
        }
        #endregion

        #region Interface MCDDbControlPrimitive
        /// <summary>
        /// Returns the bool written by the native side unchanged; the wrapper adds no logic of its
        /// own.
        /// </summary>
        public bool IsApiExecutable
        {
            get
            {
                GC.KeepAlive(this);
                bool i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: bool */;
            }
        }

        public bool IsNoOperation
        {
            get
            {
                GC.KeepAlive(this);
                bool i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: bool */;
            }
        }

        public DtsComPrimitiveType ComPrimitiveType
        {
            get
            {
                GC.KeepAlive(this);
                DtsComPrimitiveType i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: DtsComPrimitiveType */;
            }
        }
        #endregion

        #region Interface MCDDbDiagComPrimitive
        /// <summary>
        /// Gives a value wrapper rather than a number; it is created through the mapper like the
        /// other object results and is null if it is not a DtsValue.
        /// </summary>
        public MCDValue ID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct i_result_out = new ObjectInfo_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return DTS_ObjectMapper.createObject(i_result_out.m_handle, (int)i_result_out.m_type) as DtsValue;
            }
        }
        #endregion

        #region Interface MCDDbDiagComPrimitive
        /// <summary>
        /// A method rather than a property, but it follows the same call, check and return sequence
        /// and answers with the bool from the native side.
        /// </summary>
        public bool SupportsPDUInformation()
        {
            GC.KeepAlive(this);
            bool o_supported_out;

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out o_supported_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return o_supported_out /* type: bool */;
        }

        /// <summary>
        /// The requested MCDResponseType is passed unchanged to the native call, which makes the
        /// selection; the wrapper does no filtering itself.
        /// </summary>
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct o_dbObject_out = new ObjectInfo_Struct();

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out o_dbObject_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return DTS_ObjectMapper.createObject(o_dbObject_out.m_handle, (int)o_dbObject_out.m_type) as DtsDbResponses;
        }

        /// <summary>
        /// Gives the protocol parameter collection; a created object of another type becomes null
        /// through the as cast.
        /// </summary>
        public DtsDbProtocolParameters DbProtocolParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct i_result_out = new ObjectInfo_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return DTS_ObjectMapper.createObject(i_result_out.m_handle, (int)i_result_out.m_type) as DtsDbProtocolParameters;
            }
        }

        /// <summary>
        /// The chart is passed as its native handle, found by DTS_ObjectMapper.getHandle after
        /// casting the chart to MappedObject; the returned transitions are wrapped like any other
        /// object result.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct o_dbObject_out = new ObjectInfo_Struct();

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out o_dbObject_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return DTS_ObjectMapper.createObject(o_dbObject_out.m_handle, (int)o_dbObject_out.m_type) as DtsDbEcuStateTransitions;
        }

        /// <summary>
        /// Same lookup as the ByDbObject variant, but keyed by a semantic string that goes to the
        /// native call as is.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct o_dbObject_out = new ObjectInfo_Struct();

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out o_dbObject_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return DTS_ObjectMapper.createObject(o_dbObject_out.m_handle, (int)o_dbObject_out.m_type) as DtsDbEcuStateTransitions;
        }

        /// <summary>
        /// Precondition states for the given chart, whose native handle is resolved the same way as
        /// in GetDbEcuStateTransitionsByDbObject.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct o_dbObject_out = new ObjectInfo_Struct();

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out o_dbObject_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return DTS_ObjectMapper.createObject(o_dbObject_out.m_handle, (int)o_dbObject_out.m_type) as DtsDbEcuStates;
        }

        /// <summary>
        /// String-keyed counterpart of GetDbPreConditionStatesByDbObject; the semantic is handed
        /// over unchanged.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct o_dbObject_out = new ObjectInfo_Struct();

            System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out o_dbObject_out);
            if (retVal != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }

            return DTS_ObjectMapper.createObject(o_dbObject_out.m_handle, (int)o_dbObject_out.m_type) as DtsDbEcuStates;
        }
        #endregion

        #region Interface MCDDbDiagComPrimitive
        /// <summary>
        /// This getter does not consult HasDID; any error comes only from the native call's return
        /// value.
        /// </summary>
        public MCDValue DID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct i_result_out = new ObjectInfo_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return DTS_ObjectMapper.createObject(i_result_out.m_handle, (int)i_result_out.m_type) as DtsValue;
            }
        }

        /// <summary>
        /// Separate native query, so checking HasDID and then reading DID costs two calls.
        /// </summary>
        public bool HasDID
        {
            get
            {
                GC.KeepAlive(this);
                bool i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: bool */;
            }
        }
        #endregion
        #region Interface methods DtsDbObject
        /// <summary>
        /// Listed with the DtsDbObject members but calls the DtsDbDiagComPrimitive entry point,
        /// while the other members in this group use DtsDbObject functions.
        /// </summary>
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        /// <summary>
        /// String query with the same String_Struct conversion as Semantic, through a DtsDbObject
        /// entry point.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }
        #endregion
        #region Interface methods DtsNamedObject
        /// <summary>
        /// Named-object strings use the same String_Struct conversion; Description, ShortName and
        /// LongName differ only in the CSWrap function they call.
        /// </summary>
        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct i_result_out = new String_Struct();

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out.makeString();
            }
        }

        /// <summary>
        /// A plain uint from the native side, returned as is.
        /// </summary>
        public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
                uint i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: uint */;
            }
        }
        #endregion
        #region Interface methods DtsObject
        /// <summary>
        /// Reports the native object's type on every call; it is not taken from the type code that
        /// was used to create this wrapper, since the class does not store that code.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: MCDObjectType */;
            }
        }

        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint i_result_out;

                System.IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out i_result_out);
                if (retVal != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return i_result_out /* type: uint */;
            }
        }
        #endregion
        #endregion
    }

}
