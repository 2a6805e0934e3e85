/*
 * Inserts, updates and deletes space dress records in ZL_Game_SpaceDress through explicit
 * ID_Game_SpaceDress members. GetParameter turns one M_Game_SpaceDress into eight typed parameters
 * that add and update share. Add and update report success when at least one row was affected,
 * while delete returns ExecuteSql's result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类。
    /// </summary>
    public class SD_Game_SpaceDress : EvreTix.IDAL.ID_Game_SpaceDress
    {
        /// <summary>
        /// Positions 0 to 7 must stay aligned with the index assignments below. Dmoney is sent as
        /// SQL money, and Datetime and ExTime as datetime.
        /// </summary>
        private SqlParameter[] GetParameter(M_Game_SpaceDress GamepaceDress)
        {
            SqlParameter[] para =
            {
                new SqlParameter("@Did",SqlDbType.Int,4),
                new SqlParameter("@Dname",SqlDbType.NVarChar,255),
                new SqlParameter("@DUserGroup",SqlDbType.Int,4),
                new SqlParameter("@DTemplate",SqlDbType.Int,4),
                new SqlParameter("@Dimg",SqlDbType.NVarChar,255),
                new SqlParameter("@Dmoney",SqlDbType.Money,8),
                new SqlParameter("@Datetime",SqlDbType.DateTime,8),
                new SqlParameter("@ExTime",SqlDbType.DateTime,8)
                
            };
            para[0].Value = GamepaceDress.Did;
            para[1].Value = GamepaceDress.Dname;
            para[2].Value = GamepaceDress.DUserGroup;
            para[3].Value = GamepaceDress.DTemplate;
            para[4].Value = GamepaceDress.Dimg;
            para[5].Value = GamepaceDress.Dmoney;
            para[6].Value = GamepaceDress.Datetime;
            para[7].Value = GamepaceDress.ExTime;
            return para;
        }

        #region ID_Game_SpaceDress 成员

        bool EvreTix.IDAL.ID_Game_SpaceDress.AddGameSpaceDress(M_Game_SpaceDress GameSpaceDress)
        {
            // Did is left out of the column list, so @Did is supplied but unused here.
            string str = "insert into ZL_Game_SpaceDress (Dname,DUserGroup,DTemplate,Dimg,Dmoney,Datetime,ExTime)values (@Dname,@DUserGroup,@DTemplate,@Dimg,@Dmoney,@Datetime,@ExTime)";
            SqlParameter[] parameters = GetParameter(GameSpaceDress);
            // Returns true only when the insert affected at least one row.
            return PlugHelper.ExecuteNonQuery(CommandType.Text, str, parameters) > 0;
        }

        bool EvreTix.IDAL.ID_Game_SpaceDress.UpdateGameSpaceDress(M_Game_SpaceDress GameSpaceDress)
        {
            // Rewrites the whole record whose Did matches the entity's Did.
            string str = "update ZL_Game_SpaceDress set Dname=@Dname,DUserGroup=@DUserGroup,DTemplate=@DTemplate,Dimg=@Dimg,Dmoney=@Dmoney,Datetime=@Datetime,ExTime=@ExTime where Did=@Did;";
            SqlParameter[] parameters = GetParameter(GameSpaceDress);
            return PlugHelper.ExecuteNonQuery(CommandType.Text, str, parameters) > 0;
        }

        bool EvreTix.IDAL.ID_Game_SpaceDress.DeleteGameSpaceDressByDid(int Did)
        {
            // Did is an int, so the appended text is its digits; for example, Did 12 gives "delete
            // from ZL_Game_SpaceDress where Did=12".
            string str = "delete from ZL_Game_SpaceDress where Did=" + Did;
            return PlugHelper.ExecuteSql(str);
        }
        #endregion
    }
}
