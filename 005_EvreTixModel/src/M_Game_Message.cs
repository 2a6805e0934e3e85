/*
 * Models one message between users: ID, title, content, sender, Gid, recipient, a read flag,
 * separate delete flags for the sender and the recipient, and the send time. Each property wraps
 * one private field with no logic, and the class is [Serializable].
 */
using System;

namespace EvreTix.Model
{
    [Serializable()]
    public class M_Game_Message
    {
      public M_Game_Message(){}
      private int m_MsId;
      public int MsId
      {
          get { return m_MsId; }
           set { m_MsId = value; }
      }
      private string m_MeTitle;
      public string MeTitle
      {
          get { return m_MeTitle; }
          set { m_MeTitle = value; }
      }
      private string m_MeContent;
      public string MeContent
       {
           get { return m_MeContent; }
           set { m_MeContent = value; }
       }
      private int m_SendUser;
      public int SendUser
       {
           get { return m_SendUser; }
           set { m_SendUser = value; }
       }

      private int m_Gid;
      public int Gid
       {
           get { return m_Gid; }
           set { m_Gid = value; }
       }
      /// <summary>
      /// AcepUser is a string while SendUser is an int, so the two ends of a message are not stored
      /// the same way.
      /// </summary>
      private string m_AcepUser;
      public string AcepUser
      {
          get { return m_AcepUser; }
          set { m_AcepUser = value; }
        }
        private int m_IsRead;
      public int IsRead
        {
            get { return m_IsRead; }
           set { m_IsRead = value; }
        }
      private int m_SendDel;
      public int SendDel
      {
          get { return m_SendDel; }
          set { m_SendDel = value; }
      }
        /// <summary>
        /// The AcepDel property reads and writes the field m_AcepDal.
        /// </summary>
        private int  m_AcepDal;
        public int AcepDel
        {
            get { return m_AcepDal; }
           set { m_AcepDal = value; }
        }
        private DateTime m_SendTime;
        public DateTime SendTime
        {
            get { return m_SendTime; }
            set { m_SendTime = value; }
        }
    }
}
