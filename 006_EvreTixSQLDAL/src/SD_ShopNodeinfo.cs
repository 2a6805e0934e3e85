/*
 * Calls five PR_ShopNodeinfo stored procedures through SqlHelper to list, fetch, add, update and
 * delete rows mapped to M_ShopNodeinfo. Add and update both send the full twelve-parameter set
 * from GetinfobyModel, so those procedures receive every column, including @id. Single-row reads
 * go through GetInfoFromReader, which turns bit columns into bools and int columns into numbers
 * via DataConverter. Both helpers are public, so other code can reuse them.
 */
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_ShopNodeinfo :ID_ShopNodeinfo
    {
        public SD_ShopNodeinfo()
        { 
        }
        public DataTable GetShopNodeinfo()
        {
            // The procedure decides which columns and rows come back; the DataTable is returned
            // unconverted.
            string cmdText = "PR_ShopNodeinfo_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, cmdText, null);
        }
        public M_ShopNodeinfo GetShopNodebyid(int id)
        {
            string cmdText = "PR_ShopNodeinfo_GetById";
	// @id is the only argument passed to the lookup procedure.
	SqlParameter[] parameters =
	{
	new SqlParameter("@id", System.Data.SqlDbType.Int, 4)	};
	parameters[0].Value =id
		;
	
using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure,cmdText, parameters))
		{
	// Only the first row is converted. No row yields a default M_ShopNodeinfo rather than null.
	if (rdr.Read())
return GetInfoFromReader(rdr);
		
		else
			return new M_ShopNodeinfo();
		}
        }
	
        public bool UpdateShopNode(M_ShopNodeinfo sinfo)
        {
            string cmdText = "PR_ShopNodeinfo_Update";
            // All twelve parameters are sent, and the procedure uses @id from sinfo.ID to choose
            // the row.
            SqlParameter[] para = GetinfobyModel(sinfo);
            return SqlHelper.ExecuteProc(cmdText, para);
        }
        public bool AddshopNode(M_ShopNodeinfo sinfo)
        {
            string cmdText = "PR_ShopNodeinfo_Add";
            // Adding sends the same parameter set as updating, @id included, taken from sinfo.ID.
            SqlParameter[] para = GetinfobyModel(sinfo);
            return SqlHelper.ExecuteProc(cmdText, para);
        }
	public bool DelshopNode(int id)
        {
            string cmdText = "PR_ShopNodeinfo_Del";
	SqlParameter[] parameters =
	{
	new SqlParameter("@id", System.Data.SqlDbType.Int, 4)	};
	parameters[0].Value =id
		;

            // Only @id is sent; the delete procedure decides what is removed for that id.
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }
        public M_ShopNodeinfo GetInfoFromReader(SqlDataReader rdr)
        {
            M_ShopNodeinfo model = new M_ShopNodeinfo();
            // The lowercase column id fills ID. The bit columns come through the reader as "True"
            // or "False" strings, which DataConverter.CBool parses.
            model.ID= DataConverter.CLng(rdr["id"].ToString());
            model.Nodeid = DataConverter.CLng(rdr["Nodeid"].ToString());
            model.NodeName= rdr["NodeName"].ToString();
            model.Incorporation = DataConverter.CBool(rdr["Incorporation"].ToString());
            model.Auction = DataConverter.CBool(rdr["Auction"].ToString());
            model.Warehouse = DataConverter.CBool(rdr["Warehouse"].ToString());
            model.Comment = DataConverter.CBool(rdr["Comment"].ToString());
            model.PageNum = DataConverter.CLng(rdr["PageNum"].ToString());
            model.ShowType = DataConverter.CLng(rdr["ShowType"].ToString());
            model.Anonymity = DataConverter.CBool(rdr["Anonymity"].ToString());
            model.Pointcard = DataConverter.CBool(rdr["Pointcard"].ToString());
            model.Dummymoney = DataConverter.CBool(rdr["Dummymoney"].ToString());
            // The reader is closed here, inside the caller's using block, so it cannot be read
            // after this returns.
            rdr.Close();
            rdr.Dispose();
            return model;
        }
        public SqlParameter[] GetinfobyModel(M_ShopNodeinfo info)
        {
            // The Int and Bit parameters carry no size because they are fixed-width. Only NodeName
            // has a size, 255, so longer names are cut to 255 characters on send.
            SqlParameter[] parameters =
              {
	new SqlParameter("@id",SqlDbType.Int)		 ,		
	new SqlParameter("@Nodeid",SqlDbType.Int)		 ,		
	new SqlParameter("@NodeName",SqlDbType.NVarChar,255)		 ,		
	new SqlParameter("@Incorporation",SqlDbType.Bit)		 ,		
	new SqlParameter("@Auction",SqlDbType.Bit)		 ,		
	new SqlParameter("@Warehouse",SqlDbType.Bit)		 ,		
	new SqlParameter("@Comment",SqlDbType.Bit)		 ,		
	new SqlParameter("@PageNum",SqlDbType.Int)		 ,		
	new SqlParameter("@ShowType",SqlDbType.Int)		 ,		
	new SqlParameter("@Anonymity",SqlDbType.Bit)		 ,		
	new SqlParameter("@Pointcard",SqlDbType.Bit)		 ,		
	new SqlParameter("@Dummymoney",SqlDbType.Bit)				};

	// Each index matches the array position above. A new column needs both a new entry there and a
	// Value line here at the same index.
	parameters[0].Value = info.ID;
	parameters[1].Value = info.Nodeid;
	parameters[2].Value = info.NodeName;
	parameters[3].Value = info.Incorporation;
	parameters[4].Value = info.Auction;
	parameters[5].Value = info.Warehouse;
	parameters[6].Value = info.Comment;
	parameters[7].Value = info.PageNum;
	parameters[8].Value = info.ShowType;
	parameters[9].Value = info.Anonymity;
	parameters[10].Value = info.Pointcard;
	parameters[11].Value = info.Dummymoney;

            return parameters;
        }
    }
}
