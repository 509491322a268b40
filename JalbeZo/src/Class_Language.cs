using System;

namespace JalbeZo
{
    /// <summary>
    /// The texts shown on the forms. The role names are also what Init_cbTarget puts in each row's
    /// list and what Get_NameIdx maps back to a role number.
    /// </summary>
    public class Class_Language
    {
        public string No = "No.";
        public string Comport = "Comport";
        public string RFIDTag = "RFID Tag";
        public string RFIDFor = "RFID for . . .";
        public string Item = "Item";
        public string Clear = "Clear";
        public string Save = "Save";
        public string Exit = "Exit";
        public string OK = "OK";

        public string None = "None";
        public string ColorCan = "Color Cans";
        public string LowConc = "Low Conc. Solution Bottle";
        public string HighConc = "High Conc. Solution Bottle";
        public string MultiItem = "Multi Item";

        public string ComPortUnSetting = "A scanned Comport has no RFID setting yet !";
        public string SameType = "The same RFID setting is used on more than one Comport !";
        public string SaveComplete = "Save complete !";

        /// <summary>
        /// The message of a row whose port is taken, with the reason.
        /// </summary>
        public string ComportInUsing(string strReason)
        {
            return "In use: " + strReason;
        }

        /// <summary>
        /// Role number of a list text: 0 None, 1 Color Cans, 2 Low Conc., 3 High Conc., 4 Multi Item.
        /// Any other text gives 0.
        /// </summary>
        public int Get_NameIdx(string strName)
        {
            int iIdx = 0;
            if (strName == ColorCan)
            {
                iIdx = 1;
            }
            else if (strName == LowConc)
            {
                iIdx = 2;
            }
            else if (strName == HighConc)
            {
                iIdx = 3;
            }
            else if (strName == MultiItem)
            {
                iIdx = 4;
            }
            return iIdx;
        }
    }
}
