/*
 * Maps rows of ZL_Bid to and from M_Bid using parameterised SQL sent through SqlHelper; each row
 * has four float columns and an identity id. Every insert and update gets its parameters from
 * GetParameters, which always builds the same five. Single-row reads go through GetInfoFromReader,
 * which parses each column from its string form. GetInsertOrUpdate treats the table as one
 * settings row: it reads all rows first, then either inserts a row or updates the first one
 * returned.
 */
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Bid : ID_Bid
    {
        public SD_Bid()
        {
        }
        public int GetInsert(M_Bid bid)
        {
            // The INSERT and the trailing SELECT @@IDENTITY run as one batch, so the scalar
            // returned is the identity just generated in this session. It arrives as a decimal,
            // which is why it is converted to Int32.
            string sql = "INSERT INTO [dbo].[ZL_Bid] ([Participation],[Compliance],[Successful],[Website]) VALUES (@Participation,@Compliance,@Successful,@Website);select @@IDENTITY";
            // GetParameters also supplies @id, but this INSERT text never references it, so the
            // model's id has no effect on the new row.
            SqlParameter[] param = GetParameters(bid);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }
        public void GetInsertOrUpdate(M_Bid bid)
        {
            string sql = "SELECT [id],[Participation],[Compliance],[Successful],[Website] FROM [dbo].[ZL_Bid]";
            // The whole table is loaded only to learn whether any row exists and, if one does, the
            // first row's id.
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, null);
            if (dt.Rows.Count == 0)
            {
                sql = "INSERT INTO [dbo].[ZL_Bid] ([Participation],[Compliance],[Successful],[Website]) VALUES (@Participation,@Compliance,@Successful,@Website);select @@IDENTITY";
                SqlParameter[] p = GetParameters(bid);
                SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, p));
            }
            else
            {
                // This overwrites bid.id on the caller's own object. For example, if the first row
                // has id 7, the UPDATE below targets id 7 whatever id the caller passed. Only
                // Rows[0] is touched, and without ORDER BY the server decides which row that is.
                bid.id = DataConverter.CLng(dt.Rows[0]["id"]);
                sql = "UPDATE [dbo].[ZL_Bid] SET [Participation] = @Participation,[Compliance] = @Compliance,[Successful] = @Successful,[Website] = @Website WHERE [id] = @id";
                SqlParameter[] p = GetParameters(bid);
                SqlHelper.ExecuteSql(sql, p);
            }
        }
        public bool GetUpdate(M_Bid bid)
        {
            // The row is matched on bid.id, so an id with no matching row changes nothing. The
            // bool comes straight from SqlHelper.ExecuteSql.
            string strSql = "UPDATE [dbo].[ZL_Bid] SET [Participation] = @Participation,[Compliance] = @Compliance,[Successful] = @Successful,[Website] = @Website WHERE [id] = @id";
            SqlParameter[] param = GetParameters(bid);
            return SqlHelper.ExecuteSql(strSql, param);
        }
        public bool DeleteByGroupID(int id)
        {

            // Matches on the id column only, so at most the rows with that exact id are removed.
            string strSql = "DELETE FROM [dbo].[ZL_Bid] WHERE [id] = @id";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4)			};
            param[0].Value = id;
            return SqlHelper.ExecuteSql(strSql, param);

        }
        public M_Bid GetSelect(int id)
        {
            string strSql = "SELECT [id],[Participation],[Compliance],[Successful],[Website] FROM [dbo].[ZL_Bid] WHERE [id] = @id";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4)			};
            param[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                // At most one row is read. An unknown id returns a fresh default M_Bid rather than
                // null, so absence shows only as default field values.
                if (rdr.Read())
                {
                    return (GetInfoFromReader(rdr));
                }
                else
                {
                    return new M_Bid();
                }
            }
        }
        public DataTable Select_All()
        {
            string strSql = "SELECT [id],[Participation],[Compliance],[Successful],[Website] FROM [dbo].[ZL_Bid]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        private static SqlParameter[] GetParameters(M_Bid Bidinfo)
        {
            // Positions in this array are fixed, because the Value lines below index into it.
            // Adding a column means adding an entry here and a matching index assignment. The
            // Float parameters carry the model's double values.
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@Participation", SqlDbType.Float),
					new SqlParameter("@Compliance", SqlDbType.Float),
					new SqlParameter("@Successful", SqlDbType.Float),
					new SqlParameter("@Website", SqlDbType.Float)			};
            param[0].Value = Bidinfo.id;
            param[1].Value = Bidinfo.Participation;
            param[2].Value = Bidinfo.Compliance;
            param[3].Value = Bidinfo.Successful;
            param[4].Value = Bidinfo.Website;
            return param;
        }
        private static M_Bid GetInfoFromReader(SqlDataReader rdr)
        {
            M_Bid model = new M_Bid();
            // Each column is turned into a string and parsed by DataConverter instead of being
            // cast. The model value therefore follows DataConverter's parsing, not the column's
            // SQL type.
            model.id = DataConverter.CLng(rdr["id"].ToString());
            model.Participation = DataConverter.CDouble(rdr["Participation"].ToString());
            model.Compliance = DataConverter.CDouble(rdr["Compliance"].ToString());
            model.Successful = DataConverter.CDouble(rdr["Successful"].ToString());
            model.Website = DataConverter.CDouble(rdr["Website"].ToString());
            // The reader is closed and disposed here, inside the caller's using block, so it
            // cannot be read after this call. The using block then disposes it again.
            rdr.Close();
            rdr.Dispose();
            return model;
        }
        private static M_Bid GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Bid model = new M_Bid();
            // An empty table leaves every field at its default; only the first row is ever read.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                model.Participation = DataConverter.CDouble(Rowsinfo.Rows[0]["Participation"].ToString());
                model.Compliance = DataConverter.CDouble(Rowsinfo.Rows[0]["Compliance"].ToString());
                model.Successful = DataConverter.CDouble(Rowsinfo.Rows[0]["Successful"].ToString());
                model.Website = DataConverter.CDouble(Rowsinfo.Rows[0]["Website"].ToString());
            }
            return model;
        }
    }
}
