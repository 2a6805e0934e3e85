/*
 * Adds, deletes and lists rows of ZL_ViewHistory through SqlHelper, with GetParameter turning a
 * Model.M_ViewHistory into the named parameters for the insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL.User;
using EvreTix.Model.User;

namespace EvreTix.SQLDAL.User
{
public class SD_ViewHistory : ID_ViewHistory
{
#region 浏览记录
public SqlParameter[] GetParameter(M_ViewHistory m)
{
        SqlParameter[] sp = new SqlParameter[11];
        sp[0] = new SqlParameter("@ID", SqlDbType.Int);
        sp[0].Value = m.ID;
        sp[1] = new SqlParameter("@InfoId", SqlDbType.Int);
        sp[1].Value = m.InfoId;
        sp[2] = new SqlParameter("@type", SqlDbType.NVarChar, 50);
        sp[2].Value = m.type;
        sp[3] = new SqlParameter("@UserID", SqlDbType.Int);
        sp[3].Value = m.UserID;
	sp[4] = new SqlParameter("@addtime", SqlDbType.DateTime);
        sp[4].Value = m.addtime;
        return sp;
}


    /// <summary>
	/// 新增一条浏览记录
	/// </summary>
    public bool Add(M_ViewHistory m_VH)
	{           
        // @ID is bound but not named in this INSERT, so the model's ID has no effect on the new
        // row.
        string sql = @"INSERT INTO [ZL_ViewHistory] ([InfoId],[type],[UserID],[addtime]) VALUES (@InfoId,@type,@UserID,@addtime)";
	return SqlHelper.ExecuteSql(sql, GetParameter(m_VH));
    }
 public bool Del(int ID)
	{           
        // ID is an int, so the text joined into the statement holds only its digits and any minus
        // sign.
        string sql = "DELETE FROM [ZL_ViewHistory] WHERE [ID]=" + ID;
	return SqlHelper.ExecuteSql(sql);
    }

 public DataTable Sel()
	{           
        string sql = "SELECT * FROM [ZL_ViewHistory]";
	// Returns every row and column in no guaranteed order.
	return SqlHelper.ExecuteTable(CommandType.Text,sql);
    }
#endregion
    
}

}
