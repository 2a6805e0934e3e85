/*
 * Stores and reads user activation records (ActivationKey, UserName, Email, DateCreated) in
 * ZL_BBS_UserActivation, keyed by UserActivationID. Inserts and updates bind the model through
 * GetParameters. GetSelect maps a single row through GetInfoFromReader, and Select_All returns the
 * whole table as a DataTable. No state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.Common;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Implements ID_BBS_UserActivation. Each method builds its own SQL text and parameter array,
	/// so calls are independent and can happen in any order.
	/// </summary>
	public  class SD_BBS_UserActivation : ID_BBS_UserActivation
	{
        // 构造函数
        public SD_BBS_UserActivation()
        {  
        }

        /// <summary>
        /// ZL_BBS_UserActivation Add one record
        /// </summary>
        public int GetInsert(M_BBS_UserActivation bbsuseractivation)
        {
            // UserActivationID is left out so the table supplies it. Without an identity select,
            // the result is ObjectToInt32 applied to ExecuteSql's return value, not the new key.
            string cmdText = "INSERT INTO [dbo].[ZL_BBS_UserActivation] ([ActivationKey],[UserName],[Email],[DateCreated]) VALUES (@ActivationKey,@UserName,@Email,@DateCreated)";
            SqlParameter[] parameters = GetParameters(bbsuseractivation);
		    return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(cmdText, parameters));
        }

        /// <summary>
        /// ZL_BBS_UserActivation Update one record
        /// </summary>
        public bool GetUpdate(M_BBS_UserActivation bbsuseractivation)
        {
            // Overwrites all four data columns of the row whose UserActivationID matches the
            // model's. DateCreated is rewritten too, so the model must carry the stored value to
            // keep it unchanged.
            string cmdText = "UPDATE [dbo].[ZL_BBS_UserActivation] SET [ActivationKey] = @ActivationKey,[UserName] = @UserName,[Email] = @Email,[DateCreated] = @DateCreated WHERE [UserActivationID] = @UserActivationID";
            SqlParameter[] parameters = GetParameters(bbsuseractivation);
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_BBS_UserActivation delete one record
        /// </summary>
        public bool DeleteByGroupID(int UserActivationID)
        {
            // Removes the single row with this UserActivationID. The name aside, no grouping is
            // involved.
            string cmdText = "DELETE FROM [dbo].[ZL_BBS_UserActivation] WHERE [UserActivationID] = @UserActivationID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@UserActivationID", SqlDbType.Int, 4),};
			parameters[0].Value = UserActivationID;
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_BBS_UserActivation Select one record
        /// </summary>
        public M_BBS_UserActivation GetSelect(int UserActivationID)
        {
            string cmdText = "SELECT [ActivationKey],[UserName],[Email],[DateCreated],[UserActivationID] FROM [dbo].[ZL_BBS_UserActivation] WHERE [UserActivationID] = @UserActivationID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@UserActivationID", SqlDbType.Int, 4),};
			parameters[0].Value = UserActivationID;
			using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, cmdText, parameters))
			{
				// When no row matches, a default M_BBS_UserActivation is returned rather than
				// null.
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
                else
                {
                    return new M_BBS_UserActivation();
                }
			}
        }

        /// <summary>
        /// ZL_BBS_UserActivation Select ALL
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [ActivationKey],[UserName],[Email],[DateCreated],[UserActivationID] FROM [dbo].[ZL_BBS_UserActivation]";
            // Returns every activation row, unfiltered and unordered, with a null parameter list.
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// common relative call parameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_UserActivation BBS_UserActivationinfo)
        {
            // The string parameters are declared with sizes 50, 50 and 255, matching
            // ActivationKey, UserName and Email. The 8 on DateCreated is the DateTime byte size.
            // The assignment indexes below must follow this array's order.
            SqlParameter[] parameters = {
			new SqlParameter("@ActivationKey", SqlDbType.NVarChar,50),
			new SqlParameter("@UserName", SqlDbType.NVarChar,50),
			new SqlParameter("@Email", SqlDbType.NVarChar,255),
			new SqlParameter("@DateCreated", SqlDbType.DateTime,8),
			new SqlParameter("@UserActivationID", SqlDbType.Int,4)};
			parameters[0].Value = BBS_UserActivationinfo.ActivationKey;
			parameters[1].Value = BBS_UserActivationinfo.UserName;
			parameters[2].Value = BBS_UserActivationinfo.Email;
			parameters[3].Value = BBS_UserActivationinfo.DateCreated;
			// @UserActivationID is referenced only by the UPDATE's WHERE clause; the INSERT
			// ignores it.
			parameters[4].Value = BBS_UserActivationinfo.UserActivationID;
			return parameters; 
        }

        /// <summary>
        /// String columns use ToString directly, so a NULL ActivationKey, UserName or Email becomes
        /// the empty string. DateCreated and the ID go through DataConverter from their string
        /// form. The reader is closed here, so call this only after a successful Read.
        /// </summary>
        private static M_BBS_UserActivation GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_UserActivation  BBS_UserActivationinfo = new M_BBS_UserActivation();
            BBS_UserActivationinfo.ActivationKey = rdr["ActivationKey"].ToString();
            BBS_UserActivationinfo.UserName = rdr["UserName"].ToString();
            BBS_UserActivationinfo.Email = rdr["Email"].ToString();
            BBS_UserActivationinfo.DateCreated = DataConverter.CDate(rdr["DateCreated"].ToString());
            BBS_UserActivationinfo.UserActivationID = DataConverter.CLng(rdr["UserActivationID"].ToString());
            rdr.Close();
            rdr.Dispose();
            return BBS_UserActivationinfo;
        }

        /// <summary>
        /// Maps only the first row of the table. An empty table returns a model with default
        /// values.
        /// </summary>
        private static M_BBS_UserActivation GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_UserActivation BBS_UserActivationinfo = new M_BBS_UserActivation();
            if (Rowsinfo.Rows.Count > 0)
            {
	            BBS_UserActivationinfo.ActivationKey = Rowsinfo.Rows[0]["ActivationKey"].ToString();
	            BBS_UserActivationinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
	            BBS_UserActivationinfo.Email = Rowsinfo.Rows[0]["Email"].ToString();
	            BBS_UserActivationinfo.DateCreated = DataConverter.CDate(Rowsinfo.Rows[0]["DateCreated"].ToString());
	            BBS_UserActivationinfo.UserActivationID = DataConverter.CLng(Rowsinfo.Rows[0]["UserActivationID"].ToString());
            }
            return BBS_UserActivationinfo;
        }

        #region extended code

        #endregion
    }
}
