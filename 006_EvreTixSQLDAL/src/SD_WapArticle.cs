/*
 * Handles WAP article records in ZL_WapArticle through SqlHelper. Most operations call stored
 * procedures named PR_WapArticle_*, while SerachType builds its own LIKE query. Insert, update and
 * insert-or-update all send the fourteen-field set from GetParameters. Delete_Where and
 * Select_Where pass caller-written condition, column and ordering text to their procedures as
 * ordinary string parameters. Single records are turned into M_WapArticle by GetInfoFromReader,
 * which closes the reader it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Has no fields; every call builds its own parameters and leaves no state behind.
    /// </summary>
    public class SD_WapArticle : ID_WapArticle
    {
        #region ZL_WapArticle 带字段名的数据操作方法
        public int GetInsert(EvreTix.Model.M_WapArticle wapArticle)
        {
            // GetInsert creates a separate output parameter named @A_ID and passes it to
            // SqlHelper.Getprretrun together with the full parameter array. Whatever Getprretrun
            // returns is converted by SqlHelper.ObjectToInt32 and becomes the result.
            string prcName = "PR_WapArticle_GetInsert";
            SqlParameter[] parameter = GetParameters(wapArticle);
            SqlParameter ReturnValue = new SqlParameter("@A_ID", SqlDbType.Int);
            ReturnValue.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prcName, parameter, ReturnValue));
        }
        public bool GetUpdate(EvreTix.Model.M_WapArticle wapArticle)
        {
            // Sends all fourteen fields, so the procedure receives every column value, including
            // A_ID.
            string prcName = "PR_WapArticle_GetUpdate";
            SqlParameter[] parameter = GetParameters(wapArticle);
            return SqlHelper.ExecuteProc(prcName, parameter);
        }
        public bool InsertUpdate(EvreTix.Model.M_WapArticle wapArticle)
        {	
            // Uses the same fourteen-parameter set as GetUpdate but sends it to
            // PR_WapArticle_InsertUpdate.
            string prcName = "PR_WapArticle_InsertUpdate";
            SqlParameter[] parameter = GetParameters(wapArticle);
            return SqlHelper.ExecuteProc(prcName, parameter);
        }
        public bool GetDelete(int WapArticleID)
        {
            // Deletes by article ID through PR_WapArticle_GetDelete, passing only @A_ID.
            string prcName="PR_WapArticle_GetDelete";
            SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@A_ID", SqlDbType.Int, 4),
			};
            parameter[0].Value = WapArticleID;
			
			return SqlHelper.ExecuteProc(prcName,parameter);
		}
        public bool Delete_Where(string strSQL)
        {
            // The argument named strSQL is sent as the value of @WhereCondition, declared
            // NVarChar(500), instead of being run as SQL here.
            string prcName="PR_WapArticle_Delete_Where";
            SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
			};
            parameter[0].Value = strSQL;
			
			return SqlHelper.ExecuteProc(prcName,parameter);
		}
        public EvreTix.Model.M_WapArticle GetSelect( int WapArticleID )
        {
			// Looks up one article by ID; if no row matches, a new blank M_WapArticle is returned
			// instead of null.
			string prcName="PR_WapArticle_GetSelect";
            SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@A_ID", SqlDbType.Int, 4),
			};
			parameter[0].Value = WapArticleID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure,  prcName , parameter ))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes rdr, so nothing may read from it
                    // afterwards; leaving the using block disposes it again.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    EvreTix.Model.M_WapArticle wapArticle = new EvreTix.Model.M_WapArticle();
                    return wapArticle;
                }
            }
		}
        public System.Data.DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
			// Sends three texts to the procedure: a condition (500 characters), a select list
			// (500) and an ordering (250).
			string prcName="PR_WapArticle_Select_Where";			
			SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
				new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
				new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
			};
			parameter[0].Value = strSQL;
			parameter[1].Value = strSelect;
			parameter[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,  prcName, parameter);
		}
        /// <summary>
        /// 根据关健次搜索文章资讯
        /// </summary>
        /// <param name="key"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable SerachType(string key, int type)
        {
            // The trailing space lets the WHERE clause below attach without running words
            // together.
            string strSql = "select * from ZL_WapArticle ";
            // type 1 searches title, 2 searches author and 3 searches soucer; any other value adds
            // no WHERE clause, so every article is returned and @key is sent but not used.
            switch (type)
            {
                case 1:
                    strSql += " where title like @key ";
                    break;
                case 2:
                    strSql += " where author like @key ";
                    break;
                case 3:
                    strSql += " where soucer like @key ";
                    break;
            }
            // Descending A_ID lists the newest articles first.
            strSql += " order by A_ID desc";
            SqlParameter[] parm = { new SqlParameter("@key", SqlDbType.NVarChar, 500) };
            // For key "news" and type 1, the query is "select * from ZL_WapArticle  where title
            // like @key  order by A_ID desc" with @key "%news%", so it matches "news" anywhere in
            // the title. % or _ inside key also act as LIKE wildcards.
            parm[0].Value = "%" + key + "%";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parm);
        }
        public System.Data.DataTable Select_All()
        {
            string prcName="PR_WapArticle_Select_All";
			// The procedure takes no parameters, so null is passed.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, null);
		}
		#endregion
        #region 参数及参数赋值集合
        //字段存储过程参数值集合
        private static SqlParameter[] GetParameters(EvreTix.Model.M_WapArticle WapArticleinfo)
        {
            // Fourteen parameters in model order; content is NText and KewWord allows up to 2000
            // characters, while the other strings are limited to 255 or 500.
            SqlParameter[] Parameters = {
											new SqlParameter("@A_ID", SqlDbType.Int,4),
											new SqlParameter("@Nodeid", SqlDbType.Int,4),
											new SqlParameter("@title", SqlDbType.NVarChar,500),
											new SqlParameter("@author", SqlDbType.NVarChar,255),
											new SqlParameter("@soucer", SqlDbType.NVarChar,255),
											new SqlParameter("@KewWord", SqlDbType.NVarChar,2000),
											new SqlParameter("@limit", SqlDbType.Int,4),
											new SqlParameter("@Points", SqlDbType.Int,4),
											new SqlParameter("@GOTOP", SqlDbType.Int,4),
											new SqlParameter("@addTime", SqlDbType.DateTime,8),
											new SqlParameter("@rate", SqlDbType.Int,4),
											new SqlParameter("@content", SqlDbType.NText),
											new SqlParameter("@itemid", SqlDbType.Int,4),
											new SqlParameter("@pic", SqlDbType.NVarChar,255)
			};
            // The indexes must match the array above, since each value is placed by position, not
            // by name.
            Parameters[0].Value = WapArticleinfo.A_ID;
            Parameters[1].Value = WapArticleinfo.Nodeid;
            Parameters[2].Value = WapArticleinfo.title;
            Parameters[3].Value = WapArticleinfo.author;
            Parameters[4].Value = WapArticleinfo.soucer;
            Parameters[5].Value = WapArticleinfo.KewWord;
            Parameters[6].Value = WapArticleinfo.limit;
            Parameters[7].Value = WapArticleinfo.Points;
            Parameters[8].Value = WapArticleinfo.GOTOP;
            Parameters[9].Value = WapArticleinfo.addTime;
            Parameters[10].Value = WapArticleinfo.rate;
            Parameters[11].Value = WapArticleinfo.content;
            Parameters[12].Value = WapArticleinfo.itemid;
            Parameters[13].Value = WapArticleinfo.pic;
            return Parameters;
        }
        #endregion
        #region private 方法

        //======inToEntity开始=====	
        private static EvreTix.Model.M_WapArticle GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_WapArticle wapArticle = new EvreTix.Model.M_WapArticle();
			// Numbers go through CLng and addTime through CDate after ToString, so a DBNull column
			// reaches DataConverter as an empty string.
			wapArticle.A_ID=DataConverter.CLng(rdr["A_ID"].ToString());
			wapArticle.Nodeid=DataConverter.CLng(rdr["Nodeid"].ToString());
			wapArticle.title=rdr["title"].ToString();
			wapArticle.author=rdr["author"].ToString();
			wapArticle.soucer=rdr["soucer"].ToString();
			wapArticle.KewWord=rdr["KewWord"].ToString();
			wapArticle.limit=DataConverter.CLng(rdr["limit"].ToString());
			wapArticle.Points=DataConverter.CLng(rdr["Points"].ToString());
			wapArticle.GOTOP=DataConverter.CLng(rdr["GOTOP"].ToString());
			wapArticle.addTime=DataConverter.CDate(rdr["addTime"].ToString());
			wapArticle.rate=DataConverter.CLng(rdr["rate"].ToString());
			wapArticle.content=rdr["content"].ToString();
			wapArticle.itemid=DataConverter.CLng(rdr["itemid"].ToString());
			wapArticle.pic=rdr["pic"].ToString();
            // Closing here ends the reader for the caller as well, so GetSelect returns right
            // after this call.
            rdr.Close();
            rdr.Dispose();
            return wapArticle;
        }
        private static EvreTix.Model.M_WapArticle GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
        {
            // Maps only row 0; an empty table gives a blank M_WapArticle, and any further rows are
            // ignored.
            EvreTix.Model.M_WapArticle wapArticle = new EvreTix.Model.M_WapArticle();
            if (Rowsinfo.Rows.Count > 0)
            {
				wapArticle.A_ID=Common.DataConverter.CLng(Rowsinfo.Rows[0]["A_ID"].ToString());
				wapArticle.Nodeid=Common.DataConverter.CLng(Rowsinfo.Rows[0]["Nodeid"].ToString());
				wapArticle.title=Rowsinfo.Rows[0]["title"].ToString();
				wapArticle.author=Rowsinfo.Rows[0]["author"].ToString();
				wapArticle.soucer=Rowsinfo.Rows[0]["soucer"].ToString();
				wapArticle.KewWord=Rowsinfo.Rows[0]["KewWord"].ToString();
				wapArticle.limit=Common.DataConverter.CLng(Rowsinfo.Rows[0]["limit"].ToString());
				wapArticle.Points=Common.DataConverter.CLng(Rowsinfo.Rows[0]["Points"].ToString());
				wapArticle.GOTOP=Common.DataConverter.CLng(Rowsinfo.Rows[0]["GOTOP"].ToString());
				wapArticle.addTime=Common.DataConverter.CDate(Rowsinfo.Rows[0]["addTime"].ToString());
				wapArticle.rate=Common.DataConverter.CLng(Rowsinfo.Rows[0]["rate"].ToString());
				wapArticle.content=Rowsinfo.Rows[0]["content"].ToString();
				wapArticle.itemid=Common.DataConverter.CLng(Rowsinfo.Rows[0]["itemid"].ToString());
				wapArticle.pic=Rowsinfo.Rows[0]["pic"].ToString();
            }
            return wapArticle;
        }
        #endregion

    }
}
