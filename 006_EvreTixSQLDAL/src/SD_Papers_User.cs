/*
 * Reads and writes the ZL_Papers_User table for M_Papers_User objects, implementing ID_Papers_User
 * through SqlHelper. The filtered and full selects both fill a DataSet and turn its first table
 * into a list through GetSelByDataset. Insert, update and delete bind their values as
 * SqlParameters. Lookups that find nothing return an empty object or an empty list rather than
 * null.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Papers_User:ID_Papers_User
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="mpu">实体用户卷组</param>
        /// <returns></returns>
        public M_Papers_User GetSelectByM_Pu(M_Papers_User mpu)
        {
            // WHERE 1=1 lets each optional filter be appended with a leading AND. Only set fields
            // filter: Id and P_type must be greater than zero, and strings must be non-empty. A
            // null mpu, or one with no set fields, returns the first row of the whole table. Text
            // values are embedded as literals with each single quote doubled, so O'Hara becomes
            // 'O''Hara'.
            string strsql = "SELECT [id],[p_name],[p_type],[p_User] FROM [ZL_Papers_User] WHERE 1=1";
            if (mpu != null)
            {
                if (mpu.Id > 0) { strsql += " AND [id]=" + mpu.Id + ""; }
                if (!string.IsNullOrEmpty(mpu.P_name)) { strsql += " AND [p_name]='" + mpu.P_name.Replace("'", "''") + "'"; }
                if (mpu.P_type >0) { strsql += " AND [p_type]=" + mpu.P_type + ""; }
                if (!string.IsNullOrEmpty(mpu.P_User)) { strsql += " AND [p_User]='" + mpu.P_User.Replace("'", "''") + "'"; }
            }
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text, strsql);
            List< M_Papers_User> list = GetSelByDataset(ds);
            // Only the first match is returned. With no match the caller gets a new, empty
            // M_Papers_User, never null.
            if (list != null && list.Count>0)
                return list[0];
            else
                return new M_Papers_User();
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public List<M_Papers_User> GetSelect_All()
        {
            string strsql = "SELECT [id],[p_name],[p_type],[p_User]" +
                                " FROM [ZL_Papers_User]";
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text, strsql);
            List<M_Papers_User> list = GetSelByDataset(ds);
            if (list != null && list.Count>0)
                return list;
            else
                return new List<M_Papers_User>();
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="mpu">实体用户卷组</param>
        /// <returns></returns>
        public int GetInsert(M_Papers_User mpu)
        {
            // SELECT @@IDENTITY after the insert returns the new row's identity value, which
            // SqlHelper.ObjectToInt32 converts to int.
            string strsql = "INSERT INTO [ZL_Papers_User]([p_name],[p_type],[p_User]) " +
                               "VALUES (@p_name,@p_type,@p_User);SELECT @@IDENTITY";
            SqlParameter[] prams = {
                                     new SqlParameter("@p_name",mpu.P_name),
                                     new SqlParameter("@p_type",mpu.P_type),
                                     new SqlParameter("@p_User",mpu.P_User)
                                  };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strsql, prams));
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="mpu">实体用户卷组</param>
        /// <returns></returns>
        public bool GetUpdate(M_Papers_User mpu)
        {
            string strsql = "UPDATE  [ZL_Papers_User] SET [p_name]=@p_name,[p_type]=@p_type,[p_User]=@p_User WHERE id=@Id";
            // These SqlParameter constructors infer the SQL type from each value's .NET type, so
            // no sizes are set. @Id picks the row to change.
            SqlParameter[] prams = {
                                     new SqlParameter("@p_name",mpu.P_name),
                                     new SqlParameter("@p_type",mpu.P_type),
                                      new SqlParameter("@p_User",mpu.P_User),
                                      new SqlParameter("@Id",mpu.Id)
                                  };
            return SqlHelper.ExecuteSql(strsql, prams);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">要删除的id</param>
        /// <returns></returns>
        public bool GetDelete(int id)
        {
            string strsql = "DELETE FROM [ZL_Papers_User] WHERE id=@Id";
            SqlParameter[] prams = {
                                     new SqlParameter("@Id",id)
                                  };
            return SqlHelper.ExecuteSql(strsql, prams);
        }



        #region 其他
        /// <summary>
        /// 将DataSet转为List
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>List<用户卷组></returns>
        private List<M_Papers_User> GetSelByDataset(DataSet ds)
        {
            // An empty result yields an empty list. Column "Id" is looked up even though the query
            // selects [id]. A DataRow lookup falls back to a case-insensitive match, so this still
            // resolves.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                List<M_Papers_User> l_Pu = new List<M_Papers_User>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    M_Papers_User mpu = new M_Papers_User();
                    mpu.Id = EvreTix.Common.DataConverter.CLng(dr["Id"]);
                    mpu.P_name = dr["p_name"].ToString();
                    mpu.P_type = EvreTix.Common.DataConverter.CLng(dr["p_type"]);
                    mpu.P_User = dr["p_User"].ToString();
                    l_Pu.Add(mpu);
                }
                return l_Pu;
               
            }
            else
                return new List<M_Papers_User>();
        }
        #endregion
    }
}
