/*
 * Handles ZL_GuessGame records, mostly by calling named stored procedures through SqlHelper, with
 * one direct UPDATE for the finished flag. GetParameters builds one 16-entry parameter set that
 * insert, update and insert-or-update all send, so those procedures receive the same parameter
 * names. GetInfoFromReader and GetInfoFromDataTable do the reverse, mapping result columns back
 * into M_GuessGame. Delete_Where and Select_Where pass caller-written condition, column-list and
 * ordering text to procedures as string parameters. Single-row reads return an empty entity
 * instead of null when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// GuessGame 数据库处理类.
	/// </summary>
	public class SD_GuessGame : ID_GuessGame
	{
	    #region Public Construct
		/// <summary>
		/// 构造函数
		/// </summary>		
       public SD_GuessGame() { }
		#endregion

		#region Insert
		/// <summary>
		/// 添加操作
		/// </summary>
		/// <param name="guessGame">对应实体</param>
		/// <returns>新记录的ID</returns>
		public int GetInsert(M_GuessGame guessGame) 
		{
            // This is a stored-procedure name, not SQL text. Getprretrun receives it together with
            // the entity parameters.
            const string SQL_QUERY_INSERT = "PR_GuessGame_GetInsert";
			SqlParameter[] Parameters = GetParameters(guessGame);
	        // The output @ID is handed to Getprretrun separately from the array, which already
	        // carries an input @ID holding the entity's current ID. The method returns whatever
	        // Getprretrun gives back, converted by SqlHelper.ObjectToInt32.
	        SqlParameter returnParameter = new SqlParameter("@ID",SqlDbType.Int);
	        returnParameter.Direction=ParameterDirection.Output;
	        return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(SQL_QUERY_INSERT, Parameters,returnParameter));
		}
		#endregion

		#region Update
		/// <summary>
		/// 更新操作
		/// </summary>
		/// <param name="guessGame">对应实体</param>
		/// <returns>是否成功</returns>
		public bool GetUpdate(M_GuessGame guessGame)
		{
            const string SQL_QUERY_UPDATE = "PR_GuessGame_GetUpdate";
            SqlParameter[] Parameters = GetParameters(guessGame);
            // The bool is SqlHelper.ExecuteProc's result. All 16 fields are sent, so the procedure
            // receives the whole entity and not just the fields that changed.
            return SqlHelper.ExecuteProc(SQL_QUERY_UPDATE, Parameters);
		}
		
		/// <summary>
        /// 如果为编辑状态 则更新数据  为添加状态 则添加数据
        /// </summary>
        /// <param name="guessGame">GuessGame 实体</param>
	    public bool InsertUpdate(M_GuessGame guessGame)
	    {
            // No branching happens in C#. The same 16 parameters that GetUpdate sends go to
            // PR_GuessGame_InsertUpdate, and the choice between adding and editing is left to that
            // procedure.
            const string SQL_QUERY_UPDATEORINSERT = "PR_GuessGame_InsertUpdate";
            SqlParameter[] Parameters = GetParameters(guessGame);
            return SqlHelper.ExecuteProc(SQL_QUERY_UPDATEORINSERT, Parameters);
	    }
		#endregion

		#region Delete
		/// <summary>
		/// 删除操作
		/// </summary>
       	/// <param name="GuessGameID">ID</param>
		/// <returns>是否成功</returns>
		public bool GetDelete(int GuessGameID)
		{
            const string SQL_QUERY_DELETE = "PR_GuessGame_GetDelete";
			// The key is sent as @ID, the same name GetParameters uses for it.
			SqlParameter[] Parameters ={
				new SqlParameter("@ID", SqlDbType.Int,4)
		                              };		                              
		    Parameters[0].Value = GuessGameID;
            // flag holds ExecuteProc's result unchanged.
            bool flag = SqlHelper.ExecuteProc(SQL_QUERY_DELETE, Parameters);
            return flag;
		}
		 public bool Delete_Where(string strSQL)
        {
            const string SQL_QUERY_DELETEWHERE = "PR_GuessGame_Delete_Where";
            SqlParameter[] Parameters ={
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
					};		                              
            Parameters[0].Value=strSQL;                
            return SqlHelper.ExecuteProc(SQL_QUERY_DELETEWHERE,Parameters);
        }
		#endregion

		#region Select
		/// <summary>
		/// 获取数据
		/// </summary>
       	/// <param name="GuessGameID">ID</param>
		/// <returns>数据实体</returns>
        public M_GuessGame GetSelect(int GuessGameID)
        {
            const string SQL_QUERY_SELECT="PR_GuessGame_GetSelect";
            SqlParameter[] Parameters ={				
				new SqlParameter("@ID", SqlDbType.Int,4)
		                };
            Parameters[0].Value = GuessGameID;
            // SQL_QUERY_SELECT names a procedure, which is why CommandType.StoredProcedure is
            // passed here rather than Text.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, SQL_QUERY_SELECT, Parameters))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes the reader before the using block ends, so nothing
                    // may read from rdr after this call.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, a new empty M_GuessGame is returned, so callers must
                    // inspect a field such as ID rather than test for null.
                    return new M_GuessGame();
                }
            }
        }
		/// <summary>
		/// Passes three text fragments to PR_GuessGame_Select_Where: strSQL as the condition,
		/// strSelect as the column list and Orderby as the ordering. They are declared at 500, 500
		/// and 250 characters respectively.
		/// </summary>
		public DataTable Select_Where(string strSQL,string strSelect, string Orderby)
        {
            const string SQL_QUERY_SELECTWHERE = "PR_GuessGame_Select_Where";
            SqlParameter[] Parameters ={
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
					};		                              
            Parameters[0].Value=strSQL;
            Parameters[1].Value=strSelect;
            Parameters[2].Value=Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SQL_QUERY_SELECTWHERE, Parameters);
        }
		/// <summary>
		/// 获取数据
		/// </summary>
		/// <returns>包含数据的 System.Data.DataTable </returns>
		public DataTable Select_All() 
		{
            // Sends no parameters and returns every row the procedure yields as a DataTable.
            const string SQL_QUERY_SELECT = "PR_GuessGame_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SQL_QUERY_SELECT);
		}
		#endregion

        #region Extend
        //更新状态
        public int GetUpdateStatus(int GuessGameID, string isover)
        {
            // Unlike the rest of the class, this runs SQL text directly against ZL_GuessGame
            // instead of calling a procedure, and it changes only Isover. Its int comes from
            // SqlHelper.ExecuteNonQuery rather than the bool that the procedure calls return.
            const string SQL_QUERY = "UPDATE ZL_GuessGame SET Isover=@Isover WHERE ID=@GuessGameID";
            SqlParameter[] Parameters ={
				new SqlParameter("@Isover", SqlDbType.NVarChar,255),
				new SqlParameter("@GuessGameID",SqlDbType.Int,4)
		                              };
            Parameters[0].Value = isover;
            Parameters[1].Value = GuessGameID;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, SQL_QUERY, Parameters);
        }


        #endregion
		
		#region ParSeter
		private static SqlParameter[] GetParameters(M_GuessGame GuessGameinfo) 
        {		
		    SqlParameter[] Parameters = {
				new SqlParameter("@ID", SqlDbType.Int,4),
				new SqlParameter("@matchType", SqlDbType.NVarChar,50),
				new SqlParameter("@matchTime", SqlDbType.DateTime,8),
				new SqlParameter("@firstTeam", SqlDbType.NVarChar,255),
				new SqlParameter("@secondTeam", SqlDbType.NVarChar,255),
				new SqlParameter("@concedePoints", SqlDbType.NVarChar,255),
				new SqlParameter("@firstReturn", SqlDbType.NVarChar,255),
				new SqlParameter("@secondReturn", SqlDbType.NVarChar,255),
				new SqlParameter("@bsPoints", SqlDbType.NVarChar,255),
				new SqlParameter("@bigPReturn", SqlDbType.NVarChar,255),
				new SqlParameter("@sPReturn", SqlDbType.NVarChar,255),
				new SqlParameter("@IsOver", SqlDbType.NVarChar,255),
				new SqlParameter("@concedeResult", SqlDbType.NVarChar,255),
				new SqlParameter("@bsResult", SqlDbType.NVarChar,255),
				new SqlParameter("@score", SqlDbType.NVarChar,255),
				new SqlParameter("@OverTime", SqlDbType.DateTime,8)
                            };
		   Parameters[0].Value = GuessGameinfo.ID;
		   Parameters[1].Value = GuessGameinfo.matchType;
		   Parameters[2].Value = GuessGameinfo.matchTime;
		   Parameters[3].Value = GuessGameinfo.firstTeam;
		   Parameters[4].Value = GuessGameinfo.secondTeam;
		   Parameters[5].Value = GuessGameinfo.concedePoints;
		   Parameters[6].Value = GuessGameinfo.firstReturn;
		   Parameters[7].Value = GuessGameinfo.secondReturn;
		   Parameters[8].Value = GuessGameinfo.bsPoints;
		   Parameters[9].Value = GuessGameinfo.bigPReturn;
		   Parameters[10].Value = GuessGameinfo.sPReturn;
		   Parameters[11].Value = GuessGameinfo.IsOver;
		   Parameters[12].Value = GuessGameinfo.concedeResult;
		   Parameters[13].Value = GuessGameinfo.bsResult;
		   Parameters[14].Value = GuessGameinfo.score;
		   Parameters[15].Value = GuessGameinfo.OverTime;
			return Parameters;
		}
		#endregion	

		#region LoadInfo
		/// <summary>
		/// 从SqlDataReader中得到m_GuessGameinfo
		/// </summary>
		/// <param name="rdr">SqlDataReader</param>
		/// <returns>M_GuessGame的信息</returns>
        private static M_GuessGame GetInfoFromReader(SqlDataReader rdr)
        {
		    M_GuessGame GuessGameinfo = new M_GuessGame();
		      // DBNull.ToString() yields "", so NULL text columns become empty strings. For NULL
		      // ID or date columns, CLng and CDate receive "".
		      GuessGameinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
		      GuessGameinfo.matchType = rdr["matchType"].ToString();
		      GuessGameinfo.matchTime = DataConverter.CDate(rdr["matchTime"].ToString());
		      GuessGameinfo.firstTeam = rdr["firstTeam"].ToString();
		      GuessGameinfo.secondTeam = rdr["secondTeam"].ToString();
		      GuessGameinfo.concedePoints = rdr["concedePoints"].ToString();
		      GuessGameinfo.firstReturn = rdr["firstReturn"].ToString();
		      GuessGameinfo.secondReturn = rdr["secondReturn"].ToString();
		      GuessGameinfo.bsPoints = rdr["bsPoints"].ToString();
		      GuessGameinfo.bigPReturn = rdr["bigPReturn"].ToString();
		      GuessGameinfo.sPReturn = rdr["sPReturn"].ToString();
		      GuessGameinfo.IsOver = rdr["IsOver"].ToString();
		      GuessGameinfo.concedeResult = rdr["concedeResult"].ToString();
		      GuessGameinfo.bsResult = rdr["bsResult"].ToString();
		      GuessGameinfo.score = rdr["score"].ToString();
		      GuessGameinfo.OverTime = DataConverter.CDate(rdr["OverTime"].ToString());
			// The reader is closed and disposed here, so this must be called once, after Read()
			// has positioned it on the row. GetSelect's using block then disposes a reader that is
			// already closed.
			rdr.Close();
	        rdr.Dispose();
			return GuessGameinfo;
            }
        private static M_GuessGame GetInfoFromDataTable(DataTable Rowsinfo)
        {
		    M_GuessGame GuessGameinfo = new M_GuessGame();
		     // Only the first row is mapped. An empty table returns the new entity with nothing
		     // set.
		     if(Rowsinfo.Rows.Count>0){
		      GuessGameinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
		      GuessGameinfo.matchType = Rowsinfo.Rows[0]["matchType"].ToString();
		      GuessGameinfo.matchTime = DataConverter.CDate(Rowsinfo.Rows[0]["matchTime"].ToString());
		      GuessGameinfo.firstTeam = Rowsinfo.Rows[0]["firstTeam"].ToString();
		      GuessGameinfo.secondTeam = Rowsinfo.Rows[0]["secondTeam"].ToString();
		      GuessGameinfo.concedePoints = Rowsinfo.Rows[0]["concedePoints"].ToString();
		      GuessGameinfo.firstReturn = Rowsinfo.Rows[0]["firstReturn"].ToString();
		      GuessGameinfo.secondReturn = Rowsinfo.Rows[0]["secondReturn"].ToString();
		      GuessGameinfo.bsPoints = Rowsinfo.Rows[0]["bsPoints"].ToString();
		      GuessGameinfo.bigPReturn = Rowsinfo.Rows[0]["bigPReturn"].ToString();
		      GuessGameinfo.sPReturn = Rowsinfo.Rows[0]["sPReturn"].ToString();
		      GuessGameinfo.IsOver = Rowsinfo.Rows[0]["IsOver"].ToString();
		      GuessGameinfo.concedeResult = Rowsinfo.Rows[0]["concedeResult"].ToString();
		      GuessGameinfo.bsResult = Rowsinfo.Rows[0]["bsResult"].ToString();
		      GuessGameinfo.score = Rowsinfo.Rows[0]["score"].ToString();
		      GuessGameinfo.OverTime = DataConverter.CDate(Rowsinfo.Rows[0]["OverTime"].ToString());
			}
			return GuessGameinfo;
            }
		#endregion

	}
}
