/*
 * Represents one item record as a serializable object: a user id and user name tied to an item id,
 * with a buy time, an IsUse int and an out time. Values come through the seven-argument
 * constructor or the setters unchecked, and Room_ObjectList returns the seven property names in
 * constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_Room_Object:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_Room_Object{
		  #region 构造函数
		  public M_Room_Object(){}
		  public M_Room_Object(int ID,int UserID,string UserName,int ItemsID,DateTime BuyTime,int IsUse,DateTime OutTime){
			  m_ID=ID;m_UserID=UserID;m_UserName=UserName;m_ItemsID=ItemsID;m_BuyTime=BuyTime;m_IsUse=IsUse;m_OutTime=OutTime;
		  }
         /// <summary>
         /// Builds a fresh array on every call.
         /// </summary>
         public string[] Room_ObjectList()
        {
            string[] Room_Object ={"ID","UserID","UserName","ItemsID","BuyTime","IsUse","OutTime"};
            return Room_Object;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_ID;
		  private int m_UserID;
		  /// <summary>
		  /// UserName is held beside UserID, but nothing here keeps the two consistent. It starts
		  /// as an empty string.
		  /// </summary>
		  private string m_UserName=String.Empty;
		  private int m_ItemsID;
		  private DateTime m_BuyTime;
		  /// <summary>
		  /// An int rather than a bool, so values other than 0 and 1 are accepted.
		  /// </summary>
		  private int m_IsUse;
		  /// <summary>
		  /// OutTime and BuyTime are independent, and both default to DateTime.MinValue.
		  /// </summary>
		  private DateTime m_OutTime;
		  #endregion 属性声明
		  #region 属性值
		  public int ID{ 
			  get{ 
				  return m_ID; 
			   }
			   set{ 
				   m_ID = value; 
				}
			 } 
		  public int UserID{ 
			  get{ 
				  return m_UserID; 
			   }
			   set{ 
				   m_UserID = value; 
				}
			 } 
		  public string UserName{ 
			  get{ 
				  return m_UserName; 
			   }
			   set{ 
				   m_UserName = value; 
				}
			 } 
		  public int ItemsID{ 
			  get{ 
				  return m_ItemsID; 
			   }
			   set{ 
				   m_ItemsID = value; 
				}
			 } 
		  public DateTime BuyTime{ 
			  get{ 
				  return m_BuyTime; 
			   }
			   set{ 
				   m_BuyTime = value; 
				}
			 } 
		  public int IsUse{ 
			  get{ 
				  return m_IsUse; 
			   }
			   set{ 
				   m_IsUse = value; 
				}
			 } 
		  public DateTime OutTime{ 
			  get{ 
				  return m_OutTime; 
			   }
			   set{ 
				   m_OutTime = value; 
				}
			 } 
		  #endregion 属性值
	}
}
