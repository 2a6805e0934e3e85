/*
 * Declares an internal class whose only member is an empty constructor.
 */
using EvreTix.IDAL.BBS;
using EvreTix.DALFactory;
using EvreTix.Model.BBS;
namespace EvreTix.BLL.BBS
{
    class B_BBS_PrivateMessages
    {
        public B_BBS_PrivateMessages() { }
    }
}
