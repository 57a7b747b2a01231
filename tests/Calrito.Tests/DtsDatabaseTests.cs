/*
 * Checks that database objects described in a text table come back through DtsKernel.Load as typed
 * wrappers whose properties, lookups and references match the table. Each table has obj lines,
 * which give an object's name, its type tag and key=value attributes, and items lines, which list
 * a collection's children in order. A value starting with @ refers to another obj line by its
 * name. The tests then reach items by index, name, type or semantic attribute and compare them
 * with those lines.
 */
using Calrito.Dts;
using Xunit;

namespace Calrito.Tests
{
    // Browsing the database groups: each table's root is a collection the test walks through the
    // public interfaces.
    public class DtsDatabaseTests
    {
        [Fact]
        public void EcuVariantsAndStateCharts()
        {
            // The root's items line fixes the order bases, charts, so GetObjectItemByIndex(0) and
            // (1) below reach those two collections. A reference may point forward:
            // DbEcuVariants=@variants names an obj line that comes later. A quoted entry keeps the
            // space in its value.
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root bases charts",
                "obj bases eDTS_DB_ECU_BASE_VARIANTS", "items bases engine",
                "obj engine eDTS_DB_ECU_BASE_VARIANT ShortName=Engine \"LongName=Engine control\" DatabaseFile=engine.odx DbEcuVariants=@variants",
                "obj variants eDTS_DB_ECU_VARIANTS", "items variants v1 v2",
                "obj v1 eDTS_DB_ECU_VARIANT ShortName=Engine_V1 DbEcuBaseVariant=@engine",
                "obj v2 eDTS_DB_ECU_VARIANT ShortName=Engine_V2 DbEcuBaseVariant=@engine",
                "obj charts eDTS_DB_ECU_STATE_CHARTS", "items charts session",
                "obj session eDTS_DB_ECU_STATE_CHART ShortName=Session Semantic=SESSION DbEcuStates=@states DbStartState=@default",
                "obj states eDTS_DB_ECU_STATES", "items states default extended",
                "obj default eDTS_DB_ECU_STATE ShortName=Default", "obj extended eDTS_DB_ECU_STATE ShortName=Extended");

            // GetItemByName matches the ShortName attribute "Engine", not the table's own object
            // name "engine".
            DtsDbEcuBaseVariant engine = (DtsDbEcuBaseVariant)((DtsDbEcuBaseVariants)root.GetObjectItemByIndex(0)).GetItemByName("Engine");
            Assert.Equal("Engine control", engine.LongName);
            Assert.Equal("engine.odx", engine.DatabaseFile);
            DtsDbEcuVariants variants = (DtsDbEcuVariants)engine.DbEcuVariants;
            // Names lists the ShortNames in the order of the items line, v1 then v2.
            Assert.Equal(new[] { "Engine_V1", "Engine_V2" }, variants.Names);
            // Assert.Same needs the back-reference DbEcuBaseVariant=@engine to yield the very
            // wrapper fetched above, not an equal copy; this holds because the mapper keeps one
            // wrapper per handle.
            Assert.Same(engine, ((DtsDbEcuVariant)variants.GetItemByIndex(1)).DbEcuBaseVariant);
            // GetItemBySemanticAttribute matches the Semantic attribute, SESSION here.
            DtsDbEcuStateChart chart = (DtsDbEcuStateChart)((DtsDbEcuStateCharts)root.GetObjectItemByIndex(1)).GetItemBySemanticAttribute("SESSION");
            Assert.Equal(new[] { "Default", "Extended" }, ((DtsDbEcuStates)chart.DbEcuStates).Names);
            Assert.Equal("Default", ((DtsDbEcuState)chart.DbStartState).ShortName);
        }

