using System.Windows.Forms;

namespace CalmeVik.GBMMS.Common
{
    /// <summary>
    /// 通用工具
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// 清空未绑定数据源的表格
        /// </summary>
        /// <param name="dgv">表格</param>
        public static void ClearDataGrid(DataGridView dgv)
        {
            dgv.Rows.Clear();
        }
    }
}
