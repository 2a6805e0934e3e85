/*
 * Models one grass entry as a serializable record of sixteen values: an ID, a name and a
 * description, two double prices, two image strings, the shu string, five int values, two double
 * experience figures and an add time. The sixteen-argument constructor assigns every field in one
 * statement, and the setters store values unchecked. Bull_GrassList returns the property names in
 * the same order as the constructor's parameters, so both must be edited together when a field is
 * added.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_Bull_Grass:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_Bull_Grass{
		  #region 构造函数
		  public M_Bull_Grass(){}
		  /// <summary>
		  /// Parameters are positional and several share a type, so swapping Buy and Ask, or Fruit
		  /// and Harvest, compiles without error and stores the wrong value.
		  /// </summary>
		  public M_Bull_Grass(int ID,string GrassName,string GrassInfo,double Buy,double Ask,string GrassImg,string GrassBigImg,string shu,int IsShow,int Fruit,int Harvest,int Rank,double HouseExperience,double Experience,int Season,DateTime Addtime){
			  m_ID=ID;m_GrassName=GrassName;m_GrassInfo=GrassInfo;m_Buy=Buy;m_Ask=Ask;m_GrassImg=GrassImg;m_GrassBigImg=GrassBigImg;m_shu=shu;m_IsShow=IsShow;m_Fruit=Fruit;m_Harvest=Harvest;m_Rank=Rank;m_HouseExperience=HouseExperience;m_Experience=Experience;m_Season=Season;m_Addtime=Addtime;
		  }
         /// <summary>
         /// Returns a new sixteen-name array on every call; index 0 is "ID" and index 15 is
         /// "Addtime".
         /// </summary>
         public string[] Bull_GrassList()
        {
            string[] Bull_Grass ={"ID","GrassName","GrassInfo","Buy","Ask","GrassImg","GrassBigImg","shu","IsShow","Fruit","Harvest","Rank","HouseExperience","Experience","Season","Addtime"};
            return Bull_Grass;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_ID;
		  private string m_GrassName=String.Empty;
		  private string m_GrassInfo=String.Empty;
		  private double m_Buy;
		  private double m_Ask;
		  private string m_GrassImg=String.Empty;
		  private string m_GrassBigImg=String.Empty;
		  /// <summary>
		  /// These default to empty strings, but a null passed to the constructor or a setter is
		  /// kept.
		  /// </summary>
		  private string m_shu=String.Empty;
		  /// <summary>
		  /// Stored as an int rather than a bool, so any value, not just 0 or 1, is accepted.
		  /// </summary>
		  private int m_IsShow;
		  private int m_Fruit;
		  private int m_Harvest;
		  private int m_Rank;
		  private double m_HouseExperience;
		  private double m_Experience;
		  private int m_Season;
		  /// <summary>
		  /// Stays at DateTime.MinValue when only the parameterless constructor is used and nothing
		  /// assigns it.
		  /// </summary>
		  private DateTime m_Addtime;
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
		  public string GrassName{ 
			  get{ 
				  return m_GrassName; 
			   }
			   set{ 
				   m_GrassName = value; 
				}
			 } 
		  public string GrassInfo{ 
			  get{ 
				  return m_GrassInfo; 
			   }
			   set{ 
				   m_GrassInfo = value; 
				}
			 } 
		  public double Buy{ 
			  get{ 
				  return m_Buy; 
			   }
			   set{ 
				   m_Buy = value; 
				}
			 } 
		  public double Ask{ 
			  get{ 
				  return m_Ask; 
			   }
			   set{ 
				   m_Ask = value; 
				}
			 } 
		  public string GrassImg{ 
			  get{ 
				  return m_GrassImg; 
			   }
			   set{ 
				   m_GrassImg = value; 
				}
			 } 
		  public string GrassBigImg{ 
			  get{ 
				  return m_GrassBigImg; 
			   }
			   set{ 
				   m_GrassBigImg = value; 
				}
			 } 
		  public string shu{ 
			  get{ 
				  return m_shu; 
			   }
			   set{ 
				   m_shu = value; 
				}
			 } 
		  public int IsShow{ 
			  get{ 
				  return m_IsShow; 
			   }
			   set{ 
				   m_IsShow = value; 
				}
			 } 
		  public int Fruit{ 
			  get{ 
				  return m_Fruit; 
			   }
			   set{ 
				   m_Fruit = value; 
				}
			 } 
		  public int Harvest{ 
			  get{ 
				  return m_Harvest; 
			   }
			   set{ 
				   m_Harvest = value; 
				}
			 } 
		  public int Rank{ 
			  get{ 
				  return m_Rank; 
			   }
			   set{ 
				   m_Rank = value; 
				}
			 } 
		  public double HouseExperience{ 
			  get{ 
				  return m_HouseExperience; 
			   }
			   set{ 
				   m_HouseExperience = value; 
				}
			 } 
		  public double Experience{ 
			  get{ 
				  return m_Experience; 
			   }
			   set{ 
				   m_Experience = value; 
				}
			 } 
		  public int Season{ 
			  get{ 
				  return m_Season; 
			   }
			   set{ 
				   m_Season = value; 
				}
			 } 
		  public DateTime Addtime{ 
			  get{ 
				  return m_Addtime; 
			   }
			   set{ 
				   m_Addtime = value; 
				}
			 } 
		  #endregion 属性值
	}
}
