/*
 * Wraps one native variant coding fragment that is identified only by a handle. Every getter does
 * the same thing. It calls a CSWrap function with the handle and takes the result from an out
 * parameter. A non-zero return is treated as an error handle and turned into a thrown exception.
 * Object-valued results come back as a handle and type pair, and DTS_ObjectMapper.createObject
 * builds the managed wrapper from that pair. Nothing is cached, so each read is a new native call.
 * The constructor registers the instance with the mapper under its handle, and Dispose or the
 * finalizer unregisters it.
 */
namespace Calrito.Dts
{
	/// <summary>
	/// Implements DtsDbVariantCodingFragment on top of MappedObject; apart from the handle, all
	/// data lives on the native side.
	/// </summary>
	class DtsDbVariantCodingFragmentImpl : MappedObject, DtsDbVariantCodingFragment
	{/// <summary>
/// Handle to the native MCD object
/// </summary>
protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;
		
		
		/// <summary>
		/// The handle is stored before registering because registration is keyed by Handle; the
		/// mapper is given this instance for that handle.
		/// </summary>
		public DtsDbVariantCodingFragmentImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Suppressing finalization after the explicit dispose keeps the finalizer from running
		/// Dispose(false) again later for an object already released.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			// The zero check makes Dispose idempotent: the first call unregisters and clears the
			// handle, and any later call, including one from the finalizer, finds Zero and does
			// nothing.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// Runs only if Dispose was never called, and releases through the same path with disposing
		/// set to false.
		/// </summary>
		~DtsDbVariantCodingFragmentImpl()
		{
			Dispose(false);
		}
	
		/// <summary>
		/// Every native call below reads this property fresh, so after Dispose they are passed
		/// IntPtr.Zero.
		/// </summary>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		/// <summary>
		/// The native side returns a handle and type pair rather than an object; the as cast yields
		/// null instead of throwing when the created object is not a DtsParameterMetaInfo.
		/// </summary>
		public DtsParameterMetaInfo ParameterMetaInformation
		{
			get
			{
				// Keeps this instance referenced at least up to this point of the getter; every
				// accessor in the class opens with the same call.
				System.GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getParameterMetaInformation(Handle, out pTmpResult);
				// Any non-zero return is an error handle, which createException turns into the
				// exception thrown here; the out value is not used in that case.
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				Calrito.Dts.DtsParameterMetaInfo dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsParameterMetaInfo;
				return dtsReturn;
			}
		}
		
		/// <summary>
		/// Reports whether a bit position is defined; the BitPosition getter does not check this
		/// flag itself.
		/// </summary>
		public bool HasBitPosition
		{
			get
			{
				System.GC.KeepAlive(this);
				bool pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_hasBitPosition(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		public uint BitPosition
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getBitPosition(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		/// <summary>
		/// BytePosition, BitPosition and BitLength are separate native calls, so reading all three
		/// costs three round trips and gives no combined snapshot.
		/// </summary>
		public uint BytePosition
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getBytePosition(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		public uint BitLength
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getBitLength(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		/// <summary>
		/// Both security levels are returned as raw unsigned values with no range check on this
		/// side.
		/// </summary>
		public uint ReadSecurityLevel
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getReadSecurityLevel(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		public uint WriteSecurityLevel
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getWriteSecurityLevel(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		/// <summary>
		/// The index goes to native code unchecked here, so any rejection shows up as the exception
		/// built from the error return; on success, makeString converts the String_Struct into a
		/// managed string.
		/// </summary>
		public string GetTextTableSupplementKey(uint index)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getTextTableSupplementKey(Handle, index, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			string sTmpResult = pTmpResult.makeString();
			return sTmpResult;
		}
		
		/// <summary>
		/// bIsInternal is passed straight through and selects which meanings collection the native
		/// side returns; the result is null if the created object is not a
		/// DtsDbVariantCodingStrings.
		/// </summary>
		public DtsDbVariantCodingStrings GetFragmentMeanings(bool bIsInternal)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragment_getFragmentMeanings(Handle, bIsInternal, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			Calrito.Dts.DtsDbVariantCodingStrings dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsDbVariantCodingStrings;
			return dtsReturn;
		}
		
		/// <summary>
		/// From here on the getters call DtsDbObject, DtsNamedObject and DtsObject level functions
		/// with the same handle, so they read the same native object as the fragment getters above.
		/// </summary>
		public string LongNameID
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}
		
		public string DescriptionID
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}
		
		public string UniqueObjectIdentifier
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}

		public string DatabaseFile
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}

		public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}

		public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}
		
		public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.String_Struct pTmpResult = new Calrito.Dts.String_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string sTmpResult = pTmpResult.makeString();
				return sTmpResult;
			}
		}
		
		public uint StringID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		/// <summary>
		/// The enum value is written directly through the out parameter, with no conversion on this
		/// side.
		/// </summary>
		public Calrito.Dts.MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.MCDObjectType pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}

		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
	}
}
