/*
 * Data access for ZL_VRoom rows, each mapped to M_VRoom. It provides insert, update,
 * insert-or-update, delete by id or by a where string, and selection by id, by condition or all
 * rows. Every write path gets its seven named parameters from GetParameters. Reads of a single row
 * map through GetInfoFromReader, and that method closes the reader it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_VRoom
	/// </summary>
	public class SD_VRoom: ID_VRoom
	{
        #region 增删改操作
        /// <summary>
        /// 增加一条记录
        /// </summary>
        public int GetInsert(M_VRoom vRoom)
        {
            // The procedure receives the model's fields plus a separate output parameter @ID. The
            // object Getprretrun returns is converted by ObjectToInt32 and handed back as the new
            // row's id.
            string proName = "PR_VRoom_GetInsert";
            SqlParameter[] vdcp = GetParameters(vRoom);
            //主键
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.Int);
            // Because @ID is marked Output, the procedure can report a value back through it after
            // execution.
            parameterID.Direction = ParameterDirection.Output;
            int vRoomID = SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proName, vdcp, parameterID));
            return vRoomID;
        }
		/// <summary>
		/// 更新一条记录
		/// </summary>
		public bool GetUpdate(M_VRoom vRoom)
		{
            string proName = "PR_VRoom_GetUpdate";
            SqlParameter[] vdcp = GetParameters(vRoom);
            // Update sends the same seven parameters as insert, with @ID taken from the model to
            // locate the row.
            return SqlHelper.ExecuteProc(proName, vdcp);
        }
        public bool InsertUpdate(M_VRoom vRoom)
        {
            string proName = "PR_VRoom_InsertUpdate";
            SqlParameter[] vdcp = GetParameters(vRoom);
            // Passes the full parameter set to a procedure whose name marks it as combining insert
            // and update; which of the two happens is decided inside that procedure.
            return SqlHelper.ExecuteProc(proName, vdcp);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int VRoomID)
        {
            string sqlstr = "DELETE FROM ZL_VRoom WHERE ID=@ID";
			// Deletes by primary key with a parameterized statement, so no row is affected when
			// the id does not exist.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = VRoomID;
            return SqlHelper.ExecuteSql(sqlstr, parameters);
        }
        public bool Delete_Where(string strSQL)
        {
            string proName = "PR_VRoom_Delete_Where";
            SqlParameter[] vdcp ={
                        new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)	};
            // The condition string is passed as a single NVarChar(500) parameter, so any longer
            // text is cut to that size.
            vdcp[0].Value = strSQL;
            return SqlHelper.ExecuteProc(proName, vdcp);
        }
        #endregion

        #region 选择操作
        /// <summary>
        /// 选择一条信息
        /// </summary>
        public M_VRoom GetSelect(int VRoomID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = VRoomID;
			
			// An unknown id gives a new M_VRoom rather than null. GetInfoFromReader closes and
			// disposes dr, so the reader is finished once this returns.
			using(SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_VRoom_GetSelect",parameters))
			{
				if(dr.Read())
				{
					return GetInfoFromReader(dr);
				}
				else
				{
					return new M_VRoom();
				}
			}
		}
        /// <summary>
        /// 根据条件选择记录
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string proName = "PR_VRoom_Select_Where";
            // The where, select and order-by texts go as three separate parameters, capped at 500,
            // 500 and 250 characters.
            SqlParameter[] vdcp ={
                        new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                        new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                        new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};
            vdcp[0].Value = strSQL;
            vdcp[1].Value = strSelect;
            vdcp[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, vdcp);
        }
        public DataTable Select_All()
        {
            string proName = "PR_VRoom_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, null);
        }
        #endregion

        #region 私接口方接口
        /// <summary>
        /// 私接口方法
        /// </summary>
        private static SqlParameter[] GetParameters(M_VRoom VRoominfo)
        {
            SqlParameter[] vdcp ={
                     new SqlParameter("@ID", SqlDbType.Int,4),
                     new SqlParameter("@RID",SqlDbType.Int,4),
                     new SqlParameter("@UserID",SqlDbType.Int,4),
                     new SqlParameter("@ComeTime",SqlDbType.DateTime,8),
                     new SqlParameter("@ActionTiem",SqlDbType.DateTime,8),
					 new SqlParameter("@IsOut",SqlDbType.Int,4),
					 new SqlParameter("@Spack",SqlDbType.Int,4)
                        };
			// Values are placed by index, so the order here must match the order of the array
			// above.
			vdcp[0].Value = VRoominfo.ID;
			vdcp[1].Value = VRoominfo.RID;
			vdcp[2].Value = VRoominfo.UserID;
			vdcp[3].Value = VRoominfo.ComeTime;
			vdcp[4].Value = VRoominfo.ActionTiem;
			vdcp[5].Value = VRoominfo.IsOut;
			vdcp[6].Value = VRoominfo.Spack;
            return vdcp;
        }
        /// <summary>
        /// 从SqlDataReader中获取数据信息
        /// </summary>
        private static M_VRoom GetInfoFromReader(SqlDataReader rdr)
		{
		 // Every column is turned into a string and then converted by DataConverter. The reader is
		 // closed and disposed at the end, so one call maps exactly the current row.
		 M_VRoom VRoominfo = new M_VRoom();			VRoominfo.ID=DataConverter.CLng(rdr["ID"].ToString());			VRoominfo.RID=DataConverter.CLng(rdr["RID"].ToString());			VRoominfo.UserID=DataConverter.CLng(rdr["UserID"].ToString());			VRoominfo.ComeTime=DataConverter.CDate(rdr["ComeTime"].ToString());			VRoominfo.ActionTiem=DataConverter.CDate(rdr["ActionTiem"].ToString());			VRoominfo.IsOut=DataConverter.CLng(rdr["IsOut"].ToString());			VRoominfo.Spack=DataConverter.CLng(rdr["Spack"].ToString());			rdr.Close();
			rdr.Dispose();
			return VRoominfo;
		}
        /// <summary>
        /// 从DataTable中获取数据信息
        /// </summary>
        private static M_VRoom GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_VRoom VRoominfo = new M_VRoom();
                    // Only the first row is mapped, and an empty table returns a default M_VRoom
                    // instead of null.
                    if (Rowsinfo.Rows.Count > 0)                    {                                VRoominfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                                 VRoominfo.RID = DataConverter.CLng(Rowsinfo.Rows[0]["RID"].ToString());
                                 VRoominfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                                 VRoominfo.ComeTime = DataConverter.CDate(Rowsinfo.Rows[0]["ComeTime"].ToString());
                                 VRoominfo.ActionTiem = DataConverter.CDate(Rowsinfo.Rows[0]["ActionTiem"].ToString());
                                 VRoominfo.IsOut = DataConverter.CLng(Rowsinfo.Rows[0]["IsOut"].ToString());
                                 VRoominfo.Spack = DataConverter.CLng(Rowsinfo.Rows[0]["Spack"].ToString());
                    }
               return VRoominfo;
        }
        #endregion
    }
}
