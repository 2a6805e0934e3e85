/*
 * Stores and reads shop comments through SQL Server stored procedures via SqlHelper, converting
 * between DataTable, SqlDataReader and M_ShopCommentary objects. Add and update both take their
 * sixteen values from GetbyModel. Lookup by id passes the open reader to Getbyread, which maps one
 * row and closes the reader. List queries return SqlHelper's DataTable as is, filtered by
 * whichever procedure each method names. No fields are kept, so each call stands alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Besides the ID_ShopCommentary operations, the two mapping helpers Getbyread and GetbyModel
    /// are public and can be called from outside the class.
    /// </summary>
    public class SD_ShopCommentary : EvreTix.IDAL.ID_ShopCommentary
    {
        public SD_ShopCommentary() { }

        /// <summary>
        /// 获得评论
        /// </summary>
        /// <returns></returns>
        public DataTable GetShopCommentary()
        {
            string Procedurename = "PR_ShopCommentary_all";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, null);        
        }

        /// <summary>
        /// 返回部分评论
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetShopCommentary(int type, int Comid)
        {
            string Procedurename = "PR_ShopCommentary_Bytype";

            // No size is given because SqlDbType.Int has a fixed width. @type comes first and
            // @Comid second, matching the value assignments below.
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@type", SqlDbType.Int),
                        new SqlParameter("@Comid", SqlDbType.Int)
					};
            parameters[0].Value = type;
            parameters[1].Value = Comid;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, parameters);

        }

        /// <summary>
        /// 根据ID获得实体类
        /// </summary>
        /// <param name="id">ID编号</param>
        /// <returns></returns>
        public M_ShopCommentary GetShopCommentarybyid(int id)
        {
            string Procedurename = "PR_ShopCommentary_GetById";

            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@id", SqlDbType.Int)
					};
            parameters[0].Value = id;

            // An id with no matching row falls through to an empty M_ShopCommentary rather than
            // null.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, Procedurename, parameters))
            {
                if (rdr.Read())
                {
                    // Getbyread closes the reader, so only this first row is read before the using
                    // block disposes it.
                    return Getbyread(rdr);
                }
                else
                {
                    return new M_ShopCommentary();
                }
            }
        }

        /// <summary>
        /// 修改评论
        /// </summary>
        /// <param name="sinfo"></param>
        /// <returns></returns>
        public bool UpdateShopCommentary(M_ShopCommentary sinfo)
        {
            string Procedurename = "PR_ShopCommentary_Update";
            // Uses the same sixteen-parameter set as AddShopCommentary, so any change to
            // GetbyModel affects both procedures.
            SqlParameter[] parameters = GetbyModel(sinfo);

            return SqlHelper.ExecuteProc(Procedurename, parameters);

        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sinfo"></param>
        /// <returns></returns>
        public bool AddShopCommentary(M_ShopCommentary sinfo)
        {
            string Procedurename = "PR_ShopCommentary_Add";
            // The model's @id value is sent even for a new record, and whether it is used is
            // decided in PR_ShopCommentary_Add.
            SqlParameter[] parameters = GetbyModel(sinfo);

            return SqlHelper.ExecuteProc(Procedurename, parameters);

        }

        /// <summary>
        /// 删除评论
        /// </summary>
        /// <param name="id">评论编号</param>
        /// <returns></returns>
        public bool DelShopCommentary(int id)
        {
            string Procedurename = "PR_ShopCommentary_Del";

            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@id", SqlDbType.Int)
					};
            parameters[0].Value = id;

            return SqlHelper.ExecuteProc(Procedurename, parameters);

        }

        /// <summary>
        /// 将SqlDataReader转换成实体类
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public M_ShopCommentary Getbyread(SqlDataReader info)
        {
            M_ShopCommentary sinfo = new M_ShopCommentary();
            // Every column passes through ToString before conversion. Numeric fields use
            // DataConverter.CLng, Istopic and Istrue use CBool, Addtime uses CDate, and text
            // fields are kept as strings.
            sinfo.ID = DataConverter.CLng(info["ID"].ToString());
            sinfo.ComType = DataConverter.CLng(info["ComType"].ToString());
            sinfo.Comtitle = info["Comtitle"].ToString();
            sinfo.ComContent = info["ComContent"].ToString();
            sinfo.ComUser = info["ComUser"].ToString();
            sinfo.Proid = DataConverter.CLng(info["Proid"].ToString());
            sinfo.ProName = info["ProName"].ToString();
            sinfo.Istopic = DataConverter.CBool(info["Istopic"].ToString());
            sinfo.Putip = info["Putip"].ToString();
            sinfo.Addtime =DataConverter.CDate(info["Addtime"].ToString());
            sinfo.COrderid = DataConverter.CLng(info["COrderid"].ToString());
            sinfo.CUserid = DataConverter.CLng(info["CUserid"].ToString());
            sinfo.Storeid = DataConverter.CLng(info["Storeid"].ToString());
            sinfo.ComOption = DataConverter.CLng(info["ComOption"].ToString());
            sinfo.Comid = DataConverter.CLng(info["Comid"].ToString());
            sinfo.Istrue = DataConverter.CBool(info["Istrue"].ToString());

            // After this method returns, the reader is closed and the caller cannot read further
            // rows from it.
            info.Close();
            info.Dispose();
            return sinfo;
        }


        /// <summary>
        /// 将实体类赋值给sqlParameter类
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public SqlParameter[] GetbyModel(M_ShopCommentary info)
        {
            // The index assignments 0 to 15 below must follow this declaration order, for example
            // index 7 is @Istopic and index 15 is @Istrue, both Bit. Reorder the two lists
            // together.
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@id", SqlDbType.Int),
						new SqlParameter("@ComType", SqlDbType.Int),
						new SqlParameter("@Comtitle", SqlDbType.NVarChar,255),
						new SqlParameter("@ComContent", SqlDbType.Text),
						new SqlParameter("@ComUser", SqlDbType.NVarChar,255),
						new SqlParameter("@Proid", SqlDbType.Int),
						new SqlParameter("@ProName", SqlDbType.NVarChar,255),
						new SqlParameter("@Istopic", SqlDbType.Bit),
						new SqlParameter("@Putip", SqlDbType.NVarChar,100),
						new SqlParameter("@Addtime", SqlDbType.DateTime),
						new SqlParameter("@COrderid", SqlDbType.Int),
						new SqlParameter("@CUserid", SqlDbType.Int),
						new SqlParameter("@Storeid", SqlDbType.Int),
						new SqlParameter("@ComOption", SqlDbType.Int),
						new SqlParameter("@Comid", SqlDbType.Int),
						new SqlParameter("@Istrue", SqlDbType.Bit)
						};

            parameters[0].Value = info.ID;
            parameters[1].Value = info.ComType;
            parameters[2].Value = info.Comtitle;
            parameters[3].Value = info.ComContent;
            parameters[4].Value = info.ComUser;
            parameters[5].Value = info.Proid;
            parameters[6].Value = info.ProName;
            parameters[7].Value = info.Istopic;
            parameters[8].Value = info.Putip;
            parameters[9].Value = info.Addtime;
            parameters[10].Value = info.COrderid;
            parameters[11].Value = info.CUserid;
            parameters[12].Value = info.Storeid;
            parameters[13].Value = info.ComOption;
            parameters[14].Value = info.Comid;
            parameters[15].Value = info.Istrue;

            return parameters;
        }
        /// <summary>
        /// 根据ID和Type获得数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetShopCommentaryByTypeAndID(int type, int Byid)
        {
            // Unlike GetShopCommentary(type, Comid), the second value here is named @Byid, and how
            // it is matched is defined inside the procedure.
            string Procedurename = "PR_ShopCommentary_BytypeAndID";

            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@type", SqlDbType.Int),
						new SqlParameter("@Byid", SqlDbType.Int)					
					};
            parameters[0].Value = type;
            parameters[1].Value = Byid;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, parameters);
        }
    }
}
