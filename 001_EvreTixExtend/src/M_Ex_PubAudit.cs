/*
 * Model for one row of ZL_Ex_PubAudit. It holds parallel sets of admin, result, date and remark
 * fields prefixed F_ and S_, plus record-level fields. Through M_Base it describes its columns in
 * FieldList, fills insert and update parameters by position in GetParameters, and builds itself
 * from a reader row. FieldList, GetParameters and GetModelFromReader all refer to the same 21
 * columns, and the first two must keep the same order.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.BLL;
using EvreTix.Model;

namespace EvreTix.Extend
{
    public class M_Ex_PubAudit : M_Base
    {
        public int ID
        {
            get;
            set;
        }
        public int InfoID
        {
            get;
            set;
        }
        public int PubID
        {
            get;
            set;
        }
        public string Info_CS
        {
            get;
            set;
        } = "按时";
        public string Info_GJBG
        {
            get;
            set;
        } = "否";
        public int F_AdminID
        {
            get;
            set;
        }
        public string F_AdminName
        {
            get;
            set;
        }
        public string F_Result
        {
            get;
            set;
        }
        /// <summary>
        /// Dates in the two stages are stored as NVarChar text, not DateTime, and only CDate is a
        /// real date column.
        /// </summary>
        public string F_CDate
        {
            get;
            set;
        }
        public string F_Remind
        {
            get;
            set;
        }
        public int S_AdminID
        {
            get;
            set;
        }
        public string S_JBR
        {
            get;
            set;
        }
        public string S_AdminName
        {
            get;
            set;
        }
        public string S_Result
        {
            get;
            set;
        }
        public string S_CDate
        {
            get;
            set;
        }
        public string S_Remind
        {
            get;
            set;
        }
        public string FinishDate
        {
            get;
            set;
        }
        public DateTime CDate
        {
            get;
            // Defaults to the time the model object was created.
            set;
        } = DateTime.Now;

        public string ZType
        {
            get;
            set;
        } = "";

        public int ZStatus
        {
            get;
            // New models start at 99, but a null column read back through GetModelFromReader
            // becomes 0.
            set;
        } = 99;

        public string Remind
        {
            get;
            set;
        } = "";

        public override string TbName
        {
            // Matches the TbName and PK strings in B_Ex_PubAudit.
            get { return "ZL_Ex_PubAudit"; }
        }

        public override string PK
        {
            get
            {
                return "ID";
            }
        }

        public override string[,] FieldList()
        {
            // Each entry gives a column name, SQL type and size. Position matters: S_JBR sits at
            // index 17 here and at sp[17] in GetParameters. A new column must be appended to both
            // lists at the same index.
            return new string[,] { {"ID","Int","4"},{"InfoID","Int","4"},{"PubID","Int","4"},{"F_AdminID","Int","4"},{"F_AdminName","NVarChar","50"},{"F_Result","NVarChar","50"},{"F_CDate","NVarChar","50"},{"F_Remind","NVarChar","500"},{"S_AdminID","Int","4"},{"S_AdminName","NVarChar","50"},
            {"S_Result","NVarChar","50"},{"S_CDate","NVarChar","50"},{"S_Remind","NVarChar","500"},{"CDate","DateTime","8"},{"ZType","NVarChar","50"},{"ZStatus","Int","4"},
            {"Remind","NVarChar","500"},{"S_JBR","NVarChar","500"},{"FinishDate","NVarChar","500"},{"Info_CS","NVarChar","500"},{"Info_GJBG","NVarChar","500"}
            };
        }
        public override SqlParameter[] GetParameters()
        {
            var dm = this;
            // Values are assigned by position to the parameter array from M_Base, matching the row
            // order of FieldList.
            SqlParameter[] sp = GetSP();
            sp[0].Value = dm.ID;
            sp[1].Value = dm.InfoID;
            sp[2].Value = dm.PubID;
            sp[3].Value = dm.F_AdminID;
            sp[4].Value = dm.F_AdminName;
            sp[5].Value = dm.F_Result;
            sp[6].Value = dm.F_CDate;
            sp[7].Value = dm.F_Remind;
            sp[8].Value = dm.S_AdminID;
            sp[9].Value = dm.S_AdminName;
            sp[10].Value = dm.S_Result;
            sp[11].Value = dm.S_CDate;
            sp[12].Value = dm.S_Remind;
            sp[13].Value = dm.CDate;
            sp[14].Value = dm.ZType;
            sp[15].Value = dm.ZStatus;
            sp[16].Value = dm.Remind;
            sp[17].Value = dm.S_JBR;
            sp[18].Value = dm.FinishDate;
            sp[19].Value = dm.Info_CS;
            sp[20].Value = dm.Info_GJBG;
            return sp;
        }

        public M_Ex_PubAudit GetModelFromReader(DbDataReader rdr)
        {
            var dm = new M_Ex_PubAudit();
            // ID uses Convert.ToInt32 directly, so a null ID throws. The other integer columns
            // fall back to 0.
            dm.ID = Convert.ToInt32(rdr["ID"]);
            dm.InfoID = ConvertToInt(rdr["InfoID"], 0);
            dm.PubID = ConvertToInt(rdr["PubID"], 0);
            dm.F_AdminID = ConvertToInt(rdr["F_AdminID"], 0);
            // Text columns go through ConverToStr, so the Info_CS and Info_GJBG defaults are
            // replaced by whatever the row holds.
            dm.F_AdminName = ConverToStr(rdr["F_AdminName"]);
            dm.F_Result = ConverToStr(rdr["F_Result"]);
            dm.F_CDate = ConverToStr(rdr["F_CDate"]);
            dm.F_Remind = ConverToStr(rdr["F_Remind"]);
            dm.S_AdminID = ConvertToInt(rdr["S_AdminID"], 0);
            dm.S_AdminName = ConverToStr(rdr["S_AdminName"]);
            dm.S_Result = ConverToStr(rdr["S_Result"]);
            dm.S_CDate = ConverToStr(rdr["S_CDate"]);
            dm.S_Remind = ConverToStr(rdr["S_Remind"]);
            dm.CDate = ConvertToDate(rdr["CDate"]);
            dm.ZType = ConverToStr(rdr["ZType"]);
            dm.ZStatus = ConvertToInt(rdr["ZStatus"], 0);
            dm.Remind = ConverToStr(rdr["Remind"]);
            dm.S_JBR = ConverToStr(rdr["S_JBR"]);
            dm.FinishDate = ConverToStr(rdr["FinishDate"]);
            dm.Info_CS = ConverToStr(rdr["Info_CS"]);
            dm.Info_GJBG = ConverToStr(rdr["Info_GJBG"]);
            // The reader is closed after one row, so each reader can map only one model. Callers
            // read a single row inside a using block.
            rdr.Close();
            return dm;
        }
    }
}
