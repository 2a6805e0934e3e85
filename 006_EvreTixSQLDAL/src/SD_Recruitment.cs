/*
 * Reads and writes the ZL_Recruitment table and a few joined views over enroll lists, users and
 * groups, as the ID_Recruitment implementation. Each method builds its SQL text, adds any
 * SqlParameter values, and hands both to SqlHelper, which returns a DataTable, a scalar, a bool or
 * a reader. Insert and update share GetParameters, which maps one M_Recruitment to fourteen
 * parameters named like the table columns. Reading one row goes through GetInfoFromReader, which
 * converts each column from its string form into the model's fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// The class has no fields, so each method call stands alone and the methods can be called in
    /// any order.
    /// </summary>
    public class SD_Recruitment : ID_Recruitment
    {
        /// <summary>
        /// 根据报名单的ID找到录取的信息
        /// </summary>
        public DataTable GetRecruintment(int EnrolllistID)
        {
            // The inner join returns one row per recruitment linked to the given enroll list, and
            // an empty table when none exists. Both tables have an id column, so the alias ssid
            // gives the recruitment id a name of its own beside the two expanded id columns.
            string sql = @"SELECT ZL_EnrollList.*, ZL_Recruitment.*,ZL_Recruitment.id as ssid FROM ZL_EnrollList INNER JOIN ZL_Recruitment ON ZL_EnrollList.id = ZL_Recruitment.EnrolllistID where ZL_EnrollList.id=@EnrolllistID";
            SqlParameter[] spl = new SqlParameter[] {	
				new SqlParameter("@EnrolllistID",SqlDbType.Int,4)    };
            spl[0].Value =EnrolllistID;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, spl);
        }
        /// <summary>
        /// 获得招生表的全部信息
        /// </summary>
        public DataTable GetRecruintmentall()
        {
            // Only enroll lists whose UesrID matches a user who also has a ZL_UserBase row appear.
            // Lists without such a user drop out of the inner joins.
            string sql = @"SELECT ZL_EnrollList.*, ZL_User.*, ZL_UserBase.* FROM ZL_EnrollList INNER JOIN ZL_User ON ZL_EnrollList.UesrID = ZL_User.UserID INNER JOIN ZL_UserBase ON ZL_User.UserID = ZL_UserBase.UserID";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 获得咨询用户
        /// </summary>
        public DataTable GetRecruintmentallTech()
        {
            // Selects users whose group has Enroll set to 1, together with their base profile
            // columns. Users without a group match or a base row are left out.
            string sql = @"SELECT ZL_User.*, ZL_UserBase.* FROM ZL_User INNER JOIN ZL_Group ON ZL_User.GroupID = ZL_Group.GroupID INNER JOIN ZL_UserBase ON ZL_User.UserID = ZL_UserBase.UserID WHERE ZL_Group.Enroll=1";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// 查看数量
        /// </summary>
        public DataTable GetRencount(int id)
        {
            // No COUNT is done in SQL. The count is the number of rows in the returned table. For
            // example, two recruitment rows for list 7 give a table of two rows.
            string sql = "select * from ZL_Recruitment where EnrolllistID=" + id;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        #region  Method

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Recruitment recruitment)
        {
            // SCOPE_IDENTITY returns the identity value made by this INSERT in the same batch,
            // which is what makes the result the new row's id. The @id parameter from
            // GetParameters is sent but not used by this statement.
            string sql = @"INSERT INTO [dbo].[ZL_Recruitment] ([Studioname],[PriorUserName],[LogPassWord],[TechID],[CourseID],[ClassID],[Remark],[Tel],[Addinfo],[CradNo],[WriteTime],[AddTime],[EnrolllistID]) VALUES (@Studioname,@PriorUserName,@LogPassWord,@TechID,@CourseID,@ClassID,@Remark,@Tel,@Addinfo,@CradNo,@WriteTime,@AddTime,@EnrolllistID);SELECT SCOPE_IDENTITY()";
            SqlParameter[] parameters = GetParameters(recruitment);
            // SCOPE_IDENTITY comes back as a decimal, so ObjectToInt32 turns the scalar into the
            // int returned to the caller.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Recruitment recruitment)
        {
            // Every column is overwritten from the model, AddTime and EnrolllistID included. The
            // row is chosen by @id, so the model must carry the id of an existing row, not a blank
            // one.
            string sql = @"UPDATE [dbo].[ZL_Recruitment] SET [Studioname] = @Studioname,[PriorUserName] = @PriorUserName,[LogPassWord] = @LogPassWord,[TechID] = @TechID,[CourseID] = @CourseID,[ClassID] = @ClassID,[Remark] = @Remark,[Tel] = @Tel,[Addinfo] = @Addinfo,[CradNo] = @CradNo,[WriteTime] = @WriteTime,[AddTime] = @AddTime,[EnrolllistID] = @EnrolllistID WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(recruitment);
            return SqlHelper.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            // Deletes a single recruitment by its primary key id, whatever the method name
            // suggests.
            string sql = "DELETE FROM [dbo].[ZL_Recruitment] WHERE [id] = @id";
            SqlParameter[] spl = new SqlParameter[] {	
				new SqlParameter("@id",SqlDbType.Int,4)    };
            spl[0].Value = id;
            return SqlHelper.ExecuteSql(sql, spl);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Recruitment GetSelect(int id)
        {
            string sql = @"SELECT [id],[Studioname],[PriorUserName],[LogPassWord],[TechID],[CourseID],[ClassID],[Remark],[Tel],[Addinfo],[CradNo],[WriteTime],[AddTime],[EnrolllistID] FROM [dbo].[ZL_Recruitment] WHERE [id] = @id";
            SqlParameter[] spl = new SqlParameter[] {	
				new SqlParameter("@id",SqlDbType.Int,4)};
            spl[0].Value = id;
            // The using block disposes the reader when the method returns, whichever branch runs.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, spl))
            {
                // The filter is on the key, so there is at most one row to read.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, a new default M_Recruitment is returned, not null.
                    // Callers must check its fields to tell a miss from a hit.
                    return new M_Recruitment();
                }
            }
        }

        /// <summary>
        /// 查询一个表的所有数据
        /// </summary>
        public DataTable Select_All()
        {
            string sql = @"SELECT [id],[Studioname],[PriorUserName],[LogPassWord],[TechID],[CourseID],[ClassID],[Remark],[Tel],[Addinfo],[CradNo],[WriteTime],[AddTime],[EnrolllistID] FROM [dbo].[ZL_Recruitment]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        #endregion

        //自动获取参数
        private static SqlParameter[] GetParameters(M_Recruitment Recruitmentinfo)
        {
            // The array order is a contract. The index assignments below rely on it, and each name
            // must match a placeholder in the INSERT and UPDATE text. Text sizes are 50
            // characters, except Remark at 1000.
            SqlParameter[] parameters = new SqlParameter[]    
            {
                new SqlParameter("@id", SqlDbType.Int,4),
                new SqlParameter("@Studioname", SqlDbType.NVarChar,50),
                new SqlParameter("@PriorUserName", SqlDbType.NVarChar,50),
                new SqlParameter("@LogPassWord", SqlDbType.NVarChar,50),
                new SqlParameter("@TechID", SqlDbType.Int,4),
                new SqlParameter("@CourseID", SqlDbType.Int,4),
                new SqlParameter("@ClassID", SqlDbType.Int,4),
                new SqlParameter("@Remark", SqlDbType.NVarChar,1000),
                new SqlParameter("@Tel", SqlDbType.NVarChar,50),
                new SqlParameter("@Addinfo", SqlDbType.NVarChar,50),
                new SqlParameter("@CradNo", SqlDbType.NVarChar,50),
                new SqlParameter("@WriteTime", SqlDbType.DateTime,8),
                new SqlParameter("@AddTime", SqlDbType.DateTime,8),
                new SqlParameter("@EnrolllistID", SqlDbType.Int,4)
            };
            // Index 0 is the id, which only the UPDATE's WHERE clause uses.
            parameters[0].Value = Recruitmentinfo.id;
            parameters[1].Value = Recruitmentinfo.Studioname;
            parameters[2].Value = Recruitmentinfo.PriorUserName;
            parameters[3].Value = Recruitmentinfo.LogPassWord;
            parameters[4].Value = Recruitmentinfo.TechID;
            parameters[5].Value = Recruitmentinfo.CourseID;
            parameters[6].Value = Recruitmentinfo.ClassID;
            parameters[7].Value = Recruitmentinfo.Remark;
            parameters[8].Value = Recruitmentinfo.Tel;
            parameters[9].Value = Recruitmentinfo.Addinfo;
            parameters[10].Value = Recruitmentinfo.CradNo;
            parameters[11].Value = Recruitmentinfo.WriteTime;
            parameters[12].Value = Recruitmentinfo.AddTime;
            parameters[13].Value = Recruitmentinfo.EnrolllistID;
            return parameters;
        }
        //自动读取对象
        private static M_Recruitment GetInfoFromReader(SqlDataReader rdr)
        {
            M_Recruitment Recruitmentinfo = new M_Recruitment();
            // Each column is read by name and passed through its string form. Numeric columns go
            // through CLng, so the model gets whatever CLng makes of an empty or null value.
            Recruitmentinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Recruitmentinfo.Studioname = rdr["Studioname"].ToString();
            Recruitmentinfo.PriorUserName = rdr["PriorUserName"].ToString();
            Recruitmentinfo.LogPassWord = rdr["LogPassWord"].ToString();
            Recruitmentinfo.TechID = DataConverter.CLng(rdr["TechID"].ToString());
            Recruitmentinfo.CourseID = DataConverter.CLng(rdr["CourseID"].ToString());
            Recruitmentinfo.ClassID = DataConverter.CLng(rdr["ClassID"].ToString());
            Recruitmentinfo.Remark = rdr["Remark"].ToString();
            Recruitmentinfo.Tel = rdr["Tel"].ToString();
            Recruitmentinfo.Addinfo = rdr["Addinfo"].ToString();
            Recruitmentinfo.CradNo = rdr["CradNo"].ToString();
            // Date columns also go through a string, using the current culture's format, before
            // CDate parses them back.
            Recruitmentinfo.WriteTime = DataConverter.CDate(rdr["WriteTime"].ToString());
            Recruitmentinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Recruitmentinfo.EnrolllistID = DataConverter.CLng(rdr["EnrolllistID"].ToString());
            // The reader is closed right after the first row is mapped. For that reason this
            // helper can map only one row per reader.
            rdr.Close(); rdr.Dispose();
            return Recruitmentinfo;
        }
        //自动读取列表
        private static M_Recruitment GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Recruitment Recruitmentinfo = new M_Recruitment();
            // An empty table leaves the default object. When there are several rows, only the
            // first row is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                Recruitmentinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Recruitmentinfo.Studioname = Rowsinfo.Rows[0]["Studioname"].ToString();
                Recruitmentinfo.PriorUserName = Rowsinfo.Rows[0]["PriorUserName"].ToString();
                Recruitmentinfo.LogPassWord = Rowsinfo.Rows[0]["LogPassWord"].ToString();
                Recruitmentinfo.TechID = DataConverter.CLng(Rowsinfo.Rows[0]["TechID"].ToString());
                Recruitmentinfo.CourseID = DataConverter.CLng(Rowsinfo.Rows[0]["CourseID"].ToString());
                Recruitmentinfo.ClassID = DataConverter.CLng(Rowsinfo.Rows[0]["ClassID"].ToString());
                Recruitmentinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                Recruitmentinfo.Tel = Rowsinfo.Rows[0]["Tel"].ToString();
                Recruitmentinfo.Addinfo = Rowsinfo.Rows[0]["Addinfo"].ToString();
                Recruitmentinfo.CradNo = Rowsinfo.Rows[0]["CradNo"].ToString();
                Recruitmentinfo.WriteTime = DataConverter.CDate(Rowsinfo.Rows[0]["WriteTime"].ToString());
                Recruitmentinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Recruitmentinfo.EnrolllistID = DataConverter.CLng(Rowsinfo.Rows[0]["EnrolllistID"].ToString());
            }
            // Returns the default instance when there are no rows, matching GetSelect's miss
            // behaviour.
            return Recruitmentinfo;
        }

    }
}
