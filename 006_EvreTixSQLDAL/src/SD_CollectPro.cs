/*
 * Declares an internal class with only an empty public constructor.
 */
using EvreTix.IDAL;
using System.Data.SqlClient;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    class SD_CollectPro
    {
        public SD_CollectPro()
        {

        }
    }
}
