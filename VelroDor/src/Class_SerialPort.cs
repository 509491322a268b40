using System;
using System.Windows.Forms;
using Microsoft.Win32;
//====================================
using System.IO.Ports;
//====================================

namespace VelroDor
{
    /// <summary>
    /// Applies port settings and opens the port. With a form, every failure is reported to the user and
    /// returned as false; without one, it is thrown.
    /// </summary>
    public class Class_SerialPort
    {
        public const string strSetComportError = "Set Comport error!";

        /// <summary>
        /// 設定並開啟 Comport
        /// </summary>
        /// <param name="f">Form</param>
        /// <param name="serialPort">SerialPort</param>
        /// <param name="strComport">Comport name</param>
        /// <param name="iBaudRate">baud rate</param>
        /// <param name="iParity">Parity</param>
        /// <param name="iDataBits">DataBits</param>
        /// <param name="iStopBits">StopBits</param>
        /// <returns></returns>
        public bool Set_Comport(Form f, SerialPort serialPort, string strComport, int iBaudRate, int iParity, int iDataBits, int iStopBits)
        {
            bool bComportStatus;
            try
            {
                Set_Comport(serialPort, strComport, iBaudRate, iParity, iDataBits, iStopBits);
                bComportStatus = true;
            }
            catch
            {
                bComportStatus = false;
                // The message box is shown with the form as its owner, so this method is expected
                // to run on the UI thread.
                MessageBox.Show(f, strSetComportError, f.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bComportStatus;
        }

        /// <summary>
        /// 設定並開啟 Comport: the same settings without a form; any failure is thrown to the caller.
        /// </summary>
        public void Set_Comport(SerialPort serialPort, string strComport, int iBaudRate, int iParity, int iDataBits, int iStopBits)
        {
            // PortName can only be changed while the port is closed. Calling this on an
            // already open port throws.
            serialPort.PortName = strComport;
            serialPort.BaudRate = iBaudRate;
            // iParity takes COMPORT_PARITY codes. Any other value keeps the port's current
            // parity.
            switch (iParity)
            {
                case COMPORT_PARITY.iNone:
                    serialPort.Parity = Parity.None;
                    break;
                case COMPORT_PARITY.iEven:
                    serialPort.Parity = Parity.Even;
                    break;
                case COMPORT_PARITY.iOdd:
                    serialPort.Parity = Parity.Odd;
                    break;
                default:
                    break;
            }
            // SerialPort accepts 5 to 8 data bits and throws for other values.
            serialPort.DataBits = iDataBits;
            // iStopBits takes COMPORT_STOPBITS codes, which are 0 and 1, not the stop-bit
            // counts themselves. Any other value keeps the current setting.
            switch (iStopBits)
            {
                case COMPORT_STOPBITS.i1Bits:
                    serialPort.StopBits = StopBits.One;//1
                    break;
                case COMPORT_STOPBITS.i2Bits:
                    serialPort.StopBits = StopBits.Two;//2
                    break;
                default:
                    break;
            }

            // Opening is the last step, so every setting above is already applied when the
            // port opens. This throws if the name is invalid or the port is in use.
            serialPort.Open();
        }

        /// <summary>
        /// The PC's serial ports as "COMn", packed from index 1 (index 0 stays "", at most 10 ports),
        /// read where Windows lists them: HKLM\HARDWARE\DEVICEMAP\SERIALCOMM.
        /// </summary>
        public Comport_Ary_Stru Get_ComputerComport
        {
            get
            {
                Comport_Ary_Stru struComport;
                struComport.strComport = new string[11];
                for (int i = 0; i < 11; i++)
                {
                    struComport.strComport[i] = "";
                }
                using (RegistryKey rkSerialComm = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM"))
                {
                    if (rkSerialComm != null)
                    {
                        int iPos = 1;
                        foreach (string strName in rkSerialComm.GetValueNames())
                        {
                            if (iPos < 11)
                            {
                                struComport.strComport[iPos++] = Convert.ToString(rkSerialComm.GetValue(strName));
                            }
                        }
                    }
                }
                return struComport;
            }
        }
    }
}
