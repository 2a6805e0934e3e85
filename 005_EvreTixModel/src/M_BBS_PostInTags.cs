/*
 * Links a tag to a post through three integer keys. It has an empty constructor, a constructor
 * that sets all three keys, and a method that returns the property names.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 帖子相关文章/图片/视频 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_PostInTags
    {
        public M_BBS_PostInTags()
        { }

        /// <summary>
        /// Arguments are stored in the order TagID, PostID, PostInTagsID, which is the same order
        /// BBS_PostInTagsList returns.
        /// </summary>
        public M_BBS_PostInTags(
               int TagID,
               int PostID,
               int PostInTagsID
            )
        {
                this.m_TagID=TagID;
                this.m_PostID=PostID;
                this.m_PostInTagsID=PostInTagsID;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] BBS_PostInTagsList()
        {
            // A new array is built on every call, so a caller that changes the returned array does
            // not affect later calls.
            string[] aryList = { "TagID", "PostID", "PostInTagsID" };
            return aryList;
        }
        #region 类属性定义
        private int m_TagID;          
        public int TagID
        {
            set{ m_TagID = value; }
            get{ return m_TagID; }
        }        
        private int m_PostID;          
        public int PostID
        {
            set{ m_PostID = value; }
            get{ return m_PostID; }
        }        
        private int m_PostInTagsID;          
        public int PostInTagsID
        {
            set{ m_PostInTagsID = value; }
            get{ return m_PostInTagsID; }
        }        
        #endregion
    }
}
