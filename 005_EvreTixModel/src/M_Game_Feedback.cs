/*
 * Holds one feedback entry as seven settable values with no constructors or name list, so it is
 * built through the compiler-supplied parameterless constructor and then filled property by
 * property.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 游戏反馈管理-实体对象
    /// </summary>
    [Serializable]
    public class M_Game_Feedback
    {
        /// <summary>
        /// There is no setter logic, so FeedbackId, Uid and Gid accept any int, including 0 and
        /// negatives.
        /// </summary>
        private int m_FeedbackId; //自动编号
        private int m_Uid;		//反馈人ID
        private int m_Gid;		//所属游戏ID
        /// <summary>
        /// The string fields have no initializers, so ArticleTitle, FeedbackType and Explanin read
        /// as null until set, and CreateTime reads as DateTime.MinValue.
        /// </summary>
        private string m_ArticleTitle; //文章标题
        private string m_FeedbackType;  //反馈类型
        private string m_Explanin;  //说明
        private DateTime m_CreateTime; //添加时间   
        #region Model
        public int FeedbackId
        {
            get { return m_FeedbackId; }
            set { m_FeedbackId = value; }
        }
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        public string ArticleTitle
        {
            get { return m_ArticleTitle; }
            set { m_ArticleTitle = value; }
        }
         
        public string FeedbackType
        {
            set { m_FeedbackType = value; }
            get { return m_FeedbackType; }
        }
        public string Explanin
        {
            set { m_Explanin = value; }
            get { return m_Explanin; }
        }
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        #endregion
    }
   
}
