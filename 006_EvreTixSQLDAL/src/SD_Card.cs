/*
 * Reads and writes rows of the ZL_Card table, plus order rows from zl_orderinfo joined to it, for
 * the ID_Card data-access contract. Single-card reads share one path: a reader from SqlHelper is
 * mapped by GetInfoFromReader, which also closes it, and a missing row gives an unfilled M_Card
 * rather than null. Writes build their parameters through GetParameters; insert, update and
 * insert-or-update all use its six-field set. Methods that take comma-separated ID lists pass them
 * through SafeIDs before the IDs are spliced into SQL text, because an IN list cannot be sent as
 * one parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using System.Collections.Generic;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// All members are stateless: each call builds its own SQL text and parameters and hands them
    /// to the static SqlHelper, so one instance can serve any number of calls.
    /// </summary>
    public class SD_Card : ID_Card
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SD_Card()
        {
        }

        #region  基础方法
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="card">卡实体</param>
        public bool GetInsert(EvreTix.Model.M_Card card)
        {
            // Only six columns are written; Card_ID, AssociateUserID, StartTime, PlyNum and
            // AddTime get no value from this statement.
            string sql = @" INSERT INTO [dbo].[ZL_Card] 
                                          ([CardNum] 
                                          ,[CardPwd]
                                          ,[PutUserID] 
                                          ,[VIPType] 
                                          ,[CircumscribeTime] 
                                          ,[CardState])
                             VALUES       (@CardNum,@CardPwd,@PutUserID,@VIPType,@CircumscribeTime,@CardState)";
            // Type 1 yields exactly the six parameters named in the VALUES list; their names must
            // stay in step with that list.
            SqlParameter[] Parameters = GetParameters(card, 1);
            return SqlHelper.ExecuteSql(sql, Parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="card">卡实体</param>
        public bool GetUpdate(EvreTix.Model.M_Card card)
        {
            string strProcedureName = "PR_Card_GetUpdate";
            // The procedure receives the same six-parameter set that the insert uses, not the
            // eleven-field set from type 3.
            SqlParameter[] Parameters = GetParameters(card, 1);
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }
        /// <summary>
        /// 添加或更新一条数据
        /// </summary>
        /// <param name="card">卡实体</param>
        public bool InsertUpdate(EvreTix.Model.M_Card card)
        {
            string strProcedureName = "PR_Card_InsertUpdate";
            // Uses the six-parameter set as well; the procedure itself decides between inserting
            // and updating.
            SqlParameter[] Parameters = GetParameters(card, 1);
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }
        /// <summary>
        /// 根据Card_ID删除一条数据
        /// </summary>
        /// <param name="CardID">卡ID</param>
        public bool GetDelete(int CardID)
        {
            string strSql = @"DELETE FROM [dbo].[ZL_Card] WHERE [Card_ID] = @Card_ID";
            // The key is sent as a typed Int parameter, so nothing from CardID is spliced into the
            // text.
            SqlParameter[] Parameters = { new SqlParameter("@Card_ID", SqlDbType.Int, 4) };
            Parameters[0].Value = CardID;
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }
        /// <summary>
        /// Cardnum卡号 PAS 密码
        /// </summary>
        /// <param name="Cardnum">卡号</param>
        /// <param name="PAS">密码</param>
        /// <returns></returns>
        public bool GetUpdatePas(string Cardnum, string PAS, int userid)
        {
            //关联卡与用户
            string strSql = "update zl_card set AssociateUserID=@userid Where Cardnum=@Cardnum and CardPwd=@CardPwd";
            SqlParameter[] Parameters = {
					new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@Cardnum", SqlDbType.NVarChar,50),
                    new SqlParameter("@CardPwd", SqlDbType.NVarChar,50)
					};
            Parameters[0].Value = userid;
            Parameters[1].Value = Cardnum;
            Parameters[2].Value = PAS;
            // A card is linked to the user only when both the number and the password match; a
            // wrong pair matches no row and leaves the table unchanged.
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// IDS用户id type 1 2  1用户订单 2会员订单
        /// </summary>
        /// <param name="ids">用户id 多个用，隔开</param>
        /// <param name="type">1用户订单 2会员订单</param>
        public DataTable SelCarByUserIDs(string ids, int type)
        {
            //用户卡查询
            string strSql1 = "select  zl_orderinfo.userid,zl_orderinfo.id,zl_orderinfo.Paymentstatus,zl_card.cardnum,zl_orderinfo.OrderNo,zl_orderinfo.AddTime,";
            strSql1 += " zl_orderinfo.Ordersamount,zl_orderinfo.OrderStatus,zl_orderinfo.StateLogistics  from zl_orderinfo Inner join zl_card on ";
            strSql1 += @" zl_orderinfo.userid=zl_card.associateuserid ";
            // The subquery finds the users linked to cards issued by any listed user, and
            // AssociateUserID 0 marks an unlinked card. Because the join is on userid =
            // associateuserid, an order appears once for each card linked to its user.
            strSql1 += " where zl_orderinfo.userid in(select associateuserid from zl_card where putuserid in (" + SafeIDs(ids) + ") and associateuserid<>0 and zl_orderinfo.iscount=1 ) ";
            strSql1 += "order by zl_orderinfo.id desc";
            // No parameter array is passed, because the only input, the ID list, is already
            // inlined.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql1);
        }
        /// <summary>
        /// 更改卡状态
        /// </summary>
        /// <param name="Cardnums">卡号</param>
        /// <param name="type">1开启2停止</param>
        public bool OpenOrStopCards(string Cardnums, int type)
        {
            string sql = "";
            // For example, "4, 9,abc" becomes "4,9" before it is placed inside IN(...).
            Cardnums = SafeIDs(Cardnums);
            // Only type 2 sets state 2. Type 1 and every other value, such as 0 or 7, set state 1.
            switch (type)
            {
                case 1:
                    sql = "update zl_card set CardState=1 Where Card_ID in(" + Cardnums + ")";
                    break;
                case 2:
                    sql = "update zl_card set CardState=2 Where Card_ID in(" + Cardnums + ")";
                    break;
                default:
                    sql = "update zl_card set CardState=1 Where Card_ID in(" + Cardnums + ")";
                    break;
            }
            // A single UPDATE changes every listed card at once.
            return SqlHelper.ExecuteSql(sql);
        }
        /// <summary>
        /// 更改卡状态
        /// </summary>
        /// <param name="Cardnum">一个卡</param>
        /// <param name="type">1开启2停止</param>
        public bool OpenOrStopCard(int Cardnum, int type)
        {
            string sql = "";
            // This is the same state mapping as OpenOrStopCards, but for one card, with its ID
            // bound as a parameter.
            switch (type)
            {
                case 1:
                    sql = "update zl_card set CardState=1 Where Card_ID =@Cardnum";
                    break;
                case 2:
                    sql = "update zl_card set CardState=2 Where Card_ID =@Cardnum";
                    break;
                default:
                    sql = "update zl_card set CardState=1 Where Card_ID =@Cardnum";
                    break;
            }
            SqlParameter[] Parameters = { new SqlParameter("@Cardnum", SqlDbType.Int, 4) };
            Parameters[0].Value = Cardnum;
            return SqlHelper.ExecuteSql(sql, Parameters);
        }
        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="strSQL">where语句</param>
        public bool Delete_Where(string strSQL)
        {
            string strProcedureName = "PR_Card_Delete_Where";
            // The where text is sent unchanged as a value of up to 500 characters; the procedure
            // decides how to apply it.
            SqlParameter[] Parameters = { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500) };
            Parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }
        /// <summary>
        /// 得到一个卡实体
        /// </summary>
        /// <param name="CardID">卡ID</param>
        public EvreTix.Model.M_Card GetSelect(int CardID)
        {
            SqlParameter[] Parameters = { new SqlParameter("@Card_ID", SqlDbType.Int, 4) };
            Parameters[0].Value = CardID;
            // Once the reader is disposed at the end of the using block, its connection can no
            // longer be read from.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.StoredProcedure, "PR_Card_GetSelect", Parameters))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes the reader before returning, so the dispose that
                    // follows runs on a closed reader.
                    return GetInfoFromReader(rdr);

                }
                else
                {
                    // Callers receive an unfilled entity, not null, so they must test its fields
                    // to detect "not found".
                    return new M_Card();
                }
            }
        }
        /// <summary>
        /// 获取记录集
        /// </summary>
        /// <param name="CardNum">卡号</param>
        public EvreTix.Model.M_Card SelectNum(string CardNum)
        {
            SqlParameter[] Parameters = { new SqlParameter("@CardNum", SqlDbType.NVarChar, 50) };
            Parameters[0].Value = CardNum;
            // select * must return every column that GetInfoFromReader reads by name, or the
            // mapping throws.
            string currSQL = "select * from zl_card where cardNum=@CardNum";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, currSQL, Parameters))
            {
                if (rdr.Read())
                {
                    // Only the first matching row is mapped, even if the same card number occurs
                    // more than once.
                    return GetInfoFromReader(rdr);

                }
                else
                {
                    return new M_Card();
                }
            }
        }
        /// <summary>
        /// 获取记录集
        /// </summary>
        /// <param name="userid">用户id</param>
        public EvreTix.Model.M_Card SelectUser(int userid)
        {
            SqlParameter[] Parameters = { new SqlParameter("@userid", SqlDbType.Int) };
            Parameters[0].Value = userid;
            // A user linked to several cards gets only the first row the server returns; no ORDER
            // BY fixes which card that is.
            string currSQL = "select * from zl_card where AssociateUserID=@userid";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, currSQL, Parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Card();
                }
            }
        }
        /// <summary>
        /// Cardnum卡号 PAS 密码
        /// </summary>
        /// <param name="Cardnum">卡号</param>
        /// <param name="PAS">密码</param>
        /// <returns></returns>
        public bool SelectPas(string Cardnum, string PAS)
        {
            // The query returns a count of matching cards, and ExistsSql turns that result into
            // the returned bool.
            string currSQL = "select count(Card_ID) from zl_card where CardNum=@Cardnum and CardPwd=@PAS";
            SqlParameter[] Parameters = { 
				new SqlParameter("@Cardnum", SqlDbType.NVarChar,50),
				new SqlParameter("@PAS", SqlDbType.NVarChar,50)
			};
            Parameters[0].Value = Cardnum;
            Parameters[1].Value = PAS;
            return SqlHelper.ExistsSql(currSQL, Parameters);
        }
        /// <summary>
        /// 获取记录集
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string strProcedureName = "PR_Card_Select_Where";
            // All three strings are forwarded unchanged, limited to 500, 500 and 250 characters,
            // and the procedure combines them.
            SqlParameter[] Parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
					};
            Parameters[0].Value = strSQL;
            Parameters[1].Value = strSelect;
            Parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strProcedureName, Parameters);
        }
        /// <summary>
        /// 获取记录集(全部信息)
        /// </summary>
        public DataTable Select_All()
        {
            // These columns are the same ones that GetInfoFromReader and GetInfoFromDataTable read
            // by name.
            string sql = @"SELECT	[Card_ID]
                                      ,[CardNum]
                                      ,[CardPwd]
                                      ,[PutUserID]
                                      ,[AssociateUserID]
                                      ,[VIPType]
                                      ,[StartTime]
                                      ,[CircumscribeTime]
                                      ,[PlyNum]
                                      ,[AddTime]
                                      ,[CardState] FROM [dbo].[ZL_Card]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql);
        }
        /// <summary>
        /// 根据条件卡ID删除一批数据
        /// </summary>
        /// <param name="str">卡ID</param>
        public bool delcards(string str)
        {
            // For example, "3,x,8" becomes Card_ID in (3,8), so only the IDs that parse are
            // deleted.
            string strSql = "delete from ZL_Card where (Card_ID in (" + SafeIDs(str) + "))";
            return SqlHelper.ExecuteSql(strSql);
        }
        #endregion

        /// <summary>
        /// 通过一个用户ID查询购买卡ID查询卡
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable SelCarByUserID(int id)
        {
            // Lists the cards issued by one user, with the highest Card_ID first.
            string sql = "select * from ZL_Card where PutUserID=@ID order by(Card_ID) desc";
            SqlParameter[] Parameters = { 
				new SqlParameter("@ID", SqlDbType.Int,4)
			};
            Parameters[0].Value = id;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, Parameters);
        }
        /// <summary>
        /// 通过一个用户ID查询购买卡ID查询卡 
        /// </summary>
        /// <param name="id">用户ID</param>
        /// <param name="type">类型1用户2购买卡</param>
        /// <returns></returns>
        public DataTable SelCarByUsers(int id, int type)
        {
            //用户卡查询
            string strSql1 = "select zl_orderinfo.id,zl_orderinfo.Paymentstatus,zl_card.cardnum,zl_orderinfo.OrderNo,zl_orderinfo.AddTime,";
            strSql1 += " zl_orderinfo.Ordersamount,zl_orderinfo.OrderStatus,zl_orderinfo.StateLogistics  from zl_orderinfo Inner join zl_card on ";

            strSql1 += " zl_orderinfo.userid=zl_card.associateuserid ";
            // This is the single-user form of SelCarByUserIDs, with the ID bound as @ID; unlike
            // that method, it leaves out zl_orderinfo.userid from the selected columns.
            strSql1 += " where zl_orderinfo.userid in(select associateuserid from zl_card where putuserid=@ID and associateuserid<>0 and zl_orderinfo.iscount=1 ) ";
            strSql1 += "order by zl_orderinfo.id desc";
            SqlParameter[] Parameters = { 
				new SqlParameter("@ID", SqlDbType.Int,4)
			};
            Parameters[0].Value = id;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql1, Parameters);
        }

        #region  私有方法
        /// <summary>
        /// 只保留逗号分隔的整数ID
        /// </summary>
        /// <param name="ids">逗号分隔的ID</param>
        private static string SafeIDs(string ids)
        {
            // A null input returns null and an empty input returns "", both without splitting.
            if (string.IsNullOrEmpty(ids)) { return ids; }
            List<string> list = new List<string>();
            // Each piece is trimmed and parsed, so " 7" is kept as "7" while "x" and an empty
            // piece from ",," are dropped.
            foreach (string item in ids.Split(','))
            {
                int id;
                // int.TryParse also rejects values outside the int range, and re-printing the
                // parsed number gives a plain form, so "+5" becomes "5" and "-2" stays "-2".
                if (int.TryParse(item.Trim(), out id)) { list.Add(id.ToString()); }
            }
            // For example, "3, 7,x,,12" gives "3,7,12". If no piece parses, the result is "".
            return string.Join(",", list);
        }
        /// <summary>
        /// 参数
        /// </summary>
        /// <param name="Cardinfo">执行对象</param>
        /// <param name="type">1--insert;3--全部</param>
        private static SqlParameter[] GetParameters(M_Card Cardinfo, int type)
        {
            //初始化
            SqlParameter[] sqlParameters = new SqlParameter[0];

            // Type 1 fills six insert parameters and type 3 fills eleven; any other type returns
            // the empty array created above.
            switch (type)
            {
                case 1:
                    sqlParameters = new SqlParameter[6];
                    sqlParameters[0] = new SqlParameter("@CardNum", SqlDbType.NVarChar, 50);
                    sqlParameters[0].Value = Cardinfo.CardNum;
                    sqlParameters[1] = new SqlParameter("@CardPwd", SqlDbType.NVarChar, 50);
                    sqlParameters[1].Value = Cardinfo.CardPwd;
                    sqlParameters[2] = new SqlParameter("@PutUserID", SqlDbType.Int, 4);
                    sqlParameters[2].Value = Cardinfo.PutUserID;
                    sqlParameters[3] = new SqlParameter("@VIPType", SqlDbType.Int, 4);
                    sqlParameters[3].Value = Cardinfo.VIPType;
                    sqlParameters[4] = new SqlParameter("@CircumscribeTime", SqlDbType.DateTime, 8);
                    sqlParameters[4].Value = Cardinfo.CircumscribeTime;
                    sqlParameters[5] = new SqlParameter("@CardState", SqlDbType.Int, 4);
                    sqlParameters[5].Value = Cardinfo.CardState;
                    break;
                case 3:
                    sqlParameters = new SqlParameter[11];
                    sqlParameters[0] = new SqlParameter("@Card_ID", SqlDbType.Int, 4);
                    sqlParameters[0].Value = Cardinfo.Card_ID;
                    sqlParameters[1] = new SqlParameter("@CardNum", SqlDbType.NVarChar, 50);
                    sqlParameters[1].Value = Cardinfo.CardNum;
                    sqlParameters[2] = new SqlParameter("@CardPwd", SqlDbType.NVarChar, 50);
                    sqlParameters[2].Value = Cardinfo.CardPwd;
                    sqlParameters[3] = new SqlParameter("@PutUserID", SqlDbType.Int, 4);
                    sqlParameters[3].Value = Cardinfo.PutUserID;
                    sqlParameters[4] = new SqlParameter("@AssociateUserID", SqlDbType.Int, 4);
                    sqlParameters[4].Value = Cardinfo.AssociateUserID;
                    sqlParameters[5] = new SqlParameter("@VIPType", SqlDbType.Int, 4);
                    sqlParameters[5].Value = Cardinfo.VIPType;
                    sqlParameters[6] = new SqlParameter("@StartTime", SqlDbType.DateTime, 8);
                    sqlParameters[6].Value = Cardinfo.StartTime;
                    sqlParameters[7] = new SqlParameter("@CircumscribeTime", SqlDbType.Int, 4);
                    sqlParameters[7].Value = Cardinfo.CircumscribeTime;
                    sqlParameters[8] = new SqlParameter("@PlyNum", SqlDbType.Int, 4);
                    sqlParameters[8].Value = Cardinfo.PlyNum;
                    sqlParameters[9] = new SqlParameter("@AddTime", SqlDbType.DateTime, 8);
                    sqlParameters[9].Value = Cardinfo.AddTime;
                    sqlParameters[10] = new SqlParameter("@CardState", SqlDbType.Int, 4);
                    sqlParameters[10].Value = Cardinfo.CardState;
                    break;
            }
            return sqlParameters;
        }
        /// <summary>
        /// 实体赋值
        /// </summary>
        /// <param name="rdr">数据读取器</param>
        /// <returns>实体类</returns>
        private static EvreTix.Model.M_Card GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Card Cardinfo = new EvreTix.Model.M_Card();
            // A NULL column yields DBNull, whose ToString() is "", so the DataConverter calls
            // receive an empty string for it.
            Cardinfo.Card_ID = DataConverter.CLng(rdr["Card_ID"].ToString());
            Cardinfo.CardNum = rdr["CardNum"].ToString();
            Cardinfo.CardPwd = rdr["CardPwd"].ToString();
            Cardinfo.PutUserID = DataConverter.CLng(rdr["PutUserID"].ToString());
            Cardinfo.AssociateUserID = DataConverter.CLng(rdr["AssociateUserID"].ToString());
            Cardinfo.VIPType = DataConverter.CLng(rdr["VIPType"].ToString());
            Cardinfo.StartTime = DataConverter.CDate(rdr["StartTime"].ToString());
            Cardinfo.CircumscribeTime = DataConverter.CDate(rdr["CircumscribeTime"].ToString());
            Cardinfo.PlyNum = DataConverter.CLng(rdr["PlyNum"].ToString());
            Cardinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Cardinfo.CardState = DataConverter.CLng(rdr["CardState"].ToString());
            // The reader is closed here, so no caller can read a second row after mapping.
            rdr.Close();
            rdr.Dispose();
            return Cardinfo;
        }
        /// <summary>
        /// 实体赋值
        /// </summary>
        /// <param name="Rowsinfo">数据表</param>
        /// <returns>实体类</returns>
        private static EvreTix.Model.M_Card GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Card Cardinfo = new EvreTix.Model.M_Card();
            // Only the first row is mapped. An empty table yields a new entity with nothing
            // assigned.
            if (Rowsinfo.Rows.Count > 0)
            {
                Cardinfo.Card_ID = DataConverter.CLng(Rowsinfo.Rows[0]["Card_ID"].ToString());
                Cardinfo.CardNum = Rowsinfo.Rows[0]["CardNum"].ToString();
                Cardinfo.CardPwd = Rowsinfo.Rows[0]["CardPwd"].ToString();
                Cardinfo.PutUserID = DataConverter.CLng(Rowsinfo.Rows[0]["PutUserID"].ToString());
                Cardinfo.AssociateUserID = DataConverter.CLng(Rowsinfo.Rows[0]["AssociateUserID"].ToString());
                Cardinfo.VIPType = DataConverter.CLng(Rowsinfo.Rows[0]["VIPType"].ToString());
                Cardinfo.StartTime = DataConverter.CDate(Rowsinfo.Rows[0]["StartTime"].ToString());
                Cardinfo.CircumscribeTime = DataConverter.CDate(Rowsinfo.Rows[0]["CircumscribeTime"].ToString());
                Cardinfo.PlyNum = DataConverter.CLng(Rowsinfo.Rows[0]["PlyNum"].ToString());
                Cardinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Cardinfo.CardState = DataConverter.CLng(Rowsinfo.Rows[0]["CardState"].ToString());
            }
            return Cardinfo;
        }


        #endregion
    }
}
