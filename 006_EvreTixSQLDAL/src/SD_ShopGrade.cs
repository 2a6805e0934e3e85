/*
 * Stores and reads star-grade rows of the Zl_ShopGrade table, each mapped to an M_ShopGrade
 * entity. Each query goes through SqlHelper, either to a stored procedure or to parameterized SQL
 * text. Single-entity reads hand their result to Getbyrow (DataTable) or Getbyread (open reader).
 * Both return an entity with default field values when there is no row, so a missing grade never
 * comes back as null. Add and update share GetbyModel, so both procedures receive the same eight
 * named parameters, and bulk enable, hide or delete binds each id as its own parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    public class SD_ShopGrade : ID_ShopGrade
    {
        public SD_ShopGrade()
        {

        }
        /// <summary>
        /// Returns every grade row through a stored procedure that takes no parameters, so null is
        /// passed for the parameter array.
        /// </summary>
        public DataTable GetShopGradeinfo()
        {
            string str = "PR_ShopGrade_all";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, str, null);
        }
        /// <summary>
        /// 根据类型ID获取相关的星级评论
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetShopGradeinfo(int type)
        {
            // Filters only on GradeType, so disabled rows (Istrue=0) are returned too, unlike
            // GetShopGradebynum.
            string str = "select * from Zl_ShopGrade where GradeType=@type";
            SqlParameter[] sps ={
                        new SqlParameter("@type", SqlDbType.Int)
                    };
            sps[0].Value = type;
            return SqlHelper.ExecuteTable(CommandType.Text, str, sps);

        }
        /// <summary>
        /// 根据用户评论数量后和类型ID来获取相关的星级评论
        /// 获取不大于用户评论数量相关的顶级
        /// </summary>
        /// <param name="num"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public M_ShopGrade GetShopGradebynum(int num, int type)
        {
            // Picks the enabled grade with the largest CommentNum threshold that does not exceed
            // num. For example, with thresholds 0, 10 and 50 and num=30, rows 0 and 10 qualify,
            // the descending order puts 10 first, and top 1 returns it. If num is below every
            // threshold, or the type has no enabled rows, the table is empty.
            string str = "select top 1 * from Zl_ShopGrade where CommentNum<=@num and GradeType=@type and Istrue=1 order by CommentNum desc";
            SqlParameter[] sps ={
                        new SqlParameter("@num", SqlDbType.Int),
                        new SqlParameter("@type", SqlDbType.Int)                        
                    };
            sps[0].Value = num;
            sps[1].Value = type;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, str, sps);
            // Getbyrow maps only the first row, and on an empty table it returns a blank
            // M_ShopGrade rather than null.
            return Getbyrow(dt);
        }
        /// <summary>
        /// 根据id获取星级评论
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_ShopGrade GetShopGradebyid(int id)
        {
            string str = "PR_ShopGrade_GetById";
            SqlParameter[] sps ={
                        new SqlParameter("@id", SqlDbType.Int)
                    };
            sps[0].Value = id;
            // Getbyread closes and disposes this reader itself, so nothing may read from sd after
            // that call; the using block then disposes it again on exit. An unknown id yields a
            // new, blank M_ShopGrade instead of null.
            using (SqlDataReader sd = SqlHelper.ExecuteReader(CommandType.StoredProcedure, str, sps))
            {
                if (sd.Read())
                {
                    return Getbyread(sd);
                }
                else
                {
                    return new M_ShopGrade();
                }
            }

        }
        /// <summary>
        /// 修改星级评论
        /// </summary>
        public bool UpdateShopGrade(M_ShopGrade sinfo)
        {
            string str = "PR_ShopGrade_Update";
            // Update and add both take all eight parameters from GetbyModel, @id included, so each
            // procedure must accept that full set by name.
            SqlParameter[] sps = GetbyModel(sinfo);
            return SqlHelper.ExecuteProc(str, sps);
        }
        /// <summary>
        /// 增加星级评论
        /// </summary>
        public bool AddShopGrade(M_ShopGrade sinfo)
        {
            string str = "PR_ShopGrade_Add";
            SqlParameter[] sps = GetbyModel(sinfo);
            return SqlHelper.ExecuteProc(str, sps);
        }
        /// <summary>
        /// 根据Id删除星级评论
        /// </summary>
        public bool DelShopGrade(int id)
        {
            string str = "PR_ShopGrade_Del";
            SqlParameter[] sps ={
                        new SqlParameter("@id", SqlDbType.Int)
                    };
            sps[0].Value = id;
            return SqlHelper.ExecuteProc(str, sps);
        }
        /// <summary>
        /// 对星级评论进行审核启用
        /// </summary>
        /// <param name="strinfo">以ID呀分的字串符例2,3,4</param>
        /// <param name="type">1开启,2隐藏3删除</param>
        /// <returns></returns>
        public bool ShopGradTrue(string strinfo, int type)
        {
            // Splits the id list and drops empty pieces. For example, "2,,3," gives ["2","3"],
            // which is bound as @id0=2 and @id1=3, and names becomes "@id0,@id1". A null list is
            // treated as empty.
            string[] ids = (strinfo ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            SqlParameter[] sps = new SqlParameter[ids.Length];
            // With no ids, the list becomes "in (NULL)", which matches no row, so the statement
            // still parses but changes nothing.
            string names = ids.Length > 0 ? "" : "NULL";
            for (int i = 0; i < ids.Length; i++)
            {
                sps[i] = new SqlParameter("@id" + i, SqlDbType.Int);
                // Each piece is trimmed before conversion, so "2, 3" also works; the values go
                // only into parameters, never into the SQL text.
                sps[i].Value = DataConverter.CLng(ids[i].Trim());
                names += (i > 0 ? "," : "") + "@id" + i;
            }
            string sql = "";
            // type 1 sets Istrue=1 (enable), type 2 sets Istrue=0 (hide), and type 3 deletes the
            // rows.
            switch (type)
            {
                case 1:
                    sql = "update ZL_ShopGrade set Istrue=1 where id in (" + names + ")";
                    break;
                case 2:
                    sql = "update ZL_ShopGrade set Istrue=0 where id in (" + names + ")";
                    break;
                case 3:
                    sql = "delete from ZL_ShopGrade where id in (" + names + ")";
                    break;
            }
            return SqlHelper.ExecuteSql(sql, sps);
        }
        /// <summary>
        /// 根据DataTable绑定返回一个实体
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public M_ShopGrade Getbyrow(DataTable info)
        {
            M_ShopGrade sinfo = new M_ShopGrade();
            // Only Rows[0] is read, and every value goes through ToString before conversion by
            // DataConverter.
            if (info.Rows.Count > 0)
            {
                sinfo.ID = DataConverter.CLng(info.Rows[0]["ID"].ToString());
                sinfo.GradeName = info.Rows[0]["GradeName"].ToString();
                sinfo.Gradeimg = info.Rows[0]["Gradeimg"].ToString();
                sinfo.CommentNum = DataConverter.CLng(info.Rows[0]["CommentNum"].ToString());
                sinfo.OtherName = info.Rows[0]["OtherName"].ToString();
                sinfo.Istrue = DataConverter.CBool(info.Rows[0]["Istrue"].ToString());
                sinfo.GradeType = DataConverter.CLng(info.Rows[0]["GradeType"].ToString());
                sinfo.Imgnum = DataConverter.CLng(info.Rows[0]["Imgnum"].ToString());
            }
            return sinfo;
        }
        /// <summary>
        /// 根据Reader绑定返回一个实体
        /// </summary>
        public M_ShopGrade Getbyread(SqlDataReader info)
        {
            M_ShopGrade sinfo = new M_ShopGrade();
            sinfo.ID = DataConverter.CLng(info["ID"].ToString());
            sinfo.GradeName = info["GradeName"].ToString();
            sinfo.Gradeimg = info["Gradeimg"].ToString();
            sinfo.CommentNum = DataConverter.CLng(info["CommentNum"].ToString());
            sinfo.OtherName =info["OtherName"].ToString();
            sinfo.Istrue = DataConverter.CBool(info["Istrue"].ToString());
            sinfo.GradeType = DataConverter.CLng(info["GradeType"].ToString());
            sinfo.Imgnum = DataConverter.CLng(info["Imgnum"].ToString());
            // The reader is closed here, so a caller cannot advance it to a second row after
            // mapping.
            info.Close();
            info.Dispose();
            return sinfo;
        }
        public SqlParameter[] GetbyModel(M_ShopGrade info)
        {
            // Parameter sizes cap the three text fields at 255 characters, and Istrue is sent as a
            // bit.
            SqlParameter[] sp ={
                        new SqlParameter("@id", SqlDbType.Int),
                        new SqlParameter("@GradeName", SqlDbType.NVarChar, 255),
                        new SqlParameter("@Gradeimg", SqlDbType.NVarChar, 255),
                        new SqlParameter("@CommentNum", SqlDbType.Int),
                        new SqlParameter("@OtherName", SqlDbType.NVarChar, 255),
                        new SqlParameter("@Istrue", SqlDbType.Bit),
                        new SqlParameter("@GradeType", SqlDbType.Int),
                        new SqlParameter("@Imgnum", SqlDbType.Int)
                    };
            sp[0].Value = info.ID;
            sp[1].Value = info.GradeName;
            sp[2].Value = info.Gradeimg;
            sp[3].Value = info.CommentNum;
            sp[4].Value = info.OtherName;
            sp[5].Value = info.Istrue;
            sp[6].Value = info.GradeType;
            sp[7].Value = info.Imgnum;
            return sp;
        }
    }
}
