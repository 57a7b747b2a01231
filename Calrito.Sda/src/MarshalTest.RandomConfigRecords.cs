/*
 * Produces randomly filled instances of configuration, record and link types, and runs a fixed
 * list of named marshalling checks. Each random builder creates a new object and fills scalar
 * fields from RandomGenerator, strings from getRandomString, and byte or string arrays of random
 * length. Arrays of nested objects are built by calling the matching builder with norecursives set
 * to true, which makes that callee leave its own nested object arrays empty. All draws come from
 * the one RandomGenerator, so the order of assignments decides which draw each field receives.
 * PerformMarshalTest passes each type name, plain and with an _Array suffix, to
 * PerformMarshalTestSingle.
 */
using System;
using System.IO;

namespace Calrito.Sda
{
    partial class MarshalTest
    {
        /// <summary>
        /// Builds an ExecuteSequenceInput from a random target string and a services array whose
        /// length comes from Next(0, 5). When norecursives is true the services array is empty, so
        /// an ExecuteSequenceInput nested inside another object adds no further depth.
        /// </summary>
        public static ExecuteSequenceInput randomExecuteSequenceInput(bool norecursives = false)
        {
            ExecuteSequenceInput _res = new ExecuteSequenceInput();
            // The target is drawn before the service count, so it consumes the first value this
            // builder takes from the shared generator.
            _res.target = getRandomString();
            // The conditional operator evaluates only one branch, so with norecursives true no
            // draw is taken for the size. For example, with norecursives false and a draw of 3,
            // three ServiceInput elements follow.
            uint _services_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_services_size > 0)
            {
                _res.services = new ServiceInput[_services_size];
                for (uint _services_idx = 0; _services_idx < _services_size; _services_idx++)
                {
                    // Each element is built with norecursives true, asking randomServiceInput not
                    // to nest further, which keeps this object graph shallow.
                    _res.services[_services_idx] = randomServiceInput(true);
                }
            }
            else
            {
                // A zero size still yields a non-null array of length zero, so this builder never
                // leaves services null.
                _res.services = new ServiceInput[0];
            }

            return _res;
        }

        /// <summary>
        /// Fills every TraceFileConfig field independently; there are no nested objects, so
        /// norecursives has no effect on the result.
        /// </summary>
        public static TraceFileConfig randomTraceFileConfig(bool norecursives = false)
        {
            TraceFileConfig _res = new TraceFileConfig();
            // Next(0, 2) compared with 1 picks true or false; the ternary returns the same value
            // as the comparison alone.
            _res.UseSubDirectory = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.LimitNumberOfTraceFiles = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.LimitNumberOfTraceSessions = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            // The three numeric limits are drawn separately from the same range and are not tied
            // to the Limit flags above, so a limit can be nonzero while its flag is false, or zero
            // while its flag is true.
            _res.MaxNumberOfTraceFiles = (uint)RandomGenerator.Next(0, 50000);
            _res.MaxNumberOfTraceSessions = (uint)RandomGenerator.Next(0, 50000);
            _res.TraceMaxFileSize = (uint)RandomGenerator.Next(0, 50000);

            return _res;
        }

        /// <summary>
        /// Builds a ParameterInfoConfig from four independent random strings; there is nothing
        /// nested, so the result has the same shape for either norecursives value.
        /// </summary>
        public static ParameterInfoConfig randomParameterInfoConfig(bool norecursives = false)
        {
            ParameterInfoConfig _res = new ParameterInfoConfig();
            _res.Target = getRandomString();
            _res.Variant = getRandomString();
            _res.Path = getRandomString();
            _res.Key = getRandomString();

            return _res;
        }

