/*
 * Holds one Bull_GrassQuarterly row. GrassID is kept as text, and ID 0 means no row was found.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 草的生长时间（表 Bull_GrassQuarterly）
    /// </summary>
    public class M_Bull_GrassQuarterly
    {
        public int ID { get; set; }
        /// <summary>草的 ID</summary>
        public string GrassID { get; set; } = "";
        /// <summary>长叶时间</summary>
        public int leaf { get; set; }
        /// <summary>成熟时间</summary>
        public int mature { get; set; }
        /// <summary>发芽时间</summary>
        public int sprout { get; set; }
    }
}
