/*
 * Pairs an int ID with a Name through two properties. It has an implicit parameterless
 * constructor, no [Serializable] mark, and a null Name until set.
 */
namespace EvreTix.Model
{
    public class M_Game_TemplateGroup
    {
        private int m_ID;
        private string m_Name;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }
}
