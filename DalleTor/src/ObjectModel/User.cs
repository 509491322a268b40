/*
 * Holds a user's MachineNo, WksNo, DataDrive and Password; UnitOfWork builds its database path
 * from DataDrive and MachineNo.
 */
using System;

namespace DalleTor.ObjectModel
{
    public class User
    {
        public Int32 MachineNo { get; set; }
        public Int32 WksNo { get; set; }
        public String DataDrive { get; set; }
        public string Password { get; set; }
    }
}
