/*
 * Turns interaction form data, sent by the mini program as a JSON object, into a row of the
 * interaction's own table and writes it through B_CodeModel. GetFormDT parses the JSON into a
 * one-row table. FillForAdd or FilleForUpdate then copies matching columns into a new or existing
 * row, skipping the system fields in fields_ignore. Both set the row's table name so that Insert
 * and UpdateById know which table to write.
 */
using System;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using EvreTix.BLL;
using EvreTix.BLL.CreateJS;
using EvreTix.BLL.Helper;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using EvreTix.SQLDAL.SQL;
using Microsoft.AspNetCore.Http;

namespace EvreTix.Extend.WXAPP
{
    public class WXAppPub
    {
        /// <summary>
        /// System columns that FillByTable never takes from the form. FillForAdd sets several of
        /// them itself.
        /// </summary>
        public static string[] fields_ignore = "ID,Pubupid,PubUserName,PubUserID,PubInputer,Parentid,PubIP,Pubnum,Pubstart,PubAddTime,Optimal".Split(',');
        //为表单中的每一个元素设置值.内容由微信应用直接传过来
        public static DataTable GetFormDT(string model)
        {
            if (string.IsNullOrEmpty(model)) { return null; }
            DataTable formDT = new DataTable();
            try
            {
                // Wraps the single JSON object in brackets so it parses as a one-row table. Bad
                // JSON or zero rows gives null, which the fill methods turn into an exception.
                formDT = JsonConvert.DeserializeObject<DataTable>("[" + model + "]");
                if (formDT.Rows.Count > 0) { return formDT; }
                return null;
            }
            catch { return null; }
        }
        /// <summary>
        /// 通过HttpContext中的数据,并绑定到DR
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formDT"></param>
        public static DataRow FillForAdd(HttpContext ctx, M_Pub pubMod, DataTable formDT, M_LiteUser litemu)
        {
            if (formDT == null) { throw new Exception("未指定互动数据"); }
            // NewRow on the selected table gives a blank row with that table's columns.
            DataRow codeDR = DBCenter.Sel(pubMod.PubTableName, "", "").NewRow();
            FillByTable(codeDR, formDT, fields_ignore);
            //---------------------
            codeDR["PubAddTime"] = DateTime.Now;
            codeDR["PubUserName"] = litemu.userName;
            codeDR["PubUserID"] = litemu.userId;
            codeDR["PubIP"] = IPScaner.GetUserIP(ctx);
            codeDR["Pubupid"] = pubMod.Pubid;
            // PubIsTrue 1 stores Pubstart 0, and any other value stores 1.
            codeDR["Pubstart"] = (pubMod.PubIsTrue == 1) ? 0 : 1;//绑定审核
            // Insert takes the target table from the row's table name, so it is set here.
            codeDR.Table.TableName = pubMod.PubTableName;
            return codeDR;
        }
        public static DataRow FilleForUpdate(int id, M_Pub pubMod, DataTable formDT)
        {
            if (formDT == null) { throw new Exception("未指定互动数据"); }
            DataTable oldDT = DBCenter.Sel(pubMod.PubTableName, "ID=" + id, "ID DESC");
            if (oldDT.Rows.Count < 1) { throw new Exception("[" + id + "]互动信息不存在"); }
            DataRow codeDR = oldDT.Rows[0];
            FillByTable(codeDR, formDT, fields_ignore);
            codeDR.Table.TableName = pubMod.PubTableName;
            return codeDR;
        }
        /// <summary>
        /// 将表单数据绑定到CodeDR
        /// </summary>
        /// <param name="codeDR"></param>
        /// <param name="formDT"></param>
        public static void FillByTable(DataRow codeDR, DataTable formDT, string[] ignores)
        {
            if (formDT == null || formDT.Rows.Count < 1) { throw new Exception("未指定数据"); }
            foreach (DataColumn dc in codeDR.Table.Columns)
            {
                // Ignored names are compared without regard to case. Only columns present in both
                // tables are copied, and only from the first form row.
                if (ignores.Length > 0 && ignores.FirstOrDefault(m => m.ToLower().Equals(dc.ColumnName.ToLower())) != null) { continue; }
                if (formDT.Columns.Contains(dc.ColumnName))
                {
                    codeDR[dc.ColumnName] = formDT.Rows[0][dc.ColumnName];
                }
            }
        }
        /// <summary>
        /// 成功后回返ID
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static int Insert(DataRow dr)
        {
            // Returns what B_CodeModel.Insert gives for the id column.
            return new B_CodeModel(dr.Table.TableName).Insert(dr, "id");
        }
        public static void UpdateById(int id, DataRow dr)
        {
            B_CodeModel bll = new B_CodeModel(dr.Table.TableName);
            // The row's ID is overwritten with the argument before the update by id.
            dr["ID"] = id;
            bll.UpdateByID(dr, "id");
        }
    }
}
