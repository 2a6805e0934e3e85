/*
 * Reads and writes M_S_Flolar records in the ZL_S_Flolar table for the ID_S_Flolar interface,
 * using inline SQL text rather than stored procedures. Insert and update both draw their values
 * from GetParameters, which builds a fixed 16-element array from a model; the insert returns an
 * identity value read in the same batch. Single rows are loaded by ID through a data reader and
 * copied into a new model by GetInfoFromReader, and list queries return DataTables filtered by
 * name or by Flo_Type. All calls go through the static SqlHelper and the class keeps no fields.
 */
using System;
using System.Data;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据层S_Flolar的操作类.
    /// </summary>
    public class SD_S_Flolar : ID_S_Flolar
    {
        public SD_S_Flolar()
        {
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_S_Flolar sflolar)
        {
            // The batch inserts the row and then selects @@IDENTITY, so ExecuteScalar's single
            // value is that identity, converted to int; the INSERT column list omits ID, so the
            // model's ID value is not stored.
            string strSql = "INSERT INTO [dbo].[ZL_S_Flolar] ([Flo_Name],[Flo_Price],[AddTime],[Flo_Type],[UpdateTimeSet],[Flo_ClassId],[Flo_Remark],[Flo_img],[Flo_Unit],[Flo_BookPrice],[Flo_bookDay],[Flo_UserType],[Flo_UserPrice],[Flo_FestlPrice],[Flo_FestPeriod]) VALUES (@Flo_Name,@Flo_Price,@AddTime,@Flo_Type,@UpdateTimeSet,@Flo_ClassId,@Flo_Remark,@Flo_img,@Flo_Unit,@Flo_BookPrice,@Flo_bookDay,@Flo_UserType,@Flo_UserPrice,@Flo_FestlPrice,@Flo_FestPeriod);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(sflolar);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_S_Flolar sflolar)
        {
            // Every listed column is overwritten from the model for the row whose ID matches, so
            // load the record first and change fields on it rather than passing a partly filled
            // model.
            string strSql = "UPDATE [dbo].[ZL_S_Flolar] SET [Flo_Name] = @Flo_Name,[Flo_Price] = @Flo_Price,[AddTime] = @AddTime,[Flo_Type] = @Flo_Type,[UpdateTimeSet] = @UpdateTimeSet,[Flo_ClassId] = @Flo_ClassId,[Flo_Remark] = @Flo_Remark,[Flo_img] = @Flo_img,[Flo_Unit] = @Flo_Unit,[Flo_BookPrice] = @Flo_BookPrice,[Flo_bookDay] = @Flo_bookDay,[Flo_UserType] = @Flo_UserType,[Flo_UserPrice] = @Flo_UserPrice,[Flo_FestlPrice] = @Flo_FestlPrice,[Flo_FestPeriod] = @Flo_FestPeriod WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(sflolar);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // Despite the method name, the row is chosen by its ID column; an argument of 5
            // removes the row with ID 5.
            string strSql = "DELETE FROM [dbo].[ZL_S_Flolar] WHERE [ID] = @ID";
            SqlParameter[] parameters = new[] { new SqlParameter("@ID", SqlDbType.Int,4) };
            parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_S_Flolar GetSelect(int ID)
        {
            // Selects all columns of the row with the given ID; GetInfoFromReader reads them by
            // name.
            string strSql = "SELECT * FROM [dbo].[ZL_S_Flolar] WHERE [ID] = @ID";
            SqlParameter[] parameters = new[] { new SqlParameter("@ID", SqlDbType.Int,4) };
            parameters[0].Value = ID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // A missing ID gives a default-constructed model, not null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_S_Flolar();
				}
            }

        }
        /// <summary>
        /// 返回所有资费
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string strSql = "SELECT * FROM [dbo].[ZL_S_Flolar]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, (SqlParameter[]) null);
        }
        //按名称返回资费
        public DataTable SelectByName(string name)
        {
            // The name is passed through BaseClass.CheckInjection first, and the emptiness check
            // below applies to what that returns.
            name = BaseClass.CheckInjection(name);
            string strSql = "SELECT * FROM ZL_S_Flolar WHERE 1=1";
            // The LIKE filter is added only for a non-empty name; otherwise the statement returns
            // every row, and the @Flo_Name parameter below is still sent but not referenced.
            if (!string.IsNullOrEmpty(name))
            {
                strSql = strSql + " AND Flo_Name LIKE @Flo_Name";
            }
            // Rows are ordered by Flo_Type ascending, then newest AddTime first.
            strSql += " ORDER BY Flo_Type,AddTime Desc ";
            SqlParameter[] parameters = new[] { new SqlParameter("@Flo_Name", SqlDbType.NVarChar, 255) };
            // The wildcards wrap the name, so a name of rose becomes %rose% and matches any
            // Flo_Name containing it.
            parameters[0].Value = "%" + name + "%";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }


        /// <summary>
        /// 返回所有资费,按指定模型
        /// </summary>
        /// <returns></returns>
        public DataTable SelectByType(int type)
        {
            string strSql = "SELECT * FROM ZL_S_Flolar";
            // Only a positive type adds a filter, so 0 or a negative value returns the whole
            // table; for type 3 the text becomes SELECT * FROM ZL_S_Flolar  WHERE Flo_Type =3.
            if (type > 0)
            {
                strSql = strSql + "  WHERE Flo_Type =" + type;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, (SqlParameter[])null);
        }
        /// <summary>
        /// 参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_S_Flolar S_Flolarinfo)
        {
            // Indexes here and in the assignments below must line up one to one; the same array
            // serves both the INSERT, which does not reference @ID, and the UPDATE, which uses @ID
            // in its WHERE clause.
            SqlParameter[] sqlParams = new[] {new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@Flo_Name", SqlDbType.NVarChar,255),
					new SqlParameter("@Flo_Price", SqlDbType.Money),
					new SqlParameter("@AddTime", SqlDbType.DateTime,8),
					new SqlParameter("@Flo_Type", SqlDbType.Int,4),
					new SqlParameter("@UpdateTimeSet", SqlDbType.Float),
					new SqlParameter("@Flo_ClassId", SqlDbType.Int,4),
					new SqlParameter("@Flo_Remark", SqlDbType.NVarChar,500),
					new SqlParameter("@Flo_img", SqlDbType.NVarChar,500),
					new SqlParameter("@Flo_Unit", SqlDbType.NVarChar,50),
					new SqlParameter("@Flo_BookPrice", SqlDbType.Money),
					new SqlParameter("@Flo_bookDay", SqlDbType.Int,4),
					new SqlParameter("@Flo_UserType", SqlDbType.Int,4),
					new SqlParameter("@Flo_UserPrice", SqlDbType.NVarChar,50),
					new SqlParameter("@Flo_FestlPrice", SqlDbType.Money),
					new SqlParameter("@Flo_FestPeriod", SqlDbType.NVarChar,255)};
            sqlParams[0].Value = S_Flolarinfo.ID;
            sqlParams[1].Value = S_Flolarinfo.Flo_Name;
            sqlParams[2].Value = S_Flolarinfo.Flo_Price;
            sqlParams[3].Value = S_Flolarinfo.AddTime;
            sqlParams[4].Value = S_Flolarinfo.Flo_Type;
            sqlParams[5].Value = S_Flolarinfo.UpdateTimeSet;
            sqlParams[6].Value = S_Flolarinfo.Flo_ClassId;
            sqlParams[7].Value = S_Flolarinfo.Flo_Remark;
            sqlParams[8].Value = S_Flolarinfo.Flo_img;
            sqlParams[9].Value = S_Flolarinfo.Flo_Unit;
            sqlParams[10].Value = S_Flolarinfo.Flo_BookPrice;
            sqlParams[11].Value = S_Flolarinfo.Flo_bookDay;
            sqlParams[12].Value = S_Flolarinfo.Flo_UserType;
            sqlParams[13].Value = S_Flolarinfo.Flo_UserPrice;
            sqlParams[14].Value = S_Flolarinfo.Flo_FestlPrice;
            sqlParams[15].Value = S_Flolarinfo.Flo_FestPeriod;
            return sqlParams;
        }

        /// <summary>
        /// 从SqlDataReader中读取M_S_Flolar对象的所有属性的值.
        /// </summary>
        private static M_S_Flolar GetInfoFromReader(SqlDataReader rdr)
        {
            M_S_Flolar model=new M_S_Flolar();
// ID and the integer columns go through CLng, the three Money columns and UpdateTimeSet through
// CDouble, and AddTime through CDate, each from the column's string form, where a database NULL is
// an empty string.
model.ID=DataConverter.CLng(rdr["ID"].ToString());
            model.Flo_Name=rdr["Flo_Name"].ToString();
model.Flo_Price=DataConverter.CDouble(rdr["Flo_Price"].ToString());
model.AddTime=DataConverter.CDate(rdr["AddTime"].ToString());
model.Flo_Type=DataConverter.CLng(rdr["Flo_Type"].ToString());
model.UpdateTimeSet=DataConverter.CDouble(rdr["UpdateTimeSet"].ToString());
model.Flo_ClassId=DataConverter.CLng(rdr["Flo_ClassId"].ToString());
            model.Flo_Remark=rdr["Flo_Remark"].ToString();
            model.Flo_img=rdr["Flo_img"].ToString();
            model.Flo_Unit=rdr["Flo_Unit"].ToString();
model.Flo_BookPrice=DataConverter.CDouble(rdr["Flo_BookPrice"].ToString());
model.Flo_bookDay=DataConverter.CLng(rdr["Flo_bookDay"].ToString());
model.Flo_UserType=DataConverter.CLng(rdr["Flo_UserType"].ToString());
            model.Flo_UserPrice=rdr["Flo_UserPrice"].ToString();
model.Flo_FestlPrice=DataConverter.CDouble(rdr["Flo_FestlPrice"].ToString());
            model.Flo_FestPeriod=rdr["Flo_FestPeriod"].ToString();
		    // The reader is closed here, ending it for the caller, whose using block disposes it
		    // again.
		    rdr.Close();
			rdr.Dispose();
			return model;
        }
       /// <summary>
        /// 从一个DataTable中读取M_S_Flolar对象的所有属性的值.
        /// </summary>
        /// <remarks>
        /// 只用于从DataTable中读取一条数据
        /// 当使用类似：Select * FROM [dbo].[ZL_S_Flolar] 语句的时候，
        /// 可能会产生性能问题。建议使用如下语句，
        /// Select 列1, 列2, … FROM [dbo].[ZL_S_Flolar]
        /// 本函数只检测表格的结构，而不会去检查具体列是否存在.
        /// </remarks>
        private static M_S_Flolar GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_S_Flolar model=new M_S_Flolar();
            // Copies only Rows[0]; an empty table returns a model with nothing assigned.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.ID=DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                model.Flo_Name=Rowsinfo.Rows[0]["Flo_Name"].ToString();
                model.Flo_Price=DataConverter.CDouble(Rowsinfo.Rows[0]["Flo_Price"].ToString());
                model.AddTime=DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                model.Flo_Type=DataConverter.CLng(Rowsinfo.Rows[0]["Flo_Type"].ToString());
                model.UpdateTimeSet=DataConverter.CDouble(Rowsinfo.Rows[0]["UpdateTimeSet"].ToString());
                model.Flo_ClassId=DataConverter.CLng(Rowsinfo.Rows[0]["Flo_ClassId"].ToString());
                model.Flo_Remark=Rowsinfo.Rows[0]["Flo_Remark"].ToString();
                model.Flo_img=Rowsinfo.Rows[0]["Flo_img"].ToString();
                model.Flo_Unit=Rowsinfo.Rows[0]["Flo_Unit"].ToString();
                model.Flo_BookPrice=DataConverter.CDouble(Rowsinfo.Rows[0]["Flo_BookPrice"].ToString());
                model.Flo_bookDay=DataConverter.CLng(Rowsinfo.Rows[0]["Flo_bookDay"].ToString());
                model.Flo_UserType=DataConverter.CLng(Rowsinfo.Rows[0]["Flo_UserType"].ToString());
                model.Flo_UserPrice=Rowsinfo.Rows[0]["Flo_UserPrice"].ToString();
                model.Flo_FestlPrice=DataConverter.CDouble(Rowsinfo.Rows[0]["Flo_FestlPrice"].ToString());
                model.Flo_FestPeriod=Rowsinfo.Rows[0]["Flo_FestPeriod"].ToString();
				
			}
			return model;
        }
    }
}
