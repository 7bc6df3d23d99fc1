/*
 * Holds one Bull_Exp level row. LevelName starts as an empty string and the numbers start at 0
 * when no row is found.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 等级（表 Bull_Exp）
    /// </summary>
    public class M_Bull_Exp
    {
        public int ID { get; set; }
        /// <summary>等级名</summary>
        public string LevelName { get; set; } = "";
        /// <summary>等级数</summary>
        public int Levelnum { get; set; }
        /// <summary>所需经验</summary>
        public int ExpNum { get; set; }
    }
}
