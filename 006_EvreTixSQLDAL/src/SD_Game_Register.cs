/*
 * Reads and writes game registration rows in ZL_Game_Register with inline SQL through PlugHelper,
 * each interface member implemented explicitly. Writes build their own named parameters and return
 * PlugHelper's bool. Reads return a DataTable, or, for a single id, an M_Game_Register mapped by
 * GetInfoFromReader. GetParameters mirrors the six columns in the order the reader maps them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
   public class SD_Game_Register:ID_Game_Register
    {
        #region 参数解析
        /// <summary>
        /// One parameter per model field, RegisterId first; values are assigned by index below, so
        /// the two lists must stay in step.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Register register)
        {
            SqlParameter[] Param ={ 
                                  new SqlParameter("@RegisterId",SqlDbType.Int), 
                                  new SqlParameter("@SID",SqlDbType.Int), 
                                  new SqlParameter("@GID" ,SqlDbType.Int), 
                                  new SqlParameter("@UID",SqlDbType.Int), 
                                  new SqlParameter("@RegisterIP" ,SqlDbType.NVarChar), 
                                  new SqlParameter("@RegisterTime" ,SqlDbType.DateTime)
                                       };
            Param[0].Value = register.RegisterId;
            Param[1].Value = register.SID;
            Param[2].Value = register.GID;
            Param[3].Value = register.UID;
            Param[4].Value = register.RegisterIP;
            Param[5].Value = register.RegisterTime;


            return Param;
        }
        private static M_Game_Register GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Register register = new M_Game_Register();
            // Numeric columns go through DataConverter.CLng and RegisterTime through
            // DataConverter.CDate; RegisterIP uses ToString, which gives an empty string for
            // DBNull.
            register.RegisterId = DataConverter.CLng(rdr["RegisterId"]);
            register.SID = DataConverter.CLng(rdr["SID"]);
            register.GID = DataConverter.CLng(rdr["GID"]);
            register.UID = DataConverter.CLng(rdr["UID"]);
            register.RegisterIP = rdr["RegisterIP"].ToString();
            register.RegisterTime =DataConverter.CDate(rdr["RegisterTime"]);

            // Closing here leaves the caller's using block to dispose a reader that is already
            // closed.
            rdr.Close();
            rdr.Dispose();
            return register;
        }
        #endregion
        #region 接口实现
        #region 添加游戏注册

        bool ID_Game_Register.AddGameRegister(M_Game_Register register)
        {
            // RegisterId is not in the column list, so only the five supplied fields are written
            // and no id is returned, only a bool.
            string strSql = "insert into ZL_Game_Register(SID,GID,UID,RegisterIP,RegisterTime) values(@SID,@GID,@UID,@RegisterIP,@RegisterTime)";
            SqlParameter str = new SqlParameter("@SID", SqlDbType.Int);
            str.Value = register.SID;
            SqlParameter str1 = new SqlParameter("@GID", SqlDbType.Int);
            str1.Value = register.GID;
            SqlParameter str2 = new SqlParameter("@UID", SqlDbType.Int);
            str2.Value = register.UID;
            SqlParameter str3 = new SqlParameter("@RegisterIP", SqlDbType.NVarChar);
            str3.Value = register.RegisterIP;
            SqlParameter str4 = new SqlParameter("@RegisterTime", SqlDbType.DateTime);
            str4.Value = register.RegisterTime;
            SqlParameter[] parameters = {str,str1,str2,str3,str4};
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        #endregion
        #region 修改游戏注册

        bool ID_Game_Register.UpdateGameRegister(M_Game_Register register)
        {
            // Sets SID, GID, RegisterIP and RegisterTime on the row whose RegisterId matches; UID
            // is not among the assigned columns, so the stored UID stays as it was.
            string strSql = "update ZL_Game_Register set SID=@SID,GID=@GID,RegisterIP=@RegisterIP,RegisterTime=@RegisterTime where RegisterId=@RegisterId";
            SqlParameter str = new SqlParameter("@SID", SqlDbType.Int);
            str.Value = register.SID;
            SqlParameter str1 = new SqlParameter("@GID", SqlDbType.Int);
            str1.Value = register.GID;
            SqlParameter str2 = new SqlParameter("@UID", SqlDbType.Int);
            str2.Value = register.UID;
            SqlParameter str3 = new SqlParameter("@RegisterIP", SqlDbType.NVarChar);
            str3.Value = register.RegisterIP;
            SqlParameter str4 = new SqlParameter("@RegisterTime", SqlDbType.DateTime);
            str4.Value = register.RegisterTime;
            SqlParameter str5 = new SqlParameter("@RegisterId", SqlDbType.Int);
            str5.Value = register.RegisterId;
            SqlParameter[] parameters = {str,str1,str2,str3,str4,str5};
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        #endregion
        #region 删除游戏注册

        bool ID_Game_Register.delGameRegister(int id)
        {
            // Deletes by RegisterId, bound as a 4-byte int under the name @ID.
            string strSql = "delete from ZL_Game_Register where RegisterId=@ID";
            SqlParameter ID = new SqlParameter("@ID", SqlDbType.Int, 4);
            ID.Value = id;
            SqlParameter[] parameters = {ID};
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        #endregion
        #region 查询所有游戏注册

        DataTable ID_Game_Register.GameRegisterAll()
        {
            // Returns every column of every row with no filter or ordering, so row order is
            // whatever the database yields.
            string strSql = "select * from ZL_Game_Register";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
        #endregion
        #region 通过ID查询游戏注册

        M_Game_Register ID_Game_Register.GetRegisterById(int id)
        {
            // id is an int, so the concatenated text holds only its digits and sign.
            string strSql = "select * from ZL_Game_Register where RegisterID=" + id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql))
            {
                // Only the first match is mapped; with none an empty M_Game_Register is returned
                // instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Game_Register();
                }

            }
        }

        DataTable ID_Game_Register.GameRegisterByID(int gid)
        {
            // Filters on GID rather than RegisterId, so it can return any number of rows.
            string strSql = "select * from ZL_Game_Register where GID=@GID";
            SqlParameter str = new SqlParameter("@GID", SqlDbType.Int, 4);
            str.Value = gid;
            SqlParameter[] parameters = {str};
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        #endregion

        #endregion


    }
}
