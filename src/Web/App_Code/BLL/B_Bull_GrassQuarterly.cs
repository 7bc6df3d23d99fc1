/*
 * Stores Bull_GrassQuarterly rows through SqlHelper, one row per grass ID, with lookup by grass
 * ID, insert and update. ToModel fills M_Bull_GrassQuarterly from the first result row, and Fields
 * builds the parameter list whose names double as column names.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 草的生长时间（表 Bull_GrassQuarterly）
    /// </summary>
    public class B_Bull_GrassQuarterly
    {
        /// <summary>
        /// 按草的 ID 取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_GrassQuarterly GetSelectGid(int GrassID)
        {
            // The grass ID is bound as text, matching the string GrassID that the model stores.
            // Only the first matching row is mapped, and without a match the model has ID 0.
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_GrassQuarterly WHERE GrassID=@GrassID", new SqliteParameter("@GrassID", GrassID.ToString())));
        }

        /// <summary>
        /// 添加一行，返回新行的 ID
        /// </summary>
        public int GetInsert(M_Bull_GrassQuarterly model)
        {
            return SqlHelper.Insert("Bull_GrassQuarterly", Fields(model));
        }

        public bool GetUpdate(M_Bull_GrassQuarterly model)
        {
            // Updates by the row's own ID, not by GrassID, so the model should come from
            // GetSelectGid or GetInsert.
            return SqlHelper.Update("Bull_GrassQuarterly", model.ID, Fields(model)) > 0;
        }

        private static M_Bull_GrassQuarterly ToModel(DataTable dt)
        {
            M_Bull_GrassQuarterly model = new M_Bull_GrassQuarterly();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.ID = DataConverter.CLng(row["ID"]);
                // GrassID is kept as text. The three durations below go through CLng and become 0
                // when null or non-integer.
                model.GrassID = row["GrassID"].ToString();
                model.leaf = DataConverter.CLng(row["leaf"]);
                model.mature = DataConverter.CLng(row["mature"]);
                model.sprout = DataConverter.CLng(row["sprout"]);
            }
            return model;
        }

        private static SqliteParameter[] Fields(M_Bull_GrassQuarterly model)
        {
            return new SqliteParameter[]
            {
                new SqliteParameter("@GrassID", model.GrassID),
                new SqliteParameter("@leaf", model.leaf),
                new SqliteParameter("@mature", model.mature),
                new SqliteParameter("@sprout", model.sprout)
            };
        }
    }
}
