/*
 * Checks DTS_ObjectMapper directly with raw handle values and no loaded table. It expects one
 * cached wrapper per handle, and a type tag, given as an enum or an int, that selects the
 * implementation class.
 */
using System;
using Calrito.Dts;
using Xunit;

namespace Calrito.Tests
{
    public class DtsMapperTests
    {
        [Fact]
        public void OneWrapperPerHandleAndTheImplOfTheTag()
        {
            IntPtr handle = new IntPtr(0x7000);
            MappedObject variant = DTS_ObjectMapper.createObject(handle, MCDObjectType.eDTS_DB_ECU_VARIANT);
            Assert.IsType<DtsDbEcuVariantImpl>(variant);
            Assert.Same(variant, DTS_ObjectMapper.createObject(handle, MCDObjectType.eDTS_DB_ECU_VARIANT));
            Assert.Equal(handle, DTS_ObjectMapper.getHandle(variant));
            Assert.IsType<DtsServiceImpl>(DTS_ObjectMapper.createObject(new IntPtr(0x7001), (int)MCDObjectType.eDTS_SERVICE));
            // A zero handle yields null, and so does the DIAG_COM_PRIMITIVE tag at the next line,
            // even with a nonzero handle.
            Assert.Null(DTS_ObjectMapper.createObject(IntPtr.Zero, MCDObjectType.eDTS_SERVICE));
            Assert.Null(DTS_ObjectMapper.createObject(new IntPtr(0x7002), MCDObjectType.DIAG_COM_PRIMITIVE));
        }
    }
}
