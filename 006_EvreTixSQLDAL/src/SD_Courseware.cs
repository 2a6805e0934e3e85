/*
 * Reads and writes rows of the ZL_Courseware table as M_Courseware models through SqlHelper,
 * implementing ID_Courseware. Insert and update share GetParameters, which binds all fourteen
 * model fields to named parameters; each SQL text uses only the names it needs. The INSERT ends
 * with select @@IDENTITY, so the new key comes back as the scalar result. GetSelect reads a single
 * row through a SqlDataReader that GetInfoFromReader maps, while the list methods return raw
 * DataTables. A GetSelect miss gives an empty model rather than null.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Courseware
    /// </summary>
    public class SD_Courseware : EvreTix.IDAL.ID_Courseware
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Courseware courseware)
        {
            // The INSERT names every column except ID, so the database assigns the key. The
            // trailing select @@IDENTITY makes the batch's scalar result the identity value last
            // produced in this session, and ObjectToInt32 turns it into the returned int.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [dbo].[ZL_Courseware] ([Courseware],[CoursNum],[Listen],[UpdateTime],[FileUrl],[CourseID],[Speaker],[SJName],[Status],[Description],[Classification],[CoursType],[CreationTime]) VALUES (@Courseware,@CoursNum,@Listen,@UpdateTime,@FileUrl,@CourseID,@Speaker,@SJName,@Status,@Description,@Classification,@CoursType,@CreationTime);select @@IDENTITY");
            // GetParameters also binds @ID, which this statement does not reference. The other
            // thirteen names must match the VALUES placeholders exactly.
            SqlParameter[] parameters = GetParameters(courseware);
            int value = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters));
            return value;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Courseware courseware)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column, CreationTime included, is overwritten from the model, so any field the
            // caller leaves at its default replaces the stored value. The row is picked by the
            // model's ID.
            strSql.Append("UPDATE [dbo].[ZL_Courseware] SET [Courseware] = @Courseware,[CoursNum] = @CoursNum,[Listen] = @Listen,[UpdateTime] = @UpdateTime,[FileUrl] = @FileUrl,[CourseID] = @CourseID,[Speaker]=@Speaker,[SJName]=@SJName,[Status]=@Status,[Description]=@Description,[Classification]=@Classification,[CoursType]=@CoursType,[CreationTime]=@CreationTime WHERE [ID] = @ID");
            SqlParameter[] parameters = GetParameters(courseware);
            // An ID that matches no row updates nothing, and the boolean is whatever
            // SqlHelper.ExecuteSql reports for that.
            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes the single row whose primary key ID equals the argument. An unknown ID
            // deletes nothing.
            strSql.Append("DELETE FROM [dbo].[ZL_Courseware] WHERE [ID] = @ID");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@ID", SqlDbType.Int,4)            };
            parameters[0].Value = ID;

            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Courseware GetSelect(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same column set as Select_All. GetInfoFromReader reads each column by name,
            // so the column order here does not matter.
            strSql.Append("SELECT [ID],[Courseware],[CoursNum],[Listen],[UpdateTime],[FileUrl],[CourseID],[Speaker],[SJName],[Status],[Description],[Classification],[CoursType],[CreationTime] FROM [dbo].[ZL_Courseware] WHERE [ID] = @ID");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@ID", SqlDbType.Int,4)            };
            parameters[0].Value = ID;


            // The using block disposes the reader even on the early return. GetInfoFromReader also
            // closes the reader after mapping, so nothing may read from rdr once that call
            // returns.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql.ToString(), parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // An ID with no row yields a freshly constructed model instead of null, so a
                    // null test never detects a miss.
                    return new Model.M_Courseware();
                }
            }

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select_All()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT [ID],[Courseware],[CoursNum],[Listen],[UpdateTime],[FileUrl],[CourseID],[Speaker],[SJName],[Status],[Description],[Classification],[CoursType],[CreationTime] FROM [dbo].[ZL_Courseware]");
            // There is no filter and no paging, so every row is loaded into one DataTable. The
            // cast on null selects the overload that takes SqlParameter[].
            return SqlHelper.ExecuteTable(CommandType.Text, strSql.ToString(), (SqlParameter[])null);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select_CourseID(int CourseID)
        {
            // SELECT * returns whatever columns the table currently has, unlike the explicit
            // column lists used elsewhere, so consumers must index columns by name.
            string str_sql = "SELECT * FROM [dbo].[ZL_Courseware] WHERE CourseID=@CourseID";
            // This constructor infers the SQL type from the boxed int value instead of declaring
            // Int and size 4 as the other methods do.
            SqlParameter[] parameters = { 
                                            new SqlParameter("@CourseID", CourseID)
                                        };
            return SqlHelper.ExecuteTable(CommandType.Text, str_sql, parameters);

        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        private static SqlParameter[] GetParameters(EvreTix.Model.M_Courseware Coursewareinfo)
        {
            // Array position is the contract: the index assignments below rely on this exact
            // order, e.g. parameters[5] must stay @FileUrl. Inserting an entry in the middle
            // shifts every later index. The NVarChar sizes of 50 or 255 declare each string
            // parameter's length.
            SqlParameter[] parameters = new SqlParameter[]{					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Courseware", SqlDbType.NVarChar,50),
					new SqlParameter("@CoursNum", SqlDbType.Int,4),
					new SqlParameter("@Listen", SqlDbType.Int,4),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime,8),
					new SqlParameter("@FileUrl", SqlDbType.NVarChar,255),
					new SqlParameter("@CourseID", SqlDbType.Int,4),
					new SqlParameter("@Speaker", SqlDbType.NVarChar,50),
					new SqlParameter("@SJName", SqlDbType.NVarChar,255),
					new SqlParameter("@Status", SqlDbType.Int,4),
					new SqlParameter("@Description", SqlDbType.NVarChar,255),
					new SqlParameter("@Classification", SqlDbType.NVarChar,255),
					new SqlParameter("@CoursType", SqlDbType.Int,4),
					new SqlParameter("@CreationTime", SqlDbType.DateTime,8)};
            // Each value lands in the slot created for its name above. Values are assigned from
            // the model as they are, with no conversion here.
            parameters[0].Value = Coursewareinfo.ID;
            parameters[1].Value = Coursewareinfo.Courseware;
            parameters[2].Value = Coursewareinfo.CoursNum;
            parameters[3].Value = Coursewareinfo.Listen;
            parameters[4].Value = Coursewareinfo.UpdateTime;
            parameters[5].Value = Coursewareinfo.FileUrl;
            parameters[6].Value = Coursewareinfo.CourseID;
            parameters[7].Value = Coursewareinfo.Speaker;
            parameters[8].Value = Coursewareinfo.SJName;
            parameters[9].Value = Coursewareinfo.Status;
            parameters[10].Value = Coursewareinfo.Description;
            parameters[11].Value = Coursewareinfo.Classification;
            parameters[12].Value = Coursewareinfo.CoursType;
            parameters[13].Value = Coursewareinfo.CreationTime;
            return parameters;

        }



        private static EvreTix.Model.M_Courseware GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Courseware Coursewareinfo = new Model.M_Courseware();
            // Each column is read by name. Numeric columns go through DataConverter.CLng and dates
            // through CDate, both from the column's string form. Text columns use ToString, which
            // turns a DBNull into an empty string.
            Coursewareinfo.ID = EvreTix.Common.DataConverter.CLng(rdr["ID"].ToString());
            Coursewareinfo.Courseware = rdr["Courseware"].ToString();
            Coursewareinfo.CoursNum = EvreTix.Common.DataConverter.CLng(rdr["CoursNum"].ToString());
            Coursewareinfo.Listen = EvreTix.Common.DataConverter.CLng(rdr["Listen"].ToString());
            Coursewareinfo.UpdateTime = EvreTix.Common.DataConverter.CDate(rdr["UpdateTime"].ToString());
            Coursewareinfo.FileUrl = rdr["FileUrl"].ToString();
            Coursewareinfo.CourseID = EvreTix.Common.DataConverter.CLng(rdr["CourseID"].ToString());
            Coursewareinfo.Speaker = rdr["Speaker"].ToString();
            Coursewareinfo.SJName = rdr["SJName"].ToString();
            Coursewareinfo.Status = EvreTix.Common.DataConverter.CLng(rdr["Status"].ToString());
            Coursewareinfo.Description = rdr["Description"].ToString();
            Coursewareinfo.Classification = rdr["Classification"].ToString();
            Coursewareinfo.CoursType = EvreTix.Common.DataConverter.CLng(rdr["CoursType"].ToString());
            Coursewareinfo.CreationTime = EvreTix.Common.DataConverter.CDate(rdr["CreationTime"].ToString());
            // The reader is closed before returning, so this helper only fits a single-row read
            // like GetSelect's.
            rdr.Close();
            rdr.Dispose();
            return Coursewareinfo;
        }

        private static EvreTix.Model.M_Courseware GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Courseware Coursewareinfo = new Model.M_Courseware();
            // Only the first row is mapped. An empty table yields a default model, and a null
            // table throws when Rows is read.
            if (Rowsinfo.Rows.Count > 0)
            {
                Coursewareinfo.ID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Coursewareinfo.Courseware = Rowsinfo.Rows[0]["Courseware"].ToString();
                Coursewareinfo.CoursNum = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["CoursNum"].ToString());
                Coursewareinfo.Listen = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Listen"].ToString());
                Coursewareinfo.UpdateTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["UpdateTime"].ToString());
                Coursewareinfo.FileUrl = Rowsinfo.Rows[0]["FileUrl"].ToString();
                Coursewareinfo.CourseID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["CourseID"].ToString());
                Coursewareinfo.Speaker = Rowsinfo.Rows[0]["Speaker"].ToString();
                Coursewareinfo.SJName = Rowsinfo.Rows[0]["SJName"].ToString();
                Coursewareinfo.Status = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Status"].ToString());
                Coursewareinfo.Description = Rowsinfo.Rows[0]["Description"].ToString();
                Coursewareinfo.Classification = Rowsinfo.Rows[0]["Classification"].ToString();
                Coursewareinfo.CoursType = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["CoursType"].ToString());
                Coursewareinfo.CreationTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["CreationTime"].ToString());
            }
            return Coursewareinfo;
        }
        #endregion  ExtensionMethod
    }
}
