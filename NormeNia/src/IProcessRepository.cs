/*
 * Declares mapping a process code string to its integer key.
 */
namespace NormeNia
{
    public interface IProcessRepository
    {
        int GetKey(string code);
    }

}
