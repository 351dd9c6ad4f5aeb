/*
 * Text box column whose DecimalLength sets a fixed-point cell format, e.g. 2 gives "F2" and shows
 * 3.5 as 3.50.
 */
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    /// <summary>
    /// 数字列：数值按小数位数显示
    /// </summary>
    public class NumEditDataGridViewColumn : DataGridViewTextBoxColumn
    {
        private int decimalLength;

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set
            {
                decimalLength = value;
                DefaultCellStyle.Format = "F" + value;
            }
        }

        public override object Clone()
        {
            NumEditDataGridViewColumn column = (NumEditDataGridViewColumn)base.Clone();
            // Setting the property on the copy carries the private field over and rewrites the
            // copy's format to match.
            column.DecimalLength = decimalLength;
            return column;
        }
    }
}
