/*
 * Builds Modbus ASCII frames with Class_PLC and checks them, and the replies to them, against the
 * plc.py peer in ASCII mode. A frame is a colon, hex pairs for slave, function, address and data,
 * a two-digit LRC and CRLF. The reply helpers check the format, the byte count and single bits,
 * and recompute the LRC. The last test covers Class_Invoke selecting a combo box item by its id.
 */
using System.Windows.Forms;
using VelroDor;
using Xunit;

namespace Enterprise.Tests
{
    public class VelroDorPlcTests
    {
        private readonly Class_PLC plc = new Class_PLC();

        [Fact]
        public void ReadF3FrameCarriesHexAndLrc()
        {
            // 01 03 1000 0002: LRC = -(0x01+0x03+0x10+0x00+0x00+0x02) = 0xEA
            Assert.Equal(":010310000002EA", plc.Read_PLC_Cmd_F3(1, "1000", 2));
        }

        [Fact]
        public void F3ReplyPassesTheChecksAndABadLrcIsCaught()
        {
            // Registers 4096 and 4097 hold 4660 and 5, which are 1234 and 0005 in hex.
            using (var peer = new Peer("plc.py", "--ascii COM8 4096=4660 4097=5"))
            {
                peer.Port.Write(plc.Read_PLC_Cmd_F3(1, plc.Address_Hex(4096), 2) + "\r\n");
                // ReadTo drops the newline, so it is put back before the checks.
                string reply = peer.Port.ReadTo("\n") + "\n";
                // The last four characters are the LRC and CRLF; body is everything before them.
                string body = reply.Substring(0, reply.Length - 4), lrc = reply.Substring(reply.Length - 4, 2);
                Assert.Equal(0, plc.Receive_CheckFormat(reply));
                // The byte count at offsets 5 and 6 must be 04 for two registers.
                Assert.True(plc.CheckReturnBytes(reply.Substring(5, 2), 4));
                Assert.Equal("1234", reply.Substring(7, 4));
                Assert.Equal(1, plc.Get16Hex_Bit(reply.Substring(11, 4), 3));
                Assert.Equal(lrc, plc.CalculateLRCString(body));
                // Changing one data digit changes the LRC, so a corrupted reply fails the
                // comparison.
                Assert.NotEqual(lrc, plc.CalculateLRCString(body.Replace("1234", "1235")));
            }
        }

        [Fact]
        public void F5TrueSwitchesTheCoilOn()
        {
            using (var peer = new Peer("plc.py", "--ascii COM8"))
            {
                string frame = plc.Write_PLC_Cmd_F5(0, 1, plc.Address_Hex(2048), true);
                peer.Port.Write(frame + "\r\n");
                // The reply to a single-coil write is the frame itself.
                Assert.Equal(frame + "\r\n", peer.Port.ReadTo("\n") + "\n");
                Assert.Equal("1 5 2048 1", peer.Log());
            }
        }

        [Fact]
        public void F15PacksOneBitPerCoil()
        {
            using (var peer = new Peer("plc.py", "--ascii COM8"))
            {
                string frame = plc.Write_PLC_Cmd_F15(0, 1, "0800", 10, new[] { "1", "0", "1", "1", "0", "0", "0", "0", "1", "1" });
                // Coils 1,0,1,1,0,0,0,0 and then 1,1 pack lowest bit first into 0D and 03, after
                // quantity 000A and byte count 02. The last two characters, the LRC, are cut off
                // before comparing.
                Assert.Equal(":010F0800000A020D03", frame.Substring(0, frame.Length - 2));
                peer.Port.Write(frame + "\r\n");
                Assert.Equal(0, plc.Receive_CheckFormat(peer.Port.ReadTo("\n") + "\n"));
                Assert.Equal("1 15 2048 1 0 1 1 0 0 0 0 1 1", peer.Log());
            }
        }

        [Fact]
        public void SelectsAComboItemByIdPastTheFiftieth()
        {
            using (var form = new Form())
            {
                var combo = new ComboBox();
                form.Controls.Add(combo);
                for (int i = 1; i <= 60; i++) combo.Items.Add(i + " - Station");
                // Id 55 is at item index 54, past the fiftieth item.
                new Class_Invoke().cb_InvokeSelectIndexPos(form, combo, 55);
                Assert.Equal("55 - Station", combo.Text);
            }
        }
    }
}
