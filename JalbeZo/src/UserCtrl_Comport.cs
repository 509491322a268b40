/*
 * Wraps a serial port that receives RFID frames delimited by 0x02 and 0x03, turns each complete
 * frame into a decimal tag number and raises OnRFID_GetValue with it. Setting Comport configures
 * the port at 19200 baud, 8 data bits, no parity and one stop bit, and records any failure for
 * InitStatus. serialPort_DataReceived gathers bytes into struUserCtrl.strReceive; it is called by
 * the port's DataReceived event or, under Mono, by timer_Poll. timer1 starts at a 0x02 and
 * discards the partial frame if no 0x03 arrives within 500 ms. These paths share struUserCtrl
 * under objReceiveLock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using VelroDor;

namespace JalbeZo
{
    public class UserCtrl_Comport : UserControl
    {
        private const string strSetComportError = "Init Comport error in ";
        /// <summary>
        /// Holds the receive buffer, the 0x02 and 0x03 flags, the last scan result and the last
        /// error message.
        /// </summary>
        private UserCtrl_Comport_Stru struUserCtrl;
        // The receive code and timer1's tick run on different threads and share struUserCtrl.
        private readonly object objReceiveLock = new object();

        private System.ComponentModel.IContainer components = null;
        private System.IO.Ports.SerialPort serialPort_RFID;
        private System.Timers.Timer timer1;
        private System.Windows.Forms.Timer timer_Poll;

        public string InitStatus
        {
            get { return struUserCtrl.strErrorMsg; }
        }

        public string Comport
        {
            set
            {
                Class_SerialPort Cls_SerialPort = new Class_SerialPort();
                try
                {
                    // Cleared first so InitStatus reads empty after a successful call and holds a
                    // message only after a failure.
                    struUserCtrl.strErrorMsg = "";
                    struUserCtrl.struRFID.strComport = value;
                    Cls_SerialPort.Set_Comport(serialPort_RFID, value, 19200, COMPORT_PARITY.iNone, 8, COMPORT_STOPBITS.i1Bits);
                }
                catch
                {
                    struUserCtrl.strErrorMsg = "Initial Comport error";
                    MessageBox.Show(struUserCtrl.strErrorMsg + " in " + value, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public bool ComportStatus
        {
            get { return serialPort_RFID.IsOpen; }
        }

        public void CloseComport()
        {
            // Exceptions from Close are swallowed, so calling this on a closed or failing port has
            // no visible effect.
            try
            {
                if (serialPort_RFID.IsOpen)
                {
                    serialPort_RFID.Close();
                }
            }
            catch
            {
            }
        }

        public UserCtrl_Comport()
        {
            InitializeComponent();
            struUserCtrl.strReceive = "";
            struUserCtrl.bRFID = false;
            struUserCtrl.b2 = false;
            struUserCtrl.b3 = false;
        }

        /// <summary>
        /// Returns the text after the first 0x02 with the last character dropped, or an empty
        /// string unless both a 0x02 and a 0x03 occur. For a 6-character buffer of a 0x02 byte,
        /// '1A2B', then a 0x03 byte, iIndex is 0 and Substring(1, 6 - 0 - 2) gives "1A2B". The
        /// final character is assumed to be the 0x03.
        /// </summary>
        private string RFID_Value(string strRFID)
        {
            int i;
            int iIndex;
            string strValue;

            bool b02;
            bool b03;
            byte[] bArray = new byte[strRFID.Length];

            iIndex = 0;
            b02 = false;
            b03 = false;
            strValue = "";

            bArray = System.Text.Encoding.ASCII.GetBytes(strRFID);
            for (i = 0; i < strRFID.Length; i++)
            {
                if (bArray[i] == 0x02 & iIndex == 0)
                {
                    b02 = true;
                    iIndex = i;
                }
                if (bArray[i] == 0x03)
                {
                    b03 = true;
                }
            }
            if (b02 & b03)
            {
                strValue = strRFID.Substring(iIndex + 1, strRFID.Length - iIndex - 2);
            }
            return strValue;
        }

        /// <summary>
        /// Stops the timeout and resets both delimiter flags. Callers clear the buffer themselves.
        /// </summary>
        private void ClearFlag()
        {
            timer1.Enabled = false;
            struUserCtrl.b2 = false;
            struUserCtrl.b3 = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread once 500 ms pass after a 0x02 with no closing 0x03. It
        /// throws away the incomplete frame so the next 0x02 starts from an empty buffer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lock (objReceiveLock)
            {
                ClearFlag();
                struUserCtrl.strReceive = "";
            }
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (objReceiveLock)
            {
                // e is null when timer_Poll runs this.
                if (e == null || e.EventType == SerialData.Chars)
                {
                    int iReceive;
                    int iValue;
                    string strChar;
                    // Only the bytes counted on entry are read; bytes that arrive meanwhile wait
                    // for the next call.
                    int iBytesLength = serialPort_RFID.BytesToRead;

                    iReceive = 0;

                    for (; iBytesLength > 0; iBytesLength--)
                    {
                        iReceive = serialPort_RFID.ReadByte();
                        if (iReceive == 0x02)
                        {
                            struUserCtrl.b2 = true;
                            // A 0x02 arms the timeout for the frame.
                            timer1.Enabled = true;
                        }
                        if (iReceive == 0x03)
                        {
                            struUserCtrl.b3 = true;
                            timer1.Enabled = false;
                        }
                        // Delimiters are stored in the buffer too, so RFID_Value can find them.
                        struUserCtrl.strReceive += Convert.ToChar(iReceive);
                    }

                    // The flags persist between calls, so a frame split across several
                    // DataReceived events is joined here once its 0x03 arrives.
                    if (struUserCtrl.b2 & struUserCtrl.b3)
                    {
                        ClearFlag();
                        try
                        {
                            struUserCtrl.struRFID.strRFID = RFID_Value(struUserCtrl.strReceive);
                            // Only the first four characters count, read as hexadecimal: "1A2B"
                            // becomes 0x1A2B = 6699 and is sent as the string "6699". Fewer than
                            // four characters, or a non-hex digit, throws, and the empty catch
                            // drops the frame.
                            if (struUserCtrl.struRFID.strRFID != "")
                            {
                                //转换RFID
                                strChar = struUserCtrl.struRFID.strRFID.Substring(0, 4);
                                iValue = Convert.ToInt32(strChar, 16);

                                struUserCtrl.struRFID.strRFID = System.Convert.ToString(iValue);
                                RFID_GetValueEventArgs e_RFID_GetValue = new RFID_GetValueEventArgs(struUserCtrl.struRFID);
                                // Handlers run on whichever thread executed this method, with
                                // objReceiveLock still held.
                                RaiseRFID_GetValueEvent(e_RFID_GetValue);
                                struUserCtrl.bRFID = false;
                                struUserCtrl.strReceive = "";
                            }
                        }
                        catch
                        {
                        }
                        // A complete frame leaves the buffer even when it did not parse.
                        struUserCtrl.strReceive = "";
                    }
                }
            }
        }

        /// <summary>
        /// Mono never raises DataReceived, so there the receive code runs from here when bytes are
        /// waiting.
        /// </summary>
        private void timer_Poll_Tick(object sender, EventArgs e)
        {
            if (serialPort_RFID.IsOpen && serialPort_RFID.BytesToRead > 0)
            {
                serialPort_DataReceived(serialPort_RFID, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort_RFID = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Timers.Timer();
            this.components.Add(this.timer1);
            this.timer_Poll = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // serialPort_RFID
            // 
            this.serialPort_RFID.BaudRate = 19200;
            this.serialPort_RFID.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Tick);
            // 
            // timer_Poll
            // 
            this.timer_Poll.Enabled = Type.GetType("Mono.Runtime") != null;
            this.timer_Poll.Interval = 50;
            this.timer_Poll.Tick += new System.EventHandler(this.timer_Poll_Tick);
            // 
            // UserCtrl_Comport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserCtrl_Comport";
            this.ResumeLayout(false);
        }

        #region 自定义事件

        public event RFID_GetValueEventHandler OnRFID_GetValue;
        /// <summary>
        /// Carries the parsed scan to OnRFID_GetValue handlers; its strRFID holds the decimal tag
        /// number.
        /// </summary>
        public class RFID_GetValueEventArgs : EventArgs
        {
            RFID_SCAN_Stru G_struRFIDScan;

            public RFID_GetValueEventArgs(RFID_SCAN_Stru struRFIDScan)
            {
                G_struRFIDScan = struRFIDScan;
            }
            public RFID_SCAN_Stru Info
            {
                get
                {
                    return G_struRFIDScan;
                }
            }
        }

        public delegate void RFID_GetValueEventHandler(object sender, RFID_GetValueEventArgs e);
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected void RaiseRFID_GetValueEvent(RFID_GetValueEventArgs e)
        {
            if (this.OnRFID_GetValue != null)
            {
                this.OnRFID_GetValue(this, e);
            }
        }

        #endregion
    }
}
