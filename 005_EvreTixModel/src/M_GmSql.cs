/*
 * Holds one SQL text entry tied to a game ID, with its own ID and an execution flag. The
 * four-argument constructor sets all fields, and GmSqlList returns the property names in parameter
 * order.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// M_GmSql:实体类(属性说明自动提取数据库字段的变更信息)
    /// </summary>
    [Serializable]
    public class M_GmSql
    {
        public M_GmSql()
        { }
        /// <summary>
        /// Copies the arguments straight into the backing fields declared below without checking
        /// any of them.
        /// </summary>
        public M_GmSql(int Eid, int ExecuteGid, string ExecuteUname, int  IsExecute)
        {
            _eid = Eid;
            _executegid = ExecuteGid;
            _executesql = ExecuteUname;
            _isexecute = IsExecute;
        }
        public string[] GmSqlList()
        {
            string[] GmSqlString = { "Eid", "ExecuteGid", "ExecuteSql", "IsExecute" };
            return GmSqlString;
        }

        private int _eid;
        private int _executegid;
        private string _executesql = String.Empty;
        /// <summary>
        /// An int flag; the setter accepts any value, not only 0 or 1.
        /// </summary>
        private int _isexecute;
        public int Eid
        {
            set { _eid = value; }
            get { return _eid; }
        }
        public int ExecuteGid
        {
            set { _executegid = value; }
            get { return _executegid; }
        }
        public string ExecuteSql
        {
            set { _executesql = value; }
            get { return _executesql; }
        }
        public int IsExecute
        {
            set { _isexecute = value; }
            get { return _isexecute; }
        }
    }
}
