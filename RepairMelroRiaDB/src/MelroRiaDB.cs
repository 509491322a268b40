/*
 * Holds an IDbStrategy, which comes from the constructor or can be swapped later through SetDB;
 * the parameterless constructor leaves it null.
 */
namespace RepairMelroRiaDB
{
    class MelroRiaDB
    {
        private IDbStrategy _dbStrategy;
        public MelroRiaDB()
        {

        }
        public MelroRiaDB(IDbStrategy dbStrategy)
        {
            this._dbStrategy = dbStrategy;
        }

        public void SetDB(IDbStrategy dbStrategy)
        {
            this._dbStrategy = dbStrategy;
        }

        public string Repair(string FileName)
        {

            return null;
        }
    }
}
