/*
 * Holds one plugin record as a serializable data object whose properties each read and write a
 * private field, with no checks or conversion. Title, Icon and Url start as null rather than empty
 * strings, Id and Uid start at 0, and nothing runs when a value is assigned.
 */
using System;

namespace EvreTix.Model.Component
{
    /// <summary>
    /// 模型类
    /// </summary>
    [Serializable]
    public class M_Plugins
    {

        private int id = 0;
        private int uid = 0;
        private string title = default(string);
	    private string icon = default(string);
        private string url = default(string);
        /// <summary>
        /// Backs Status; it has no initializer, so it starts at 0 like the other int fields.
        /// </summary>
        private int _status;

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
	    /// <summary>
	    /// Backs UpdateTime; as a DateTime struct it holds DateTime.MinValue until a value is
	    /// assigned.
	    /// </summary>
	    private System.DateTime udateTime;

        /// <summary>
        /// 模块ID
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 模块图标
        /// </summary>
        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// 管理员ID
        /// </summary>
        public int Uid
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// 模块URL
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// 模块添加时间
        /// </summary>
        public System.DateTime UpdateTime
        {
            get { return udateTime; }
            set { udateTime = value; }
        }
        #region 构造函数
        /// <summary>
        /// Leaves every field at its initial value; callers fill the object through the property
        /// setters.
        /// </summary>
        public M_Plugins()
        { }
        #endregion
    }
}
