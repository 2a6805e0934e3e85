/*
 * Stores and queries invitation records in ZL_InviteRecord, where each row links a userid to a
 * RecommUserId and carries a RegData time plus two integer flags, isValid and isReset. Whole-row
 * writes go through GetParameters, which turns a model into six typed parameters, while flag
 * updates, deletes and counts build their own small parameter arrays. Single-row reads open a
 * SqlDataReader and pass the first row to GetInfoFromReader. List reads return a DataTable with
 * the newest RegData first. Both counts only see rows whose isReset is 0, so GetUpdateSet with a
 * nonzero value removes all of that user's rows from both counts.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Keeps no fields, so every call stands alone and shares no state with other calls on the same
    /// instance.
    /// </summary>
    public class SD_InviteRecord : ID_InviteRecord
    {
        public SD_InviteRecord()
        { }

        /// <summary>
        /// 创建n实体
        /// </summary>
        /// <param name="inviterecord">实体类</param>
        /// <returns></returns>
        public int GetInsert(EvreTix.Model.M_InviteRecord inviterecord)
        {
            // The trailing select @@IDENTITY makes the scalar result the identity value generated
            // by this insert, and that is what is returned after conversion to int. The shared
            // parameter array also carries @id, but the INSERT text never names it, so the model's
            // id has no effect here.
            string strSql = "INSERT INTO [dbo].[ZL_InviteRecord] ([userid],[RecommUserId],[RegData],[isValid],[isReset]) VALUES (@userid,@RecommUserId,@RegData,@isValid,@isReset);select @@IDENTITY";
            SqlParameter[] paras = GetParameters(inviterecord);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, paras));
        }

        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="inviterecord">实体类</param>
        /// <returns></returns>
        public bool GetUpdate(EvreTix.Model.M_InviteRecord inviterecord)
        {
            // Overwrites all five data columns of the row whose id equals the model's id. A model
            // fetched with GetSelect and then edited must keep its id, and any field left at its
            // default is written as that default.
            string strSql = "UPDATE [dbo].[ZL_InviteRecord] SET [userid] = @userid,[RecommUserId] = @RecommUserId,[RegData] = @RegData,[isValid] = @isValid,[isReset]=@isReset WHERE [id] = @id";
            SqlParameter[] paras = GetParameters(inviterecord);
            return SqlHelper.ExecuteSql(strSql, paras);
        }
        public bool GetUpdateVali(int isVali,int id)
        {
            // Changes only isValid on the one row picked by id. For example, setting isVali to 1
            // on a row whose isValid was not 1 and whose isReset is 0 raises that user's
            // GetCountIsVal by one.
            string strSql = "UPDATE [dbo].[ZL_InviteRecord] SET [isValid] = @isValid WHERE [id] = @id";
            SqlParameter[] paras ={
                                      new SqlParameter("@isValid",isVali),
                                      new SqlParameter("@id",id)
                                  };
            return SqlHelper.ExecuteSql(strSql, paras);
        }
        public bool GetUpdateSet(int userid, int reset)
        {
            // Sets isReset on every record of the user, not on a single row. For a user with three
            // rows at isReset 0, calling this with reset 1 drops GetCountNum from 3 to 0, and
            // calling it again with 0 brings all three back.
            string strSql = "UPDATE [dbo].[ZL_InviteRecord] SET [isReset] = @isReset WHERE [userid] = @userid";
            SqlParameter[] paras ={
                                      new SqlParameter("@isReset",reset),
                                      new SqlParameter("@userid",userid)
                                  };
            return SqlHelper.ExecuteSql(strSql, paras);
        }
        /// <summary>
        /// 根据id删除实体
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public bool DeleteByGroupID( int id )
        {
            // Deletes the single row whose id matches; the parameter is typed Int, size 4, to
            // match the key column.
            string strSql = "DELETE FROM [dbo].[ZL_InviteRecord] WHERE [id] = @id ";
            SqlParameter[] paras = { new SqlParameter("@id", SqlDbType.Int, 4)};
            paras[0].Value = id ;
            return SqlHelper.ExecuteSql(strSql, paras);
        }
        public int GetCountNum(int userId)
        {
            // Counts the user's rows still at isReset 0, whatever their isValid. A user with no
            // rows gets 0, because COUNT always returns one row.
            string strSql = "SELECT COUNT(1) FROM [dbo].[ZL_InviteRecord] WHERE userid=@userid AND isReset=0";
            SqlParameter[] paras ={
                                      new SqlParameter("@userid",userId)
                                  };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,strSql,paras));
        }

        public int GetCountIsVal(int userId)
        {
            // Narrows GetCountNum to rows whose isValid is exactly 1. For rows (isValid 1, isReset
            // 0), (0, 0) and (1, 1), this returns 1 while GetCountNum returns 2.
            string strSql = "SELECT COUNT(1) FROM [dbo].[ZL_InviteRecord] WHERE userid=@userid AND [isValid]=1 AND isReset=0";
            SqlParameter[] paras ={new SqlParameter("@userid",userId)};
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, paras));
        }
        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public EvreTix.Model.M_InviteRecord GetSelect(int id)
        {
            string strSql = "SELECT [id],[userid],[RecommUserId],[RegData],[isValid],[isReset] FROM [dbo].[ZL_InviteRecord] WHERE [id] = @id ";
            SqlParameter[] paras = {
				                       new SqlParameter("@id", SqlDbType.Int, 4)};
            paras[0].Value = id;
            // The using block releases the reader even when no row is found. On a hit,
            // GetInfoFromReader closes the reader before the block ends.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, paras))
            { 
                // A missing id yields a newly constructed M_InviteRecord rather than null, so
                // callers cannot test for null to detect a miss.
                if (reader.Read()) { return GetInfoFromReader(reader); }
                return new EvreTix.Model.M_InviteRecord();
            }
        }
        /// <summary>
        /// 根据被邀请人的ID获取推荐人的实体
        /// </summary>
        /// <param name="RecommUserId">被邀请人的ID</param>
        /// <returns></returns>
        public EvreTix.Model.M_InviteRecord GetSelByRuid(int RecommUserId)
        {
            // Filters on the RecommUserId column and maps only the first row read. With no ORDER
            // BY, the database decides which of several matching rows comes first.
            string strSql = "SELECT [id],[userid],[RecommUserId],[RegData],[isValid],[isReset] FROM [dbo].[ZL_InviteRecord] WHERE [RecommUserId] = @RecommUserId ";
            SqlParameter[] paras ={new SqlParameter("@RecommUserId",SqlDbType.Int,4)};
            paras[0].Value = RecommUserId;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text,strSql,paras))
            {
                if (reader.Read()) { return GetInfoFromReader(reader); }
                return new EvreTix.Model.M_InviteRecord();
            }
        }
        public DataTable GetSelectByUserid(int userId)
        {
            // Returns all of one user's records, newest RegData first, with neither flag filtered.
            string strSql = "SELECT [id],[userid],[RecommUserId],[RegData],[isValid],[isReset] FROM [dbo].[ZL_InviteRecord] WHERE userid=@userid ORDER BY [RegData] DESC";
            SqlParameter[] paras ={new SqlParameter("@userid",userId)};
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, paras);
        }
        public DataTable Select_All()
        {
            // Loads the entire table into one DataTable with no paging. The parameter argument is
            // null because the statement takes no parameters.
            string strSql = "SELECT [id],[userid],[RecommUserId],[RegData],[isValid],[isReset] FROM [dbo].[ZL_InviteRecord] ORDER BY [RegData] DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        public DataTable GetSelecByResetAndUser(int isReset, int userId)
        {
            // Returns the same rows as GetSelectByUserid, restricted to one isReset value. With
            // isReset 0, it lists exactly the rows that GetCountNum counts.
            string strSql = "SELECT [id],[userid],[RecommUserId],[RegData],[isValid],[isReset] FROM [dbo].[ZL_InviteRecord] WHERE userId=@userId AND isReset=@isReset ORDER BY [RegData] DESC";
            SqlParameter[] paras ={
                                      new SqlParameter("@userId",userId),
                                      new SqlParameter("@isReset",isReset)
                                  };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, paras);
        }
        public DataTable GetSelecByResetAndUser(int isReset, int userId,int Vali)
        {
            // Adds an isValid filter to the two-argument overload. With isReset 0 and Vali 1, it
            // lists exactly the rows GetCountIsVal counts.
            string strSql = "SELECT [id],[userid],[RecommUserId],[RegData],[isValid],[isReset] FROM [dbo].[ZL_InviteRecord] WHERE userId=@userId AND isReset=@isReset AND isValid=@isValid ORDER BY [RegData] DESC";
            SqlParameter[] paras ={
                                      new SqlParameter("@userId",userId),
                                      new SqlParameter("@isReset",isReset),new SqlParameter("@isValid",Vali)
                                  };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, paras);
        }
/*****************Start 自定义函数**********************/

        /// <summary>
        /// 参数列表
        /// </summary>
        /// <param name="InviteRecordinfo">实体类</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_InviteRecord InviteRecordinfo)
        {
            // Builds the six parameters in a fixed order, starting with id, and the lines below
            // fill them by index. Adding or moving a parameter means changing both the array and
            // the index assignments.
            SqlParameter[] paras = { 
		                    new SqlParameter("@id", SqlDbType.Int, 4),
		                    new SqlParameter("@userid", SqlDbType.Int, 4),                    
		                    new SqlParameter("@RecommUserId", SqlDbType.Int, 4),                    
		                    new SqlParameter("@RegData", SqlDbType.DateTime, 8),                    
		                    new SqlParameter("@isValid", SqlDbType.Int, 4),
                            new SqlParameter("@isReset", SqlDbType.Int, 4)
                    };
		    paras[0].Value = InviteRecordinfo.id;
            paras[1].Value = InviteRecordinfo.userid;
            paras[2].Value = InviteRecordinfo.RecommUserId;
            // @RegData is typed DateTime, so the model's RegData is sent as a date value rather
            // than as text.
            paras[3].Value = InviteRecordinfo.RegData;
            paras[4].Value = InviteRecordinfo.isValid;
            paras[5].Value = InviteRecordinfo.isReset;
            return paras;
        }
        
        /// <summary>
        /// 得到实体
        /// </summary>
        /// <param name="rdr">从数据库读出的实体</param>
        /// <returns></returns>
		private static EvreTix.Model.M_InviteRecord GetInfoFromReader(SqlDataReader rdr)
        {
			// Reads the current row by column name, so every SELECT that feeds this method must
			// return these six columns. Each value is turned into a string before DataConverter
			// converts it, except isReset, which is passed as the raw column object.
			EvreTix.Model.M_InviteRecord InviteRecordinfo = new EvreTix.Model.M_InviteRecord();
			InviteRecordinfo.id = DataConverter.CLng(rdr["id"].ToString());
			InviteRecordinfo.userid = DataConverter.CLng(rdr["userid"].ToString());
			InviteRecordinfo.RecommUserId = DataConverter.CLng(rdr["RecommUserId"].ToString());
			InviteRecordinfo.RegData = DataConverter.CDate(rdr["RegData"].ToString());
			InviteRecordinfo.isValid = DataConverter.CLng(rdr["isValid"].ToString());
            InviteRecordinfo.isReset = DataConverter.CLng(rdr["isReset"]);
            // Closes and disposes the reader the caller opened, so no further rows can be read
            // from it after this returns. The caller's using then disposes a reader that is
            // already closed.
            rdr.Close();
            rdr.Dispose();
			return InviteRecordinfo;
        }
		
        /// <summary>
        /// 得到实体
        /// </summary>
        /// <param name="Rowsinfo">从数据库读出的实体</param>
        /// <returns></returns>
		private static EvreTix.Model.M_InviteRecord GetInfoFromDataTable(DataTable Rowsinfo)
        {
			EvreTix.Model.M_InviteRecord InviteRecordinfo = new EvreTix.Model.M_InviteRecord();

			// Maps only row 0 of the table. An empty table leaves the new model unfilled rather
			// than producing null, and any rows after the first are ignored.
			if (Rowsinfo.Rows.Count > 0)
			{
			InviteRecordinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
			InviteRecordinfo.userid = DataConverter.CLng(Rowsinfo.Rows[0]["userid"].ToString());
			InviteRecordinfo.RecommUserId = DataConverter.CLng(Rowsinfo.Rows[0]["RecommUserId"].ToString());
			InviteRecordinfo.RegData = DataConverter.CDate(Rowsinfo.Rows[0]["RegData"].ToString());
			InviteRecordinfo.isValid = DataConverter.CLng(Rowsinfo.Rows[0]["isValid"].ToString());
            InviteRecordinfo.isReset = DataConverter.CLng(Rowsinfo.Rows[0]["isReset"]);
        }
			return InviteRecordinfo;
        }

/*****************End 自定义函数**********************/

    }
}
