/*
 * Holds sixteen values of one record as a serializable data holder: an int id, a CreateTime,
 * eleven strings and three int markers (Istop, Disable and Isbest). Each property only stores and
 * returns its private field, so no text is trimmed, checked or formatted, and every string reads
 * "" until set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Manufacturers
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        /// <summary>
        /// Producername and Smallname are set independently, and nothing derives one from the
        /// other.
        /// </summary>
        private string m_Producername = String.Empty;
        public string Producername
        {
            set { m_Producername = value; }
            get { return m_Producername; }
        }
        private string m_Smallname = String.Empty;
        public string Smallname
        {
            set { m_Smallname = value; }
            get { return m_Smallname; }
        }
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        private string m_Coadd = String.Empty;
        public string Coadd
        {
            set { m_Coadd = value; }
            get { return m_Coadd; }
        }
        private string m_Telpho = String.Empty;
        public string Telpho
        {
            set { m_Telpho = value; }
            get { return m_Telpho; }
        }
        private string m_FaxCode = String.Empty;
        public string FaxCode
        {
            set { m_FaxCode = value; }
            get { return m_FaxCode; }
        }
        private string m_PostCode = String.Empty;
        public string PostCode
        {
            set { m_PostCode = value; }
            get { return m_PostCode; }
        }
        /// <summary>
        /// CoWebsite and Email are plain strings whose format this class does not check.
        /// </summary>
        private string m_CoWebsite = String.Empty;
        public string CoWebsite
        {
            set { m_CoWebsite = value; }
            get { return m_CoWebsite; }
        }
        private string m_Email = String.Empty;
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }
        /// <summary>
        /// CoClass is text rather than a number, so any comparison of its value is a string
        /// comparison done by the caller.
        /// </summary>
        private string m_CoClass = String.Empty;
        public string CoClass
        {
            set { m_CoClass = value; }
            get { return m_CoClass; }
        }
        private string m_CoPhoto = String.Empty;
        public string CoPhoto
        {
            set { m_CoPhoto = value; }
            get { return m_CoPhoto; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// Istop, Disable and Isbest are ints rather than bools, so any integer is stored, and none
        /// of them affects the other fields.
        /// </summary>
        private int m_Istop;
        public int Istop
        {
            set { m_Istop = value; }
            get { return m_Istop; }
        }
        private int m_Disable;
        public int Disable
        {
            set { m_Disable = value; }
            get { return m_Disable; }
        }
        private int m_Isbest;
        public int Isbest
        {
            set { m_Isbest = value; }
            get { return m_Isbest; }
        }
    }
}
