using System.Windows;
using Modbus.Device;

namespace CamsCtrlPLC
{
    //-------------------------------------------------------------------------
    //  CadsPLC
    //
    //  This class controls the PLC and takes care of communication and requests.
    // 
    public static class CadsPLC
    {
        public static void ResetPLC(IModbusSerialMaster master)
        {
            // Writing the coil false and then true gives the PLC a rising edge on coil 3120. Slave
            // 255 is addressed here, unlike CamsPLC, which uses slave 1.
            master.WriteSingleCoil(255, 3120, false);
            master.WriteSingleCoil(255, 3120, true);
        }
    }
}
