/*
 * Stores game content rows in ZL_Game_Content with inline SQL text run through
 * PlugHelper.ExecuteSql, and each write returns that call's bool. Add and update build their own
 * parameter lists field by field instead of calling GetParameters, and only update binds Cid,
 * which selects the row to change. GetParameters and GetInfoFromReader map between M_Game_Content
 * and the same fifteen columns in the same order. The interface methods are implemented
 * explicitly, so callers reach them only through an ID_Game_Content reference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
   /// <summary>
   /// Holds no fields; every call is independent of the others.
   /// </summary>
   public class SD_Game_Content:ID_Game_Content
    {
        #region 参数解析
        /// <summary>
        /// Builds one parameter per model field, Cid first, in the column order the reader uses
        /// below; the NVarChar entries have no size, so SqlClient sizes each from its value.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Content content)
        {
            SqlParameter[] Param ={ 
                                  new SqlParameter("@Cid",SqlDbType.Int), 
                                  new SqlParameter("@Gid",SqlDbType.Int), 
                                  new SqlParameter("@Sid" ,SqlDbType.Int), 
                                  new SqlParameter("@ATitle",SqlDbType.NVarChar), 
                                  new SqlParameter("@AContent" ,SqlDbType.Text), 
                                  new SqlParameter("@Aaddtime" ,SqlDbType.DateTime), 
                                  new SqlParameter("@Aadduser" ,SqlDbType.NVarChar), 
                                  new SqlParameter("@Aisdel",SqlDbType.Int), 
                                  new SqlParameter("@Aisgood" ,SqlDbType.Int), 
                                  new SqlParameter("@Atitlecolor" ,SqlDbType.NVarChar), 
                                  new SqlParameter("@Atitleico",SqlDbType.NVarChar), 
                                  new SqlParameter("@Aclass" ,SqlDbType.Int), 
                                  new SqlParameter("@Atype" ,SqlDbType.Int), 
                                  new SqlParameter("@Weather" ,SqlDbType.Int), 
                                  new SqlParameter("@Mood" ,SqlDbType.Int)
                                       };
       
            // Positions 0 to 14 match the array above one for one; reordering either list would
            // send values under the wrong names.
            Param[0].Value = content.Cid;
            Param[1].Value = content.Gid;
            Param[2].Value = content.Sid;
            Param[3].Value = content.ATitle;
            Param[4].Value = content.AContent;
            Param[5].Value = content.Aaddtime;
            Param[6].Value = content.Aadduser;
            Param[7].Value = content.Aisdel;
            Param[8].Value = content.Aisgood;
            Param[9].Value = content.Atitlecolor;
            Param[10].Value = content.Atitleico;
            Param[11].Value = content.Aclass;
            Param[12].Value = content.Atype;
            Param[13].Value = content.Weather;
            Param[14].Value = content.Mood;
            return Param;
        }
        private static M_Game_Content GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Content content = new M_Game_Content();
            // Integer columns go through DataConverter.CLng and Aaddtime through
            // DataConverter.CDate, both given the raw column object rather than its text.
            content.Cid = DataConverter.CLng(rdr["Cid"]);
            content.Gid = DataConverter.CLng(rdr["Gid"]);
            content.Sid = DataConverter.CLng(rdr["Sid"]);
            // Text columns use ToString, so a DBNull column comes back as an empty string.
            content.ATitle = rdr["ATitle"].ToString();
            content.AContent = rdr["AContent"].ToString();
            content.Aaddtime = DataConverter.CDate(rdr["Aaddtime"]);
            content.Aadduser = rdr["Aadduser"].ToString();
            content.Aisdel = DataConverter.CLng(rdr["Aisdel"]);
            content.Aisgood = DataConverter.CLng(rdr["Aisgood"]);
            content.Atitlecolor = rdr["Atitlecolor"].ToString();
            content.Atitleico = rdr["Atitleico"].ToString();
            content.Aclass = DataConverter.CLng(rdr["Aclass"]);
            content.Atype = DataConverter.CLng(rdr["Atype"]);
            content.Weather = DataConverter.CLng(rdr["Weather"]);
            content.Mood = DataConverter.CLng(rdr["Mood"]);
            
            
           
       
            // The reader is closed before returning, so only the row it currently sits on is
            // mapped.
            rdr.Close();
            rdr.Dispose();
            return content;
        }
        #endregion
        #region 接口实现
        #region 添加
        /// <summary>
        /// Explicit interface implementation, reachable only through an ID_Game_Content reference
        /// and not through SD_Game_Content itself.
        /// </summary>
        bool ID_Game_Content.AddGameContent(M_Game_Content content)
        {
            // Cid is absent from both the column and value lists, so this statement never sets it,
            // and the method reports only a bool, not the new row's Cid.
            string strSql = "insert into ZL_Game_Content(Gid,Sid,ATitle,AContent,Aaddtime,Aadduser,Aisdel,Aisgood,Atitlecolor,Atitleico,Aclass,Atype,Weather,Mood)"
                                   + "values(@Gid,@Sid,@ATitle,@AContent,@Aaddtime,@Aadduser,@Aisdel,@Aisgood,@Atitlecolor,@Atitleico,@Aclass,@Atype,@Weather,@Mood)";
            // The variable names do not track the value types; what ties each parameter to the SQL
            // is its name string, which must equal its @ placeholder exactly.
            SqlParameter str = new SqlParameter("@Gid", SqlDbType.Int);
            str.Value = content.Gid;
            SqlParameter size = new SqlParameter("@Sid", SqlDbType.Int);
            size.Value = content.Sid;
            SqlParameter str1 = new SqlParameter("@ATitle", SqlDbType.NVarChar);
            str1.Value = content.ATitle;
            // AContent is bound as the Text type, as in GetParameters, so long bodies are not held
            // to an NVarChar size.
            SqlParameter content1 = new SqlParameter("@AContent", SqlDbType.Text);
            content1.Value = content.AContent;
            SqlParameter size1 = new SqlParameter("@Aaddtime", SqlDbType.DateTime);
            size1.Value = content.Aaddtime;
            SqlParameter str2 = new SqlParameter("@Aadduser", SqlDbType.NVarChar);
            str2.Value = content.Aadduser;
            SqlParameter size2 = new SqlParameter("@Aisdel", SqlDbType.Int);
            size2.Value = content.Aisdel;
            SqlParameter size3 = new SqlParameter("@Aisgood", SqlDbType.Int);
            size3.Value = content.Aisgood;
            SqlParameter str3 = new SqlParameter("@Atitlecolor", SqlDbType.NVarChar);
            str3.Value = content.Atitlecolor;
            SqlParameter str4 = new SqlParameter("@Atitleico", SqlDbType.NVarChar);
            str4.Value = content.Atitleico;
            SqlParameter size4 = new SqlParameter("@Aclass", SqlDbType.Int);
            size4.Value = content.Aclass;
            SqlParameter size5 = new SqlParameter("@Atype", SqlDbType.Int);
            size5.Value = content.Atype;
            SqlParameter size6 = new SqlParameter("@Weather", SqlDbType.Int);
            size6.Value = content.Weather;
            SqlParameter size7 = new SqlParameter("@Mood", SqlDbType.Int);
            size7.Value = content.Mood;

            // For plain SQL text parameters are matched by name, so array order does not matter,
            // but all fourteen placeholders must have a parameter or SQL Server rejects the
            // statement.
            SqlParameter[] parameters = {str,size,str1,content1,size1,str2,size2,size3,str3,str4,size4,size5,size6,size7};
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        #endregion

        #region 删除
        bool ID_Game_Content.delGameContent(int id)
        {
            // Removes the row whose Cid equals id; an id with no matching row still runs the
            // statement, and the bool returned then depends on PlugHelper.ExecuteSql.
            string strSql = "Delete from ZL_Game_Content where Cid=@ID";
            SqlParameter str = new SqlParameter("@ID", SqlDbType.Int, 4);
            str.Value = id;
            SqlParameter[] parameters = { str };
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        #endregion

        #region 修改
        bool ID_Game_Content.UpdaGameContent(M_Game_Content content)
        {
            // Every column except Cid is overwritten from the model, so fields left at their
            // defaults in content replace the stored values.
            string strSql = "update ZL_Game_Content set Gid=@Gid,Sid=@Sid,ATitle=@ATitle,AContent=@AContent,Aaddtime=@Aaddtime,Aadduser=@Aadduser,Aisdel=@Aisdel,Aisgood=@Aisgood,"
                                  + "Atitlecolor=@Atitlecolor,Atitleico=@Atitleico,Aclass=@Aclass,Atype=@Atype,Weather=@Weather,Mood=@Mood where Cid=@Cid";
            SqlParameter str = new SqlParameter("@Gid", SqlDbType.Int);
            str.Value = content.Gid;
            SqlParameter size = new SqlParameter("@Sid", SqlDbType.Int);
            size.Value = content.Sid;
            SqlParameter str1 = new SqlParameter("@ATitle", SqlDbType.NVarChar);
            str1.Value = content.ATitle;
            SqlParameter content1 = new SqlParameter("@AContent", SqlDbType.Text);
            content1.Value = content.AContent;
            SqlParameter size1 = new SqlParameter("@Aaddtime", SqlDbType.DateTime);
            size1.Value = content.Aaddtime;
            SqlParameter str2 = new SqlParameter("@Aadduser", SqlDbType.NVarChar);
            str2.Value = content.Aadduser;
            SqlParameter size2 = new SqlParameter("@Aisdel", SqlDbType.Int);
            size2.Value = content.Aisdel;
            SqlParameter size3 = new SqlParameter("@Aisgood", SqlDbType.Int);
            size3.Value = content.Aisgood;
            SqlParameter str3 = new SqlParameter("@Atitlecolor", SqlDbType.NVarChar);
            str3.Value = content.Atitlecolor;
            SqlParameter str4 = new SqlParameter("@Atitleico", SqlDbType.NVarChar);
            str4.Value = content.Atitleico;
            SqlParameter size4 = new SqlParameter("@Aclass", SqlDbType.Int);
            size4.Value = content.Aclass;
            SqlParameter size5 = new SqlParameter("@Atype", SqlDbType.Int);
            size5.Value = content.Atype;
            SqlParameter size6 = new SqlParameter("@Weather", SqlDbType.Int);
            size6.Value = content.Weather;
            SqlParameter size7 = new SqlParameter("@Mood", SqlDbType.Int);
            size7.Value = content.Mood;
            // Cid is bound last and used only in the WHERE clause to pick the row to change.
            SqlParameter size8 = new SqlParameter("@Cid", SqlDbType.Int);
            size8.Value = content.Cid;

            SqlParameter[] parameters = {str,size,str1,content1,size1,str2,size2,size3,str3,str4,size4,size5,size6,size7,size8};
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        #endregion
        #endregion
    }
}
