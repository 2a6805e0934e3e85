/*
 * Holds one configuration row of five fields, an int id and four strings, as a serializable
 * object. Values arrive through the five-argument constructor or the property setters, and
 * Bull_ConfigList gives the property names as text.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_Bull_Config:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_Bull_Config{
		  #region 构造函数
		  public M_Bull_Config(){}
		  public M_Bull_Config(int id,string landconfig,string PetsConfig,string Damage,string Weather){
			  m_id=id;m_landconfig=landconfig;m_PetsConfig=PetsConfig;m_Damage=Damage;m_Weather=Weather;
		  }
         /// <summary>
         /// Builds a new array on each call, so a caller may change it freely. Its names follow the
         /// property order and the constructor-parameter order.
         /// </summary>
         public string[] Bull_ConfigList()
        {
            string[] Bull_Config ={"id","landconfig","PetsConfig","Damage","Weather"};
            return Bull_Config;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_id;
		  /// <summary>
		  /// String fields start as empty strings, so a default-constructed object returns ""
		  /// rather than null. The full constructor still stores whatever it is passed, null
		  /// included.
		  /// </summary>
		  private string m_landconfig=String.Empty;
		  private string m_PetsConfig=String.Empty;
		  private string m_Damage=String.Empty;
		  private string m_Weather=String.Empty;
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
		  public string landconfig{ 
			  get{ 
				  return m_landconfig; 
			   }
			   set{ 
				   m_landconfig = value; 
				}
			 } 
		  public string PetsConfig{ 
			  get{ 
				  return m_PetsConfig; 
			   }
			   set{ 
				   m_PetsConfig = value; 
				}
			 } 
		  public string Damage{ 
			  get{ 
				  return m_Damage; 
			   }
			   set{ 
				   m_Damage = value; 
				}
			 } 
		  public string Weather{ 
			  get{ 
				  return m_Weather; 
			   }
			   set{ 
				   m_Weather = value; 
				}
			 } 
		  #endregion 属性值
	}
}
