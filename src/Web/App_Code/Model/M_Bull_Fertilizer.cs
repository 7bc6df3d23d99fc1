/*
 * Holds one Bull_Fertilizer row as read by ToModel. The strings start empty and the numbers start
 * at 0, so an unfound row gives id 0 and no nulls.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 肥料（表 Bull_Fertilizer）
    /// </summary>
    public class M_Bull_Fertilizer
    {
        public int id { get; set; }
        /// <summary>肥料名</summary>
        public string FertilizerName { get; set; } = "";
        /// <summary>动画</summary>
        public string ShowSwf { get; set; } = "";
        /// <summary>小图</summary>
        public string SmallImg { get; set; } = "";
        /// <summary>价格</summary>
        public double Price { get; set; }
        /// <summary>缩短的生长时间</summary>
        public int Reduction { get; set; }
    }
}
