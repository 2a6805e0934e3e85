/*
 * Reads and writes game templates in ZL_Game_Template, each with a group, title, content, use
 * flag, thumbnail, classification and upload path. Most members implement ID_Game_Template
 * explicitly, so they can be called only through that interface type, while SelectWhere is public
 * on the class. Add and Update bind all eight parameters from GetParameter. Delete and
 * GetGameTemplateByID write the integer ID straight into the SQL text, and getTemplateReader maps
 * single rows.
 */
using System;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data.SqlClient;
using EvreTix.Common;
using System.Data;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Game_Template
    /// </summary>
    public class SD_Game_Template : ID_Game_Template
    {
        private SqlParameter[] GetParameter(M_Game_Template template)
        {
            // The ID parameter is built for both statements, but the INSERT text names no @ID, so
            // only the UPDATE uses it to pick the row.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@GroupID", SqlDbType.Int,4),
					new SqlParameter("@Title", SqlDbType.NVarChar,255),
					new SqlParameter("@Content", SqlDbType.NVarChar,2000),
					new SqlParameter("@IsUse", SqlDbType.Int,4),
					new SqlParameter("@Thumbnail", SqlDbType.NVarChar,500),
                    new SqlParameter("@Classify", SqlDbType.Int,4),
                    new SqlParameter("@Upload", SqlDbType.NVarChar,255)};
            parameters[0].Value = template.ID;
            parameters[1].Value = template.GroupID;
            parameters[2].Value = template.Title;
            parameters[3].Value = template.Content;
            parameters[4].Value = template.IsUse;
            parameters[5].Value = template.Thumbnail;
            parameters[6].Value = template.Classify;
            parameters[7].Value = template.Upload;
            return parameters;
        }
        private M_Game_Template getTemplateReader(SqlDataReader reader)
        {
            M_Game_Template model = new M_Game_Template();
            // Values go to CLng as objects, without the ToString step the other mappers use. The
            // reader's indexer throws if a named column is missing from the result.
            model.ID = DataConverter.CLng(reader["ID"]);
            model.GroupID = DataConverter.CLng(reader["GroupID"]);
            model.Title = reader["Title"].ToString();
            model.Content = reader["Content"].ToString();
            model.IsUse = DataConverter.CLng(reader["IsUse"]);
            model.Thumbnail = reader["Thumbnail"].ToString();
            model.Classify = DataConverter.CLng(reader["Classify"]);
            model.Upload = reader["Upload"].ToString();
            // The reader is closed and disposed here, so it must not be read again; the caller's
            // using block disposes it once more.
            reader.Close();
            reader.Dispose();
            return model;
        }

        bool ID_Game_Template.AddGameTemplate(M_Game_Template template)
        {
            string sql = "insert into ZL_Game_Template (GroupID,Title,Content,IsUse,Thumbnail,Classify,Upload) values (@GroupID,@Title,@Content,@IsUse,@Thumbnail,@Classify,@Upload)";
            SqlParameter[] parameters = GetParameter(template);
            // Returns true when at least one row was inserted and false when none was.
            return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parameters) > 0 ? true : false;
        }

        bool ID_Game_Template.UpdateGameTemplate(M_Game_Template template)
        {
            string sql = "update ZL_Game_Template set GroupID=@GroupID,Title=@Title,Content=@Content,IsUse=@IsUse,Thumbnail=@Thumbnail,Classify=@Classify,Upload=@Upload where ID=@ID";
            SqlParameter[] parameters = GetParameter(template);
            return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parameters) > 0 ? true : false;
        }

        bool ID_Game_Template.DelGameTemplate(int ID)
        {
            // ID is an int, so the text holds only its decimal form: ID 7 gives "delete from
            // ZL_Game_Template where ID=7".
            string sql = "delete from ZL_Game_Template where ID=" + ID;
            return PlugHelper.ExecuteSql(sql);
        }

        M_Game_Template ID_Game_Template.GetGameTemplateByID(int ID)
        {
            string sql = "select * from ZL_Game_Template where ID=" + ID;
            // select * returns every column, and getTemplateReader picks the eight it needs by
            // name. A missing row yields an empty model.
            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, sql, null))
            {
                if (sdr.Read())
                {
                    return getTemplateReader(sdr);
                }
                else
                {
                    return new M_Game_Template();
                }
            }
        }

        DataTable ID_Game_Template.GetGameTemplateAll()
        {
            string sql = "select * from ZL_Game_Template";
            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// 自定义SQL查询
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // Builds the statement from caller text in the same way as the other SelectWhere
            // methods; an empty where or order leaves that clause out.
            string sqlStr = "SELECT " + select + " FROM [dbo].[ZL_Game_Template] ";
            if (!String.IsNullOrEmpty(where))
            {
                sqlStr = sqlStr + " where " + where;
            }
            if (!String.IsNullOrEmpty(order))
            {
                sqlStr = sqlStr + " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
    }
}
