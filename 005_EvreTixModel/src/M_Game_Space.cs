/*
 * Holds one space's configuration: ID, class, owning Gid, enabled functions, template, the Dress
 * and UserDress values, owner, two passwords, a config string and creation time. Each property
 * reads or writes its field with no checks. The class has no constructor and no [Serializable]
 * mark. Sfunction, UserDress and SpaceConfig are kept as raw strings, and this class does not
 * parse them.
 */
using System;

namespace EvreTix.Model
{
    public class M_Game_Space
    {
        private int m_Sid;
        /// <summary>
        /// 空间ID
        /// </summary>
        public int Sid
        {
            get { return m_Sid; }
            set { m_Sid = value; }
        }

        /// <summary>
        /// The setter accepts any int, so a value outside the 0 to 4 range listed above is stored
        /// unchanged.
        /// </summary>
        private int m_SpaceClass;
        /// <summary>
        /// 空间分类：0为公开，1为私有（婚恋交友），2为企业，3为隐藏，4为密码
        /// </summary>
        public int SpaceClass
        {
            get { return m_SpaceClass; }
            set { m_SpaceClass = value; }
        }

        private int m_Gid;
        /// <summary>
        /// 空间所属团队
        /// </summary>
        public int Gid
        {
            get { return m_Gid; }
            set { m_Gid = value; }
        }

        private string m_Sfunction;
        /// <summary>
        /// 团队启用功能
        /// </summary>
        public string Sfunction
        {
            get { return m_Sfunction; }
            set { m_Sfunction = value; }
        }

        private int m_Stemplate;
        /// <summary>
        /// 空间模板
        /// </summary>
        public int Stemplate
        {
            get { return m_Stemplate; }
            set { m_Stemplate = value; }
        }

        /// <summary>
        /// Dress is an int while UserDress is a string; the two are separate members with no link
        /// between them in this class.
        /// </summary>
        private int m_Dress;
        /// <summary>
        /// 首页包ID
        /// </summary>
        public int Dress
        {
            get { return m_Dress; }
            set { m_Dress = value; }
        }

        private string m_UserDress;
        /// <summary>
        /// 用户资料装扮
        /// </summary>
        public string UserDress
        {
            get { return m_UserDress; }
            set { m_UserDress = value; }
        }

        /// <summary>
        /// MasterID and Gid are independent ints, and nothing here checks that the owner belongs to
        /// that team.
        /// </summary>
        private int m_MasterID;
        /// <summary>
        /// 空间所属用户ID
        /// </summary>
        public int MasterID
        {
            get { return m_MasterID; }
            set { m_MasterID = value; }
        }


        private string m_ReadPassword;
        /// <summary>
        /// 空间访问密码（明文）
        /// </summary>
        public string ReadPassword
        {
            get { return m_ReadPassword; }
            set { m_ReadPassword = value; }
        }

        private string m_ManagePassword;
        /// <summary>
        /// 空间管理密码（明文）
        /// </summary>
        public string ManagePassword
        {
            get { return m_ManagePassword; }
            set { m_ManagePassword = value; }
        }

        /// <summary>
        /// SpaceConfig starts as null when it is never assigned, as do the other string members.
        /// </summary>
        private string m_SpaceConfig;
        /// <summary>
        /// 空间配置属性
        /// </summary>
        public string SpaceConfig
        {
            get { return m_SpaceConfig; }
            set { m_SpaceConfig = value; }
        }

        /// <summary>
        /// CreateTime stays at DateTime.MinValue until it is set.
        /// </summary>
        private DateTime m_CreateTime;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
    }
}
