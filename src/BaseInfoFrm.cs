/*
 * Lists and adds the code and name entries of one category, split by the isMdc flag, through
 * BaseInfoFCD. The constructor stores the flag and category, titles the form and loads the grid;
 * the add button validates, rejects a duplicate code, inserts, then reloads, so every query uses
 * the same flag and category.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 基础信息维护
    /// </summary>
    public partial class BaseInfoFrm : Form
    {
        BaseInfoFCD baseInfoFCD = new BaseInfoFCD();
        /// <summary>
        /// true 西药，false 中药
        /// </summary>
        bool isMdc;
        /// <summary>
        /// 基础信息类别
        /// </summary>
        string kind;

        /// <param name="isMdc">true 西药，false 中药</param>
        /// <param name="kind">基础信息类别，如"单位"</param>
        public BaseInfoFrm(bool isMdc, string kind)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            this.kind = kind;
            Text = (isMdc ? "西药" : "中药") + kind + "维护";
            gpbAdd.Text = "新增" + kind;
            // Loads during construction and outside any try, so a database error here reaches
            // whoever creates the form.
            ShowData();
        }

        /// <summary>
        /// 显示该类别的全部基础信息
        /// </summary>
        void ShowData()
        {
            // Each call binds a fresh table; the grid's columns find its Code and Name columns by
            // DataPropertyName, so those query aliases must stay unchanged.
            dgvBaseInfo.DataSource = baseInfoFCD.GetBaseInfo(isMdc, kind);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string code = txtCode.Text.Trim();
                string name = txtName.Text.Trim();
                // Inputs are trimmed first, so text of only spaces counts as empty.
                if (code.Length == 0 || name.Length == 0)
                {
                    MessageBox.Show("请录入代码和名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The duplicate test is per flag and category, so one code may exist under another
                // category.
                if (baseInfoFCD.IsExistBaseInfo(isMdc, kind, code))
                {
                    MessageBox.Show(string.Format("代码［{0}］已经存在！", code), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                baseInfoFCD.InsertBaseInfo(isMdc, kind, code, name);
                // Clearing and refocusing the code box readies the next entry; the reload shows
                // the new row in code order.
                txtCode.Text = "";
                txtName.Text = "";
                ShowData();
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
