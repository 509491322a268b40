using System;

namespace DalleTor.ObjectModel
{
    /// <summary>
    /// What the import of a customer recipe file needs: the file, the pot and paste codes, and
    /// whether paste lines and water are added.
    /// </summary>
    public class InitParameter
    {
        public String ImportFile { get; set; }
        public String PotCode { get; set; }
        public String PasteCode { get; set; }
        public Boolean AddPaste { get; set; }
        public Boolean AddWater { get; set; }
    }
}
