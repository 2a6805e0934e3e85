/*
 * Maps M_GM_Card objects, each a face number and a money amount, to stored procedures named
 * PR_GM_Card_*, with SqlHelper running every call. GetParameters always yields @faceno followed by
 * @money, and insert, update and InsertUpdate all send that pair. GetInsert also builds a separate
 * input/output @faceno and passes both to SqlHelper.Getprretrun. Delete_Where and Select_Where
 * pass caller-supplied text to their procedures as condition strings, so the procedures decide how
 * that text is applied. GetSelect looks a card up by face number and returns an empty model when
 * nothing matches.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_GM_Card : EvreTix.IDAL.ID_GM_Card
    {
        public SD_GM_Card() {}
        public int GetInsert(EvreTix.Model.M_GM_Card gmCard)
        {
            string Sql = "PR_GM_Card_GetInsert";
            SqlParameter[] parameters = GetParameters(gmCard);
            // @faceno goes as an input/output parameter that carries the card's face number;
            // Getprretrun leaves out the input @faceno of the parameter set.
            SqlParameter facenoID = new SqlParameter("@faceno", SqlDbType.NVarChar, 50);
            facenoID.Direction = ParameterDirection.InputOutput;
            facenoID.Value = gmCard.faceno;
            // Whatever Getprretrun returns is converted to an int by SqlHelper.ObjectToInt32 and
            // returned as the result of the insert.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(Sql, parameters, facenoID));
        }

        public bool GetUpdate(EvreTix.Model.M_GM_Card gmCard)
        {
            string Sql = "PR_GM_Card_GetUpdate";
            SqlParameter[] parameters = GetParameters(gmCard);
            return SqlHelper.ExecuteProc(Sql, parameters);
        }
        /// <summary>
        /// This sends the same two parameters as GetUpdate to a separate procedure. Whether a row
        /// is inserted or updated is decided inside PR_GM_Card_InsertUpdate.
        /// </summary>
        public bool InsertUpdate(EvreTix.Model.M_GM_Card gmCard)
        {
            string Sql = "PR_GM_Card_InsertUpdate";
            SqlParameter[] parameters = GetParameters(gmCard);
            return SqlHelper.ExecuteProc(Sql, parameters);
        }

        public bool Delete_Where(string strSQL)
        {
            string Sql = "PR_GM_Card_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500)};
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(Sql, parameters);
        }

        public M_GM_Card GetSelect(string faceno)
        {
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@faceno", SqlDbType.NVarChar, 50)};
            parameters[0].Value = faceno;
            using (SqlDataReader idr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_GM_Card_GetSelect", parameters))
            {
                if (idr.Read())
                {
                    return GetInfoFromReader(idr);
                }
                else
                {
                    return new M_GM_Card();
                }
            }
        }
        /// <summary>
        /// The three strings go to the procedure as the where, select and order-by texts, in that
        /// order. The result is the DataTable that SqlHelper builds.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string Sql = "PR_GM_Card_Select_Where";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
                                            new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
                                            new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Sql, parameters);
        }
        public DataTable Select_All()
        {
            string Sql = "PR_GM_Card_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Sql);
        }
        #region 内部函数
        static SqlParameter[] GetParameters(M_GM_Card GM_Cardinfo)
        {
            SqlParameter[] parameters ={
                                          new SqlParameter("@faceno", SqlDbType.NVarChar, 50),
                                          new SqlParameter("@money", SqlDbType.Float)};
            parameters[0].Value = GM_Cardinfo.faceno;
            parameters[1].Value = GM_Cardinfo.money;
            return parameters;
        }
        static M_GM_Card GetInfoFromReader(SqlDataReader rdr)
        {
            M_GM_Card GM_Cardinfo = new M_GM_Card();
            GM_Cardinfo.faceno = rdr["faceno"].ToString();
            GM_Cardinfo.money = DataConverter.CDouble(rdr["money"].ToString());
            // The reader is closed here, before GetSelect's using block ends. Call this only once
            // per reader, and only after Read has returned true.
            rdr.Close();
            rdr.Dispose();
            return GM_Cardinfo;
        }
        /// <summary>
        /// Only the first row is mapped. With zero rows the new model is returned with its
        /// defaults.
        /// </summary>
        static M_GM_Card GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_GM_Card GM_Cardinfo = new M_GM_Card();
            if (Rowsinfo.Rows.Count > 0)
            {
                GM_Cardinfo.faceno = Rowsinfo.Rows[0]["faceno"].ToString();
                GM_Cardinfo.money = DataConverter.CDouble(Rowsinfo.Rows[0]["money"].ToString());
            }
            return GM_Cardinfo;
        }
        #endregion
    }
}
