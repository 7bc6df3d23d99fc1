/*
 * Handles Bull_Niu rows through SqlHelper: listing, lookup by ID, insert, update and delete.
 * ToModel copies the first result row into M_Bull_Niu, with whole-number stats through CLng and
 * BuyMoney through CDouble, so nulls or unparsable values become 0. Fields supplies the fourteen
 * parameters whose names SqlHelper uses as column names for both INSERT and UPDATE.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 牛（表 Bull_Niu）
    /// </summary>
    public class B_Bull_Niu
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Bull_Niu ORDER BY ID");
        }

        /// <summary>
        /// 按 ID 取一行，没有时返回空的实体（ID 为 0）
        /// </summary>
        public M_Bull_Niu GetSelect(int ID)
        {
            // With no matching row, the returned model has id 0, empty strings and zero stats.
            return ToModel(SqlHelper.ExecuteTable("SELECT * FROM Bull_Niu WHERE ID=@ID", new SqliteParameter("@ID", ID)));
        }

        /// <summary>
        /// 添加一行，返回新行的 ID
        /// </summary>
        public int GetInsert(M_Bull_Niu model)
        {
            return SqlHelper.Insert("Bull_Niu", Fields(model));
        }

        public bool GetUpdate(M_Bull_Niu model)
        {
            // Matches on model.id and returns true only when a row changed.
            return SqlHelper.Update("Bull_Niu", model.id, Fields(model)) > 0;
        }

        public bool DeleteByGroupID(int ID)
        {
            // Returns true only when a row with this ID existed and was removed.
            return SqlHelper.ExecuteSql("DELETE FROM Bull_Niu WHERE ID=@ID", new SqliteParameter("@ID", ID)) > 0;
        }

        private static M_Bull_Niu ToModel(DataTable dt)
        {
            M_Bull_Niu model = new M_Bull_Niu();
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                model.id = DataConverter.CLng(row["ID"]);
                model.NiuName = row["NiuName"].ToString();
                // NiuType is read through CLng like the stats, so a null or non-integer type reads
                // as 0.
                model.NiuType = DataConverter.CLng(row["NiuType"]);
                model.Points = DataConverter.CLng(row["Points"]);
                model.Appetite = DataConverter.CLng(row["Appetite"]);
                model.Savvy = DataConverter.CLng(row["Savvy"]);
                model.Speed = DataConverter.CLng(row["Speed"]);
                model.Lucky = DataConverter.CLng(row["Lucky"]);
                model.Attack = DataConverter.CLng(row["Attack"]);
                model.Defense = DataConverter.CLng(row["Defense"]);
                model.Dodge = DataConverter.CLng(row["Dodge"]);
                model.BigImg = row["BigImg"].ToString();
                model.smallImg = row["smallImg"].ToString();
                // BuyMoney keeps fractions, for example 9.5, while the integer stats around it
                // would turn "9.5" into 0.
                model.BuyMoney = DataConverter.CDouble(row["BuyMoney"]);
                model.Fighting = DataConverter.CLng(row["Fighting"]);
            }
            return model;
        }

        private static SqliteParameter[] Fields(M_Bull_Niu model)
        {
            // The order here sets the order of columns in the INSERT and of assignments in the
            // UPDATE SET clause. ID is excluded so the database assigns it.
            return new SqliteParameter[]
            {
                new SqliteParameter("@NiuName", model.NiuName),
                new SqliteParameter("@NiuType", model.NiuType),
                new SqliteParameter("@Points", model.Points),
                new SqliteParameter("@Appetite", model.Appetite),
                new SqliteParameter("@Savvy", model.Savvy),
                new SqliteParameter("@Speed", model.Speed),
                new SqliteParameter("@Lucky", model.Lucky),
                new SqliteParameter("@Attack", model.Attack),
                new SqliteParameter("@Defense", model.Defense),
                new SqliteParameter("@Dodge", model.Dodge),
                new SqliteParameter("@BigImg", model.BigImg),
                new SqliteParameter("@smallImg", model.smallImg),
                new SqliteParameter("@BuyMoney", model.BuyMoney),
                new SqliteParameter("@Fighting", model.Fighting)
            };
        }
    }
}
