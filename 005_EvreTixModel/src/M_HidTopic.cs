/*
 * Records a link between a HiMbTId, a user id and a time under its own id, as a serializable
 * object with four fields. The four-argument constructor or the setters fill it, and HidTopicList
 * returns the four property names in constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_HidTopic:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_HidTopic{
		  #region 构造函数
		  public M_HidTopic(){}
		  public M_HidTopic(int id,int HiMbTId,DateTime HiTime,int UserId){
			  m_id=id;m_HiMbTId=HiMbTId;m_HiTime=HiTime;m_UserId=UserId;
		  }
         public string[] HidTopicList()
        {
            string[] HidTopic ={"id","HiMbTId","HiTime","UserId"};
            return HidTopic;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_id;
		  private int m_HiMbTId;
		  /// <summary>
		  /// Stays DateTime.MinValue unless the constructor or the setter assigns it.
		  /// </summary>
		  private DateTime m_HiTime;
		  private int m_UserId;
		  #endregion 属性声明
		  #region 属性值
		  public int id{ 
			  get{ 
				  return m_id; 
			   }
			   set{ 
				   m_id = value; 
				}
			 } 
		  public int HiMbTId{ 
			  get{ 
				  return m_HiMbTId; 
			   }
			   set{ 
				   m_HiMbTId = value; 
				}
			 } 
		  public DateTime HiTime{ 
			  get{ 
				  return m_HiTime; 
			   }
			   set{ 
				   m_HiTime = value; 
				}
			 } 
		  public int UserId{ 
			  get{ 
				  return m_UserId; 
			   }
			   set{ 
				   m_UserId = value; 
				}
			 } 
		  #endregion 属性值
	}
}