        /// <summary>
        /// Builds a ConfigRecord whose five nested arrays (Errors, Parameters,
        /// DefaultConfigRecords, Records, ServiceResults) each get a length drawn from Next(0, 5),
        /// or are all empty when norecursives is true. Records holds further ConfigRecords, so this
        /// builder calls itself; the inner call always passes true, which stops the recursion after
        /// one level.
        /// </summary>
        public static ConfigRecord randomConfigRecord(bool norecursives = false)
        {
            ConfigRecord _res = new ConfigRecord();
            _res.Name = getRandomString();
            _res.DisplayName = getRandomString();
            _res.Description = getRandomString();
            _res.DisplayNameId = getRandomString();
            // The value buffer length comes from Next(0, 1000), so it can be empty, in which case
            // the loop below runs zero times.
            _res.ConfigRecordValue = new byte[RandomGenerator.Next(0, 1000)];
            for (int i23 = 0; i23 < _res.ConfigRecordValue.Length; i23++)
            {
                // Each byte is an independent draw cast to byte; the buffer holds raw bytes, not
                // encoded text.
                _res.ConfigRecordValue[i23] = (byte)RandomGenerator.Next(0, 256);
            }
            // Every nested-array size in this method is skipped when norecursives is true, so
            // fewer draws are taken from RandomGenerator and the later scalar fields such as
            // ServiceId and DataId receive different values than they would with norecursives
            // false.
            uint _Errors_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_Errors_size > 0)
            {
                _res.Errors = new SdaError[_Errors_size];
                for (uint _Errors_idx = 0; _Errors_idx < _Errors_size; _Errors_idx++)
                {
                    // randomSdaError is called with true, asking for error elements without
                    // further nesting.
                    _res.Errors[_Errors_idx] = randomSdaError(true);
                }
            }
            else
            {
                _res.Errors = new SdaError[0];
            }
            // ServiceId is drawn between the Errors and Parameters arrays, so its value depends on
            // how many draws the Errors elements consumed.
            _res.ServiceId = (uint)RandomGenerator.Next(0, 50000);
            _res.SegmentNumber = getRandomString();
            // Parameters elements come from randomConfigParameterItem(true), so each has an empty
            // ItemValues array, though its Error and byte buffers are still generated.
            uint _Parameters_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_Parameters_size > 0)
            {
                _res.Parameters = new ConfigParameterItem[_Parameters_size];
                for (uint _Parameters_idx = 0; _Parameters_idx < _Parameters_size; _Parameters_idx++)
                {
                    _res.Parameters[_Parameters_idx] = randomConfigParameterItem(true);
                }
            }
            else
            {
                _res.Parameters = new ConfigParameterItem[0];
            }
            // DefaultConfigRecords holds DataRecord elements, which nest nothing, so passing true
            // here only keeps the call pattern the same as for the other arrays.
            uint _DefaultConfigRecords_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_DefaultConfigRecords_size > 0)
            {
                _res.DefaultConfigRecords = new DataRecord[_DefaultConfigRecords_size];
                for (uint _DefaultConfigRecords_idx = 0; _DefaultConfigRecords_idx < _DefaultConfigRecords_size; _DefaultConfigRecords_idx++)
                {
                    _res.DefaultConfigRecords[_DefaultConfigRecords_idx] = randomDataRecord(true);
                }
            }
            else
            {
                _res.DefaultConfigRecords = new DataRecord[0];
            }
            // DataId and ServiceId come from the same range but separate draws, with no relation
            // between them.
            _res.DataId = (uint)RandomGenerator.Next(0, 50000);
            _res.CodingSet = getRandomString();
            // Records holds ConfigRecord elements, which is where this method calls itself.
            uint _Records_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_Records_size > 0)
            {
                _res.Records = new ConfigRecord[_Records_size];
                for (uint _Records_idx = 0; _Records_idx < _Records_size; _Records_idx++)
                {
                    // The recursive call passes true, so each inner record takes the empty branch
                    // for all five arrays and returns without calling this method again. For
                    // example, an outer draw of 2 yields two inner records, each with zero Errors,
                    // Parameters, DefaultConfigRecords, Records and ServiceResults.
                    _res.Records[_Records_idx] = randomConfigRecord(true);
                }
            }
            else
            {
                _res.Records = new ConfigRecord[0];
            }
            // ServiceResults follow the same size-or-empty pattern and are the last draws taken
            // for this record.
            uint _ServiceResults_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_ServiceResults_size > 0)
            {
                _res.ServiceResults = new ServiceResult[_ServiceResults_size];
                for (uint _ServiceResults_idx = 0; _ServiceResults_idx < _ServiceResults_size; _ServiceResults_idx++)
                {
                    _res.ServiceResults[_ServiceResults_idx] = randomServiceResult(true);
                }
            }
            else
            {
                _res.ServiceResults = new ServiceResult[0];
            }

            return _res;
        }

        /// <summary>
        /// DataRecord has no nested objects; its variable-length parts are the CodingString byte
        /// buffer and the random strings.
        /// </summary>
        public static DataRecord randomDataRecord(bool norecursives = false)
        {
            DataRecord _res = new DataRecord();
            _res.Name = getRandomString();
            _res.DisplayName = getRandomString();
            _res.Description = getRandomString();
            _res.DisplayNameId = getRandomString();
            // CodingString is filled with raw random bytes, not characters, and its length can be
            // zero when the draw is zero.
            _res.CodingString = new byte[RandomGenerator.Next(0, 1000)];
            for (int i24 = 0; i24 < _res.CodingString.Length; i24++)
            {
                _res.CodingString[i24] = (byte)RandomGenerator.Next(0, 256);
            }
            // Rule and Key are drawn after the byte buffer, so a longer CodingString shifts which
            // values they receive.
            _res.Rule = getRandomString();
            _res.Key = getRandomString();

            return _res;
        }

        /// <summary>
        /// EcuConfigurationConfig nests ConfigRecords built with norecursives true, so each record
        /// carries empty nested arrays of its own.
        /// </summary>
        public static EcuConfigurationConfig randomEcuConfigurationConfig(bool norecursives = false)
        {
            EcuConfigurationConfig _res = new EcuConfigurationConfig();
            _res.Target = getRandomString();
            _res.Variant = getRandomString();
            // With norecursives true the config has an empty Records array and no ConfigRecord
            // builder is called.
            uint _Records_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_Records_size > 0)
            {
                _res.Records = new ConfigRecord[_Records_size];
                for (uint _Records_idx = 0; _Records_idx < _Records_size; _Records_idx++)
                {
                    _res.Records[_Records_idx] = randomConfigRecord(true);
                }
            }
            else
            {
                _res.Records = new ConfigRecord[0];
            }
            // FilePath, IsStructured and Filter are drawn after the records, so the number and
            // content of records change the values these later fields receive.
            _res.FilePath = getRandomString();
            _res.IsStructured = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.Filter = getRandomString();

            return _res;
        }

        /// <summary>
        /// ConfigParameterItem combines strings, a random-length string list, an optional nested
        /// error, several integers, a byte buffer and a nested NameValue array; only ItemValues
        /// responds to norecursives.
        /// </summary>
        public static ConfigParameterItem randomConfigParameterItem(bool norecursives = false)
        {
            ConfigParameterItem _res = new ConfigParameterItem();
            _res.Name = getRandomString();
            _res.DisplayName = getRandomString();
            _res.Description = getRandomString();
            _res.DisplayNameId = getRandomString();
            _res.Unit = getRandomString();
            _res.LowerLimit = getRandomString();
            _res.UpperLimit = getRandomString();
            _res.DefaultValue = getRandomString();
            // ValueList holds plain strings, so its length from Next(0, 5) is drawn whatever
            // norecursives is; for example, a draw of 2 yields two random strings.
            _res.ValueList = new string[RandomGenerator.Next(0, 5)];
            for (int i25 = 0; i25 < _res.ValueList.Length; i25++)
            {
                _res.ValueList[i25] = getRandomString();
            }
            // A zero draw leaves Error null, making it the only field this code assigns null
            // directly; otherwise randomSdaError receives false whatever this method's
            // norecursives is, so the nested error is built as a top-level value even when this
            // item sits inside a ConfigRecord.
            _res.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            // BytePosition, BitPosition and BitLength are independent draws, so a generated item
            // need not describe a consistent bit range.
            _res.BytePosition = RandomGenerator.Next(0, 50000);
            _res.BitPosition = RandomGenerator.Next(0, 50000);
            _res.BitLength = RandomGenerator.Next(0, 50000);
            _res.DecimalPlaces = (uint)RandomGenerator.Next(0, 50000);
            _res.Radix = (byte)RandomGenerator.Next(0, 255);
            // HasDefaultValue is drawn independently of DefaultValue, which was already set to a
            // random string whatever this flag turns out to be.
            _res.HasDefaultValue = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            // RawValue and Value are generated independently, so the bytes do not encode the
            // string.
            _res.RawValue = new byte[RandomGenerator.Next(0, 1000)];
            for (int i26 = 0; i26 < _res.RawValue.Length; i26++)
            {
                _res.RawValue[i26] = (byte)RandomGenerator.Next(0, 256);
            }
            _res.Value = getRandomString();
            // Only ItemValues is gated by norecursives here; when this item comes from
            // randomConfigRecord with true, ItemValues is empty while ValueList, RawValue and
            // Error may still be filled.
            uint _ItemValues_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_ItemValues_size > 0)
            {
                _res.ItemValues = new NameValue[_ItemValues_size];
                for (uint _ItemValues_idx = 0; _ItemValues_idx < _ItemValues_size; _ItemValues_idx++)
                {
                    // NameValue elements are requested with true so they are built without further
                    // nesting.
                    _res.ItemValues[_ItemValues_idx] = randomNameValue(true);
                }
            }
            else
            {
                _res.ItemValues = new NameValue[0];
            }

            return _res;
        }

        /// <summary>
        /// UnitInfo holds only numbers and flags; each of the seven dimension fields is a separate
        /// draw from Next(0, 50000).
        /// </summary>
        public static UnitInfo randomUnitInfo(bool norecursives = false)
        {
            UnitInfo _res = new UnitInfo();
            _res.Length = RandomGenerator.Next(0, 50000);
            _res.Current = RandomGenerator.Next(0, 50000);
            _res.Mol = RandomGenerator.Next(0, 50000);
            _res.Lumen = RandomGenerator.Next(0, 50000);
            _res.Mass = RandomGenerator.Next(0, 50000);
            _res.Temperature = RandomGenerator.Next(0, 50000);
            _res.Time = RandomGenerator.Next(0, 50000);
            // SiFactor is the product of two draws, so it is zero whenever either draw is zero;
            // for example, draws of 3 and 4 give 12.
            _res.SiFactor = RandomGenerator.Next(0, 500000) * RandomGenerator.Next(0, 500000);
            // The Valid flags are drawn independently of the values, so SiFactor can be nonzero
            // while SiFactorValid is false.
            _res.SiFactorValid = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.SiOffset = RandomGenerator.Next(0, 500000) * RandomGenerator.Next(0, 500000);
            _res.SiOffsetValid = (RandomGenerator.Next(0, 2) == 1) ? true : false;

            return _res;
        }

        /// <summary>
        /// UpdateVehicleConfig has no nested objects; its FilteredTargets list is sized from
        /// Next(0, 5) whatever norecursives is.
        /// </summary>
        public static UpdateVehicleConfig randomUpdateVehicleConfig(bool norecursives = false)
        {
            UpdateVehicleConfig _res = new UpdateVehicleConfig();
            _res.Protocol = getRandomString();
            _res.UpdateFile = getRandomString();
            _res.UpdateFileContent = getRandomString();
            _res.FilteredTargets = new string[RandomGenerator.Next(0, 5)];
            for (int i27 = 0; i27 < _res.FilteredTargets.Length; i27++)
            {
                _res.FilteredTargets[i27] = getRandomString();
            }
            // The three operation flags are independent draws, so every combination, including all
            // false, can be produced.
            _res.DoFlashing = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.DoCoding = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.VerifyCoding = (RandomGenerator.Next(0, 2) == 1) ? true : false;

            return _res;
        }

        /// <summary>
        /// Every field of LogInOutConfig is a fresh random value with no relation to the others;
        /// ServerUrl and RedirectUrl, for example, need not share anything.
        /// </summary>
        public static LogInOutConfig randomLogInOutConfig(bool norecursives = false)
        {
            LogInOutConfig _res = new LogInOutConfig();
            _res.Password = getRandomString();
            _res.Username = getRandomString();
            _res.Type = getRandomString();
            _res.UseDefaultBrowser = (RandomGenerator.Next(0, 2) == 1) ? true : false;
            _res.ServerUrl = getRandomString();
            _res.ClientId = getRandomString();
            _res.RedirectUrl = getRandomString();

            return _res;
        }

        /// <summary>
        /// VariantIdentResults are nested objects and respond to norecursives, while
        /// FilteredTargets is a plain string array sized independently.
        /// </summary>
        public static CreateVehicleUpdateConfigConfig randomCreateVehicleUpdateConfigConfig(bool norecursives = false)
        {
            CreateVehicleUpdateConfigConfig _res = new CreateVehicleUpdateConfigConfig();
            _res.UpdateFile = getRandomString();
            _res.UpdateFileContent = getRandomString();
            _res.Protocol = getRandomString();
            // The VariantIdentResult elements are drawn before FilteredTargets, so the number of
            // elements shifts the later draws.
            uint _VariantIdentResults_size = norecursives ? 0 : (uint)RandomGenerator.Next(0, 5);
            if (_VariantIdentResults_size > 0)
            {
                _res.VariantIdentResults = new VariantIdentResult[_VariantIdentResults_size];
                for (uint _VariantIdentResults_idx = 0; _VariantIdentResults_idx < _VariantIdentResults_size; _VariantIdentResults_idx++)
                {
                    _res.VariantIdentResults[_VariantIdentResults_idx] = randomVariantIdentResult(true);
                }
            }
            else
            {
                _res.VariantIdentResults = new VariantIdentResult[0];
            }
            _res.FilteredTargets = new string[RandomGenerator.Next(0, 5)];
            for (int i28 = 0; i28 < _res.FilteredTargets.Length; i28++)
            {
                _res.FilteredTargets[i28] = getRandomString();
            }

            return _res;
        }

        /// <summary>
        /// LinkConfig always carries a LinkInfo: randomLinkInfo is called with false whatever
        /// norecursives is, and since LinkInfo holds only two strings the flag has no effect there.
        /// </summary>
        public static LinkConfig randomLinkConfig(bool norecursives = false)
        {
            LinkConfig _res = new LinkConfig();
            _res.Name = getRandomString();
            _res.Target = getRandomString();
            _res.LinkInfo = randomLinkInfo(false);

            return _res;
        }

        /// <summary>
        /// Builds a LinkInfo from two random strings; it never nests and never returns null.
        /// </summary>
        public static LinkInfo randomLinkInfo(bool norecursives = false)
        {
            LinkInfo _res = new LinkInfo();
            _res.Module = getRandomString();
            _res.Link = getRandomString();

            return _res;
        }

        /// <summary>
        /// Runs PerformMarshalTestSingle once per name in a fixed order; each type appears twice,
        /// as its plain name and with the _Array suffix, so a type with a random builder is
        /// exercised in both forms only if both lines are present here.
        /// </summary>
        public static void PerformMarshalTest()
        {
            // The names are plain strings, so a misspelled or renamed type still compiles; only
            // what PerformMarshalTestSingle does with the name decides the outcome.
            PerformMarshalTestSingle("SdaError");
            PerformMarshalTestSingle("SdaError_Array");
            PerformMarshalTestSingle("VariantIdentResult");
            PerformMarshalTestSingle("VariantIdentResult_Array");
            PerformMarshalTestSingle("ReadDtcResult");
            PerformMarshalTestSingle("ReadDtcResult_Array");
            PerformMarshalTestSingle("NamedItem");
            PerformMarshalTestSingle("NamedItem_Array");
            PerformMarshalTestSingle("Target");
            PerformMarshalTestSingle("Target_Array");
            PerformMarshalTestSingle("DtcResult");
            PerformMarshalTestSingle("DtcResult_Array");
            PerformMarshalTestSingle("ProjectConfig");
            PerformMarshalTestSingle("ProjectConfig_Array");
            PerformMarshalTestSingle("TargetFilter");
            PerformMarshalTestSingle("TargetFilter_Array");
            PerformMarshalTestSingle("TargetConfig");
            PerformMarshalTestSingle("TargetConfig_Array");
            PerformMarshalTestSingle("MvciServerError");
            PerformMarshalTestSingle("MvciServerError_Array");
            PerformMarshalTestSingle("ServiceInfo");
            PerformMarshalTestSingle("ServiceInfo_Array");
            PerformMarshalTestSingle("ParameterInfo");
            PerformMarshalTestSingle("ParameterInfo_Array");
            PerformMarshalTestSingle("QuickTestResult");
            PerformMarshalTestSingle("QuickTestResult_Array");
            PerformMarshalTestSingle("ParameterResult");
            PerformMarshalTestSingle("ParameterResult_Array");
            PerformMarshalTestSingle("CodingResult");
            PerformMarshalTestSingle("CodingResult_Array");
            PerformMarshalTestSingle("QuicktestConfig");
            PerformMarshalTestSingle("QuicktestConfig_Array");
            PerformMarshalTestSingle("IdentValuesResult");
            PerformMarshalTestSingle("IdentValuesResult_Array");
            PerformMarshalTestSingle("SupportedDtcResult");
            PerformMarshalTestSingle("SupportedDtcResult_Array");
            PerformMarshalTestSingle("PduMonitoringItem");
            PerformMarshalTestSingle("PduMonitoringItem_Array");
            PerformMarshalTestSingle("ResponseInfo");
            PerformMarshalTestSingle("ResponseInfo_Array");
            PerformMarshalTestSingle("DtcReadConfig");
            PerformMarshalTestSingle("DtcReadConfig_Array");
            PerformMarshalTestSingle("CodingString");
            PerformMarshalTestSingle("CodingString_Array");
            PerformMarshalTestSingle("ClearDtcResult");
            PerformMarshalTestSingle("ClearDtcResult_Array");
            PerformMarshalTestSingle("ServiceInput");
            PerformMarshalTestSingle("ServiceInput_Array");
            PerformMarshalTestSingle("ParameterInput");
            PerformMarshalTestSingle("ParameterInput_Array");
            PerformMarshalTestSingle("ServiceResult");
            PerformMarshalTestSingle("ServiceResult_Array");
            PerformMarshalTestSingle("ResponseResult");
            PerformMarshalTestSingle("ResponseResult_Array");
            PerformMarshalTestSingle("ServiceFilter");
            PerformMarshalTestSingle("ServiceFilter_Array");
            PerformMarshalTestSingle("MonitoringItem");
            PerformMarshalTestSingle("MonitoringItem_Array");
            PerformMarshalTestSingle("ServerSettings");
            PerformMarshalTestSingle("ServerSettings_Array");
            PerformMarshalTestSingle("ReadDataResult");
            PerformMarshalTestSingle("ReadDataResult_Array");
            PerformMarshalTestSingle("RegistrationResult");
            PerformMarshalTestSingle("RegistrationResult_Array");
            PerformMarshalTestSingle("RegistrationConfig");
            PerformMarshalTestSingle("RegistrationConfig_Array");
            PerformMarshalTestSingle("MeasurementResult");
            PerformMarshalTestSingle("MeasurementResult_Array");
            PerformMarshalTestSingle("MeasurementValueResult");
            PerformMarshalTestSingle("MeasurementValueResult_Array");
            PerformMarshalTestSingle("ServerInfo");
            PerformMarshalTestSingle("ServerInfo_Array");
            PerformMarshalTestSingle("ClientConnection");
            PerformMarshalTestSingle("ClientConnection_Array");
            PerformMarshalTestSingle("SdaStatus");
            PerformMarshalTestSingle("SdaStatus_Array");
            PerformMarshalTestSingle("TransmissionValues");
            PerformMarshalTestSingle("TransmissionValues_Array");
            PerformMarshalTestSingle("EventReport");
            PerformMarshalTestSingle("EventReport_Array");
            PerformMarshalTestSingle("SdaEvent");
            PerformMarshalTestSingle("SdaEvent_Array");
            PerformMarshalTestSingle("DtsConfig");
            PerformMarshalTestSingle("DtsConfig_Array");
            PerformMarshalTestSingle("InterfaceConfiguration");
            PerformMarshalTestSingle("InterfaceConfiguration_Array");
            PerformMarshalTestSingle("InterfaceProvider");
            PerformMarshalTestSingle("InterfaceProvider_Array");
            PerformMarshalTestSingle("Module");
            PerformMarshalTestSingle("Module_Array");
            PerformMarshalTestSingle("ResourceAssignment");
            PerformMarshalTestSingle("ResourceAssignment_Array");
            PerformMarshalTestSingle("InterfaceResource");
            PerformMarshalTestSingle("InterfaceResource_Array");
            PerformMarshalTestSingle("ScanInterfaceResult");
            PerformMarshalTestSingle("ScanInterfaceResult_Array");
            PerformMarshalTestSingle("ReadMeasurementResult");
            PerformMarshalTestSingle("ReadMeasurementResult_Array");
            PerformMarshalTestSingle("GlobalProtocolParameterSet");
            PerformMarshalTestSingle("GlobalProtocolParameterSet_Array");
            PerformMarshalTestSingle("GlobalProtocolParameter");
            PerformMarshalTestSingle("GlobalProtocolParameter_Array");
            PerformMarshalTestSingle("SystemStatus");
            PerformMarshalTestSingle("SystemStatus_Array");
            PerformMarshalTestSingle("RequestResult");
            PerformMarshalTestSingle("RequestResult_Array");
            PerformMarshalTestSingle("NegativeResponse");
            PerformMarshalTestSingle("NegativeResponse_Array");
            PerformMarshalTestSingle("CyclicStartConfig");
            PerformMarshalTestSingle("CyclicStartConfig_Array");
            PerformMarshalTestSingle("CyclicStartResult");
            PerformMarshalTestSingle("CyclicStartResult_Array");
            PerformMarshalTestSingle("CyclicServiceResult");
            PerformMarshalTestSingle("CyclicServiceResult_Array");
            PerformMarshalTestSingle("ProjectDetails");
            PerformMarshalTestSingle("ProjectDetails_Array");
            PerformMarshalTestSingle("DbFileInfo");
            PerformMarshalTestSingle("DbFileInfo_Array");
            PerformMarshalTestSingle("InterfaceInformation");
            PerformMarshalTestSingle("InterfaceInformation_Array");
            PerformMarshalTestSingle("ResourceInformation");
            PerformMarshalTestSingle("ResourceInformation_Array");
            PerformMarshalTestSingle("FlashSessionInfo");
            PerformMarshalTestSingle("FlashSessionInfo_Array");
            PerformMarshalTestSingle("FlashSegmentInfo");
            PerformMarshalTestSingle("FlashSegmentInfo_Array");
            PerformMarshalTestSingle("FlashDataBlockInfo");
            PerformMarshalTestSingle("FlashDataBlockInfo_Array");
            PerformMarshalTestSingle("InterfaceProviderDyn");
            PerformMarshalTestSingle("InterfaceProviderDyn_Array");
            PerformMarshalTestSingle("VariantInfo");
            PerformMarshalTestSingle("VariantInfo_Array");
            PerformMarshalTestSingle("FlashResult");
            PerformMarshalTestSingle("FlashResult_Array");
            PerformMarshalTestSingle("DoIPParameter");
            PerformMarshalTestSingle("DoIPParameter_Array");
            PerformMarshalTestSingle("FileSystemElement");
            PerformMarshalTestSingle("FileSystemElement_Array");
            PerformMarshalTestSingle("DirectoryInfo");
            PerformMarshalTestSingle("DirectoryInfo_Array");
            PerformMarshalTestSingle("FileInfo");
            PerformMarshalTestSingle("FileInfo_Array");
            PerformMarshalTestSingle("EcuOrder");
            PerformMarshalTestSingle("EcuOrder_Array");
            PerformMarshalTestSingle("EcuLogicalLink");
            PerformMarshalTestSingle("EcuLogicalLink_Array");
            PerformMarshalTestSingle("EcuOrderItem");
            PerformMarshalTestSingle("EcuOrderItem_Array");
            PerformMarshalTestSingle("ModuleDyn");
            PerformMarshalTestSingle("ModuleDyn_Array");
            PerformMarshalTestSingle("DoIPModule");
            PerformMarshalTestSingle("DoIPModule_Array");
            PerformMarshalTestSingle("DoIPNode");
            PerformMarshalTestSingle("DoIPNode_Array");
            PerformMarshalTestSingle("SmartApiConfig");
            PerformMarshalTestSingle("SmartApiConfig_Array");
            PerformMarshalTestSingle("ServerConfig");
            PerformMarshalTestSingle("ServerConfig_Array");
            PerformMarshalTestSingle("VendorModule");
            PerformMarshalTestSingle("VendorModule_Array");
            PerformMarshalTestSingle("SmartApiServerConfig");
            PerformMarshalTestSingle("SmartApiServerConfig_Array");
            PerformMarshalTestSingle("UserInfo");
            PerformMarshalTestSingle("UserInfo_Array");
            PerformMarshalTestSingle("ServerHandler");
            PerformMarshalTestSingle("ServerHandler_Array");
            PerformMarshalTestSingle("VehicleReportConfig");
            PerformMarshalTestSingle("VehicleReportConfig_Array");
            PerformMarshalTestSingle("SpecialDataGroup");
            PerformMarshalTestSingle("SpecialDataGroup_Array");
            PerformMarshalTestSingle("SpecialData");
            PerformMarshalTestSingle("SpecialData_Array");
            PerformMarshalTestSingle("FileCopyResult");
            PerformMarshalTestSingle("FileCopyResult_Array");
            PerformMarshalTestSingle("FileCopyConfig");
            PerformMarshalTestSingle("FileCopyConfig_Array");
            PerformMarshalTestSingle("DirectoryCopyConfig");
            PerformMarshalTestSingle("DirectoryCopyConfig_Array");
            PerformMarshalTestSingle("DirectoryCopyResult");
            PerformMarshalTestSingle("DirectoryCopyResult_Array");
            PerformMarshalTestSingle("UnlockResult");
            PerformMarshalTestSingle("UnlockResult_Array");
            PerformMarshalTestSingle("DeviceInfo");
            PerformMarshalTestSingle("DeviceInfo_Array");
            PerformMarshalTestSingle("VehicleIdentificationResult");
            PerformMarshalTestSingle("VehicleIdentificationResult_Array");
            PerformMarshalTestSingle("SystemInfo");
            PerformMarshalTestSingle("SystemInfo_Array");
            PerformMarshalTestSingle("UpdatePackageInfo");
            PerformMarshalTestSingle("UpdatePackageInfo_Array");
            PerformMarshalTestSingle("SocketBridgeInfo");
            PerformMarshalTestSingle("SocketBridgeInfo_Array");
            PerformMarshalTestSingle("ConnectionAddress");
            PerformMarshalTestSingle("ConnectionAddress_Array");
            PerformMarshalTestSingle("FlashSessionConfig");
            PerformMarshalTestSingle("FlashSessionConfig_Array");
            PerformMarshalTestSingle("FlashDataBlockConfig");
            PerformMarshalTestSingle("FlashDataBlockConfig_Array");
            PerformMarshalTestSingle("FileFilter");
            PerformMarshalTestSingle("FileFilter_Array");
            PerformMarshalTestSingle("DirectoryMapping");
            PerformMarshalTestSingle("DirectoryMapping_Array");
            PerformMarshalTestSingle("UpdateVehicleResult");
            PerformMarshalTestSingle("UpdateVehicleResult_Array");
            PerformMarshalTestSingle("TargetStatus");
            PerformMarshalTestSingle("TargetStatus_Array");
            PerformMarshalTestSingle("PhysicalLink");
            PerformMarshalTestSingle("PhysicalLink_Array");
            PerformMarshalTestSingle("PhysicalLinksOnModule");
            PerformMarshalTestSingle("PhysicalLinksOnModule_Array");
            PerformMarshalTestSingle("FlashSessionsClassInfo");
            PerformMarshalTestSingle("FlashSessionsClassInfo_Array");
            PerformMarshalTestSingle("VehicleData");
            PerformMarshalTestSingle("VehicleData_Array");
            PerformMarshalTestSingle("LoadDatabaseResult");
            PerformMarshalTestSingle("LoadDatabaseResult_Array");
            PerformMarshalTestSingle("DoIPItem");
            PerformMarshalTestSingle("DoIPItem_Array");
            PerformMarshalTestSingle("DoIPInfo");
            PerformMarshalTestSingle("DoIPInfo_Array");
            PerformMarshalTestSingle("TcpInfo");
            PerformMarshalTestSingle("TcpInfo_Array");
            PerformMarshalTestSingle("FileReferenceResult");
            PerformMarshalTestSingle("FileReferenceResult_Array");
            PerformMarshalTestSingle("TokenHandlerConfiguration");
            PerformMarshalTestSingle("TokenHandlerConfiguration_Array");
            PerformMarshalTestSingle("UploadReportConfiguration");
            PerformMarshalTestSingle("UploadReportConfiguration_Array");
            PerformMarshalTestSingle("ConstraintInfo");
            PerformMarshalTestSingle("ConstraintInfo_Array");
            PerformMarshalTestSingle("ScaleConstraintInfo");
            PerformMarshalTestSingle("ScaleConstraintInfo_Array");
            PerformMarshalTestSingle("WLanSignalData");
            PerformMarshalTestSingle("WLanSignalData_Array");
            PerformMarshalTestSingle("BrokerInfo");
            PerformMarshalTestSingle("BrokerInfo_Array");
            PerformMarshalTestSingle("PathCopyConfig");
            PerformMarshalTestSingle("PathCopyConfig_Array");
            PerformMarshalTestSingle("PathCopyResult");
            PerformMarshalTestSingle("PathCopyResult_Array");
            PerformMarshalTestSingle("CopyConfig");
            PerformMarshalTestSingle("CopyConfig_Array");
            PerformMarshalTestSingle("Oauth2Config");
            PerformMarshalTestSingle("Oauth2Config_Array");
            PerformMarshalTestSingle("NameValue");
            PerformMarshalTestSingle("NameValue_Array");
            PerformMarshalTestSingle("WriteCodingResult");
            PerformMarshalTestSingle("WriteCodingResult_Array");
            PerformMarshalTestSingle("VehicleUpdateConfig");
            PerformMarshalTestSingle("VehicleUpdateConfig_Array");
            PerformMarshalTestSingle("UpdateConfig");
            PerformMarshalTestSingle("UpdateConfig_Array");
            PerformMarshalTestSingle("ExecuteSequenceConfig");
            PerformMarshalTestSingle("ExecuteSequenceConfig_Array");
            // The entries from ExecuteSequenceInput through LinkInfo name the builders defined
            // above, in the same order.
            PerformMarshalTestSingle("ExecuteSequenceInput");
            PerformMarshalTestSingle("ExecuteSequenceInput_Array");
            PerformMarshalTestSingle("TraceFileConfig");
            PerformMarshalTestSingle("TraceFileConfig_Array");
            PerformMarshalTestSingle("ParameterInfoConfig");
            PerformMarshalTestSingle("ParameterInfoConfig_Array");
            PerformMarshalTestSingle("ConfigRecord");
            PerformMarshalTestSingle("ConfigRecord_Array");
            PerformMarshalTestSingle("DataRecord");
            PerformMarshalTestSingle("DataRecord_Array");
            PerformMarshalTestSingle("EcuConfigurationConfig");
            PerformMarshalTestSingle("EcuConfigurationConfig_Array");
            PerformMarshalTestSingle("ConfigParameterItem");
            PerformMarshalTestSingle("ConfigParameterItem_Array");
            PerformMarshalTestSingle("UnitInfo");
            PerformMarshalTestSingle("UnitInfo_Array");
            PerformMarshalTestSingle("UpdateVehicleConfig");
            PerformMarshalTestSingle("UpdateVehicleConfig_Array");
            PerformMarshalTestSingle("LogInOutConfig");
            PerformMarshalTestSingle("LogInOutConfig_Array");
            PerformMarshalTestSingle("CreateVehicleUpdateConfigConfig");
            PerformMarshalTestSingle("CreateVehicleUpdateConfigConfig_Array");
            PerformMarshalTestSingle("LinkConfig");
            PerformMarshalTestSingle("LinkConfig_Array");
            // LinkInfo and its array form are the last checks; the method returns nothing, so
            // outcomes are reported only through PerformMarshalTestSingle.
            PerformMarshalTestSingle("LinkInfo");
            PerformMarshalTestSingle("LinkInfo_Array");

        }
    }
}
