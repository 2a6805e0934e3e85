/*
 * Reads advertisement-type rows from the ZL_BBS_AdvType table through PlugHelper. It returns
 * either the whole table as a DataTable or one row as an M_BBS_AdvType model. Single-row reads use
 * a SqlDataReader that GetInfoFromReader maps column by column and then closes. GetParameters maps
 * the same three columns (AdvTypeID, AdvTypeName, AdvTypeIntro) to SQL parameters, and
 * GetInfoFromDataTable maps them from the first row of a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:BBS_AdvType
    /// </summary>
    public class SD_BBS_AdvType : ID_BBS_AdvType
    { 
        #region  BasicMethod
        /// <summary>
        /// 获取广告类型
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT * FROM ZL_BBS_AdvType";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
    /// <summary>
    /// 根据ID获得广告类型
    /// </summary>
    public M_BBS_AdvType GetByID(int typeID)
    {
        
        // The ID goes in as an Int parameter, not as part of the text, so the query text is the
        // same for every call.
        string strSql = " SELECT * FROM ZL_BBS_AdvType WHERE AdvTypeID=@typeID";
        SqlParameter [] parameters = { 
					new SqlParameter("@typeID", SqlDbType.Int,4)};
        parameters[0].Value = typeID;

        using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
        {
            // Only the first matching row is read. When no row matches, callers get a new empty
            // model instead of null.
            if (dr.Read())
            {
                return GetInfoFromReader(dr);
            }
            else
                return new M_BBS_AdvType();
        }
    }
	#endregion
		
    #region  GetParamet ChangeModel
    /// <summary>
    /// 按照表结构列出参数名称及类型并赋值
    /// </summary>
    private static SqlParameter[] GetParameters(M_BBS_AdvType BBS_AdvType)
    {
        SqlParameter[] parameters = {
					new SqlParameter("@AdvTypeID", SqlDbType.Int,4),
					new SqlParameter("@AdvTypeName",SqlDbType.NText),
					new SqlParameter("@AdvTypeIntro",SqlDbType.NText)};
        parameters[0].Value = BBS_AdvType.AdvTypeID;
        parameters[1].Value = BBS_AdvType.AdvTypeName;
        parameters[2].Value = BBS_AdvType.AdvTypeIntro;
        return parameters;
        }

    /// <summary>
    /// 为实体赋值的方法 从IDataReader读取实例
    /// </summary>
    private static M_BBS_AdvType GetInfoFromReader(SqlDataReader rdr)
    {
        M_BBS_AdvType BBS_AdvType = new M_BBS_AdvType();
        BBS_AdvType.AdvTypeID = DataConverter.CLng(rdr["AdvTypeID"].ToString());
        BBS_AdvType.AdvTypeName = rdr["AdvTypeName"].ToString();
        BBS_AdvType.AdvTypeIntro = rdr["AdvTypeIntro"].ToString();
        // The reader is closed here, inside GetByID's using block, which then disposes it again,
        // so no further rows can be read after mapping.
        rdr.Close();
        rdr.Dispose();
        return BBS_AdvType;
    }

    /// <summary>
    /// 为实体赋值的方法  从DataTable读取实例
    /// </summary>
    private static M_BBS_AdvType GetInfoFromDataTable(DataTable Rowsinfo)
    {
        M_BBS_AdvType BBS_AdvType = new M_BBS_AdvType();
        // An empty table gives a model with default field values, and when there are several rows
        // only row 0 is mapped.
        if (Rowsinfo.Rows.Count > 0)
        {
            BBS_AdvType.AdvTypeID = DataConverter.CLng(Rowsinfo.Rows[0]["AdvTypeID"].ToString());
            BBS_AdvType.AdvTypeName = Rowsinfo.Rows[0]["AdvTypeName"].ToString();
            BBS_AdvType.AdvTypeIntro = Rowsinfo.Rows[0]["AdvTypeIntro"].ToString();
        }
        return BBS_AdvType;
    }
    #endregion

    }
}
