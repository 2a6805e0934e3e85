/*
 * Carries an id, a name, a count and a time as a serializable record. It is filled either through
 * the four-argument constructor or through its properties, and neither checks the values it
 * stores.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_BiaoQian:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_BiaoQian{
		/// <summary>
		/// Leaves Name null, Count zero and Time at DateTime.MinValue, because these fields have no
		/// initializers.
		/// </summary>
		public M_BiaoQian(){}
		 #region 属性声明
		 private int m_Id;
		 private string m_Name;
		 private int m_Count;
		 private DateTime m_Time;
		 
		#endregion 属性声明

		#region 构造函数

		public M_BiaoQian(int id, string name, int count, DateTime time)
		{
			m_Id=id;
			m_Name=name;
			m_Count=count;
			m_Time=time;
		}

		#endregion 构造函数

		#region 属性值

		public int Id
		{
			get{ return m_Id; }
            set { m_Id = value; }
		}

		public string Name
		{
			get{ return m_Name; }
			set{ m_Name=value; }
		}

		public int Count
		{
			get{ return m_Count; }
			set{ m_Count=value; }
		}

		public DateTime Time
		{
			get{ return m_Time; }
			set{ m_Time=value; }
		}

		#endregion 属性值
	}
}
