/*
 * Maps rows of ZL_PageReg. The class holds ID and UserID, and its static helpers supply column and
 * parameter text for building SQL, bind a model into parameters and read one back from a data
 * reader. An insert pairs GetFields with GetParas, and an update uses GetFieldAndPara; both then
 * take GetParameters for their values.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.Model.Page
{
    /// <summary>
    /// 用户页面注册信息
    /// </summary>
    [Serializable]
    public class M_PageReg
    {
        public const string TbName = "ZL_PageReg";

        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }

        /// <summary>
        /// 插入的字段 (ID 为标识列)
        /// </summary>
        public static string GetFields()
        {
            return "[UserID]";
        }

        public static string GetParas()
        {
            return "@UserID";
        }

        public static string GetFieldAndPara()
        {
            return "[UserID]=@UserID";
        }

        public static SqlParameter[] GetParameters(M_PageReg model)
        {
            // The order is fixed: index 0 is @ID and index 1 is @UserID. An insert built from
            // GetFields and GetParas sends @ID but never references it.
            SqlParameter[] sp = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int),
                new SqlParameter("@UserID", SqlDbType.Int) };
            sp[0].Value = model.ID;
            sp[1].Value = model.UserID;
            return sp;
        }

        public static M_PageReg GetModelFromReader(SqlDataReader rdr)
        {
            M_PageReg model = new M_PageReg();
            // Convert.ToInt32 throws InvalidCastException when the column is DBNull, and the
            // reader throws if the column is missing from the result set.
            model.ID = Convert.ToInt32(rdr["ID"]);
            model.UserID = Convert.ToInt32(rdr["UserID"]);
            return model;
        }
    }
}
