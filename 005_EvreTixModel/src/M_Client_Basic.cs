/*
 * Holds the basic record of one client as a serializable bag of get/set properties. Apart from
 * Flow and Add_Date, every field is a string that starts empty, so ratings, categories and
 * addresses are free text with no list of allowed values, format or length enforced. Flow and Code
 * also appear in M_Client_Penson, and Flow in M_Client_Service, though nothing in these classes
 * ties the records together.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Client_Basic
    {
        /// <summary>
        /// Flow reads 0 on a new object, so an unset Flow and a stored 0 look the same.
        /// </summary>
        private int m_Flow;
        public int Flow
        {
            set { m_Flow = value; }
            get { return m_Flow; }
        }
        /// <summary>
        /// Code is a string key, so leading zeros and letters survive, unlike in the int Flow.
        /// </summary>
        private string m_Code = String.Empty;
        public string Code
        {
            set { m_Code = value; }
            get { return m_Code; }
        }
        private string m_P_name = String.Empty;
        public string P_name
        {
            set { m_P_name = value; }
            get { return m_P_name; }
        }
        private string m_P_alias = String.Empty;
        public string P_alias
        {
            set { m_P_alias = value; }
            get { return m_P_alias; }
        }
        /// <summary>
        /// Any of these string properties can be set to null; the empty-string default applies only
        /// to a fresh object.
        /// </summary>
        private string m_Client_Upper = String.Empty;
        public string Client_Upper
        {
            set { m_Client_Upper = value; }
            get { return m_Client_Upper; }
        }
        private string m_Client_Area = String.Empty;
        public string Client_Area
        {
            set { m_Client_Area = value; }
            get { return m_Client_Area; }
        }
        private string m_Client_Calling = String.Empty;
        public string Client_Calling
        {
            set { m_Client_Calling = value; }
            get { return m_Client_Calling; }
        }
        /// <summary>
        /// Client_Value, Client_Credit and Client_Importance are strings, so ordering them compares
        /// text: "10" sorts before "9" under ordinal comparison.
        /// </summary>
        private string m_Client_Value = String.Empty;
        public string Client_Value
        {
            set { m_Client_Value = value; }
            get { return m_Client_Value; }
        }
        private string m_Client_Credit = String.Empty;
        public string Client_Credit
        {
            set { m_Client_Credit = value; }
            get { return m_Client_Credit; }
        }
        private string m_Client_Importance = String.Empty;
        public string Client_Importance
        {
            set { m_Client_Importance = value; }
            get { return m_Client_Importance; }
        }
        private string m_Client_Connection = String.Empty;
        public string Client_Connection
        {
            set { m_Client_Connection = value; }
            get { return m_Client_Connection; }
        }
        private string m_Client_Group = String.Empty;
        public string Client_Group
        {
            set { m_Client_Group = value; }
            get { return m_Client_Group; }
        }
        private string m_Client_Source = String.Empty;
        public string Client_Source
        {
            set { m_Client_Source = value; }
            get { return m_Client_Source; }
        }
        private string m_Client_Phase = String.Empty;
        public string Client_Phase
        {
            set { m_Client_Phase = value; }
            get { return m_Client_Phase; }
        }
        private string m_Client_Type = String.Empty;
        public string Client_Type
        {
            set { m_Client_Type = value; }
            get { return m_Client_Type; }
        }
        /// <summary>
        /// Add_Date is the only DateTime here and reads DateTime.MinValue until assigned; Add_Name
        /// is kept as text, not as an id.
        /// </summary>
        private DateTime m_Add_Date;
        public DateTime Add_Date
        {
            set { m_Add_Date = value; }
            get { return m_Add_Date; }
        }
        private string m_Add_Name = String.Empty;
        public string Add_Name
        {
            set { m_Add_Name = value; }
            get { return m_Add_Name; }
        }
        /// <summary>
        /// Unit_Name through Unit_Address are independent strings; none is required, and each may
        /// stay empty.
        /// </summary>
        private string m_Unit_Name = String.Empty;
        public string Unit_Name
        {
            set { m_Unit_Name = value; }
            get { return m_Unit_Name; }
        }
        private string m_Unit_Post = String.Empty;
        public string Unit_Post
        {
            set { m_Unit_Post = value; }
            get { return m_Unit_Post; }
        }
        private string m_Unit_Title = String.Empty;
        public string Unit_Title
        {
            set { m_Unit_Title = value; }
            get { return m_Unit_Title; }
        }
        private string m_Unit_Class = String.Empty;
        public string Unit_Class
        {
            set { m_Unit_Class = value; }
            get { return m_Unit_Class; }
        }
        private string m_Unit_Operation = String.Empty;
        public string Unit_Operation
        {
            set { m_Unit_Operation = value; }
            get { return m_Unit_Operation; }
        }
        private string m_Unit_Address = String.Empty;
        public string Unit_Address
        {
            set { m_Unit_Address = value; }
            get { return m_Unit_Address; }
        }
        /// <summary>
        /// Title is separate from P_name and P_alias; none of the three is kept in step with the
        /// others.
        /// </summary>
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
    }
}
