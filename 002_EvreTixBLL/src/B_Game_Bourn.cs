using System.Data;
using System.Web;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Bourn
    /// </summary>
    public class B_Game_Bourn
    {

        /// <summary>
        /// Not static, unlike the other classes: each B_Game_Bourn builds its own data-access
        /// instance through the factory when it is constructed.
        /// </summary>
        private readonly EvreTix.IDAL.ID_Game_Bourn dal = EvreTix.DALFactory.IDal.CreateBourn();
        public B_Game_Bourn()
        { }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="bourn">M_Game_Bourn 的实体对象</param>
        /// <returns></returns>
        public bool AddBourn(EvreTix.Model.M_Game_Bourn bourn)
        {
            return dal.AddBourn(bourn);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">要删除的数据the Id</param>
        /// <returns></returns>
        public bool DeleteBourn(int id)
        {
            return dal.DeleteBourn(id);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="bourn">M_Game_Bourn 的对象</param>
        /// <returns></returns>
        public bool UpdateBourn(EvreTix.Model.M_Game_Bourn bourn)
        {
            return dal.UpdateBourn(bourn);
        }

        /// <summary>
        /// 查询所有数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetBournAll()
        {
            return dal.GetBournAll();
        }
        /// <summary>
        /// 通过ID来查询数据
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns></returns>
        public EvreTix.Model.M_Game_Bourn GetBournById(int id)
        {
            return dal.GetBournById(id);
        }

    }
}
