#region References

using System.Collections.Generic;
using DalleTor.ObjectModel;
using DalleTor.Infrastructure;

#endregion

namespace DalleTor.DataAccess
{
    #region User

    /// <summary>
    /// The user settings come from a single fixed local database. They supply the drive and machine
    /// number that other repositories use to build their paths.
    /// </summary>
    public interface IUserRepository
    {
        User GetUserInfo();
    }

    #endregion

    #region Daten Anzeige

    /// <summary>
    /// The queue can be inserted one item at a time or as a whole bound list, such as the one
    /// behind a grid.
    /// </summary>
    public interface IDispQueueRepository
    {
        IEnumerable<DispQueue> FindAllQueue();

        void InsertQueue(DispQueue dispQueue);

        void InsertQueue(System.ComponentModel.BindingList<DispQueue> dispQueueList);

        void DeleteAllQueue();

        /// <summary>
        /// This is void, so any result must be reported through the passed queue object.
        /// </summary>
        void FindQueueFlag(DispQueue queue);
    }

    #endregion

    #region Recipe

    /// <summary>
    /// 配方数据接口
    /// </summary>
    public interface IRecipeRepository
    {
        /// <summary>
        /// 配方查询
        /// </summary>
        /// <param name="code">条码</param>
        /// <param name="version">版本号</param>
        IEnumerable<Recipe> FindByPrimaryKey(string code, int version);

        /// <summary>
        /// 新增配方
        /// </summary>
        /// <param name="recipe">配方对象</param>
        void Add(Recipe recipe);

        /// <summary>
        /// 更新配方
        /// </summary>
        /// <param name="recipe">配方对象</param>
        void Save(Recipe recipe);

        /// <summary>
        /// 删除配方
        /// </summary>
        /// <param name="recipe">配方对象</param>
        void Delete(Recipe recipe);
    }

    /// <summary>
    /// 配方明细数据接口
    /// </summary>
    public interface IRecipeDetRepository
    {
        /// <summary>
        /// 配方明细查询
        /// </summary>
        /// <param name="code">条码</param>
        /// <param name="version">版本号</param>
        IEnumerable<RecipeDet> FindByPrimaryKey(string code, int version);

        /// <summary>
        /// 新增配方明细
        /// </summary>
        /// <param name="recipeDet">配方对象</param>
        void Add(RecipeDet recipeDet);

        /// <summary>
        /// 更新配方明细
        /// </summary>
        /// <param name="recipeDet">配方对象</param>
        void Save(RecipeDet recipeDet);

        /// <summary>
        /// 删除配方明细
        /// </summary>
        /// <param name="recipeDet">配方对象</param>
        void Delete(RecipeDet recipeDet);

        /// <summary>
        /// 删除配方明细
        /// </summary>
        void Delete(string code, int version);
    }

    /// <summary>
    /// 客户配方数据接口
    /// </summary>
    public interface ICustomerDataRepository
    {
        /// <summary>
        /// 查询全部
        /// </summary>
        /// <returns>配方集合</returns>
        IEnumerable<Recipe> GetAll();
    }

    #endregion

    #region Product

    /// <summary>
    /// 产品数据操作接口
    /// </summary>
    public interface IProductRepository
    {
        /// <summary>
        /// 获取所有产品
        /// </summary>
        /// <returns>产品集合</returns>
        IEnumerable<Product> GetAll();
    }

    /// <summary>
    /// 液路数据操作接口
    /// </summary>
    public interface ISolutionRepository
    {
        /// <summary>
        /// 查询所有液路
        /// </summary>
        /// <returns>液路集合</returns>
        IEnumerable<Solution> GetAll();

        /// <summary>
        /// 根据产品代码查询液路
        /// </summary>
        /// <param name="productCode">产品代码</param>
        /// <returns>液路集合</returns>
        IEnumerable<Solution> FindByProductCode(string productCode);

        /// <summary>
        /// 根据阀位号查询液路
        /// </summary>
        /// <param name="position">阀位</param>
        /// <returns>液路集合</returns>
        IEnumerable<Solution> FindByPosition(int position);

        /// <summary>
        /// 加载到缓存
        /// </summary>
        void LoadToCache();
    }

    #endregion

    #region Import

    /// <summary>
    /// The values are tolerance and accuracy per valve, read from the machine-specific database.
    /// </summary>
    public interface ITolernAccurRepository
    {
        /// <summary>
        /// 获取所有
        /// </summary>
        IEnumerable<TolernAccur> GetAll();

        /// <summary>
        /// 根据阀获取
        /// </summary>
        IEnumerable<TolernAccur> FindByValve(int valveNo);
    }

    #endregion

    #region Parameter

    /// <summary>
    /// This returns the minimum dispense weight used for recipes.
    /// </summary>
    public interface IParameterRepository
    {
        double GetRecipeMinDispWt();
    }

    #endregion
}
