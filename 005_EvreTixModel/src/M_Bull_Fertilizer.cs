/*
 * Describes one fertilizer entry as a serializable object with an int id, a name, an int
 * Reduction, a double Price and two further strings. It is filled through the six-argument
 * constructor or the setters, and neither validates. Bull_FertilizerList returns the six property
 * names in declaration order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_Bull_Fertilizer:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_Bull_Fertilizer{
		  #region 构造函数
		  public M_Bull_Fertilizer(){}
		  public M_Bull_Fertilizer(int id,string FertilizerName,int Reduction,double Price,string SmallImg,string ShowSwf){
			  m_id=id;m_FertilizerName=FertilizerName;m_Reduction=Reduction;m_Price=Price;m_SmallImg=SmallImg;m_ShowSwf=ShowSwf;
		  }
         /// <summary>
         /// Returns a fresh array on each call, with one name per property in constructor order.
         /// </summary>
         public string[] Bull_FertilizerList()
        {
            string[] Bull_Fertilizer ={"id","FertilizerName","Reduction","Price","SmallImg","ShowSwf"};
            return Bull_Fertilizer;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_id;
		  /// <summary>
		  /// The string fields default to empty, so a default-constructed object never returns null
		  /// for them.
		  /// </summary>
		  private string m_FertilizerName=String.Empty;
		  private int m_Reduction;
		  /// <summary>
		  /// Double keeps about fifteen to sixteen significant digits, but a price such as 0.1 is
		  /// still not stored exactly.
		  /// </summary>
		  private double m_Price;
		  private string m_SmallImg=String.Empty;
		  private string m_ShowSwf=String.Empty;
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
		  public string FertilizerName{ 
			  get{ 
				  return m_FertilizerName; 
			   }
			   set{ 
				   m_FertilizerName = value; 
				}
			 } 
		  public int Reduction{ 
			  get{ 
				  return m_Reduction; 
			   }
			   set{ 
				   m_Reduction = value; 
				}
			 } 
		  public double Price{ 
			  get{ 
				  return m_Price; 
			   }
			   set{ 
				   m_Price = value; 
				}
			 } 
		  public string SmallImg{ 
			  get{ 
				  return m_SmallImg; 
			   }
			   set{ 
				   m_SmallImg = value; 
				}
			 } 
		  public string ShowSwf{ 
			  get{ 
				  return m_ShowSwf; 
			   }
			   set{ 
				   m_ShowSwf = value; 
				}
			 } 
		  #endregion 属性值
	}
}
