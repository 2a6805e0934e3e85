/*
 * Maps ZL_Questions_Type rows, each just an id and a name, to M_Questions_Type models. Every read
 * builds a SQL string and passes it to GetTypeBySql, which runs it as a DataSet and turns each row
 * into a model. The writes use SqlParameters instead.
 */
using System;
using System.Collections.Generic;
using EvreTix.Model;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Questions_Type:EvreTix.IDAL.ID_Questions_Type
    {
        #region 获取
        public EvreTix.Model.M_Questions_Type GetSelectById(int typeId)
        {
            // typeId is an int, so concatenating it can only add digits and an optional minus sign
            // to the SQL.
            string trueSql = "SELECT [t_id],[t_name] FROM [ZL_Questions_Type] WHERE [t_id]=" + typeId;
            List<M_Questions_Type> li = GetTypeBySql(trueSql);
            // GetTypeBySql returns a list on both of its branches, so the case that matters here
            // is an empty list, which gives a new, empty model.
            if (li != null && li.Count > 0)
            {
                return li[0];
            }
            else
            {
                return new M_Questions_Type();
            }
        }

        public EvreTix.Model.M_Questions_Type GetSelectByName(string name)
        {
            // A null name becomes an empty string, and each single quote is doubled inside the
            // literal; for example, O'Neil becomes 'O''Neil'.
            string trueSql = "SELECT [t_id],[t_name] FROM [ZL_Questions_Type] WHERE [t_name]='" + (name ?? "").Replace("'", "''") + "'";
            List<M_Questions_Type> li = GetTypeBySql(trueSql);
            if (li != null && li.Count > 0)
            {
                return li[0];
            }
            else
            {
                return new M_Questions_Type();
            }
        }


        public List<EvreTix.Model.M_Questions_Type> SelectAll()
        {
            string trueSql = "SELECT [t_id],[t_name] FROM [ZL_Questions_Type]";
            return GetTypeBySql(trueSql);
        }
        #endregion
        #region 添加与更新
       public int GetAdd(EvreTix.Model.M_Questions_Type mqt)
        {
            // SELECT @@IDENTITY returns the id just generated, and ObjectToInt32 converts it into
            // the returned int.
            string trueSql = "INSERT INTO [ZL_Questions_Type]([t_name]) VALUES(@t_Name);SELECT @@IDENTITY";
            SqlParameter[] parasms ={new SqlParameter("@t_Name",mqt.T_Name)                                };

           return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, trueSql, parasms));
        }

       public bool GetUpdate(EvreTix.Model.M_Questions_Type mqt)
       {
           string trueSql = "UPDATE [ZL_Questions_Type] SET [t_name]=@t_Name WHERE [t_id]=@t_id";
           SqlParameter[] parasms ={new SqlParameter("@t_Name",mqt.T_Name),
                                   new SqlParameter("@t_id",mqt.T_Id)
        };
           return SqlHelper.ExecuteSql(trueSql, parasms);
       }
       #endregion
        #region 删除与批量删除
       public bool GetDelete(int tid)
       {
           string trueSql="DELETE FROM [ZL_Questions_Type] WHERE [t_id]=@t_id";
           SqlParameter[] parasms ={new SqlParameter("@t_id",tid)};
           return SqlHelper.ExecuteSql(trueSql, parasms);
       }
       #endregion

        #region Private Function
       private List<Model.M_Questions_Type> GetTypeBySql(string sql)
       {
           DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text, sql);
           // The column is read as "T_ID" while the query names it t_id. DataRow lookups ignore
           // case unless the table is set to be case-sensitive, so both refer to the same column.
           if (ds != null && ds.Tables[0].Rows.Count > 0)
           {
               List<Model.M_Questions_Type> li = new List<Model.M_Questions_Type>();
               Model.M_Questions_Type mqt;
               foreach (DataRow dr in ds.Tables[0].Rows)
               {
                   mqt = new Model.M_Questions_Type();
                   mqt.T_Id = DataConverter.CLng(dr["T_ID"]);
                   mqt.T_Name = dr["t_name"].ToString();
                   li.Add(mqt);
               }

               return li;
           }
           else
           {
               return new List<Model.M_Questions_Type>();
           }
       }

        #endregion
    }
}
