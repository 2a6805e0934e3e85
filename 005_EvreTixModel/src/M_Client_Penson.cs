/*
 * Holds the personal details of one client as a serializable bag of get/set properties, keyed by
 * Flow and Code, the same two names used in M_Client_Basic. Apart from Flow and Birthday, every
 * field is a string that starts empty, so phone numbers, postcodes and identifiers keep whatever
 * characters are given, including leading zeros and spaces. Nothing validates formats, lengths or
 * consistency between fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Client_Penson
    {
        /// <summary>
        /// Flow reads 0 until set, so a fresh object and one stored with 0 look alike.
        /// </summary>
        private int m_Flow;
        public int Flow
        {
            set { m_Flow = value; }
            get { return m_Flow; }
        }
        private string m_Code = String.Empty;
        public string Code
        {
            set { m_Code = value; }
            get { return m_Code; }
        }
        /// <summary>
        /// Sex is free text, so values that differ only in case or spacing are distinct strings.
        /// </summary>
        private string m_Sex = String.Empty;
        public string Sex
        {
            set { m_Sex = value; }
            get { return m_Sex; }
        }
        private string m_Native = String.Empty;
        public string Native
        {
            set { m_Native = value; }
            get { return m_Native; }
        }
        private string m_Nation = String.Empty;
        public string Nation
        {
            set { m_Nation = value; }
            get { return m_Nation; }
        }
        private string m_Marriage = String.Empty;
        public string Marriage
        {
            set { m_Marriage = value; }
            get { return m_Marriage; }
        }
        private string m_Finish_School = String.Empty;
        public string Finish_School
        {
            set { m_Finish_School = value; }
            get { return m_Finish_School; }
        }
        /// <summary>
        /// The _Love fields are independent strings; nothing joins or splits multiple entries
        /// within one of them.
        /// </summary>
        private string m_Cultrue_Love = String.Empty;
        public string Cultrue_Love
        {
            set { m_Cultrue_Love = value; }
            get { return m_Cultrue_Love; }
        }
        private string m_Sport_Love = String.Empty;
        public string Sport_Love
        {
            set { m_Sport_Love = value; }
            get { return m_Sport_Love; }
        }
        private string m_Life_Love = String.Empty;
        public string Life_Love
        {
            set { m_Life_Love = value; }
            get { return m_Life_Love; }
        }
        private string m_FUN_Love = String.Empty;
        public string FUN_Love
        {
            set { m_FUN_Love = value; }
            get { return m_FUN_Love; }
        }
        private string m_Other_Love = String.Empty;
        public string Other_Love
        {
            set { m_Other_Love = value; }
            get { return m_Other_Love; }
        }
        /// <summary>
        /// Birthday reads DateTime.MinValue, year 1, until assigned, so an unset value is a valid
        /// date rather than an error.
        /// </summary>
        private DateTime m_Birthday;
        public DateTime Birthday
        {
            set { m_Birthday = value; }
            get { return m_Birthday; }
        }
        /// <summary>
        /// Income is a string, so it cannot be summed or compared numerically without parsing
        /// first.
        /// </summary>
        private string m_Income = String.Empty;
        public string Income
        {
            set { m_Income = value; }
            get { return m_Income; }
        }
        private string m_Home_Circs = String.Empty;
        public string Home_Circs
        {
            set { m_Home_Circs = value; }
            get { return m_Home_Circs; }
        }
        private string m_Education = String.Empty;
        public string Education
        {
            set { m_Education = value; }
            get { return m_Education; }
        }
        /// <summary>
        /// Message_Address is one string; country, province and city are held separately, and the
        /// class does not keep them in agreement.
        /// </summary>
        private string m_Message_Address = String.Empty;
        public string Message_Address
        {
            set { m_Message_Address = value; }
            get { return m_Message_Address; }
        }
        /// <summary>
        /// As strings, the phone fields keep leading zeros: "0123" stays "0123", where an int would
        /// read 123.
        /// </summary>
        private string m_Work_Phone = String.Empty;
        public string Work_Phone
        {
            set { m_Work_Phone = value; }
            get { return m_Work_Phone; }
        }
        private string m_Home_Phone = String.Empty;
        public string Home_Phone
        {
            set { m_Home_Phone = value; }
            get { return m_Home_Phone; }
        }
        private string m_Fax_phone = String.Empty;
        public string Fax_phone
        {
            set { m_Fax_phone = value; }
            get { return m_Fax_phone; }
        }
        private string m_Telephone = String.Empty;
        public string Telephone
        {
            set { m_Telephone = value; }
            get { return m_Telephone; }
        }
        private string m_Little_Smart = String.Empty;
        public string Little_Smart
        {
            set { m_Little_Smart = value; }
            get { return m_Little_Smart; }
        }
        private string m_Homepage = String.Empty;
        public string Homepage
        {
            set { m_Homepage = value; }
            get { return m_Homepage; }
        }
        /// <summary>
        /// QQ_Code through Aim_Code are plain strings with no format check and may hold any text.
        /// </summary>
        private string m_QQ_Code = String.Empty;
        public string QQ_Code
        {
            set { m_QQ_Code = value; }
            get { return m_QQ_Code; }
        }
        private string m_ICQ_Code = String.Empty;
        public string ICQ_Code
        {
            set { m_ICQ_Code = value; }
            get { return m_ICQ_Code; }
        }
        private string m_UC_Code = String.Empty;
        public string UC_Code
        {
            set { m_UC_Code = value; }
            get { return m_UC_Code; }
        }
        /// <summary>
        /// Email_Address is not checked for an @ or any other syntax.
        /// </summary>
        private string m_Email_Address = String.Empty;
        public string Email_Address
        {
            set { m_Email_Address = value; }
            get { return m_Email_Address; }
        }
        private string m_MSN_Code = String.Empty;
        public string MSN_Code
        {
            set { m_MSN_Code = value; }
            get { return m_MSN_Code; }
        }
        private string m_YaoHu_Code = String.Empty;
        public string YaoHu_Code
        {
            set { m_YaoHu_Code = value; }
            get { return m_YaoHu_Code; }
        }
        private string m_Aim_Code = String.Empty;
        public string Aim_Code
        {
            set { m_Aim_Code = value; }
            get { return m_Aim_Code; }
        }
        /// <summary>
        /// Id_Code is text, so values with letters, or with more digits than an int can hold, are
        /// kept whole.
        /// </summary>
        private string m_Id_Code = String.Empty;
        public string Id_Code
        {
            set { m_Id_Code = value; }
            get { return m_Id_Code; }
        }
        /// <summary>
        /// ZipCodeW keeps leading zeros because it is a string: "01234" is not reduced to 1234.
        /// </summary>
        private string m_ZipCodeW = String.Empty;
        public string ZipCodeW
        {
            set { m_ZipCodeW = value; }
            get { return m_ZipCodeW; }
        }
        /// <summary>
        /// country, province and city are lowercase property names, unlike the rest; case-sensitive
        /// name matching must use them exactly.
        /// </summary>
        private string m_country = String.Empty;
        public string country
        {
            set { m_country = value; }
            get { return m_country; }
        }
        private string m_province = String.Empty;
        public string province
        {
            set { m_province = value; }
            get { return m_province; }
        }
        private string m_city = String.Empty;
        public string city
        {
            set { m_city = value; }
            get { return m_city; }
        }
    }
}
