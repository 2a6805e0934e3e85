/*
 * Writes and reads rows of GM_Game_Area holding aID and gID, keyed by ID, using parameterised SQL
 * text through SqlHelper. The three write methods return void, so any result from
 * SqlHelper.ExecuteSql is dropped and callers get no success flag. The parameterless search
 * returns the whole GM_Game_Area table, while the ID search reads zltv_GameArea.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    public class SD_GameToArea:ID_GameToArea
    {
        /// <summary>
        /// No ID is sent, and the new row's ID is not reported back to the caller.
        /// </summary>
        public void addGameToArea(EvreTix.Model.M_GameToArea m_GameToArea)
        {
            //语句
            string sqlStr = "INSERT INTO GM_Game_Area (aID,gID) values (@aID,@gID)";
            //参数
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@aID",SqlDbType.Int),
                new SqlParameter("@gID",SqlDbType.Int)
            };
            //赋值
            sqlParams[0].Value = m_GameToArea.aID;
            sqlParams[1].Value = m_GameToArea.gID;

            //执行
            SqlHelper.ExecuteSql(sqlStr, sqlParams);
        }
    
        /// <summary>
        /// Both aID and gID are overwritten on the row whose ID matches. An ID that matches no row
        /// changes nothing, and the caller is not told.
        /// </summary>
        public void updateGameToArea(EvreTix.Model.M_GameToArea m_GameToArea)
        {
            //语句
            string sqlStr = "update GM_Game_Area set aID=@aID,gID=@gID where ID=@ID";
            //参数
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@aID",SqlDbType.Int),
                new SqlParameter("@gID",SqlDbType.Int),
                new SqlParameter("@ID",SqlDbType.Int)
            };
            //赋值
            sqlParams[0].Value = m_GameToArea.aID;
            sqlParams[1].Value = m_GameToArea.gID;
            // ID is used only in the WHERE clause to pick the row.
            sqlParams[2].Value = m_GameToArea.ID;

            //执行
            SqlHelper.ExecuteSql(sqlStr, sqlParams);
        }

        /// <summary>
        /// Removes the row with this ID. A missing ID affects no rows and raises nothing here.
        /// </summary>
        public void delGameToArea(int ID)
        {
            //语句
            string sqlStr = "delete from GM_Game_Area where ID=@ID";
            //参数
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@ID",SqlDbType.Int)
            };
            //赋值
            sqlParams[0].Value = ID;

            //执行
            SqlHelper.ExecuteSql(sqlStr, sqlParams);
        }

        /// <summary>
        /// Returns every row and column of GM_Game_Area.
        /// </summary>
        public DataTable searchGameToArea()
        {
            //存
            DataTable dt = new DataTable();

            //语句
            string sqlStr = "select * from GM_Game_Area";

            //执行
            dt = SqlHelper.ExecuteTable(CommandType.Text, sqlStr);

            return dt;
        }

        /// <summary>
        /// This overload queries zltv_GameArea, not GM_Game_Area, and returns the matching rows as
        /// a table, empty when none match.
        /// </summary>
        public DataTable searchGameToArea(int ID)
        {
            //语句
            string sqlStr = "select * from zltv_GameArea where ID=@ID";
            //参数
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@ID",SqlDbType.Int)
            };
            //赋值
            sqlParams[0].Value = ID;

            //执行
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, sqlParams);
        }
    }
}
