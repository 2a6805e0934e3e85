/*
 * Maps rows of the ZL_Game_GuserInfo table to and from M_Game_GuserInfo models through the
 * PlugHelper SQL helpers, implementing ID_Game_GuserInfo. Full inserts and updates bind all 22
 * parameters built by GetParameters. AddAnswer is a narrower insert that writes only the user id
 * and the three question, custom question and answer triples. Rows can be looked up by id or by
 * Uid, and both lookups map the first matching row through GetInfoFromReader. A lookup that finds
 * nothing returns an empty model rather than null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
namespace EvreTix.SQLDAL {
    public class SD_Game_GuserInfo : ID_Game_GuserInfo {
        public SD_Game_GuserInfo() { }
        public int GetInsert(M_Game_GuserInfo gameguserinfo) {
            // Every column except id is inserted, and the trailing select @@IDENTITY makes
            // ExecuteScalar return the new row's identity, which becomes the result. The @id
            // parameter from GetParameters is passed but never referenced in this text.
            string textCommand = @"INSERT INTO [dbo].[ZL_Game_GuserInfo] ([Uid],[Gid],[Rank],[GrassConfig],[BullConfig],[Warehouse],[Experience],[RegTime],[Aurum],[Money],[Experiential],[QuestionOne],[CustomquestionOne],[AnswerOne],[Questiontwo],[Customquestiontwo],[AnswerOnetwo],[QuestionOnethree],[CustomquestionOnethree],[AnswerOnethree],[GCheck]) VALUES (@Uid,@Gid,@Rank,@GrassConfig,@BullConfig,@Warehouse,@Experience,@RegTime,@Aurum,@Money,@Experiential,@QuestionOne,@CustomquestionOne,@AnswerOne,@Questiontwo,@Customquestiontwo,@AnswerOnetwo,@QuestionOnethree,@CustomquestionOnethree,@AnswerOnethree,@GCheck);select @@IDENTITY";
            SqlParameter[] pram = GetParameters(gameguserinfo);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(System.Data.CommandType.Text, textCommand, pram));
        }
        public bool GetUpdate(M_Game_GuserInfo gameguserinfo) {
            // Every column except id is overwritten, including RegTime and the three question and
            // answer triples. The target row is picked by the model's id, so a model with an id
            // that matches no row changes nothing in the table.
            string textCommand = @"UPDATE [dbo].[ZL_Game_GuserInfo] SET [Uid] = @Uid,[Gid] = @Gid,[Rank] = @Rank,[GrassConfig] = @GrassConfig,[BullConfig] = @BullConfig,[Warehouse] = @Warehouse,[Experience] = @Experience,[RegTime] = @RegTime,[Aurum] = @Aurum,[Money] = @Money,[Experiential] = @Experiential,[QuestionOne] = @QuestionOne,[CustomquestionOne] = @CustomquestionOne,[AnswerOne] = @AnswerOne,[Questiontwo] = @Questiontwo,[Customquestiontwo] = @Customquestiontwo,[AnswerOnetwo] = @AnswerOnetwo,[QuestionOnethree] = @QuestionOnethree,[CustomquestionOnethree] = @CustomquestionOnethree,[AnswerOnethree] = @AnswerOnethree,[GCheck] = @GCheck WHERE [id] = @id";
            SqlParameter[] pram = GetParameters(gameguserinfo);
            return PlugHelper.ExecuteSql(textCommand, pram);
        }
        /// <summary>
        /// Despite the method name, the row removed is the single one whose id equals the argument.
        /// </summary>
        public bool DeleteByGroupID(int id) {
            string textCommand = @"DELETE FROM [dbo].[ZL_Game_GuserInfo] WHERE [id] = @id";
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@id", SqlDbType.Int,4)};
            pram[0].Value = id;
            return PlugHelper.ExecuteSql(textCommand, pram);
        }
        public M_Game_GuserInfo GetSelect(int id) {
            string textCommand = @"SELECT [id],[Uid],[Gid],[Rank],[GrassConfig],[BullConfig],[Warehouse],[Experience],[RegTime],[Aurum],[Money],[Experiential],[QuestionOne],[CustomquestionOne],[AnswerOne],[Questiontwo],[Customquestiontwo],[AnswerOnetwo],[QuestionOnethree],[CustomquestionOnethree],[AnswerOnethree],[GCheck] FROM [dbo].[ZL_Game_GuserInfo] WHERE [id] = @id";
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@id", SqlDbType.Int,4)};
            pram[0].Value = id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, textCommand, pram)) {
                // Only the first row is read. A miss returns a new empty model, not null.
                if (rdr.Read()) {
                    return GetInfoFromReader(rdr);
                }
                return new M_Game_GuserInfo();
            }
        }

        /// <summary>
        /// Looks a row up by Uid instead of by id. The query has no ORDER BY, so if several rows
        /// share a Uid, the query does not fix which one is returned. A miss gives an empty model.
        /// </summary>
        public M_Game_GuserInfo GetSelectByUserID(int Uid) {
            string textCommand = @"SELECT [id],[Uid],[Gid],[Rank],[GrassConfig],[BullConfig],[Warehouse],[Experience],[RegTime],[Aurum],[Money],[Experiential],[QuestionOne],[CustomquestionOne],[AnswerOne],[Questiontwo],[Customquestiontwo],[AnswerOnetwo],[QuestionOnethree],[CustomquestionOnethree],[AnswerOnethree],[GCheck] FROM [dbo].[ZL_Game_GuserInfo] WHERE [Uid] = @Uid";
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@Uid", SqlDbType.Int,4)};
            pram[0].Value = Uid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, textCommand, pram)) {
                if (rdr.Read()) {
                    return GetInfoFromReader(rdr);
                }
                return new M_Game_GuserInfo();
            }
        }
        public DataTable Select_All() {
            // Returns every row and column of the table, with no filter or ordering.
            string textCommand = @"SELECT [id],[Uid],[Gid],[Rank],[GrassConfig],[BullConfig],[Warehouse],[Experience],[RegTime],[Aurum],[Money],[Experiential],[QuestionOne],[CustomquestionOne],[AnswerOne],[Questiontwo],[Customquestiontwo],[AnswerOnetwo],[QuestionOnethree],[CustomquestionOnethree],[AnswerOnethree],[GCheck] FROM [dbo].[ZL_Game_GuserInfo]";
            return PlugHelper.ExecuteTable(CommandType.Text, textCommand, null);
        }
        /// <summary>
        /// Always inserts a new row, never updates one. Only Uid and the nine question and answer
        /// columns are written, so every other column gets whatever the table supplies for unlisted
        /// columns. Calling it for a Uid that already has a row adds a second row for that Uid. No
        /// identity is returned; the result is whatever ExecuteSql reports.
        /// </summary>
        public bool AddAnswer(M_Game_GuserInfo GuserInfo) {

            string sql = "insert into ZL_Game_GuserInfo(Uid,QuestionOne,CustomquestionOne,AnswerOne,Questiontwo,Customquestiontwo,AnswerOnetwo,QuestionOnethree,CustomquestionOnethree,AnswerOnethree)" +
                        "values(@Uid,@QuestionOne,@CustomquestionOne,@AnswerOne,@Questiontwo,@Customquestiontwo,@AnswerOnetwo,@QuestionOnethree,@CustomquestionOnethree,@AnswerOnethree)";
            // These NVarChar parameters are declared without a size, so SqlClient takes the size
            // from the assigned value, not from the 225 used in GetParameters.
            SqlParameter[] sp = {
                                new SqlParameter("@Uid",SqlDbType.Int),
                                new SqlParameter("@QuestionOne",SqlDbType.NVarChar),
                                new SqlParameter("@CustomquestionOne",SqlDbType.NVarChar),
                                new SqlParameter("@AnswerOne",SqlDbType.NVarChar),
                                new SqlParameter("@Questiontwo",SqlDbType.NVarChar),
                                new SqlParameter("@Customquestiontwo",SqlDbType.NVarChar),
                                new SqlParameter("@AnswerOnetwo",SqlDbType.NVarChar),
                                new SqlParameter("@QuestionOnethree",SqlDbType.NVarChar),
                                new SqlParameter("@CustomquestionOnethree",SqlDbType.NVarChar),
                                new SqlParameter("@AnswerOnethree",SqlDbType.NVarChar),
          };
            // Each index must match the position of its parameter in the array above. For example,
            // sp[0] is @Uid and sp[9] is @AnswerOnethree.
            sp[0].Value = GuserInfo.Uid;
            sp[1].Value = GuserInfo.QuestionOne;
            sp[2].Value = GuserInfo.CustomquestionOne;
            sp[3].Value = GuserInfo.AnswerOne;
            sp[4].Value = GuserInfo.Questiontwo;
            sp[5].Value = GuserInfo.Customquestiontwo;
            sp[6].Value = GuserInfo.AnswerOnetwo;
            sp[7].Value = GuserInfo.QuestionOnethree;
            sp[8].Value = GuserInfo.CustomquestionOnethree;
            sp[9].Value = GuserInfo.AnswerOnethree;
            return PlugHelper.ExecuteSql(sql, sp);
        }

        /// <summary>
        /// Builds the 22 parameters shared by GetInsert and GetUpdate, in the same order as the
        /// index assignments below. The three configuration and warehouse fields are NText with no
        /// size, the question and answer fields are NVarChar(225), and RegTime is DateTime. Adding
        /// a column means adding it here, in both assignment lists, and in the SQL texts.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_GuserInfo Game_GuserInfoinfo) {
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@id", SqlDbType.Int,4),
				new SqlParameter("@Uid", SqlDbType.Int,4),
				new SqlParameter("@Gid", SqlDbType.Int,4),
				new SqlParameter("@Rank", SqlDbType.Int,4),
				new SqlParameter("@GrassConfig", SqlDbType.NText),
				new SqlParameter("@BullConfig", SqlDbType.NText),
				new SqlParameter("@Warehouse", SqlDbType.NText),
				new SqlParameter("@Experience", SqlDbType.Int,4),
				new SqlParameter("@RegTime", SqlDbType.DateTime,8),
				new SqlParameter("@Aurum", SqlDbType.Int,4),
				new SqlParameter("@Money", SqlDbType.Int,4),
				new SqlParameter("@Experiential", SqlDbType.Int,4),
				new SqlParameter("@QuestionOne", SqlDbType.NVarChar,225),
				new SqlParameter("@CustomquestionOne", SqlDbType.NVarChar,225),
				new SqlParameter("@AnswerOne", SqlDbType.NVarChar,225),
				new SqlParameter("@Questiontwo", SqlDbType.NVarChar,225),
				new SqlParameter("@Customquestiontwo", SqlDbType.NVarChar,225),
				new SqlParameter("@AnswerOnetwo", SqlDbType.NVarChar,225),
				new SqlParameter("@QuestionOnethree", SqlDbType.NVarChar,225),
				new SqlParameter("@CustomquestionOnethree", SqlDbType.NVarChar,225),
				new SqlParameter("@AnswerOnethree", SqlDbType.NVarChar,225),
				new SqlParameter("@GCheck", SqlDbType.Int,4)};
            // The indices here must follow the array order above. For example, pram[8] is @RegTime
            // and pram[21] is @GCheck, so inserting a new parameter in the middle shifts every
            // later index.
            pram[0].Value = Game_GuserInfoinfo.id;
            pram[1].Value = Game_GuserInfoinfo.Uid;
            pram[2].Value = Game_GuserInfoinfo.Gid;
            pram[3].Value = Game_GuserInfoinfo.Rank;
            pram[4].Value = Game_GuserInfoinfo.GrassConfig;
            pram[5].Value = Game_GuserInfoinfo.BullConfig;
            pram[6].Value = Game_GuserInfoinfo.Warehouse;
            pram[7].Value = Game_GuserInfoinfo.Experience;
            pram[8].Value = Game_GuserInfoinfo.RegTime;
            pram[9].Value = Game_GuserInfoinfo.Aurum;
            pram[10].Value = Game_GuserInfoinfo.Money;
            pram[11].Value = Game_GuserInfoinfo.Experiential;
            pram[12].Value = Game_GuserInfoinfo.QuestionOne;
            pram[13].Value = Game_GuserInfoinfo.CustomquestionOne;
            pram[14].Value = Game_GuserInfoinfo.AnswerOne;
            pram[15].Value = Game_GuserInfoinfo.Questiontwo;
            pram[16].Value = Game_GuserInfoinfo.Customquestiontwo;
            pram[17].Value = Game_GuserInfoinfo.AnswerOnetwo;
            pram[18].Value = Game_GuserInfoinfo.QuestionOnethree;
            pram[19].Value = Game_GuserInfoinfo.CustomquestionOnethree;
            pram[20].Value = Game_GuserInfoinfo.AnswerOnethree;
            pram[21].Value = Game_GuserInfoinfo.GCheck;
            return pram;
        }
        /// <summary>
        /// Fills a model from the reader's current row, so it must only be called after Read has
        /// returned true. Numeric columns go through DataConverter.CLng on their string form.
        /// </summary>
        private static M_Game_GuserInfo GetInfoFromReader(SqlDataReader rdr) {
            M_Game_GuserInfo Game_GuserInfoinfo = new M_Game_GuserInfo();
            Game_GuserInfoinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Game_GuserInfoinfo.Uid = DataConverter.CLng(rdr["Uid"].ToString());
            Game_GuserInfoinfo.Gid = DataConverter.CLng(rdr["Gid"].ToString());
            Game_GuserInfoinfo.Rank = DataConverter.CLng(rdr["Rank"].ToString());
            Game_GuserInfoinfo.GrassConfig = rdr["GrassConfig"].ToString();
            Game_GuserInfoinfo.BullConfig = rdr["BullConfig"].ToString();
            Game_GuserInfoinfo.Warehouse = rdr["Warehouse"].ToString();
            Game_GuserInfoinfo.Experience = DataConverter.CLng(rdr["Experience"].ToString());
            // RegTime is converted from its string form by DataConverter.CDate.
            Game_GuserInfoinfo.RegTime = DataConverter.CDate(rdr["RegTime"].ToString());
            Game_GuserInfoinfo.Aurum = DataConverter.CLng(rdr["Aurum"].ToString());
            Game_GuserInfoinfo.Money = DataConverter.CLng(rdr["Money"].ToString());
            Game_GuserInfoinfo.Experiential = DataConverter.CLng(rdr["Experiential"].ToString());
            Game_GuserInfoinfo.QuestionOne = rdr["QuestionOne"].ToString();
            Game_GuserInfoinfo.CustomquestionOne = rdr["CustomquestionOne"].ToString();
            Game_GuserInfoinfo.AnswerOne = rdr["AnswerOne"].ToString();
            Game_GuserInfoinfo.Questiontwo = rdr["Questiontwo"].ToString();
            Game_GuserInfoinfo.Customquestiontwo = rdr["Customquestiontwo"].ToString();
            Game_GuserInfoinfo.AnswerOnetwo = rdr["AnswerOnetwo"].ToString();
            Game_GuserInfoinfo.QuestionOnethree = rdr["QuestionOnethree"].ToString();
            Game_GuserInfoinfo.CustomquestionOnethree = rdr["CustomquestionOnethree"].ToString();
            Game_GuserInfoinfo.AnswerOnethree = rdr["AnswerOnethree"].ToString();
            Game_GuserInfoinfo.GCheck = DataConverter.CLng(rdr["GCheck"].ToString());
            // The reader is closed and disposed here, so the caller's using block later disposes a
            // reader that is already closed, and the reader cannot be used after this method
            // returns.
            rdr.Close();
            rdr.Dispose();
            return Game_GuserInfoinfo;
        }
        private static M_Game_GuserInfo GetInfoFromDataTable(DataTable Rowsinfo) {
            M_Game_GuserInfo Game_GuserInfoinfo = new M_Game_GuserInfo();
            // Only the first row of the table is mapped. An empty table yields a model with
            // default field values.
            if (Rowsinfo.Rows.Count > 0) {
                Game_GuserInfoinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Game_GuserInfoinfo.Uid = DataConverter.CLng(Rowsinfo.Rows[0]["Uid"].ToString());
                Game_GuserInfoinfo.Gid = DataConverter.CLng(Rowsinfo.Rows[0]["Gid"].ToString());
                Game_GuserInfoinfo.Rank = DataConverter.CLng(Rowsinfo.Rows[0]["Rank"].ToString());
                Game_GuserInfoinfo.GrassConfig = Rowsinfo.Rows[0]["GrassConfig"].ToString();
                Game_GuserInfoinfo.BullConfig = Rowsinfo.Rows[0]["BullConfig"].ToString();
                Game_GuserInfoinfo.Warehouse = Rowsinfo.Rows[0]["Warehouse"].ToString();
                Game_GuserInfoinfo.Experience = DataConverter.CLng(Rowsinfo.Rows[0]["Experience"].ToString());
                Game_GuserInfoinfo.RegTime = DataConverter.CDate(Rowsinfo.Rows[0]["RegTime"].ToString());
                Game_GuserInfoinfo.Aurum = DataConverter.CLng(Rowsinfo.Rows[0]["Aurum"].ToString());
                Game_GuserInfoinfo.Money = DataConverter.CLng(Rowsinfo.Rows[0]["Money"].ToString());
                Game_GuserInfoinfo.Experiential = DataConverter.CLng(Rowsinfo.Rows[0]["Experiential"].ToString());
                Game_GuserInfoinfo.QuestionOne = Rowsinfo.Rows[0]["QuestionOne"].ToString();
                Game_GuserInfoinfo.CustomquestionOne = Rowsinfo.Rows[0]["CustomquestionOne"].ToString();
                Game_GuserInfoinfo.AnswerOne = Rowsinfo.Rows[0]["AnswerOne"].ToString();
                Game_GuserInfoinfo.Questiontwo = Rowsinfo.Rows[0]["Questiontwo"].ToString();
                Game_GuserInfoinfo.Customquestiontwo = Rowsinfo.Rows[0]["Customquestiontwo"].ToString();
                Game_GuserInfoinfo.AnswerOnetwo = Rowsinfo.Rows[0]["AnswerOnetwo"].ToString();
                Game_GuserInfoinfo.QuestionOnethree = Rowsinfo.Rows[0]["QuestionOnethree"].ToString();
                Game_GuserInfoinfo.CustomquestionOnethree = Rowsinfo.Rows[0]["CustomquestionOnethree"].ToString();
                Game_GuserInfoinfo.AnswerOnethree = Rowsinfo.Rows[0]["AnswerOnethree"].ToString();
                Game_GuserInfoinfo.GCheck = DataConverter.CLng(Rowsinfo.Rows[0]["GCheck"].ToString());
            }
            return Game_GuserInfoinfo;
        }
    }
}
