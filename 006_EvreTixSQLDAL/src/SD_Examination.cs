/*
 * Inserts, updates, deletes and reads rows of ZL_Examination, one online exam record per row,
 * through SqlHelper. GetParameters builds the same twelve parameters for insert and update. Insert
 * returns the new ExaID, and update and delete return SqlHelper.ExecuteSql's bool. GetSelect reads
 * one row by ExaID and maps it with GetInfoFromReader, which closes the reader.
 * GetInfoFromDataTable applies the same field mapping to the first row of a DataTable.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.SQLDAL;
using System.Data.SqlClient;


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 提供在线考试数据表的数据操作
    /// </summary>
    public class SD_Examination : ID_Examination
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SD_Examination() { }
        #endregion

        #region 带参方法

        /// <summary>
        /// 提供在线考试数据表的插入，插入成功后返回表示编号值
        /// </summary>
        /// <returns></returns>
        public int GetInsert(M_Examination examination)
        {
            // SCOPE_IDENTITY returns the identity created by this INSERT in the current scope.
            // SqlHelper.ObjectToInt32 converts the scalar to the returned id.
            string SQLText = @"INSERT INTO [dbo].[ZL_Examination] ([StuUserName],[Stuid],[Generate],[Starttime],[Endtime],[Qlist],[Total],[Score],[Reviews],[Examiners],[RoomID]) VALUES (@StuUserName,@Stuid,@Generate,@Starttime,@Endtime,@Qlist,@Total,@Score,@Reviews,@Examiners,@RoomID);SELECT SCOPE_IDENTITY()";
            // @ExaID is bound by the shared builder but not used by the INSERT text, so ExaID is
            // assigned by the database.
            SqlParameter[] prams = GetParameters(examination);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, SQLText, prams));
        }

        /// <summary>
        /// 提供在线考试数据表的更新 
        /// </summary>
        /// <returns></returns>
        public bool GetUpdate(M_Examination examination)
        {
            // All eleven data columns are overwritten, including Score and Reviews. The caller
            // must load the record first and change only what is needed, or the other fields are
            // reset to the entity's defaults.
            string SQLText = @"UPDATE [dbo].[ZL_Examination] SET [StuUserName] = @StuUserName,[Stuid] = @Stuid,[Generate] = @Generate,[Starttime] = @Starttime,[Endtime] = @Endtime,[Qlist] = @Qlist,[Total] = @Total,[Score] = @Score,[Reviews] = @Reviews,[Examiners] = @Examiners,[RoomID] = @RoomID WHERE [ExaID] = @ExaID";
            SqlParameter[] prams = GetParameters(examination);
            return SqlHelper.ExecuteSql(SQLText, prams);
        }

        /// <summary>
        /// 提供在线考试数据表根据编号删除
        /// </summary>
        /// <returns></returns>
        public bool DeleteByGroupID(int ExaID)
        {
            // Removes the single exam record whose ExaID matches.
            string SQLText = @"DELETE FROM [dbo].[ZL_Examination] WHERE [ExaID] = @ExaID";
            SqlParameter[] prams = { new SqlParameter("@ExaID", SqlDbType.Int, 4) };
            prams[0].Value = ExaID;
            return SqlHelper.ExecuteSql(SQLText, prams);
        }

        /// <summary>
        /// 提供在线考试数据表的单表操作 
        /// </summary>
        /// <returns></returns>
        public M_Examination GetSelect(int ExaID)
        {
            string SQLText = @"SELECT [ExaID],[StuUserName],[Stuid],[Generate],[Starttime],[Endtime],[Qlist],[Total],[Score],[Reviews],[Examiners],[RoomID] FROM [dbo].[ZL_Examination] WHERE [ExaID] = @ExaID";
            SqlParameter[] prams = { new SqlParameter("@ExaID", SqlDbType.Int, 4) };
            prams[0].Value = ExaID;
            // When no row matches, a new empty M_Examination is returned instead of null.
            using (SqlDataReader dr1 = SqlHelper.ExecuteReader(CommandType.Text, SQLText, prams))
            {
                if (dr1.Read())
                {
                    return GetInfoFromReader(dr1);
                }
                return new M_Examination();
            }
        }

        /// <summary>
        /// 提供在线考试数据表的查询方法  返回一个数据表
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            // Returns every exam record with no filter or ordering.
            string SQLText = @"SELECT [ExaID],[StuUserName],[Stuid],[Generate],[Starttime],[Endtime],[Qlist],[Total],[Score],[Reviews],[Examiners],[RoomID] FROM [dbo].[ZL_Examination]";
            return SqlHelper.ExecuteTable(CommandType.Text, SQLText);
        }
        #endregion 

        #region 参数与读取操作
        /// <summary>
        /// 提供在线考试数据表操作需要的统一参数
        /// </summary>
        //参数的获取 
        private static SqlParameter[] GetParameters(M_Examination Examinationinfo)
        {
            // StuUserName and Examiners are sized 255, Qlist 500 and Reviews 1000. Generate,
            // Starttime and Endtime are DateTime and the rest are ints.
            SqlParameter[] prams = {
                                     new SqlParameter("@ExaID",SqlDbType.Int,4),
				                    new SqlParameter("@StuUserName",SqlDbType.NVarChar,255),
				                    new SqlParameter("@Stuid",SqlDbType.Int,4),
				                    new SqlParameter("@Generate",SqlDbType.DateTime,8),
				                    new SqlParameter("@Starttime",SqlDbType.DateTime,8),
				                    new SqlParameter("@Endtime",SqlDbType.DateTime,8),
				                    new SqlParameter("@Qlist",SqlDbType.NVarChar,500),
				                    new SqlParameter("@Total",SqlDbType.Int,4),
				                    new SqlParameter("@Score",SqlDbType.Int,4),
				                    new SqlParameter("@Reviews",SqlDbType.NVarChar,1000),
				                    new SqlParameter("@Examiners",SqlDbType.NVarChar,255),
				                    new SqlParameter("@RoomID",SqlDbType.Int,4)};
            // Each value is copied from the entity without conversion, and each array index
            // matches the declaration order above.
            prams[0].Value = Examinationinfo.ExaID;
            prams[1].Value = Examinationinfo.StuUserName;
            prams[2].Value = Examinationinfo.Stuid;
            prams[3].Value = Examinationinfo.Generate;
            prams[4].Value = Examinationinfo.Starttime;
            prams[5].Value = Examinationinfo.Endtime;
            prams[6].Value = Examinationinfo.Qlist;
            prams[7].Value = Examinationinfo.Total;
            prams[8].Value = Examinationinfo.Score;
            prams[9].Value = Examinationinfo.Reviews;
            prams[10].Value = Examinationinfo.Examiners;
            prams[11].Value = Examinationinfo.RoomID;
            return prams;
        }


        /// <summary>
        /// 提供在线考试数据表的将数据字段的信息存储到实体中
        /// </summary>
        private static M_Examination GetInfoFromReader(SqlDataReader rdr)
        {
            M_Examination Examinationinfo = new M_Examination();
            // Integer columns are converted with DataConverter.CLng and the three time columns
            // with DataConverter.CDate, all from their string form. The text columns are taken as
            // strings.
            Examinationinfo.ExaID = DataConverter.CLng(rdr["ExaID"].ToString());
            Examinationinfo.StuUserName = rdr["StuUserName"].ToString();
            Examinationinfo.Stuid = DataConverter.CLng(rdr["Stuid"].ToString());
            Examinationinfo.Generate = DataConverter.CDate(rdr["Generate"].ToString());
            Examinationinfo.Starttime = DataConverter.CDate(rdr["Starttime"].ToString());
            Examinationinfo.Endtime = DataConverter.CDate(rdr["Endtime"].ToString());
            Examinationinfo.Qlist = rdr["Qlist"].ToString();
            Examinationinfo.Total = DataConverter.CLng(rdr["Total"].ToString());
            Examinationinfo.Score = DataConverter.CLng(rdr["Score"].ToString());
            Examinationinfo.Reviews = rdr["Reviews"].ToString();
            Examinationinfo.Examiners = rdr["Examiners"].ToString();
            Examinationinfo.RoomID = DataConverter.CLng(rdr["RoomID"].ToString());
            // The reader is closed after one row, so GetSelect's using block disposes a reader
            // that is already closed.
            rdr.Close();
            rdr.Dispose();
            return Examinationinfo;
        }


        /// <summary>
        ///  提供在线考试数据表的将表中数据信息存储到实体中
        /// </summary>
        private static M_Examination GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Examination Examinationinfo = new M_Examination();
            // An empty table gives an entity with default values, and only the first row is mapped
            // when there are several.
            if (Rowsinfo.Rows.Count > 0)
            {
                Examinationinfo.ExaID = DataConverter.CLng(Rowsinfo.Rows[0]["ExaID"].ToString());
                Examinationinfo.StuUserName = Rowsinfo.Rows[0]["StuUserName"].ToString();
                Examinationinfo.Stuid = DataConverter.CLng(Rowsinfo.Rows[0]["Stuid"].ToString());
                Examinationinfo.Generate = DataConverter.CDate(Rowsinfo.Rows[0]["Generate"].ToString());
                Examinationinfo.Starttime = DataConverter.CDate(Rowsinfo.Rows[0]["Starttime"].ToString());
                Examinationinfo.Endtime = DataConverter.CDate(Rowsinfo.Rows[0]["Endtime"].ToString());
                Examinationinfo.Qlist = Rowsinfo.Rows[0]["Qlist"].ToString();
                Examinationinfo.Total = DataConverter.CLng(Rowsinfo.Rows[0]["Total"].ToString());
                Examinationinfo.Score = DataConverter.CLng(Rowsinfo.Rows[0]["Score"].ToString());
                Examinationinfo.Reviews = Rowsinfo.Rows[0]["Reviews"].ToString();
                Examinationinfo.Examiners = Rowsinfo.Rows[0]["Examiners"].ToString();
                Examinationinfo.RoomID = DataConverter.CLng(Rowsinfo.Rows[0]["RoomID"].ToString());
            }
            return Examinationinfo;
        }
        #endregion 

    }
}
