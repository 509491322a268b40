// Stands in for NModbus's Modbus.Device.ModbusSerialMaster: a Modbus RTU master over an open SerialPort
// (request + CRC16 out, answer read and checked), created with CreateRtu(port).
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.Device
{
    public class ModbusSerialMaster : IModbusSerialMaster
    {
        private readonly SerialPort port;

        private ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] data = Request(slaveAddress, 3, startAddress, numberOfPoints);
            if (data[0] != numberOfPoints * 2)
                throw new IOException("Modbus: answer holds " + data[0] + " bytes for " + numberOfPoints + " registers");
            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                registers[i] = (ushort)(data[1 + 2 * i] << 8 | data[2 + 2 * i]);
            return registers;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Request(slaveAddress, 6, registerAddress, value);
        }

        public void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value)
        {
            Request(slaveAddress, 5, coilAddress, value ? (ushort)0xFF00 : (ushort)0);
        }

        // Sends slave, function, two 16-bit words and the CRC; returns the answer's data (after slave and function).
        private byte[] Request(byte slave, byte function, ushort word1, ushort word2)
        {
            byte[] frame = { slave, function, (byte)(word1 >> 8), (byte)word1, (byte)(word2 >> 8), (byte)word2, 0, 0 };
            ushort crc = Crc(frame, 6);
            frame[6] = (byte)crc;
            frame[7] = (byte)(crc >> 8);
            port.DiscardInBuffer();
            port.Write(frame, 0, frame.Length);

            byte[] head = Read(3);
            int length = (head[1] & 0x80) != 0 ? 1 : function == 3 ? 1 + head[2] : 4;
            byte[] answer = new byte[2 + length + 2];
            Array.Copy(head, answer, 3);
            Array.Copy(Read(answer.Length - 3), 0, answer, 3, answer.Length - 3);
            crc = Crc(answer, answer.Length - 2);
            if (answer[answer.Length - 2] != (byte)crc || answer[answer.Length - 1] != (byte)(crc >> 8))
                throw new IOException("Modbus: answer with a bad CRC");
            if (answer[0] != slave || (answer[1] & 0x7F) != function)
                throw new IOException("Modbus: answer from slave " + answer[0] + ", function " + answer[1]);
            // An exception answer throws IOException here, where NModbus throws its SlaveException
            // carrying the function and exception codes; no request is retried either, while
            // NModbus's transport retries failed ones.
            if ((answer[1] & 0x80) != 0)
                throw new IOException("Modbus: slave " + slave + " answers function " + function + " with exception " + answer[2]);
            byte[] data = new byte[length];
            Array.Copy(answer, 2, data, 0, length);
            return data;
        }

        private byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            for (int done = 0; done < count; )
                done += port.Read(buffer, done, count - done);
            return buffer;
        }

        private static ushort Crc(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
