/*
 * Checks that DTS failures reach callers as typed exceptions with error code, vendor code and
 * message, and that disposing one removes it from the object mapper so its handle yields a new
 * wrapper.
 */
using System;
using Calrito.Dts;
using Xunit;

namespace Calrito.Tests
{
    public class DtsErrorTests
    {
        [Fact]
        public void NativeErrorsBecomeTypedExceptions()
        {
            // The unit is wrapped from a bare handle rather than loaded, and reading its
            // DisplayName is expected to raise a system exception with code 1.
            DtsDbUnit unit = (DtsDbUnit)DTS_ObjectMapper.createObject(new IntPtr(0x7010), MCDObjectType.eDTS_DB_UNIT);
            DtsSystemException unknown = Assert.ThrowsAny<DtsSystemException>(() => unit.DisplayName);
            Assert.Equal(1, (int)unknown.Error.Code);
            Assert.Equal(MCDObjectType.eDTS_SYSTEM_EXCEPTION, unknown.ObjectType);
            // A disposed exception leaves the mapper: its handle no longer gives the disposed wrapper.
            IntPtr unknownHandle = ((DtsSystemExceptionImpl)unknown).Handle;
            unknown.Dispose();
            Assert.NotSame(unknown, DTS_ObjectMapper.createException(unknownHandle));

            // Declares a units collection with one unit, km, that sets only ShortName, so its
            // DisplayName is unset.
            DtsDbUnits units = DtsKernel.Load<DtsDbUnits>("obj units eDTS_DB_UNITS", "items units km", "obj km eDTS_DB_UNIT ShortName=km");
            DtsException notSet = Assert.ThrowsAny<DtsException>(() => ((DtsDbUnit)units.GetItemByIndex(0)).DisplayName);
            Assert.Contains("property DisplayName of km is not set", notSet.Message);
            IntPtr handle = ((DtsExceptionImpl)notSet).Handle;
            notSet.Dispose();
            Assert.NotSame(notSet, DTS_ObjectMapper.createException(handle));
        }

        [Fact]
        public void AWrongIndexOrNameIsAProgramViolation()
        {
            DtsDbEcuVariants variants = DtsKernel.Load<DtsDbEcuVariants>("obj variants eDTS_DB_ECU_VARIANTS", "items variants v1",
                "obj v1 eDTS_DB_ECU_VARIANT ShortName=Engine_V1");

            // With one item in the collection, index 5 is out of range, and the message must also
            // name the source location.
            DtsProgramViolationException index = Assert.ThrowsAny<DtsProgramViolationException>(() => variants.GetItemByIndex(5));
            Assert.Equal((ushort)MCDVendorErrorCodes.eVC_THE_INDEX_IS_OUT_OF_RANGE, index.Error.VendorCode);
            Assert.Contains("index 5 out of range: variants has 1 items", index.Message);
            Assert.Contains("SourceFile = csnidts/dts_table.cpp(", index.Message);
            IntPtr indexHandle = ((DtsProgramViolationExceptionImpl)index).Handle;
            index.Dispose();
            Assert.NotSame(index, DTS_ObjectMapper.createException(indexHandle));
            // Only Engine_V1 exists, so looking up Engine_V9 raises the not-found vendor code,
            // checked by its description text.
            DtsProgramViolationException name = Assert.ThrowsAny<DtsProgramViolationException>(() => variants.GetItemByName("Engine_V9"));
            Assert.Equal("eVC_THE_ITEM_WITH_THE_NAME_WAS_NOT_FOUND_S", name.Error.VendorCodeDescription);
        }
    }
}
