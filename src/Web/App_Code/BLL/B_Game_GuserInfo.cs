/*
 * Reads Game_GuserInfo rows through SqlHelper, either the whole table ordered by ID or the row for
 * one user. ToModel copies Rank, Experience and Money from the first matching row into
 * M_Game_GuserInfo. Nothing here writes to the table.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员牧场信息，游戏前台写入（表 Game_GuserInfo）
    /// </summary>
    public class B_Game_GuserInfo
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Game_GuserInfo ORDER BY ID");
        }

        /// <summary>
        /// 按会员 ID 取一行，没有时返回空的实体
        /// </summary>
        public M_Game_GuserInfo GetSelectByUserID(int UserID)
        {
            // UserID is bound as an integer parameter. If several rows share it, only the first
            // returned row is used.
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Game_GuserInfo WHERE UserID=@UserID", new SqliteParameter("@UserID", UserID)));
        }

        private static M_Game_GuserInfo ToModel(DataTable dt)
        {
            M_Game_GuserInfo model = new M_Game_GuserInfo();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                // Only these three columns are copied. Without a matching row they keep the values
                // a new M_Game_GuserInfo starts with.
                model.Rank = DataConverter.CLng(row["Rank"]);
                model.Experience = DataConverter.CDouble(row["Experience"]);
                model.Money = DataConverter.CDouble(row["Money"]);
            }
            return model;
        }
    }
}
