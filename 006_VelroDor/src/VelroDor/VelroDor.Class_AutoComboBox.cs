using System.Windows.Forms;
//====================================
using System.IO.Ports;
//====================================

namespace VelroDor
{
    /// <summary>
    /// Applies port settings and opens the port. Every failure is reported to the user and returned
    /// as false; none are thrown.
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
                // PortName can only be changed while the port is closed. Calling this on an
                // already open port ends in the catch block.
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
    }
}
