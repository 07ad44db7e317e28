using System.IO;
using HelperLibrary;
using Xunit;

namespace ModuleTests
{
    public class HelperLibraryTests
    {
        [Fact]
        public void ByteOrderingsOfTheProtocol()
        {
            Assert.Equal(0x1234, ByteConversions.ToUint16(new byte[] { 0x12, 0x34 }, ByteConversions.eByteOrdering.BigEndian));
            Assert.Equal(0x3412, ByteConversions.ToUint16(new byte[] { 0x12, 0x34 }, ByteConversions.eByteOrdering.LittleEndian));
        }
    }
}
