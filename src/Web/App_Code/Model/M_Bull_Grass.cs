/*
 * Holds one Bull_Grass row. Strings start empty and numbers at 0 until B_Bull_Grass fills them. ID
 * 0 marks a row that was not found.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 草（表 Bull_Grass）
    /// </summary>
    public class M_Bull_Grass
    {
        public int ID { get; set; }
        /// <summary>草名</summary>
        public string GrassName { get; set; } = "";
        /// <summary>买价</summary>
        public int Buy { get; set; }
        /// <summary>果实数</summary>
        public int Fruit { get; set; }
        /// <summary>卖价</summary>
        public int Ask { get; set; }
        /// <summary>收获季数</summary>
        public int Harvest { get; set; }
        /// <summary>所需等级</summary>
        public int Rank { get; set; }
        /// <summary>经验</summary>
        public double Experience { get; set; }
        /// <summary>牧场经验</summary>
        public double HouseExperience { get; set; }
        /// <summary>大图</summary>
        public string GrassBigImg { get; set; } = "";
        /// <summary>小图</summary>
        public string GrassImg { get; set; } = "";
        /// <summary>说明</summary>
        public string GrassInfo { get; set; } = "";
        /// <summary>属性</summary>
        public string shu { get; set; } = "";
        /// <summary>季节 1-4</summary>
        public int Season { get; set; }
        /// <summary>添加时间</summary>
        public DateTime Addtime { get; set; }
    }
}
