/*
 * Stores and queries game entries in ZL_Game_Class behind the ID_Game_Class interface. Each entry
 * has a name, group, class, video, maker, categories, availability date, issue and info text.
 * Insert and update both build their parameters through GetParameters, whose ten positional
 * entries mirror the table columns, while GetSelect maps one row back through GetInfoFromReader.
 * Name lookups come in an exact and a substring form and return DataTables, and SelectDistinct
 * lists the makers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Class : ID_Game_Class
    {
        public SD_Game_Class()
        { }

        #region  ExtendedMethod
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int GetInsert(M_Game_Class gameclass)
		{
			// The trailing select @@IDENTITY lets ExecuteScalar bring back an identity, which
			// ObjectToInt32 turns into the returned int. @@IDENTITY reports the last identity
			// produced on the connection in any scope, whereas SD_Game_Photo uses SCOPE_IDENTITY.
			string strSql="INSERT INTO [dbo].[ZL_Game_Class] ([GClassName],[G_GroupID],[G_Class],[G_GameVideo],[G_Makers],[G_Categories],[G_Availability],[G_Issue],[G_Info]) VALUES (@GClassName,@G_GroupID,@G_Class,@G_GameVideo,@G_Makers,@G_Categories,@G_Availability,@G_Issue,@G_Info);select @@IDENTITY";
            SqlParameter[] parameters=GetParameters(gameclass);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,strSql,parameters));
		}
        
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool GetUpdate(M_Game_Class gameclass)
		{
			// GCID in the WHERE clause picks the row. All nine other columns are replaced from the
			// model, so pass one that is fully loaded.
			string strSql="UPDATE [dbo].[ZL_Game_Class] SET [GClassName] = @GClassName,[G_GroupID] = @G_GroupID,[G_Class] = @G_Class,[G_GameVideo] = @G_GameVideo,[G_Makers] = @G_Makers,[G_Categories] = @G_Categories,[G_Availability] = @G_Availability,[G_Issue] = @G_Issue,[G_Info] = @G_Info WHERE [GCID] = @GCID";
            SqlParameter[] parameters=GetParameters(gameclass);
            return PlugHelper.ExecuteSql(strSql,parameters);
		}

        public bool DeleteByGroupID(int GCID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_Game_Class] WHERE [GCID] = @GCID";
            SqlParameter[] parameters = new SqlParameter[]{
				      new SqlParameter("@GCID", SqlDbType.Int,4)};
            parameters[0].Value = GCID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
		
		/// <summary>
		/// 获得数据实体
		/// </summary>
		public M_Game_Class GetSelect(int GCID)
		{
			string strSql="SELECT [GCID],[GClassName],[G_GroupID],[G_Class],[G_GameVideo],[G_Makers],[G_Categories],[G_Availability],[G_Issue],[G_Info] FROM [dbo].[ZL_Game_Class] WHERE [GCID] = @GCID";

			SqlParameter[] parameters={new SqlParameter("@GCID",SqlDbType.Int,4)};
			parameters[0].Value = GCID;
			using(SqlDataReader rdr=PlugHelper.ExecuteReader(CommandType.Text,strSql,parameters))
			{
                // A match is copied by GetInfoFromReader, which also closes the reader; no match
                // gives a new empty M_Game_Class rather than null.
                if (rdr.Read())
				{
                    return GetInfoFromReader(rdr);
				}
                else
                { 
                    return new M_Game_Class(); 
                }
			}
		}

        public DataTable GameClassIsName(string Game_Name)
        {
            // Exact match on GClassName. An empty table means the name is not present, and
            // duplicates all come back.
            string strSql = "SELECT [GCID],[GClassName],[G_GroupID],[G_Class],[G_GameVideo],[G_Makers],[G_Categories],[G_Availability],[G_Issue],[G_Info] FROM [dbo].[ZL_Game_Class] where GClassName=@Game_Name";
            SqlParameter[] parameters = { new SqlParameter("@Game_Name", SqlDbType.NVarChar, 255) };
            parameters[0].Value = Game_Name;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        public DataTable SouchByGameName(string Game_Name)
        {
            string strSql = "SELECT [GCID],[GClassName],[G_GroupID],[G_Class],[G_GameVideo],[G_Makers],[G_Categories],[G_Availability],[G_Issue],[G_Info] FROM [dbo].[ZL_Game_Class] where GClassName like @Game_Name";
            SqlParameter[] parameters = { new SqlParameter("@Game_Name", SqlDbType.NVarChar, 255) };
            // Wrapping the term in % makes LIKE a contains search, so "war" becomes "%war%" and
            // matches any name with war inside. The characters %, _ and [ in the input keep their
            // LIKE meaning, because they are not escaped.
            parameters[0].Value = "%" + Game_Name + "%";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
		
		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataTable Select_All()
		{
			string strSql="SELECT [GCID],[GClassName],[G_GroupID],[G_Class],[G_GameVideo],[G_Makers],[G_Categories],[G_Availability],[G_Issue],[G_Info] FROM [dbo].[ZL_Game_Class]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
		}

        /// <summary>
        /// 获取厂商统计
        /// </summary>
        public DataTable SelectDistinct()
        {
            // DISTINCT returns each maker once. The <> '' test drops empty makers, and NULL makers
            // too, since a comparison with NULL is not true.
            string strSql = "SELECT DISTINCT([G_Makers]) FROM [dbo].[ZL_Game_Class] where [G_Makers]<>''";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql,null);
        }     

		#endregion  ExtendedMethod

        #region  BasicMethod

        private static SqlParameter[] GetParameters(M_Game_Class Game_Classinfo)
        {

            SqlParameter[] parameters={
					new SqlParameter("@GCID", SqlDbType.Int,4),
					new SqlParameter("@GClassName", SqlDbType.NVarChar,255),
					new SqlParameter("@G_GroupID", SqlDbType.Int,4),
					new SqlParameter("@G_Class", SqlDbType.NVarChar,255),
					new SqlParameter("@G_GameVideo", SqlDbType.NVarChar,50),
					new SqlParameter("@G_Makers", SqlDbType.NVarChar,255),
					new SqlParameter("@G_Categories", SqlDbType.NVarChar,255),
					new SqlParameter("@G_Availability", SqlDbType.DateTime),
					new SqlParameter("@G_Issue", SqlDbType.NVarChar,255),
					new SqlParameter("@G_Info", SqlDbType.NText)};
            parameters[0].Value = Game_Classinfo.GCID;
            parameters[1].Value = Game_Classinfo.GClassName;
            parameters[2].Value = Game_Classinfo.G_GroupID;
            parameters[3].Value = Game_Classinfo.G_Class;
            parameters[4].Value = Game_Classinfo.G_GameVideo;
            parameters[5].Value = Game_Classinfo.G_Makers;
            parameters[6].Value = Game_Classinfo.G_Categories;
            parameters[7].Value = Game_Classinfo.G_Availability;
            parameters[8].Value = Game_Classinfo.G_Issue;
            parameters[9].Value = Game_Classinfo.G_Info;
            return parameters;
        }

        /// <summary>
        /// Reads the current row of a reader the caller has already positioned. NULL columns become
        /// empty strings through ToString before DataConverter sees them, and the reader is closed
        /// once the copy is done.
        /// </summary>
        private static M_Game_Class GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Class aModel = new M_Game_Class();

            aModel.GCID = DataConverter.CLng(rdr["GCID"].ToString());
            aModel.GClassName = rdr["GClassName"].ToString();
            aModel.G_GroupID = DataConverter.CLng(rdr["G_GroupID"].ToString());
            aModel.G_Class = rdr["G_Class"].ToString();
            aModel.G_GameVideo = rdr["G_GameVideo"].ToString();
            aModel.G_Makers = rdr["G_Makers"].ToString();
            aModel.G_Categories = rdr["G_Categories"].ToString();
            aModel.G_Availability = DataConverter.CDate(rdr["G_Availability"].ToString());
            aModel.G_Issue = rdr["G_Issue"].ToString();
            aModel.G_Info = rdr["G_Info"].ToString();

            rdr.Close();
            rdr.Dispose();

            return aModel;
        }

        /// <summary>
        /// Copies the first row only, and leaves the model as constructed when the table has no
        /// rows.
        /// </summary>
        private static M_Game_Class GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Class aModel = new M_Game_Class();

            if (Rowsinfo.Rows.Count > 0)
            {
                aModel.GCID = DataConverter.CLng(Rowsinfo.Rows[0]["GCID"].ToString());
                aModel.GClassName = Rowsinfo.Rows[0]["GClassName"].ToString();
                aModel.G_GroupID = DataConverter.CLng(Rowsinfo.Rows[0]["G_GroupID"].ToString());
                aModel.G_Class = Rowsinfo.Rows[0]["G_Class"].ToString();
                aModel.G_GameVideo = Rowsinfo.Rows[0]["G_GameVideo"].ToString();
                aModel.G_Makers = Rowsinfo.Rows[0]["G_Makers"].ToString();
                aModel.G_Categories = Rowsinfo.Rows[0]["G_Categories"].ToString();
                aModel.G_Availability = DataConverter.CDate(Rowsinfo.Rows[0]["G_Availability"].ToString());
                aModel.G_Issue = Rowsinfo.Rows[0]["G_Issue"].ToString();
                aModel.G_Info = Rowsinfo.Rows[0]["G_Info"].ToString();
            }

            return aModel;
        }
        #endregion  BasicMethod
    }
}
