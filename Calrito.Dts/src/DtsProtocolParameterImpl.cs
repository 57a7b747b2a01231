/*
 * Exposes one native DTS object, identified by an IntPtr handle, as a managed parameter that
 * answers both the request-parameter and the parameter interfaces. The constructor registers the
 * instance with DTS_ObjectMapper under its handle, and Dispose or the finalizer removes that
 * registration and zeroes the handle. Each member follows one pattern: call the matching CSWrap
 * entry point with Handle, turn a non-zero error pointer into an exception through
 * DTS_ObjectMapper.createException, and otherwise return the native result. Object results come
 * back as a handle-and-type pair that DTS_ObjectMapper.createObject turns into a managed wrapper,
 * and strings come back as a String_Struct converted with makeString.
 */
namespace Calrito.Dts
{
	using System;

	internal class DtsProtocolParameterImpl : MappedObject, DtsProtocolParameter
	{

		#region private members

		/// <summary>
		/// Native handle passed to every CSWrap call in this class; IntPtr.Zero marks an instance
		/// with no handle or one that has been disposed, and Dispose(bool) tests for exactly that
		/// value.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		#endregion

		#region constructor destructor

		///
		/// <internalonly/> 
		/// 
		public DtsProtocolParameterImpl(IntPtr handle)
		{
			// Stored first so that the registration below and every later native call use the same
			// handle value.
			Handle = handle;
			// Records this instance in DTS_ObjectMapper under its handle; Dispose(bool) removes
			// that entry while the handle is still non-zero.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		///
		/// <internalonly/> 
		/// 
		public void Dispose()
		{
			// Explicit disposal runs the same cleanup as the finalizer; afterwards the handle is
			// zero, so a second Dispose call skips the body.
			Dispose(true);
			// The cleanup has already run, so suppressing finalization avoids a later
			// Dispose(false) that would only find a zero handle.
			GC.SuppressFinalize(this);
		}
		///
		/// <internalonly/> 
		/// 
		protected virtual void Dispose(bool disposing)
		{
			// Guards against repeated disposal: the first call unregisters and zeroes the handle,
			// and any later call, from Dispose or the finalizer, finds Zero and does nothing. The
			// disposing flag does not change the work done.
			if (Handle != IntPtr.Zero)
			{
				// Unregisters whatever value Handle holds at this moment, which is the
				// constructor's value unless the Handle setter was used since.
				DTS_ObjectMapper.unregisterObject(Handle);
				// Marks the object disposed; members called afterwards still run and pass
				// IntPtr.Zero to their CSWrap entry point, since none of them check the handle
				// first.
				Handle = IntPtr.Zero;
			}
		}
		///
		/// <internalonly/> 
		/// 
		~DtsProtocolParameterImpl()
		{
			// Finalizer path for instances that were never disposed; it performs the same
			// unregistration as Dispose().
			Dispose(false);
		}

		#endregion

		#region IDTSObject

		#region public members
		public IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			// Assigns the field only; the mapper registration made in the constructor is not
			// updated, so later native calls and Dispose use the new value while the mapper still
			// holds the old one.
			set
			{
				m_dtsHandle = value;
			}
		}
		#endregion

		#endregion

