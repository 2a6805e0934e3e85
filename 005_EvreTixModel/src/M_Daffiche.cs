/*
 * Holds one record as a serializable object: an id, a title, two int values (Duserstate and
 * Dsendto), an add time, content text and an end time. Fields are set through the seven-argument
 * constructor or the setters with no checks, and DafficheList returns the seven property names in
 * constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_Daffiche:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_Daffiche{
		#region 构造函数
		public M_Daffiche(){}
		public M_Daffiche(int Dafficheid,string DafficheTitle,int Duserstate,int Dsendto,DateTime Daddtime,string DafficheContent,DateTime DendTime){
			m_Dafficheid=Dafficheid;m_DafficheTitle=DafficheTitle;m_Duserstate=Duserstate;m_Dsendto=Dsendto;m_Daddtime=Daddtime;m_DafficheContent=DafficheContent;m_DendTime=DendTime;
		}
        /// <summary>
        /// Returns a newly built seven-name array on every call.
        /// </summary>
        public string[] DafficheList()
        {
            string[] Daffiche ={"Dafficheid","DafficheTitle","Duserstate","Dsendto","Daddtime","DafficheContent","DendTime"};
            return Daffiche;
        }
		#endregion 构造函数
		#region 属性声明
		private int m_Dafficheid;
		private string m_DafficheTitle=String.Empty;
		/// <summary>
		/// Both are bare ints with no range check, so any value is accepted and their meaning rests
		/// with the code that reads them.
		/// </summary>
		private int m_Duserstate;
		private int m_Dsendto;
		/// <summary>
		/// Nothing here ties Daddtime to DendTime, so an end time earlier than the add time is
		/// stored as given. Both default to DateTime.MinValue.
		/// </summary>
		private DateTime m_Daddtime;
		private string m_DafficheContent=String.Empty;
		private DateTime m_DendTime;
		#endregion 属性声明
		#region 属性值
		public int Dafficheid{ 
			get{ 
				return m_Dafficheid; 
			 }
			 set{ 
				 m_Dafficheid = value; 
			  }
		 } 
		public string DafficheTitle{ 
			get{ 
				return m_DafficheTitle; 
			 }
			 set{ 
				 m_DafficheTitle = value; 
			  }
		 } 
		public int Duserstate{ 
			get{ 
				return m_Duserstate; 
			 }
			 set{ 
				 m_Duserstate = value; 
			  }
		 } 
		public int Dsendto{ 
			get{ 
				return m_Dsendto; 
			 }
			 set{ 
				 m_Dsendto = value; 
			  }
		 } 
		public DateTime Daddtime{ 
			get{ 
				return m_Daddtime; 
			 }
			 set{ 
				 m_Daddtime = value; 
			  }
		 } 
		public string DafficheContent{ 
			get{ 
				return m_DafficheContent; 
			 }
			 set{ 
				 m_DafficheContent = value; 
			  }
		 } 
		public DateTime DendTime{ 
			get{ 
				return m_DendTime; 
			 }
			 set{ 
				 m_DendTime = value; 
			  }
		 } 
		#endregion 属性值
	}
}