        [Fact]
        public void ServicesAndJobs()
        {
            // The root need not be a DtsCollection. Load casts the root wrapper to the requested
            // type, so a type the root's wrapper is not would fail with an InvalidCastException.
            DtsDbDiagComPrimitives primitives = DtsKernel.Load<DtsDbDiagComPrimitives>("obj prims eDTS_DB_DIAG_COM_PRIMITIVES", "items prims readVin flash",
                "obj readVin eDTS_DB_RAW_SERVICE ShortName=ReadVIN Semantic=IDENTIFICATION ApiExecutable=true DbRequest=@request",
                "obj request eDTS_DB_REQUEST PDUMinLength=3 DbRequestParameters=@params", "obj params eDTS_DB_REQUEST_PARAMETERS", "items params sid did",
                "obj sid eDTS_DB_REQUEST_PARAMETER ShortName=SID", "obj did eDTS_DB_REQUEST_PARAMETER ShortName=DID",
                "obj flash eDTS_DB_SINGLE_ECU_JOB ShortName=Flash ParentName=FlashJobs SourceFilePath=flash.jar");

            DtsDbRawService readVin = (DtsDbRawService)primitives.GetItemByName("ReadVIN");
            // ApiExecutable=true comes back as the boolean IsApiExecutable.
            Assert.True(readVin.IsApiExecutable);
            DtsDbRequest request = (DtsDbRequest)readVin.DbRequest;
            Assert.Equal(3, request.PDUMinLength);
            Assert.Equal(new[] { "SID", "DID" }, ((DtsDbRequestParameters)request.DbRequestParameters).Names);
            // GetItemByType returns the item with the given type tag; flash is the only single ECU
            // job among the two primitives.
            Assert.Equal("FlashJobs", ((DtsDbSingleEcuJob)primitives.GetItemByType(MCDObjectType.eDTS_DB_SINGLE_ECU_JOB)).ParentName);

            // A second, independent table is loaded within the same test.
            DtsDbControlPrimitives controls = DtsKernel.Load<DtsDbControlPrimitives>("obj controls eDTS_DB_CONTROL_PRIMITIVES", "items controls offline online",
                "obj offline eDTS_DB_GOTO_OFFLINE ShortName=GotoOffline", "obj online eDTS_DB_GOTO_ONLINE ShortName=GotoOnline");
            Assert.Equal("GotoOnline", ((DtsDbGotoOnline)controls.GetItemByType(MCDObjectType.eDTS_DB_GOTO_ONLINE)).ShortName);
        }

        [Fact]
        public void UnitsAndComputations()
        {
            // An attribute key with a dot and an index, as CompuNumeratorAt.0 and
            // CompuNumeratorAt.1, stores one value per index, which GetCompuNumeratorAt reads
            // back.
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root units scales",
                "obj units eDTS_DB_UNITS", "items units km",
                "obj km eDTS_DB_UNIT ShortName=km DisplayName=km FactorSItoUnit=0.001 OffsetSItoUnit=0",
                "obj scales eDTS_DB_COMPU_SCALES", "items scales linear",
                "obj linear eDTS_DB_COMPU_SCALE CompuNumeratorCount=2 CompuNumeratorAt.0=10 CompuNumeratorAt.1=0.5 CompuNumeratorsAsString=10,0.5");

