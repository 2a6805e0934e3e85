/*
 * Holds eight values for one record, with id, Tform, Ito, Tnum and Point as ints and Tname, Timg
 * and Tinfo as strings. Every property is a direct get/set over its private field, with no
 * constructor and no checks, so ints start at 0 and strings at "".
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Package
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Tname = String.Empty;
        public string Tname
        {
            set { m_Tname = value; }
            get { return m_Tname; }
        }
        private string m_Timg = String.Empty;
        public string Timg
        {
            set { m_Timg = value; }
            get { return m_Timg; }
        }
        private string m_Tinfo = String.Empty;
        public string Tinfo
        {
            set { m_Tinfo = value; }
            get { return m_Tinfo; }
        }
        private int m_Tform;
        public int Tform
        {
            set { m_Tform = value; }
            get { return m_Tform; }
        }
        private int m_Ito;
        public int Ito
        {
            set { m_Ito = value; }
            get { return m_Ito; }
        }
        /// <summary>
        /// Tnum and Point have no lower bound, so a negative value assigned here is kept as is.
        /// </summary>
        private int m_Tnum;
        public int Tnum
        {
            set { m_Tnum = value; }
            get { return m_Tnum; }
        }
        private int m_Point;
        public int Point
        {
            set { m_Point = value; }
            get { return m_Point; }
        }
    }
}
