/*
 * Exercises MPSerialSDK's ISO 15693 block read and write and its general reader commands against
 * the reader.py peer, handing the SDK the peer's open serial port. The peer keeps written blocks,
 * so a read returns what was written. An extra start argument makes the peer answer with a failure
 * status.
 */
using GarroLor;
using Xunit;

namespace Enterprise.Tests
{
    public class GarroLorReaderTests
    {
        [Fact]
        public void WrittenBlockReadsBack()
        {
            using (var reader = new Peer("reader.py", "COM9"))
            {
                var sdk = new MPSerialSDK { sp = reader.Port };
                // Writes four bytes to block 3; the read that follows must return the same four
                // bytes.
                Assert.True(sdk.ISO15693_Write(3, new byte[] { 0x1A, 0x2F, 0x00, 0x11 }));
                Assert.Equal(new byte[] { 0x1A, 0x2F, 0x00, 0x11 }, sdk.ISO15693_Read(3));
            }
        }

        [Fact]
        public void FailedStatusGivesNull()
        {
            using (var reader = new Peer("reader.py", "COM9 28"))
            {
                // A failing status from the reader makes the read return null rather than bytes.
                Assert.Null(new MPSerialSDK { sp = reader.Port }.ISO15693_Read(200));
            }
        }

        [Fact]
        public void GeneralCommandsReachTheReader()
        {
            using (var reader = new Peer("reader.py", "COM9"))
            {
                var sdk = new MPSerialSDK { sp = reader.Port };
                Assert.True(sdk.General_Buzzer_Control(2));
                Assert.True(sdk.General_AutoPolling(MPSerialSDK.AutoPolling.Enable, 1));
                Assert.True(sdk.General_AutoExecute(MPSerialSDK.AutoExecute.Disable));
                // The peer logs one line per command, in the order sent.
                Assert.Equal(new[] { "00 14 02 01", "00 02 0001 01", "00 0C 01 01" }, new[] { reader.Log(), reader.Log(), reader.Log() });
            }
        }
    }
}
