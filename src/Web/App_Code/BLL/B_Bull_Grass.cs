/*
 * Maps Bull_Grass rows to M_Bull_Grass and back through SqlHelper, with listing, lookup by ID,
 * insert, update and delete. ToModel reads the first result row, turning numeric columns through
 * DataConverter so that null or unparsable values become 0. It turns a null Addtime into
 * DateTime.MinValue. Fields lists the fourteen writable columns, and each parameter name doubles
 * as its column name in the generated INSERT and UPDATE.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 草（表 Bull_Grass）
    /// </summary>
    public class B_Bull_Grass
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Bull_Grass ORDER BY ID");
        }

        /// <summary>
        /// 按 ID 取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_Grass GetSelect(int ID)
        {
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_Grass WHERE ID=@ID", new SqliteParameter("@ID", ID)));
        }

        /// <summary>
        /// 添加一行，返回新行的 ID
        /// </summary>
        public int GetInsert(M_Bull_Grass model)
        {
            return SqlHelper.Insert("Bull_Grass", Fields(model));
        }

        public bool GetUpdate(M_Bull_Grass model)
        {
            // Matches on model.ID and returns true only if a row changed.
            return SqlHelper.Update("Bull_Grass", model.ID, Fields(model)) > 0;
        }

        public bool DeleteByGroupID(int ID)
        {
            // Returns true only when a row with this ID existed and was removed.
            return SqlHelper.ExecuteSql("DELETE FROM Bull_Grass WHERE ID=@ID", new SqliteParameter("@ID", ID)) > 0;
        }

        private static M_Bull_Grass ToModel(DataTable dt)
        {
            M_Bull_Grass model = new M_Bull_Grass();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.ID = DataConverter.CLng(row["ID"]);
                model.GrassName = row["GrassName"].ToString();
                model.Buy = DataConverter.CLng(row["Buy"]);
                model.Fruit = DataConverter.CLng(row["Fruit"]);
                model.Ask = DataConverter.CLng(row["Ask"]);
                model.Harvest = DataConverter.CLng(row["Harvest"]);
                model.Rank = DataConverter.CLng(row["Rank"]);
                // Experience and HouseExperience are parsed as doubles, so fractional values
                // survive. The whole-number columns above go through CLng, so a stored "1.5"
                // becomes 0.
                model.Experience = DataConverter.CDouble(row["Experience"]);
                model.HouseExperience = DataConverter.CDouble(row["HouseExperience"]);
                model.GrassBigImg = row["GrassBigImg"].ToString();
                model.GrassImg = row["GrassImg"].ToString();
                model.GrassInfo = row["GrassInfo"].ToString();
                model.shu = row["shu"].ToString();
                model.Season = DataConverter.CLng(row["Season"]);
                // A null Addtime is read as DateTime.MinValue. Any other value goes through
                // Convert.ToDateTime, which throws if the stored text cannot be parsed as a date.
                model.Addtime = row["Addtime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["Addtime"]);
            }
            return model;
        }

        private static SqliteParameter[] Fields(M_Bull_Grass model)
        {
            // Addtime is written as whatever the model holds. A model built with new and never
            // given a time carries default(DateTime), which is DateTime.MinValue, and that value
            // is stored rather than null.
            return new SqliteParameter[]
            {
                new SqliteParameter("@GrassName", model.GrassName),
                new SqliteParameter("@Buy", model.Buy),
                new SqliteParameter("@Fruit", model.Fruit),
                new SqliteParameter("@Ask", model.Ask),
                new SqliteParameter("@Harvest", model.Harvest),
                new SqliteParameter("@Rank", model.Rank),
                new SqliteParameter("@Experience", model.Experience),
                new SqliteParameter("@HouseExperience", model.HouseExperience),
                new SqliteParameter("@GrassBigImg", model.GrassBigImg),
                new SqliteParameter("@GrassImg", model.GrassImg),
                new SqliteParameter("@GrassInfo", model.GrassInfo),
                new SqliteParameter("@shu", model.shu),
                new SqliteParameter("@Season", model.Season),
                new SqliteParameter("@Addtime", model.Addtime)
            };
        }
    }
}
