/*
 * Stores and reads component placement records in ZL_ComponentPlatform, and looks up class titles
 * in zl_ComponentClass, all through SqlHelper with typed SqlParameters. AddBasic takes its
 * parameter array from getAddBasic and returns the new identity. The list reads hand their
 * SqlDataReader to GetCutModules, which skips DBNull columns and closes the reader. SelectAllByCID
 * hands its reader to getCutModule, which reads at most one row and then closes and disposes the
 * reader. The list methods return null, not an empty list, when nothing matches or an exception is
 * caught.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.IDAL.Component;
using EvreTix.Model;
using EvreTix.Model.Component;

namespace EvreTix.SQLDAL.Component
{
    public class SD_CutModule : ID_CutModule
    {
        public int AddBasic(M_CutModule mcutmodule)
        {
            // The batch runs the insert and then selects @@identity, so ExecuteScalar's first
            // value is the identity just generated on this connection. @@identity is a numeric
            // value, which Convert.ToInt32 turns into the int result.
            string text = "insert into [dbo].[ZL_ComponentPlatform] ([ComTitle],[ComUid],[ComClassID],[ComType],[ComDateTitle],[ComImg],[ComUrl],[PositionTop],[PositionLeft],[PositionWidth],[PositionHeight]) values(@ComTitle,@ComUid,@ComClassID,@ComType,@ComDateTitle,@ComImg,@ComUrl,@PositionTop,@PositionLeft,@PositionWidth,@PositionHeight);select @@identity";
            // Only eleven columns are bound. ComKeys and ComNote, which GetCutModules reads back,
            // get no value from this insert.
            SqlParameter[] addBasic = this.getAddBasic(mcutmodule);
            return Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, text, addBasic));
        }

        /// <summary>
        /// Returns every row whose ComID equals id, or null when no row matches. Any exception is
        /// caught, its message is written to the console and null is returned as well, so callers
        /// must test for null rather than for an empty list.
        /// </summary>
        public System.Collections.Generic.IList<M_CutModule> SelectAllByID(int id)
        {
            System.Collections.Generic.List<M_CutModule> result = null;
            try
            {
                string cmdText = "select * from ZL_ComponentPlatform where ComID=@ComID";
                SqlParameter sqlParameter = new SqlParameter("@ComID", SqlDbType.Int, 4);
                sqlParameter.Value = id;

                SqlDataReader sqlDataReader = SqlHelper.ExecuteReader(CommandType.Text, cmdText, new SqlParameter[]
				{
					sqlParameter
				});
                // GetCutModules closes the reader before returning, so the Close below does
                // nothing further and Dispose then releases it.
                System.Collections.Generic.List<M_CutModule> cutModules = this.GetCutModules(sqlDataReader);
                // An empty list becomes null here. For example, an id with no row gives Count 0,
                // so result stays null.
                if (cutModules.Count > 0)
                {
                    result = cutModules;
                }
                sqlDataReader.Close();
                sqlDataReader.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Runs the same query as SelectAllByID but returns one model. When no row matches,
        /// getCutModule returns a fresh M_CutModule with default fields, never null.
        /// </summary>
        public M_CutModule SelectAllByCID(int id)
        {
            string cmdText = "select * from ZL_ComponentPlatform where ComID=@ComID";
            SqlParameter sqlParameter = new SqlParameter("@ComID", SqlDbType.Int, 4);
            sqlParameter.Value = id;

            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, cmdText, new SqlParameter[]
			{
				sqlParameter
			});
            return this.getCutModule(reader);
        }

        /// <summary>
        /// Returns SqlHelper's scalar object without conversion, so the caller decides how to treat
        /// a missing class or an empty title.
        /// </summary>
        public object SelectClassTitle(int classid)
        {
            string cmdText = "select ClassTitle from zl_ComponentClass where ClassID=@ClassID";
            SqlParameter sqlParameter = new SqlParameter("@ClassID", SqlDbType.Int, 4);
            sqlParameter.Value = classid;

            return SqlHelper.ExecuteScalar(CommandType.Text, cmdText, new SqlParameter[]
			{
				sqlParameter
			});
        }

        /// <summary>
        /// True when at least one row has this ComID. For example, a count of 2 still yields true,
        /// and 0 yields false.
        /// </summary>
        public bool IsExist(int comid)
        {
            bool result = false;
            string cmdText = "select count(*) from ZL_ComponentPlatform where ComID=@ComID";
            SqlParameter sqlParameter = new SqlParameter("@ComID", SqlDbType.Int, 4);
            sqlParameter.Value = comid;

            int num = Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, new SqlParameter[]
			{
				sqlParameter
			}));
            if (num > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns the rows for one ComUid, newest ComDateTitle first. Like SelectAllByID, it
        /// yields null when nothing matches or when an exception is caught and logged.
        /// </summary>
        public System.Collections.Generic.IList<M_CutModule> SelectAllByUiD(int uid)
        {
            System.Collections.Generic.List<M_CutModule> result = null;
            try
            {
                string cmdText = "select * from ZL_ComponentPlatform where ComUid=@ComUid order by [ComDateTitle] desc";
                SqlParameter sqlParameter = new SqlParameter("@ComUid", SqlDbType.Int, 4);
                sqlParameter.Value = uid;

                SqlDataReader sqlDataReader = SqlHelper.ExecuteReader(CommandType.Text, cmdText, new SqlParameter[]
				{
					sqlParameter
				});
                System.Collections.Generic.List<M_CutModule> cutModules = this.GetCutModules(sqlDataReader);
                if (cutModules.Count > 0)
                {
                    result = cutModules;
                }
                sqlDataReader.Close();
                sqlDataReader.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Maps the model onto the named parameters of AddBasic's insert. Binding is by name, so
        /// the array order does not have to follow the column list. The NVarChar sizes (50, 100,
        /// 50) declare the lengths sent for the title, image and URL.
        /// </summary>
        public SqlParameter[] getAddBasic(M_CutModule mcm)
        {
            SqlParameter[] array = new SqlParameter[11];
            array[0] = new SqlParameter("@ComTitle", SqlDbType.NVarChar, 50);
            array[1] = new SqlParameter("@ComUid", SqlDbType.Int, 4);
            array[2] = new SqlParameter("@ComClassID", SqlDbType.Int, 4);
            array[3] = new SqlParameter("@ComType", SqlDbType.NVarChar, 50);
            array[4] = new SqlParameter("@ComDateTitle", SqlDbType.DateTime);
            array[5] = new SqlParameter("@ComImg", SqlDbType.NVarChar, 100);
            array[6] = new SqlParameter("@ComUrl", SqlDbType.NVarChar, 50);
            array[7] = new SqlParameter("@PositionTop", SqlDbType.Int, 4);
            array[8] = new SqlParameter("@PositionLeft", SqlDbType.Int, 4);
            array[9] = new SqlParameter("@PositionWidth", SqlDbType.Int, 4);
            array[10] = new SqlParameter("@PositionHeight", SqlDbType.Int, 4);
            array[0].Value = mcm.Comtitle;
            array[1].Value = mcm.ComUid;
            array[2].Value = mcm.Comclassid;
            array[3].Value = mcm.ComType;
            array[4].Value = mcm.ComDateTitle;
            array[5].Value = mcm.ComImg;
            array[6].Value = mcm.ComUrl;
            array[7].Value = mcm.PositionTop;
            array[8].Value = mcm.PositionLeft;
            array[9].Value = mcm.PositionWidth;
            array[10].Value = mcm.PositionHeight;
            return array;
        }

        /// <summary>
        /// Builds one model per row, checking each column for DBNull first. A null column therefore
        /// keeps the model's default value instead of making Convert throw. When the reader has no
        /// rows, the result is an empty list, never null. The reader is closed on the way out if it
        /// is still open.
        /// </summary>
        private System.Collections.Generic.List<M_CutModule> GetCutModules(SqlDataReader reader)
        {
            System.Collections.Generic.List<M_CutModule> list = new System.Collections.Generic.List<M_CutModule>();
            if (reader.HasRows)
            {
                M_CutModule item = null;
                while (reader.Read())
                {
                    item = new M_CutModule();
                    // The key "Comid" finds the ComID column because the reader's name lookup
                    // falls back to a case-insensitive match. The same holds for "Comtitle" and
                    // "Comclassid".
                    if (!(reader["Comid"] is DBNull))
                    {
                        item.Comid = Convert.ToInt32(reader["Comid"]);
                    }
                    if (!(reader["ComUid"] is DBNull))
                    {
                        item.ComUid = Convert.ToInt32(reader["ComUid"]);
                    }
                    if (!(reader["Comtitle"] is DBNull))
                    {
                        item.Comtitle = reader["Comtitle"].ToString();
                    }
                    if (!(reader["Comclassid"] is DBNull))
                    {
                        item.Comclassid = Convert.ToInt32(reader["Comclassid"]);
                    }
                    if (!(reader["ComType"] is DBNull))
                    {
                        item.ComType = reader["ComType"].ToString();
                    }
                    if (!(reader["ComDateTitle"] is DBNull))
                    {
                        item.ComDateTitle = Convert.ToDateTime(reader["ComDateTitle"]);
                    }
                    if (!(reader["ComImg"] is DBNull))
                    {
                        item.ComImg = reader["ComImg"].ToString();
                    }
                    if (!(reader["ComKeys"] is DBNull))
                    {
                        item.ComKeys = reader["ComKeys"].ToString();
                    }
                    if (!(reader["ComNote"] is DBNull))
                    {
                        item.ComNote = reader["ComNote"].ToString();
                    }
                    if (!(reader["ComUrl"] is DBNull))
                    {
                        item.ComUrl = reader["ComUrl"].ToString();
                    }
                    if (!(reader["PositionHeight"] is DBNull))
                    {
                        item.PositionHeight = Convert.ToInt32(reader["PositionHeight"]);
                    }
                    if (!(reader["PositionLeft"] is DBNull))
                    {
                        item.PositionLeft = Convert.ToInt32(reader["PositionLeft"]);
                    }
                    if (!(reader["PositionTop"] is DBNull))
                    {
                        item.PositionTop = Convert.ToInt32(reader["PositionTop"]);
                    }
                    if (!(reader["PositionWidth"] is DBNull))
                    {
                        item.PositionWidth = Convert.ToInt32(reader["PositionWidth"]);
                    }
                    list.Add(item);
                }
            }
            if (!reader.IsClosed)
            {
                reader.Close();
            }
            return list;
        }

        /// <summary>
        /// Fills a model from the first row only, if there is one. Unlike GetCutModules, there are
        /// no DBNull checks, so a null int or date column makes Convert throw, while a null text
        /// column becomes an empty string. ComKeys and ComNote are not read here. With no rows, a
        /// default M_CutModule is returned.
        /// </summary>
        public M_CutModule getCutModule(SqlDataReader reader)
        {
            M_CutModule item = new M_CutModule();
            if (reader.HasRows && reader.Read())
            {
                item.Comid = Convert.ToInt32(reader["Comid"]);
                item.ComUid = Convert.ToInt32(reader["ComUid"]);
                item.Comtitle = reader["Comtitle"].ToString();
                item.Comclassid = Convert.ToInt32(reader["Comclassid"]);
                item.ComType = reader["ComType"].ToString();
                item.ComDateTitle = Convert.ToDateTime(reader["ComDateTitle"]);
                item.ComImg = reader["ComImg"].ToString();
                item.ComUrl = reader["ComUrl"].ToString();
                item.PositionHeight = Convert.ToInt32(reader["PositionHeight"]);
                item.PositionLeft = Convert.ToInt32(reader["PositionLeft"]);
                item.PositionTop = Convert.ToInt32(reader["PositionTop"]);
                item.PositionWidth = Convert.ToInt32(reader["PositionWidth"]);
            }
            // The reader is closed and disposed whether or not a row was found, so the caller
            // cannot reuse it.
            reader.Close();
            reader.Dispose();
            return item;
        }

    }
}
