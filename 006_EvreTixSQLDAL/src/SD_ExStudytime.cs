/*
 * Reads and writes rows of the ZL_ExStudytime table with inline SQL text, mapping each row to and
 * from an M_ExStudytime entity. Insert and update share one parameter builder, so both send the
 * same seven named parameters, and each statement uses only the ones it names. Single-row reads go
 * through a data reader that the mapping helper closes itself, while the whole-table read returns
 * an untyped DataTable. All database work goes through SqlHelper, and the class keeps no fields,
 * so nothing carries over between calls.
 */
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问层
	/// </summary>
	public class SD_ExStudytime: ID_ExStudytime
    {
	    public SD_ExStudytime(){}
	
	
	    ///<summary>
	    ///新增
	    ///</summary>
	    ///<param name="exstudytime">数据实体</param>
	    public int GetInsert(EvreTix.Model.M_ExStudytime exstudytime)
	    {
		    // The INSERT and the SELECT @@IDENTITY run as one batch, so the scalar that comes back
		    // is the identity value generated in this session; ObjectToInt32 turns it into the
		    // method's result.
		    const string sql= @"INSERT INTO [dbo].[ZL_ExStudytime] ([Stuid],[Course],[Studytime],[Resttime],[Schedule],[Reviews]) VALUES (@Stuid,@Course,@Studytime,@Resttime,@Schedule,@Reviews);select @@IDENTITY";
		    // GetParameters also supplies @StudyID, but the INSERT text never names it, so the
		    // entity's StudyID value has no effect on the new row.
		    SqlParameter[] parameters = GetParameters(exstudytime);
		    return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
	    }
	    ///<summary>
	    ///修改
	    ///</summary>
	    ///<param name="exstudytime">数据实体</param>
	    public bool GetUpdate(EvreTix.Model.M_ExStudytime exstudytime)
        {
		    // Every data column is overwritten from the entity and matched by StudyID, so the
		    // entity must carry the row's full current values (for example, loaded through
		    // GetSelect first), or the fields it lacks are written over.
		    const string sql= @"UPDATE [dbo].[ZL_ExStudytime] SET [Stuid] = @Stuid,[Course] = @Course,[Studytime] = @Studytime,[Resttime] = @Resttime,[Schedule] = @Schedule,[Reviews] = @Reviews WHERE [StudyID] = @StudyID";
		    SqlParameter[] parameters = GetParameters(exstudytime);
		    return SqlHelper.ExecuteSql(sql, parameters);
	    }
	
	    ///<summary>
	    ///删除 
	    ///</summary>
	    public bool DeleteByGroupID(int StudyID)
        {
		    const string sql= @"DELETE FROM [dbo].[ZL_ExStudytime] WHERE [StudyID] = @StudyID";
		    SqlParameter[] parameters = { 
                                new SqlParameter("@StudyID", SqlDbType.Int,4){Value = StudyID }
					};
		    return SqlHelper.ExecuteSql(sql, parameters);
	    }
	    ///<summary>
	    ///得到一个ExStudytime实体
	    ///</summary>
	    public EvreTix.Model.M_ExStudytime GetSelect(int StudyID)
        {
		    const string sql= @"SELECT [StudyID],[Stuid],[Course],[Studytime],[Resttime],[Schedule],[Reviews] FROM [dbo].[ZL_ExStudytime] WHERE [StudyID] = @StudyID";
		    SqlParameter[] parameters = { 
                                new SqlParameter("@StudyID", SqlDbType.Int,4) {Value=StudyID }
					};
		    using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // When no row matches, a fresh M_ExStudytime is returned instead of null, so
                // callers can tell a miss only by its field values.
                if (rdr.Read())
                {
                    // GetInfoFromReader maps the current row and then closes the reader; when the
                    // using block disposes it afterwards, it is already closed.
                    return GetInfoFromReader(rdr);
                }
                return new M_ExStudytime();
            }
	    }
	    ///<summary>
	    ///从DataTable得到ExStudytime实体DataTable ALL_DataTable()
	    ///</summary>
	    public DataTable Select_All()
        {
			// Every row comes back, with no filter and no ORDER BY, so the row order is whatever
			// SQL Server produces.
			const string sql= @"SELECT [StudyID],[Stuid],[Course],[Studytime],[Resttime],[Schedule],[Reviews] FROM [dbo].[ZL_ExStudytime]";
			return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
	    }

        /// <summary>
        /// 参数
        /// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_ExStudytime ExStudytimeinfo)
        {
				// The Size values cap what is sent: Studytime at 2000 characters and Reviews at
				// 1000, while Resttime uses NText with no size.
				return new SqlParameter[]{
					new SqlParameter("@StudyID",SqlDbType.Int,4) { Value = ExStudytimeinfo.StudyID},
					new SqlParameter("@Stuid",SqlDbType.Int,4) { Value = ExStudytimeinfo.Stuid},
					new SqlParameter("@Course",SqlDbType.Int,4) { Value = ExStudytimeinfo.Course},
					new SqlParameter("@Studytime",SqlDbType.NVarChar,2000) { Value = ExStudytimeinfo.Studytime},
					new SqlParameter("@Resttime",SqlDbType.NText) { Value = ExStudytimeinfo.Resttime},
					new SqlParameter("@Schedule",SqlDbType.Int,4) { Value = ExStudytimeinfo.Schedule},
					new SqlParameter("@Reviews",SqlDbType.NVarChar,1000) { Value = ExStudytimeinfo.Reviews}};
		}
		
		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private static EvreTix.Model.M_ExStudytime GetInfoFromReader(SqlDataReader rdr)
        {
			
        	// Numeric columns go through ToString and then DataConverter.CLng; a NULL column
        	// arrives as DBNull, whose ToString is an empty string, so CLng decides what a NULL
        	// becomes, and NULL text columns end up as empty strings.
        	EvreTix.Model.M_ExStudytime ExStudytimeinfo=new EvreTix.Model.M_ExStudytime();
        	ExStudytimeinfo.StudyID=DataConverter.CLng(rdr["StudyID"].ToString());
			ExStudytimeinfo.Stuid=DataConverter.CLng(rdr["Stuid"].ToString());
			ExStudytimeinfo.Course=DataConverter.CLng(rdr["Course"].ToString());
            ExStudytimeinfo.Studytime = rdr["Studytime"].ToString();
            ExStudytimeinfo.Resttime = rdr["Resttime"].ToString();
			ExStudytimeinfo.Schedule=DataConverter.CLng(rdr["Schedule"].ToString());
            ExStudytimeinfo.Reviews = rdr["Reviews"].ToString();
        	// Closing here also ends the reader for the caller, so this helper suits single-row
        	// reads only.
        	rdr.Close();
            rdr.Dispose();
        	return ExStudytimeinfo;
		}
		/// <summary>
		/// 对象实体绑定数据 从DataTable中
		/// </summary>
		private static EvreTix.Model.M_ExStudytime GetInfoFromDataTable(DataTable Rowsinfo)
        {
			
        	EvreTix.Model.M_ExStudytime ExStudytimeinfo=new EvreTix.Model.M_ExStudytime();
        	// Only the first row is mapped; an empty table yields the untouched new entity rather
        	// than null.
        	if(Rowsinfo.Rows.Count>0)
        	{
			    ExStudytimeinfo.StudyID=DataConverter.CLng(Rowsinfo.Rows[0]["StudyID"].ToString());
				ExStudytimeinfo.Stuid=DataConverter.CLng(Rowsinfo.Rows[0]["Stuid"].ToString());
				ExStudytimeinfo.Course=DataConverter.CLng(Rowsinfo.Rows[0]["Course"].ToString());
				ExStudytimeinfo.Studytime=Rowsinfo.Rows[0]["Studytime"].ToString();
				ExStudytimeinfo.Resttime=Rowsinfo.Rows[0]["Resttime"].ToString();
				ExStudytimeinfo.Schedule=DataConverter.CLng(Rowsinfo.Rows[0]["Schedule"].ToString());
				ExStudytimeinfo.Reviews=Rowsinfo.Rows[0]["Reviews"].ToString();
			}
        	return ExStudytimeinfo;
		}
	}
}
