/*
 * Stores one display record as a serializable object: an id, a user id, an X and a Y position, an
 * update time, a remark and a shop id. The seven-argument constructor and the setters assign
 * fields directly, and DShowUserList returns the names of the seven public properties in
 * constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_DShowUser:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_DShowUser{
		  #region 构造函数
		  public M_DShowUser(){}
		  public M_DShowUser(int D_Sid,int D_ShowUserid,int D_ShowX,int D_ShowY,DateTime DupdateTime,string D_Remark,int D_ShopID){
			  m_D_Sid=D_Sid;m_D_ShowUserid=D_ShowUserid;m_D_ShowX=D_ShowX;m_D_ShowY=D_ShowY;m_DupdateTime=DupdateTime;m_D_Remark=D_Remark;m_D_ShopID=D_ShopID;
		  }
         /// <summary>
         /// Returns a fresh array on each call, naming the seven public properties.
         /// </summary>
         public string[] DShowUserList()
        {
            string[] DShowUser ={"D_Sid","D_ShowUserid","D_ShowX","D_ShowY","DupdateTime","D_Remark","D_ShopID"};
            return DShowUser;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_D_Sid;
		  private int m_D_ShowUserid;
		  /// <summary>
		  /// X and Y are plain ints with no range check, so negative or very large coordinates are
		  /// kept as given.
		  /// </summary>
		  private int m_D_ShowX;
		  private int m_D_ShowY;
		  private DateTime m_DupdateTime;           
		  /// <summary>
		  /// The remark starts as an empty string. It is the only reference-type field, so it is
		  /// the only one that can hold null.
		  /// </summary>
		  private string m_D_Remark=String.Empty;
		  private int m_D_ShopID;
		  private int m_UrlEncrypt;
		  #endregion 属性声明
		  #region 属性值
		  public int D_Sid{ 
			  get{ 
				  return m_D_Sid; 
			   }
			   set{ 
				   m_D_Sid = value; 
				}
			 } 
		  public int D_ShowUserid{ 
			  get{ 
				  return m_D_ShowUserid; 
			   }
			   set{ 
				   m_D_ShowUserid = value; 
				}
			 } 
		  public int D_ShowX{ 
			  get{ 
				  return m_D_ShowX; 
			   }
			   set{ 
				   m_D_ShowX = value; 
				}
			 } 
		  public int D_ShowY{ 
			  get{ 
				  return m_D_ShowY; 
			   }
			   set{ 
				   m_D_ShowY = value; 
				}
			 } 
		  public DateTime DupdateTime{ 
			  get{ 
				  return m_DupdateTime; 
			   }
			   set{ 
				   m_DupdateTime = value; 
				}
			 } 
		  public string D_Remark{ 
			  get{ 
				  return m_D_Remark; 
			   }
			   set{ 
				   m_D_Remark = value; 
				}
			 } 
		  public int D_ShopID{ 
			  get{ 
				  return m_D_ShopID; 
			   }
			   set{ 
				   m_D_ShopID = value; 
				}
			 } 
		  #endregion 属性值
	}
}
