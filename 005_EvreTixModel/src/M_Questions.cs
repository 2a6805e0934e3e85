/*
 * Holds one question row as data: integer id, class, difficulty, knowledge, type, view, paper and
 * order values; text title, content, answer and inputer; a creation time; and a Count. Each
 * property is an unchecked pass-through. Nothing here ties Paper_Id or p_Order to any other record
 * or keeps them unique.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Questions
    {
        private int m_p_id;
        public int p_id
        {
            set { m_p_id = value; }
            get { return m_p_id; }
        }
        private string m_p_title = String.Empty;
        public string p_title
        {
            set { m_p_title = value; }
            get { return m_p_title; }
        }
        private DateTime m_p_CreateTime;
        public DateTime p_CreateTime
        {
            set { m_p_CreateTime = value; }
            get { return m_p_CreateTime; }
        }
        private string m_p_Content = String.Empty;
        public string p_Content
        {
            set { m_p_Content = value; }
            get { return m_p_Content; }
        }
        private string m_p_Answer = String.Empty;
        public string p_Answer
        {
            set { m_p_Answer = value; }
            get { return m_p_Answer; }
        }
        private int m_p_Class;
        public int p_Class
        {
            set { m_p_Class = value; }
            get { return m_p_Class; }
        }
        private int m_p_Difficulty;
        public int p_Difficulty
        {
            set { m_p_Difficulty = value; }
            get { return m_p_Difficulty; }
        }
        private string m_p_Inputer = String.Empty;
        public string p_Inputer
        {
            set { m_p_Inputer = value; }
            get { return m_p_Inputer; }
        }
        private int m_p_Knowledge;
        public int p_Knowledge
        {
            set { m_p_Knowledge = value; }
            get { return m_p_Knowledge; }
        }
        private int m_p_Type;
        public int p_Type
        {
            set { m_p_Type = value; }
            get { return m_p_Type; }
        }
        /// <summary>
        /// p_Views is an int with no guard. In the default unchecked context, incrementing it past
        /// int.MaxValue (2147483647) wraps it to -2147483648.
        /// </summary>
        private int m_p_Views;
        public int p_Views
        {
            set { m_p_Views = value; }
            get { return m_p_Views; }
        }
        private int m_Paper_Id;
        public int Paper_Id
        {
            set { m_Paper_Id = value; }
            get { return m_Paper_Id; }
        }
        private int m_p_Order;
        public int p_Order
        {
            set { m_p_Order = value; }
            get { return m_p_Order; }
        }
        /// <summary>
        /// Count sits beside the row fields rather than in a separate type. Nothing in this class
        /// fills it, and it reads 0 until it is set.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}
