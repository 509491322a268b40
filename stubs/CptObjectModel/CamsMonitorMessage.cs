// Stands in for the maker's object model (CptObjectModel), missing here: the one member CamsCtrlPLC sets.
namespace CptObjectModel
{
    public static class CamsMonitorMessage
    {
        // The scale accuracy from the last re-zero (0 to 3), set by CamsCtrlPLC.CamsPLC.ReZeroScale.
        public static int ScaleAccuracy { get; set; }
    }
}
