/*
 * Writes, changes and reads rows of the ZL_cut table and maps each row to and from an M_Cut
 * carrying owner, title, url, position and size, visibility flag, page, menu and the LevelCut and
 * VerticalCut values. Single values are always sent as SqlParameter objects. Comma-separated id
 * lists arrive as text and are first reduced by SafeIds to comma-joined integers, and a caller's
 * sort clause is appended only when IsOrderByClause accepts it. Every row-returning read goes
 * through GetCuts, which builds the list and closes the reader. Most public methods catch
 * exceptions, usually print the message, and return 0 or null; AddCut, IsExist, DeleteCutJQ and
 * SeachCutByUserName let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvreTix.IDAL.User;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using EvreTix.Model.User;
using EvreTix.SQLDAL;

namespace EvreTix.SQLDAL.User
{
    /// <summary>
    /// Implements ID_Cut. Its only field is the static, read-only sort pattern, so instances keep
    /// no state between calls and each method opens its own command through SqlHelper.
    /// </summary>
    public class SD_Cut: EvreTix.IDAL.User.ID_Cut
    {
        #region 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="cut"></param>
        /// <returns></returns>
        public int AddCut(M_Cut cut)
        {
            // The insert names thirteen columns and never Id, so the new row's Id is not set by
            // this method. There is no try/catch, so a failing insert throws to the caller instead
            // of returning 0.
            string sql = "insert into ZL_cut(" +
                "Uid,Title,url,PositionTop,PositionLeft,PositionWidth,PositionHeight,IsVisble,UpdateTime,PageId,menuID,LevelCut,VerticalCut)" +
                " values(" +
                "@Uid,@Title,@Url,@PositionTop,@PositionLeft,@PositionWidth,@PositionHeight,@IsVisble,@UpdateTime,@PageId,@menuID,@LevelCut,@VerticalCut)";
            SqlParameter[] pram ={
                                 new SqlParameter("@Uid",SqlDbType.Int,4),
                                 new SqlParameter("@Title",SqlDbType.NVarChar,50),
                                 new SqlParameter("@Url",SqlDbType.NVarChar,50),
                                 new SqlParameter("@PositionTop",SqlDbType.Int,4),
                                 new SqlParameter("@PositionLeft",SqlDbType.Int,4),
                                 new SqlParameter("@PositionWidth",SqlDbType.Int,4),
                                 new SqlParameter("@PositionHeight",SqlDbType.Int,4),
                                 new SqlParameter("@IsVisble",SqlDbType.Int,4),
                                 new SqlParameter("@UpdateTime",SqlDbType.DateTime),
                                 new SqlParameter("@PageId",SqlDbType.Int,4),
                                 new SqlParameter("@menuID",SqlDbType.Int,4),
                                 new SqlParameter("@LevelCut",SqlDbType.Int,4),
                                 new SqlParameter("@VerticalCut",SqlDbType.Int,4)
             };
            // Values are assigned by array index, so this order must stay in step with the
            // declarations above; the statement itself binds them by parameter name.
            pram[0].Value = cut.Uid;
            pram[1].Value = cut.Title;
            pram[2].Value = cut.Url;
            pram[3].Value = cut.PositionTop;
            pram[4].Value = cut.PositionLeft;
            pram[5].Value = cut.PositionWidth;
            pram[6].Value = cut.PositionHeight;
            pram[7].Value = cut.IsVisble;
            pram[8].Value = cut.UpdateTime;
            pram[9].Value = cut.PageId;
            pram[10].Value = cut.MenuID;
            pram[11].Value = cut.LevelCut;
            pram[12].Value = cut.VerticalCut;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);
        }
        #endregion
        #region 获取插入目标SqlParameter参数
        /// <summary>
        /// 获取插入目标SqlParameter参数
        /// </summary>
        /// <param name="cut"></param>
        /// <returns></returns>
        private SqlParameter[] GetSqlParameter(M_Cut cut)
        {
            // Builds the same thirteen values as AddCut plus @Id at index 13, which the Update
            // statements use in their where clause to pick the row.
            SqlParameter[] pram ={
                                 new SqlParameter("@Uid",SqlDbType.Int,4),
                                 new SqlParameter("@Title",SqlDbType.NVarChar,50),
                                 new SqlParameter("@Url",SqlDbType.NVarChar,50),
                                 new SqlParameter("@PositionTop",SqlDbType.Int,4),
                                 new SqlParameter("@PositionLeft",SqlDbType.Int,4),
                                 new SqlParameter("@PositionWidth",SqlDbType.Int,4),
                                 new SqlParameter("@PositionHeight",SqlDbType.Int,4),
                                 new SqlParameter("@IsVisble",SqlDbType.Int,4),
                                 new SqlParameter("@UpdateTime",SqlDbType.DateTime),
                                 new SqlParameter("@PageId",SqlDbType.Int,4),
                                 new SqlParameter("@MenuID",SqlDbType.Int,4),
                                 new SqlParameter("@LevelCut",SqlDbType.Int,4),
                                 new SqlParameter("@VerticalCut",SqlDbType.Int,4),
                                 new SqlParameter("@Id",SqlDbType.Int,4)
             };
            pram[0].Value = cut.Uid;
            pram[1].Value = cut.Title;
            pram[2].Value = cut.Url;
            pram[3].Value = cut.PositionTop;
            pram[4].Value = cut.PositionLeft;
            pram[5].Value = cut.PositionWidth;
            pram[6].Value = cut.PositionHeight;
            pram[7].Value = cut.IsVisble;
            pram[8].Value = cut.UpdateTime;
            pram[9].Value = cut.PageId;
            pram[10].Value = cut.MenuID;
            pram[11].Value = cut.LevelCut;
            pram[12].Value = cut.VerticalCut;
            // Id goes last so indexes 0 to 12 line up with the AddCut layout.
            pram[13].Value = cut.Id;            
            return pram;

        }
        #endregion
        #region 校验以逗号隔开的ids
        /// <summary>
        /// 只保留以逗号隔开的ids中的整数
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string SafeIds(string ids)
        {
            // A null or empty list yields an empty string, and the callers then place that empty
            // string inside their "in ( )" text.
            if (string.IsNullOrEmpty(ids))
            {
                return "";
            }
            List<string> list = new List<string>();
            // Each comma-separated piece is trimmed and kept only if it parses as an Int32. For
            // example " 3, x,5,,+07" gives 3, 5 and 7, and the result is "3,5,7".
            foreach (string item in ids.Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id))
                {
                    // Re-emitting the parsed number rather than the input text drops spaces, plus
                    // signs and leading zeros, so only digits, an optional minus sign and commas
                    // reach the SQL.
                    list.Add(id.ToString());
                }
            }
            // If nothing parsed, the result is empty and the callers' statement contains "in ()",
            // which SQL Server rejects. The methods that catch exceptions then return 0, and
            // AddCut-style callers without a catch would throw.
            return string.Join(",", list);
        }
        #endregion
        #region 校验排序子句
        /// <summary>
        /// Accepts "order by" followed by one or more comma-separated column names, each starting
        /// with a letter or underscore, optionally in square brackets, and each optionally followed
        /// by asc or desc, in any letter case. "order by PositionTop desc, [Id]" matches; "order by
        /// len(Title)" does not, because parentheses are outside the pattern.
        /// </summary>
        private static readonly Regex OrderByPattern = new Regex(
            @"^\s*order\s+by\s+\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(asc|desc))?(\s*,\s*\[?[A-Za-z_][A-Za-z0-9_]*\]?(\s+(asc|desc))?)*\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// 判断是否为仅包含列名与排序方向的order by子句
        /// </summary>
        /// <param name="orderby"></param>
        /// <returns></returns>
        private static bool IsOrderByClause(string orderby)
        {
            // Null, empty or whitespace-only input is treated as no clause, so callers run their
            // query without sorting.
            if (string.IsNullOrWhiteSpace(orderby))
            {
                return false;
            }
            // Any clause that fails the pattern is silently dropped rather than raising an error,
            // so the query still runs, just unsorted.
            return OrderByPattern.IsMatch(orderby);
        }
        #endregion
        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="cut"></param>
        /// <returns></returns>
        public int Update(M_Cut cut)
        {
            // Stays 0 when the statement throws; otherwise it holds whatever
            // SqlHelper.ExecuteNonQuery returns.
            int result = 0;
            try
            {
                // Overwrites every column except Id, so the caller must pass a fully filled M_Cut.
                // Fields left at their defaults, such as a null Title, replace the stored values.
                string sql = "update ZL_cut set " +
              "Uid=@Uid,Title=@Title,Url=@Url,PositionTop=@PositionTop,PositionLeft=@PositionLeft,PositionWidth=@PositionWidth," +
              "PositionHeight=@PositionHeight,IsVisble=@IsVisble,UpdateTime=@UpdateTime,PageId=@PageId,MenuID=@MenuID,LevelCut=@LevelCut,VerticalCut=@VerticalCut" +
              " where Id=@Id ";              
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, GetSqlParameter(cut));

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 更新并返回该对象
        /// <summary>
        /// 更新并返回的对象
        /// </summary>
        /// <param name="cut"></param>
        /// <param name="newCut">存在数据库中的最新数据</param>
        /// <returns></returns>
        public int Update(M_Cut cut, out M_Cut newCut)
        {
            // newCut starts as null so the out parameter is always assigned, as the language
            // requires, before anything can throw.
            int result = 0;
            newCut = null;
            try
            {
                // Because an empty M_Cut is assigned before the update runs, an exception in the
                // update or the reload leaves the caller with this blank object rather than null.
                newCut = new M_Cut();
                // Unlike the other Update overload, this statement stops at PageId, so MenuID,
                // LevelCut and VerticalCut keep their stored values even if the passed M_Cut
                // carries different ones.
                string sql = "update ZL_cut set " +
              "Uid=@Uid,Title=@Title,Url=@Url,PositionTop=@PositionTop,PositionLeft=@PositionLeft,PositionWidth=@PositionWidth," +
              "PositionHeight=@PositionHeight,IsVisble=@IsVisble,UpdateTime=@UpdateTime,PageId=@PageId" +
              " where Id=@Id ";
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, GetSqlParameter(cut));
                // Reloads the row after the update so newCut reflects what is stored. SeachByID
                // returns null when no row has this Id, for example when the update matched
                // nothing.
                newCut = SeachByID(cut.Id);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 验证此id应用是否存在
        /// <summary>
        /// 验证此id应用是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsExist(int id)
        {
            // Counts the rows with this id and reports true for any count above zero. It has no
            // try/catch, so a database error throws instead of returning false.
            string sql = "select count(*) from ZL_cut where id=@id";
            SqlParameter pram = new SqlParameter("@id", DbType.Int32);
            pram.Value = id;
            int result = Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, pram));
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region 移动Cut(位置)
        /// <summary>
        /// 移动Cut(位置)
        /// </summary>
        /// <returns></returns>
        public int UpdateMove(int id,int x ,int y)
        {
            // Returns 0 when the update throws; the empty catch below hides the error completely,
            // without even printing it.
            int result = 0;
            try
            {
                // The x argument is written to LevelCut and y to VerticalCut of the one row
                // selected by id. No other column changes.
                string sql = "update ZL_cut set LevelCut=@LevelCut,VerticalCut=@VerticalCut where id=@id ";
                SqlParameter[] cmdparams = new SqlParameter[]{
                    new SqlParameter("@LevelCut",DbType.Int32),
                    new SqlParameter("@VerticalCut",DbType.Int32),
                    new SqlParameter("@id",DbType.Int32)
                };
                cmdparams[0].Value = x;
                cmdparams[1].Value = y;
                cmdparams[2].Value = id;
                result=SqlHelper.ExecuteNonQuery(CommandType.Text, sql,cmdparams);
            }
            catch(Exception)
            {
            }
            return result;
        }
        #endregion
        #region 根据传入的以逗号隔开的ids进行批量更新
        /// <summary>
        /// 根据传入的以逗号隔开的ids进行批量更新
        /// </summary>
        /// <param name="ids">数据id集</param>
        /// <param name="num">要向下移动的数</param>
        /// <returns></returns>
        public int UpdateIds(string ids, int num)
        {
            // Returns 0 when the statement throws, including the empty-list case, and the catch
            // reports nothing.
            int result = 0;
            try
            {
                // Adds num to VerticalCut of every listed row in one statement. For example ids
                // "4,7" with num 2 raise both rows' VerticalCut by 2, and a negative num lowers
                // them.
                string sql = "update ZL_cut set VerticalCut=VerticalCut+@num where id  in (" + SafeIds(ids) + ");";
                SqlParameter cmdparam = new SqlParameter("@num", DbType.Int32);
                cmdparam.Value = num;

                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, cmdparam);
            }
            catch (Exception)
            {
            }
            return result;
        }

        #endregion
        #region 批量更新
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="IsVisble"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public int Update(int IsVisble, string ids)
        {
            // Sets the same IsVisble value on every row whose Id appears in the sanitized list; it
            // returns 0 if the statement throws.
            int result = 0;
            try
            {
                // Only the ids are built into the text, and SafeIds has already reduced them to
                // integers; the flag value travels as a parameter.
                string sql = "update ZL_cut set IsVisble=@IsVisble where Id in (" + SafeIds(ids) + ")";
                SqlParameter[] pram ={
                                 new SqlParameter("@IsVisble",SqlDbType.Int,4)                                 
             };
                pram[0].Value = IsVisble;
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 更新页面
        /// <summary>
        /// 更新页面
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public int UpdatePage(int pageId, string ids)
        {
            // Moves every listed row to pageId in one statement; other columns stay as they are.
            int result = 0;
            try
            {
                // The id list goes through SafeIds before concatenation, like the other bulk
                // updates.
                string sql = "update ZL_cut set pageId=@pageId where Id in (" + SafeIds(ids) + ")";
                SqlParameter[] pram ={
                                 new SqlParameter("@pageId",SqlDbType.Int,4)                                 
             };
                pram[0].Value = pageId;
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 更新页面
        /// <summary>
        /// 更新页面
        /// </summary>
        /// <param name="title"></param>
        /// <param name="pageId"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public int UpdatePage(string title,int pageId, string ids)
        {
            // Like the two-argument UpdatePage, but it also gives every listed row the same title.
            int result = 0;
            try
            {
                // Both rows' title and pageId change together, so updating several ids leaves them
                // all with an identical title.
                string sql = "update ZL_cut set title=@title, pageId=@pageId where Id in (" + SafeIds(ids) + ")";
                SqlParameter[] pram ={
                                 new SqlParameter("@title",SqlDbType.NVarChar,50),
                                 new SqlParameter("@pageId",SqlDbType.Int,4)                                 
             };
                pram[0].Value = title;
                pram[1].Value = pageId;
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 删除记录,暂支持单个删除
        /// <summary>
        /// 单个删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>

        public int DeleteCut(int id)
        {
            // Returns 0 if the delete throws; otherwise it returns the helper's result for
            // removing the single row with this Id.
            int result = 0;
            try
            {                
                string sql = "delete from ZL_cut where Id=@Id ";
                SqlParameter pram = new SqlParameter("@Id", SqlDbType.Int, 4);
                pram.Value = id;                       
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);
                
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 删除当前菜单下的Cut 
        /// <summary>
        /// 删除当前菜单下的Cut 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteCutJQ(int id)
        {
            // Removes every row whose MenuID equals the argument, so one call can delete many
            // rows. No try/catch wraps it, so errors reach the caller.
            string sql = "delete from ZL_cut where MenuID=@id ";
            SqlParameter pram = new SqlParameter("@id", SqlDbType.Int, 4);
            pram.Value = id;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);
            
        }
        #endregion

        #region 删除Cut--通过用户Id
        /// <summary>
        /// 删除Cut--通过用户Id
        /// </summary>
        /// <param name="uid">用户id</param>
        /// <returns></returns>
        public int DeleteCutByUid(int uid)
        {
            // Returns 0 when the statement throws, after printing the message.
            int result = 0;
            try
            {
                // Deletes all rows owned by this user, across every page.
                string sql = "delete from ZL_cut where Uid=@Uid ";
                SqlParameter pram = new SqlParameter("@Uid", SqlDbType.Int, 4);
                pram.Value = uid;
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 删除Cut--通过用户Id
        /// <summary>
        /// 删除Cut--通过用户Id
        /// </summary>
        /// <param name="uid">用户id</param>
        /// <param name="pageId">页面ID</param>
        /// <returns></returns>
        public int DeleteCutByUid(int uid, int pageId)
        {
            int result = 0;
            try
            {
                // Narrows the delete to one page of one user, so rows of that user on other pages
                // remain.
                string sql = "delete from ZL_cut where Uid=@Uid and pageId =@pageId ";
                SqlParameter[] pram ={
                 new SqlParameter("@Uid",SqlDbType.Int,4),
                 new SqlParameter("@pageId",SqlDbType.Int,4),
            };
                pram[0].Value = uid;
                pram[1].Value = pageId;
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql, pram);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion

        #region 批量删除记录
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids">字符串类型</param> 1,2,3,4,5 
        /// <returns></returns>
        public int DeleteCut(string ids)
        {
            // The result stays 0 when the statement throws, for example when the id list reduces
            // to nothing.
            int result = 0;
            try
            {                
                // The statement takes no parameters, since its only variable part is the integer
                // list produced by SafeIds.
                string sql = "delete from ZL_cut where Id in (" + SafeIds(ids) + ")";                             
                result = SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
        #region 查询方面

        /// <summary>
        /// 根据查询到的数数据集转换成Cut类型的对象集
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private List<M_Cut> GetCuts(SqlDataReader reader)
        {
            List<M_Cut> cuts = new List<M_Cut>();
            // With no rows the method still returns an empty list rather than null; the callers
            // turn that empty list into null themselves.
            if (reader.HasRows)
            {
                M_Cut cut = null;
                while (reader.Read())
                {
                    // A new M_Cut is created for each row, so the list never shares objects
                    // between rows.
                    cut = new M_Cut();
                    // Columns are read by name, so the query must return all fourteen. A NULL in
                    // any number or date column makes Convert throw, while a NULL Title or Url
                    // becomes an empty string.
                    cut.Id = Convert.ToInt32(reader["id"]);
                    cut.Uid = Convert.ToInt32(reader["Uid"]);
                    cut.Title = reader["Title"].ToString();
                    cut.Url = reader["Url"].ToString();
                    cut.PositionTop = Convert.ToInt32(reader["PositionTop"]);
                    cut.PositionLeft = Convert.ToInt32(reader["PositionLeft"]);
                    cut.PositionWidth = Convert.ToInt32(reader["PositionWidth"]);
                    cut.PositionHeight = Convert.ToInt32(reader["PositionHeight"]);
                    cut.IsVisble = Convert.ToInt32(reader["IsVisble"]);
                    cut.UpdateTime = Convert.ToDateTime(reader["UpdateTime"]);
                    cut.PageId = Convert.ToInt32(reader["PageId"]);
                    cut.MenuID = Convert.ToInt32(reader["MenuID"]);
                    cut.LevelCut = Convert.ToInt32(reader["LevelCut"]);
                    cut.VerticalCut = Convert.ToInt32(reader["VerticalCut"]);
                    cuts.Add(cut);
                }

            }
            // Closes the reader here, so a caller cannot read it further after this returns; its
            // own Close and Dispose calls then act on an already closed reader.
            if (!reader.IsClosed)
            {
                reader.Close();
            }
            return cuts;
        }
        #endregion
        #region 获取一个具体的
        /// <summary>
        /// 获取一个具体的Cut对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Cut SeachByID(int id)
        {
            // Returns null when no row has this Id or when the query or mapping throws.
            M_Cut cut = null;
            try
            {
                string sql = "select * from ZL_cut where Id=@Id ";
                SqlParameter pram = new SqlParameter("@Id", SqlDbType.Int, 4);
                pram.Value = id;
                using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql, pram))
                {
                    List<M_Cut> cuts = GetCuts(read);
                    // Only the first mapped row is used, since at most one row is expected for an
                    // Id.
                    if (cuts.Count > 0)
                    {
                        cut = cuts[0];
                    }
                    read.Close();
                    read.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return cut;


        }
        #endregion
        #region 查询所有的
        /// <summary>
        /// 获取所有的cut
        /// </summary>
        /// <param name="orderby">排序字段</param>
        /// <returns></returns>
        public IList<M_Cut> SeachCutAll(string orderby)
        {
            // Returns null, not an empty list, when the table has no rows or an exception occurs,
            // so callers must check for null before iterating.
            List<M_Cut> cuts = null;
            try
            {
                // The trailing space lets an accepted clause be appended directly.
                string sql = "select * from ZL_cut ";
                if (IsOrderByClause(orderby))
                {
                    // The clause is concatenated directly onto the SQL text, which ends with a
                    // space. The pattern also accepts leading whitespace in the clause.
                    sql += orderby;
                }
                using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql))
                {
                    List<M_Cut> cus = GetCuts(read);
                    if (cus.Count > 0)
                    {
                        cuts = cus;
                    }
                    read.Close();
                    read.Dispose();
                }


            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return cuts;
        }
        #endregion
        #region 查询指定用户的cut
        /// <summary>
        /// 查询指定用户的cut
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public IList<M_Cut> SeachCutAll(int uid, string orderby)
        {
            // Returns only this user's rows, and null when there are none or the query fails.
            List<M_Cut> cuts = null;
            try
            {
                string sql = "select * from ZL_cut where Uid=@Uid ";
                if (IsOrderByClause(orderby))
                {
                    // The clause passed the pattern check, so it is appended after the Uid
                    // condition's trailing space.
                    sql += orderby;
                }
                SqlParameter pram = new SqlParameter("@Uid", SqlDbType.Int, 4);
                pram.Value = uid;
                using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql, pram))
                {
                    List<M_Cut> cus = GetCuts(read);
                    if (cus.Count > 0)
                    {
                        cuts = cus;
                    }
                    read.Close();
                    read.Dispose();
                }


            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return cuts;
        }
        /// <summary>
        /// 查询指定用户的cut
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IList<M_Cut> SeachCutByUserName(string userName)
        {
            // Has no try/catch, so errors propagate. It returns null when nothing matches,
            // otherwise a list of exactly one item.
            List<M_Cut> cuts = null;
            // The subquery maps the user name to a UserID, and "top 1 ... order by UpdateTime"
            // keeps only that user's row with the earliest UpdateTime, since ascending is the
            // default order.
            string sql = "select top 1 * from ZL_cut where Uid=(select UserID from zl_user where UserName=@userName) order by UpdateTime";
            SqlParameter[] pram = { new SqlParameter("@userName", SqlDbType.VarChar, 50) };
            pram[0].Value = userName;
            using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql, pram))
            {
                List<M_Cut> cus = GetCuts(read);
                if (cus.Count > 0)
                {
                    cuts = cus;
                }
                read.Close();
                read.Dispose();
            }
            return cuts;
        }
        #endregion
        #region 查询一个对象的所有信息
        /// <summary>
        /// 查询一个对象的所有信息
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="pageId"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public IList<M_Cut> SeachCutAll(int uid, int pageId, string orderby)
        {
            // Returns null when the user has no rows on this page or when the query throws.
            List<M_Cut> cuts = null;
            try
            {
                // Both conditions must hold, so the result is limited to one user's rows on one
                // page, in the caller's order when the clause is accepted.
                string sql = "select * from ZL_cut where Uid =@Uid and pageId=@pageId ";
                if (IsOrderByClause(orderby))
                {
                    sql += orderby;
                }
                SqlParameter[] pram ={
                 new SqlParameter("@Uid",SqlDbType.Int,4),
                 new SqlParameter("@pageId",SqlDbType.Int,4),
            };
                pram[0].Value = uid;
                pram[1].Value = pageId;
                using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql, pram))
                {
                    List<M_Cut> cus = GetCuts(read);
                    if (cus.Count > 0)
                    {
                        cuts = cus;
                    }
                    read.Close();
                    read.Dispose();
                }
            }

            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return cuts;
        }

        /// <summary>
        /// 查询一个用户的Cut条数
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public int SeachCountByUid(int uid)
        {
            // Stays 0 if the query throws, so a failure and a user with no rows look the same to
            // the caller.
            int result = 0;
            try
            {
                // The alias "nums" is what the reader looks up below.
                string sql = "select Count(*) as nums from ZL_cut where Uid=@Uid  ";
                SqlParameter pram = new SqlParameter("@Uid", SqlDbType.Int, 4);
                pram.Value = uid;
                using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql, pram))
                {
                    // Count(*) always returns one row, so the DBNull check below only guards the
                    // conversion.
                    if (read.HasRows && read.Read())
                    {
                        if (!(read["nums"] is DBNull))
                        {
                            result = Convert.ToInt32(read["nums"]);
                        }
                    }
                    if (!read.IsClosed)
                    {
                        read.Close();
                        read.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 查询一个用户的Cut条数
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        public int SeachCountByUid(int uid, int pageId)
        {
            // Works like the single-argument count but also filters on pageId; it returns 0 on
            // error.
            int result = 0;
            try
            {
                // Counts one user's rows on one page, for example to compare with SeachCutAll(uid,
                // pageId, orderby), which returns those same rows.
                string sql = "select Count(*) as nums from ZL_cut where Uid=@Uid and pageId=@pageId  ";
                SqlParameter[] pram ={
                                   new SqlParameter("@Uid",SqlDbType.Int,4),
                                   new SqlParameter("@pageId",SqlDbType.Int,4)
                                   };
                 pram[0].Value = uid;
                pram[1].Value = pageId;
                using (SqlDataReader read = SqlHelper.ExecuteReader(CommandType.Text, sql, pram))
                {
                    // Reads the single count row and converts it. If the read fails, the catch
                    // below leaves the result at 0.
                    if (read.HasRows && read.Read())
                    {
                        if (!(read["nums"] is DBNull))
                        {
                            result = Convert.ToInt32(read["nums"]);
                        }
                    }
                    if (!read.IsClosed)
                    {
                        read.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return result;
        }
        #endregion
    }
}
