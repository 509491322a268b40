using VelroDor;
using Xunit;

namespace Enterprise.Tests
{
    public class VelroDorPlcTests
    {
        [Fact]
        public void ReadF3FrameCarriesHexAndLrc()
        {
            // 01 03 1000 0002: LRC = -(0x01+0x03+0x10+0x00+0x00+0x02) = 0xEA
            Assert.Equal(":010310000002EA", new Class_PLC().Read_PLC_Cmd_F3(1, "1000", 2));
        }
    }
}
