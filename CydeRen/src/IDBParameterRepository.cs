/*
 * Contract for obtaining the DBParameter that repository constructors take as their settings.
 */
namespace CydeRen
{
    public interface IDBParameterRepository
    {
        DBParameter GetParameter();
    }
}
