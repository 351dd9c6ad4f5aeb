/*
 * Text box that rewrites numeric text assigned to Text with DecimalLength decimals; other text,
 * empty included, is stored unchanged, and Value reads it back as a decimal.
 */
using System.ComponentModel;
using System.Globalization;

namespace CalmeVik.GBMMS.Ctrl
{
    /// <summary>
    /// 数字文本框：数字按小数位数显示，空文本保持为空
    /// </summary>
    public class EditNumBox : TextBoxComm
    {
        private int decimalLength;

        /// <summary>
        /// 小数位数
        /// </summary>
        [DefaultValue(0)]
        public int DecimalLength
        {
            get { return decimalLength; }
            set
            {
                decimalLength = value;
                // Reassigning the current text reformats it for the new length, e.g. "3.5" becomes
                // "3.50" when DecimalLength becomes 2.
                Text = base.Text;
            }
        }

        /// <summary>
        /// 数字文本按小数位数显示，其他文本原样保留
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                decimal number;
                if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                {
                    // Example: with DecimalLength 2, "3.456" is stored as "3.46".
                    value = number.ToString("F" + decimalLength, CultureInfo.CurrentCulture);
                }
                base.Text = value;
            }
        }

        /// <summary>
        /// 显示的数值，空文本为0
        /// </summary>
        [Browsable(false)]
        public decimal Value
        {
            get
            {
                decimal number;
                decimal.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
                // TryParse leaves zero on failure, so empty or non-numeric text reads as 0.
                return number;
            }
        }
    }
}
