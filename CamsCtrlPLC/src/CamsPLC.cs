/*
 * Runs a scale rezero on Modbus unit 1 over a serial master. It proceeds only when register 4322
 * reads zero, then writes 7 to request register 4326. It polls registers 4321–4322 until 4322
 * equals 0b1000000000000111, then writes 0 back to 4326 and stores the low bits of register 4318.
 * Either timeout pulses the reset coil and then throws.
 */
using System;
using System.Text;
using System.Windows;
using Modbus.Device;
using System.Collections;
using CptObjectModel;

namespace CamsCtrlPLC
{
    //-------------------------------------------------------------------------
    //  CamsPLC
    //
    //  This class controls the PLC and takes care of communication and requests.
    // 
    public static class CamsPLC
    {
        
        public static void ReZeroScale(IModbusSerialMaster master)
        {
            ushort[] ResReadPLC;

            //1. Is the scale stable?
            ResReadPLC = master.ReadHoldingRegisters(1, 4322, 1);
            // Any nonzero value makes the method return without writing anything.
            if (ResReadPLC[0] == 0)
            {
                //2. Request the scale rezero
                master.WriteSingleRegister(1, 4326, 7);

                //3. Wait for the scale rezero to be completed.
                ResReadPLC = master.ReadHoldingRegisters(1, 4321, 2);
                DateTime start = DateTime.Now;
                // Duration starts at zero; the 65-second limit is measured from start.
                TimeSpan duration = start - start;
                // ResReadPLC[1] is register 4322, because the read starts at 4321 with count 2.
                while (ResReadPLC[1] != 0b1000000000000111)
                {
                    ResReadPLC = master.ReadHoldingRegisters(1, 4321, 2);
                    BitArray ba1 = new BitArray(BitConverter.GetBytes(ResReadPLC[0]));
                    duration = DateTime.Now - start;
                    // When bit 0 of 4321 is set and 4322 shows only its low three bits, coil 2137
                    // is set. The code then waits up to 10 seconds for the top bit.
                    if (ba1[0])
                    {
                        ResReadPLC = master.ReadHoldingRegisters(1, 4321, 2);
                        if(ResReadPLC[1] == 0b0000000000000111)
                        {
                            master.WriteSingleCoil(1, 2137, true);
                        }
                        ResReadPLC = master.ReadHoldingRegisters(1, 4321, 2);
                        // Resetting start also restarts the outer 65-second window on the next
                        // pass.
                        start = DateTime.Now;
                        while (ResReadPLC[1] != 0b1000000000000111)
                        {
                            if((DateTime.Now - start).TotalMilliseconds > 10000.0)
                            {
                                ResetPLC(master);
                                throw new Exception("The scale rezero fail");
                            }
                            ResReadPLC = master.ReadHoldingRegisters(1, 4321, 2);
                        }
                       master.WriteSingleRegister(1, 4326, 0);
                    }
                    if (duration.TotalMilliseconds > 65000.0)
                    {
                        ResetPLC(master);
                        throw new Exception("ReZero Timeout");
                    }
                }
                master.WriteSingleRegister(1, 4326, 0);

                ResReadPLC = master.ReadHoldingRegisters(1, 4318, 1);
                // Masking with 3 keeps only the two lowest bits, so the value is always 0–3.
                CamsMonitorMessage.ScaleAccuracy = ResReadPLC[0] & 3;
            }
        }

        /// <summary>
        /// Writing false and then true pulses coil 3120 on unit 1.
        /// </summary>
        public static void ResetPLC(IModbusSerialMaster master)
        {
            master.WriteSingleCoil(1, 3120, false);
            master.WriteSingleCoil(1, 3120, true);
        }


    }
}
