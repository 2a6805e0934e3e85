/*
 * Collects one serializable record of settable properties: the ints nodeid, parentid, shoptype,
 * userid and Childs, twenty-four string properties, and one double, CMoney. Each property passes
 * straight through to its private field, so no value is formatted, trimmed or validated, and none
 * is derived from another. Every string starts as String.Empty, so a partly filled instance can be
 * read without null checks unless null was explicitly assigned.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_BossInfo
    {
        /// <summary>
        /// nodeid and parentid are plain ints; nothing here forms a tree or stops parentid from
        /// equalling nodeid.
        /// </summary>
        private int m_nodeid;
        public int nodeid
        {
            set { m_nodeid = value; }
            get { return m_nodeid; }
        }
        private int m_parentid;
        public int parentid
        {
            set { m_parentid = value; }
            get { return m_parentid; }
        }
        private int m_shoptype;
        public int shoptype
        {
            set { m_shoptype = value; }
            get { return m_shoptype; }
        }
        private int m_userid;
        public int userid
        {
            set { m_userid = value; }
            get { return m_userid; }
        }
        /// <summary>
        /// Childs is a stored int, not computed from other members, so it stays 0 until assigned.
        /// </summary>
        private int m_Childs;
        public int Childs
        {
            set { m_Childs = value; }
            get { return m_Childs; }
        }
        private string m_Province = String.Empty;
        public string Province
        {
            set { m_Province = value; }
            get { return m_Province; }
        }
        private string m_city = String.Empty;
        public string city
        {
            set { m_city = value; }
            get { return m_city; }
        }
        private string m_CName = String.Empty;
        public string CName
        {
            set { m_CName = value; }
            get { return m_CName; }
        }
        private string m_Address = String.Empty;
        public string Address
        {
            set { m_Address = value; }
            get { return m_Address; }
        }
        private string m_Agent = String.Empty;
        public string Agent
        {
            set { m_Agent = value; }
            get { return m_Agent; }
        }
        private string m_license = String.Empty;
        public string license
        {
            set { m_license = value; }
            get { return m_license; }
        }
        /// <summary>
        /// CTel, linktel and fax are strings, so leading zeros, spaces and symbols are kept exactly
        /// as entered.
        /// </summary>
        private string m_CTel = String.Empty;
        public string CTel
        {
            set { m_CTel = value; }
            get { return m_CTel; }
        }
        private string m_CInfo = String.Empty;
        public string CInfo
        {
            set { m_CInfo = value; }
            get { return m_CInfo; }
        }
        private string m_ContractNum = String.Empty;
        public string ContractNum
        {
            set { m_ContractNum = value; }
            get { return m_ContractNum; }
        }
        private string m_AccountPeople = String.Empty;
        public string AccountPeople
        {
            set { m_AccountPeople = value; }
            get { return m_AccountPeople; }
        }
        /// <summary>
        /// Bank and BankNum go with AccountPeople, and Bank2 and BankNum2 with AccountPeople2, only
        /// by name; the class keeps no rule between the two sets, so either one can be filled
        /// alone.
        /// </summary>
        private string m_Bank = String.Empty;
        public string Bank
        {
            set { m_Bank = value; }
            get { return m_Bank; }
        }
        /// <summary>
        /// BankNum is text, which preserves leading zeros and more digits than a numeric type could
        /// hold.
        /// </summary>
        private string m_BankNum = String.Empty;
        public string BankNum
        {
            set { m_BankNum = value; }
            get { return m_BankNum; }
        }
        private string m_AccountPeople2 = String.Empty;
        public string AccountPeople2
        {
            set { m_AccountPeople2 = value; }
            get { return m_AccountPeople2; }
        }
        private string m_Bank2 = String.Empty;
        public string Bank2
        {
            set { m_Bank2 = value; }
            get { return m_Bank2; }
        }
        private string m_BankNum2 = String.Empty;
        public string BankNum2
        {
            set { m_BankNum2 = value; }
            get { return m_BankNum2; }
        }
        private string m_linkname = String.Empty;
        public string linkname
        {
            set { m_linkname = value; }
            get { return m_linkname; }
        }
        /// <summary>
        /// linksex is a string with no fixed set of allowed values.
        /// </summary>
        private string m_linksex = String.Empty;
        public string linksex
        {
            set { m_linksex = value; }
            get { return m_linksex; }
        }
        private string m_linkPositions = String.Empty;
        public string linkPositions
        {
            set { m_linkPositions = value; }
            get { return m_linkPositions; }
        }
        private string m_linktel = String.Empty;
        public string linktel
        {
            set { m_linktel = value; }
            get { return m_linktel; }
        }
        private string m_fax = String.Empty;
        public string fax
        {
            set { m_fax = value; }
            get { return m_fax; }
        }
        /// <summary>
        /// PostCode is text, so a code starting with 0 keeps that digit.
        /// </summary>
        private string m_PostCode = String.Empty;
        public string PostCode
        {
            set { m_PostCode = value; }
            get { return m_PostCode; }
        }
        /// <summary>
        /// email is not checked for format in the setter.
        /// </summary>
        private string m_email = String.Empty;
        public string email
        {
            set { m_email = value; }
            get { return m_email; }
        }
        private string m_Documents = String.Empty;
        public string Documents
        {
            set { m_Documents = value; }
            get { return m_Documents; }
        }
        /// <summary>
        /// DocumentsNUm is text alongside Documents, and the two are not validated against each
        /// other.
        /// </summary>
        private string m_DocumentsNUm = String.Empty;
        public string DocumentsNUm
        {
            set { m_DocumentsNUm = value; }
            get { return m_DocumentsNUm; }
        }
        /// <summary>
        /// CMoney is the only double here, so its fractions are binary approximations; for example
        /// 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double m_CMoney;
        public double CMoney
        {
            set { m_CMoney = value; }
            get { return m_CMoney; }
        }
    }
}
