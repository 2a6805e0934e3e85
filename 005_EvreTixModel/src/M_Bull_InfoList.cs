/*
 * Represents one record that links an id, a Gid, a user and a Grassland number with a stage and a
 * plant time, held as a serializable object. Every field is an int except the DateTime. Fields are
 * set through the constructor or the setters without checks, and Bull_InfoListList lists the
 * property names in constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_Bull_InfoList:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_Bull_InfoList{
		  #region 构造函数
		  public M_Bull_InfoList(){}
		  public M_Bull_InfoList(int id,int Gid,int UserID,int Grassland,int Stage,DateTime PlantTime){
			  m_id=id;m_Gid=Gid;m_UserID=UserID;m_Grassland=Grassland;m_Stage=Stage;m_PlantTime=PlantTime;
		  }
         /// <summary>
         /// Creates a new six-name array on each call, beginning with "id" and ending with
         /// "PlantTime".
         /// </summary>
         public string[] Bull_InfoListList()
        {
            string[] Bull_InfoList ={"id","Gid","UserID","Grassland","Stage","PlantTime"};
            return Bull_InfoList;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_id;
		  private int m_Gid;
		  private int m_UserID;
		  private int m_Grassland;
		  private int m_Stage;
		  /// <summary>
		  /// Remains DateTime.MinValue until assigned when the parameterless constructor is used.
		  /// </summary>
		  private DateTime m_PlantTime;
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
		  public int Gid{ 
			  get{ 
				  return m_Gid; 
			   }
			   set{ 
				   m_Gid = value; 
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
		  public int Grassland{ 
			  get{ 
				  return m_Grassland; 
			   }
			   set{ 
				   m_Grassland = value; 
				}
			 } 
		  public int Stage{ 
			  get{ 
				  return m_Stage; 
			   }
			   set{ 
				   m_Stage = value; 
				}
			 } 
		  public DateTime PlantTime{ 
			  get{ 
				  return m_PlantTime; 
			   }
			   set{ 
				   m_PlantTime = value; 
				}
			 } 
		  #endregion 属性值
	}
}
