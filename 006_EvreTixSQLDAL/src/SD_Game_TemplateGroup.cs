/*
 * Handles rows of ZL_Game_TemplateGroup, each made of an ID and a Name, through PlugHelper. Every
 * operation is an explicit implementation of ID_Game_TemplateGroup, so it can only be called
 * through a reference of that interface type. Add and update share GetParameter, which always
 * binds both @ID and @Name, while the INSERT text uses only @Name. Reads map a row with
 * GetTemplateGroup, which closes the reader it is given.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_Game_TemplateGroup : EvreTix.IDAL.ID_Game_TemplateGroup
    {
        #region GetParameter&GetTemplateGroup NotPublicColumn
        private SqlParameter[] GetParameter(EvreTix.Model.M_Game_TemplateGroup TemplateGroup)
        {
            SqlParameter[] para ={
                           new SqlParameter("@ID",SqlDbType.Int,4),
                           new SqlParameter("@Name",SqlDbType.NVarChar,255)
                           };
            para[0].Value = TemplateGroup.ID;
            para[1].Value = TemplateGroup.Name;
            return para;
        }

        private EvreTix.Model.M_Game_TemplateGroup GetTemplateGroup(SqlDataReader reader)
        {
            EvreTix.Model.M_Game_TemplateGroup modelGameSys = new EvreTix.Model.M_Game_TemplateGroup();
            // The ID column value is passed to CLng as an object, without first going through
            // ToString.
            modelGameSys.ID = DataConverter.CLng(reader["ID"]);
            modelGameSys.Name = reader["Name"].ToString();
            // The caller's using block still wraps this reader, so closing it here must come after
            // the single Read.
            reader.Close();
            reader.Dispose();
            return modelGameSys;
        }
        #endregion

        /// <summary>
        /// 添加游戏模板组
        /// </summary>
        /// <param name="templateGroup"></param>
        /// <returns></returns>
        bool EvreTix.IDAL.ID_Game_TemplateGroup.AddGameTemplateGroup(EvreTix.Model.M_Game_TemplateGroup templateGroup)
        {
            string Sql = "insert into ZL_Game_TemplateGroup (Name) values (@Name)";
            SqlParameter[] para = GetParameter(templateGroup);
            // Returns true only when at least one row was inserted.
            return PlugHelper.ExecuteNonQuery(CommandType.Text,Sql, para) > 0;
        }
        /// <summary>
        /// 更新游戏模板组
        /// </summary>
        /// <param name="templateGroup"></param>
        /// <returns></returns>
        bool EvreTix.IDAL.ID_Game_TemplateGroup.UpdateGameTemplateGroup(EvreTix.Model.M_Game_TemplateGroup templateGroup)
        {
            string Sql = "Update ZL_Game_TemplateGroup set Name=@Name where ID=@ID";
            SqlParameter[] para = GetParameter(templateGroup);
            // Returns false when no row has the given ID, because then zero rows are affected.
            return PlugHelper.ExecuteNonQuery(CommandType.Text,Sql, para) > 0;
        }
        /// <summary>
        /// 根据ID删除游戏模板组
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        bool EvreTix.IDAL.ID_Game_TemplateGroup.DelGameTemplateGroup(int ID)
        {
            // ID is an int, so its text form is appended directly to the statement. For example,
            // ID 7 gives a statement ending in "where ID=7".
            string Sql = "delete from ZL_Game_TemplateGroup where ID=" + ID;
            return PlugHelper.ExecuteSql(Sql);
        }
        /// <summary>
        /// 根据ID得到游戏模板组
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        EvreTix.Model.M_Game_TemplateGroup EvreTix.IDAL.ID_Game_TemplateGroup.GetGameTemplateGroupByID(int ID)
        {
            // The ID is appended the same way. GetTemplateGroup then reads the ID and Name columns
            // by name from the select * result.
            string Sql = "select * from ZL_Game_TemplateGroup where ID="+ID;
            using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, Sql))
            {
                if (dr.Read())
                {
                    return GetTemplateGroup(dr);
                }
                // When no row matches, the caller receives an empty model rather than null.
                return new EvreTix.Model.M_Game_TemplateGroup();
            }
        }
        /// <summary>
        /// 得到所有游戏模板组
        /// </summary>
        /// <returns></returns>
        DataTable EvreTix.IDAL.ID_Game_TemplateGroup.GetGameTemplateGroupAll()
        {
            string Sql = "select * from ZL_Game_TemplateGroup";
            return PlugHelper.ExecuteTable(CommandType.Text,Sql);
        }
        /// <summary>
        /// 根据二级模板组name得到二级模板组
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        DataTable EvreTix.IDAL.ID_Game_TemplateGroup.GetGameTemplateGroupName(string name)
        {
            string Sql = "select * from ZL_Game_TemplateGroup where Name=@Name";
            SqlParameter[] para = new SqlParameter[] { new SqlParameter("@Name", SqlDbType.NVarChar, 255) };
            // A C# null Value would leave the parameter unsupplied, so a null name is sent as
            // DBNull. Under the default ANSI_NULLS setting, Name=NULL then matches no rows.
            para[0].Value = (object)name ?? DBNull.Value;
            return PlugHelper.ExecuteTable(CommandType.Text,Sql, para);
        }

    }
}