            DtsDbUnit km = (DtsDbUnit)((DtsDbUnits)root.GetObjectItemByIndex(0)).GetItemByName("km");
            Assert.Equal(0.001, km.FactorSItoUnit);
            // The table gives no DbPhysicalDimension attribute, so HasDbPhysicalDimension is
            // false.
            Assert.False(km.HasDbPhysicalDimension);
            // The typed collection's GetItemByIndex returns a DtsDbCompuScale without the cast
            // that GetObjectItemByIndex needs.
            DtsDbCompuScale linear = ((DtsDbCompuScales)root.GetObjectItemByIndex(1)).GetItemByIndex(0);
            Assert.Equal(2u, linear.CompuNumeratorCount);
            Assert.Equal(0.5, linear.GetCompuNumeratorAt(1));
        }

        [Fact]
        public void FaultMemoriesAndDiagVariables()
        {
            // The fault memory itself has an items line, so its trouble codes are its children.
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root memories variables",
                "obj memories eDTS_DB_FAULT_MEMORIES", "items memories primary",
                "obj primary eDTS_DB_FAULT_MEMORY ShortName=Primary", "items primary p0100 p0200 p0300",
                "obj p0100 eDTS_DB_DIAG_TROUBLE_CODE ShortName=P0100 TroubleCode=0x0100 Level=1",
                "obj p0200 eDTS_DB_DIAG_TROUBLE_CODE ShortName=P0200 TroubleCode=0x0200 Level=2",
                "obj p0300 eDTS_DB_DIAG_TROUBLE_CODE ShortName=P0300 TroubleCode=0x0300 Level=7",
                "obj variables eDTS_DB_DIAG_VARIABLES", "items variables mileage",
                "obj mileage eDTS_DB_DIAG_VARIABLE ShortName=Mileage ReadBeforeWrite=true DbRelationTypes=read,write");

            DtsDbFaultMemory primary = (DtsDbFaultMemory)((DtsDbFaultMemories)root.GetObjectItemByIndex(0)).GetItemByName("Primary");
            // The level range 2 to 7 keeps P0200 (level 2) and P0300 (level 7) and drops P0100
            // (level 1). Both bounds are therefore inclusive for these values, and the order of
            // the items line is kept.
            DtsDbDiagTroubleCodes byLevel = (DtsDbDiagTroubleCodes)primary.GetDbDiagTroubleCodes(2, 7);
            Assert.Equal(new[] { "P0200", "P0300" }, byLevel.Names);
            Assert.Equal(MCDObjectType.eDTS_DB_DIAG_TROUBLE_CODE, ((DtsDbDiagTroubleCode)byLevel.GetObjectItemByIndex(1)).ObjectType);
            DtsDbDiagVariable mileage = (DtsDbDiagVariable)((DtsDbDiagVariables)root.GetObjectItemByIndex(1)).GetItemByIndex(0);
            Assert.True(mileage.IsReadBeforeWrite);
            // A comma-separated attribute value comes back as a string array.
            Assert.Equal(new[] { "read", "write" }, mileage.DbRelationTypes);
        }

        [Fact]
        public void FunctionalClassesAndFunctionNodes()
        {
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root classes nodes",
                "obj classes eDTS_DB_FUNCTIONAL_CLASSES", "items classes ident",
                "obj ident eDTS_DB_FUNCTIONAL_CLASS ShortName=Identification DbDataPrimitives=@prims",
                "obj prims eDTS_DB_DATA_PRIMITIVES", "items prims readVin", "obj readVin eDTS_DB_RAW_SERVICE ShortName=ReadVIN",
                "obj nodes eDTS_DB_FUNCTION_NODES", "items nodes body", "obj body eDTS_DB_FUNCTION_NODE ShortName=Body DbFunctionNodes=@sub",
                "obj sub eDTS_DB_FUNCTION_NODES", "items sub doors lights",
                "obj doors eDTS_DB_FUNCTION_NODE ShortName=Doors", "obj lights eDTS_DB_FUNCTION_NODE ShortName=Lights");

            DtsDbFunctionalClass ident = (DtsDbFunctionalClass)((DtsDbFunctionalClasses)root.GetObjectItemByIndex(0)).GetItemByName("Identification");
            Assert.Equal("ReadVIN", ((DtsDbRawService)((DtsDbDataPrimitives)ident.DbDataPrimitives).GetItemByIndex(0)).ShortName);
            DtsDbFunctionNode body = (DtsDbFunctionNode)((DtsDbFunctionNodes)root.GetObjectItemByIndex(1)).GetItemByName("Body");
            // A function node holds further nodes through DbFunctionNodes, nested one level deep
            // here.
            Assert.Equal(new[] { "Doors", "Lights" }, ((DtsDbFunctionNodes)body.DbFunctionNodes).Names);
        }

        [Fact]
        public void VariantCodingDomains()
        {
            // SegmentNumberOfDomainByName.Comfort=2 keys the value by the name after the dot, and
            // GetSegmentNumberOfDomainByName reads it back.
            DtsDbVariantCodingDomains domains = DtsKernel.Load<DtsDbVariantCodingDomains>("obj domains eDTS_DB_VARIANT_CODING_DOMAINS", "items domains comfort",
                "obj comfort eDTS_DB_VARIANT_CODING_DOMAIN ShortName=Comfort SegmentNumberOfDomainByName.Comfort=2 Fragments=@fragments",
                "obj fragments eDTS_DB_VARIANT_CODING_FRAGMENTS", "items fragments seatHeating",
                "obj seatHeating eDTS_DB_VARIANT_CODING_FRAGMENT ShortName=SeatHeating BytePosition=4 BitLength=2 TextTableSupplementKey.1=on");

            DtsDbVariantCodingDomain comfort = domains.GetItemByName("Comfort");
            Assert.Equal(2, comfort.GetSegmentNumberOfDomainByName("Comfort"));
            DtsDbVariantCodingFragment seatHeating = comfort.Fragments.GetItemByName("SeatHeating");
            Assert.Equal(4u, seatHeating.BytePosition);
            // BitLength is given but BitPosition is not, so HasBitPosition is false for this
            // fragment.
            Assert.False(seatHeating.HasBitPosition);
            Assert.Equal("on", seatHeating.GetTextTableSupplementKey(1));
        }

        [Fact]
        public void FlashFiltersAndSegments()
        {
            // Numbers with a 0x prefix are read as hex. FilterEnd64 is 0x1FFFFFFFF, one bit wider
            // than the largest 32-bit value 0xFFFFFFFF, so only the 64-bit property can hold it.
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root filters segments",
                "obj filters eDTS_DB_FLASH_FILTERS", "items filters boot",
                "obj boot eDTS_DB_FLASH_FILTER ShortName=Boot FilterStart=0x8000 FilterEnd64=0x1FFFFFFFF",
                "obj segments eDTS_DB_PHYSICAL_SEGMENTS", "items segments app",
                "obj app eDTS_DB_PHYSICAL_SEGMENT ShortName=App StartAddress=0x10000 BlockSize=256 FillByte=FF");

            DtsDbFlashFilter boot = (DtsDbFlashFilter)((DtsDbFlashFilters)root.GetObjectItemByIndex(0)).GetItemByName("Boot");
            Assert.Equal(0x8000u, boot.FilterStart);
            Assert.Equal(0x1FFFFFFFFul, boot.FilterEnd64);
            DtsDbPhysicalSegment app = (DtsDbPhysicalSegment)((DtsDbPhysicalSegments)root.GetObjectItemByIndex(1)).GetItemByIndex(0);
            Assert.Equal(0x10000u, app.StartAddress);
            // FillByte=FF has no 0x prefix yet comes back as the single byte 0xFF, so this value
            // is read as hex bytes.
            Assert.Equal(new byte[] { 0xFF }, app.FillByte);
        }

        [Fact]
        public void VehicleConnectors()
        {
            // Connector and pin refer to each other: obd lists its pins, and can points back with
            // DbVehicleConnector=@obd.
            DtsDbVehicleInformations infos = DtsKernel.Load<DtsDbVehicleInformations>("obj infos eDTS_DB_VEHICLE_INFORMATIONS", "items infos car",
                "obj car eDTS_DB_VEHICLE_INFORMATION ShortName=Car DbVehicleConnectors=@connectors",
                "obj connectors eDTS_DB_VEHICLE_CONNECTORS", "items connectors obd",
                "obj obd eDTS_DB_VEHICLE_CONNECTOR ShortName=OBD DbVehicleConnectorPins=@pins", "obj pins eDTS_DB_VEHICLE_CONNECTOR_PINS", "items pins can",
                "obj can eDTS_DB_VEHICLE_CONNECTOR_PIN ShortName=CAN_H PinNumber=6 DbVehicleConnector=@obd");

            DtsDbVehicleInformation car = (DtsDbVehicleInformation)infos.GetItemByName("Car");
            DtsDbVehicleConnector obd = (DtsDbVehicleConnector)((DtsDbVehicleConnectors)car.DbVehicleConnectors).GetItemByIndex(0);
            DtsDbVehicleConnectorPin can = (DtsDbVehicleConnectorPin)((DtsDbVehicleConnectorPins)obd.DbVehicleConnectorPins).GetItemByName("CAN_H");
            Assert.Equal(6, can.PinNumber);
            // The cycle resolves to the same connector wrapper fetched above, not a copy.
            Assert.Same(obd, can.DbVehicleConnector);
        }
    }
}
