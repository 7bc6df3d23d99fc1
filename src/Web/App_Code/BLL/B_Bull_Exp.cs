/*
 * Reads, adds, updates and deletes Bull_Exp level rows through SqlHelper. ToModel maps the first
 * result row to M_Bull_Exp, and Fields supplies the parameters whose names become the column names
 * in Insert and Update. The row can be looked up by ID or by LevelName.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 等级（表 Bull_Exp）
    /// </summary>
    public class B_Bull_Exp
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Bull_Exp ORDER BY ID");
        }

        /// <summary>
        /// 按 ID 取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_Exp GetSelect(int ID)
        {
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_Exp WHERE ID=@ID", new SqliteParameter("@ID", ID)));
        }

        /// <summary>
        /// 按等级名称取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_Exp GetSelectbyLevelName(string LevelName)
        {
            // When several rows share the name, only the first row in the result is mapped. The
            // query sets no order, so which row that is depends on the database.
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_Exp WHERE LevelName=@LevelName", new SqliteParameter("@LevelName", LevelName)));
        }

        /// <summary>
        /// 添加一行，返回新行的 ID
        /// </summary>
        public int GetInsert(M_Bull_Exp model)
        {
            return SqlHelper.Insert("Bull_Exp", Fields(model));
        }

        public bool GetUpdate(M_Bull_Exp model)
        {
            // Matches on model.ID and returns true only if a row changed.
            return SqlHelper.Update("Bull_Exp", model.ID, Fields(model)) > 0;
        }

        public bool DeleteByGroupID(int ID)
        {
            // Deletes the row whose ID equals the argument and returns true only when a row was
            // removed.
            return SqlHelper.ExecuteSql("DELETE FROM Bull_Exp WHERE ID=@ID", new SqliteParameter("@ID", ID)) > 0;
        }

        private static M_Bull_Exp ToModel(DataTable dt)
        {
            M_Bull_Exp model = new M_Bull_Exp();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.ID = DataConverter.CLng(row["ID"]);
                model.LevelName = row["LevelName"].ToString();
                // Levelnum and ExpNum go through CLng, so a stored value such as "12.5" or a null
                // becomes 0.
                model.Levelnum = DataConverter.CLng(row["Levelnum"]);
                model.ExpNum = DataConverter.CLng(row["ExpNum"]);
            }
            return model;
        }

        /// <summary>
        /// The parameter order sets the column order of the generated INSERT and UPDATE. ID is
        /// excluded so the database assigns it.
        /// </summary>
        private static SqliteParameter[] Fields(M_Bull_Exp model)
        {
            return new SqliteParameter[]
            {
                new SqliteParameter("@LevelName", model.LevelName),
                new SqliteParameter("@Levelnum", model.Levelnum),
                new SqliteParameter("@ExpNum", model.ExpNum)
            };
        }
    }
}
