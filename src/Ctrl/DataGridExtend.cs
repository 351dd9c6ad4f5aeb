using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    /// <summary>
    /// 可导出 Excel 的表格
    /// </summary>
    public class DataGridExtend : DataGridView
    {
        /// <summary>
        /// 导出进度委托
        /// </summary>
        /// <param name="present">百分比</param>
        public delegate void ToExcelHandler(int present);
        /// <summary>
        /// 导出进度事件
        /// </summary>
        public event ToExcelHandler ExcelCompelete;

        public DataGridExtend(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 把表格导出到用户命名的 Excel 文件
        /// </summary>
        /// <param name="title">标题，也是默认文件名</param>
        /// <param name="owner">保存对话框的所有者</param>
        public void ToExcel(string title, Form owner)
        {
            throw new NotImplementedException();
        }
    }
}
