/*
 * Reads and writes rows of the ZL_Ex_PubAudit table through DBCenter, and maps reader rows to
 * M_Ex_PubAudit through one reusable empty model instance. Lookups by ID or by the form and record
 * pair return null when no row matches. NewModel inserts a fresh row and stores the returned key
 * on the model.
 */
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Model.Pub;
using EvreTix.SQLDAL;
using EvreTix.SQLDAL.SQL;

namespace EvreTix.Extend
{
    public class B_Ex_PubAudit
    {
        /// <summary>
        /// Used only to call GetModelFromReader, which builds a new model each time and closes the
        /// reader after mapping one row.
        /// </summary>
        private M_Ex_PubAudit initMod = new M_Ex_PubAudit();
        public string TbName = "ZL_Ex_PubAudit", PK = "ID";
        //--------------Sel
        public M_Ex_PubAudit SelReturnModel(int ID)
        {
            using (System.Data.Common.DbDataReader rdr = DBCenter.SelReturnReader(TbName, PK, ID))
            {
                if (rdr.Read())
                {
                    return initMod.GetModelFromReader(rdr);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 根据公示表单ID/信息ID获取一个实例
        /// </summary>
        /// <returns></returns>
        public M_Ex_PubAudit SelModelByInfoID(int pubId, int infoId, int status = 99)
        {
            // The ids are inlined as integers. Rows are ordered by ID DESC, so when several rows
            // share a pair the newest wins: with rows 5 and 8 for the same pair, row 8 is
            // returned.
            string where = "InfoID=" + infoId + " AND PubID=" + pubId;
            using (System.Data.Common.DbDataReader rdr = DBCenter.SelReturnReader(TbName, where, "ID DESC", null))
            {
                if (rdr.Read())
                {
                    return initMod.GetModelFromReader(rdr);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 不存在则创建
        /// </summary>
        /// <param name="pubId"></param>
        /// <param name="infoId"></param>
        /// <returns></returns>
        public M_Ex_PubAudit NewModel(int pubId, int infoId)
        {
            // Inserts a row carrying the model defaults (Info_CS, Info_GJBG, ZStatus 99, CDate
            // now) and copies the key returned by Insert into ID.
            var model = new M_Ex_PubAudit();
            model.PubID = pubId;
            model.InfoID = infoId;
            model.ID = this.Insert(model);
            return model;
        }
        //-------------------
        // -------- INSERT
        public int Insert(M_Ex_PubAudit model)
        {
            return DBCenter.Insert(model);
        }
        // -------- UPDATE
        public bool UpdateByID(M_Ex_PubAudit model)
        {
            return DBCenter.UpdateByID(model, model.ID);
        }
        // -------- DELETE
        public void Del(string ids)
        {
            // Null or empty input returns without touching the database, and the id list is
            // checked before it is inlined into the delete.
            if (string.IsNullOrEmpty(ids)) { return; }
            SafeSC.CheckIDSEx(ids);
            DBCenter.DelByIDS(TbName, PK, ids);
        }
        /// <summary>
        /// 完整厚重的Select语句
        /// </summary>
        public DataTable Sel()
        {
            // Returns every row of the table, with no filter or ordering.
            return DBCenter.Sel(TbName, "", "", null);
        }

    }
}
