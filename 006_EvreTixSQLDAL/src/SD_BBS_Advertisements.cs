/*
 * Stores and reads forum advertisements (AdvertisementID, Body, ExpireDate) in
 * ZL_BBS_Advertisements through PlugHelper. Insert and update both build their parameters from one
 * model through GetParameters, so one three-entry array feeds statements that use two or three of
 * its entries. Reads by ID map the first row through GetInfoFromReader and give an empty model
 * when nothing matches. Listing returns the full table as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{

	/// <summary>
	/// 数据访问类:SD_BBS_Advertisements
	/// </summary>
	public class SD_BBS_Advertisements : ID_BBS_Advertisements
	{
		public SD_BBS_Advertisements()
		{}
		#region  BasicMethod
        /// <summary>
        /// 获得插入最后ID
        /// </summary>
        public int GetInsert(M_BBS_Advertisements bbsadvertisements)
        {
            // SCOPE_IDENTITY() returns the identity made by this INSERT in the current scope, so
            // @AdvertisementID receives this row's new ID and not one made by a trigger or another
            // session.
            string StrSql = @"INSERT INTO [dbo].[ZL_BBS_Advertisements] ([Body],[ExpireDate]) VALUES (@Body,@ExpireDate);SET @AdvertisementID = SCOPE_IDENTITY()";
            SqlParameter[] parameters = GetParameters(bbsadvertisements);
            // The new ID comes back through this separate Output parameter, which is passed to
            // Getprretrun with the model's parameters; ObjectToInt32 turns the returned object
            // into the int result.
            SqlParameter paraID = new SqlParameter("@AdvertisementID", SqlDbType.Int);
            paraID.Direction = ParameterDirection.Output;
            return PlugHelper.ObjectToInt32(PlugHelper.Getprretrun(StrSql, parameters, paraID));
        }
	/// <summary>
	/// 修改
	/// </summary>
	public bool GetUpdate(M_BBS_Advertisements bbsadvertisements)
	{
		// The model's AdvertisementID picks the row, so it must already hold a stored ID, for
		// example from GetInsert or GetSelect; Body and ExpireDate replace the stored values.
		string StrSql="UPDATE [dbo].[ZL_BBS_Advertisements] SET [Body] = @Body,[ExpireDate] = @ExpireDate WHERE [AdvertisementID] = @AdvertisementID";
		SqlParameter[] parameters = GetParameters(bbsadvertisements);
        return PlugHelper.ExecuteSql(StrSql, parameters);
	}

	/// <summary>
	/// 删除
	/// </summary>
	public bool DeleteByGroupID(int AdvertisementID)
	{   
		// The row is matched on AdvertisementID, and the method returns the bool that
		// PlugHelper.ExecuteSql gives for this delete.
		string StrSql="DELETE FROM [dbo].[ZL_BBS_Advertisements] WHERE [AdvertisementID] = @AdvertisementID";
		SqlParameter[] parameters = {
					 new SqlParameter("@AdvertisementID", SqlDbType.Int,4)
			};
		parameters[0].Value = AdvertisementID;
        return PlugHelper.ExecuteSql(StrSql, parameters);
	}
    /// <summary>
    /// 获取指定对象
    /// </summary>
    public M_BBS_Advertisements GetSelect(int AdvertisementID)
    {
        string StrSql = "SELECT [AdvertisementID],[Body],[ExpireDate] FROM [dbo].[ZL_BBS_Advertisements] WHERE [AdvertisementID] = @AdvertisementID";
        SqlParameter[] parameters = {
					 new SqlParameter("@AdvertisementID", SqlDbType.Int,4)
			};
        parameters[0].Value = AdvertisementID;
        using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, StrSql, parameters))
        {
            // When no row has this ID, a new M_BBS_Advertisements with default values is returned
            // instead of null.
            if (dr.Read())
            {
                return GetInfoFromReader(dr);
            }
            else
                return new M_BBS_Advertisements();
        }
    }
    /// <summary>
    /// 获取所有广告
    /// </summary>
    public DataTable Select_All()
    {
        string StrSql = "SELECT [AdvertisementID],[Body],[ExpireDate] FROM [dbo].[ZL_BBS_Advertisements]";
        return PlugHelper.ExecuteTable(CommandType.Text,StrSql);
    }
	#endregion
		
	#region  GetParamet ChangeModel
	/// <summary>
	/// 按照表结构列出参数名称及类型并赋值
	/// </summary>
	private static SqlParameter[] GetParameters(M_BBS_Advertisements BBS_Advertisementsinfo)
	{
        SqlParameter[] parameters = {
					new SqlParameter("@AdvertisementID", SqlDbType.Int,4),
					new SqlParameter("@Body",SqlDbType.NText),
					new SqlParameter("@ExpireDate",SqlDbType.DateTime,8)};
        // Values are set by index, so the entries above must stay in the order ID, Body,
        // ExpireDate.
        parameters[0].Value = BBS_Advertisementsinfo.AdvertisementID;
        parameters[1].Value = BBS_Advertisementsinfo.Body;
        parameters[2].Value = BBS_Advertisementsinfo.ExpireDate;
        return parameters;
        }

    /// <summary>
    /// 为实体赋值的方法 从IDataReader读取实例
    /// </summary>
    private static M_BBS_Advertisements GetInfoFromReader(SqlDataReader rdr)
    {
        M_BBS_Advertisements BBS_Advertisementsinfo = new M_BBS_Advertisements();
        BBS_Advertisementsinfo.AdvertisementID = DataConverter.CLng(rdr["AdvertisementID"].ToString());
        BBS_Advertisementsinfo.Body = rdr["Body"].ToString();
        // ExpireDate is read through its string form and passed to DataConverter.CDate, not read
        // as a DateTime directly.
        BBS_Advertisementsinfo.ExpireDate = DataConverter.CDate(rdr["ExpireDate"].ToString());
        // Closing here ends the reader inside GetSelect's using block, which disposes it again
        // once this method returns.
        rdr.Close();
        rdr.Dispose();
        return BBS_Advertisementsinfo;
    }

    /// <summary>
    /// 为实体赋值的方法  从DataTable读取实例
    /// </summary>
    private static M_BBS_Advertisements GetInfoFromDataTable(DataTable Rowsinfo)
    {
        M_BBS_Advertisements BBS_Advertisementsinfo = new M_BBS_Advertisements();
        // Only row 0 is mapped, and an empty table gives a model with default values.
        if (Rowsinfo.Rows.Count > 0)
        {
            BBS_Advertisementsinfo.AdvertisementID = DataConverter.CLng(Rowsinfo.Rows[0]["AdvertisementID"].ToString());
            BBS_Advertisementsinfo.Body = Rowsinfo.Rows[0]["Body"].ToString();
            BBS_Advertisementsinfo.ExpireDate = DataConverter.CDate(Rowsinfo.Rows[0]["ExpireDate"].ToString());
        }
        return BBS_Advertisementsinfo;
    }
    #endregion

	}
}
