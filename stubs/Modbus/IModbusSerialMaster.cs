// Stands in for NModbus's Modbus.Device.IModbusSerialMaster: only the calls CamsCtrlPLC makes.
namespace Modbus.Device
{
    public interface IModbusSerialMaster
    {
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);

        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);

        void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value);
    }
}
