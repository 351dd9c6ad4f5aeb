/*
 * A data-entry window for a prescription record tied to a receipt number. The record is a
 * patient's details plus the medicine lines sold on that receipt. Lines come either from the
 * caller's sales grid or from a lookup when Enter is pressed in the receipt box. The receipt
 * number decides whether the grid gets the seven-column layout or the six-column herbal layout.
 * The ShowData and ShowChsData overloads fill dgvMdc only after InitGrid or InitChsGrid has built
 * the matching named columns. OK saves through the facade as an update or an insert, and the
 * exit-after-save checkbox persists in application settings between sessions.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Common;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    public partial class RegisterPrescribeFrm : Form
    {
        /// <summary>
        /// Supplies the user list used to fill both staff combo boxes in SetWork.
        /// </summary>
        LoginFCD loginFCD = new LoginFCD();
        /// <summary>
        /// Facade for every read and write of the record: existence check, fetch, insert, update,
        /// delete and the two retail line lookups.
        /// </summary>
        RegisterPrescribeFCD registerPrescribeFCD = new RegisterPrescribeFCD();

        /// <summary>
        /// Standalone entry: the receipt box stays enabled and the grid has no columns until the
        /// user types a number and presses Enter.
        /// </summary>
        public RegisterPrescribeFrm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to controls that only exist once
            // the designer code has created them.
            SetWork();
        }
        /// <summary>
        /// 设置个性
        /// </summary>
        private void SetWork()
        {
            // The designer already tints these four required fields with SystemColors.Info; this
            // swaps in the application's own colour.
            txtID.BackColor = GBMMSColor.Info;
            txtName.BackColor = GBMMSColor.Info;
            cboSex.BackColor = GBMMSColor.Info;
            nudAge.BackColor = GBMMSColor.Info;
            cboTaker.Items.Clear();
            cboChecker.Items.Clear();
            // Items are the objects returned by GetUserInfo, and the list shows their Name
            // property. Only the displayed text is read back later in ToUIRegisterPrescribe, so
            // the stored value is a name, not an ID.
            cboChecker.DisplayMember = "Name";
            cboChecker.ValueMember = "ID";
            cboTaker.DisplayMember = "Name";
            cboTaker.ValueMember = "ID";
            // GetUserInfo is called once per combo box, so each list gets its own result.
            cboChecker.Items.AddRange(loginFCD.GetUserInfo());
            cboTaker.Items.AddRange(loginFCD.GetUserInfo());
            // Both staff boxes default to the logged-in user's name. A loaded record later
            // overwrites them in ShowData.
            cboTaker.Text = cboChecker.Text = UserLogin.UserName;
            // Restores the checkbox state saved by RegisterPrescribeFrm_FormClosed.
            chkExit.Checked = Properties.Settings.Default.RegisteredExit;
        }

        /// <summary>
        /// Entry from a sales screen. The receipt number is fixed, so txtID is disabled and
        /// RegisterPrescribeFrm_Shown puts focus on txtName instead. idChs goes to the hidden
        /// txtIDChs, which btnOk_Click later saves as a second record.
        /// </summary>
        public RegisterPrescribeFrm(string id, string idChs, DataGridView dgvSell)
        {
            InitializeComponent();
            txtID.Enabled = false;
            txtID.Text = id;
            txtIDChs.Text = idChs;
            // A number containing "X" uses the seven-column layout; any other number uses the
            // herbal layout. The columns must exist before the copy, because the copy addresses
            // cells by column name.
            if (id.IndexOf("X") > -1)
            {
                InitGrid();
                ShowData(dgvSell);
            }
            else
            {
                InitChsGrid();
                ShowChsData(dgvSell);
            }
            // SetWork runs after the grid is filled, so its staff defaults are what a loaded
            // record below overwrites.
            SetWork();
            if (registerPrescribeFCD.IsExistRegisterPrescribe(id))
            {
                // Fills the patient fields from the saved record; the grid lines copied above are
                // left as they are.
                ShowData(registerPrescribeFCD.GetRegisterPrescribe(id));
            }
        }

        /// <summary>
        /// Copies cell values one to one by column name, so dgvSell must have the same seven column
        /// names. The row count is taken from the source, so a source with three rows gives dgvMdc
        /// three rows.
        /// </summary>
        private void ShowData(DataGridView dgvSell)
        {
            dgvMdc.RowCount = dgvSell.RowCount;
            for (int i = 0; i < dgvSell.RowCount; i++)
            {
                dgvMdc.Rows[i].Cells["BarCode"].Value = dgvSell.Rows[i].Cells["BarCode"].Value;
                dgvMdc.Rows[i].Cells["Name"].Value = dgvSell.Rows[i].Cells["Name"].Value;
                dgvMdc.Rows[i].Cells["ProductionFactory"].Value = dgvSell.Rows[i].Cells["ProductionFactory"].Value;
                dgvMdc.Rows[i].Cells["Standards"].Value = dgvSell.Rows[i].Cells["Standards"].Value;
                dgvMdc.Rows[i].Cells["Unit"].Value = dgvSell.Rows[i].Cells["Unit"].Value;
                dgvMdc.Rows[i].Cells["BatchNumber"].Value = dgvSell.Rows[i].Cells["BatchNumber"].Value;
                dgvMdc.Rows[i].Cells["SellCount"].Value = dgvSell.Rows[i].Cells["SellCount"].Value;
            }
        }
        /// <summary>
        /// Fills the seven-column grid from a lookup table, mapping the table's Count column to
        /// SellCount. txtID is rewritten on every row, so the last row's ConsumptionID is what
        /// remains. An empty table leaves txtID untouched.
        /// </summary>
        private void ShowData(System.Data.DataTable dgvSell)
        {
            dgvMdc.RowCount = dgvSell.Rows.Count;
            for (int i = 0; i < dgvSell.Rows.Count; i++)
            {
                txtID.Text = dgvSell.Rows[i]["ConsumptionID"].ToString();
                dgvMdc.Rows[i].Cells["BarCode"].Value = dgvSell.Rows[i]["BarCode"].ToString();
                dgvMdc.Rows[i].Cells["Name"].Value = dgvSell.Rows[i]["Name"].ToString();
                dgvMdc.Rows[i].Cells["ProductionFactory"].Value = dgvSell.Rows[i]["ProductionFactory"].ToString();
                dgvMdc.Rows[i].Cells["Standards"].Value = dgvSell.Rows[i]["Standards"].ToString();
                dgvMdc.Rows[i].Cells["Unit"].Value = dgvSell.Rows[i]["Unit"].ToString();
                dgvMdc.Rows[i].Cells["BatchNumber"].Value = dgvSell.Rows[i]["BatchNumber"].ToString();
                dgvMdc.Rows[i].Cells["SellCount"].Value = dgvSell.Rows[i]["Count"].ToString();
            }
        }
        /// <summary>
        /// Herbal counterpart of the DataTable overload. It uses ChsMdcID and ProductionArea and
        /// has no batch column, and it rewrites txtID from each row in the same way.
        /// </summary>
        private void ShowChsData(System.Data.DataTable dgvSell)
        {
            dgvMdc.RowCount = dgvSell.Rows.Count;
            for (int i = 0; i < dgvSell.Rows.Count; i++)
            {
                txtID.Text = dgvSell.Rows[i]["ConsumptionID"].ToString();
                dgvMdc.Rows[i].Cells["ChsMdcID"].Value = dgvSell.Rows[i]["ChsMdcID"].ToString();
                dgvMdc.Rows[i].Cells["Name"].Value = dgvSell.Rows[i]["Name"].ToString();
                dgvMdc.Rows[i].Cells["ProductionArea"].Value = dgvSell.Rows[i]["ProductionArea"].ToString();
                dgvMdc.Rows[i].Cells["Standards"].Value = dgvSell.Rows[i]["Standards"].ToString();
                dgvMdc.Rows[i].Cells["Unit"].Value = dgvSell.Rows[i]["Unit"].ToString();
                dgvMdc.Rows[i].Cells["SellCount"].Value = dgvSell.Rows[i]["Count"].ToString();
            }
        }

        /// <summary>
        /// Herbal counterpart of the grid-to-grid copy; dgvSell must carry the six herbal column
        /// names.
        /// </summary>
        private void ShowChsData(DataGridView dgvSell)
        {
            dgvMdc.RowCount = dgvSell.RowCount;
            for (int i = 0; i < dgvSell.RowCount; i++)
            {
                dgvMdc.Rows[i].Cells["ChsMdcID"].Value = dgvSell.Rows[i].Cells["ChsMdcID"].Value;
                dgvMdc.Rows[i].Cells["Name"].Value = dgvSell.Rows[i].Cells["Name"].Value;
                dgvMdc.Rows[i].Cells["ProductionArea"].Value = dgvSell.Rows[i].Cells["ProductionArea"].Value;
                dgvMdc.Rows[i].Cells["Standards"].Value = dgvSell.Rows[i].Cells["Standards"].Value;
                dgvMdc.Rows[i].Cells["Unit"].Value = dgvSell.Rows[i].Cells["Unit"].Value;
                dgvMdc.Rows[i].Cells["SellCount"].Value = dgvSell.Rows[i].Cells["SellCount"].Value;
            }
        }

        /// <summary>
        /// Rebuilds dgvMdc from scratch with seven unsortable text columns. Column names double as
        /// the cell keys used by ShowData, so renaming one here breaks those lookups.
        /// </summary>
        public void InitGrid()
        {
            dgvMdc.Columns.Clear();
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "条形码";
            dgvColumn.DataPropertyName = "BarCode";
            dgvColumn.Name = "BarCode";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "药品名称";
            dgvColumn.DataPropertyName = "Name";
            dgvColumn.Name = "Name";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "生产厂商";
            dgvColumn.DataPropertyName = "ProductionFactory";
            dgvColumn.Name = "ProductionFactory";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "规格";
            dgvColumn.DataPropertyName = "Standards";
            dgvColumn.Name = "Standards";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "单位";
            dgvColumn.DataPropertyName = "Unit";
            dgvColumn.Name = "Unit";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "批号";
            dgvColumn.DataPropertyName = "BatchNumber";
            dgvColumn.Name = "BatchNumber";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "数量";
            dgvColumn.DataPropertyName = "SellCount";
            dgvColumn.Name = "SellCount";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);
            ColumnSort();
        }
        /// <summary>
        /// Fixes display order and widths. The seven widths add up to 540 pixels, plus a 25-pixel
        /// row header, for a 570-pixel grid.
        /// </summary>
        private void ColumnSort()
        {
            dgvMdc.Columns["BarCode"].DisplayIndex = (0);
            dgvMdc.Columns["Name"].DisplayIndex = (1);
            dgvMdc.Columns["ProductionFactory"].DisplayIndex = (2);
            dgvMdc.Columns["Standards"].DisplayIndex = (3);
            dgvMdc.Columns["Unit"].DisplayIndex = (4);
            dgvMdc.Columns["BatchNumber"].DisplayIndex = (5);
            dgvMdc.Columns["SellCount"].DisplayIndex = (6);
            dgvMdc.Columns["BarCode"].Width = 90;
            dgvMdc.Columns["Name"].Width = 100;
            dgvMdc.Columns["ProductionFactory"].Width = 120;
            dgvMdc.Columns["Standards"].Width = 60;
            dgvMdc.Columns["Unit"].Width = 50;
            dgvMdc.Columns["BatchNumber"].Width = 80;
            dgvMdc.Columns["SellCount"].Width = 40;
            dgvMdc.RowHeadersWidth = 25;
        }
        /// <summary>
        /// Same rebuild for herbal lines: six columns with ChsMdcID and ProductionArea in place of
        /// BarCode, ProductionFactory and BatchNumber.
        /// </summary>
        public void InitChsGrid()
        {
            dgvMdc.Columns.Clear();
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "中药ID";
            dgvColumn.DataPropertyName = "ChsMdcID";
            dgvColumn.Name = "ChsMdcID";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "中药名称";
            dgvColumn.DataPropertyName = "Name";
            dgvColumn.Name = "Name";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "产地";
            dgvColumn.DataPropertyName = "ProductionArea";
            dgvColumn.Name = "ProductionArea";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "规格";
            dgvColumn.DataPropertyName = "Standards";
            dgvColumn.Name = "Standards";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "单位";
            dgvColumn.DataPropertyName = "Unit";
            dgvColumn.Name = "Unit";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);

            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.HeaderText = "数量";
            dgvColumn.DataPropertyName = "SellCount";
            dgvColumn.Name = "SellCount";
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvMdc.Columns.Add(dgvColumn);
            ColumnChsSort();
        }
        /// <summary>
        /// Herbal widths add up to 420 pixels plus the 25-pixel row header.
        /// </summary>
        private void ColumnChsSort()
        {
            dgvMdc.Columns["ChsMdcID"].DisplayIndex = (0);
            dgvMdc.Columns["Name"].DisplayIndex = (1);
            dgvMdc.Columns["ProductionArea"].DisplayIndex = (2);
            dgvMdc.Columns["Standards"].DisplayIndex = (3);
            dgvMdc.Columns["Unit"].DisplayIndex = (4);
            dgvMdc.Columns["SellCount"].DisplayIndex = (5);
            dgvMdc.RowHeadersWidth = 25;
            dgvMdc.Columns["ChsMdcID"].Width = 60;
            dgvMdc.Columns["Name"].Width = 100;
            dgvMdc.Columns["ProductionArea"].Width = 100;
            dgvMdc.Columns["Standards"].Width = 80;
            dgvMdc.Columns["Unit"].Width = 40;
            dgvMdc.Columns["SellCount"].Width = 40;
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it. The designer sets CausesValidation to
        /// false on this button, so an invalid receipt number does not block the close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Saves the form only when the raw receipt text is exactly 14 characters. The text is not
        /// trimmed here, unlike in txtID_Validating.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID.Text.Length == 14)
                {
                    // Clears earlier marks so only the first failing field below is flagged. The
                    // checks run in the order name, sex, age, and each one stops the save.
                    error.Clear();
                    if (txtName.Text.Trim().Length == 0)
                    {
                        error.SetError(txtName, "姓名不能为空！");
                        return;
                    }
                    if (cboSex.Text.Trim().Length == 0)
                    {
                        error.SetError(cboSex, "性别不能为空！");
                        return;
                    }
                    // nudAge ranges from 0 to 180, so 0 is the only value treated as missing.
                    if (nudAge.Value == 0)
                    {
                        error.SetError(nudAge, "年龄不能为0！");
                        return;
                    }

                    // Upsert by receipt number: update when a record exists, insert otherwise.
                    // Each ToUIRegisterPrescribe call builds a fresh object from the current field
                    // values.
                    if (registerPrescribeFCD.IsExistRegisterPrescribe(txtID.Text))
                    {
                        registerPrescribeFCD.Update(ToUIRegisterPrescribe());
                    }
                    else
                    {
                        registerPrescribeFCD.Insert(ToUIRegisterPrescribe());
                    }
                    // A second receipt number longer than five characters gets its own copy of the
                    // same patient data. Only ConsumptionID is swapped, then the same
                    // update-or-insert choice is made.
                    if (txtIDChs.Text.Length > 5)
                    {
                        RegisterPrescribe register = ToUIRegisterPrescribe();
                        register.ConsumptionID = txtIDChs.Text;
                        if (registerPrescribeFCD.IsExistRegisterPrescribe(register.ConsumptionID))
                        {
                            registerPrescribeFCD.Update(register);
                        }
                        else
                        {
                            registerPrescribeFCD.Insert(register);
                        }
                    }
                    // After a save the form is reset and the receipt box re-enabled, so another
                    // number can be entered even when the form was opened with a fixed one.
                    Clear();
                    txtID.Enabled = true;
                    if (chkExit.Checked)
                    {
                        // With the exit box checked, setting DialogResult closes the modal form;
                        // otherwise it stays open for the next entry.
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    MessageBox.Show("消费单号位数不正确，请重新录入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the facade is shown in a message box and the form stays open
                // with its data.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets every input to its empty state. Sex goes back to "女", the first item, the age to
        /// 0 and the date to today, and the grid is passed to Tool.ClearDataGrid.
        /// </summary>
        private void Clear()
        {
            txtID.Text = "";
            txtIDChs.Text = "";
            txtAddress.Text = "";
            txtDoctor.Text = "";
            txtIllness.Text = "";
            txtMemo.Text = "";
            txtName.Text = "";
            txtRegAdress.Text = "";
            txtTel.Text = "";
            txtType.Text = "";
            cboChecker.Text = "";
            cboSex.Text = "女";
            cboTaker.Text = "";
            nudAge.Value = 0;
            dtpRegDate.Value = System.DateTime.Now.Date;
            Tool.ClearDataGrid(dgvMdc);
        }
        /// <summary>
        /// A null record means nothing was found: the method returns and the fields keep what they
        /// had, which after Clear means blank.
        /// </summary>
        private void ShowData(RegisterPrescribe registerPrescribe)
        {
            if (registerPrescribe == null)
            {
                return;
            }
            txtID.Text = registerPrescribe.ConsumptionID;
            txtAddress.Text = registerPrescribe.Address;
            txtDoctor.Text = registerPrescribe.Doctor;
            txtIllness.Text = registerPrescribe.Illness;
            txtMemo.Text = registerPrescribe.Memo;
            txtName.Text = registerPrescribe.Name;
            txtRegAdress.Text = registerPrescribe.RegAddress;
            txtTel.Text = registerPrescribe.Telephone;
            txtType.Text = registerPrescribe.RegPartType;
            cboChecker.Text = registerPrescribe.Checker;
            // Sex is stored as a bool: true shows "女" and false shows "男". ToUIRegisterPrescribe
            // maps the same way back.
            if (registerPrescribe.Sex)
            {
                cboSex.Text = "女";
            }
            else
            {
                cboSex.Text = "男";
            }
            cboTaker.Text = registerPrescribe.Taker;
            // Assigning a value outside nudAge's 0 to 180 range makes NumericUpDown throw
            // ArgumentOutOfRangeException.
            nudAge.Value = Convert.ToDecimal(registerPrescribe.Age);
            dtpRegDate.Value = registerPrescribe.RegDate;
        }
        /// <summary>
        /// Reads the whole form into a new model object. The staff fields take the combo boxes'
        /// text, so a typed name not in the list is saved as typed.
        /// </summary>
        private RegisterPrescribe ToUIRegisterPrescribe()
        {
            RegisterPrescribe registerPrescribe = new RegisterPrescribe();
            registerPrescribe.ConsumptionID = txtID.Text;
            registerPrescribe.Address = txtAddress.Text;
            registerPrescribe.Doctor = txtDoctor.Text;
            registerPrescribe.Illness = txtIllness.Text;
            registerPrescribe.Memo = txtMemo.Text;
            registerPrescribe.Name = txtName.Text;
            registerPrescribe.RegAddress = txtRegAdress.Text;
            registerPrescribe.Telephone = txtTel.Text;
            registerPrescribe.RegPartType = txtType.Text;
            registerPrescribe.Checker = cboChecker.Text;
            // Any sex text other than "女" is saved as false.
            if (cboSex.Text == "女")
            {
                registerPrescribe.Sex = true;
            }
            else
            {
                registerPrescribe.Sex = false;
            }
            registerPrescribe.Taker = cboTaker.Text;
            registerPrescribe.Age = Convert.ToInt32(nudAge.Value);
            registerPrescribe.RegDate = dtpRegDate.Value;
            return registerPrescribe;
        }

        /// <summary>
        /// Runs once when the form first appears: the receipt box gets focus when editable,
        /// otherwise the patient name box does.
        /// </summary>
        private void RegisterPrescribeFrm_Shown(object sender, EventArgs e)
        {
            if (txtID.Enabled)
            {
                txtID.Focus();
            }
            else
            {
                txtName.Focus();
            }
        }

        /// <summary>
        /// Deletes the record for the 14-character number shown, but only after an OK/Cancel
        /// confirmation. The form is then reset as after a save.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID.Text.Length == 14)
                {
                    if (MessageBox.Show(string.Format("是否确定删除消费单号为[{0}]处方登记？", txtID.Text),
                    "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        registerPrescribeFCD.Delete(txtID.Text);
                        Clear();
                        txtID.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Enter loads everything for the typed number. The id is read before Clear because Clear
        /// empties txtID.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    error.Clear();
                    string id = txtID.Text.Trim();
                    // The order matters: Clear wipes the previous receipt first, then the saved
                    // record fills the patient fields, then the retail lines refill txtID with the
                    // number. If neither source returns data, txtID stays empty.
                    Clear();
                    ShowData(registerPrescribeFCD.GetRegisterPrescribe(id));
                    // The layout is chosen the same way as in the constructor: "X" anywhere
                    // selects the seven-column lines, anything else the herbal lines.
                    if (id.IndexOf("X") > -1)
                    {
                        InitGrid();
                        ShowData(registerPrescribeFCD.GetRetailBatch(id));
                    }
                    else
                    {
                        InitChsGrid();
                        ShowChsData(registerPrescribeFCD.GetRetailChsBatch(id));
                    }
                    // Moving focus off txtID raises its Validating event, so a number of the wrong
                    // length is flagged and focus stays in txtID.
                    txtName.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the checkbox so SetWork restores it the next time the form opens.
        /// </summary>
        private void RegisterPrescribeFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.RegisteredExit = chkExit.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Cancel sets CausesValidation = false and closes the modal form through DialogResult, which
        /// skips validation, so the form can still be closed while this check fails. e.Cancel keeps
        /// focus in the receipt box until the number is valid.
        /// </summary>
        private void txtID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            error.Clear();
            string id = txtID.Text.Trim();
            // The trimmed length must be exactly 14. For example, "  X1234567890123" trims to 14
            // characters and passes this check.
            if (id.Length != 14)
            {
                error.SetError(txtID, "消费单号位数不正确！");
                e.Cancel = true;
                return;
            }

            // An "X" may stand only at the start, for a Western receipt. A number without one is a
            // herbal receipt, as in the Enter lookup.
            if (id.IndexOf("X") > 0)
            {
                error.SetError(txtID, "消费单号录入错误！");
                e.Cancel = true;
                return;
            }
        }
    }
}
