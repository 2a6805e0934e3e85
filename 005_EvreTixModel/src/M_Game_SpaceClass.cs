/*
 * Holds one section record as eight settable values with no constructor, name list or
 * serialization attribute, so instances come from the compiler-supplied parameterless constructor
 * and are filled property by property.
 */
namespace EvreTix.Model
{
    public class M_Game_SpaceClass
    {
        #region Model
        private int m_SCid; /*栏目自动ID*/
        private string m_SCname;  /*栏目名称*/
        private int m_SCprent; /*所属栏目ID*/
        private int m_SCnum;  /*子栏目个数*/
        private int m_Gid; /*游戏ID*/
        private int m_Stype; /*类型*/
        /// <summary>
        /// Spassword, SCname and m_private have no initializers, so they read as null until
        /// assigned, while the int fields read as 0.
        /// </summary>
        private string m_Spassword;  /*空间密码*/
        private string m_private;
        public int SCid
        {
            get { return m_SCid; }
            set { m_SCid = value; }
        }
        public string SCname
        {
            get { return m_SCname; }
            set { m_SCname = value; }
        }
        public int SCprent
        {
            get { return m_SCprent; }
            set { m_SCprent = value; }
        }
        public int SCnum
        {
            get { return m_SCnum; }
            set { m_SCnum = value; }
        }
        public int Gid
        {
            get { return m_Gid; }
            set { m_Gid = value; }
        }
        public int Stype
        {
            get { return m_Stype; }
            set { m_Stype = value; }
        }
        public string Spassword
        {
            get { return m_Spassword; }
            set { m_Spassword = value; }
        }
        /// <summary>
        /// This is the public way to reach m_private, whose name differs from the property only by
        /// the leading capital.
        /// </summary>
        public string M_private
        {
            get { return m_private; }
            set { m_private = value; }
        }
        #endregion
    }
}
