/*
 * Provides insert, update, delete and lookups for the ZL_Bull_Grass table through PlugHelper,
 * using parameterised SQL text. Insert and update both get their values from GetParameters, which
 * maps all sixteen model fields to parameters, while delete and single-row select each build one
 * @ID parameter. Results come back either as a DataTable of every row or as an M_Bull_Grass filled
 * by GetInfoFromReader. GetInfoFromReader turns each column into a string and then converts it
 * with DataConverter.
 */
using System;
using System.Data;
using EvreTix.SQLDAL;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Has no fields; each method builds its own SQL and parameters on every call.
    /// </summary>
    public class SD_Bull_Grass : ID_Bull_Grass
    {
        #region ZL_Bull_Grass 带字段名的数据操作方法
        public int GetInsert(EvreTix.Model.M_Bull_Grass bullgrass)
        {
            // [ID] is not in the column list, so the database assigns it; select @@IDENTITY in the
            // same batch returns the generated identity, which PlugHelper.ObjectToInt32 turns into
            // the return value.
            string strSQL = "INSERT INTO [dbo].[ZL_Bull_Grass] ([GrassName],[GrassInfo],[Buy],[Ask],[GrassImg],[GrassBigImg],[shu],[IsShow],[Fruit],[Harvest],[Rank],[HouseExperience],[Experience],[Season],[Addtime]) VALUES (@GrassName,@GrassInfo,@Buy,@Ask,@GrassImg,@GrassBigImg,@shu,@IsShow,@Fruit,@Harvest,@Rank,@HouseExperience,@Experience,@Season,@Addtime);select @@IDENTITY";
            SqlParameter[] parameter = GetParameters(bullgrass);
            int ID = PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSQL, parameter));
            return ID;
        }
        public bool GetUpdate(EvreTix.Model.M_Bull_Grass bullgrass)
        {
            // Overwrites all fifteen data columns of the row chosen by @ID, so the model's ID must
            // be set, and any field left unset on the model replaces the stored value.
            string strSQL = "UPDATE [dbo].[ZL_Bull_Grass] SET [GrassName] = @GrassName,[GrassInfo] = @GrassInfo,[Buy] = @Buy,[Ask] = @Ask,[GrassImg] = @GrassImg,[GrassBigImg] = @GrassBigImg,[shu] = @shu,[IsShow] = @IsShow,[Fruit] = @Fruit,[Harvest] = @Harvest,[Rank] = @Rank,[HouseExperience] = @HouseExperience,[Experience] = @Experience,[Season] = @Season,[Addtime] = @Addtime WHERE [ID] = @ID";
            SqlParameter[] parameter = GetParameters(bullgrass);
            // The PlugHelper.ExecuteSql result is returned unchanged.
            return PlugHelper.ExecuteSql(strSQL, parameter);
        }
        public bool DeleteByGroupID( int ID )
        {
            // Matches on [ID], so at most the rows with that exact ID are removed.
            string strSQL ="DELETE FROM [dbo].[ZL_Bull_Grass] WHERE [ID] = @ID" ;
            // The trailing comma in the one-element initializer is allowed in C#.
            SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@ID", SqlDbType.Int, 4),
			};
            parameter[0].Value = ID;
			
			return PlugHelper.ExecuteSql(strSQL,parameter);
		}
        /// <summary>
        /// Looks up one row by ID; if no row matches, the caller gets a new blank M_Bull_Grass
        /// instead of null.
        /// </summary>
        public EvreTix.Model.M_Bull_Grass GetSelect( int ID )
        {
			string strSQL="SELECT [ID],[GrassName],[GrassInfo],[Buy],[Ask],[GrassImg],[GrassBigImg],[shu],[IsShow],[Fruit],[Harvest],[Rank],[HouseExperience],[Experience],[Season],[Addtime] FROM [dbo].[ZL_Bull_Grass] WHERE [ID] = @ID";
            SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@ID", SqlDbType.Int, 4),
			};
            parameter[0].Value = ID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader( CommandType.Text, strSQL, parameter ))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes rdr before returning, so rdr must not
                    // be read after this call; the using block then disposes the already closed
                    // reader.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    EvreTix.Model.M_Bull_Grass bullgrass = new EvreTix.Model.M_Bull_Grass();
                    return bullgrass;
                }
            }
		}
        public System.Data.DataTable Select_All()
        {
            string strSQL="SELECT [ID],[GrassName],[GrassInfo],[Buy],[Ask],[GrassImg],[GrassBigImg],[shu],[IsShow],[Fruit],[Harvest],[Rank],[HouseExperience],[Experience],[Season],[Addtime] FROM [dbo].[ZL_Bull_Grass]";
			// The query takes no parameters, so null is passed for the parameter array.
			return PlugHelper.ExecuteTable(CommandType.Text, strSQL, null);
		}
		#endregion

        #region 参数及参数赋值集合
        //字段存储过程参数值集合
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Bull_Grass Bull_Grassinfo)
        {
            // Sixteen parameters in column order. @ID is included for both insert and update even
            // though only the UPDATE's WHERE clause uses it; string columns are limited to 255
            // characters, except GrassInfo, which is NText.
            SqlParameter[] Parameters = {
											new SqlParameter("@ID", SqlDbType.Int,4),
											new SqlParameter("@GrassName", SqlDbType.NVarChar,255),
											new SqlParameter("@GrassInfo", SqlDbType.NText),
											new SqlParameter("@Buy", SqlDbType.Money),
											new SqlParameter("@Ask", SqlDbType.Money),
											new SqlParameter("@GrassImg", SqlDbType.NVarChar,255),
											new SqlParameter("@GrassBigImg", SqlDbType.NVarChar,255),
											new SqlParameter("@shu", SqlDbType.NVarChar,255),
											new SqlParameter("@IsShow", SqlDbType.Int,4),
											new SqlParameter("@Fruit", SqlDbType.Int,4),
											new SqlParameter("@Harvest", SqlDbType.Int,4),
											new SqlParameter("@Rank", SqlDbType.Int,4),
											new SqlParameter("@HouseExperience", SqlDbType.Money),
											new SqlParameter("@Experience", SqlDbType.Money),
											new SqlParameter("@Season", SqlDbType.Int,4),
											new SqlParameter("@Addtime", SqlDbType.DateTime,8)
			};
            // These index positions must match the order of the array above; a mismatch would put
            // a value into the wrong column without any error.
            Parameters[0].Value = Bull_Grassinfo.ID;
            Parameters[1].Value = Bull_Grassinfo.GrassName;
            Parameters[2].Value = Bull_Grassinfo.GrassInfo;
            Parameters[3].Value = Bull_Grassinfo.Buy;
            Parameters[4].Value = Bull_Grassinfo.Ask;
            Parameters[5].Value = Bull_Grassinfo.GrassImg;
            Parameters[6].Value = Bull_Grassinfo.GrassBigImg;
            Parameters[7].Value = Bull_Grassinfo.shu;
            Parameters[8].Value = Bull_Grassinfo.IsShow;
            Parameters[9].Value = Bull_Grassinfo.Fruit;
            Parameters[10].Value = Bull_Grassinfo.Harvest;
            Parameters[11].Value = Bull_Grassinfo.Rank;
            Parameters[12].Value = Bull_Grassinfo.HouseExperience;
            Parameters[13].Value = Bull_Grassinfo.Experience;
            Parameters[14].Value = Bull_Grassinfo.Season;
            Parameters[15].Value = Bull_Grassinfo.Addtime;

            return Parameters;
        }
        #endregion
        #region private 方法

        //======inToEntity开始=====	
        private static EvreTix.Model.M_Bull_Grass GetInfoFromReader(SqlDataReader rdr)
        {
            // Each column is turned into a string before conversion, so a DBNull reaches
            // DataConverter as an empty string. The numeric fields go through CLng or CDouble, and
            // Addtime goes through CDate.
            EvreTix.Model.M_Bull_Grass bullgrass = new EvreTix.Model.M_Bull_Grass();
            bullgrass.ID = DataConverter.CLng(rdr["ID"].ToString());
            bullgrass.GrassName = rdr["GrassName"].ToString();
            bullgrass.GrassInfo = rdr["GrassInfo"].ToString();
            bullgrass.Buy = DataConverter.CDouble(rdr["Buy"].ToString());
            bullgrass.Ask = DataConverter.CDouble(rdr["Ask"].ToString());
            bullgrass.GrassImg = rdr["GrassImg"].ToString();
            bullgrass.GrassBigImg = rdr["GrassBigImg"].ToString();
            bullgrass.shu = rdr["shu"].ToString();
            bullgrass.IsShow = DataConverter.CLng(rdr["IsShow"].ToString());
            bullgrass.Fruit = DataConverter.CLng(rdr["Fruit"].ToString());
            bullgrass.Harvest = DataConverter.CLng(rdr["Harvest"].ToString());
            bullgrass.Rank = DataConverter.CLng(rdr["Rank"].ToString());
            bullgrass.HouseExperience = DataConverter.CDouble(rdr["HouseExperience"].ToString());
            bullgrass.Experience = DataConverter.CDouble(rdr["Experience"].ToString());
            bullgrass.Season = DataConverter.CLng(rdr["Season"].ToString());
            bullgrass.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            // Closing here ends the reader for the caller too, so this method can only be used on
            // the last row the caller needs.
            rdr.Close();
            rdr.Dispose();
            return bullgrass;
        }
        /// <summary>
        /// Maps only the first row of the table; an empty table gives a blank M_Bull_Grass, and
        /// extra rows are ignored.
        /// </summary>
        private static EvreTix.Model.M_Bull_Grass GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
        {
            EvreTix.Model.M_Bull_Grass bullgrass = new EvreTix.Model.M_Bull_Grass();
            if (Rowsinfo.Rows.Count > 0)
            {
                bullgrass.ID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                bullgrass.GrassName = Rowsinfo.Rows[0]["GrassName"].ToString();
                bullgrass.GrassInfo = Rowsinfo.Rows[0]["GrassInfo"].ToString();
                bullgrass.Buy = Common.DataConverter.CDouble(Rowsinfo.Rows[0]["Buy"].ToString());
                bullgrass.Ask = Common.DataConverter.CDouble(Rowsinfo.Rows[0]["Ask"].ToString());
                bullgrass.GrassImg = Rowsinfo.Rows[0]["GrassImg"].ToString();
                bullgrass.GrassBigImg = Rowsinfo.Rows[0]["GrassBigImg"].ToString();
                bullgrass.shu = Rowsinfo.Rows[0]["shu"].ToString();
                bullgrass.IsShow = Common.DataConverter.CLng(Rowsinfo.Rows[0]["IsShow"].ToString());
                bullgrass.Fruit = Common.DataConverter.CLng(Rowsinfo.Rows[0]["Fruit"].ToString());
                bullgrass.Harvest = Common.DataConverter.CLng(Rowsinfo.Rows[0]["Harvest"].ToString());
                bullgrass.Rank = Common.DataConverter.CLng(Rowsinfo.Rows[0]["Rank"].ToString());
                bullgrass.HouseExperience = Common.DataConverter.CDouble(Rowsinfo.Rows[0]["HouseExperience"].ToString());
                bullgrass.Experience = Common.DataConverter.CDouble(Rowsinfo.Rows[0]["Experience"].ToString());
                bullgrass.Season = Common.DataConverter.CLng(Rowsinfo.Rows[0]["Season"].ToString());
                bullgrass.Addtime = Common.DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
            }
            return bullgrass;
        }
        #endregion

    }
}
