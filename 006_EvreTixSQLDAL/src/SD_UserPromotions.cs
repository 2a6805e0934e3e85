/*
 * Stores per-group, per-node settings in the ZL_UserPromotions table. Each row holds a GroupID and
 * a NodeID plus integer settings such as look, addTo, Modify, Deleted and quote. Every write
 * builds the same twelve-parameter array from an M_UserPromotions with GetParameters, and
 * single-row reads map back through GetInfoFromReader. Rows are addressed either by the pid key or
 * by the GroupID and NodeID pair. GetInsertOrUpdate counts matches for that pair, then runs the
 * pair-based update or insert.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using System.Text;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_UserPromotions
    /// </summary>
    public class SD_UserPromotions:ID_UserPromotions
    {
        public SD_UserPromotions()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(Model.M_UserPromotions userpromotions)
        {
            StringBuilder strSql = new StringBuilder();
            // The insert and select @@IDENTITY run as one batch, so the scalar result is the new
            // pid. The @pid value from GetParameters is supplied but not referenced here.
            strSql.Append("INSERT INTO [dbo].[ZL_UserPromotions] ([GroupID],[NodeID],[ModelID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down]) VALUES (@GroupID,@NodeID,@ModelID,@look,@addTo,@Modify,@Columns,@Comments,@Deleted,@quote,@down);select @@IDENTITY");
            SqlParameter[] parameters = GetParameters(userpromotions);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(Model.M_UserPromotions userpromotions)
        {
            StringBuilder strSql = new StringBuilder();
            // All eleven non-key columns, GroupID and NodeID included, are overwritten from the
            // entity, and the row is matched by pid. The entity must therefore carry the stored
            // pid as well as every value meant to survive the update.
            strSql.Append("UPDATE [dbo].[ZL_UserPromotions] SET [GroupID] = @GroupID,[NodeID] = @NodeID,[ModelID] = @ModelID,[look] = @look,[addTo] = @addTo,[Modify] = @Modify,[Columns] = @Columns,[Comments] = @Comments,[Deleted]=@Deleted,[quote]=@quote,[down]=@down WHERE [pid] = @pid");
            SqlParameter[] parameters = GetParameters(userpromotions);
            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdateByNodeGroup(Model.M_UserPromotions userpromotions)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the eight setting columns change, and ModelID is left as stored. GroupID and
            // NodeID serve purely as the match, so every row sharing that pair is updated.
            strSql.Append("UPDATE [dbo].[ZL_UserPromotions] SET [look] = @look,[addTo] = @addTo,[Modify] = @Modify,[Columns] = @Columns,[Comments] = @Comments,[Deleted]=@Deleted,[quote]=@quote,[down]=@down WHERE [GroupID] = @GroupID and [NodeID] = @NodeID");
            SqlParameter[] parameters = GetParameters(userpromotions);
            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        public int GetInsertByNodeGroup(Model.M_UserPromotions userpromotions)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetInsert, ModelID is not among the inserted columns, so the entity's ModelID
            // is not stored by this method. The scalar result is the new pid.
            strSql.Append("INSERT INTO [dbo].[ZL_UserPromotions] ([GroupID],[NodeID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down]) VALUES (@GroupID,@NodeID,@look,@addTo,@Modify,@Columns,@Comments,@Deleted,@quote,@down);select @@IDENTITY");
            SqlParameter[] parameters = GetParameters(userpromotions);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters));
        }
        //如果不存在就添加，已经存在就更新
        public bool GetInsertOrUpdate(Model.M_UserPromotions userpromotions)
        {
            // Counting rows for the entity's GroupID and NodeID decides which write follows. The
            // same parameter array feeds the count and whichever statement runs next, and the
            // extra parameters are simply not referenced by the count.
            StringBuilder where = new StringBuilder();
            where.Append("Select count(*) from [dbo].[ZL_UserPromotions] where [GroupID] = @GroupID and [NodeID] = @NodeID");
            SqlParameter[] parameters = GetParameters(userpromotions);
            int rocnums = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, where.ToString(), parameters));
            // For example, with GroupID 3 and NodeID 10 already stored once, rocnums is 1 and that
            // row's eight settings are overwritten. With no such row, rocnums is 0 and a new row
            // is inserted without ModelID.
            if (rocnums > 0)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("UPDATE [dbo].[ZL_UserPromotions] SET [look] = @look,[addTo] = @addTo,[Modify] = @Modify,[Columns] = @Columns,[Comments] = @Comments,[Deleted]=@Deleted,[quote]=@quote,[down]=@down  WHERE [GroupID] = @GroupID and [NodeID] = @NodeID");
                return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("INSERT INTO [dbo].[ZL_UserPromotions] ([GroupID],[NodeID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down]) VALUES (@GroupID,@NodeID,@look,@addTo,@Modify,@Columns,@Comments,@Deleted,@quote,@down);select @@IDENTITY");
                // The insert branch turns the identity returned by select @@IDENTITY into the
                // method's bool, reporting success when the new pid is above zero.
                return  SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters))>0;
            }
    }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int pid)
        {
            StringBuilder strSql=new StringBuilder();
            // The row to delete is chosen by its pid column.
            strSql.Append("DELETE FROM [dbo].[ZL_UserPromotions] WHERE [pid] = @pid");
            SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@pid", SqlDbType.Int,4)
			};
            sparams[0].Value = pid;
            return SqlHelper.ExecuteSql(strSql.ToString(),sparams);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.M_UserPromotions GetSelect(int pid)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT [pid],[GroupID],[NodeID],[ModelID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down] FROM [dbo].[ZL_UserPromotions] WHERE [pid] = @pid");
            SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@pid", SqlDbType.Int,4)
			};
            sparams[0].Value = pid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql.ToString(),sparams))
            {
                // Only the first matching row is mapped. When pid matches nothing, a new empty
                // entity is returned instead of null.
                if(rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_UserPromotions();
                }
            }
        }
        /// <summary>
        /// 根据节点ID和用户组ID查询
        /// </summary>
        public Model.M_UserPromotions GetSelect(int NodeID, int GroupID)
        {
            StringBuilder strSql = new StringBuilder();
            // The arguments come in the order NodeID then GroupID, while GetParameters and the
            // pair-based writes list GroupID first. Swapping the arguments queries a different
            // pair.
            strSql.Append("SELECT [pid],[GroupID],[NodeID],[ModelID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down] FROM [dbo].[ZL_UserPromotions] WHERE [NodeID] = @NodeID and [GroupID]=@GroupID");
            SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@NodeID", SqlDbType.Int,4),
					new SqlParameter("@GroupID", SqlDbType.Int,4)
			};
            sparams[0].Value = NodeID;
            sparams[1].Value = GroupID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql.ToString(), sparams))
            {
                // If several rows share the pair, only the first row the server returns is mapped.
                // With no match, a new entity is returned rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_UserPromotions();
                }
            }
        }
        /// <summary>
        /// 根据组ID查询相关设置项目
        /// </summary>
        public DataTable GetSelectbyGroupID(int GroupID)
        {
            StringBuilder strSql = new StringBuilder();
            // Every row for the group comes back across all of its NodeID values. An unknown group
            // yields an empty table.
            strSql.Append("SELECT [pid],[GroupID],[NodeID],[ModelID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down] FROM [dbo].[ZL_UserPromotions] WHERE [GroupID]=@GroupID");
            SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@GroupID", SqlDbType.Int,4)
			};
            sparams[0].Value = GroupID;
            return SqlHelper.ExecuteTable(CommandType.Text,strSql.ToString(),sparams);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select_All()
        {
            StringBuilder strSql = new StringBuilder();
            // With no filter, every row of the table is loaded into one DataTable.
            strSql.Append("SELECT [pid],[GroupID],[NodeID],[ModelID],[look],[addTo],[Modify],[Columns],[Comments],[Deleted],[quote],[down] FROM [dbo].[ZL_UserPromotions]");
            return SqlHelper.ExecuteTable(CommandType.Text,strSql.ToString());
         }
       
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 设置sql参数
        /// </summary>
        private static SqlParameter[] GetParameters(Model.M_UserPromotions UserPromotionsinfo)
        {
            // The twelve parameters are filled by index below, so their order here and the
            // assignments must stay aligned. Every write in this class takes its named values from
            // this array, whichever subset its SQL references.
            SqlParameter[] sparams = new SqlParameter[]{
			        new SqlParameter("@pid", SqlDbType.Int,4),
			        new SqlParameter("@GroupID", SqlDbType.Int,4),
			        new SqlParameter("@NodeID", SqlDbType.Int),
			        new SqlParameter("@ModelID", SqlDbType.Int),
			        new SqlParameter("@look", SqlDbType.Int,4),
			        new SqlParameter("@addTo", SqlDbType.Int,4),
			        new SqlParameter("@Modify", SqlDbType.Int,4),
			        new SqlParameter("@Columns", SqlDbType.Int,4),
			        new SqlParameter("@Comments", SqlDbType.Int,4),
			        new SqlParameter("@Deleted", SqlDbType.Int,4),
                    new SqlParameter("@quote", SqlDbType.Int,4),
                    new SqlParameter("@down", SqlDbType.Int,4)
		    };
            sparams[0].Value = UserPromotionsinfo.pid;
            sparams[1].Value = UserPromotionsinfo.GroupID;
            sparams[2].Value = UserPromotionsinfo.NodeID;
            sparams[3].Value = UserPromotionsinfo.ModelID;
            sparams[4].Value = UserPromotionsinfo.look;
            sparams[5].Value = UserPromotionsinfo.addTo;
            sparams[6].Value = UserPromotionsinfo.Modify;
            sparams[7].Value = UserPromotionsinfo.Columns;
            sparams[8].Value = UserPromotionsinfo.Comments;
            sparams[9].Value = UserPromotionsinfo.Deleted;
            sparams[10].Value = UserPromotionsinfo.quote;
            // The Down property feeds the lower-case @down parameter and column.
            sparams[11].Value = UserPromotionsinfo.Down;
            return sparams;
        }
        /// <summary>
        /// 将SqlDataReader 读入程序
        /// </summary>
        private static Model.M_UserPromotions GetInfoFromReader(SqlDataReader rdr)
        {
            Model.M_UserPromotions M_UserPromotions = new Model.M_UserPromotions();
            // Each column passes through its string form into DataConverter.CLng. The reader is
            // then closed and disposed, so only this one row is ever consumed from it.
            M_UserPromotions.pid = EvreTix.Common.DataConverter.CLng(rdr["pid"].ToString());
            M_UserPromotions.GroupID = EvreTix.Common.DataConverter.CLng(rdr["GroupID"].ToString());
            M_UserPromotions.NodeID = EvreTix.Common.DataConverter.CLng(rdr["NodeID"].ToString());
            M_UserPromotions.ModelID = EvreTix.Common.DataConverter.CLng(rdr["ModelID"].ToString());
            M_UserPromotions.look = EvreTix.Common.DataConverter.CLng(rdr["look"].ToString());
            M_UserPromotions.addTo = EvreTix.Common.DataConverter.CLng(rdr["addTo"].ToString());
            M_UserPromotions.Modify = EvreTix.Common.DataConverter.CLng(rdr["Modify"].ToString());
            M_UserPromotions.Columns = EvreTix.Common.DataConverter.CLng(rdr["Columns"].ToString());
            M_UserPromotions.Comments = EvreTix.Common.DataConverter.CLng(rdr["Comments"].ToString());
            M_UserPromotions.Deleted = EvreTix.Common.DataConverter.CLng(rdr["Deleted"].ToString());
            M_UserPromotions.quote = EvreTix.Common.DataConverter.CLng(rdr["quote"].ToString());
            M_UserPromotions.Down = EvreTix.Common.DataConverter.CLng(rdr["down"].ToString());
            rdr.Close();
            rdr.Dispose();
            return M_UserPromotions;
        }
        /// <summary>
        /// 将DataTable第一行记录读入程序
        /// </summary>
        private static Model.M_UserPromotions GetInfoFromDataTable(DataTable Rowsinfo)
        {
           Model.M_UserPromotions M_UserPromotions = new Model.M_UserPromotions();
            // An empty table leaves the entity unfilled. Otherwise only the first row is read and
            // any later rows are ignored.
            if (Rowsinfo.Rows.Count > 0)
            {
                M_UserPromotions.pid = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["pid"].ToString());
                M_UserPromotions.GroupID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["GroupID"].ToString());
                M_UserPromotions.NodeID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["NodeID"].ToString());
                M_UserPromotions.ModelID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["ModelID"].ToString());
                M_UserPromotions.look = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["look"].ToString());
                M_UserPromotions.addTo = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["addTo"].ToString());
                M_UserPromotions.Modify = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Modify"].ToString());
                M_UserPromotions.Columns = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Columns"].ToString());
                M_UserPromotions.Comments = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Comments"].ToString());
                M_UserPromotions.Deleted = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Deleted"].ToString());
                M_UserPromotions.quote = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["quote"].ToString());
                // Here the column is looked up as Down, while GetInfoFromReader reads it as down.
                M_UserPromotions.Down = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Down"].ToString());
            }
            return M_UserPromotions;
        }
       #endregion  ExtensionMethod
    }
}
