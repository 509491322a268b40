namespace AlreRex
{
    internal class Class_User
    {
        /// <summary>
        /// The workstation's data drive letter, without the colon, from C:\MelroRia\User\User.mdb,
        /// read by CydeRen's DBParameterRepository ("C" when the table holds none).
        /// </summary>
        public string Get_Driver
        {
            get
            {
                return new CydeRen.DBParameterRepository().GetParameter().DataDriver;
            }
        }
    }
}
