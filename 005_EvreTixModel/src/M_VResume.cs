/*
 * Stores one record as a serializable object, linking a user, a ComapnyID and a job id with a
 * Start int, a video URL string and a time. The seven-argument constructor and the setters assign
 * fields directly, and VResumeList returns the seven property names in constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_VResume:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_VResume{
		  #region 构造函数
		  public M_VResume(){}
		  /// <summary>
		  /// Mid, UserID, ComapnyID and Start are four ints in a row, so a call with them
		  /// misordered still compiles and stores the wrong values.
		  /// </summary>
		  public M_VResume(int Mid,int UserID,int ComapnyID,int Start,string SendVideoUrl,int JobID,DateTime Mtime){
			  m_Mid=Mid;m_UserID=UserID;m_ComapnyID=ComapnyID;m_Start=Start;m_SendVideoUrl=SendVideoUrl;m_JobID=JobID;m_Mtime=Mtime;
		  }
         public string[] VResumeList()
        {
            string[] VResume ={"Mid","UserID","ComapnyID","Start","SendVideoUrl","JobID","Mtime"};
            return VResume;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_Mid;
		  private int m_UserID;
		  private int m_ComapnyID;
		  private int m_Start;
		  /// <summary>
		  /// Starts as an empty string, and the URL is kept exactly as given with no format check.
		  /// </summary>
		  private string m_SendVideoUrl=String.Empty;
		  private int m_JobID;
		  /// <summary>
		  /// Defaults to DateTime.MinValue when only the parameterless constructor is used.
		  /// </summary>
		  private DateTime m_Mtime;
		  #endregion 属性声明
		  #region 属性值
		  public int Mid{ 
			  get{ 
				  return m_Mid; 
			   }
			   set{ 
				   m_Mid = value; 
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
		  public int ComapnyID{ 
			  get{ 
				  return m_ComapnyID; 
			   }
			   set{ 
				   m_ComapnyID = value; 
				}
			 } 
		  public int Start{ 
			  get{ 
				  return m_Start; 
			   }
			   set{ 
				   m_Start = value; 
				}
			 } 
		  public string SendVideoUrl{ 
			  get{ 
				  return m_SendVideoUrl; 
			   }
			   set{ 
				   m_SendVideoUrl = value; 
				}
			 } 
		  public int JobID{ 
			  get{ 
				  return m_JobID; 
			   }
			   set{ 
				   m_JobID = value; 
				}
			 } 
		  public DateTime Mtime{ 
			  get{ 
				  return m_Mtime; 
			   }
			   set{ 
				   m_Mtime = value; 
				}
			 } 
		  #endregion 属性值
	}
}
