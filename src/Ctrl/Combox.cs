/*
 * Combo box that moves focus to FoucEnterContrl on Enter while its list is closed, through
 * Fouc.Move; arrow keys keep their normal behavior because no arrow targets are passed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Ctrl
{
    /// <summary>
    /// 下拉框：回车把焦点移到指定的控件
    /// </summary>
    public class Combox : ComboBox
    {
        public Combox(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 回车焦点控件
        /// </summary>
        [DefaultValue(null)]
        public Control FoucEnterContrl { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !DroppedDown && Fouc.Move(e, null, null, null, null, FoucEnterContrl))
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
