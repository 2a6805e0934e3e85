/*
 * Holds one page record: a user, a group, several name strings, two double figures, a state, an
 * image and two times. It uses auto-properties that accept any value.
 */
using System;

namespace EvreTix.Model.Shop
{
    public class M_IntoPage
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public int GroupID { get; set; }
        public DateTime Time { get; set; }
        public string Dicname { get; set; }
        public string Shi { get; set; }
        public string Xian { get; set; }
        public double DicnameSale { get; set; }
        public double Ratio { get; set; }
        public int State { get; set; }
        public string XianB { get; set; }
        public string Image { get; set; }
        public DateTime lastDivideTime { get; set; }
        /// <summary>
        /// Reads DateTime.Now twice, so Time and lastDivideTime are local times that can differ by
        /// a few ticks. All five strings start empty and the numbers start at zero.
        /// </summary>
        public M_IntoPage() { Time = DateTime.Now; Dicname = string.Empty; Shi = string.Empty; Xian = string.Empty; XianB = string.Empty; lastDivideTime = DateTime.Now; Image = string.Empty; }
    }
}
