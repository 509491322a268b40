using System;
using System.Windows.Forms;


namespace VelroDor
{
    public class Class_PLC
    {
        //------------------------------------------
        // User Change
        //------------------------------------------
        private string strReceiveBufCheck = null;


        #region Constructor
        public Class_PLC()
        {
        }
        #endregion



        #region  Function Use

        /// <summary>
        /// The getter always appends CRLF, so it can be compared against a whole received line. A
        /// null field yields just "\r\n".
        /// </summary>
        public string Get_ReceiveBufferCheck
        {
            get
            {
                return strReceiveBufCheck + "\r\n";
            }
            set
            {
                strReceiveBufCheck = value;
            }
        }
        #endregion
        //-------------------------------------------
        // Logging
        //-------------------------------------------
        #region
        public void TitleToLog(string strCmd)
        {
        }
        #endregion
        #region
        public void ReceiveToLog(string strCmd)
        {
        }
        #endregion

        #region
        public void WriteToLog(string strCmd)
        {
        }
        #endregion





        #region  Command Use
        //---------------------------------------------
        // CHECK SUM
        //---------------------------------------------
        public byte CalculateLRC(string P_strCommand)
        {
            byte bytLRC = 0;

            // An empty string throws here, because index 0 is read before any length check.
            if (P_strCommand[0] == ':')
                P_strCommand = P_strCommand.Substring(1);   // Remove Header

            // Adds the value of each two-character hex pair, wrapping modulo 256. An odd trailing
            // character is ignored, and a non-hex pair throws FormatException.
            for (int i = 0; i < P_strCommand.Length / 2; i++)
            {
                bytLRC += System.Convert.ToByte(P_strCommand.Substring(i * 2, 2).Trim(), 16);
            }

            // Two's complement of the sum, so the sum of all bytes plus the LRC is zero modulo
            // 256. For "0103": 01+03=04, ~04=FB, FB+1=FC.
            bytLRC = (byte)~bytLRC;
            bytLRC += System.Convert.ToByte(1);

            return bytLRC;
        }
        //--------------------------------------------
        // CHECK SUM   /String Protocol
        //--------------------------------------------
        public string CalculateLRCString(string P_strCommand)
        {
            byte bytLRC = 0;

            if (P_strCommand[0] == ':')
                P_strCommand = P_strCommand.Substring(1);   // Remove Header

            // Same sum and negation as CalculateLRC, but the result is returned as two hex
            // characters. For "0103" it returns "FC".
            for (int i = 0; i < P_strCommand.Length / 2; i++)
            {
                bytLRC += System.Convert.ToByte(P_strCommand.Substring(i * 2, 2).Trim(), 16);
            }

            bytLRC = (byte)~bytLRC;
            bytLRC += System.Convert.ToByte(1);

            // X2 already gives two uppercase digits padded with zeros, so the ToUpper and Replace
            // calls leave it unchanged.
            string strLRC = string.Format("{0:X2}", bytLRC).ToUpper();
            strLRC = strLRC.Replace(' ', '0');

            return strLRC;
        }
        //--------------------------------------------
        // CHECK RETURN COMMAND BYTES
        //--------------------------------------------
        public bool CheckReturnBytes(string P_strRet,int P_nRequestBytes)
        {
            // P_strRet is parsed as hex, so "0A" matches a request of 10.
            int nRtnBytes = System.Convert.ToInt32(P_strRet,16);

            if (nRtnBytes == P_nRequestBytes)
                return true;
            else
                return false;
        }
        //----------------------------------------------
        /// <summary>
        /// Bit Check 
        /// </summary>
        /// <param name="str16Data"></param>
        /// <param name="iBit"></param>
        /// <returns></returns>
        public int Get16Hex_Bit(string str16Data, int iBit)
        {
            int iData = System.Convert.ToInt32(str16Data, 16);
            // iBit counts from 1 at the least significant bit. For "0005" and iBit 3, the binary
            // is "101", so the result is 1.
            string strBit = System.Convert.ToString(iData, 2);   // 2진수 변환

            // Padding lets an iBit beyond the highest set bit return 0 instead of throwing. An
            // iBit of 0 or less throws.
            strBit = strBit.PadLeft(iBit, '0');
            strBit = strBit.Substring(strBit.Length - iBit, 1);
            return System.Convert.ToInt32(strBit);
        }
        //---------------------------------------------
        /// <summary>
        /// F1,3번에 대한 주소변환 함수
        /// </summary>
        /// <param name="iPosition"></param>
        /// 4자자로 변환한다.
        public string Address_Hex(int iPosition)
        {
            // Always at least four uppercase hex digits. For example, 100 gives "0064". A negative
            // value gives eight digits.
            return string.Format("{0:X4}", iPosition);
        }

        #endregion

        #region  multi Read
        //------------------------------------------------
        /// <summary>
        /// 1개 혹은 연속된 OUTPUT(COIL) 상태 리딩 명령어
        /// 1/5 I/O 다이렉트 프로토콜의 읽기
        /// </summary>
        /// <param name="iID"></param>
        /// <param name="strStartPos"></param>
        /// <param name="iMax"></param>
        /// <returns></returns>
        public string Read_PLC_Cmd_F1(int iID, string strStartPos, int iMax)
        {
            // Data Set
            string strSend;
            
            // Frame layout: ':' then the ID as two hex digits, the function code, the start
            // address, the count as four hex digits and the LRC. strStartPos is used as given, so
            // it should already be four hex digits, as from Address_Hex. The LRC is taken before
            // the ':' is added.
            strSend = string.Format("{0:X2}", iID) +"01"+ strStartPos + string.Format("{0:X4}", iMax);

            // LRC Check
            byte bLRC   = CalculateLRC(strSend);

            // Data Set Again
            strSend = ":" + strSend + string.Format("{0:X2}", bLRC);

            return strSend;
        }

