/*
 * Text box whose five Fouc properties send focus to other controls on the arrow keys and Enter.
 * OnKeyDown hands the key and targets to Fouc.Move, passing the left or right target only when the
 * caret sits at that end of the text; Fouc.Move, also used by the other input controls, focuses
 * the target and marks the key handled.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Ctrl
{
    /// <summary>
    /// 通用文本框：方向键和回车把焦点移到指定的控件
    /// </summary>
    public class TextBoxComm : TextBox
    {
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
            // 左右键只在光标到达文本两端时才离开
            bool atStart = SelectionStart == 0 && SelectionLength == 0;
            // Example: in "abc" with the caret after c, Right moves focus; with the caret after a,
            // the null target makes Move return false and the caret moves inside the text.
            bool atEnd = SelectionStart == TextLength;
            if (!e.Handled && Fouc.Move(e, FoucUpContrl, FoucDownContrl,
                atStart ? FoucLeftContrl : null, atEnd ? FoucRightContrl : null, FoucEnterContrl))
            {
                // Suppressing the key press keeps the key, such as Enter, from also reaching the
                // text box after focus has moved.
                e.SuppressKeyPress = true;
            }
        }
    }

    /// <summary>
    /// 按键移动焦点
    /// </summary>
    public static class Fouc
    {
        /// <summary>
        /// 按键对应的控件取得焦点，返回是否已移动
        /// </summary>
        public static bool Move(KeyEventArgs e, Control up, Control down, Control left, Control right, Control enter)
        {
            Control target = null;
            switch (e.KeyCode)
            {
                case Keys.Up: target = up; break;
                case Keys.Down: target = down; break;
                case Keys.Left: target = left; break;
                case Keys.Right: target = right; break;
                case Keys.Enter: target = enter; break;
            }
            // A key with no mapping, a null target, or one that cannot take focus, e.g. hidden or
            // disabled, leaves focus and the event untouched.
            if (target == null || !target.CanFocus)
            {
                return false;
            }
            target.Focus();
            e.Handled = true;
            return true;
        }
    }
}
