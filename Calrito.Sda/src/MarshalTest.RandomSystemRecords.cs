/*
 * Static factories that each return a newly allocated record whose assigned fields are drawn from
 * the shared RandomGenerator or from getRandomString. Factories call one another to fill nested
 * members. Record arrays get a random length, and their elements are built with norecursives set
 * to true, which in the factories shown leaves those elements with empty record arrays. Optional
 * single members are either null or built with the flag false, decided by a coin draw. Every value
 * comes from one stateful generator in statement order, so the sequence of draws decides what each
 * call produces, not only the ranges. Arrays are allocated in every branch shown, empty rather
 * than null, so code reading these records never meets a null array from here.
 */
using System;

namespace Calrito.Sda
{
    internal partial class MarshalTest
    {
        ///////////////////////////////////////////////////////////////////////////////////
        // SdaStatus marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static SdaStatus randomSdaStatus(bool norecursives = false)
        {

            // Builds a status record. With norecursives true Servers comes back empty; otherwise
            // its length is a Next(0, 5) draw and each entry is a server record built one level
            // down.
            SdaStatus s = new SdaStatus();

            // The ternary short-circuits: with norecursives true no number is drawn here. A true
            // call and a false call therefore consume different numbers of draws, and every later
            // field in the record shifts accordingly.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            // A zero draw and a true flag both reach the else branch, so Servers is an empty array
            // and never null.
            if (arraylength > 0)
            {
                s.Servers = new ServerInfo[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Each element is built with true, which asks the element factory not to nest
                    // further. For example, a draw of 3 allocates three slots and fills indices 0,
                    // 1 and 2 in order, each consuming its own run of draws.
                    s.Servers[p] = randomServerInfo(true);
                }
            }
            else s.Servers = new ServerInfo[0];
                      
                        
                        
            // Next(0, 2) == 1 turns a single draw into a boolean. Each flag in these factories
            // consumes exactly one draw.
            s.RestartRequested = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            // Drawn independently of RestartRequested, so both flags can be true at once; nothing
            // here makes them mutually exclusive.
            s.StopRequested = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            // Strings come from getRandomString; their content and length are decided there, not
            // in this file.
            s.StatusText = getRandomString();
                      
                        
                        
                        
            // The draw is a non-negative int, so the cast to ulong keeps its value unchanged. The
            // 500000 bound keeps this ulong far below its full range.
            s.CallingClientId = (ulong)(RandomGenerator.Next(0, 500000));

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // TransmissionValues marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static TransmissionValues randomTransmissionValues(bool norecursives = false)
        {

            // Fills four byte counters, each from its own draw. No relation between compressed and
            // uncompressed counts is enforced, so SentBytes may exceed SentBytesUncompressed in a
            // generated record.
            TransmissionValues s = new TransmissionValues();

                        
                        
                        
            // A non-negative int widened to ulong; the value is unchanged by the cast.
            s.SentBytes = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.ReceivedBytes = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.SentBytesUncompressed = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            // The last of the four independent counter draws. Reordering these assignments would
            // hand each counter a different value for the same generator state.
            s.ReceivedBytesUncompressed = (ulong)(RandomGenerator.Next(0, 500000));

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // EventReport marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static EventReport randomEventReport(bool norecursives = false)
        {

            // Builds an event report whose only content is the Events array, sized and filled by
            // the same length-draw pattern used for other record arrays.
            EventReport s = new EventReport();

            // No draw is consumed when norecursives is true, which leaves Events empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Events = new SdaEvent[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Events are built with true; any optional error inside an event is still
                    // built with false by randomSdaEvent itself.
                    s.Events[p] = randomSdaEvent(true);
                }
            }
            else s.Events = new SdaEvent[0];
                      
                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // SdaEvent marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static SdaEvent randomSdaEvent(bool norecursives = false)
        {

            // Builds an event from three strings and an optional error. Draws happen in assignment
            // order: Value, Variant, the error coin, any error contents, then Role.
            SdaEvent s = new SdaEvent();

                        
                        
                        
            s.Value = getRandomString();
                      
                        
                        
                        
            s.Variant = getRandomString();
                      
                        
            // A coin draw of 0 leaves Error null; otherwise randomSdaError(false) builds a full
            // error. Across calls this yields both the absent and the populated case of the
            // optional member. A populated error consumes further draws before Role is filled.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
            
            
            
                      
                        
                        
                        
            // Drawn after any error contents, so whether Error was built changes the generator
            // position this string starts from.
            s.Role = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // DtsConfig marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static DtsConfig randomDtsConfig(bool norecursives = false)
        {

            // Fills paths, trace switches and logging settings. Unlike the optional members
            // elsewhere, TraceFileConfig is built on every call and never left null.
            DtsConfig s = new DtsConfig();

                        
                        
                        
            s.ProjectPath = getRandomString();
                      
                        
                        
                        
            s.SystemTracePath = getRandomString();
                      
                        
                        
                        
            s.CurrentTracePath = getRandomString();
                      
                        
                        
                        
            s.JvmLocation = getRandomString();
                      
                        
                        
                        
            s.JavaCompilerLocation = getRandomString();
                      
                        
                        
                        
            // Each trace switch below is an independent one-draw boolean, so any combination of
            // enabled switches can appear.
            s.ClientCallTrace = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.PduApiTrace = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.PduApiTraceMergeMode = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            // A draw below 50000 cast to uint; the value is never negative, so the cast does not
            // wrap.
            s.DebugTraceLevel = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.DebugTraceMergeMode = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.JavaJobTrace = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            // TcpLogging and LoggingAddress are drawn independently; an address string is filled
            // even when logging comes out false.
            s.TcpLogging = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.LoggingAddress = getRandomString();
                      
                        
                        
                        
            s.VehicleReportPath = getRandomString();
                      
                        
            // Built with false regardless of this call's flag, so the nested config's own arrays
            // may be populated.
            s.TraceFileConfig = randomTraceFileConfig(false);

            
            
            
            
                      
                        
                        
                        
                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // InterfaceConfiguration marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static InterfaceConfiguration randomInterfaceConfiguration(bool norecursives = false)
        {

            // Builds a configuration whose only content is the provider array, using the usual
            // length-draw pattern.
            InterfaceConfiguration s = new InterfaceConfiguration();

            // A true flag skips the draw and yields an empty provider array.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.InterfaceProvider = new InterfaceProvider[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Providers are built with true, so each provider's Modules array comes back
                    // empty and the tree stops at this level.
                    s.InterfaceProvider[p] = randomInterfaceProvider(true);
                }
            }
            else s.InterfaceProvider = new InterfaceProvider[0];
                      
                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // InterfaceProvider marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static InterfaceProvider randomInterfaceProvider(bool norecursives = false)
        {

            // Fills a provider's descriptive strings, version and load flag, then its Modules
            // array.
            InterfaceProvider s = new InterfaceProvider();

                        
                        
                        
            s.Name = getRandomString();
                      
                        
                        
                        
            s.DisplayName = getRandomString();
                      
                        
                        
                        
            s.Description = getRandomString();
                      
                        
                        
                        
            s.DisplayNameId = getRandomString();
                      
                        
                        
                        
            s.Version = getRandomString();
                      
                        
                        
                        
            // Drawn before the Modules length, so the load flag does not affect how many modules
            // follow.
            s.LoadEnabled = RandomGenerator.Next(0, 2) == 1;
                      

            // With norecursives false a draw of 2 yields two modules; with true the array is empty
            // without consuming a draw.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Modules = new Module[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Modules are built with true, so their ResourceAssignments and ResourceInfos
                    // arrays are empty.
                    s.Modules[p] = randomModule(true);
                }
            }
            else s.Modules = new Module[0];
                      
                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // Module marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static Module randomModule(bool norecursives = false)
        {

            // Builds a module with two record arrays drawn separately around a block of scalar
            // fields. The draws run in order: four strings, assignments length and contents, flags
            // and strings, infos length and contents, then VendorModuleName.
            Module s = new Module();

                        
                        
                        
            s.Name = getRandomString();
                      
                        
                        
                        
            s.DisplayName = getRandomString();
                      
                        
                        
                        
            s.Description = getRandomString();
                      
                        
                        
                        
            s.DisplayNameId = getRandomString();
                      
                        
             

            // The first of two independent length draws; with norecursives true both arrays come
            // back empty and neither draw is made.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.ResourceAssignments = new ResourceAssignment[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Each assignment is built with true, so its Resources array is empty.
                    s.ResourceAssignments[p] = randomResourceAssignment(true);
                }
            }
            else s.ResourceAssignments = new ResourceAssignment[0];
                      

                        
                        
                        
            s.Enabled = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            // Enabled, Detected and Licensed are independent draws, so any combination of the
            // three can appear, including detected but not enabled.
            s.Detected = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.Type = getRandomString();
                      
                        
                        
                        
            s.Cable = getRandomString();
                      
                        
                        
                        
            s.Licensed = RandomGenerator.Next(0, 2) == 1;
                      

