/*
 * Manages Bull_Fertilizer rows through SqlHelper: listing, lookup by ID, insert, update and
 * delete. ToModel copies the first row of a result into M_Bull_Fertilizer, using DataConverter so
 * that nulls and non-numeric values become 0. Fields gives the parameter list that SqlHelper turns
 * into column names, so the names must match the table's columns.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 肥料（表 Bull_Fertilizer）
    /// </summary>
    public class B_Bull_Fertilizer
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Bull_Fertilizer ORDER BY ID");
        }

        /// <summary>
        /// 按 ID 取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_Fertilizer GetSelect(int ID)
        {
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_Fertilizer WHERE ID=@ID", new SqliteParameter("@ID", ID)));
        }

        /// <summary>
        /// 添加一行，返回新行的 ID
        /// </summary>
        public int GetInsert(M_Bull_Fertilizer model)
        {
            return SqlHelper.Insert("Bull_Fertilizer", Fields(model));
        }

        public bool GetUpdate(M_Bull_Fertilizer model)
        {
            // Matches on model.id. The result is false when no row has that id, for example on a
            // model that was never loaded.
            return SqlHelper.Update("Bull_Fertilizer", model.id, Fields(model)) > 0;
        }

        public bool DeleteByGroupID(int ID)
        {
            // Returns true only when a row with this ID existed and was removed.
            return SqlHelper.ExecuteSql("DELETE FROM Bull_Fertilizer WHERE ID=@ID", new SqliteParameter("@ID", ID)) > 0;
        }

        private static M_Bull_Fertilizer ToModel(DataTable dt)
        {
            M_Bull_Fertilizer model = new M_Bull_Fertilizer();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.id = DataConverter.CLng(row["ID"]);
                model.FertilizerName = row["FertilizerName"].ToString();
                model.ShowSwf = row["ShowSwf"].ToString();
                model.SmallImg = row["SmallImg"].ToString();
                // Price is read as a double, so "2.5" stays 2.5, while Reduction goes through
                // CLng, so "2.5" would become 0.
                model.Price = DataConverter.CDouble(row["Price"]);
                model.Reduction = DataConverter.CLng(row["Reduction"]);
            }
            return model;
        }

        /// <summary>
        /// ID is left out of the list so the database assigns it on insert and it is never changed
        /// on update.
        /// </summary>
        private static SqliteParameter[] Fields(M_Bull_Fertilizer model)
        {
            return new SqliteParameter[]
            {
                new SqliteParameter("@FertilizerName", model.FertilizerName),
                new SqliteParameter("@ShowSwf", model.ShowSwf),
                new SqliteParameter("@SmallImg", model.SmallImg),
                new SqliteParameter("@Price", model.Price),
                new SqliteParameter("@Reduction", model.Reduction)
            };
        }
    }
}
