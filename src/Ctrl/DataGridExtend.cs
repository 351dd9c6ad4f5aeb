/*
 * Grid that writes its visible columns, in on-screen order, to an .xlsx file through EPPlus.
 * ToExcel asks for a file name, writes a header row from the column headers and then one sheet row
 * per grid row, raising ExcelCompelete after each row with the percentage done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;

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
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件|*.xlsx";
            saveFileDialog.FileName = title;
            // Cancelling returns before any workbook is built, so no file is written and no
            // progress event fires.
            if (saveFileDialog.ShowDialog(owner) != DialogResult.OK)
            {
                return;
            }

            // 按显示顺序取可见列
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in this.Columns)
            {
                if (column.Visible)
                {
                    columns.Add(column);
                }
            }
            // Sorting by DisplayIndex follows columns the user has dragged, not their order in
            // Columns.
            columns.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });

            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                for (int c = 0; c < columns.Count; c++)
                {
                    // Sheet cells are 1-based: headers fill row 1 and grid row r goes to sheet row
                    // r + 2.
                    sheet.Cells[1, c + 1].Value = columns[c].HeaderText;
                }
                for (int r = 0; r < this.Rows.Count; r++)
                {
                    for (int c = 0; c < columns.Count; c++)
                    {
                        // Cells are read by each column's own Index, since c counts only the
                        // visible columns.
                        object value = this.Rows[r].Cells[columns[c].Index].Value;
                        if (value is float)
                        {
                            // 单精度转为十进制，免得 6.2 写成 6.1999998…
                            value = Convert.ToDecimal(value);
                        }
                        sheet.Cells[r + 2, c + 1].Value = value == DBNull.Value ? null : value;
                        if (value is DateTime)
                        {
                            // Without a number format the date would show as a plain serial
                            // number.
                            sheet.Cells[r + 2, c + 1].Style.Numberformat.Format = "yyyy-mm-dd";
                        }
                    }
                    if (ExcelCompelete != null)
                    {
                        // Example: with 3 rows the event receives 33, 66 and 100; the division
                        // runs only inside the loop, so Rows.Count is never zero here.
                        ExcelCompelete((r + 1) * 100 / this.Rows.Count);
                    }
                }
                package.SaveAs(new FileInfo(saveFileDialog.FileName));
            }
        }
    }
}
