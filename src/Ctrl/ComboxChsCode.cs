using System.ComponentModel;
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Ctrl
{
    /// <summary>
    /// 按拼音码选择的下拉框，此处只显示文本
    /// </summary>
    public class ComboxChsCode : ComboBox
    {
        /// <summary>
        /// 药品类型：X 西药，Z 中药
        /// </summary>
        public char MdcType { get; set; }
        /// <summary>
        /// 节点类型
        /// </summary>
        public string NodeType { get; set; }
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
            // While the list is dropped down every key keeps its usual combo box meaning; once
            // closed, a mapped key moves focus instead of changing the selected item, and an
            // unmapped one still acts normally. Suppressing the key press stops the key from also
            // reaching this control.
            if (!e.Handled && !DroppedDown && Fouc.Move(e, FoucUpContrl, FoucDownContrl, FoucLeftContrl, FoucRightContrl, FoucEnterContrl))
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
