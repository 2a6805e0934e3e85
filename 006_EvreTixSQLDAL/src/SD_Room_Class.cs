/*
 * Maps rows of the ZL_Room_Class table, which pairs a classname with a classnum, to M_Room_Class
 * entities. Every statement runs through PlugHelper rather than SqlHelper. Insert and update share
 * the parameter set from GetParameters. Reads map a single row through GetInfoFromReader, and a
 * missing row yields a default entity rather than null.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Room_Class : ID_Room_Class
    {
        #region 数据操作

        #region GetInsert - 带有返回值的插入
        public int GetInsert(M_Room_Class roomclass)
        {
            string cmdText = "INSERT INTO [dbo].[ZL_Room_Class] ([classname],[classnum]) VALUES (@classname,@classnum);select @@IDENTITY";

            SqlParameter[] param = GetParameters(roomclass);

            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, cmdText, param));
        }
        #endregion

        #region GetUpdate - 更新数据
        /// <summary>
        /// Rewrites both data columns of the row whose id matches roomclass.id, so both fields must
        /// be filled.
        /// </summary>
        public bool GetUpdate(M_Room_Class roomclass)
        {
            string cmdText = "UPDATE [dbo].[ZL_Room_Class] SET [classname] = @classname,[classnum] = @classnum WHERE [id] = @id";

            SqlParameter[] param = GetParameters(roomclass);

            return PlugHelper.ExecuteSql(cmdText, param);
        }
        #endregion

        #region DeleteByGroupID - 按照ID删除
        /// <summary>
        /// Deletes one class by its primary key id.
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            string cmdText = "DELETE FROM [dbo].[ZL_Room_Class] WHERE [id] = @id";
            SqlParameter[] param = { 
                                    new SqlParameter("@id", SqlDbType.Int, 4)              
                                   };
            param[0].Value = id;

            return PlugHelper.ExecuteSql(cmdText, param);
        }
        #endregion

        #region GetSelect - 得到一个对象实体
        public M_Room_Class GetSelect(int id)
        {
            string cmdText = "SELECT [id],[classname],[classnum] FROM [dbo].[ZL_Room_Class] WHERE [id] = @id";

            SqlParameter[] param ={
                                new SqlParameter("@id", SqlDbType.Int, 4)              
                                   };
            param[0].Value = id;


            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, cmdText, param))
            {
                // A lookup that matches nothing returns a default-constructed M_Room_Class.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Room_Class();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns every class row as a DataTable, with no filtering or ordering.
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [id],[classname],[classnum] FROM [dbo].[ZL_Room_Class]";
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText,null);
        }

        #endregion

        #region 获取参数与数据库对应

        /// <summary>
        /// classname is sent as NVarChar(255). The three index assignments below must follow the
        /// array order.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Room_Class Room_Classinfo)
        {
            SqlParameter[] param = {
			new SqlParameter("@id", SqlDbType.Int, 4),
			new SqlParameter("@classname", SqlDbType.NVarChar, 255),
			new SqlParameter("@classnum", SqlDbType.Int, 4)
            };

            param[0].Value = Room_Classinfo.id;
            param[1].Value = Room_Classinfo.classname;
            param[2].Value = Room_Classinfo.classnum;
            return param;
        }
        #endregion

        #region GetInfoFromReader - 将Reader对象返回给实体对象 /GetInfoFromDataTable - 将Sql查询到的DataTable返回为实体对象
        /// <summary>
        /// Expects the caller to have called Read already, and stores classname as its ToString
        /// text. The reader is closed and disposed afterwards, so only the current row is consumed.
        /// </summary>
        private static M_Room_Class GetInfoFromReader(SqlDataReader rdr)
        {
            M_Room_Class info = new M_Room_Class();

            info.id = DataConverter.CLng(rdr["id"].ToString());
            info.classname = rdr["classname"].ToString();
            info.classnum = DataConverter.CLng(rdr["classnum"].ToString());

            rdr.Close();
            rdr.Dispose();

            return info;
        }
        /// <summary>
        /// Uses only the first row; an empty table returns a default entity.
        /// </summary>
        private static M_Room_Class GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Room_Class info = new M_Room_Class();
            if (Rowsinfo.Rows.Count > 0)
            {
                info.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                info.classname = Rowsinfo.Rows[0]["classname"].ToString();
                info.classnum = DataConverter.CLng(Rowsinfo.Rows[0]["classnum"].ToString());
            }
            return info;
        }
        #endregion
    }
}
