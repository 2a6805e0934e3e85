/*
 * Maps rows of the ZL_Passenger table to M_Passenger objects and back through SqlHelper, covering
 * insert, update, delete and several lookups. Insert and update bind the same parameter names from
 * the shared GetParameter. Every read fills a DataTable and hands it to GetListByDataTable.
 * Single-row lookups then take the first item, or an empty M_Passenger instead of null. The class
 * keeps no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Passenger : ID_Passenger
    {
        #region 增删改查
        /// <summary>
        /// 插入航班乘客信息表,返回主键
        /// </summary>
        public int GetInsert(M_Passenger pass)
        {
            // The trailing SELECT @@IDENTITY runs in the same batch, so ExecuteScalar returns the
            // identity just generated for the new row, and ObjectToInt32 turns it into the
            // returned key.
            String strSql = "INSERT INTO ZL_Passenger(Name,Name_EN,Nation,CreID,Insurance,Sex,BirthDay,Mobile,ticType,flyerCart,UserID,isConst,OrderNO)VALUES (@Name,@Name_EN,@Nation,@CreID,@Insurance,@Sex,@BirthDay,@Mobile,@ticType,@flyerCart,@UserID,@isConst,@OrderNO);SELECT @@IDENTITY;";
            SqlParameter[] param = GetParameter(pass);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param));
        }

        /// <summary>
        /// 根据主键修改航班乘客信息
        /// </summary>
        public bool GetUpdate(M_Passenger pass)
        {
            // Every column is overwritten from the object, so fields left unset on pass are
            // written as whatever GetParameter binds for them; the row is chosen by pass.Id
            // through @id.
            String strSql = "Update ZL_Passenger SET Name=@Name,Name_EN=@Name_EN,Nation=@Nation,CreID=@CreID,Insurance=@Insurance,Sex=@Sex,BirthDay=@BirthDay,Mobile=@Mobile,ticType=@ticType,flyerCart=@flyerCart,UserID=@UserID,isConst=@isConst,OrderNO=@OrderNO WHERE id=@id";
            SqlParameter[] param = GetParameter(pass);
            return SqlHelper.ExecuteSql(strSql, param);
        }


        /// <summary>
        /// 根据主键删除航班乘客信息
        /// </summary>
        public bool GetDelete(int id)
        {
            String strSql = "DELETE FROM ZL_Passenger WHERE id=" + id;
            return SqlHelper.ExecuteSql(strSql);
        }

        /// <summary>
        /// 根据主键查看航班乘客信息
        /// </summary>
        public M_Passenger GetSelectById(int id)
        {
            String strSql = "SELECT * FROM ZL_Passenger WHERE id=" + id;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);
            List<M_Passenger> list = GetListByDataTable(dt);
            // A missing id yields a fresh M_Passenger rather than null, so a miss is not signalled
            // by a null result.
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return new M_Passenger();
            }
        }

        /// <summary>
        /// 查询所有航班乘客信息
        /// </summary>
        public List<M_Passenger> GetSelectAll()
        {
            String strSql = "SELECT * FROM ZL_Passenger";
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);
            return GetListByDataTable(dt);
        }


        /// <summary>
        /// 根据ＵＳＥＲＩＤ查找改用户的同行人
        /// </summary>
        public List<M_Passenger> GetSelectByUserID(int userId)
        {
            // Only rows with isConst=1 are returned, so passengers of the same user stored with
            // another isConst value are left out.
            String strSql = "SELECT * FROM ZL_Passenger WHERE isConst=1 AND userID=" + userId;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);
            return GetListByDataTable(dt);
        }

        public M_Passenger GetSelectByName(int userId, String name, int type)
        {
            // Type 1 matches the Name column and type 2 matches Name_EN, both through the same
            // @Name parameter; any other type leaves the command text empty.
            String strSql = "";
            if (type == 1)
            {
                strSql = "SELECT * FROM ZL_Passenger WHERE Name=@Name AND userID=@UserID";
            }
            if (type == 2)
            {
                strSql = "SELECT * FROM ZL_Passenger WHERE Name_EN=@Name AND userID=@UserID";
            }
            // A null name is sent as an empty string so the parameter always carries a value.
            SqlParameter[] sp = new SqlParameter[]
            {
                new SqlParameter("@Name", name ?? ""),
                new SqlParameter("@UserID", userId)
            };
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql, sp);
            // Several rows can share one name and user; only the first row the query returns is
            // used.
            List<M_Passenger> list = GetListByDataTable(dt);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return new M_Passenger();
            }
        }

        public List<M_Passenger> GetSelectByOrderIDUserID(String panss)
        {
            // Drops one trailing comma, e.g. "12, 7,,abc," becomes "12, 7,,abc", which the loop
            // below splits into "12", " 7", "" and "abc".
            if (panss.Length > 0 && panss.Substring(panss.Length - 1) == ",") panss = panss.Substring(0, panss.Length - 1);
            List<string> ids = new List<string>();
            foreach (string part in panss.Split(','))
            {
                int pid;
                // Only parts that parse as int are kept, trimmed and rewritten by ToString, so the
                // example above yields "12" and "7" and the query id in(12,7).
                if (int.TryParse(part.Trim(), out pid)) ids.Add(pid.ToString());
            }
            // With no valid ids the database is not queried and an empty list comes back, which
            // also avoids sending an empty IN () clause.
            if (ids.Count == 0) return new List<M_Passenger>();
            String strSql = "SELECT * FROM ZL_Passenger WHERE id in(" + string.Join(",", ids) + ")";
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);
            return GetListByDataTable(dt);
        }

        /// <summary>
        /// 将DataTable转成list
        /// </summary>
        private List<M_Passenger> GetListByDataTable(DataTable dt)
        {
            // A null or empty table produces an empty list, never null, so callers can return this
            // result directly.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Passenger> list = new List<M_Passenger>();

                foreach (DataRow dr in dt.Rows)
                {
                    M_Passenger pass = new M_Passenger();
                    // Numeric columns go through DataConverter.CLng and text columns through
                    // ToString, so a DBNull text value becomes an empty string.
                    pass.Id = DataConverter.CLng(dr["id"]);
                    pass.Nation = dr["Nation"].ToString();
                    pass.Name = dr["Name"].ToString();
                    pass.Name_EN = dr["Name_EN"].ToString();
                    pass.Mobile = dr["Mobile"].ToString();
                    pass.IsConst = DataConverter.CLng(dr["isConst"]);
                    pass.Insurance = DataConverter.CLng(dr["Insurance"]);
                    pass.BirthDay = dr["BirthDay"].ToString();
                    pass.CreID = dr["CreID"].ToString();
                    pass.FlyerCart = dr["FlyerCart"].ToString();
                    pass.Sex = dr["Sex"].ToString();
                    pass.TicType = DataConverter.CLng(dr["TicType"]);
                    pass.UserID = DataConverter.CLng(dr["UserID"]);
                    pass.OrderNO = dr["OrderNO"].ToString();
                    list.Add(pass);
                }
                return list;
            }
            else
            {
                return new List<M_Passenger>();
            }
        }

        private SqlParameter[] GetParameter(M_Passenger pass)
        {
            // The same array serves GetInsert and GetUpdate; only the update's WHERE clause refers
            // to @id.
            SqlParameter[] param = new SqlParameter[]
        {
            new SqlParameter("@Name",pass.Name),
            new SqlParameter("@Name_EN",pass.Name_EN),
            new SqlParameter("@Nation",pass.Nation),
            new SqlParameter("@CreID",pass.CreID),
            new SqlParameter("@Insurance",pass.Insurance),
            new SqlParameter("@Sex",pass.Sex),
            new SqlParameter("@BirthDay",pass.BirthDay),
            new SqlParameter("@Mobile",pass.Mobile),
            new SqlParameter("@ticType",pass.TicType),
            new SqlParameter("@flyerCart",pass.FlyerCart),
            new SqlParameter("@UserID",pass.UserID),
            new SqlParameter("@isConst",pass.IsConst),
            new SqlParameter("@OrderNO",pass.OrderNO),
            new SqlParameter("@id",pass.Id)
        };
            return param;
        }

        #endregion

    }
}
