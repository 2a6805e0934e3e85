/*
 * Holds one label judgement record: three ints and six strings exposed through plain get/set
 * properties, plus LabelJudeList, which names those nine properties in the same order as the full
 * constructor's parameters. The string fields start as string.Empty, so an instance made with the
 * parameterless constructor returns empty strings rather than null, while the full constructor
 * copies whatever it is given, null included. No property validates its value or ties it to
 * another.
 */
namespace EvreTix.Model
{
    //标签判断内容
    using System;

    [Serializable]
    public class M_LabelJude
    {
        private int m_JudeID;
        private int m_LabelID;
        private int m_IsOpen;
        /// <summary>
        /// These initialisers run before either constructor body, so their empty strings only
        /// remain when the full constructor is not used or is handed empty strings itself.
        /// </summary>
        private string m_Modeltypeinfo = string.Empty;
        private string m_addroot = string.Empty;
        private string m_setroot = string.Empty;
        private string m_Modelvalue = string.Empty;
        private string m_Valueroot = string.Empty;
        private string m_FalseContent = string.Empty;

        public M_LabelJude()
        { }

        public M_LabelJude(int JudeID, string Modeltypeinfo, string addroot, string setroot, string Modelvalue, string Valueroot, int LabelID, int IsOpen, string FalseContent)
        {
            this.m_JudeID = JudeID;
            this.m_Modeltypeinfo = Modeltypeinfo;
            this.m_addroot = addroot;
            this.m_setroot = setroot;
            this.m_Modelvalue = Modelvalue;
            this.m_Valueroot = Valueroot;
            this.m_LabelID = LabelID;
            this.m_IsOpen = IsOpen;
            this.m_FalseContent = FalseContent;
        }

        /// <summary>
        /// Builds a new array on every call, so a caller may change it without affecting later
        /// calls. The names match the property names exactly, including the lower-case addroot and
        /// setroot, and follow the constructor's parameter order, JudeID first and FalseContent
        /// ninth.
        /// </summary>
        public string[] LabelJudeList()
        {
            return new string[] { "JudeID", "Modeltypeinfo", "addroot", "setroot", "Modelvalue", "Valueroot", "LabelID", "IsOpen", "FalseContent" };
        }

        public int JudeID
        {
            get
            {
                return this.m_JudeID;
            }
            set
            {
                this.m_JudeID = value;
            }
        }

        public string Modeltypeinfo
        {
            get
            {
                return this.m_Modeltypeinfo;
            }
            set
            {
                this.m_Modeltypeinfo = value;
            }
        }

        public string addroot
        {
            get
            {
                return this.m_addroot;
            }
            set
            {
                this.m_addroot = value;
            }
        }

        public string setroot
        {
            get
            {
                return this.m_setroot;
            }
            set
            {
                this.m_setroot = value;
            }
        }

        public string Modelvalue
        {
            get
            {
                return this.m_Modelvalue;
            }
            set
            {
                this.m_Modelvalue = value;
            }
        }

        public string Valueroot
        {
            get
            {
                return this.m_Valueroot;
            }
            set
            {
                this.m_Valueroot = value;
            }
        }

        public int LabelID
        {
            get
            {
                return this.m_LabelID;
            }
            set
            {
                this.m_LabelID = value;
            }
        }

        /// <summary>
        /// Stored as a plain int; the class gives no meaning to particular values and accepts any.
        /// </summary>
        public int IsOpen
        {
            get
            {
                return this.m_IsOpen;
            }
            set
            {
                this.m_IsOpen = value;
            }
        }

        public string FalseContent
        {
            get
            {
                return this.m_FalseContent;
            }
            set
            {
                this.m_FalseContent = value;
            }
        }
    }
}
