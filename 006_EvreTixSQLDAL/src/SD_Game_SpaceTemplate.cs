/*
 * Writes ZL_Game_SpaceTemplate rows from M_Game_SpaceTemplate models through PlugHelper, exposing
 * delete, add and update only through the ID_Game_SpaceTemplate interface. Add and update bind
 * their values via GetParameters and count success as at least one affected row.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// SD_GameSpaceTemplate 的摘要说明
	/// </summary>
    public class SD_Game_SpaceTemplate : ID_Game_SpaceTemplate
    {
		public SD_Game_SpaceTemplate()
		{
		}
    
    	
		private SqlParameter[] GetParameters(M_Game_SpaceTemplate GMSpaceTemplate )
    	{
			SqlParameter[] parameters ={ 
							new SqlParameter("@STID", SqlDbType.Int),
					        new SqlParameter("@STitle", SqlDbType.NVarChar, 255),
					        new SqlParameter("@Mid", SqlDbType.Int),
					        new SqlParameter("@Sid", SqlDbType.Int),
					        new SqlParameter("@SType", SqlDbType.Int),
					        new SqlParameter("@NotUse", SqlDbType.Int),
					        new SqlParameter("@Template", SqlDbType.NText)

                               
										     };
            parameters[0].Value = GMSpaceTemplate.STID;
            parameters[1].Value =GMSpaceTemplate.STitle;
            parameters[2].Value =GMSpaceTemplate.Mid;
            parameters[3].Value =GMSpaceTemplate.Sid;
            parameters[4].Value =GMSpaceTemplate.Stype;
            parameters[5].Value =GMSpaceTemplate.NotUse;
            parameters[6].Value =GMSpaceTemplate.Template;
           
            return parameters;
    	}
    #region ID_GameSpaceTemplate 成员

    //删除个性模板

    bool ID_Game_SpaceTemplate.DeleteGameSpaceTemplateByID(int STID)
    {
        // STID is written into the SQL text as an integer. For example, 5 gives delete from
        // ZL_Game_SpaceTemplate where STID=5.
        string sql="delete from ZL_Game_SpaceTemplate where STID="+STID;
        return PlugHelper.ExecuteSql(sql);
    
        
    }

    /// <summary>
    /// The insert leaves STID out, so only the six data columns come from the model.
    /// </summary>
    bool ID_Game_SpaceTemplate.AddGameSpaceTemplate(M_Game_SpaceTemplate GameSpaceTemplate)
    {
        string sql = "insert into ZL_Game_SpaceTemplate (STitle,Mid,Sid,SType,NotUse,Template) values (@STitle,@Mid,@Sid,@SType,@NotUse,@Template)";
        SqlParameter[] parameters = GetParameters(GameSpaceTemplate);
        return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parameters) > 0;

    }

    /// <summary>
    /// Replaces all six data columns on the row matching STID. It returns false when no row
    /// matched, because ExecuteNonQuery then reports 0.
    /// </summary>
    bool ID_Game_SpaceTemplate.updateGameSpaceTemplate(M_Game_SpaceTemplate GameSpaceTemplate)
    {
        string sql = "Update ZL_Game_SpaceTemplate set STitle=@STitle,Mid=@Mid,Sid=@Sid,SType=@SType,NotUse=@NotUse,Template=@Template where  STID=@STID";
        SqlParameter[] parameters = GetParameters(GameSpaceTemplate);
        return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parameters) > 0;
    }

    #endregion
    }
}
