/*
 * Contract for looking up a single Product by its product code.
 */
namespace CydeRen
{
    public interface IProductRepository
    {
        Product FindByProductCode(string productCode);
    }
}
