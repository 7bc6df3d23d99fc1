/*
 * Returns every Bull_InfoList row ordered by ID as a DataTable, and nothing here writes to that
 * table.
 */
using System;
using System.Data;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// 场景，游戏前台写入（表 Bull_InfoList）
    /// </summary>
    public class B_Bull_InfoList
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Bull_InfoList ORDER BY ID");
        }
    }
}
