/*
 * Extends RecipeDet so the product name and type come from the injected IProductRepository on
 * first read. Whichever getter runs first loads the Product once and caches it, and both getters
 * then read the cache without further queries.
 */
namespace CydeRen
{
    /// <summary>
    /// 配方明細代理
    /// </summary>
    public class RecipeDetProxy : RecipeDet
    {

        private Product _product = new Product();

        /// <summary>
        /// ProductRepository 介面
        /// </summary>
        public IProductRepository ProductRepository { set; get; }

        /// <summary>
        /// 判斷_product是否載入
        /// </summary>
        private bool _haveLoadedProduct = false;
        /// <summary>
        /// 判斷Product是否已擷取
        /// </summary>
        /// <returns></returns>
        public bool HaveLoadedProduct()
        {
            return _haveLoadedProduct;
        }

        private void RetrieveProduct()
        {
            // ProductRepository must be set before the first read. The lookup uses the strProdCode
            // of that moment, so later code changes do not refresh the cache.
            _product = ProductRepository.FindByProductCode(strProdCode);
        }

        /// <summary>
        /// override product name property
        /// </summary>
        public override string strProdName
        {
            get
            {
                if (!HaveLoadedProduct())
                {
                    RetrieveProduct();
                    // The flag is set only after the lookup returns, so if the lookup throws, the
                    // next read tries again.
                    _haveLoadedProduct = true;
                }
                return _product.strName;
            }
            set
            {
                // Setters write to the base property, which these getters never read, so an
                // assigned value is not returned.
                base.strProdName = value;
            }
        }

        /// <summary>
        /// override product type property
        /// </summary>
        public override string strProdType
        {
            get
            {
                if (!HaveLoadedProduct())
                {
                    RetrieveProduct();
                    _haveLoadedProduct = true;
                }
                return _product.strType;
            }
            set
            {
                base.strProdType = value;
            }
        }
    }
}
