/*
 * Stores and reads ZL_School_Daren rows (content, pid, userid, addtime) with parameterized SQL
 * through SqlHelper. Insert and update share the named parameter set from GetPara. Every query
 * converts its DataTable with GetByDatatable, which returns an empty list rather than null when
 * nothing matches, so callers can iterate without a null check.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_School_Daren:ID_School_Daren
    {
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="daren"></param>
        /// <returns></returns>
        public int GetInsert(M_School_Daren daren)
        { 
            // The insert and the identity lookup run as one batch, so the scalar is the id just
            // generated, converted to int by ObjectToInt32.
            string spName = "INSERT INTO " +
                            "ZL_School_Daren(content,pid,userid,addtime)" +
                            "VALUES(@content,@pid,@userid,@addtime);"+
                            "SELECT @@IDENTITY;";
            SqlParameter[] parameters = GetPara(daren);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, spName, parameters));
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="daren"></param>
        /// <returns></returns>
        public bool GetUpdate(M_School_Daren daren)
        { 
            string spName="UPDATE ZL_School_Daren "+
                          "SET content=@content,pid=@pid,userid=@userid,addtime=@addtime "+
                          "WHERE id=@id";
            // GetPara always includes @id. Here the WHERE clause uses it to choose the row, while
            // the insert simply ignores it.
            SqlParameter[] parameters=GetPara(daren);
            return SqlHelper.ExecuteSql(spName, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetDelete(int id)
        { 
            string spName="DELETE FROM  ZL_School_Daren WHERE id=@id";
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@id",id)
			};
            return SqlHelper.ExecuteSql(spName,parameters);
        }

        /// <summary>
        /// 查询全部
        /// </summary>
        /// <returns></returns>
        public List<M_School_Daren> GetSelectAll()
        {
            string spName="SELECT * FROM ZL_School_Daren";
            // The query has no placeholders, so an empty parameter array is passed.
            DataTable dt= SqlHelper.ExecuteTable(CommandType.Text, spName, new SqlParameter[] { });
            return GetByDatatable(dt); 
        }
        /// <summary>
        /// 根据父级查询
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public List<M_School_Daren> GetSelectByPid(int pid)
        { 
            string spName= "SELECT * FROM ZL_School_Daren WHERE pid=@pid";
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@pid",pid)
			};
            DataTable dt= SqlHelper.ExecuteTable(CommandType.Text, spName, parameters);
            return GetByDatatable(dt);
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_School_Daren GetSelectById(int id)
        { 
            string spName="SELECT * FROM ZL_School_Daren WHERE id=@id";
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@id",id)
			};
            DataTable dt= SqlHelper.ExecuteTable(CommandType.Text, spName, parameters);
            List<M_School_Daren> daren=GetByDatatable(dt);
            // GetByDatatable never returns null, so the count decides the result. An unknown id
            // yields a blank M_School_Daren instead of null.
            if (daren != null && daren.Count>0)
            {
                return daren[0];
            }            
            return new M_School_Daren();
        }
        /// <summary>
        /// 获取参数组
        /// </summary>
        private SqlParameter[] GetPara(M_School_Daren daren)
        {
            // Parameters are bound by name, so their order here is free. Each SqlParameter type is
            // inferred from the model value it is given.
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@content",daren.Content),
                new SqlParameter("@pid",daren.Pid),
                new SqlParameter("@userid",daren.UserId),
                new SqlParameter("@addtime",daren.Addtime),
                new SqlParameter("@id",daren.Id)
			};
            return parameters;
        }
        private List<M_School_Daren> GetByDatatable(DataTable dt)
        {
            // A null table or a table with no rows both give an empty list. Otherwise each row
            // becomes one model: content is taken as text, and the numeric and date columns go
            // through DataConverter.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_School_Daren> list = new List<M_School_Daren>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_School_Daren v = new M_School_Daren();
                    v.Id=DataConverter.CLng(dr["id"]);
                    v.Content=dr["content"].ToString();
                    v.Addtime=DataConverter.CDate(dr["addtime"]);
                    v.Pid=DataConverter.CLng(dr["pid"]);
                    v.UserId=DataConverter.CLng(dr["userid"]);
                    list.Add(v);
                }
                return list;
            }
            return new List<M_School_Daren>();
        }
    }
}
