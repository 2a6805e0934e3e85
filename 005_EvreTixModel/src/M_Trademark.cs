/*
 * Holds one record of values as read/write properties over private m_ fields, with no checks and
 * no derived values. Strings default to String.Empty, and ints and the DateTime default to 0 and
 * DateTime.MinValue. The Serializable mark puts the private field names into field-based
 * serialized output.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Trademark
    {
        /// <summary>
        /// Begins at 0, so an instance that was never assigned an id cannot be told apart from one
        /// whose id really is 0.
        /// </summary>
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private string m_Trname = String.Empty;
        public string Trname
        {
            set { m_Trname = value; }
            get { return m_Trname; }
        }
        /// <summary>
        /// Producer is an int, not text, so any name tied to it has to be found elsewhere.
        /// </summary>
        private int m_Producer;
        public int Producer
        {
            set { m_Producer = value; }
            get { return m_Producer; }
        }
        private string m_TrClass = String.Empty;
        public string TrClass
        {
            set { m_TrClass = value; }
            get { return m_TrClass; }
        }
        /// <summary>
        /// Isuse, Istop and Isbest are three independent ints rather than bools, so each keeps
        /// whatever number is assigned.
        /// </summary>
        private int m_Isuse;
        public int Isuse
        {
            set { m_Isuse = value; }
            get { return m_Isuse; }
        }
        private int m_Istop;
        public int Istop
        {
            set { m_Istop = value; }
            get { return m_Istop; }
        }
        private int m_Isbest;
        public int Isbest
        {
            set { m_Isbest = value; }
            get { return m_Isbest; }
        }
        private string m_TrPhoto = String.Empty;
        public string TrPhoto
        {
            set { m_TrPhoto = value; }
            get { return m_TrPhoto; }
        }
        /// <summary>
        /// TrContent and TrPhoto are stored verbatim; no length or format limit applies here.
        /// </summary>
        private string m_TrContent = String.Empty;
        public string TrContent
        {
            set { m_TrContent = value; }
            get { return m_TrContent; }
        }
    }
}
