/*
 * Stores and lists text advertisement entries in ZL_SiteTextAdv using inline parameterised SQL
 * through SqlHelper. Insert and update draw their values from GetParameters, and the single-row
 * read maps its result with GetInfoFromReader. List methods name their columns explicitly and
 * return DataTables, newest AddTime first. GetSelectByCon is fixed to Type 2 and can narrow the
 * result to one shop.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_SiteTextAdv : ID_SiteTextAdv
    {
        public SD_SiteTextAdv()
        { }
        #region ID_SiteTextAdv 成员


        public int GetInsert(M_SiteTextAdv sitetextadv)
        {
            // The batch returns the new identity through select @@IDENTITY, which becomes the int
            // result. The @Id parameter is sent but never referenced, so the model's Id has no
            // effect on insert.
            string CmdText = "INSERT INTO [dbo].[ZL_SiteTextAdv] ([Title],[Url],[Type],[Content],[Rebate],[ShopId],[AddTime],[LinkTarget]) VALUES (@Title,@Url,@Type,@Content,@Rebate,@ShopId,@AddTime,@LinkTarget);select @@IDENTITY";
			SqlParameter[] parameters = GetParameters(sitetextadv);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, CmdText, parameters));
        }

        public bool GetUpdate(M_SiteTextAdv sitetextadv)
        {
			// All eight data columns, AddTime included, are overwritten from the model, so unset
			// fields replace stored values. The row is matched by the model's Id.
			string CmdText = "UPDATE [dbo].[ZL_SiteTextAdv] SET [Title] = @Title,[Url] = @Url,[Type] = @Type,[Content] = @Content,[Rebate] = @Rebate,[ShopId] = @ShopId,[AddTime]=@AddTime,[LinkTarget]=@LinkTarget WHERE [Id] = @Id";
			SqlParameter[] parameters = GetParameters(sitetextadv);
			return SqlHelper.ExecuteSql(CmdText, parameters);
        }

        /// <summary>
        /// Deletes the one row whose Id matches; no group column takes part in the match.
        /// </summary>
        public bool DeleteByGroupID(int Id)
        {
			string CmdText = "DELETE FROM [dbo].[ZL_SiteTextAdv] WHERE [Id] = @Id";
			SqlParameter[] parameters ={
				new SqlParameter("@Id", SqlDbType.Int,4)			};
			parameters[0].Value = Id;

			return SqlHelper.ExecuteSql(CmdText, parameters);
        }

        public M_SiteTextAdv GetSelect(int Id)
        {
            // GetInfoFromReader looks up each column by name, so every column it reads must appear
            // in this list, or the lookup throws. A column added to the model has to be added here
            // too.
            string CmdText = "SELECT [Id],[Title],[Url],[Type],[Content],[Rebate],[ShopId],[AddTime],[LinkTarget] FROM [dbo].[ZL_SiteTextAdv] WHERE [Id] = @Id";
			SqlParameter[] parameters ={
				new SqlParameter("@Id", SqlDbType.Int,4)			};
			parameters[0].Value = Id;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, CmdText, parameters))
			{
				// A missing Id returns a new, unfilled model rather than null.
				if (reader.Read())
				{
					return GetInfoFromReader(reader);
				}
				else
				{
					return new M_SiteTextAdv();
				}
			}
        }

        /// <summary>
        /// 根据广告位类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetSelectByType(int type)
        {
            // The parameter's type is inferred from the int argument, and rows come back newest
            // first.
            string CmdText = "SELECT [Id],[Title],[Url],[Type],[Content],[Rebate],[ShopId],[AddTime],[LinkTarget] FROM [dbo].[ZL_SiteTextAdv] WHERE Type=@Type ORDER BY AddTime DESC ";
            SqlParameter[] parameters ={
				new SqlParameter("@Type",type)			};
            return SqlHelper.ExecuteTable(CommandType.Text, CmdText, parameters);
         
        }

        /// <summary>
        /// 根据商家查询自己的广告
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public DataTable GetSelectByCon(int shopid)
        {
            // Type is fixed at 2. A shopid above 0 appends AND ShopId=<n> as text, so 7 gives
            // WHERE Type=2 AND ShopId=7 ORDER BY AddTime DESC, while 0 or below keeps all shops.
            // The parameter array is empty because nothing is parameterised.
            string CmdText = "SELECT [Id],[Title],[Url],[Type],[Content],[Rebate],[ShopId],[AddTime],[LinkTarget] FROM [dbo].[ZL_SiteTextAdv] WHERE Type=2";
			if (shopid>0)
			{
				CmdText = CmdText+" AND ShopId="+shopid;
			}
			CmdText += " ORDER BY AddTime DESC ";
			SqlParameter[] parameters ={			};
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,parameters);
        }


        public DataTable Select_All()
        {
            string CmdText = "SELECT [Id],[Title],[Url],[Type],[Content],[Rebate],[ShopId],[AddTime],[LinkTarget] FROM [dbo].[ZL_SiteTextAdv] ORDER BY AddTime DESC";
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,null);
        }
	#endregion

	#region  私有函数
		/// <summary>
		/// The Value lines below go by position, so entries and assignments must stay in the same
		/// order. Content is NText with no length given, while Title and Rebate are capped at 50
		/// and Url at 500.
		/// </summary>
		private static SqlParameter[] GetParameters(M_SiteTextAdv SiteTextAdvinfo)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int,4),
					new SqlParameter("@Title", SqlDbType.NVarChar,50),
					new SqlParameter("@Url", SqlDbType.NVarChar,500),
					new SqlParameter("@Type", SqlDbType.Int,4),					
					new SqlParameter("@Content", SqlDbType.NText),
					new SqlParameter("@Rebate", SqlDbType.NVarChar,50),
					new SqlParameter("@ShopId",SqlDbType.Int,4),
					new SqlParameter("@AddTime",SqlDbType.DateTime),
					new SqlParameter("@LinkTarget",SqlDbType.Int,4)};
			parameters[0].Value = SiteTextAdvinfo.Id;
			parameters[1].Value = SiteTextAdvinfo.Title;
			parameters[2].Value = SiteTextAdvinfo.Url;
			parameters[3].Value = SiteTextAdvinfo.Type;
			parameters[4].Value = SiteTextAdvinfo.Content;
			parameters[5].Value = SiteTextAdvinfo.Rebate;
			parameters[6].Value = SiteTextAdvinfo.ShopId;
			parameters[7].Value = SiteTextAdvinfo.AddTime;
			parameters[8].Value = SiteTextAdvinfo.LinkTarget;
			return parameters;
		}
	
		/// <summary>
		/// LinkTarget and AddTime are passed to DataConverter as raw objects, unlike the other
		/// numeric columns, which go through ToString first. Text columns turn NULL into an empty
		/// string. The reader is closed and disposed before returning.
		/// </summary>
		private static M_SiteTextAdv GetInfoFromReader(SqlDataReader rdr)
		{
			M_SiteTextAdv SiteTextAdvinfo = new M_SiteTextAdv();
					SiteTextAdvinfo.Id = DataConverter.CLng(rdr["Id"].ToString());
					SiteTextAdvinfo.Title = rdr["Title"].ToString();
					SiteTextAdvinfo.Url = rdr["Url"].ToString();
					SiteTextAdvinfo.Type = DataConverter.CLng(rdr["Type"].ToString());
					SiteTextAdvinfo.Content = rdr["Content"].ToString();
					SiteTextAdvinfo.Rebate = rdr["Rebate"].ToString();
					SiteTextAdvinfo.ShopId = DataConverter.CLng(rdr["ShopId"].ToString());
					SiteTextAdvinfo.LinkTarget = DataConverter.CLng(rdr["LinkTarget"]);
					SiteTextAdvinfo.AddTime = DataConverter.CDate(rdr["AddTime"]);
			rdr.Close();
			rdr.Dispose();
			return SiteTextAdvinfo;
		}

		/// <summary>
		/// Maps only the first row of the table. An empty table returns a model with no fields set.
		/// </summary>
		private static M_SiteTextAdv GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_SiteTextAdv SiteTextAdvinfo = new M_SiteTextAdv();
			if(Rowsinfo.Rows.Count>0)
			{
					SiteTextAdvinfo.Id = DataConverter.CLng(Rowsinfo.Rows[0]["Id"].ToString());
					SiteTextAdvinfo.Title = Rowsinfo.Rows[0]["Title"].ToString();
					SiteTextAdvinfo.Url = Rowsinfo.Rows[0]["Url"].ToString();
					SiteTextAdvinfo.Type = DataConverter.CLng(Rowsinfo.Rows[0]["Type"].ToString());
					SiteTextAdvinfo.Content = Rowsinfo.Rows[0]["Content"].ToString();
					SiteTextAdvinfo.Rebate = Rowsinfo.Rows[0]["Rebate"].ToString();
					SiteTextAdvinfo.ShopId = DataConverter.CLng(Rowsinfo.Rows[0]["ShopId"].ToString());
					SiteTextAdvinfo.LinkTarget = DataConverter.CLng(Rowsinfo.Rows[0]["LinkTarget"]);
					SiteTextAdvinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"]);
			}
			return SiteTextAdvinfo;
		}
	#endregion
    }
}