        /// <summary>
        /// 1개 혹은 연속된 레지스터 리딩 명령어
        /// 1/5 I/O 다이렉트 프로토콜의 읽기
        /// </summary>
        /// <param name="iID"></param>
        /// <param name="strStartPos"></param>
        /// <param name="iMax"></param>
        /// <returns></returns>
        public string Read_PLC_Cmd_F3(int iID, string strStartPos, int iMax)
        {
            // Data Set
            string strSend;

            strSend = string.Format("{0:X2}", iID) + "03" + strStartPos + string.Format("{0:X4}", iMax);

            // LRC Check
            byte bLRC = CalculateLRC(strSend);

            // Data Set Again
            strSend = ":" + strSend + string.Format("{0:X2}", bLRC);

            return strSend;
        }

        /// <summary>
        /// 단일코일 출력 지정 명령어 
        /// 1/5 I/O 다이렉트 프로토콜의 쓰기
        /// </summary>
        /// <param name="iDelay"></param>
        /// <param name="iID"></param>
        /// <param name="strStartPos"></param>
        /// <param name="bStatus"></param>
        /// <returns></returns>
        public string Write_PLC_Cmd_F5(int iDelay, int iID, string strStartPos, bool bStatus)
        {
            // delay
            System.Threading.Thread.Sleep(iDelay);

            // Data Set
            string strSend;
            byte bLRC;
            string strData = "0000";   // bStatus == false

            // Set ON
            if (bStatus == true)
                strData = "FF00";

            strSend = string.Format("{0:X2}", iID) + "05" + strStartPos + strData;

            // LRC Check
            bLRC = CalculateLRC(strSend);

            // Data Set Again
            strSend = ":" + strSend + string.Format("{0:X2}", bLRC);

            return strSend;
        }


        /// <summary>
        /// 다중코일 출력 지정 명령어 (방식 1)
        /// 1/5 I/O 다이렉트 프로토콜의 쓰기
        /// </summary>
        /// <param name="iDelay"></param>
        /// <param name="iID"></param>
        /// <param name="strStartPos"></param>
        /// <param name="iMax"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public string Write_PLC_Cmd_F15(int iDelay, int iID, string strStartPos, int iMax, string[] strValue)
        {
            // Delay
            System.Threading.Thread.Sleep(iDelay);

            // Data Set
            string strSend, strTemp;
            byte bLRC;

            // The byte count is one byte per eight coils. For example, iMax 10 gives "02".
            // strValue must hold at least iMax entries, or the loop throws.
            strSend = string.Format("{0:X2}", iID) + "0F" + strStartPos + string.Format("{0:X4}", iMax) + string.Format("{0:X2}", (iMax + 7) / 8);


            // 기록할 데이터 : strValue[i] (hex) not 0 sets coil i, packed from the low bit of each byte
            byte[] bytCoils = new byte[(iMax + 7) / 8];
            for (int i = 0; i < iMax; i++)
            {
                if (System.Convert.ToInt32(strValue[i], 16) != 0)
                    bytCoils[i / 8] |= (byte)(1 << (i % 8));
            }
            for (int i = 0; i < bytCoils.Length; i++)
            {
                strTemp = string.Format("{0:X2}", bytCoils[i]);
                strSend += strTemp;

            }
            // LRC Check
            bLRC = CalculateLRC(strSend);

            // Data Set Again
            strSend = ":" + strSend + string.Format("{0:X2}", bLRC);

            return strSend;
        }

        /// <summary>
        /// 다중 레지스터 쓰기 명령어
        /// 1/5 I/O 다이렉트 프로토콜의 쓰기
        /// </summary>
        /// <param name="iDelay"></param>
        /// <param name="iID"></param>
        /// <param name="strStartPos"></param>
        /// <param name="iMax"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public string Write_PLC_Cmd_F16(int iDelay, int iID, string strStartPos, int iMax, string[] strValue)
        {
            // Delay
            System.Threading.Thread.Sleep(iDelay);

            // Data Set
            string strSend, strTemp;
            byte bLRC;

            // Receive Msg Check
            strReceiveBufCheck = string.Format("{0:X2}", iID) + "10" + strStartPos + string.Format("{0:X4}", iMax);
            bLRC = CalculateLRC(strReceiveBufCheck);
            strReceiveBufCheck = ":" + strReceiveBufCheck + string.Format("{0:X2}", bLRC);


            // The byte count is two bytes per register.
            strSend = string.Format("{0:X2}", iID) + "10" + strStartPos + string.Format("{0:X4}", iMax) + string.Format("{0:X2}", (iMax * 2));


            // 기록할 데이터 
            for (int i = 0; i < iMax; i++)
            {
                strTemp = strValue[i].ToUpper();
                for (int j = 0; j < 4 - strValue[i].Length; j++)
                    strTemp = "0" + strTemp;

                strSend += strTemp;

            }
            // LRC Check
            bLRC = CalculateLRC(strSend);

            // Data Set Again
            strSend = ":" + strSend + string.Format("{0:X2}", bLRC);

            return strSend;
        }
        #endregion

        //------------------------------------------------------
        // Status
        //------------------------------------------------------
        #region Received

        //--------------------------------
        public int Receive_CheckFormat(string strRS232)
        {
            // Returns 0 only when the line starts with ':' and ends with CRLF, as the frames do.
            // Otherwise it returns -1.
            if (strRS232.Length < 2)
            {
                return -1;
            }

            if ((strRS232.Substring(0, 1) != ":") == true)
            {
                return -1;
            }

            if ((strRS232.Substring(strRS232.Length - 2, 2) != "\r\n") == true)
            {
                return -1;
            }

            return 0;

        }

        #endregion

    }
}
