/*
 * Maps the ZL_3DMusic table to M_DMusic objects: insert returning the new identity, update and
 * delete by id, a single-row read, and DataTable lists of either all rows or only rows with IsTrue
 * = 1. Insert and update take their values from one five-entry array built by GetParameters.
 * GetSelect passes an already advanced reader to GetInfoFromReader, which maps it and closes it.
 * Each method runs its own text SQL through SqlHelper, with no state shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_DMusic : ID_DMusic
    {
        /// <summary>
        /// 表述:添加一条3D音乐信息
        /// </summary>
        public int GetInsert(M_DMusic Dmusic)
        {
            // select @@IDENTITY returns the id SQL Server generated for this insert in the
            // session, and that id becomes the method's result.
            string strSql = "INSERT INTO [dbo].[ZL_3DMusic] ([MusicName],[MusicUrl],[IsTrue],[AddTime]) VALUES (@MusicName,@MusicUrl,@IsTrue,@AddTime);select @@IDENTITY";
            // The array includes @id, which the INSERT never uses, so any id on the model is
            // ignored here.
            SqlParameter[] Parameters = GetParameters(Dmusic);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, Parameters));
        }


        /// <summary>
        /// 表述:更新一条3D音乐信息
        /// </summary>
        public bool GetUpdate(M_DMusic Dmusic)
        {
            // All four data columns are replaced, including AddTime, so a caller that passes a
            // model without those values overwrites the stored ones; Dmusic.id selects the row.
            string strSql = "UPDATE [dbo].[ZL_3DMusic] SET [MusicName] = @MusicName,[MusicUrl] = @MusicUrl,[IsTrue] = @IsTrue,[AddTime] = @AddTime WHERE [id] = @id";
            SqlParameter[] Parameters = GetParameters(Dmusic);
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// 表述:删除该3D音乐信息
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            string strSql = "DELETE FROM [dbo].[ZL_3DMusic] WHERE [id] = @id";
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int,4)			};
            Parameters[0].Value = id;
            // Only the row whose id matches is removed.
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// 表述:读取一条3D音乐信息
        /// </summary>
        public M_DMusic GetSelect(int id)
        {
            string strSql = "SELECT [id],[MusicName],[MusicUrl],[IsTrue],[AddTime] FROM [dbo].[ZL_3DMusic] WHERE [id] = @id";
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int,4)			};
            Parameters[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, Parameters))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader, and the using block then
                    // disposes it again.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing id gives a new M_DMusic, not null, so callers detect "not found"
                    // from its fields.
                    return new M_DMusic();
                }
            }
        }

        /// <summary>
        /// 表述:显示所以数据
        /// </summary>
        public DataTable Select_All()
        {
            // With no ORDER BY, the row order is whatever SQL Server returns.
            string strSql = "SELECT [id],[MusicName],[MusicUrl],[IsTrue],[AddTime] FROM [dbo].[ZL_3DMusic]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 表述:SelectTrueMusic
        /// </summary>
        public DataTable SelectTrueMusic()
        {
            // Only rows whose IsTrue column equals 1 are returned; any other value, including
            // NULL, is excluded.
            string strSql = "SELECT [id],[MusicName],[MusicUrl],[IsTrue],[AddTime] FROM [dbo].[ZL_3DMusic] where IsTrue=1";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 表述:GetParameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_DMusic DMusicinfo)
        {
            // Values are assigned by index below, so these entries and the assignments must stay
            // in the same order.
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4),
				  new SqlParameter("@MusicName", SqlDbType.NVarChar, 255),
				  new SqlParameter("@MusicUrl", SqlDbType.NVarChar, 1000),
				  new SqlParameter("@IsTrue", SqlDbType.Int, 4),
				  new SqlParameter("@AddTime", SqlDbType.DateTime,8)			};
            Parameters[0].Value = DMusicinfo.id;
            Parameters[1].Value = DMusicinfo.MusicName;
            Parameters[2].Value = DMusicinfo.MusicUrl;
            Parameters[3].Value = DMusicinfo.IsTrue;
            Parameters[4].Value = DMusicinfo.AddTime;
            return Parameters;
        }

        /// <summary>
        /// 表述:GetInfoFromreader
        /// </summary>
        private static M_DMusic GetInfoFromReader(SqlDataReader rdr)
        {
            // The caller must already have advanced the reader to a row; DBNull columns become
            // empty strings through ToString before DataConverter converts them.
            M_DMusic uinfo = new M_DMusic();
            uinfo.id = DataConverter.CLng(rdr["id"].ToString());
            uinfo.MusicName = rdr["MusicName"].ToString();
            uinfo.MusicUrl = rdr["MusicUrl"].ToString();
            uinfo.IsTrue = DataConverter.CLng(rdr["IsTrue"].ToString());
            uinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            // The reader is closed here, so it cannot be read again after this returns.
            rdr.Close();
            rdr.Dispose();
            return uinfo;
        }

        /// <summary>
        /// 表述:GetInfoFromDataTable
        /// </summary>
        private static M_DMusic GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Only the first row is mapped; an empty table yields a new M_DMusic without data from
            // any row.
            M_DMusic uinfo = new M_DMusic();
            if (Rowsinfo.Rows.Count > 0)
            {
                uinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                uinfo.MusicName = Rowsinfo.Rows[0]["MusicName"].ToString();
                uinfo.MusicUrl = Rowsinfo.Rows[0]["MusicUrl"].ToString();
                uinfo.IsTrue = DataConverter.CLng(Rowsinfo.Rows[0]["IsTrue"].ToString());
                uinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
            }

            return uinfo;
        }
    }
}
