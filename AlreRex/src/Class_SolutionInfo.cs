namespace AlreRex
{
    /// <summary>
    /// The concentration unit of a bottle (nConcUnitBase) as text and back, as NormeNia's
    /// MDBSolutionRepository maps it: 0 "%", 1 "g/l", 2 "G/K"; any other number shows as "%".
    /// </summary>
    internal class Class_SolutionInfo
    {
        public string Get_UnitString(int iUnit)
        {
            switch (iUnit)
            {
                case 1:
                    return "g/l";
                case 2:
                    return "G/K";
                default:
                    return "%";
            }
        }

        public int Get_UnitInt(string strUnit)
        {
            switch (strUnit)
            {
                case "g/l":
                    return 1;
                case "G/K":
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
