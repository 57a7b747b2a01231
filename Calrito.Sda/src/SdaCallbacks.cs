using System;

namespace Calrito.Sda
{
#pragma warning disable SA1600 // Elements should be documented
    // Callbacks of the *Async methods of SmartApi. Each invocation brings the results that are
    // ready, the call id the Async method returned, the error of the call (null if none) and
    // callFinished, which is set only on the last invocation for that call id.
    // UpdateVehicleCallback and WriteCodingFileCallback are declared in DataDefinitions.cs.

    /// <summary>
    /// Results of SmartApi.IdentifyAllTargetsAsync, as VariantIdentResult records.
    /// </summary>
    public delegate void IdentifyAllTargetsCallback(VariantIdentResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ReadIdentificationValuesAsync, as IdentValuesResult records.
    /// </summary>
    public delegate void ReadIdentificationValuesCallback(IdentValuesResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ReadDtcsAsync, as ReadDtcResult records.
    /// </summary>
    public delegate void ReadDtcsCallback(ReadDtcResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ReadSupportedDtcsAsync, as SupportedDtcResult records.
    /// </summary>
    public delegate void ReadSupportedDtcsCallback(SupportedDtcResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ClearAllDtcsAsync, as ClearDtcResult records.
    /// </summary>
    public delegate void ClearAllDtcsCallback(ClearDtcResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ExecuteFlashSessionsAsync, as FlashResult records.
    /// </summary>
    public delegate void ExecuteFlashSessionsCallback(FlashResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ReadCodingStringsAsync, as CodingResult records.
    /// </summary>
    public delegate void ReadCodingStringsCallback(CodingResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.PerformQuickTestAsync, as QuickTestResult records.
    /// </summary>
    public delegate void PerformQuickTestCallback(QuickTestResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ScanInterfaceConnectionAsync, as ScanInterfaceResult records.
    /// </summary>
    public delegate void ScanInterfaceConnectionCallback(ScanInterfaceResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ReadMeasurementValuesAsync, as ReadMeasurementResult records.
    /// </summary>
    public delegate void ReadMeasurementValuesCallback(ReadMeasurementResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.IdentifyTargetsAsync, as VariantIdentResult records.
    /// </summary>
    public delegate void IdentifyTargetsCallback(VariantIdentResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ExecuteServiceAsync, as ServiceResult records.
    /// </summary>
    public delegate void ExecuteServiceCallback(ServiceResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.DetectDynInterfacesAsync, as ModuleDyn records.
    /// </summary>
    public delegate void DetectDynInterfacesCallback(ModuleDyn[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.DetectDynInterfacesExAsync, as ModuleDyn records.
    /// </summary>
    public delegate void DetectDynInterfacesExCallback(ModuleDyn[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.CopyFilesAsync, as FileCopyResult records.
    /// </summary>
    public delegate void CopyFilesCallback(FileCopyResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.CopyDirectoriesAsync, as DirectoryCopyResult records.
    /// </summary>
    public delegate void CopyDirectoriesCallback(DirectoryCopyResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ExecuteFlashSessionsConfigAsync, as FlashResult records.
    /// </summary>
    public delegate void ExecuteFlashSessionsConfigCallback(FlashResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ExecuteServiceInDefaultSessionAsync, as ServiceResult records.
    /// </summary>
    public delegate void ExecuteServiceInDefaultSessionCallback(ServiceResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.CopyPathAsync, as PathCopyResult records.
    /// </summary>
    public delegate void CopyPathCallback(PathCopyResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.PerformVehicleUpdateAsync, as UpdateVehicleResult records.
    /// </summary>
    public delegate void PerformVehicleUpdateCallback(UpdateVehicleResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ExecuteSequenceAsync, as ServiceResult records.
    /// </summary>
    public delegate void ExecuteSequenceCallback(ServiceResult[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.PerformEcuConfigurationAsync, as ConfigRecord records.
    /// </summary>
    public delegate void PerformEcuConfigurationCallback(ConfigRecord[] value, ulong callId, SdaError callError, bool callFinished);

    /// <summary>
    /// Results of SmartApi.ClearSpecificDtcsAsync, as ClearDtcResult records.
    /// </summary>
    public delegate void ClearSpecificDtcsCallback(ClearDtcResult[] value, ulong callId, SdaError callError, bool callFinished);
#pragma warning restore SA1600 // Elements should be documented
}
