/*
 * Holds one Bull_Niu row: name, type, combat and growth stats, images, price and fighting power.
 * Strings start empty and numbers at 0, so an id of 0 marks a row that was not found.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 牛（表 Bull_Niu）
    /// </summary>
    public class M_Bull_Niu
    {
        public int id { get; set; }
        /// <summary>牛名</summary>
        public string NiuName { get; set; } = "";
        /// <summary>类型：0 普通，1 战斗</summary>
        public int NiuType { get; set; }
        /// <summary>点数</summary>
        public int Points { get; set; }
        /// <summary>食量</summary>
        public int Appetite { get; set; }
        /// <summary>悟性</summary>
        public int Savvy { get; set; }
        /// <summary>速度</summary>
        public int Speed { get; set; }
        /// <summary>幸运</summary>
        public int Lucky { get; set; }
        /// <summary>攻击</summary>
        public int Attack { get; set; }
        /// <summary>防御</summary>
        public int Defense { get; set; }
        /// <summary>闪避</summary>
        public int Dodge { get; set; }
        /// <summary>大图</summary>
        public string BigImg { get; set; } = "";
        /// <summary>小图</summary>
        public string smallImg { get; set; } = "";
        /// <summary>价格</summary>
        public double BuyMoney { get; set; }
        /// <summary>战斗力</summary>
        public int Fighting { get; set; }
    }
}
