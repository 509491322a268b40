/*
 * Drives the CAMS and CADS PLC routines over Modbus RTU against the plc.py peer. The peer starts
 * with the given holding registers set and logs each request as slave, function, address and
 * value. ReZeroScale reads scale registers and sets the static CamsMonitorMessage.ScaleAccuracy.
 * ResetPLC writes coil 3120 off and then on.
 */
using CamsCtrlPLC;
using CptObjectModel;
using Modbus.Device;
using Xunit;

namespace Enterprise.Tests
{
    public class CamsCtrlPlcTests
    {
        [Fact]
        public void ReZeroScaleSetsAccuracyFromThePlcRegister()
        {
            using (var plc = new Peer("plc.py", "COM7 4318=6"))
            {
                CamsPLC.ReZeroScale(ModbusSerialMaster.CreateRtu(plc.Port));
                Assert.Equal(2, CamsMonitorMessage.ScaleAccuracy);
            }
        }

        [Fact]
        public void ReZeroScaleAsksNothingWhileTheScaleIsNotReady()
        {
            using (var plc = new Peer("plc.py", "COM7 4322=1 4318=6"))
            {
                // ScaleAccuracy is static, so it is reset here to tell this test's result apart
                // from an earlier one.
                CamsMonitorMessage.ScaleAccuracy = 0;
                IModbusSerialMaster master = ModbusSerialMaster.CreateRtu(plc.Port);
                CamsPLC.ReZeroScale(master);
                // The test's own read of 4326 is logged right after the 4322 check, which proves
                // ReZeroScale sent nothing else in between.
                master.ReadHoldingRegisters(1, 4326, 1);
                Assert.Equal(new[] { "1 3 4322 1", "1 3 4326 1" }, new[] { plc.Log(), plc.Log() });
                Assert.Equal(0, CamsMonitorMessage.ScaleAccuracy);
            }
        }

        [Fact]
        public void CamsResetPlcPulsesCoil3120OnSlave1()
        {
            using (var plc = new Peer("plc.py", "COM7"))
            {
                CamsPLC.ResetPLC(ModbusSerialMaster.CreateRtu(plc.Port));
                Assert.Equal(new[] { "1 5 3120 0", "1 5 3120 1" }, new[] { plc.Log(), plc.Log() });
            }
        }

        [Fact]
        public void CadsResetPlcPulsesCoil3120OnSlave255()
        {
            using (var plc = new Peer("plc.py", "COM7"))
            {
                CadsPLC.ResetPLC(ModbusSerialMaster.CreateRtu(plc.Port));
                // CADS addresses slave 255, where CAMS uses slave 1.
                Assert.Equal(new[] { "255 5 3120 0", "255 5 3120 1" }, new[] { plc.Log(), plc.Log() });
            }
        }
    }
}
