/*
 * Wraps native item handles in managed objects that DTS_ObjectMapper can look up. DtsItemImpl's
 * constructor stores the handle and registers the wrapper under it. Disposal, explicit or by the
 * finalizer, unregisters the wrapper and clears the handle. ObjectType and ObjectID each call a
 * CSWrap function with the stored handle, turn a nonzero returned pointer into an exception
 * through the mapper, and otherwise return the out value. Most classes below only pass their
 * handle to DtsItemImpl; four pass it to other bases.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// The handle part of the item wrappers below (MCDObjectType 1001-1057): registered under its
    /// handle when built, unregistered by Dispose or the finalizer, like every other wrapper. Every
    /// item is a DtsObject, whose two members are written here. The two parameter items take their
    /// family's members from DtsDbParameterImpl; the service and the option item derive from
    /// DtsDbRawServiceImpl and DtsDbDataIdItemImpl instead. The other items' interfaces declare no
    /// members of their own yet, so a wrapper is what the mapper builds and getHandle hands back.
    /// </summary>
    abstract class DtsItemImpl : MappedObject, DtsObject
    {
        /// <summary>
        /// Backing store for Handle: zero before the constructor runs and set back to zero once the
        /// wrapper is disposed.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Handle is assigned before registerObject runs, because the registration reads Handle; in
        /// the other order the wrapper would be registered under IntPtr.Zero.
        /// </summary>
        protected DtsItemImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Runs the cleanup, then tells the GC to skip the finalizer, so an explicitly disposed
        /// wrapper is not cleaned up a second time from the finalizer thread.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The same steps run whether this is called from Dispose or from the finalizer. The zero
        /// check makes repeat calls do nothing: a first Dispose unregisters the handle and clears
        /// it, and a second call finds zero and returns.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                // Cleared only after unregistering, so the mapper entry is removed under the
                // handle it was stored with and later Dispose calls take the zero branch.
                Handle = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Reached only for wrappers that were never disposed explicitly, since Dispose suppresses
        /// finalization.
        /// </summary>
        ~DtsItemImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Assigning a new value here does not update the mapper. Dispose later unregisters
        /// whatever value Handle holds at that moment.
        /// </summary>
        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType paramOut;
                // The native call reports failure by returning a nonzero pointer, which the mapper
                // turns into an exception. The out value is used only when the return is
                // IntPtr.Zero. After disposal this passes IntPtr.Zero as the handle.
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    // The exception is thrown instead of returning, so a caller never receives
                    // paramOut from a failed call.
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 paramOut;
                // Same call-and-check pattern as ObjectType, but reading the object's numeric ID
                // through a different CSWrap function.
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }
    }

    /// <summary>
    /// Like every class from here to the end of the file that derives from DtsItemImpl, this one
    /// only forwards its handle. The base constructor registers the new wrapper, so the mapper ties
    /// that handle to this concrete type.
    /// </summary>
    class DtsAccessKeyImpl : DtsItemImpl, DtsAccessKey
    {
        public DtsAccessKeyImpl(IntPtr handle) : base(handle) { }
    }
    class DtsAudienceImpl : DtsItemImpl, DtsAudience
    {
        public DtsAudienceImpl(IntPtr handle) : base(handle) { }
    }
    class DtsCanFilterImpl : DtsItemImpl, DtsCanFilter
    {
        public DtsCanFilterImpl(IntPtr handle) : base(handle) { }
    }
    class DtsConfigurationRecordImpl : DtsItemImpl, DtsConfigurationRecord
    {
        public DtsConfigurationRecordImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbCodeInformationImpl : DtsItemImpl, DtsDbCodeInformation
    {
        public DtsDbCodeInformationImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbComponentConnectorsImpl : DtsItemImpl, DtsDbComponentConnectors
    {
        public DtsDbComponentConnectorsImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbCompuMethodImpl : DtsItemImpl, DtsDbCompuMethod
    {
        public DtsDbCompuMethodImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbConfigurationRecordImpl : DtsItemImpl, DtsDbConfigurationRecord
    {
        public DtsDbConfigurationRecordImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbControlPrimitiveImpl : DtsItemImpl, DtsDbControlPrimitive
    {
        public DtsDbControlPrimitiveImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbDataRecordImpl : DtsItemImpl, DtsDbDataRecord
    {
        public DtsDbDataRecordImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbDiagTroubleCodeImpl : DtsItemImpl, DtsDbDiagTroubleCode
    {
        public DtsDbDiagTroubleCodeImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbEcuStateTransitionImpl : DtsItemImpl, DtsDbEcuStateTransition
    {
        public DtsDbEcuStateTransitionImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbFlashChecksumImpl : DtsItemImpl, DtsDbFlashChecksum
    {
        public DtsDbFlashChecksumImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbFlashDataBlockImpl : DtsItemImpl, DtsDbFlashDataBlock
    {
        public DtsDbFlashDataBlockImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbFlashSegmentImpl : DtsItemImpl, DtsDbFlashSegment
    {
        public DtsDbFlashSegmentImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbFlashSessionImpl : DtsItemImpl, DtsDbFlashSession
    {
        public DtsDbFlashSessionImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbFunctionNodeGroupImpl : DtsItemImpl, DtsDbFunctionNodeGroup
    {
        public DtsDbFunctionNodeGroupImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbFunctionOutParametersImpl : DtsItemImpl, DtsDbFunctionOutParameters
    {
        public DtsDbFunctionOutParametersImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbIdentDescriptionImpl : DtsItemImpl, DtsDbIdentDescription
    {
        public DtsDbIdentDescriptionImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbItemValueImpl : DtsItemImpl, DtsDbItemValue
    {
        public DtsDbItemValueImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbLimitImpl : DtsItemImpl, DtsDbLimit
    {
        public DtsDbLimitImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbLocationImpl : DtsItemImpl, DtsDbLocation
    {
        public DtsDbLocationImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbLogicalLinkImpl : DtsItemImpl, DtsDbLogicalLink
    {
        public DtsDbLogicalLinkImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbMatchingParameterImpl : DtsItemImpl, DtsDbMatchingParameter
    {
        public DtsDbMatchingParameterImpl(IntPtr handle) : base(handle) { }
    }
    /// <summary>
    /// The handle goes to DtsDbDataIdItemImpl rather than straight to DtsItemImpl.
    /// </summary>
    class DtsDbOptionItemImpl : DtsDbDataIdItemImpl, DtsDbOptionItem
    {
        public DtsDbOptionItemImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbPhysicalDimensionImpl : DtsItemImpl, DtsDbPhysicalDimension
    {
        public DtsDbPhysicalDimensionImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbPreconditionDefinitionImpl : DtsItemImpl, DtsDbPreconditionDefinition
    {
        public DtsDbPreconditionDefinitionImpl(IntPtr handle) : base(handle) { }
    }
    /// <summary>
    /// The handle goes to DtsDbParameterImpl, the base shared by both parameter items in this file.
    /// </summary>
    class DtsDbProtocolParameterImpl : DtsDbParameterImpl, DtsDbProtocolParameter
    {
        public DtsDbProtocolParameterImpl(IntPtr handle) : base(handle) { }
    }
    /// <summary>
    /// Shares DtsDbParameterImpl with the protocol parameter above; only the interface it exposes
    /// differs.
    /// </summary>
    class DtsDbRequestParameterImpl : DtsDbParameterImpl, DtsDbRequestParameter
    {
        public DtsDbRequestParameterImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbResponseImpl : DtsItemImpl, DtsDbResponse
    {
        public DtsDbResponseImpl(IntPtr handle) : base(handle) { }
    }
    /// <summary>
    /// The handle goes to DtsDbRawServiceImpl, the fourth class here whose direct base is not
    /// DtsItemImpl.
    /// </summary>
    class DtsDbServiceImpl : DtsDbRawServiceImpl, DtsDbService
    {
        public DtsDbServiceImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbSpecialDataGroupImpl : DtsItemImpl, DtsDbSpecialDataGroup
    {
        public DtsDbSpecialDataGroupImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbTableImpl : DtsItemImpl, DtsDbTable
    {
        public DtsDbTableImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbUnitGroupImpl : DtsItemImpl, DtsDbUnitGroup
    {
        public DtsDbUnitGroupImpl(IntPtr handle) : base(handle) { }
    }
    class DtsDbVariantCodingStringImpl : DtsItemImpl, DtsDbVariantCodingString
    {
        public DtsDbVariantCodingStringImpl(IntPtr handle) : base(handle) { }
    }
    /// <summary>
    /// Adds nothing beyond the constructor, so the only members callers can use are ObjectType and
    /// ObjectID from DtsItemImpl.
    /// </summary>
    class DtsErrorsImpl : DtsItemImpl, DtsErrors
    {
        public DtsErrorsImpl(IntPtr handle) : base(handle) { }
    }
    class DtsGlobalProtocolParameterImpl : DtsItemImpl, DtsGlobalProtocolParameter
    {
        public DtsGlobalProtocolParameterImpl(IntPtr handle) : base(handle) { }
    }
    class DtsInterfaceImpl : DtsItemImpl, DtsInterface
    {
        public DtsInterfaceImpl(IntPtr handle) : base(handle) { }
    }
    class DtsInterfaceInformationImpl : DtsItemImpl, DtsInterfaceInformation
    {
        public DtsInterfaceInformationImpl(IntPtr handle) : base(handle) { }
    }
    class DtsInterfaceLinkInformationImpl : DtsItemImpl, DtsInterfaceLinkInformation
    {
        public DtsInterfaceLinkInformationImpl(IntPtr handle) : base(handle) { }
    }
    class DtsIntervalImpl : DtsItemImpl, DtsInterval
    {
        public DtsIntervalImpl(IntPtr handle) : base(handle) { }
    }
    class DtsLicenseInfoImpl : DtsItemImpl, DtsLicenseInfo
    {
        public DtsLicenseInfoImpl(IntPtr handle) : base(handle) { }
    }
    class DtsLinkMappingImpl : DtsItemImpl, DtsLinkMapping
    {
        public DtsLinkMappingImpl(IntPtr handle) : base(handle) { }
    }
    class DtsLogicalLinkImpl : DtsItemImpl, DtsLogicalLink
    {
        public DtsLogicalLinkImpl(IntPtr handle) : base(handle) { }
    }
    class DtsLogicalLinkConfigImpl : DtsItemImpl, DtsLogicalLinkConfig
    {
        public DtsLogicalLinkConfigImpl(IntPtr handle) : base(handle) { }
    }
    class DtsLogicalLinkFilterConfigImpl : DtsItemImpl, DtsLogicalLinkFilterConfig
    {
        public DtsLogicalLinkFilterConfigImpl(IntPtr handle) : base(handle) { }
    }
    class DtsMessageFiltersImpl : DtsItemImpl, DtsMessageFilters
    {
        public DtsMessageFiltersImpl(IntPtr handle) : base(handle) { }
    }
    class DtsParameterMetaInfoImpl : DtsItemImpl, DtsParameterMetaInfo
    {
        public DtsParameterMetaInfoImpl(IntPtr handle) : base(handle) { }
    }
    class DtsPduApiInformationImpl : DtsItemImpl, DtsPduApiInformation
    {
        public DtsPduApiInformationImpl(IntPtr handle) : base(handle) { }
    }
    class DtsRequestImpl : DtsItemImpl, DtsRequest
    {
        public DtsRequestImpl(IntPtr handle) : base(handle) { }
    }
    class DtsResponseImpl : DtsItemImpl, DtsResponse
    {
        public DtsResponseImpl(IntPtr handle) : base(handle) { }
    }
    class DtsResultImpl : DtsItemImpl, DtsResult
    {
        public DtsResultImpl(IntPtr handle) : base(handle) { }
    }
    class DtsResultStateImpl : DtsItemImpl, DtsResultState
    {
        public DtsResultStateImpl(IntPtr handle) : base(handle) { }
    }
    class DtsScaleConstraintImpl : DtsItemImpl, DtsScaleConstraint
    {
        public DtsScaleConstraintImpl(IntPtr handle) : base(handle) { }
    }
    class DtsValueImpl : DtsItemImpl, DtsValue
    {
        public DtsValueImpl(IntPtr handle) : base(handle) { }
    }
    class DtsVersionImpl : DtsItemImpl, DtsVersion
    {
        /// <summary>
        /// Last wrapper in the file; like the others, disposing it removes its handle from the
        /// mapper and sets Handle to zero.
        /// </summary>
        public DtsVersionImpl(IntPtr handle) : base(handle) { }
    }
}
