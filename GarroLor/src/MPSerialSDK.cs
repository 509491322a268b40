/*
 * Drives a reader over a serial port with a request and reply protocol. Each public method sets
 * the shared category and command fields, wraps its payload with GetFrame, writes the frame to sp
 * and then reads one reply frame back. Every exchange runs under one lock, because the command
 * fields and the port are shared by all callers. A reply is read as three header bytes, then as
 * many bytes as the low length byte says plus one, and success is judged by the byte at index 5
 * being 0x01. The port in sp must be assigned and open before any call.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace GarroLor
{
    public class MPSerialSDK
    {
        /// <summary>
        /// The value is cast straight to the first payload byte, so Enable sends 0x00 and Disable
        /// sends 0x01.
        /// </summary>
        public enum AutoPolling
        {
            Enable = 0x00,
            Disable = 0x01
        }

        public enum AutoExecute
        {
            Enable = 0x00,
            Disable = 0x01
        }

        /// <summary>
        /// Category, command and payload length of the frame being built. GetFrame reads the first
        /// two and sets the third, so they are only meaningful inside the lock.
        /// </summary>
        public byte byCMD_Category;
        public byte byCMD;
        public int i32DataLen;

        private object _syncLock = new object();
        public SerialPort sp { get; set; }

        /// <summary>
        /// Sends the first byte BitConverter gives for Block (the low byte on little-endian
        /// machines), then DataValue[0] to DataValue[3]. A DataValue shorter than four bytes throws
        /// before anything is written.
        /// </summary>
        public bool ISO15693_Write(uint Block, byte[] DataValue)
        {
            List<int> byReceiveBuffer = new List<int>();
            byte[] byWriteBuffer = new byte[5];

            byWriteBuffer[0] = BitConverter.GetBytes(Block)[0];

            for (int i = 0; i < 4; i++)
                byWriteBuffer[i + 1] = DataValue[i];

            // Holding the lock from setting the shared command fields through the full read keeps
            // two callers from mixing their commands or their replies on the shared port.
            lock (_syncLock)
            {
                try
                {
                    byCMD_Category = 0x03;
                    byCMD = 0x02;
                    byWriteBuffer = GetFrame(byWriteBuffer);
                }
                catch
                {
                }

                sp.Write(byWriteBuffer, 0, byWriteBuffer.Length);

                // The third header byte is the low byte of the reply length. The loop below reads
                // that many bytes plus one, which takes in the trailing checksum.
                for (int i = 0; i < 3; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                for (int i = 0; i < byReceiveBuffer[2] + 1; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                // More than six bytes guarantees that index 5 exists. Any other value at index 5,
                // or a shorter reply, falls through to false.
                if (byReceiveBuffer.Count > 6)
                {
                    if (byReceiveBuffer[5] == 0x01)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the block's data bytes, or null when the reply is short, has a byte other than
        /// 0x01 at index 5, or carries no data.
        /// </summary>
        public byte[] ISO15693_Read(uint Block)
        {
            List<int> byReceiveBuffer = new List<int>();
            byte[] byWriteBuffer = new byte[1] { BitConverter.GetBytes(Block)[0] };

            lock (_syncLock)
            {
                try
                {
                    byCMD_Category = 0x03;
                    byCMD = 0x01;
                    byWriteBuffer = GetFrame(byWriteBuffer);
                }
                catch
                {
                }

                sp.Write(byWriteBuffer, 0, byWriteBuffer.Length);

                for (int i = 0; i < 3; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                for (int i = 0; i < byReceiveBuffer[2] + 1; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                if (byReceiveBuffer.Count > 6)
                {
                    if (byReceiveBuffer[5] == 0x01)
                    {
                        // The length byte counts category, command and status ahead of the data,
                        // so the data length is the length byte minus 3. For example, a length
                        // byte of 7 makes the loop above read 8 more bytes (11 in total), and
                        // bytes 6 to 9 are copied while byte 10, the checksum, is left out.
                        if (byReceiveBuffer[2] - 3 > 0)
                        {
                            byte[] byData = new byte[byReceiveBuffer[2] - 3];
                            for (int i = 6; i < (6 + byData.Length); i++)
                                byData[i - 6] = (byte)byReceiveBuffer[i];

                            return byData;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only the first byte BitConverter gives for i32BeepTimes is sent, so on little-endian
        /// machines a value of 256 or more wraps around.
        /// </summary>
        public bool General_Buzzer_Control(int i32BeepTimes)
        {
            List<int> byReceiveBuffer = new List<int>();
            byte[] byWriteBuffer = new byte[1] { BitConverter.GetBytes(i32BeepTimes)[0] };

            lock (_syncLock)
            {
                try
                {
                    byCMD_Category = 0x00;
                    byCMD = 0x14;
                    byWriteBuffer = GetFrame(byWriteBuffer);
                }
                catch
                {
                }

                sp.Write(byWriteBuffer, 0, byWriteBuffer.Length);

                for (int i = 0; i < 3; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                for (int i = 0; i < byReceiveBuffer[2] + 1; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                if (byReceiveBuffer.Count > 6)
                {
                    if (byReceiveBuffer[5] == 0x01)
                        return true;
                }
            }
            return false;
        }

        public bool General_AutoPolling(AutoPolling Type, int PollingType)
        {
            List<int> byReceiveBuffer = new List<int>();
            // Casting PollingType to byte keeps only its low 8 bits.
            byte[] byWriteBuffer = new byte[2] { (byte)Type, (byte)PollingType };

            lock (_syncLock)
            {
                try
                {
                    byCMD_Category = 0x00;
                    byCMD = 0x02;
                    byWriteBuffer = GetFrame(byWriteBuffer);
                }
                catch
                {
                }

                sp.Write(byWriteBuffer, 0, byWriteBuffer.Length);

                for (int i = 0; i < 3; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                for (int i = 0; i < byReceiveBuffer[2] + 1; i++)
                    byReceiveBuffer.Add(sp.ReadByte());

                if (byReceiveBuffer.Count > 6)
                {
                    if (byReceiveBuffer[5] == 0x01)
                        return true;
                }
            }
            return false;
        }

        public bool General_AutoExecute(AutoExecute Type)
        {
            List<int> byReceiveBuffer = new List<int>();
            byte[] byWriteBuffer = new byte[1] { (byte)Type };

            lock (_syncLock)
            {
                try
                {
                    byCMD_Category = 0x00;
                    byCMD = 0x0C;
                    byWriteBuffer = GetFrame(byWriteBuffer);
                }
                catch
                {
                }

                // Port errors such as a read timeout reach the caller, and leaving the lock block
                // releases the lock either way.
                try
                {
                    sp.Write(byWriteBuffer, 0, byWriteBuffer.Length);

                    for (int i = 0; i < 3; i++)
                        byReceiveBuffer.Add(sp.ReadByte());

                    for (int i = 0; i < byReceiveBuffer[2] + 1; i++)
                        byReceiveBuffer.Add(sp.ReadByte());

                    if (byReceiveBuffer.Count > 6)
                    {
                        if (byReceiveBuffer[5] == 0x01)
                            return true;
                    }
                }
                catch
                {
                    throw;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds 0xAE, length high, length low, category, command, the payload, then a checksum.
        /// The length is the payload length plus 2, and the checksum XORs every byte after 0xAE.
        /// For example, payload 0x05 with category 0x00 and command 0x14 gives AE 00 03 00 14 05
        /// and a checksum of 03^14^05 = 0x12.
        /// </summary>
        private byte[] GetFrame(byte[] byData)
        {
            byte byCheckSum = 0;

            byte[] byFrameData;
            // A null payload gives a six-byte frame with a length field of 2 and the checksum at
            // index 5.
            if (byData == null)
            {
                i32DataLen = 0;
                byFrameData = new byte[6];
            }
            else
            {
                i32DataLen = byData.Length;
                byFrameData = new byte[6 + i32DataLen];
            }

            byFrameData[0] = 0xAE;
            byFrameData[1] = BitConverter.GetBytes(i32DataLen + 2)[1];
            byFrameData[2] = BitConverter.GetBytes(i32DataLen + 2)[0];
            byFrameData[3] = byCMD_Category;
            byFrameData[4] = byCMD;

            byCheckSum = (byte)(byCheckSum ^ byFrameData[1] ^ byFrameData[2] ^ byFrameData[3] ^ byFrameData[4]);
            for (int i = 0; i < i32DataLen; i++)
            {
                byFrameData[5 + i] = byData[i];
                byCheckSum ^= byData[i];
            }

            // 6 + i32DataLen - 1 is the last index, so the checksum always ends the frame.
            byFrameData[6 + i32DataLen - 1] = byCheckSum;
            return byFrameData;
        }
    }
}
