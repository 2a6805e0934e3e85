/*
 * Maps rows of ZL_Bull_Exp to and from M_Bull_Exp, running every statement through PlugHelper.
 * Each row has two integer columns and a level name, keyed by ID. Inserts and updates share the
 * parameters from GetParameters. Reads by ID and by LevelName share GetInfoFromReader, and
 * Select_All returns the raw table.
 */
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Bull_Exp : ID_Bull_Exp
    {
        public SD_Bull_Exp()
        {
        }
        public int GetInsert(M_Bull_Exp bullexp)
        {
            // ID is left out of the INSERT so the server generates it, and the trailing SELECT
            // @@IDENTITY returns that value for PlugHelper to convert to an int. The @ID parameter
            // is still sent but this statement never uses it.
            string sql = "INSERT INTO [dbo].[ZL_Bull_Exp] ([Levelnum],[ExpNum],[LevelName]) VALUES (@Levelnum,@ExpNum,@LevelName);select @@IDENTITY";
            SqlParameter[] param = GetParameters(bullexp);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, param));
        }
        public bool GetUpdate(M_Bull_Exp bullexp)
        {
            // @ID comes from bullexp.ID through GetParameters. A model loaded with GetSelect
            // therefore writes back to the same row, while an ID of no existing row changes
            // nothing.
            string strSql = "UPDATE [dbo].[ZL_Bull_Exp] SET [Levelnum] = @Levelnum,[ExpNum] = @ExpNum,[LevelName] = @LevelName WHERE [ID] = @ID";
            SqlParameter[] param = GetParameters(bullexp);
            return PlugHelper.ExecuteSql(strSql, param);
        }
        public bool DeleteByGroupID(int ID)
        {

            // Only the row whose ID matches is deleted; an ID with no row deletes nothing.
            string strSql = "DELETE FROM [dbo].[ZL_Bull_Exp] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@ID", SqlDbType.Int,4)			};
            param[0].Value = ID;
            return PlugHelper.ExecuteSql(strSql, param);

        }
        public M_Bull_Exp GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[Levelnum],[ExpNum],[LevelName] FROM [dbo].[ZL_Bull_Exp] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@ID", SqlDbType.Int,4)			};
            param[0].Value = ID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                // An unknown ID returns a default M_Bull_Exp, never null.
                if (rdr.Read())
                {
                    return (GetInfoFromReader(rdr));
                }
                else
                {
                    return new M_Bull_Exp();
                }
            }
        }
        public M_Bull_Exp GetSelectbyLevelName(string LevelName)
        {
            // This is an exact match on LevelName. The parameter is declared as NVarChar of size
            // 255, so a longer name is cut to 255 characters before the comparison.
            string strSql = "SELECT [ID],[Levelnum],[ExpNum],[LevelName] FROM [dbo].[ZL_Bull_Exp] WHERE [LevelName] = @LevelName";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@LevelName", SqlDbType.NVarChar,255)			};
            param[0].Value = LevelName;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                // Only the first matching row is used. If several rows share a level name, the
                // query has no ORDER BY, so which one comes back is not fixed.
                if (rdr.Read())
                {
                    return (GetInfoFromReader(rdr));
                }
                else
                {
                    // An unknown name also yields a default model, so absence shows only in its
                    // field values, such as an ID of zero.
                    return new M_Bull_Exp();
                }
            }
        }
        public DataTable Select_All()
        {
            string strSql = "SELECT [ID],[Levelnum],[ExpNum],[LevelName] FROM [dbo].[ZL_Bull_Exp]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        private static SqlParameter[] GetParameters(M_Bull_Exp Bull_Expinfo)
        {
            // The order here must match the index assignments below. A new column needs both an
            // entry here and its own Value line.
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Levelnum", SqlDbType.Int,4),
					new SqlParameter("@ExpNum", SqlDbType.Int,4),
					new SqlParameter("@LevelName", SqlDbType.NVarChar,255)			};
            param[0].Value = Bull_Expinfo.ID;
            param[1].Value = Bull_Expinfo.Levelnum;
            param[2].Value = Bull_Expinfo.ExpNum;
            param[3].Value = Bull_Expinfo.LevelName;
            return param;
        }
        private static M_Bull_Exp GetInfoFromReader(SqlDataReader rdr)
        {
            M_Bull_Exp model = new M_Bull_Exp();
            // Integer columns pass through their string form into DataConverter.CLng. LevelName is
            // kept as its string form, so a database NULL becomes an empty string.
            model.ID = DataConverter.CLng(rdr["ID"].ToString());
            model.Levelnum = DataConverter.CLng(rdr["Levelnum"].ToString());
            model.ExpNum = DataConverter.CLng(rdr["ExpNum"].ToString());
            model.LevelName = rdr["LevelName"].ToString();
            // The reader is closed here, inside the caller's using block, so nothing further can
            // be read from it after this call.
            rdr.Close();
            rdr.Dispose();
            return model;
        }
        private static M_Bull_Exp GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Bull_Exp model = new M_Bull_Exp();
            // An empty table gives a default model; only Rows[0] is read.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                model.Levelnum = DataConverter.CLng(Rowsinfo.Rows[0]["Levelnum"].ToString());
                model.ExpNum = DataConverter.CLng(Rowsinfo.Rows[0]["ExpNum"].ToString());
                model.LevelName = Rowsinfo.Rows[0]["LevelName"].ToString();
            }
            return model;
        }
    }
}
