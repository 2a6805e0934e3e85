/*
 * Manages game-area rows in the GM_Area table with inline parameterised SQL rather than stored
 * procedures. Writes take an M_Game_Area entity and copy its properties into named SqlParameters
 * one by one. Reads return either one populated entity or a DataTable straight from
 * SqlHelper.ExecuteTable. The lookups differ in which columns they return and what they filter on:
 * area ID, game ID (gID), merchant ID (GMID) or a combination. One query reads from zltv_GameArea
 * instead. None of the methods share state, so they can be called in any order.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Area : ID_Game_Area
    {
        /// <summary>
        /// 添加分区
        /// </summary>
        public void addGArea(EvreTix.Model.M_Game_Area m_Game_Area)
        {
            // Thirteen columns are inserted. ID is not in the column list, so its value comes from
            // the database side.
            string sql = "INSERT INTO GM_Area (gID,areaName,serverIP,commPort,commPwd,exchangeScale,reward,GMID,Sqlstr,Rules,coinName,PointMax,Condition) VALUES (@gID,@areaName,@serverIP,@commPort,@commPwd,@exchangeScale,@reward,@GMID,@Sqlstr,@Rules,@coinName,@PointMax,@Condition)";

            // SqlClient binds text-command parameters by name. The array order therefore only has
            // to match the positional Value assignments below, not the column order in the SQL.
            SqlParameter[] paras = {
              new SqlParameter("@gID",System.Data.SqlDbType.Int),
              new SqlParameter("@areaName",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@serverIP",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@commPort",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@commPwd",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@exchangeScale",System.Data.SqlDbType.Int),
              new SqlParameter("@reward",System.Data.SqlDbType.Text),
              new SqlParameter("@GMID",System.Data.SqlDbType.Int),
              new SqlParameter("@Sqlstr",System.Data.SqlDbType.NText),
              new SqlParameter("@Rules",System.Data.SqlDbType.NText),          
              new SqlParameter("@coinName",System.Data.SqlDbType.NVarChar),      
              new SqlParameter("@PointMax",System.Data.SqlDbType.Int),
              new SqlParameter("@Condition",System.Data.SqlDbType.Int)
                                           
            };
            paras[0].Value = m_Game_Area.gID;
            paras[1].Value = m_Game_Area.AreaName;
            paras[2].Value = m_Game_Area.ServerIP;
            paras[3].Value = m_Game_Area.CommPort;
            paras[4].Value = m_Game_Area.CommPwd;
            paras[5].Value = m_Game_Area.ExchangeScale;
            paras[6].Value = m_Game_Area.Reward;
            paras[7].Value = m_Game_Area.GMID;
            paras[8].Value = m_Game_Area.Sqlstr;
            paras[9].Value = m_Game_Area.Rules;
            paras[10].Value = m_Game_Area.coinName;
            paras[11].Value = m_Game_Area.PointMax;
            paras[12].Value = m_Game_Area.Condition;
            // The result of ExecuteSql is discarded, so the caller gets no indication of how many
            // rows were inserted.
            SqlHelper.ExecuteSql(sql, paras);
        }
        /// <summary>
        /// 删除分区
        /// </summary>
        /// <param name="ID"></param>
        public void delGArea(int ID)
        {
            string sql = "DELETE FROM GM_Area WHERE ID=@ID";

            SqlParameter[] paras ={
                new SqlParameter("@ID",System.Data.SqlDbType.Int)
            };
            paras[0].Value = ID;
            // The method returns nothing, so deleting an ID that does not exist goes unreported.
            SqlHelper.ExecuteSql(sql, paras);
        }
        /// <summary>
        /// 修改分区
        /// </summary>
        public void updateGArea(EvreTix.Model.M_Game_Area m_Game_Area)
        {
            // gID and GMID are absent from the SET list, so an update never moves an area to
            // another game or merchant. The row is matched by ID alone.
            string sql = "UPDATE GM_Area "
                        + " SET areaName=@areaName,serverIP=@serverIP,commPort=@commPort,commPwd=@commPwd,exchangeScale=@exchangeScale,reward=@reward,Sqlstr=@Sqlstr,Rules=@Rules,coinName=@coinName,PointMax=@PointMax,Condition=@Condition"
                        + " WHERE ID=@ID";
            // @ID sits seventh in this array, so the index assignments below do not line up with
            // those in addGArea. Keep the indices in step with this array when editing it.
            SqlParameter[] paras = {
              new SqlParameter("@areaName",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@serverIP",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@commPort",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@commPwd",System.Data.SqlDbType.NVarChar,50),
              new SqlParameter("@exchangeScale",System.Data.SqlDbType.Int),
              new SqlParameter("@reward",System.Data.SqlDbType.Text),
              new SqlParameter("@ID",System.Data.SqlDbType.Int),
              new SqlParameter("@Sqlstr",System.Data.SqlDbType.NText),
              new SqlParameter("@Rules",System.Data.SqlDbType.NText),
              new SqlParameter("@coinName",System.Data.SqlDbType.NVarChar),
              new SqlParameter("@PointMax",System.Data.SqlDbType.Int),
              new SqlParameter("@Condition",System.Data.SqlDbType.Int)
            };    
            paras[0].Value = m_Game_Area.AreaName;
            paras[1].Value = m_Game_Area.ServerIP;
            paras[2].Value = m_Game_Area.CommPort;
            paras[3].Value = m_Game_Area.CommPwd;
            paras[4].Value = m_Game_Area.ExchangeScale;
            paras[5].Value = m_Game_Area.Reward;
            paras[6].Value = m_Game_Area.ID;
            paras[7].Value = m_Game_Area.Sqlstr;
            paras[8].Value = m_Game_Area.Rules;
            paras[9].Value = m_Game_Area.coinName;
            paras[10].Value = m_Game_Area.PointMax;
            paras[11].Value = m_Game_Area.Condition;
            SqlHelper.ExecuteSql(sql, paras);
        }
        /// <summary>
        /// 查询一个分区
        /// </summary>
        public EvreTix.Model.M_Game_Area searchGArea(int ID)
        {
            // The entity is created before the query, so a missing ID returns an empty entity
            // rather than null.
            EvreTix.Model.M_Game_Area Game_Area = new EvreTix.Model.M_Game_Area();

            string sql = "SELECT * FROM  GM_Area WHERE ID=@ID";
            SqlParameter[] paras = {
                new SqlParameter("@ID",System.Data.SqlDbType.Int)
            };
            paras[0].Value = ID;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, paras);
            if (dt != null && dt.Rows.Count > 0)
            {
                // ID, gID, exchangeScale and GMID go through Convert.ToInt32 on the string form,
                // so a NULL in any of them (an empty string) throws FormatException. PointMax and
                // Condition use DataConverter.CLng instead.
                Game_Area.ID = Convert.ToInt32(dt.Rows[0]["ID"].ToString());
                Game_Area.gID = Convert.ToInt32(dt.Rows[0]["gID"].ToString());
                Game_Area.AreaName = dt.Rows[0]["areaName"].ToString();
                Game_Area.ServerIP = dt.Rows[0]["serverIP"].ToString();
                Game_Area.CommPort = dt.Rows[0]["commPort"].ToString();
                Game_Area.CommPwd = dt.Rows[0]["commPwd"].ToString();
                Game_Area.ExchangeScale = Convert.ToInt32(dt.Rows[0]["exchangeScale"].ToString());
                Game_Area.Reward = dt.Rows[0]["reward"].ToString();
                Game_Area.GMID = Convert.ToInt32(dt.Rows[0]["GMID"].ToString());
                Game_Area.Sqlstr = dt.Rows[0]["Sqlstr"].ToString();
                Game_Area.Rules = dt.Rows[0]["Rules"].ToString();
                Game_Area.coinName = dt.Rows[0]["coinName"].ToString();
                Game_Area.PointMax = DataConverter.CLng(dt.Rows[0]["PointMax"].ToString());
                Game_Area.Condition = DataConverter.CLng(dt.Rows[0]["Condition"].ToString());
            }
            return Game_Area;
        }

        /// <summary>
        /// 查询分区
        /// </summary>
        public DataTable  searchAllArea()
        {
            DataTable dt = new DataTable();
            string sql = "SELECT * FROM GM_Area";
            // No filter is applied, so every GM_Area row is returned with all of its columns.
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, null);
            return dt;
        }

        /// <summary>
        /// 查询分区
        /// </summary>
        public DataTable searchAreaByUser(int GMID, int gID)
        {
            DataTable dt = new DataTable();
            // Both GMID and gID must match. Only five columns are selected, so connection details
            // such as commPort and commPwd are not returned.
            string sql = "SELECT ID,gID,areaName,serverIP,exchangeScale FROM GM_Area WHERE GMID=@GMID and gID=@gID";
            SqlParameter[] paras ={
                                new SqlParameter("@GMID",System.Data.SqlDbType.Int),
                                new SqlParameter("@gID",System.Data.SqlDbType.Int)
                              };
            paras[0].Value = GMID;
            paras[1].Value = gID;
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, paras);
            return dt;
        }

        /// <summary>
        /// 根据游戏ID 查询分区
        /// </summary>
        public DataTable searchAreaBygID(int gID)
        {         
            // Returns the same column subset as searchAreaByUser but filters on gID alone, so the
            // result covers every merchant.
            string sql = "SELECT ID,gID,areaName,serverIP,exchangeScale FROM GM_Area WHERE gID=@gID";
            SqlParameter[] paras ={
                                new SqlParameter("@gID",System.Data.SqlDbType.Int)
                              };
            paras[0].Value = gID;
            return  SqlHelper.ExecuteTable(CommandType.Text, sql, paras);
        }

        /// <summary>
        /// 查询商户
        /// </summary>
        public DataTable searchAllGM()
        {
            DataTable dt = new DataTable();
            // This reads zltv_GameArea, a different table from the GM_Area table used everywhere
            // else in the class.
            string sql = "SELECT * FROM zltv_GameArea";
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, null);
            return dt;
        }

        /// <summary>
        /// 根据ID 查询商户
        /// </summary>
        public int getGMIDByAreaID(int AreaID)
        {
            string sql = "select GMID from GM_Area where ID=@AreaID";
            SqlParameter[] paras ={
                                new SqlParameter("@AreaID",System.Data.SqlDbType.Int)
                              };
            paras[0].Value = AreaID;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, paras);
            // A null table and an empty result both return 0, so 0 means no area was found. It
            // cannot be told apart from a stored GMID of 0.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    return Convert.ToInt32(dt.Rows[0]["GMID"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 查询当前商户游戏列表
        /// </summary>
        public DataTable searchAreaByGMID(int GMID)
        {
            // Unlike searchAreaByUser, this returns every column, including commPwd and Sqlstr,
            // for all of the merchant's areas.
            string sql = "select * from GM_Area where GMID=@GMID";
            SqlParameter[] paras ={
                                new SqlParameter("@GMID",System.Data.SqlDbType.Int)
                              };
            paras[0].Value = GMID;
            DataTable dt = new DataTable();
            dt = SqlHelper.ExecuteTable(CommandType.Text, sql, paras);
            return dt;
        }
    }
}
