using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 会员牧场信息，游戏前台写入（表 Game_GuserInfo）
    /// </summary>
    public class M_Game_GuserInfo
    {
        /// <summary>等级</summary>
        public int Rank { get; set; }
        /// <summary>经验</summary>
        public double Experience { get; set; }
        /// <summary>金钱</summary>
        public double Money { get; set; }
    }
}
