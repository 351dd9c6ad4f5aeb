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

        private static Bind[] GetUnit(bool isMdc)
        {
            DataTable tbl = DbHelper.ExecuteTable(
                "select code, name from base_info where is_mdc = @p0 and kind = '单位' order by code", isMdc);
            Bind[] units = new Bind[tbl.Rows.Count];
            for (int i = 0; i < units.Length; i++)
            {
                units[i] = new Bind(tbl.Rows[i]["name"].ToString(), tbl.Rows[i]["code"].ToString());
            }
            return units;
        }

        /// <summary>
        /// 表格的金额合计
        /// </summary>
        public static float GetSum(DataGridView dgv)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 表格的成本合计
        /// </summary>
        public static float GetCost(DataGridView dgv)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 表格的积分合计
        /// </summary>
        public static float GetFraction(DataGridView dgv)
        {
            throw new NotImplementedException();
        }
    }
}
