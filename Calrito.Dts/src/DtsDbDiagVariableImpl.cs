/*
 * Wraps one native diagnostic variable reached through an IntPtr handle and exposes its value
 * type, read-before-write flag, relation types, names, descriptions and identifiers as read-only
 * properties. Each getter hands Handle to a CSWrap function with an out parameter and throws the
 * exception built by DTS_ObjectMapper.createException when the returned pointer is non-zero.
 * Otherwise it returns the out value, converting string structs with makeString or ToStringArray.
 * Nothing is cached, so every property read is its own native call. The constructor registers the
 * handle with DTS_ObjectMapper, and Dispose or the finalizer unregisters it and clears it, after
 * which getters pass IntPtr.Zero.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Implements the <see cref="DtsDbDiagVariable"/>.    
	/// </summary> 
	internal class DtsDbDiagVariableImpl : MappedObject, DtsDbDiagVariable
	{
		#region own functions of C# Wrapper for the DTS interface
		/// <summary>
        /// Constructor 
		/// </summary>        
		/// <param name="handle">handle of the C++ object</param>
		public DtsDbDiagVariableImpl(IntPtr handle)
		{
            // Handle is assigned before registration because registerObject reads it back through
            // the property.
            Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
        } 

		/// <summary> 
        /// Destructor
		/// </summary>
		~DtsDbDiagVariableImpl()
		{
			// Reached only when the object was never disposed, since Dispose suppresses
			// finalization.
			Dispose(false);
		}		

		/// <summary> 
		/// Implements the basic Dispose pattern
		/// </summary>
		public void Dispose() 
        {
            Dispose(true);
			// Called after Dispose(true) so that a finalizer does not later repeat the
			// unregistering.
			GC.SuppressFinalize(this);
		}
        #endregion
        #region own variables of C# Wrapper for the DTS interface
        /// <summary>
        /// Connection to the C++ object
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        #endregion
        #region public functions of C# Wrapper for the DTS interface
        /// <summary>
        /// Disposing
        /// </summary>
        /// <param name="disposing">if true the unmanaged ressources will be released</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing argument is ignored; the non-zero check alone decides whether there is
            // anything to undo, so repeated calls are harmless.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                // Zeroing the handle marks the object as released; a second Dispose finds
                // IntPtr.Zero and returns without touching the mapper.
                Handle = IntPtr.Zero;
            }
        }
        #endregion
        #region public variables of C# Wrapper for the DTS interface
        /// <summary> 
        /// See <see cref="MappedObject.Handle"/>
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return m_dtsHandle;
            }
            // The setter just stores the value; pairing with DTS_ObjectMapper happens only in the
            // constructor and in Dispose(bool).
            set
            {
                m_dtsHandle = value;
            }
        }
        #endregion

        #region public functions of DtsDbDiagVariable
        /// <summary>
        /// See <see cref="DtsDbDiagVariable.ValueType"/>
        /// </summary>
		public MCDDiagVarType ValueType
        {
            get
            {
                // GC.KeepAlive(this) opens each getter in this class, marking the wrapper as
                // reachable at the start of the call.
                GC.KeepAlive(this);
				MCDDiagVarType 
				  result_value; 
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbDiagVariable_getValueType(Handle,  out result_value);
                // The out value is used only when the returned pointer is zero; otherwise
                // createException builds the exception that is thrown and the value is discarded.
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion
        #region public functions of DtsDbDiagVariable
        /// <summary>
        /// See <see cref="DtsDbDiagVariable.IsReadBeforeWrite"/>
        /// </summary>
		public bool IsReadBeforeWrite
        {
            get
            {
                GC.KeepAlive(this);
				bool 
				  result_value; 
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbDiagVariable_isReadBeforeWrite(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion
        #region public functions of DtsDbDiagVariable
        /// <summary>
        /// See <see cref="DtsDbDiagVariable.DbRelationTypes"/>
        /// </summary>
		public String[] DbRelationTypes
        {
            get
            {
                GC.KeepAlive(this);
                StringArray_Struct string_struct = new StringArray_Struct();
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbDiagVariable_getDbRelationTypes(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                // ToStringArray converts the native string array into a managed String[], and it
                // is called again on every read because nothing is kept.
                return string_struct.ToStringArray();
            }
		}
        #endregion
        #region public functions of MCDDbObject
        /// <summary>
        /// See <see cref="MCDDbObject.LongNameID"/>
        /// </summary>
		public String LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                // String_Struct receives the native string; makeString converts it to a managed
                // String only after the call has succeeded.
                String_Struct string_struct = new String_Struct();
                // Uses a CSNIDTS_DtsDbObject_ entry point with this variable's handle; the three
                // getters after it follow the same path.
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDDbObject
        /// <summary>
        /// See <see cref="MCDDbObject.DescriptionID"/>
        /// </summary>
		public String DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct string_struct = new String_Struct();
                // DescriptionID, like LongNameID, receives its string through its own
                // String_Struct created for this call.
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDDbObject
        /// <summary>
        /// See <see cref="MCDDbObject.UniqueObjectIdentifier"/>
        /// </summary>
		public String UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct string_struct = new String_Struct();
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDDbObject
        /// <summary>
        /// See <see cref="MCDDbObject.DatabaseFile"/>
        /// </summary>
		public String DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                // DatabaseFile is returned as whatever string the native call supplies; no path
                // handling is done here.
                String_Struct string_struct = new String_Struct();
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDNamedObject
        /// <summary>
        /// See <see cref="MCDNamedObject.Description"/>
        /// </summary>
		public String Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct string_struct = new String_Struct();
                // The MCDNamedObject getters switch to CSNIDTS_DtsNamedObject_ entry points but
                // keep the same handle and error handling.
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDNamedObject
        /// <summary>
        /// See <see cref="MCDNamedObject.ShortName"/>
        /// </summary>
		public String ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct string_struct = new String_Struct();
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDNamedObject
        /// <summary>
        /// See <see cref="MCDNamedObject.LongName"/>
        /// </summary>
		public String LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct string_struct = new String_Struct();
                // LongName and ShortName travel the same path; only the CSWrap function differs.
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle,  out string_struct);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                               

                return string_struct.makeString();
            }
		}
        #endregion
        #region public functions of MCDNamedObject
        /// <summary>
        /// See <see cref="MCDNamedObject.StringID"/>
        /// </summary>
		public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
				uint 
				  result_value; 
                // StringID comes back as a plain uint out value, so no string conversion follows
                // the error check.
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion
        #region public functions of MCDObject
        /// <summary>
        /// See <see cref="MCDObject.ObjectType"/>
        /// </summary>
		public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
				MCDObjectType 
				  result_value; 
                // ObjectType and ObjectID use CSNIDTS_DtsObject_ entry points, the same functions
                // the collection wrappers call with their own handles.
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                return result_value;
            }
		}
        #endregion
        #region public functions of MCDObject
        /// <summary>
        /// See <see cref="MCDObject.ObjectID"/>
        /// </summary>
		public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
				uint 
				  result_value; 
                IntPtr result_ptr 
                        = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle,  out result_value);
                if (result_ptr != IntPtr.Zero) { throw DTS_ObjectMapper.createException(result_ptr); }
                                // Like every getter here, nothing is cached: the value reflects
                                // whatever the native call returns at the time of reading.
                                return result_value;
            }
		}
        #endregion
    }
}