		#region MCDRequestParameter
		///  /// <inheritdoc />  
		public MCDRequestParameters Parameters
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // The native side fills struct_ObjectInfo with the handle and type of the result
			    // object; the returned error pointer is non-zero only on failure, and then the
			    // struct is not read.
			    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_getParameters(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					// createException builds the managed exception from the native error pointer,
					// so nothing is returned on failure.
					throw DTS_ObjectMapper.createException(err);
				}
				// createObject maps the handle and type to a managed wrapper; the as cast yields
				// null when that wrapper is not a DtsRequestParameters, so a type mismatch reaches
				// the caller as null rather than an exception.
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsRequestParameters;
		
			}
		}

		///  /// <inheritdoc />  
		public MCDValue CreateValue()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

		    // Goes through the DtsRequestParameter entry point; CreateDtsValue further down asks
		    // the DtsParameter entry point of the same handle, and both cast their result to
		    // DtsValue.
		    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_createValue(Handle, out struct_ObjectInfo);
			if (err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(err);
			}
			return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsValue;
		
		}

		///  /// <inheritdoc />  
		public void AddParameters(uint count)
		{
			GC.KeepAlive(this);

		    // count is passed through unchanged, so zero or very large values are left to the
		    // native side to accept or reject through the error pointer.
		    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_addParameters(Handle, count);
			if (err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(err);
			}
		}

		///  /// <inheritdoc />  
		public MCDValue ValueUnchecked
		{
			set
			{
				GC.KeepAlive(this);

			    // The new value travels as its native handle: value is cast to MappedObject and
			    // DTS_ObjectMapper.getHandle reads that handle, so a value whose class is not a
			    // MappedObject reaches getHandle as null.
			    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_setValueUnchecked(Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
			}
		}

		///  /// <inheritdoc />  
		public MCDRequestParameter LengthKey
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // Result is cast to DtsRequestParameter; DtsLengthKey below uses the DtsParameter
			    // entry point and casts to DtsParameter instead.
			    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_getLengthKey(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsRequestParameter;
		
			}
		}

		///  /// <inheritdoc />  
		public bool IsVariableLength
		{
			get
			{
				GC.KeepAlive(this);
				bool struct_Result;

			    // The bool written by the native call is returned as is; IsDtsVariableLength below
			    // asks the DtsParameter entry point rather than this DtsRequestParameter one.
			    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_isVariableLength(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDValue ValuePDUConform
		{
			set
			{
				GC.KeepAlive(this);

			    // Same handle conversion as ValueUnchecked but sent to a separate native setter;
			    // neither of these two properties has a getter here.
			    IntPtr err = CSWrap.CSNIDTS_DtsRequestParameter_setValuePDUConform(Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
			}
		}

		#endregion

		#region MCDParameter
		///  /// <inheritdoc />  
        public ushort DecimalPlaces
		{
			get
			{
				GC.KeepAlive(this);
			    ushort struct_Result;

			    // Plain value results such as this ushort are written straight into the out
			    // variable and returned without any conversion or wrapper.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getDecimalPlaces(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDValue Value
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // Unlike ValueUnchecked and ValuePDUConform, Value has both a getter and a setter,
			    // each with its own DtsParameter entry point; the getter wraps the result as
			    // DtsValue.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getValue(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsValue;
		
			}
			set
			{
				GC.KeepAlive(this);

			    // Uses the same MappedObject-to-handle conversion as the other value setters.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_setValue(Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
			}
		}

		///  /// <inheritdoc />  
		public string Unit
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_Unit = new String_Struct();

			    // The native call fills a String_Struct, and makeString turns it into the managed
			    // string that is returned; the other string properties below follow the same path.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getUnit(Handle, out struct_Unit);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Unit.makeString();
			}
		}

		///  /// <inheritdoc />  
        public ushort Radix
		{
			get
			{
				GC.KeepAlive(this);
			    ushort struct_Result;

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getRadix(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDRangeInfo ValueRangeInfo
		{
			get
			{
				GC.KeepAlive(this);
				MCDRangeInfo struct_Result;

			    // MCDRangeInfo arrives directly as an out value rather than through an
			    // ObjectInfo_Struct, so DTS_ObjectMapper is not involved in building the result.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getValueRangeInfo(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDDataType Type
		{
			get
			{
				GC.KeepAlive(this);
				MCDDataType struct_Result;

			    // Type, CodedType and DataType all return MCDDataType but each reads through its
			    // own native entry point.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getType(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDDbParameter DbObject
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // Result is cast to DtsDbParameter, so a wrapper of another type comes back as
			    // null.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getDbObject(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsDbParameter;
		
			}
		}

		///  /// <inheritdoc />  
		public MCDDataType CodedType
		{
			get
			{
				GC.KeepAlive(this);
				MCDDataType struct_Result;

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getCodedType(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDValue CodedValue
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // Getter and setter use separate native entry points, matching the Value pair
			    // above.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getCodedValue(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsValue;
		
			}
			set
			{
				GC.KeepAlive(this);

			    // Same MappedObject-to-handle conversion as the Value setter.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_setCodedValue(Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
			}
		}

		///  /// <inheritdoc />  
		public string ValueTextID
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_ValueTextID = new String_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getValueTextID(Handle, out struct_ValueTextID);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_ValueTextID.makeString();
			}
		}

		///  /// <inheritdoc />  
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_LongNameID = new String_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getLongNameID(Handle, out struct_LongNameID);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_LongNameID.makeString();
			}
		}

		///  /// <inheritdoc />  
		public string UnitTextID
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_UnitTextID = new String_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getUnitTextID(Handle, out struct_UnitTextID);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_UnitTextID.makeString();
			}
		}

		///  /// <inheritdoc />  
		public MCDParameterType MCDParameterType
		{
			get
			{
				GC.KeepAlive(this);
				MCDParameterType struct_Result;

			    // The property shares its name with its enum type; in the local declaration above,
			    // MCDParameterType names the type, as C# resolves such a name to the type where a
			    // type is expected.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getMCDParameterType(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDDataType DataType
		{
			get
			{
				GC.KeepAlive(this);
				MCDDataType struct_Result;

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getDataType(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDScaleConstraint PhysicalScaleConstraint
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // Both scale-constraint getters cast to DtsScaleConstraint and differ only in the
			    // native entry point they call.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getPhysicalScaleConstraint(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsScaleConstraint;
		
			}
		}

		///  /// <inheritdoc />  
		public MCDScaleConstraint InternalScaleConstraint
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getInternalScaleConstraint(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsScaleConstraint;
		
			}
		}

		///  /// <inheritdoc />  
		public byte BitPos
		{
			get
			{
				GC.KeepAlive(this);
				byte struct_Result;

			    // BitPos, ByteLength and BytePos are separate native reads, so a caller needing
			    // all three makes three native calls.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getBitPos(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public uint ByteLength
		{
			get
			{
				GC.KeepAlive(this);
				uint struct_Result;

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getByteLength(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public uint BytePos
		{
			get
			{
				GC.KeepAlive(this);
				uint struct_Result;

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getBytePos(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDValue CreateDtsValue()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

		    // Same ObjectInfo_Struct path as CreateValue, but through the DtsParameter entry
		    // point.
		    IntPtr err = CSWrap.CSNIDTS_DtsParameter_createDtsValue(Handle, out struct_ObjectInfo);
			if (err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(err);
			}
			return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsValue;
		
		}

		///  /// <inheritdoc />  
		public void AddDtsParameters(uint count)
		{
			GC.KeepAlive(this);

		    // Like AddParameters, count goes to the native side unchanged and rejection comes back
		    // only through the error pointer.
		    IntPtr err = CSWrap.CSNIDTS_DtsParameter_addDtsParameters(Handle, count);
			if (err != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(err);
			}
		}

		///  /// <inheritdoc />  
		public MCDParameter DtsLengthKey
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // Result is cast to DtsParameter, so a returned wrapper of another type becomes
			    // null.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getDtsLengthKey(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsParameter;
		
			}
		}

		///  /// <inheritdoc />  
		public bool IsDtsVariableLength
		{
			get
			{
				GC.KeepAlive(this);
				bool struct_Result;

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_isDtsVariableLength(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public MCDNamedCollection DtsParameters
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct struct_ObjectInfo = new ObjectInfo_Struct();

			    // The collection wrapper is cast to DtsNamedCollection; a mismatched wrapper type
			    // yields null.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getDtsParameters(Handle, out struct_ObjectInfo);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return DTS_ObjectMapper.createObject(struct_ObjectInfo.m_handle, struct_ObjectInfo.m_type) as DtsNamedCollection;
		
			}
		}

		///  /// <inheritdoc />  
		public string Semantic
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_Semantic = new String_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_getSemantic(Handle, out struct_Semantic);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Semantic.makeString();
			}
		}

		///  /// <inheritdoc />  
		public bool HasValue
		{
			get
			{
				GC.KeepAlive(this);
				bool struct_Result;

			    // A separate native query; it does not read Value, so asking it creates no wrapper
			    // object.
			    IntPtr err = CSWrap.CSNIDTS_DtsParameter_hasValue(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}
		#endregion

		#region DtsNamedObject
		///  /// <inheritdoc />  
		public string Description
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_Description = new String_Struct();

			    // The name and description getters go through the DtsNamedObject entry points
			    // while still passing this instance's Handle.
			    IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out struct_Description);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Description.makeString();
			}
		}

		///  /// <inheritdoc />  
		public string ShortName
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_ShortName = new String_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out struct_ShortName);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_ShortName.makeString();
			}
		}

		///  /// <inheritdoc />  
		public string LongName
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct struct_LongName = new String_Struct();

			    IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out struct_LongName);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_LongName.makeString();
			}
		}

		///  /// <inheritdoc />  
		public uint StringID
		{
			get
			{
				GC.KeepAlive(this);
				uint struct_Result;

			    // Returned directly as the uint the native call writes.
			    IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}
		#endregion

		#region DtsObject
		///  /// <inheritdoc />  
		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
				MCDObjectType struct_Result;

			    // ObjectType and ObjectID use the DtsObject entry points with the same Handle as
			    // every other member.
			    IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}

		///  /// <inheritdoc />  
		public uint ObjectID
		{
			get
			{
				GC.KeepAlive(this);
				uint struct_Result;

			    // Returned directly as the uint the native call writes; on failure the exception
			    // is thrown before any value is returned.
			    IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out struct_Result);
				if (err != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(err);
				}
				return struct_Result;
			}
		}
		#endregion

	}
}
