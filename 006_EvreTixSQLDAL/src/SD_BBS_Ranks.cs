/*
 * Reads and writes forum rank rows in the ZL_BBS_Ranks table, covering insert, update, delete by
 * RankID, single-row lookup, lookup by role and a full listing. Every query goes through
 * PlugHelper with typed SqlParameter arrays. Insert and update share GetParameters, which copies
 * the model's four fields into parameters. The single-row lookup maps the reader's current row
 * into a model through GetInfoFromReader.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Web;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类 SD_BBS_Ranks。
	/// </summary>
	public class SD_BBS_Ranks:ID_BBS_Ranks
	{
        public SD_BBS_Ranks()
		{}
        #region 基本操作
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_Ranks bbsranks)
		{
			// RankID is not in the column list, but the parameter array from GetParameters still
			// carries @RankID, which this statement does not reference.
			string sqlstring="INSERT INTO [dbo].[ZL_BBS_Ranks] ([RoleID],[RankName],[PostingCountMin]) VALUES (@RoleID,@RankName,@PostingCountMin)";
			SqlParameter[] parm = GetParameters(bbsranks);
              // The boolean from ExecuteSql is turned into 1 for success and 0 for failure, so
              // callers get a flag rather than a new identifier or a row count.
              if (PlugHelper.ExecuteSql(sqlstring, parm) == false)
              {
                  return 0;
              }
              else
              {
                  return 1;
              }
		}

		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool GetUpdate(EvreTix.Model.M_BBS_Ranks bbsranks)
		{
			// RankID only picks the row to change; RoleID, RankName and PostingCountMin are all
			// overwritten with the model's values.
			string sqlstring="UPDATE [dbo].[ZL_BBS_Ranks] SET [RoleID] = @RoleID,[RankName] = @RankName,[PostingCountMin] = @PostingCountMin WHERE [RankID] = @RankID";
			SqlParameter[] parm = GetParameters(bbsranks);
            return PlugHelper.ExecuteSql(sqlstring, parm);
		}

		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool DeleteByGroupID(int RankID)
		{
            // Despite the method name, the filter is on RankID, not on a group or role column.
            string sqlstring = "DELETE FROM [dbo].[ZL_BBS_Ranks] WHERE [RankID] = @RankID";
			SqlParameter[] parm =
			{
				new SqlParameter("@RankID",SqlDbType.Int,4)
			};
			parm[0].Value = RankID;
            return PlugHelper.ExecuteSql(sqlstring, parm);
		}

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EvreTix.Model.M_BBS_Ranks GetSelect( int RankID)
		{
			string sqlstring="SELECT [RankID],[RoleID],[RankName],[PostingCountMin] FROM [dbo].[ZL_BBS_Ranks] WHERE [RankID] = @RankID";
			SqlParameter[] parm =
			{
				new SqlParameter("@RankID",SqlDbType.Int,4)
			};
			parm[0].Value = RankID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(System.Data.CommandType.Text, sqlstring, parm))
			{
				// Only the first returned row is read; any further matches are ignored.
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					// When no row matches, an empty model comes back instead of null, so callers
					// have to inspect its fields to detect a miss.
					return new EvreTix.Model.M_BBS_Ranks();
				}
			};
		}
		#endregion
        public DataTable Select_RoleID(int RoleID)
        {
            // SELECT * returns every column of the table, unlike Select_All, which names its four
            // columns.
            string sqlstring = "SELECT * FROM ZL_BBS_Ranks where RoleID=@RoleID";
            SqlParameter[] parm =
{                new SqlParameter("@RoleID",SqlDbType.Int,4)            };
            parm[0].Value = RoleID;
            return PlugHelper.ExecuteTable(System.Data.CommandType.Text, sqlstring, parm);
        }

		/// <summary>
		/// 得到所有数据
		/// </summary>
		public DataTable Select_All()
		{
			string sqlstring="SELECT [RankID],[RoleID],[RankName],[PostingCountMin] FROM [dbo].[ZL_BBS_Ranks]";
            // No parameters are passed because the query has no filter.
            return PlugHelper.ExecuteTable(System.Data.CommandType.Text, sqlstring, null);
		}



        #region private
        /// <summary>
        /// Parameters are matched to the SQL by name, so their order only matters for the
        /// index-based value assignments below.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_BBS_Ranks BBS_Ranksinfo)
        {
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@RankID",SqlDbType.Int,4),
					new SqlParameter("@RoleID",SqlDbType.Int,4),
					new SqlParameter("@RankName",SqlDbType.NVarChar,255),
					new SqlParameter("@PostingCountMin",SqlDbType.Int,4)};

            parameters[0].Value = BBS_Ranksinfo.RankID;
            parameters[1].Value = BBS_Ranksinfo.RoleID;
            parameters[2].Value = BBS_Ranksinfo.RankName;
            parameters[3].Value = BBS_Ranksinfo.PostingCountMin;

            return parameters;
        }

        private static EvreTix.Model.M_BBS_Ranks GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_Ranks Rowsinfo = new M_BBS_Ranks();
		 	// Numeric columns are read as strings and converted with DataConverter.CLng rather
		 	// than read as typed values.
		 	Rowsinfo.RankID = EvreTix.Common.DataConverter.CLng(rdr["RankID"].ToString());
		 	Rowsinfo.RoleID = EvreTix.Common.DataConverter.CLng(rdr["RoleID"].ToString());
		 	Rowsinfo.RankName = rdr["RankName"].ToString();
		 	Rowsinfo.PostingCountMin = EvreTix.Common.DataConverter.CLng(rdr["PostingCountMin"].ToString());
		
		 
            // The reader is closed here, before the caller's using block disposes it again.
            rdr.Close();
            rdr.Dispose();
            return Rowsinfo;
        }

        private static EvreTix.Model.M_BBS_Ranks GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Ranks GetInfoFromDataTable = new M_BBS_Ranks();
            // With an empty table the default-constructed model is returned, and only the first
            // row is ever mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
             	GetInfoFromDataTable.RankID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["RankID"].ToString());
				GetInfoFromDataTable.RoleID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["RoleID"].ToString());
				GetInfoFromDataTable.RankName = Rowsinfo.Rows[0]["RankName"].ToString();
				GetInfoFromDataTable.PostingCountMin = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["PostingCountMin"].ToString());
            }
            return GetInfoFromDataTable;
        }
        #endregion
    }
}
