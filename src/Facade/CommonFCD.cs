/*
 * Static helpers that turn the unit entries of base_info into Bind arrays and sum one named column
 * over the rows of a grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Facade
{
    /// <summary>
    /// 公用数据
    /// </summary>
    public class CommonFCD
    {
        /// <summary>
        /// 西药单位
        /// </summary>
        public static Bind[] GetMdsUnit()
        {
            return GetUnit(true);
        }

        /// <summary>
        /// 中药单位
        /// </summary>
        public static Bind[] GetMdsChsUnit()
        {
            return GetUnit(false);
        }

        /// <summary>
        /// 取得单位：true 西药，false 中药
        /// </summary>
        private static Bind[] GetUnit(bool isMdc)
        {
            // Each call runs its own query; the array follows the query's order by code.
            DataTable tbl = new BaseInfoFCD().GetBaseInfo(isMdc, "单位");
            Bind[] units = new Bind[tbl.Rows.Count];
            for (int i = 0; i < units.Length; i++)
            {
                // Name is passed before Code, both read by the aliases GetBaseInfo sets.
                units[i] = new Bind(tbl.Rows[i]["Name"].ToString(), tbl.Rows[i]["Code"].ToString());
            }
            return units;
        }

        /// <summary>
        /// 表格的金额合计
        /// </summary>
        public static float GetSum(DataGridView dgv)
        {
            return GetTotal(dgv, "Sum");
        }

        /// <summary>
        /// 表格的成本合计
        /// </summary>
        public static float GetCost(DataGridView dgv)
        {
            return GetTotal(dgv, "Cost");
        }

        /// <summary>
        /// 表格的积分合计
        /// </summary>
        public static float GetFraction(DataGridView dgv)
        {
            return GetTotal(dgv, "Fraction");
        }

        /// <summary>
        /// 表格某列的合计
        /// </summary>
        private static float GetTotal(DataGridView dgv, string column)
        {
            // The grid must have a column with this name or the cell lookup throws; null or DBNull
            // cells add nothing, e.g. 1.5, empty and 2 sum to 3.5, and text that is not a number
            // makes Convert.ToSingle throw.
            float total = 0;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                object value = row.Cells[column].Value;
                if (value != null && value != DBNull.Value)
                {
                    total += Convert.ToSingle(value);
                }
            }
            return total;
        }
    }
}
