/*
 * Declares a lookup for the upper and lower weight bounds of an empty bottle.
 */
namespace NormeNia
{
    public interface IBottleRepository
    {
        decimal GetEmptyBottleMaxWeight();
        decimal GetEmptyBottleMinWeight();
    }

}
