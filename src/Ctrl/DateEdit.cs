/*
 * Masked text box for dates: the mask admits digits only, in a four-two-two layout, and Value
 * reads and writes the text as is without checking that it is a real date. Arrow keys and Enter
 * move focus through Fouc.Move.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;

namespace CalmeVik.CSharp.Ctrl
{
    /// <summary>
    /// 日期录入框：Value 为 yyyy-MM-dd 文本，空时为 "    -  -"
    /// </summary>
    public class DateEdit : MaskedTextBox
    {
        public DateEdit()
        {
            Mask = "0000-00-00";
        }

        /// <summary>
        /// 日期文本
        /// </summary>
        [DefaultValue("    -  -")]
        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }
        /// <summary>
        /// 上键焦点控件
        /// </summary>
        [DefaultValue(null)]
        public Control FoucUpContrl { get; set; }
        /// <summary>
        /// 下键焦点控件
        /// </summary>
        [DefaultValue(null)]
        public Control FoucDownContrl { get; set; }
        /// <summary>
        /// 左键焦点控件
        /// </summary>
        [DefaultValue(null)]
        public Control FoucLeftContrl { get; set; }
        /// <summary>
        /// 右键焦点控件
        /// </summary>
        [DefaultValue(null)]
        public Control FoucRightContrl { get; set; }
        /// <summary>
        /// 回车焦点控件
        /// </summary>
        [DefaultValue(null)]
        public Control FoucEnterContrl { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Unlike TextBoxComm, Left and Right leave whatever the caret position, so a mapped
            // left or right target is reached even from the middle of the text.
            if (!e.Handled && Fouc.Move(e, FoucUpContrl, FoucDownContrl, FoucLeftContrl, FoucRightContrl, FoucEnterContrl))
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
