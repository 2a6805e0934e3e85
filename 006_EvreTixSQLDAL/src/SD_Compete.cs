/*
 * Maps rows of the ZL_Compete table to and from M_Compete objects through SqlHelper, implementing
 * ID_Compete. Full-record writes go through GetParameters, which builds one fixed 36-entry
 * parameter array shared by the insert and the full update. Single-record reads go through
 * GetInfoFromReader, which copies the current reader row into a new M_Compete. Narrow GetUpdate
 * overloads change only a few columns, such as stock count, price, last user, end time or XML file
 * name. List queries return DataTables, and comma-separated ID lists spliced into SQL text are
 * first reduced to integers by SafeIDs. GetSelectTa runs an UPDATE before its SELECT in one batch,
 * so that read can change rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据库访问类:
    /// </summary>
    public class SD_Compete:ID_Compete
    {
        public SD_Compete()
        { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Compete compete)
        {
            // The column list and the VALUES list must stay in the same order, and every @name
            // here must exist in GetParameters. The trailing "select @@IDENTITY" returns the
            // identity value generated for the new row as the command's scalar result.
            string sqlInsert = "INSERT INTO [dbo].[ZL_Compete] ("
                + "[AucType],[PaulPrice],[AucExecType],[DepVal],[AddPrice],[ShopId],"
                + "[ShopNum],[Timedown],[AutoAction],[SperTime],[NoticeTime],[Times],"
                + "[AddMShPrice],[AddMPointVal],[PostPrice],[UserType],[ShopState],[AddTime],"
                + "[BegionTime],[EndTime],[ComState],[LastUserID],[ModeID],[NodeID],[InitPrice],"
                + "[AddMTimesCount],[ComPeteCount],[GuessXML],[OrderBy],[TimeTop],[isStarSec],"
                + "[GuMaxPrice],[OrderID],[Pruse],[CompeteXmlName]"
                + ") VALUES ("
                + "@AucType,@PaulPrice,@AucExecType,@DepVal,@AddPrice,@ShopId,"
                + "@ShopNum,@Timedown,@AutoAction,@SperTime,@NoticeTime,@Times,"
                + "@AddMShPrice,@AddMPointVal,@PostPrice,@UserType,@ShopState,@AddTime,"
                + "@BegionTime,@EndTime,@ComState,@LastUserID,@ModeID,@NodeID,@InitPrice,"
                + "@AddMTimesCount,@ComPeteCount,@GuessXML,@OrderBy,@TimeTop,@isStarSec,"
                + "@GuMaxPrice,@OrderID,@Pruse,@CompeteXmlName);select @@IDENTITY";
            // GetParameters also adds @ID, which this INSERT text never references, so the row's
            // ID comes from the database rather than from compete.ID.
            SqlParameter[] parameters = GetParameters(compete);
            // ExecuteScalar yields the @@IDENTITY value, which SQL Server returns as a decimal,
            // and ObjectToInt32 converts it so the caller receives the new ID as an int.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlInsert, parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Compete compete)
        {
            // Overwrites every non-key column of the row whose ID equals compete.ID. Fields left
            // unset on the model are written with its defaults, so callers normally load the
            // record with GetSelect first and change only what they need.
            string strSql = "UPDATE [dbo].[ZL_Compete] SET "
                            + "[AucType] = @AucType,[PaulPrice] = @PaulPrice,"
                            + "[AucExecType] = @AucExecType,[DepVal] = @DepVal,"
                            + "[AddPrice] = @AddPrice,[ShopId] = @ShopId,"
                            + "[ShopNum] = @ShopNum,[Timedown] = @Timedown,"
                            + "[AutoAction] = @AutoAction,[SperTime] = @SperTime,"
                            + "[NoticeTime] = @NoticeTime,[Times] = @Times,"
                            + "[AddMShPrice] = @AddMShPrice,[AddMPointVal] = @AddMPointVal,"
                            + "[PostPrice] = @PostPrice,[UserType] = @UserType,"
                            + "[ShopState] = @ShopState,[AddTime] = @AddTime,"
                            + "[BegionTime] = @BegionTime,[EndTime] = @EndTime,"
                            + "[ComState] = @ComState,[LastUserID] = @LastUserID,"
                            + "[ModeID] = @ModeID,[NodeID] = @NodeID,"
                            + "[InitPrice] = @InitPrice,[AddMTimesCount]=@AddMTimesCount,"
                            + "[ComPeteCount]=@ComPeteCount,[GuessXML]=@GuessXML,"
                            + "[OrderBy]=@OrderBy,[TimeTop]=@TimeTop,"
                            + "[isStarSec]=@isStarSec,[GuMaxPrice]=@GuMaxPrice,"
                            + "[OrderID]=@OrderID,[Pruse]=@Pruse,[CompeteXmlName]=@CompeteXmlName WHERE [ID] = @ID";
            // This is the same 36-entry array the insert uses; here @ID selects the target row in
            // the WHERE clause.
            SqlParameter[] param = GetParameters(compete);
            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 减少库存数量
        /// </summary>
        /// <returns></returns>
        public bool GetUpdate(int id, int shopnum)
        {
            // Writes shopnum as the new absolute stock value rather than subtracting from the
            // stored one, so the caller must compute the reduced count itself.
            string strSql = "UPDATE [dbo].[ZL_Compete] SET "
                            + "[ShopNum] = @ShopNum WHERE [ID]=@ID";

            SqlParameter[] param ={
                new SqlParameter("@ShopNum",shopnum),new SqlParameter("@ID",id)
                                  };
            // Returns whatever SqlHelper.ExecuteSql reports; other columns of the row are left
            // untouched.
            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 投服的时候
        /// </summary>
        public bool GetUpdate(int id, int userid, int competeCount, double inprice, DateTime dt)
        {
            // Updates four columns in one statement, so the count, InitPrice, last user and end
            // time change together and the row never holds a mix of old and new values.
            string strSql = "UPDATE [dbo].[ZL_Compete] SET "
                            + "[ComPeteCount] = @ComPeteCount ,InitPrice=@InitPrice,"
                            + "[LastUserID] = @LastUserID,[EndTime]=@EndTime WHERE [ID] = @ID";
            // Parameters are matched by name, so their order in this array does not have to follow
            // the SQL text.
            SqlParameter[] param ={
                new SqlParameter("@ComPeteCount",competeCount),new SqlParameter("@InitPrice",inprice),
                new SqlParameter("@LastUserID",userid),new SqlParameter("@EndTime",dt),new SqlParameter("@ID",id)
                                  };

            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 更新价格 次数 XML文件
        /// </summary>
        public bool GetUpdate(int id, int userid, int competeCount, double inprice, DateTime dt, string filename)
        {
            // Same four-column update as the overload above, plus CompeteXmlName, letting a caller
            // store the file name in the same statement as the price and count.
            string strSql = "UPDATE [dbo].[ZL_Compete] SET "
                            + "[ComPeteCount] = @ComPeteCount ,InitPrice=@InitPrice,"
                            + "[LastUserID] = @LastUserID,[EndTime]=@EndTime,[CompeteXmlName]=@CompeteXmlName WHERE [ID] = @ID";
            SqlParameter[] param ={
                new SqlParameter("@ComPeteCount",competeCount),new SqlParameter("@InitPrice",inprice),
                new SqlParameter("@LastUserID",userid),new SqlParameter("@EndTime",dt),new SqlParameter("@ID",id),
                new SqlParameter("@CompeteXmlName",filename)
                                  };

            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 更新xmlfile 不涉及价格次数
        /// </summary>
        public bool GetUpdate(int id, string filename)
        {
            // Changes only the file name; price, count, last user and end time keep their stored
            // values.
            string strSql = "UPDATE [dbo].[ZL_Compete] SET [CompeteXmlName]=@CompeteXmlName WHERE [ID] = @ID";
            SqlParameter[] param = { 
                                       new SqlParameter("@CompeteXmlName",filename),new SqlParameter("@ID",id)
                                  };

            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {

            // Removes at most the single row with this primary key, even though the method name
            // refers to a group.
            string strSql = "DELETE FROM [dbo].[ZL_Compete] WHERE [ID] = @ID";
            SqlParameter[] param ={
                new SqlParameter("@ID",SqlDbType.Int,4)
                                  };
            // The value is set after construction because the Int parameter was created with a
            // type and size rather than a value.
            param[0].Value = ID;
            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        public bool GetDeletes(string shopids)
        {
            // A null or empty list returns false without touching the database.
            if (!string.IsNullOrEmpty(shopids))
            {
                // Strips one trailing comma, so "3,5," becomes "3,5" before filtering.
                if (shopids.Substring(shopids.Length - 1, 1) == ",")
                {
                    shopids = shopids.Substring(0, shopids.Length - 1);
                }
                // Every row whose ShopId is in the list is deleted, so several competes for one
                // ShopId go together. Example: "3,a,5" passes through SafeIDs as "3,5", giving
                // "ShopId IN (3,5)".
                string strSql = "DELETE FROM [dbo].[ZL_Compete] WHERE ShopId IN (" + SafeIDs(shopids) + ")";
                return SqlHelper.ExecuteSql(strSql);
            }
            return false;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Compete GetSelect(int ID)
        {
            // ID is the key, so at most one row matches.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] WHERE [ID] = @ID";
            SqlParameter[] param ={
                new SqlParameter("@ID",SqlDbType.Int,4)
                                  };
            param[0].Value = ID;
            // The using block disposes the reader after GetInfoFromReader has already closed it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                // Only the first row is read.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing row yields a new, empty M_Compete instead of null, so callers must
                    // check its fields (for example ID) rather than test for null.
                    return new M_Compete();
                }
            }
        }
        /// <summary>
        /// 根据商品ID得到 所有这个商品的拍卖信息
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public M_Compete GetSelectBySID(int shopid)
        {           
            // ShopId is not unique here, and there is no ORDER BY, so when a product has several
            // compete rows SQL Server may return any of them first.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] WHERE [ShopId] = @ShopId";
            SqlParameter[] param ={new SqlParameter("@ShopId",SqlDbType.Int,4)};
            param[0].Value = shopid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                if (rdr.Read())
                {
                    // Only the first matching row is converted; any other rows for the same ShopId
                    // are ignored.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // As in GetSelect, no match gives an empty M_Compete rather than null.
                    return new M_Compete();
                }
            }
        }



        #region 辅助方法
        /// <summary>
        /// 根据条件得到列表
        /// </summary>
        public DataTable Select_Con(string con)
        {
            // The condition is appended directly after "WHERE 1=1" with no separator, so con must
            // begin with a space and a connector. Example: con " AND NodeID=5" gives "WHERE 1=1
            // AND NodeID=5"; an empty con returns every row.
            string sqlText = "SELECT * FROM [dbo].[ZL_Compete] WHERE 1=1" + con;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlText);
        }
        /// <summary>
        /// 得到所有竞拍信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            // Every row, sorted by the OrderBy column ascending.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] ORDER BY OrderBy";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// 更新竞拍状态 API使用
        /// </summary>
        public bool GetUdpate(int id, int comstate)
        {
            // Sets only the comState column; the values GetSelectTa relies on (4 and 5) are
            // written through here or through the full update.
            string strSql = "UPDATE [dbo].[ZL_Compete] SET comState=@comState WHERE ID=@ID";
            SqlParameter[] param ={
                new SqlParameter("@comState",comstate),new SqlParameter("@ID",id)
                                  };
            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 根据用户ID和状态API使用
        /// </summary>
        public DataTable GetSelect(int userid, int comState)
        {
            // Finds rows where the given user is the LastUserID and the state matches, with no
            // sort order.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] WHERE comState=@comState AND LastUserID=@LastUserID";
            SqlParameter[] param ={
                new SqlParameter("@comState",comState),
                new SqlParameter("@LastUserID",userid)
                                  };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
        }

        /// <summary>
        /// 拍卖中获取所有的拍卖UI
        /// </summary>
        /// <param name="ids">参与竞拍的ids</param>
        /// <returns></returns>
        public DataTable GetSelect(string ids) 
        {
            // ids is reduced to integers by SafeIDs, so "2, 9,x" becomes "IN( 2,9 )". Results
            // follow OrderBy, not the order of the IDs in the list.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] WHERE ID IN( "+SafeIDs(ids)+" ) ORDER BY OrderBy";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        ///根据分类节点ID和状态、关键字获取API使用
        /// </summary>
        public DataTable GetSelect(int nodeid, int state, string keyword)
        {
            // The LEFT JOIN keeps compete rows that have no matching ZL_Commodities record; their
            // proname comes back as DBNull. "WHERE 1=1" lets each optional filter start with AND.
            string strSql = "SELECT a.*,b.proname FROM [dbo].[ZL_Compete] a left join ZL_Commodities b ON a.ShopId=b.ID WHERE 1=1 ";
            // Only the keyword needs a parameter; the other filters are ints written straight into
            // the text.
            List<SqlParameter> sp = new List<SqlParameter>();
            // A state of 0 or below means no state filter.
            if (state > 0)
            {
                strSql += " AND a.comState=" + state;
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                // The %...% wrapping matches keyword anywhere in proname. A keyword filter drops
                // rows without a joined commodity, because NULL never matches LIKE.
                strSql += " AND b.proname LIKE @keyword";
                sp.Add(new SqlParameter("@keyword", "%" + keyword + "%"));
            }
            // A nodeid of 0 or below means any node.
            if (nodeid > 0)
            {
                strSql += " AND a.NodeID=" + nodeid;
            }
            // Example: nodeid 3, state 0, keyword "pen" gives "... WHERE 1=1 AND b.proname LIKE
            // @keyword AND a.NodeID=3 ORDER BY a.OrderBy, a.AddTime DESC" with @keyword = "%pen%".
            strSql += " ORDER BY a.OrderBy, a.AddTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, sp.ToArray());
        }
        /// <summary>
        /// 根据所传的状态 拍卖类型查询所有进行或失败的拍卖 API调用
        /// </summary>        
        public DataTable SelectCom(int state, int userid, string comids, int type)
        {
            // State and auction type are always required; the user and ID filters below are
            // optional.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] WHERE comState=@State AND AucType=@AucType ";
            SqlParameter[] param ={
                new SqlParameter("@State",state),new SqlParameter("@AucType",type)
                                  };
            // A userid of 0 or below returns rows for all users.
            if (userid > 0)
            {
                strSql += " AND LastUserID=" + userid;
            }
            if (!string.IsNullOrEmpty(comids))
            {
                // comids goes through BaseClass.CheckInjection instead of SafeIDs before being
                // placed in the IN list.
                strSql += " AND ID in (" + BaseClass.CheckInjection(comids) + ")";
            }
            // Newest rows by AddTime come first.
            strSql += " ORDER BY AddTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
        }
        /// <summary>
        /// 根据拍卖订单ID获取拍卖信息 API调用
        /// </summary>
        public M_Compete Select_OrderId(int orderid)
        {
            // There is no ORDER BY, so if several rows share an OrderID, the first one returned is
            // used.
            string strSql = "SELECT * FROM [dbo].[ZL_Compete] WHERE OrderID=@OrderID";
            SqlParameter[] param ={new SqlParameter("@OrderID",orderid)};
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // No row with this OrderID gives an empty M_Compete rather than null.
                return new M_Compete();
            }
        }
        /// <summary>
        /// 更新订单ID API使用
        /// </summary>
        /// <returns></returns>
        public bool GetUpdateOrderId(int id, int orderid)
        {
            // Stores the order link. GetSelectTa treats OrderID > 0 as placed and OrderID <= 0 as
            // not placed, so writing 0 here moves the row back to "not placed".
            string strSql = "UPDATE [dbo].[ZL_Compete] SET OrderID=@OrderID WHERE ID=@ID";
            SqlParameter[] param ={
                new SqlParameter("@ID",id),
                new SqlParameter("@OrderID",orderid)
                                  };
            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 拍卖我的用户类型 API调用
        /// </summary>
        /// <param name="type">0已下单 1未下单 2流拍</param>
        public DataTable GetSelectTa(int type, int userid)
        {
            //将过期的全部更新为流拍,并将那些在24小时内未下单的也置为流拍
            string strSql = "UPDATE [dbo].[ZL_Compete] SET comState =5 WHERE ComState=4 AND  OrderID<=0 AND DATEADD(DAY,1,EndTime)<getdate();";
            // state and strif are filled by the type switch below and then added to the SELECT.
            int state = 0;
            string strif = "";
            //2流拍
            if (type == 2)
            {
                // Type 2 reads state 5 with no OrderID filter.
                state = 5;
            }
            else
            {
                // Types 0 and 1 both read state 4 and differ only by OrderID. Any type other than
                // 0, 1 or 2 also reads state 4 but adds no OrderID filter.
                if (type == 0) { strif += " AND OrderID>0"; }//已下单
                if (type == 1) { strif += " AND OrderID<=0"; } //未下单
                state = 4;
            }
            // Appended to the UPDATE, so both statements run as one batch: the state 4 to 5 change
            // is applied first and is visible to this SELECT. That UPDATE is not limited to
            // userid, so this call changes matching rows for every user. Example: EndTime
            // yesterday 10:00, OrderID 0, now today 11:00: EndTime plus one day is today 10:00,
            // which is earlier than now, so the row becomes state 5 and shows under type 2, not
            // type 1.
            strSql += "SELECT * FROM [dbo].[ZL_Compete] WHERE LastUserID=@LastUserID AND ComState=@ComState AND EndTime<=getdate()";
            strSql += strif;
            SqlParameter[] param ={
                new SqlParameter("@ComState",state),
                new SqlParameter("@LastUserID",userid)
                                  };
            // The UPDATE returns no result set, so the table filled here holds the SELECT's rows.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
        }
        #endregion

        #region
        /// <summary>
        /// 只保留以逗号分隔的整数ID
        /// </summary>
        private static string SafeIDs(string ids)
        {
            // Null or empty input is returned unchanged, so callers splicing it get an empty IN
            // list.
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            List<string> list = new List<string>();
            // Each piece between commas is checked separately; empty pieces from doubled or
            // trailing commas fail parsing and are dropped.
            foreach (string item in ids.Split(','))
            {
                int n;
                // Trimming lets " 12" parse. Pieces outside the Int32 range, decimals and words
                // are dropped.
                if (int.TryParse(item.Trim(), out n))
                {
                    // The number is written back from the parsed int, not the original text, so
                    // "007" becomes "7" and "-2" stays "-2".
                    list.Add(n.ToString());
                }
            }
            // Example: " 4, x,12," becomes "4,12". If nothing parses, the result is an empty
            // string.
            return string.Join(",", list);
        }
        //参数
        private static SqlParameter[] GetParameters(M_Compete Competeinfo)
        {
            // Position matters: the Value assignments below fill this array by index, so a new
            // column must be added at the same index in both places, and also in the INSERT and
            // UPDATE text.
            SqlParameter[] parameters = {
                new SqlParameter("@ID", SqlDbType.Int,4),
                new SqlParameter("@AucType", SqlDbType.Int,4),//类型 即将拍卖 正在拍卖 历史拍卖
                new SqlParameter("@PaulPrice", SqlDbType.Money),
                new SqlParameter("@AucExecType", SqlDbType.Int,4),
                new SqlParameter("@DepVal", SqlDbType.Int,4),
                new SqlParameter("@AddPrice", SqlDbType.Money),
                new SqlParameter("@ShopId", SqlDbType.Int,4),
                new SqlParameter("@ShopNum", SqlDbType.Int,4),
                new SqlParameter("@Timedown", SqlDbType.Float),
                new SqlParameter("@AutoAction", SqlDbType.Int,4),
                new SqlParameter("@SperTime", SqlDbType.Float),
                new SqlParameter("@NoticeTime", SqlDbType.Float),
                new SqlParameter("@Times", SqlDbType.Int,4),
                new SqlParameter("@AddMShPrice", SqlDbType.Money),
                new SqlParameter("@AddMPointVal", SqlDbType.Int,4),
                new SqlParameter("@PostPrice", SqlDbType.Money),
				new SqlParameter("@UserType", SqlDbType.NVarChar,50),
                new SqlParameter("@ShopState", SqlDbType.Int,4),
                new SqlParameter("@AddTime", SqlDbType.DateTime,8),
                new SqlParameter("@BegionTime", SqlDbType.DateTime,8),
                new SqlParameter("@EndTime", SqlDbType.DateTime,8),
                new SqlParameter("@ComState", SqlDbType.Int,4),
                new SqlParameter("@LastUserID", SqlDbType.Int,4),
                new SqlParameter("@ModeID", SqlDbType.Int,4),
                new SqlParameter("@NodeID", SqlDbType.Int,4),
                new SqlParameter("@InitPrice", SqlDbType.Money),
                new SqlParameter("@AddMTimesCount", SqlDbType.Int,4),
                new SqlParameter("@ComPeteCount", SqlDbType.Int,4),
                new SqlParameter("@GuessXML", SqlDbType.NVarChar,1000),
                new SqlParameter("@OrderBy", SqlDbType.Int,4),
                new SqlParameter("@TimeTop", SqlDbType.Float),
                new SqlParameter("@isStarSec", SqlDbType.Int,4),
                new SqlParameter("@GuMaxPrice", SqlDbType.Money),
                new SqlParameter("@OrderID", SqlDbType.Int,4),
                new SqlParameter("@Pruse", SqlDbType.Money),
                new SqlParameter("@CompeteXmlName", SqlDbType.NVarChar,50)
                                 };
            // Index 0 is @ID. It is used by GetUpdate's WHERE clause and ignored by the insert.
            parameters[0].Value = Competeinfo.ID;
            parameters[1].Value = Competeinfo.AucType;
            parameters[2].Value = Competeinfo.PaulPrice;
            parameters[3].Value = Competeinfo.AucExecType;
            parameters[4].Value = Competeinfo.DepVal;
            parameters[5].Value = Competeinfo.AddPrice;
            parameters[6].Value = Competeinfo.ShopId;
            parameters[7].Value = Competeinfo.ShopNum;
            parameters[8].Value = Competeinfo.Timedown;
            parameters[9].Value = Competeinfo.AutoAction;
            parameters[10].Value = Competeinfo.SperTime;
            parameters[11].Value = Competeinfo.NoticeTime;
            parameters[12].Value = Competeinfo.Times;
            parameters[13].Value = Competeinfo.AddMShPrice;
            parameters[14].Value = Competeinfo.AddMPointVal;
            parameters[15].Value = Competeinfo.PostPrice;
            // UserType is NVarChar(50); longer strings do not fit the declared size.
            parameters[16].Value = Competeinfo.UserType;
            parameters[17].Value = Competeinfo.ShopState;
            parameters[18].Value = Competeinfo.AddTime;
            parameters[19].Value = Competeinfo.BegionTime;
            parameters[20].Value = Competeinfo.EndTime;
            parameters[21].Value = Competeinfo.ComState;
            parameters[22].Value = Competeinfo.LastUserID;
            parameters[23].Value = Competeinfo.ModeID;
            parameters[24].Value = Competeinfo.NodeID;
            parameters[25].Value = Competeinfo.InitPrice;
            parameters[26].Value = Competeinfo.AddMTimesCount;
            parameters[27].Value = Competeinfo.ComPeteCount;
            // GuessXML is declared as NVarChar(1000), unlike the 50-character text fields.
            parameters[28].Value = Competeinfo.GuessXML;
            parameters[29].Value = Competeinfo.OrderBy;
            parameters[30].Value = Competeinfo.TimeTop;
            parameters[31].Value = Competeinfo.isStarSec;
            parameters[32].Value = Competeinfo.GuMaxPrice;
            parameters[33].Value = Competeinfo.OrderID;
            parameters[34].Value = Competeinfo.Pruse;
            // CompeteXmlName shares the 50-character NVarChar size of UserType.
            parameters[35].Value = Competeinfo.CompeteXmlName;
            return parameters;
        }
        /// <summary>
        /// Copies the reader's current row into a new M_Compete by column name, so it must be
        /// called after a successful Read(). Every numeric and date column is read as text via
        /// ToString() and parsed by DataConverter. Before returning, it closes and disposes the
        /// reader, so no further rows can be read from it.
        /// </summary>
        private static M_Compete GetInfoFromReader(SqlDataReader rdr)
        {
            M_Compete Competeinfo = new M_Compete();
            Competeinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Competeinfo.AucType = DataConverter.CLng(rdr["AucType"].ToString());
            Competeinfo.PaulPrice = DataConverter.CDouble(rdr["PaulPrice"].ToString());
            Competeinfo.AucExecType = DataConverter.CLng(rdr["AucExecType"].ToString());
            Competeinfo.DepVal = DataConverter.CLng(rdr["DepVal"].ToString());
            Competeinfo.AddPrice = DataConverter.CDouble(rdr["AddPrice"].ToString());
            Competeinfo.ShopId = DataConverter.CLng(rdr["ShopId"].ToString());
            Competeinfo.ShopNum = DataConverter.CLng(rdr["ShopNum"].ToString());
            Competeinfo.Timedown = DataConverter.CDouble(rdr["Timedown"].ToString());
            Competeinfo.AutoAction = DataConverter.CLng(rdr["AutoAction"].ToString());
            Competeinfo.SperTime = DataConverter.CDouble(rdr["SperTime"].ToString());
            Competeinfo.NoticeTime = DataConverter.CDouble(rdr["NoticeTime"].ToString());
            Competeinfo.Times = DataConverter.CLng(rdr["Times"].ToString());
            Competeinfo.AddMShPrice = DataConverter.CDouble(rdr["AddMShPrice"].ToString());
            Competeinfo.AddMPointVal = DataConverter.CLng(rdr["AddMPointVal"].ToString());
            Competeinfo.PostPrice = DataConverter.CDouble(rdr["PostPrice"].ToString());
            // Text columns are copied as strings with no conversion; a DBNull column becomes an
            // empty string through ToString().
            Competeinfo.UserType = rdr["UserType"].ToString();
            Competeinfo.ShopState = DataConverter.CLng(rdr["ShopState"].ToString());
            Competeinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Competeinfo.BegionTime = DataConverter.CDate(rdr["BegionTime"].ToString());
            Competeinfo.EndTime = DataConverter.CDate(rdr["EndTime"].ToString());
            Competeinfo.ComState = DataConverter.CLng(rdr["ComState"].ToString());
            Competeinfo.LastUserID = DataConverter.CLng(rdr["LastUserID"].ToString());
            Competeinfo.ModeID = DataConverter.CLng(rdr["ModeID"].ToString());
            Competeinfo.NodeID = DataConverter.CLng(rdr["NodeID"].ToString());
            Competeinfo.InitPrice = DataConverter.CDouble(rdr["InitPrice"].ToString());
            Competeinfo.AddMTimesCount = DataConverter.CLng(rdr["AddMTimesCount"].ToString());
            Competeinfo.ComPeteCount = DataConverter.CLng(rdr["ComPeteCount"].ToString());
            Competeinfo.GuessXML = rdr["GuessXML"].ToString();
            Competeinfo.OrderBy = DataConverter.CLng(rdr["OrderBy"].ToString());
            // TimeTop goes through CFloat, while the other fractional columns use CDouble.
            Competeinfo.TimeTop = DataConverter.CFloat(rdr["TimeTop"].ToString());
            Competeinfo.isStarSec = DataConverter.CLng(rdr["isStarSec"].ToString());
            Competeinfo.GuMaxPrice = DataConverter.CDouble(rdr["GuMaxPrice"].ToString());
            Competeinfo.OrderID = DataConverter.CLng(rdr["OrderID"].ToString());
            Competeinfo.Pruse = DataConverter.CDouble(rdr["Pruse"].ToString());
            Competeinfo.CompeteXmlName = rdr["CompeteXmlName"].ToString();
            // The caller's reader is finished once this returns, which is why callers only ever
            // read one row.
            rdr.Close();
            rdr.Dispose();
            return Competeinfo;
        }
        /// <summary>
        /// Builds an M_Compete from the first row of a DataTable, with the same column-to-field
        /// mapping as GetInfoFromReader. An empty table yields a default M_Compete, and any rows
        /// after the first are ignored.
        /// </summary>
        private static M_Compete GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Compete Competeinfo = new M_Compete();
            // Without this check, Rows[0] would throw on an empty table.
            if (Rowsinfo.Rows.Count > 0)
            {
                Competeinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Competeinfo.AucType = DataConverter.CLng(Rowsinfo.Rows[0]["AucType"].ToString());
                Competeinfo.PaulPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["PaulPrice"].ToString());
                Competeinfo.AucExecType = DataConverter.CLng(Rowsinfo.Rows[0]["AucExecType"].ToString());
                Competeinfo.DepVal = DataConverter.CLng(Rowsinfo.Rows[0]["DepVal"].ToString());
                Competeinfo.AddPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["AddPrice"].ToString());
                Competeinfo.ShopId = DataConverter.CLng(Rowsinfo.Rows[0]["ShopId"].ToString());
                Competeinfo.ShopNum = DataConverter.CLng(Rowsinfo.Rows[0]["ShopNum"].ToString());
                Competeinfo.Timedown = DataConverter.CDouble(Rowsinfo.Rows[0]["Timedown"].ToString());
                Competeinfo.AutoAction = DataConverter.CLng(Rowsinfo.Rows[0]["AutoAction"].ToString());
                Competeinfo.SperTime = DataConverter.CDouble(Rowsinfo.Rows[0]["SperTime"].ToString());
                Competeinfo.NoticeTime = DataConverter.CDouble(Rowsinfo.Rows[0]["NoticeTime"].ToString());
                Competeinfo.Times = DataConverter.CLng(Rowsinfo.Rows[0]["Times"].ToString());
                Competeinfo.AddMShPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["AddMShPrice"].ToString());
                Competeinfo.AddMPointVal = DataConverter.CLng(Rowsinfo.Rows[0]["AddMPointVal"].ToString());
                Competeinfo.PostPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["PostPrice"].ToString());
                Competeinfo.UserType = Rowsinfo.Rows[0]["UserType"].ToString();
                Competeinfo.ShopState = DataConverter.CLng(Rowsinfo.Rows[0]["ShopState"].ToString());
                Competeinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Competeinfo.BegionTime = DataConverter.CDate(Rowsinfo.Rows[0]["BegionTime"].ToString());
                Competeinfo.EndTime = DataConverter.CDate(Rowsinfo.Rows[0]["EndTime"].ToString());
                Competeinfo.ComState = DataConverter.CLng(Rowsinfo.Rows[0]["ComState"].ToString());
                Competeinfo.LastUserID = DataConverter.CLng(Rowsinfo.Rows[0]["LastUserID"].ToString());
                Competeinfo.ModeID = DataConverter.CLng(Rowsinfo.Rows[0]["ModeID"].ToString());
                Competeinfo.NodeID = DataConverter.CLng(Rowsinfo.Rows[0]["NodeID"].ToString());

                Competeinfo.InitPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["InitPrice"].ToString());
                Competeinfo.AddMTimesCount = DataConverter.CLng(Rowsinfo.Rows[0]["AddMTimesCount"].ToString());
                Competeinfo.ComPeteCount = DataConverter.CLng(Rowsinfo.Rows[0]["ComPeteCount"].ToString());
                Competeinfo.GuessXML = Rowsinfo.Rows[0]["GuessXML"].ToString();
                // TimeTop and OrderBy are read here in the opposite order to GetInfoFromReader;
                // each is set by its own column name, so the order does not change the result.
                Competeinfo.TimeTop = DataConverter.CFloat(Rowsinfo.Rows[0]["TimeTop"].ToString());
                Competeinfo.OrderBy = DataConverter.CLng(Rowsinfo.Rows[0]["OrderBy"].ToString());
                Competeinfo.isStarSec = DataConverter.CLng(Rowsinfo.Rows[0]["isStarSec"].ToString());
                Competeinfo.GuMaxPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["GuMaxPrice"].ToString());
                Competeinfo.OrderID = DataConverter.CLng(Rowsinfo.Rows[0]["OrderID"].ToString());
                Competeinfo.Pruse = DataConverter.CDouble(Rowsinfo.Rows[0]["Pruse"].ToString());
                Competeinfo.CompeteXmlName = Rowsinfo.Rows[0]["CompeteXmlName"].ToString();
            }
            // Returned whether or not a row was found, so callers cannot use null to detect a
            // missing record.
            return Competeinfo;
        }
        #endregion
    }
}
