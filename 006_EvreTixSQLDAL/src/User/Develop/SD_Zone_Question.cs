/*
 * Writes ZL_Zone_question rows with inline parameterized SQL text instead of stored procedures.
 * Add and Update both take their arguments from GetParameter, so each statement gets the same
 * eight parameters, and each returns an int that its own batch selects back.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.User.Develop;
using EvreTix.IDAL.User.Develop;

namespace EvreTix.SQLDAL.User.Develop
{
    public class SD_Zone_Question:ID_Zone_Question
    {
        public int Add(M_Zone_Question mzq)
        {
            // SELECT @@IDENTITY runs in the same batch as the insert, so ExecuteScalar returns the
            // last identity value generated in that session; @FormsId is sent but not referenced
            // by this statement.
            string sql = @" insert into ZL_Zone_question (FormsTitle,FormsExplain,TextTips,Email,FormsSet,Permissions,FormContent) values (@FormsTitle,@FormsExplain,@TextTips,@Email,@FormsSet,@Permissions,@FormContent)SELECT @@IDENTITY";
            SqlParameter[] sp = GetParameter(mzq);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,sql,sp));

        }
        public int Update(M_Zone_Question mzq)
        {
            // SELECT @@ROWCOUNT returns how many rows the update changed, so a FormsId that
            // matches no row gives 0.
            string sql = @" update  ZL_Zone_question set FormsTitle=@FormsTitle,FormsExplain=@FormsExplain,TextTips=@TextTips,Email=@Email,FormsSet=@FormsSet,Permissions=@Permissions,FormContent=@FormContent where FormsId = @FormsId;SELECT @@ROWCOUNT";
            SqlParameter[] sp = GetParameter(mzq);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, sp));
        }

        public SqlParameter[] GetParameter(M_Zone_Question mzq)
        {
            // Eight parameters in fixed order with FormsId at index 0; the assignments below
            // depend on these positions. FormsSet is limited to 20 characters, the other text
            // fields to 255.
            SqlParameter[] spinfo ={
                                    new SqlParameter("@FormsId",SqlDbType.Int,4),
                                    new SqlParameter("@FormsTitle",SqlDbType.NVarChar,255),
                                    new SqlParameter("@FormsExplain",SqlDbType.NVarChar,255),
                                    new SqlParameter("@TextTips",SqlDbType.NVarChar,255),
                                    new SqlParameter("@Email",SqlDbType.NVarChar,255),
                                    new SqlParameter("@FormsSet",SqlDbType.NVarChar,20),                                   
                                    new SqlParameter("@Permissions",SqlDbType.NVarChar,255),
                                    new SqlParameter("@FormContent",SqlDbType.NVarChar,255)
            };
            spinfo[0].Value = mzq.FormsId; spinfo[1].Value = mzq.FormsTitle; spinfo[2].Value = mzq.FormsExplain; spinfo[3].Value = mzq.TextTips; spinfo[4].Value = mzq.Email; spinfo[5].Value = mzq.FormsSet; spinfo[6].Value = mzq.Permissions; spinfo[7].Value = mzq.FormContent;
            return spinfo;
        }
    }
}
