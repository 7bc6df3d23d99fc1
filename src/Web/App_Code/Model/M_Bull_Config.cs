/*
 * Holds one Bull_Config row: its id and three text settings, each starting as an empty string so a
 * row that is not found never yields null text.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 游戏设置（表 Bull_Config）
    /// </summary>
    public class M_Bull_Config
    {
        public int id { get; set; }
        /// <summary>天气设置（XML）</summary>
        public string Weather { get; set; } = "";
        /// <summary>宠物设置（XML）</summary>
        public string PetsConfig { get; set; } = "";
        /// <summary>草地设置（XML）</summary>
        public string landconfig { get; set; } = "";
    }
}