            // A separate length variable and draw. With norecursives false the two counts are
            // unrelated, for example two assignments and zero resource infos.
            int arraylength1 = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength1 > 0)
            {
                s.ResourceInfos = new ResourceInformation[arraylength1];
                for (int p = 0; p < arraylength1; p++)
                {
                    // Resource information records carry only a display name; the flag passed to
                    // them does not change their content.
                    s.ResourceInfos[p] = randomResourceInformation(true);
                }
            }
            else s.ResourceInfos = new ResourceInformation[0];
                      
                        
                        
                        
            // Drawn last, after both arrays, so its starting generator position depends on how
            // many nested records were built above.
            s.VendorModuleName = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // ResourceAssignment marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static ResourceAssignment randomResourceAssignment(bool norecursives = false)
        {

            // Builds an assignment: a resource array, a number and a display name.
            ResourceAssignment s = new ResourceAssignment();

            // The usual length pattern; a true flag yields an empty Resources array.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Resources = new InterfaceResource[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Interface resources hold only two strings, so building them with true does
                    // not change their shape.
                    s.Resources[p] = randomInterfaceResource(true);
                }
            }
            else s.Resources = new InterfaceResource[0];
                      
                        
                        
                        
            // A draw below 50000 always fits in a ushort, whose maximum is 65535, so the narrowing
            // cast never wraps.
            s.Number = (ushort)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.DisplayName = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // InterfaceResource marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static InterfaceResource randomInterfaceResource(bool norecursives = false)
        {

            // Builds a resource from a protocol string and a bus string, two getRandomString calls
            // in that order.
            InterfaceResource s = new InterfaceResource();

                        
                        
                        
            s.Protocol = getRandomString();
                      
                        
                        
                        
            s.Bus = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // ScanInterfaceResult marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static ScanInterfaceResult randomScanInterfaceResult(bool norecursives = false)
        {

            // Builds a scan result with two optional members. Either, both or neither may be null,
            // decided by two separate coin draws.
            ScanInterfaceResult s = new ScanInterfaceResult();

            // The module is built with false, so when present its ResourceAssignments and
            // ResourceInfos may be non-empty, one level deeper than modules created as array
            // elements.
            s.Module = RandomGenerator.Next(0, 2) == 0 ? null : randomModule(false);

                        
                        
            // Drawn after any module contents, so the error coin depends on how many draws the
            // module consumed.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // ReadMeasurementResult marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static ReadMeasurementResult randomReadMeasurementResult(bool norecursives = false)
        {

            // Builds a measurement result: a value array, an optional error, then path and target
            // strings.
            ReadMeasurementResult s = new ReadMeasurementResult();

            // A true flag leaves Values empty without consuming a draw.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Values = new MeasurementValueResult[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Each measurement value is built with true, asking that factory not to nest
                    // further.
                    s.Values[p] = randomMeasurementValueResult(true);
                }
            }
            else s.Values = new MeasurementValueResult[0];
                      
                        
                        
            // A result can carry both values and an error at once; nothing here makes them
            // exclusive.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
            
            
            
                      
                        
                        
                        
            s.Path = getRandomString();
                      
                        
                        
                        
            s.Target = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // GlobalProtocolParameterSet marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static GlobalProtocolParameterSet randomGlobalProtocolParameterSet(bool norecursives = false)
        {

            // Builds a parameter set: four descriptive strings followed by the parameter array.
            GlobalProtocolParameterSet s = new GlobalProtocolParameterSet();

                        
                        
                        
            s.Name = getRandomString();
                      
                        
                        
                        
            s.DisplayName = getRandomString();
                      
                        
                        
                        
            s.Description = getRandomString();
                      
                        
                        
                        
            s.DisplayNameId = getRandomString();
                      
                        
             

            // With norecursives true the set comes back with an empty parameter array.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.GlobalProtocolParameters = new GlobalProtocolParameter[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Parameters are built with true, so each one's Parameters array is empty. Its
                    // string ValueList and its optional members are still filled, because those do
                    // not check the flag.
                    s.GlobalProtocolParameters[p] = randomGlobalProtocolParameter(true);
                }
            }
            else s.GlobalProtocolParameters = new GlobalProtocolParameter[0];
                      

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // GlobalProtocolParameter marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static GlobalProtocolParameter randomGlobalProtocolParameter(bool norecursives = false)
        {

            // Fills the largest record in the file. Scalar fields are all independent draws,
            // optional members are coin-gated, and one record array plus one string array are
            // nested. No consistency between related fields is imposed.
            GlobalProtocolParameter s = new GlobalProtocolParameter();

                        
                        
                        
            s.Name = getRandomString();
                      
                        
                        
                        
            s.DisplayName = getRandomString();
                      
                        
                        
                        
            s.Description = getRandomString();
                      
                        
                        
                        
            s.DisplayNameId = getRandomString();
                      
                        
                        
                        
            s.Unit = getRandomString();
                      
                        
                        
                        
            // LowerLimit, UpperLimit and DefaultValue are unrelated strings; no ordering between
            // the limits or containment of the default is produced.
            s.LowerLimit = getRandomString();
                      
                        
                        
                        
            s.UpperLimit = getRandomString();
                      
                        
                        
                        
            s.DefaultValue = getRandomString();
                      
                        
             

            // The only part of this record that honours norecursives; a true flag yields an empty
            // Parameters array.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Parameters = new ParameterInfo[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Each nested parameter info is built with true, asking that factory not to
                    // nest further.
                    s.Parameters[p] = randomParameterInfo(true);
                }
            }
            else s.Parameters = new ParameterInfo[0];
                      

                        
                        
            s.Semantic = getRandomString();
                      
                        
                        
                        
            // String arrays ignore norecursives: even a parameter built as a child gets a
            // ValueList of random length, and a zero draw gives an empty, non-null array.
            s.ValueList = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.ValueList.Length; i++)
            {
                // Slots are filled in index order; a length draw of 3 triggers three
                // getRandomString calls.
                s.ValueList[i] = getRandomString();
            }

                      
                        

                        
                        
                        
            s.SupportsCoded = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
            // The error coin comes after the ValueList strings, so the number of strings drawn
            // shifts the coin's value.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
                      

            
            
            
            
            s.Const = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            // MinLength, MaxLength and the position and length fields are drawn independently.
            // MinLength can exceed MaxLength, and BitPosition need not fall within ByteLength.
            s.MinLength = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            s.MaxLength = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            s.ByteLength = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            s.BytePosition = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            s.BitPosition = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            s.BitLength = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            // A plain int draw with no narrowing cast, unlike DecimalPlaces below.
            s.McdType = RandomGenerator.Next(0, 50000);
                      
                        
                        
                        
            s.DecimalPlaces = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            // The draw is narrowed to a byte by the cast.
            s.Radix = (byte)(RandomGenerator.Next(0, 255));
                      
                        
            // The physical constraint and the internal constraint below each get their own coin,
            // so one can be null while the other is populated.
            s.PhysicalConstraint = RandomGenerator.Next(0, 2) == 0 ? null : randomConstraintInfo(false);

                        
            // Built with false when present, so the constraint's own nested content is not
            // suppressed.
            s.InternalConstraint = RandomGenerator.Next(0, 2) == 0 ? null : randomConstraintInfo(false);

            
                      
                        
                        
                        
            s.Path = getRandomString();
                      
                        
                        
                        
            s.SwitchKeyParam = getRandomString();
                      
                        
                        
                        
            // HasDefaultValue is drawn independently of DefaultValue, which is filled either way.
            s.HasDefaultValue = RandomGenerator.Next(0, 2) == 1;
                      
                        
            // The unit dimension is optional. When present it is built with false, consuming its
            // own draws before Service.
            s.UnitDimension = RandomGenerator.Next(0, 2) == 0 ? null : randomUnitInfo(false);

            
                      
                        
                        
                        
            s.Service = getRandomString();
                      
                        
                        
                        
            // Active and Value are the last two draws; any change to the optional members above
            // moves their generator position.
            s.Active = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.Value = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // SystemStatus marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static SystemStatus randomSystemStatus(bool norecursives = false)
        {

            // Fills nine counters, each from its own draw; no relation between them, such as
            // ServerUpTime against ServerTime, is enforced.
            SystemStatus s = new SystemStatus();

                        
                        
                        
            // These four byte counters mirror TransmissionValues, with the same bound and the same
            // order of draws.
            s.SentBytes = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.ReceivedBytes = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.SentBytesUncompressed = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.ReceivedBytesUncompressed = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.CallCount = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            // CpuLoad uses the smaller 50000 bound and a uint cast, while its neighbours use
            // 500000 and ulong.
            s.CpuLoad = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.MemoryLoad = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.ServerUpTime = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            // ServerTime is an arbitrary draw below 500000 and bears no relation to the system
            // clock.
            s.ServerTime = (ulong)(RandomGenerator.Next(0, 500000));

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // RequestResult marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static RequestResult randomRequestResult(bool norecursives = false)
        {

            // Builds a request result: an optional error, a random PDU buffer, two timestamps and
            // the parameter array, drawn in that order.
            RequestResult s = new RequestResult();

            // A result may carry an error alongside a non-empty PDU and parameters; the fields are
            // not exclusive.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
            
            
            
                      
                        

                        

             
            // The buffer length does not check norecursives. A zero draw gives an empty, non-null
            // buffer, and a draw of 4 gives four bytes, each from its own draw.
            s.Pdu = new byte[RandomGenerator.Next(0, 1000)];
            for (int i = 0; i < s.Pdu.Length; i++)
            {
                // Each byte consumes one draw, so a long buffer advances the generator
                // substantially before the timestamps are drawn.
                s.Pdu[i] = (byte)(RandomGenerator.Next(0, 256));
            }
                      
                        

                        
                        
                        
            // Timestamp and HardwareTimestamp are independent; either may be the larger.
            s.Timestamp = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.HardwareTimestamp = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
             

            // A true flag skips this draw and leaves Parameters empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Parameters = new ParameterResult[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Parameter results are built with true, asking that factory not to nest
                    // further.
                    s.Parameters[p] = randomParameterResult(true);
                }
            }
            else s.Parameters = new ParameterResult[0];
                      

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // NegativeResponse marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static NegativeResponse randomNegativeResponse(bool norecursives = false)
        {

            // Builds a negative response: a code, its text, two timestamps and a random PDU
            // buffer.
            NegativeResponse s = new NegativeResponse();

                        
                        
                        
            // Nrc is any draw below 50000 and NrcText is an unrelated string, so the text is not
            // derived from the code.
            s.Nrc = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.NrcText = getRandomString();
                      
                        
                        
                        
            s.Timestamp = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.HardwareTimestamp = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        

                        
             
            // The same buffer pattern as RequestResult, with its own length draw; the buffer may
            // be empty but is never null.
            s.Pdu = new byte[RandomGenerator.Next(0, 1000)];
            for (int i = 0; i < s.Pdu.Length; i++)
            {
                // Each byte is a separate draw narrowed by the cast.
                s.Pdu[i] = (byte)(RandomGenerator.Next(0, 256));
            }
                      
                        

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // CyclicStartConfig marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static CyclicStartConfig randomCyclicStartConfig(bool norecursives = false)
        {

            // Builds a start configuration with an optional service input followed by cycle
            // settings, a target and a handle.
            CyclicStartConfig s = new CyclicStartConfig();

            // When present, the service input is built with false, so its own content is not
            // suppressed.
            s.Service = RandomGenerator.Next(0, 2) == 0 ? null : randomServiceInput(false);

                        
                        
            // CycleTime and CollectCounter are independent draws; zero is a possible value for
            // both.
            s.CycleTime = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.CollectCounter = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.Target = getRandomString();
                      
                        
                        
                        
            // The handle is a random number with no link to any handle issued elsewhere.
            s.Handle = (ulong)(RandomGenerator.Next(0, 500000));

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // CyclicStartResult marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static CyclicStartResult randomCyclicStartResult(bool norecursives = false)
        {

            // Builds a start result that shares most field names with CyclicStartConfig but
            // assigns them in a different order.
            CyclicStartResult s = new CyclicStartResult();

            // The error coin is drawn first; an error can coexist with a handle and the other
            // fields, which are filled regardless.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
            
            
            
                      
                        

                        
                        
                        
            s.Handle = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
                        
                        
            s.CycleTime = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            s.Target = getRandomString();
                      
                        
            // Because the assignment order differs from CyclicStartConfig, the same generator
            // state gives different values to the shared fields of the two records.
            s.Service = RandomGenerator.Next(0, 2) == 0 ? null : randomServiceInput(false);

            
                      

                        
                        
                        
            // CollectCounter is the last draw, taken after any service input contents.
            s.CollectCounter = (uint)(RandomGenerator.Next(0, 50000));

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // CyclicServiceResult marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static CyclicServiceResult randomCyclicServiceResult(bool norecursives = false)
        {

            // Builds a cyclic result from a service result array, an optional error and a handle.
            CyclicServiceResult s = new CyclicServiceResult();

            // With norecursives true Results is empty and no length is drawn.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Results = new ServiceResult[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Service results are built with true, asking that factory not to nest
                    // further.
                    s.Results[p] = randomServiceResult(true);
                }
            }
            else s.Results = new ServiceResult[0];
                      
                        
                        
            // The error is independent of how many results were built, so a result set can be both
            // populated and carry an error.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
            
            
            
                      
                        

                        
                        
                        
            s.Handle = (ulong)(RandomGenerator.Next(0, 500000));

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // ProjectDetails marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static ProjectDetails randomProjectDetails(bool norecursives = false)
        {

            // Builds project details with three record arrays, each gated by norecursives with its
            // own length draw, and a few scalar fields between them.
            ProjectDetails s = new ProjectDetails();

            // The first of three independent counts; with norecursives true all three arrays come
            // back empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.LocalDbFiles = new DbFileInfo[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Database file entries are built with true, but their RelatedTargets string
                    // arrays are still filled because those ignore the flag.
                    s.LocalDbFiles[p] = randomDbFileInfo(true);
                }
            }
            else s.LocalDbFiles = new DbFileInfo[0];
                      
                        
             

            // GlobalDbFiles uses the same element factory as LocalDbFiles but a separate draw, so
            // the two lists are unrelated and may differ in length.
            int arraylength1 = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength1 > 0)
            {
                s.GlobalDbFiles = new DbFileInfo[arraylength1];
                for (int p = 0; p < arraylength1; p++)
                {
                    s.GlobalDbFiles[p] = randomDbFileInfo(true);
                }
            }
            else s.GlobalDbFiles = new DbFileInfo[0];
                      
                        
                        
                        
            s.ProjectName = getRandomString();
                      
                        
                        
                        
            s.ModelRange = getRandomString();
                      
                        
                        
                        
            // A uint draw below 50000.
            s.Characteristic = (uint)(RandomGenerator.Next(0, 50000));
                      
                        

            // The third independent count, for ExtraInfos, drawn after the scalar fields.
            int arraylength2 = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength2 > 0)
            {
                s.ExtraInfos = new NameValue[arraylength2];
                for (int p = 0; p < arraylength2; p++)
                {
                    // Name-value entries are built with true, asking that factory not to nest
                    // further.
                    s.ExtraInfos[p] = randomNameValue(true);
                }
            }
            else s.ExtraInfos = new NameValue[0];
                      

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // DbFileInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static DbFileInfo randomDbFileInfo(bool norecursives = false)
        {

            // Builds a database file entry from three strings and a string array of related
            // targets.
            DbFileInfo s = new DbFileInfo();

                        
                        
                        
            s.FilePath = getRandomString();
                      
                        
                        
                        
            s.FileVersion = getRandomString();
                      
                        
                        
                        
            s.ShortName = getRandomString();
                      
                        

            
            // Not gated by norecursives: a child entry still gets between zero and the Next(0, 5)
            // bound of target strings.
            s.RelatedTargets = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.RelatedTargets.Length; i++)
            {
                s.RelatedTargets[i] = getRandomString();
            }
                      
                        

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // InterfaceInformation marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static InterfaceInformation randomInterfaceInformation(bool norecursives = false)
        {

            // Builds interface information from type, default cable, a cable list and a version,
            // drawn in that order.
            InterfaceInformation s = new InterfaceInformation();

                        
                        
                        
            s.Type = getRandomString();
                      
                        
                        
                        
            // DefaultCable is drawn separately from Cables, so it is not guaranteed to appear in
            // that list.
            s.DefaultCable = getRandomString();
                      
                        

            
            // The cable list length is its own draw; a zero draw gives an empty, non-null array.
            s.Cables = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.Cables.Length; i++)
            {
                s.Cables[i] = getRandomString();
            }
                      
                        

                        
                        
                        
            s.Version = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // ResourceInformation marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static ResourceInformation randomResourceInformation(bool norecursives = false)
        {

            // Builds a record holding only a display name; one getRandomString call makes up the
            // whole record.
            ResourceInformation s = new ResourceInformation();

                        
                        
                        
            s.DisplayName = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // FlashSessionInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static FlashSessionInfo randomFlashSessionInfo(bool norecursives = false)
        {

            // Builds a flash session with two record arrays, an optional error and scalar details.
            // The draws interleave: strings, blocks, numbers, error, strings, classes, then the
            // remaining fields.
            FlashSessionInfo s = new FlashSessionInfo();

                        
                        
                        
            s.Name = getRandomString();
                      
                        
                        
                        
            s.DisplayName = getRandomString();
                      
                        
                        
                        
            s.Description = getRandomString();
                      
                        
                        
                        
            s.DisplayNameId = getRandomString();
                      
                        
             

            // With norecursives true neither DataBlocks nor Classes gets a length draw, and both
            // come back empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.DataBlocks = new FlashDataBlockInfo[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Data blocks are built with true, so their Segments arrays are empty, while
                    // their MatchingFiles string arrays are still filled.
                    s.DataBlocks[p] = randomFlashDataBlockInfo(true);
                }
            }
            else s.DataBlocks = new FlashDataBlockInfo[0];
                      

                        
                        
                        
            s.Priority = (uint)(RandomGenerator.Next(0, 50000));
                      
                        
                        
                        
            // Size is independent of the data blocks, so it does not equal any sum of block or
            // segment sizes.
            s.Size = (ulong)(RandomGenerator.Next(0, 500000));
                      
                        
            // The optional error sits between the number fields and the key strings, and its
            // contents shift every later draw.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            
            
            
            
                      
                        
                        
                        
            s.Key = getRandomString();
                      
                        
                        
                        
            s.JobName = getRandomString();
                      
                        

            // A second, independent length for the class list.
            int arraylength1 = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength1 > 0)
            {
                s.Classes = new FlashSessionsClassInfo[arraylength1];
                for (int p = 0; p < arraylength1; p++)
                {
                    s.Classes[p] = randomFlashSessionsClassInfo(true);
                }
            }
            else s.Classes = new FlashSessionsClassInfo[0];
                      

                        
                        
                        
            // Temporary, DatabaseFileName and Target are drawn after all nested content.
            s.Temporary = RandomGenerator.Next(0, 2) == 1;
                      
                        
                        
                        
            s.DatabaseFileName = getRandomString();
                      
                        
                        
                        
            s.Target = getRandomString();

                        
             
            return s;
          
        

            }
        ///////////////////////////////////////////////////////////////////////////////////
        // FlashSegmentInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static FlashSegmentInfo randomFlashSegmentInfo(bool norecursives = false)
        {

            // Builds a segment from four descriptive strings, a size, a start address and an
            // optional error.
            FlashSegmentInfo s = new FlashSegmentInfo();

            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();
            // Size and StartAddress are separate draws, so the segment's range is not aligned and
            // may overlap that of another segment.
            s.Size = (ulong)(RandomGenerator.Next(0, 500000));
            s.StartAddress = (ulong)(RandomGenerator.Next(0, 500000));
            // Built with false when present; segments created as children of a data block can
            // still carry a full error.
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // FlashDataBlockInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static FlashDataBlockInfo randomFlashDataBlockInfo(bool norecursives = false)
        {

            // Builds a data block with a segment array, descriptive and format strings, a matching
            // file list and an optional error.
            FlashDataBlockInfo s = new FlashDataBlockInfo();

            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();

            // With norecursives true Segments is empty and no length draw is made.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Segments = new FlashSegmentInfo[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Segments are built with true, though segments have no record arrays, so the
                    // flag does not change their shape.
                    s.Segments[p] = randomFlashSegmentInfo(true);
                }
            }
            else s.Segments = new FlashSegmentInfo[0];

            s.Type = getRandomString();
            s.LateBound = RandomGenerator.Next(0, 2) == 1;
            s.NamePattern = getRandomString();
            s.DataFormat = getRandomString();

            // Not gated by the flag; a zero draw gives an empty, non-null list.
            s.MatchingFiles = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.MatchingFiles.Length; i++)
            {
                s.MatchingFiles[i] = getRandomString();
            }

            // ActiveFileName is drawn separately and is not taken from MatchingFiles.
            s.ActiveFileName = getRandomString();
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // InterfaceProviderDyn marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static InterfaceProviderDyn randomInterfaceProviderDyn(bool norecursives = false)
        {

            // Builds the dynamic provider variant: the descriptive strings, version and load flag,
            // with no module array.
            InterfaceProviderDyn s = new InterfaceProviderDyn();

            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();
            s.Version = getRandomString();
            s.LoadEnabled = RandomGenerator.Next(0, 2) == 1;

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // VariantInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static VariantInfo randomVariantInfo(bool norecursives = false)
        {

            // Builds a record from four getRandomString calls in field order.
            VariantInfo s = new VariantInfo();

            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // FlashResult marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static FlashResult randomFlashResult(bool norecursives = false)
        {

            // Builds a flash result with an optional error, progress, state flags, strings, an
            // info list, class and priority.
            FlashResult s = new FlashResult();

            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
            // A draw below 50000 always fits a ushort, so Progress never wraps, though it is not
            // limited to a percentage scale.
            s.Progress = (ushort)(RandomGenerator.Next(0, 50000));
            // Started and Finished are independent draws, so every combination of the two appears
            // across calls.
            s.Started = RandomGenerator.Next(0, 2) == 1;
            s.Target = getRandomString();
            s.Session = getRandomString();
            s.Finished = RandomGenerator.Next(0, 2) == 1;
            s.Time = (uint)(RandomGenerator.Next(0, 50000));

            // The info list length is its own draw and ignores norecursives.
            s.Infos = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.Infos.Length; i++)
            {
                s.Infos[i] = getRandomString();
            }

            s.Class = getRandomString();
            // Priority here is a string, whereas FlashSessionInfo.Priority is filled from a
            // numeric draw.
            s.Priority = getRandomString();

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // DoIPParameter marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static DoIPParameter randomDoIPParameter(bool norecursives = false)
        {

            // Builds DoIP settings from a preselection string, a discovery time and a string list
            // of addresses.
            DoIPParameter s = new DoIPParameter();

            s.PreselectionValue = getRandomString();
            s.VehicleDiscoveryTime = (uint)(RandomGenerator.Next(0, 50000));

            // Each entry is a getRandomString result with no address format applied here; the list
            // may be empty but is never null.
            s.IPAddresses = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.IPAddresses.Length; i++)
            {
                s.IPAddresses[i] = getRandomString();
            }

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // FileSystemElement marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static FileSystemElement randomFileSystemElement(bool norecursives = false)
        {

            // Builds a file system entry. IsFile is a free coin, so Name and Path are unrelated to
            // whether the entry is a file.
            FileSystemElement s = new FileSystemElement();

            s.Name = getRandomString();
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
            s.IsFile = RandomGenerator.Next(0, 2) == 1;
            s.Path = getRandomString();
            s.Project = getRandomString();

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // DirectoryInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static DirectoryInfo randomDirectoryInfo(bool norecursives = false)
        {

            // Resolves to this namespace's own record, not System.IO's, since only System is
            // imported, which is why Name and Error are settable. The record is self-recursive
            // through Directories.
            DirectoryInfo s = new DirectoryInfo();

            s.Name = getRandomString();
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
            s.IsFile = RandomGenerator.Next(0, 2) == 1;
            s.Path = getRandomString();
            s.Project = getRandomString();

            // The Files count; with norecursives true this and the Directories count are skipped.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Files = new FileInfo[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Built with true, although file entries have no arrays, so the flag does not
                    // change their shape.
                    s.Files[p] = randomFileInfo(true);
                }
            }
            else s.Files = new FileInfo[0];

            // Second, independent count, for the subdirectory list.
            int arraylength1 = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength1 > 0)
            {
                s.Directories = new DirectoryInfo[arraylength1];
                for (int p = 0; p < arraylength1; p++)
                {
                    // Subdirectories are built with true, so their Files and Directories are empty
                    // and the self-recursion stops one level below a false call.
                    s.Directories[p] = randomDirectoryInfo(true);
                }
            }
            else s.Directories = new DirectoryInfo[0];

            // Initialized is drawn after both lists and does not reflect whether they are empty.
            s.Initialized = RandomGenerator.Next(0, 2) == 1;

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // FileInfo marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static FileInfo randomFileInfo(bool norecursives = false)
        {

            // Builds a file entry: the base entry fields plus size and timestamp.
            FileInfo s = new FileInfo();

            s.Name = getRandomString();
            s.Error = RandomGenerator.Next(0, 2) == 0 ? null : randomSdaError(false);
            // IsFile is drawn freely even for file entries, so a generated file entry can report
            // false.
            s.IsFile = RandomGenerator.Next(0, 2) == 1;
            s.Path = getRandomString();
            s.Project = getRandomString();
            // Size and Timestamp are independent draws below 500000.
            s.Size = (ulong)(RandomGenerator.Next(0, 500000));
            s.Timestamp = (ulong)(RandomGenerator.Next(0, 500000));

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // EcuOrder marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static EcuOrder randomEcuOrder(bool norecursives = false)
        {

            // Builds an order whose only content is the lower-case groups array of order items.
            EcuOrder s = new EcuOrder();

            // With norecursives true groups is empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.groups = new EcuOrderItem[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Items are built with true, so each one's LogicalLinks and Items arrays are
                    // empty.
                    s.groups[p] = randomEcuOrderItem(true);
                }
            }
            else s.groups = new EcuOrderItem[0];

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // EcuLogicalLink marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static EcuLogicalLink randomEcuLogicalLink(bool norecursives = false)
        {

            // Builds a link from a name and a location access key, two getRandomString calls in
            // that order.
            EcuLogicalLink s = new EcuLogicalLink();

            s.Name = getRandomString();
            s.LocationAccessKey = getRandomString();

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // EcuOrderItem marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static EcuOrderItem randomEcuOrderItem(bool norecursives = false)
        {

            // Builds an order item that nests both logical links and further order items. The
            // draws run: name, links, target, child items, then the limit and flag.
            EcuOrderItem s = new EcuOrderItem();

            s.Name = getRandomString();

            // The link count is skipped when the flag is true, leaving LogicalLinks empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.LogicalLinks = new EcuLogicalLink[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    s.LogicalLinks[p] = randomEcuLogicalLink(true);
                }
            }
            else s.LogicalLinks = new EcuLogicalLink[0];

            s.TargetId = getRandomString();

            // The self-recursion: child items are built with true, so their own Items and
            // LogicalLinks are empty and nesting stops one level down.
            int arraylength1 = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength1 > 0)
            {
                s.Items = new EcuOrderItem[arraylength1];
                for (int p = 0; p < arraylength1; p++)
                {
                    s.Items[p] = randomEcuOrderItem(true);
                }
            }
            else s.Items = new EcuOrderItem[0];

            // ParallelLimit may be zero, and it is not tied to the number of links or items.
            s.ParallelLimit = (uint)(RandomGenerator.Next(0, 50000));
            s.IsLin = RandomGenerator.Next(0, 2) == 1;

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // ModuleDyn marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static ModuleDyn randomModuleDyn(bool norecursives = false)
        {

            // Builds a dynamic module with optional DoIP and broker members and a self-recursive
            // ChildModules array.
            ModuleDyn s = new ModuleDyn();

            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();
            s.Version = getRandomString();
            // When present, the DoIP module is built with false, so its DoIPNodes array may be
            // non-empty even inside a child module.
            s.DoIPModule = RandomGenerator.Next(0, 2) == 0 ? null : randomDoIPModule(false);
            // DoIPCapable is drawn independently of whether DoIPModule was set, so a capable
            // module may have none and vice versa.
            s.DoIPCapable = RandomGenerator.Next(0, 2) == 1;
            s.Type = getRandomString();
            s.SerialNumber = getRandomString();
            s.VendorName = getRandomString();

            // With norecursives true no count is drawn and ChildModules is empty.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.ChildModules = new ModuleDyn[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Children are built with true, so their ChildModules are empty, though their
                    // optional DoIP and broker members are still coin-gated and built with false.
                    s.ChildModules[p] = randomModuleDyn(true);
                }
            }
            else s.ChildModules = new ModuleDyn[0];

            // The broker coin comes after all child modules, so the number of children shifts this
            // draw.
            s.BrokerInfo = RandomGenerator.Next(0, 2) == 0 ? null : randomBrokerInfo(false);
            s.Connected = RandomGenerator.Next(0, 2) == 1;
            s.VersionNumber = getRandomString();

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // DoIPModule marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static DoIPModule randomDoIPModule(bool norecursives = false)
        {

            // Builds a DoIP module from a master module and a node array.
            DoIPModule s = new DoIPModule();

            // Built on every call with no coin, so MasterModule is never null in a record from
            // this factory.
            s.MasterModule = randomVendorModule(false);

            // With norecursives true DoIPNodes is empty; otherwise each node is built with true.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.DoIPNodes = new DoIPNode[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    s.DoIPNodes[p] = randomDoIPNode(true);
                }
            }
            else s.DoIPNodes = new DoIPNode[0];

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // DoIPNode marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static DoIPNode randomDoIPNode(bool norecursives = false)
        {

            // Builds a node from five getRandomString calls; the address and identifier fields
            // carry no format from this code.
            DoIPNode s = new DoIPNode();

            s.LogicalAddress = getRandomString();
            s.IpAddress = getRandomString();
            s.Vin = getRandomString();
            s.EntityId = getRandomString();
            s.GroupId = getRandomString();

            return s;
        }
        ///////////////////////////////////////////////////////////////////////////////////
        // SmartApiConfig marshaling test functions
        ///////////////////////////////////////////////////////////////////////////////////
        public static SmartApiConfig randomSmartApiConfig(bool norecursives = false)
        {

            // Builds the API configuration: timeouts, switches, a nested server config built every
            // time, an OAuth configuration array and defaults.
            SmartApiConfig s = new SmartApiConfig();

            s.MeasurementValueTimeout = (uint)(RandomGenerator.Next(0, 50000));
            s.TraceEnabled = RandomGenerator.Next(0, 2) == 1;
            s.LoadOtx = RandomGenerator.Next(0, 2) == 1;
            s.OtxLogLevel = (uint)(RandomGenerator.Next(0, 50000));
            // Built without a coin and with false, so ServerConfig is never null here and its own
            // content is not suppressed.
            s.ServerConfig = randomServerConfig(false);
            s.IntermediateReportTimeout = (uint)(RandomGenerator.Next(0, 50000));
            s.CallbackTimeout = (uint)(RandomGenerator.Next(0, 50000));
            s.ThreadPoolSize = (uint)(RandomGenerator.Next(0, 50000));
            s.LogProcessStatus = RandomGenerator.Next(0, 2) == 1;
            s.DefaultMaximumParallelLinks = (uint)(RandomGenerator.Next(0, 50000));
            // A draw below 50000 fits a ushort, so the port value never wraps; zero is a possible
            // value.
            s.OtxGuiPort = (ushort)(RandomGenerator.Next(0, 50000));

            // With norecursives true the OAuth list is empty and no length is drawn.
            int arraylength = norecursives ? 0 : RandomGenerator.Next(0, 5);
            if (arraylength > 0)
            {
                s.Oauth2Configurations = new Oauth2Config[arraylength];
                for (int p = 0; p < arraylength; p++)
                {
                    // Each configuration is built with true, asking that factory not to nest
                    // further.
                    s.Oauth2Configurations[p] = randomOauth2Config(true);
                }
            }
            else s.Oauth2Configurations = new Oauth2Config[0];

            s.DefaultProject = getRandomString();
            s.DefaultVehicleInformation = getRandomString();
            // LogTimer is the final draw, so its value depends on every draw made earlier in this
            // call.
            s.LogTimer = (uint)(RandomGenerator.Next(0, 50000));

            return s;
        }
    }
}
