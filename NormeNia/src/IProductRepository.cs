/*
 * Declares fetching one Product by its code, or every Product.
 */
using System.Collections.Generic;
using ValbetorObjectModel;

namespace NormeNia
{
    public interface IProductRepository
    {
        Product GetProduct(string productCode);
        IEnumerable<Product> GetAllProducts();
    }
}
