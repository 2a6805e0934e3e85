/*
 * Stores and reads game definitions in the GM_Game table through SqlHelper, with one method per
 * operation. The write methods copy each M_Game property into a local and bind it to a named
 * parameter of an insert, update or delete. The read methods return DataTables, except
 * getGameNameBygID and getIDByGameName, which take one value from the first row. Rows are keyed by
 * ID; searchGameByGMID and getIDByGameName look rows up by GMID and by gameName instead.
 */
using System;
using System.Linq;
using EvreTix.Common;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 游戏数据层操作
    /// </summary>
    public class SD_Game:EvreTix.IDAL.ID_Game
    {

        /// <summary>
        /// 增加游戏
        /// </summary>
        /// <param name="m_Game"></param>
        public void addGame(Model.M_Game m_Game)
        {
            // Each property is copied to a local only to feed the parameter list below. No value
            // is checked or changed on the way.
            String gameName = m_Game.gameName;
            String gameComy = m_Game.gameComy;
            String status = m_Game.status;
            String gTabName = m_Game.gTabName;
            String pointPart = m_Game.pointPart;
            String search = m_Game.search;
            String GMID = m_Game.GMID;
            String Sqlstr = m_Game.Sqlstr;
            int Doff = m_Game.Doff;
            string DataBasetxt = m_Game.DataBasetxt;
            int InOther = m_Game.InOther;
            string ChargeIndex = m_Game.ChargeIndex;
            string DataBase1 = m_Game.DataBase1;
            string searchTable = m_Game.searchTable;
            string namefiled = m_Game.namefiled;
            string Infiled = m_Game.Infiled;
            int PointMax = m_Game.PointMax;
            int Condition = m_Game.Condition;
            // The column list leaves out ID, so the new row's ID is not set here. The method
            // returns nothing, so the caller does not learn the new ID from this call.
            String sql="insert into GM_Game(gameName,gameComy,status,DataBasetxt,gTabName,pointPart,search,GMID,Sqlstr,Doff, InOther, ChargeIndex, DataBase1, searchTable, namefiled, Infiled,PointMax,Condition) values(@gameName,@gameComy,@status,@DataBasetxt,@gTabName,@pointPart,@search,@GMID,@Sqlstr,@Doff, @InOther, @ChargeIndex, @DataBase1, @searchTable, @namefiled, @Infiled, @PointMax, @Condition)";
            SqlParameter[] parameter ={
                new SqlParameter("@gameName",gameName),
                new SqlParameter("@gameComy",gameComy),
                new SqlParameter("@status",status),
                new SqlParameter("@DataBasetxt",DataBasetxt),
                new SqlParameter("@gTabName",gTabName),
                new SqlParameter("@pointPart",pointPart),
                new SqlParameter("@search",search),
                new SqlParameter("@GMID",GMID), 
                new SqlParameter("@Sqlstr",Sqlstr),
                new SqlParameter("@Doff",Doff),
                new SqlParameter("@InOther",InOther),
                new SqlParameter("@ChargeIndex",ChargeIndex),
                new SqlParameter("@DataBase1",DataBase1),
                new SqlParameter("@searchTable",searchTable),
                new SqlParameter("@namefiled",namefiled),
                new SqlParameter("@Infiled",Infiled),
                new SqlParameter("@PointMax",PointMax),
                new SqlParameter("@Condition",Condition)
            };
           
            // The statement runs as a text command with the parameters above. No row count or
            // result is passed back to the caller.
            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameter);
        }
        /// <summary>
        /// 编辑游戏
        /// </summary>
        /// <param name="m_Game"></param>
        public void updateGame(Model.M_Game m_Game)
        {
            // ID only selects the row: it is bound to @ID in the WHERE clause and is not written
            // to any column.
            int ID = m_Game.ID;
            String gameName = m_Game.gameName;
            String gameComy = m_Game.gameComy;
            String status = m_Game.status;
            String gTabName = m_Game.gTabName;
            String pointPart = m_Game.pointPart;
            String search = m_Game.search;
            String Sqlstr = m_Game.Sqlstr;
            int Doff = m_Game.Doff;
            string DataBasetxt = m_Game.DataBasetxt;
            int InOther = m_Game.InOther;
            string ChargeIndex = m_Game.ChargeIndex;
            string DataBase1 = m_Game.DataBase1;
            string searchTable = m_Game.searchTable;
            string namefiled = m_Game.namefiled;
            string Infiled = m_Game.Infiled; 
            int PointMax = m_Game.PointMax;
            int Condition = m_Game.Condition;
            // GMID is not in the SET list, so an update keeps the row's existing GMID even when
            // the model holds a different one.
            String sql = "update GM_Game set gameName=@gameName,gameComy=@gameComy,status=@status,gTabName=@gTabName,pointPart=@pointPart,search=@search,Sqlstr=@Sqlstr,Doff=@Doff,DataBasetxt=@DataBasetxt,InOther=@InOther,ChargeIndex=@ChargeIndex,DataBase1=@DataBase1,searchTable=@searchTable,namefiled=@namefiled,Infiled=@Infiled,PointMax=@PointMax,Condition=@Condition where ID=@ID";
            // SqlClient binds text-command parameters by name, so the position of @ID in the
            // middle of the array does not matter. Every placeholder in the statement still needs
            // a parameter with the same name.
            SqlParameter[] parameter = {
                new SqlParameter("@gameName", gameName),
                new SqlParameter("@gameComy", gameComy),
                new SqlParameter("@status", status),
                new SqlParameter("@gTabName", gTabName),
                new SqlParameter("@pointPart", pointPart),
                new SqlParameter("@search", search), 
                new SqlParameter("@ID", ID),
                new SqlParameter("@Sqlstr",Sqlstr),
                new SqlParameter("@Doff",Doff),
                new SqlParameter("@DataBasetxt",DataBasetxt),
                new SqlParameter("@InOther",InOther),
                new SqlParameter("@ChargeIndex",ChargeIndex),
                new SqlParameter("@DataBase1",DataBase1),
                new SqlParameter("@searchTable",searchTable),
                new SqlParameter("@namefiled",namefiled),
                new SqlParameter("@Infiled",Infiled),
                new SqlParameter("@PointMax",PointMax),
                new SqlParameter("@Condition",Condition)
            };
            SqlHelper.ExecuteNonQuery(CommandType.Text,sql,parameter);
        }
        /// <summary>
        /// 删除游戏
        /// </summary>
        public void deleGame(int ID)
        {
            // Removes every row whose ID equals the argument. An ID with no row leaves the table
            // unchanged.
            String sql = "delete from GM_Game where ID=@ID";
            SqlParameter[] parameter ={
                new SqlParameter("@ID", ID)                                     
                
                                     };
                                         
            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameter);
        }

        /// <summary>
        /// 查询某个游戏
        /// </summary>
        /// <param name="ID">游戏ID</param>
        /// <returns></returns>
        public DataTable searchGame(int ID)
        {
            DataTable dt = new DataTable();
            // select * returns all GM_Game columns, so callers read fields by column name from the
            // returned table. An unknown ID gives a table with no rows.
            string sql = "select * from GM_Game where ID=@ID";
            SqlParameter[] parameter ={
                new SqlParameter("@ID",ID)
            };
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parameter);
            return dt;
        }
        /// <summary>
        /// 查询游戏游戏库
        /// </summary>
        /// <returns></returns>
        public DataTable searchAllGame()
        {
            DataTable dt = new DataTable();
            // There is no WHERE or ORDER BY, so every game comes back in whatever order the
            // database returns.
            string sql = "select * from GM_Game ";
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, null);
            return dt;
        }

        public DataTable searchGameByGMID(int GMID)
        {
            DataTable dt = new DataTable();
            // The result can hold several rows when more than one game shares the same GMID.
            string sql = "select * from GM_Game where GMID=@GMID ";
            SqlParameter[]parameter ={
                new SqlParameter("@GMID", GMID)
            };
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parameter);
            return dt;
        }

        public String getGameNameBygID(int gID)
        {
            DataTable dt = new DataTable();
            String sql = "select gameName from GM_Game where ID=@gID";
            SqlParameter[] parameter ={
                new SqlParameter("@gID",gID)
            };
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parameter);

            // The first row is taken directly, so the ID must exist: with no matching row, Rows[0]
            // throws instead of returning a value.
            return dt.Rows[0]["gameName"].ToString();
        }

        /// <summary>
        /// 根据游戏名获取游戏ID
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int getIDByGameName(String name)
        {
            string sql = "select id from GM_Game where gameName=@gameName";
            SqlParameter[] parameter ={
                new SqlParameter("@gameName", (object)name ?? DBNull.Value)
            };
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parameter);
            // A null table and an empty one both give 0, so 0 means no game has that name. If
            // several rows share the name, the id from the first row returned is used.
            if (dt == null || dt.Rows.Count == 0)
            {
                return 0;
            }
            return Convert.ToInt32(dt.Rows[0]["id"]);
        }
    }
}
