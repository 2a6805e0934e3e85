/*
 * Game-master user layer with three void pass-throughs: add a user, change a password by trade
 * name, and update a user. Because nothing is returned, a failure reaches the caller only as an
 * exception from the data-access object.
 */
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// GM_User 的摘要说明
    /// </summary>
   public class B_GM_User
   {
       /// <summary>
       /// Static readonly, built once by the factory and shared by all instances.
       /// </summary>
       private static readonly EvreTix.IDAL.ID_GM_User dal = EvreTix.DALFactory.IDal.CreateGM_User();
       public void addUser(EvreTix.Model.M_GM_User m_GM_User)
       {
           dal.addUser(m_GM_User);
           
       }
        public void updatePwd(string pwd,string tradeName)
        {
            dal.updatePwd(pwd,tradeName);
        }
        public void updateUser(EvreTix.Model.M_GM_User m_GM_User)
        {
            dal.updateUser(m_GM_User);
        }
	public B_GM_User()
	{
	
	}
   }
}
