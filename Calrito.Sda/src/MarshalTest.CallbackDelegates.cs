/*
 * Declares, inside the internal MarshalTest class, delegate types for callbacks that each take one
 * struct by reference and return nothing. Most come in pairs per data type: the Array variant
 * receives a StructArray_Struct, and the Single variant receives that type's own struct, such as
 * TcpInfo_Struct. Because every parameter is ref, a callback works on the caller's struct rather
 * than a copy, and any change it makes is seen by the caller after the call.
 */
namespace Calrito.Sda
{
  internal partial class MarshalTest
  {
    /// <summary>
    /// Single delegates take the per-type struct, so a handler reads typed fields directly. The
    /// delegate name and the struct name share a prefix, as Target and Target_Struct do here.
    /// </summary>
    public delegate void TargetSingleCallbackDelegate(ref Target_Struct param);
    /// <summary>
    /// All Array delegates share StructArray_Struct as their parameter, so their signatures are
    /// identical. Any method that fits one Array delegate fits every other, and only the delegate
    /// type chosen where the callback is created says which element type the array is meant to
    /// hold.
    /// </summary>
    public delegate void TargetStatusArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void TargetStatusSingleCallbackDelegate(ref TargetStatus_Struct param);
    public delegate void TcpInfoArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void TcpInfoSingleCallbackDelegate(ref TcpInfo_Struct param);
    public delegate void TokenHandlerConfigurationArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void TokenHandlerConfigurationSingleCallbackDelegate(ref TokenHandlerConfiguration_Struct param);
    public delegate void TraceFileConfigArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void TraceFileConfigSingleCallbackDelegate(ref TraceFileConfig_Struct param);
    public delegate void TransmissionValuesArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void TransmissionValuesSingleCallbackDelegate(ref TransmissionValues_Struct param);
    public delegate void UnitInfoArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UnitInfoSingleCallbackDelegate(ref UnitInfo_Struct param);
    public delegate void UnlockResultArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UnlockResultSingleCallbackDelegate(ref UnlockResult_Struct param);
    /// <summary>
    /// The Update* names form separate pairs (UpdateConfig, UpdatePackageInfo, UpdateVehicleConfig,
    /// UpdateVehicleResult), each with its own struct for the Single form, so choosing the right
    /// one matters even though the names are close.
    /// </summary>
    public delegate void UpdateConfigArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UpdateConfigSingleCallbackDelegate(ref UpdateConfig_Struct param);
    public delegate void UpdatePackageInfoArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UpdatePackageInfoSingleCallbackDelegate(ref UpdatePackageInfo_Struct param);
    public delegate void UpdateVehicleConfigArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UpdateVehicleConfigSingleCallbackDelegate(ref UpdateVehicleConfig_Struct param);
    public delegate void UpdateVehicleResultArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UpdateVehicleResultSingleCallbackDelegate(ref UpdateVehicleResult_Struct param);
    public delegate void UploadReportConfigurationArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UploadReportConfigurationSingleCallbackDelegate(ref UploadReportConfiguration_Struct param);
    public delegate void UserInfoArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void UserInfoSingleCallbackDelegate(ref UserInfo_Struct param);
    public delegate void VariantIdentResultArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VariantIdentResultSingleCallbackDelegate(ref VariantIdentResult_Struct param);
    public delegate void VariantInfoArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VariantInfoSingleCallbackDelegate(ref VariantInfo_Struct param);
    public delegate void VehicleDataArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VehicleDataSingleCallbackDelegate(ref VehicleData_Struct param);
    public delegate void VehicleIdentificationResultArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VehicleIdentificationResultSingleCallbackDelegate(ref VehicleIdentificationResult_Struct param);
    public delegate void VehicleReportConfigArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VehicleReportConfigSingleCallbackDelegate(ref VehicleReportConfig_Struct param);
    public delegate void VehicleUpdateConfigArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VehicleUpdateConfigSingleCallbackDelegate(ref VehicleUpdateConfig_Struct param);
    public delegate void VendorModuleArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void VendorModuleSingleCallbackDelegate(ref VendorModule_Struct param);
    public delegate void WLanSignalDataArrayCallbackDelegate(ref StructArray_Struct param);
    public delegate void WLanSignalDataSingleCallbackDelegate(ref WLanSignalData_Struct param);
    public delegate void WriteCodingResultArrayCallbackDelegate(ref StructArray_Struct param);
    /// <summary>
    /// Like every delegate in this file, the last pair returns void, so a callback can hand data
    /// back only by writing into the ref struct it was given.
    /// </summary>
    public delegate void WriteCodingResultSingleCallbackDelegate(ref WriteCodingResult_Struct param);
  };
} // namespace Calrito.Sda
