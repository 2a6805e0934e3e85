/*
 * Holds one record under its own G_ID as a serializable object: a user id, a TableType and TableID
 * pair, add and end times, and a Golds amount. Fields are set through the seven-argument
 * constructor or the setters with no checks, and WapGoldsList returns the seven property names in
 * constructor order.
 */
using System;

namespace EvreTix.Model
{
 /// <summary>
 /// M_WapGolds:实体类(属性说明自动提取数据库字段的描述信息)
 /// </summary>
	[Serializable]
	public class M_WapGolds{
		  #region 构造函数
		  public M_WapGolds(){}
		  /// <summary>
		  /// addtime and endtime are adjacent DateTime parameters, and the first four parameters
		  /// are all ints, so swapped arguments compile and are stored without any error.
		  /// </summary>
		  public M_WapGolds(int G_ID,int userid,int TableType,int TableID,DateTime addtime,DateTime endtime,int Golds){
			  m_G_ID=G_ID;m_userid=userid;m_TableType=TableType;m_TableID=TableID;m_addtime=addtime;m_endtime=endtime;m_Golds=Golds;
		  }
         public string[] WapGoldsList()
        {
            string[] WapGolds ={"G_ID","userid","TableType","TableID","addtime","endtime","Golds"};
            return WapGolds;
        }
          #endregion 构造函数
		  #region 属性声明
		  private int m_G_ID;
		  private int m_userid;
		  /// <summary>
		  /// TableType and TableID are stored independently, and nothing here checks that they
		  /// belong together.
		  /// </summary>
		  private int m_TableType;
		  private int m_TableID;
		  private DateTime m_addtime;
		  private DateTime m_endtime;
		  /// <summary>
		  /// A plain int, so negative amounts are accepted and the upper limit is Int32.MaxValue,
		  /// 2147483647.
		  /// </summary>
		  private int m_Golds;
		  #endregion 属性声明
		  #region 属性值
		  public int G_ID{ 
			  get{ 
				  return m_G_ID; 
			   }
			   set{ 
				   m_G_ID = value; 
				}
			 } 
		  public int userid{ 
			  get{ 
				  return m_userid; 
			   }
			   set{ 
				   m_userid = value; 
				}
			 } 
		  public int TableType{ 
			  get{ 
				  return m_TableType; 
			   }
			   set{ 
				   m_TableType = value; 
				}
			 } 
		  public int TableID{ 
			  get{ 
				  return m_TableID; 
			   }
			   set{ 
				   m_TableID = value; 
				}
			 } 
		  public DateTime addtime{ 
			  get{ 
				  return m_addtime; 
			   }
			   set{ 
				   m_addtime = value; 
				}
			 } 
		  public DateTime endtime{ 
			  get{ 
				  return m_endtime; 
			   }
			   set{ 
				   m_endtime = value; 
				}
			 } 
		  public int Golds{ 
			  get{ 
				  return m_Golds; 
			   }
			   set{ 
				   m_Golds = value; 
				}
			 } 
		  #endregion 属性值
	}
}
