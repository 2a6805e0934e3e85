/*
 * Stores and reads medal rows in ZL_Game_Medal through PlugHelper, and also lists distinct UIDs
 * from ZL_Game_GHUser. Every operation is an explicit implementation of ID_Game_Medal, so callers
 * reach them only through a reference of that interface type. Add and update use the parameters
 * from GetParameters. Delete and lookup by ID put the int straight into the SQL text, and GetMedal
 * builds its whole statement from caller strings.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;



namespace EvreTix.SQLDAL
{
   public class SD_Game_Medal : EvreTix.IDAL.ID_Game_Medal
   {
       //设参
       private static SqlParameter[] GetParameters(EvreTix.Model.M_Game_Medal dal)
       {
           SqlParameter[] parm;
           // Indexes 0 MedalId, 1 MedaUrlPic and 2 MedalName are assumed by the assignments below.
           parm = new SqlParameter[] { 
           new SqlParameter("@MedalId",SqlDbType.Int),
           new SqlParameter("@MedaUrlPic",SqlDbType.NVarChar),
           new SqlParameter("@MedalName",SqlDbType.NVarChar)
           };
           parm[0].Value = dal.MedalId; 
           parm[1].Value = dal.MedaUrlPic;
           parm[2].Value = dal.MedalName;
           return parm;
       }
       //导出实体
       private static EvreTix.Model.M_Game_Medal GetInfoFromReader(SqlDataReader rdr)
       {
           EvreTix.Model.M_Game_Medal model = new EvreTix.Model.M_Game_Medal();
           // GHUserId is read by name, so the row must include that column. GetMedalById selects *
           // from ZL_Game_Medal to supply it.
           model.MedalId = DataConverter.CLng(rdr["MedalId"]);
           model.MedaUrlPic = rdr["MedaUrlPic"].ToString();
           model.MedalName = rdr["MedalName"].ToString();
           model.GHUserId = DataConverter.CLng(rdr["GHUserId"]);
           // The reader is closed here, ending it for the caller's using block as well.
           rdr.Close();
           rdr.Dispose();
           return model;
       }
       #region 勋章添加修改删除查询
       /// <summary>
       /// 添加勋章
       /// </summary>
       /// <param name="dal"></param>
       /// <returns></returns>
       bool ID_Game_Medal.AddMedal(M_Game_Medal dal)
       {
           // The INSERT does not reference @MedalId, so the model's MedalId is not stored.
           string sqlStr = "insert into ZL_Game_Medal(MedaUrlPic,MedalName) values(@MedaUrlPic,@MedalName)";
           SqlParameter[] parm = GetParameters(dal);
           // The bool from ExecuteSql is returned unchanged.
           return PlugHelper.ExecuteSql(sqlStr, parm);
       }

       /// <summary>
       /// 删除勋章
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       bool ID_Game_Medal.DeMedal(int id)
       {
           // id is an int, so the appended text is always a number.
           string sqlStr = "delete from  ZL_Game_Medal where MedalId=" + id;
           return PlugHelper.ExecuteSql(sqlStr);
       }

       /// <summary>
       /// 修改勋章
       /// </summary>
       /// <returns></returns>
       bool ID_Game_Medal.UpdateMedal(M_Game_Medal dal)
       {
           // Name and picture are overwritten on the row whose MedalId matches the model's.
           string sqlStr = "update ZL_Game_Medal set MedalName=@MedalName,MedaUrlPic=@MedaUrlPic where MedalId=@MedalId";
           SqlParameter[] parm = GetParameters(dal);
           return PlugHelper.ExecuteSql(sqlStr, parm);
       }

       /// <summary>
       /// 查询所有勋章
       /// </summary>
       /// <returns></returns>
       DataTable ID_Game_Medal.GetMedalAll()
       {
           string sqlStr = "select * from ZL_Game_Medal";
          DataTable dt = PlugHelper.ExecuteTable(CommandType.Text, sqlStr);
           return dt;
       }
       /// <summary>
       /// 按勋章ID查询勋章
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       M_Game_Medal ID_Game_Medal.GetMedalById(int id)
       {
           string sqlStr = "select * from ZL_Game_Medal where MedalId=" + id;
           // No parameters are sent, because the id is already part of the text.
           using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr))
           {
               if (rdr.Read())
               {
                   return GetInfoFromReader(rdr);
               }
               // No matching medal gives a default model, not null.
               return new EvreTix.Model.M_Game_Medal();
           }
       }
       //获得所有用户
       DataTable ID_Game_Medal.GetMedalUID()
       {
           // One row is returned for each distinct UID in ZL_Game_GHUser.
           string sqlStr = "select DISTINCT  UID from ZL_Game_GHUser";
           DataTable dt = PlugHelper.ExecuteTable(CommandType.Text, sqlStr);
           return dt;
       }
       DataTable ID_Game_Medal.GetMedal(string select, string where, string order)
       {
           // select becomes the column list as written, so it must be non-empty. where and order
           // are added only when non-empty. For example, "MedalName", "MedalId>3" and "MedalId
           // desc" give "select MedalName from ZL_Game_Medal where MedalId>3 order by MedalId
           // desc".
           string sqlStr = "select " + select + " from ZL_Game_Medal ";
           if (!string.IsNullOrEmpty(where)) { sqlStr += "where " + where; }
           if (!string.IsNullOrEmpty(order)) { sqlStr += " order by " + order; }
           DataTable dt = PlugHelper.ExecuteTable(CommandType.Text, sqlStr);
           return dt;
       }
       #endregion
   }
}
