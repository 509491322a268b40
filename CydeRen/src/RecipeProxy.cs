using System.Collections.Generic;

namespace CydeRen
{

    /// <summary>
    /// 配方代理
    /// </summary>
    public class RecipeProxy : Recipe
    {
        /// <summary>
        /// RecipeDetRepository 介面
        /// </summary>
        public IRecipeDetRepository RecipeDetRepository { set; get; }

        private IEnumerable<RecipeDet> _recipeDetList;

        /// <summary>
        /// 判斷_recipeDetList是否載入
        /// </summary>
        /// <returns>bool</returns>
        private bool _haveLoadedRecipeDet = false;
        /// <summary>
        /// 判斷RecipeDetList是否已擷取
        /// </summary>
        /// <returns></returns>
        public bool HaveLoadedRecipeDet()
        {
            return _haveLoadedRecipeDet;
        }


        /// <summary>
        /// override RecipeDetList property
        /// </summary>
        public override IEnumerable<RecipeDet> RecipeDetList
        {
            get
            {
                // Details are fetched on the first read only. Later reads return the same list,
                // even if RecipeDetRepository or strCode or lVersion change afterward.
                if (!HaveLoadedRecipeDet())
                {
                    RetrieveRecipeDet();
                    _haveLoadedRecipeDet = true;
                }
                return _recipeDetList;
            }
            set
            {
                // An assigned list counts as loaded, so the getter returns it and does not fetch.
                _recipeDetList = value;
                _haveLoadedRecipeDet = true;
            }
        }
        private void RetrieveRecipeDet()
        {
            // If RecipeDetRepository was never assigned, this throws NullReferenceException on the
            // first read of RecipeDetList.
            _recipeDetList = RecipeDetRepository.FindByRecipeCode(strCode, lVersion);
        }

    }

}
