/*
 * Stores and reads per-user site records in ZL_UserSiteManager through SqlHelper; each row holds a
 * user id, IP address, port, domain name, time and a start/stop flag. GetParameters builds the
 * positional parameter array used by the insert, and GetInfoFromReader turns the current reader
 * row into an M_SiteManager. Flag changes pass from UpdateManagerFlag to UpdateManager. The three
 * delete methods catch any exception and report it as false instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;


namespace EvreTix.SQLDAL
{
    public class SD_SiteManager : EvreTix.IDAL.ID_SiteManager
    {
        public int GetInsert(M_SiteManager siteManager)
        {
            // select @@IDENTITY in the same batch returns the new row's generated id, which
            // ObjectToInt32 converts to the returned int.
            string sqlstr = "INSERT INTO [ZL_UserSiteManager] ([UID],[IPAddresser],[Port],[domainname],[Time],[flag]) VALUES (@UID,@IPAddresser,@Port,@domainname,@Time,@flag);select @@IDENTITY";
            SqlParameter[] Paramers = GetParameters(siteManager);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstr, Paramers));
        }
        public M_SiteManager SelectBySid(int sid)
        {
            string sqlstr = "select * from ZL_UserSiteManager where SID=@sid";
            SqlParameter[] Paramers = new SqlParameter[] { new SqlParameter("@sid", SqlDbType.Int, 100) };
	        Paramers[0].Value = sid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, Paramers))
            {
                // Only the first row with that SID is mapped; no match returns a freshly
                // constructed model rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_SiteManager();
            }
        }
        
        #region 改变网站启动状态标志
        public bool UpdateManagerFlag(int sid,string flag)
        {
            // 'start' stores 1 and 'stop' stores 0. Any other text, including a different case
            // such as 'Start', matches no case and changes nothing, yet true is still returned.
            switch (flag)
            {

                case "start": UpdateManager(sid,"1");
                    break;

                case "stop": UpdateManager(sid, "0");
                    break;
            }
            return true;
        }
        #endregion

        #region 更新网站站点启动状态为已经启动
        protected bool UpdateManager(int sid, string bol)
        {

            // The flag arrives as the text '1' or '0', and the parameter type is inferred from
            // that string. The method reports true whatever ExecuteNonQuery affects.
            string sqlstr = "update ZL_UserSiteManager set flag=@flag where SID=@sid";
            SqlParameter[] Paramers = new SqlParameter[]{
				new SqlParameter("@sid", SqlDbType.Int),
				new SqlParameter("@flag", bol)
			};
			Paramers[0].Value = sid;
            SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, Paramers);
            return true;
        }
        #endregion

        #region 多条件删除站点
        public bool DelMoreManager(string sqltxt)
        {
            try
            {
                // sqltxt is used verbatim as the whole WHERE condition, so 'SID in (3,4)' deletes
                // both sites; a failing statement is caught and reported as false.
                string sqlstr = "delete from ZL_UserSiteManager where " + sqltxt;
                SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        
        #region 根据用户的id删除一个用户使得用户的网站都被删除
        public bool DeleteByUid(int uid)
        {
            try
            {
                // Removes every site of the user; true only means no exception occurred, even when
                // no row matched.
                string sqlstr = "delete from ZL_UserSiteManager where UID=@uid";
                SqlParameter[] Paramers ={ new SqlParameter("@uid", SqlDbType.NVarChar, 100) };
                Paramers[0].Value = uid;
                SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, Paramers);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 根据sid删除站点
        public bool DeleteBySid(int sid)
        {
            try
            {
                // Returns true whenever no exception occurs, whether or not a row with that SID
                // existed.
                string sqlstr = "delete from ZL_UserSiteManager where SID=@sid";
                SqlParameter[] Paramers ={ new SqlParameter("@sid", SqlDbType.NVarChar, 100) };
                Paramers[0].Value = sid;
                SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, Paramers);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region 返回集合
        public DataTable GetSelectUid(int uid)
        {
            // Returns all of the user's site rows as a DataTable, which may have zero rows.
            string sqlstr = "select * from ZL_UserSiteManager where UID=@uid";
            SqlParameter[] Paramers ={ new SqlParameter("@uid", SqlDbType.NVarChar, 100) };
            Paramers[0].Value = uid;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, Paramers);
        }
        #endregion

        //添加参数
        private static SqlParameter[] GetParameters(M_SiteManager SiteManagerinfor)
        {
            // Values are assigned below by index, so the array order must stay in step with those
            // assignments; the insert refers to its parameters by name.
            SqlParameter[] parameter = new SqlParameter[]{
                    new SqlParameter("@SID", SqlDbType.Int, 4),
                    new SqlParameter("@UID", SqlDbType.Int, 4),
                    new SqlParameter("@IPAddresser", SqlDbType.VarChar, 50),
                    new SqlParameter("@Port", SqlDbType.Int, 4),
                    new SqlParameter("@domainname", SqlDbType.VarChar, 100),
                    new SqlParameter("@Time", SqlDbType.DateTime, 8),
                    new SqlParameter("@flag", SqlDbType.Bit),
                    null
			};


            parameter[0].Value = SiteManagerinfor.SID;
            parameter[1].Value = SiteManagerinfor.UID;
            parameter[2].Value = SiteManagerinfor.IPAddresser;
            parameter[3].Value = SiteManagerinfor.Port;
            parameter[4].Value = SiteManagerinfor.domainname;
            parameter[5].Value = SiteManagerinfor.Time;
            parameter[6].Value = SiteManagerinfor.flag;
            return parameter;
        }
        //加载Model
        private static M_SiteManager GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Only the first row is mapped, and an empty table gives a freshly constructed model.
            // flag is read through its text form by DataConverter.CBool.
            M_SiteManager SiteManagerinfo = new M_SiteManager();
            if (Rowsinfo.Rows.Count > 0)
            {
                SiteManagerinfo.SID = DataConverter.CLng(Rowsinfo.Rows[0]["SID"].ToString());
                SiteManagerinfo.UID = DataConverter.CLng(Rowsinfo.Rows[0]["UID"].ToString());
                SiteManagerinfo.IPAddresser = Rowsinfo.Rows[0]["IPAddresser"].ToString();
                SiteManagerinfo.Port = DataConverter.CLng(Rowsinfo.Rows[0]["Port"].ToString());
                SiteManagerinfo.domainname = Rowsinfo.Rows[0]["domainname"].ToString();
                SiteManagerinfo.Time = DataConverter.CDate(Rowsinfo.Rows[0]["Time"].ToString());
                SiteManagerinfo.flag = DataConverter.CBool(Rowsinfo.Rows[0]["flag"].ToString());
            }
            return SiteManagerinfo;
        }
        //加载Model
        private static M_SiteManager GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps the current row, then closes and disposes the reader, so a caller gets one row
            // and must not read from the reader afterwards.
            M_SiteManager SiteManagerinfo = new M_SiteManager();
            SiteManagerinfo.SID = DataConverter.CLng(rdr["SID"].ToString());
            SiteManagerinfo.UID = DataConverter.CLng(rdr["UID"].ToString());
            SiteManagerinfo.IPAddresser = rdr["IPAddresser"].ToString();
            SiteManagerinfo.Port = DataConverter.CLng(rdr["Port"].ToString());
            SiteManagerinfo.domainname = rdr["domainname"].ToString();
            SiteManagerinfo.Time =DataConverter.CDate(rdr["Time"].ToString());
            SiteManagerinfo.flag = DataConverter.CBool(rdr["flag"].ToString());
            rdr.Close();
            rdr.Dispose();
            return SiteManagerinfo;
        }

    }
}
