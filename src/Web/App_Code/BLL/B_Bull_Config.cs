/*
 * Reads and writes Bull_Config rows through SqlHelper and maps them to and from M_Bull_Config.
 * ToModel turns the first row of a query result into a model. Fields builds the named parameters
 * that SqlHelper.Insert and SqlHelper.Update turn into column lists, so each parameter name must
 * match a column name.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 游戏设置（表 Bull_Config）
    /// </summary>
    public class B_Bull_Config
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Bull_Config ORDER BY ID");
        }

        /// <summary>
        /// 按 ID 取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_Config GetSelect(int ID)
        {
            // When the query returns no row, ToModel returns the new model untouched: id 0 and
            // empty strings.
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_Config WHERE ID=@ID", new SqliteParameter("@ID", ID)));
        }

        /// <summary>
        /// 添加一行，返回新行的 ID
        /// </summary>
        public int GetInsert(M_Bull_Config model)
        {
            return SqlHelper.Insert("Bull_Config", Fields(model));
        }

        public bool GetUpdate(M_Bull_Config model)
        {
            // The row is matched on model.id, and the result is true only when a row changed, so
            // an id with no row gives false.
            return SqlHelper.Update("Bull_Config", model.id, Fields(model)) > 0;
        }

        private static M_Bull_Config ToModel(DataTable dt)
        {
            M_Bull_Config model = new M_Bull_Config();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.id = DataConverter.CLng(row["ID"]);
                // A DBNull text column becomes an empty string through ToString, so text fields
                // are never null after a read.
                model.Weather = row["Weather"].ToString();
                model.PetsConfig = row["PetsConfig"].ToString();
                model.landconfig = row["landconfig"].ToString();
            }
            return model;
        }

        /// <summary>
        /// ID is left out, so Insert lets the database assign it and Update never rewrites it. A
        /// column added here is added to both statements.
        /// </summary>
        private static SqliteParameter[] Fields(M_Bull_Config model)
        {
            return new SqliteParameter[]
            {
                new SqliteParameter("@Weather", model.Weather),
                new SqliteParameter("@PetsConfig", model.PetsConfig),
                new SqliteParameter("@landconfig", model.landconfig)
            };
        }
    }
}
