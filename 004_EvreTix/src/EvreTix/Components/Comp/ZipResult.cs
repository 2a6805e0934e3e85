/*
 * Holds an operation's outcome and error text plus progress counters; Failed and Success set the
 * status and return this same instance so they can end a chained call.
 */
namespace EvreTix.Components.Comp
{
    public class ZipResult
    {
        public bool IsOK;
        public string Error = "";
        public double Percent;
        public long P_Total;
        /// <summary>
        /// 进度值
        /// </summary>
        public long P_Position;
        /// <summary>
        /// 进度百分比(不带%)
        /// </summary>
        public string P_Percent
        {
            get
            {
                // A position at or past the total reports "100", which also keeps a zero total
                // from reaching the division.
                if (P_Total <= P_Position) return "100";
                // Long division truncates: 37 of 120 gives 3700 / 120 = 30, formatted as "30".
                return (P_Position * 100 / P_Total).ToString("F0");
            }
        }
        public ZipResult Failed(string err)
        {
            IsOK = false;
            Error = err;
            return this;
        }
        public ZipResult Success()
        {
            IsOK = true;
            return this;
        }
    }
}
