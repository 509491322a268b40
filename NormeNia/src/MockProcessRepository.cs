/*
 * Returns process key 1 for any code, including null, without touching a database.
 */
namespace NormeNia
{
    public class MockProcessRepository : IProcessRepository
    {
        public int GetKey(string code)
        {
            return 1;
        }
    }
}
