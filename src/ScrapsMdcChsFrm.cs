/*
 * Lets a user find stock batches by ID or by pinyin code, pick one in the grid, and split part of
 * it into a new item measured in a smaller unit. Both lookups go through storageManageFCD into the
 * grid. A selection change clears the form and copies the chosen row into the disabled display
 * group. Picking a small unit and a conversion factor derives the per-unit in and out prices. The
 * split button checks stock, asks for confirmation, builds the batch, item, history and price
 * records from the controls and the selected row, writes them through the facade, and closes the
 * form. The methods share the selected row, cboScrapsUnit.Tag, lblPriceCode and the hidden
 * nebOutPrice, and the grid columns must exist before any data is bound or reordered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    public partial class ScrapsMdcChsFrm : Form
    {
        /// <summary>
        /// One facade instance serves every lookup and every write this form makes, from both
        /// constructors and all handlers.
        /// </summary>
        private StorageManageFCD storageManageFCD = new StorageManageFCD();

        #region 构造函数
        /// <summary>
        /// Opens with an empty grid, which the user fills through the ID or pinyin search boxes.
        /// Init must follow InitializeComponent because it fills controls the designer creates.
        /// </summary>
        public ScrapsMdcChsFrm(MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();
            Init();
            CheckPermission(mdcRoomPermission);
        }
        /// <summary>
        /// Opens with the batches for the given ID already listed. ShowData must run after Init,
        /// because it reorders by name the grid columns that Init adds. As in the other
        /// constructor, permissions are applied after that.
        /// </summary>
        public ScrapsMdcChsFrm(string id, MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();
            Init();
            ShowData(storageManageFCD.GetScrapsMdcChsBatchByID(id));
            CheckPermission(mdcRoomPermission);
        }
        /// <summary>
        /// 检查权限
        /// </summary>
        /// <param name="mdcRoomPermission"></param>
        private void CheckPermission(MdcRoomPermission mdcRoomPermission)
        {
            // Role 0, or any role with at least one permission row under sub-code "Z11", keeps the
            // unit maintenance button enabled. Any other role has it disabled. The table is
            // queried even for role 0.
            UserFCD userFCD = new UserFCD();
            DataTable permissionDt = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "Z11");
            if (UserLogin.RoleID != 0 & permissionDt.Rows.Count <= 0)
            {
                btnUnit.Enabled = false;
            }
            //是否可以查看售价进价
            nebPrice.Visible = lblPrice.Visible = mdcRoomPermission.ViewInPrice;
            // ViewInPrice hides both the batch in-price and the split in-price with its unit
            // label. ViewOutPrice hides only the split out-price, since the designer already hides
            // the batch out-price box.
            enbScrapsInPrice.Visible = lblScrapsInPrice.Visible = lblInUnit.Visible = mdcRoomPermission.ViewInPrice;
            lblOutPrice.Visible = nebScrapsOutPrice.Visible = lblOutUnit.Visible = mdcRoomPermission.ViewOutPrice;
        }
        #endregion

        #region Fac初始化
        /// <summary>
        /// 加载药品单位
        /// </summary>
        private void LoadMdcUnit()
        {
            // Clearing first keeps a reload after unit maintenance from duplicating entries. The
            // selected item's Code is read back in cboScrapsUnit_SelectedIndexChanged.
            cboScrapsUnit.Items.Clear();
            cboScrapsUnit.ValueMember = "Code";
            cboScrapsUnit.DisplayMember = "Name";
            this.cboScrapsUnit.Items.AddRange(CommonFCD.GetMdsChsUnit());
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Units are loaded and grid columns created once, before any data is bound.
            LoadMdcUnit();
            InitScrapsMdcChsBatch();
        }
        /// <summary>
        /// 初始化拆零中药列表
        /// </summary>
        private void InitScrapsMdcChsBatch()
        {
            // The designer sets AutoSize, which would ignore a fixed header height, so the mode is
            // switched before the height of 30 is set.
            dgvScrapsMdcChs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvScrapsMdcChs.ColumnHeadersHeight = 30;

            // Each column's Name is the key every other method uses to read cells and reorder
            // columns. Its DataPropertyName ties it to the field of the same name in the facade's
            // tables. Renaming either side breaks those lookups.
            DataGridViewTextBoxColumn colModlityType = new DataGridViewTextBoxColumn();
            colModlityType.HeaderText = "分类";
            colModlityType.DataPropertyName = "Type";
            colModlityType.Name = "Type";
            dgvScrapsMdcChs.Columns.Add(colModlityType);

            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "名称";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            dgvScrapsMdcChs.Columns.Add(colName);

            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            dgvScrapsMdcChs.Columns.Add(colUnit);

            DataGridViewTextBoxColumn colProductionArea = new DataGridViewTextBoxColumn();
            colProductionArea.HeaderText = "产地";
            colProductionArea.DataPropertyName = "ProductionArea";
            colProductionArea.Name = "ProductionArea";
            dgvScrapsMdcChs.Columns.Add(colProductionArea);

            DataGridViewTextBoxColumn colStandards = new DataGridViewTextBoxColumn();
            colStandards.HeaderText = "规格";
            colStandards.DataPropertyName = "Standards";
            colStandards.Name = "Standards";
            dgvScrapsMdcChs.Columns.Add(colStandards);

            DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
            colID.HeaderText = "ID";
            colID.DataPropertyName = "ID";
            colID.Name = "ID";
            dgvScrapsMdcChs.Columns.Add(colID);

            DataGridViewTextBoxColumn colModlityTypeCode = new DataGridViewTextBoxColumn();
            colModlityTypeCode.HeaderText = "分类代码";
            colModlityTypeCode.DataPropertyName = "TypeCode";
            colModlityTypeCode.Name = "TypeCode";
            dgvScrapsMdcChs.Columns.Add(colModlityTypeCode);

            DataGridViewTextBoxColumn colModlityUnitCode = new DataGridViewTextBoxColumn();
            colModlityUnitCode.HeaderText = "单位代码";
            colModlityUnitCode.DataPropertyName = "UnitCode";
            colModlityUnitCode.Name = "UnitCode";
            dgvScrapsMdcChs.Columns.Add(colModlityUnitCode);

            DataGridViewTextBoxColumn colProductionAreaCode = new DataGridViewTextBoxColumn();
            colProductionAreaCode.HeaderText = "产地代码";
            colProductionAreaCode.DataPropertyName = "ProductionAreaCode";
            colProductionAreaCode.Name = "ProductionAreaCode";
            dgvScrapsMdcChs.Columns.Add(colProductionAreaCode);

            DataGridViewTextBoxColumn colPriceCode = new DataGridViewTextBoxColumn();
            colPriceCode.HeaderText = "价格代码";
            colPriceCode.DataPropertyName = "PriceCode";
            colPriceCode.Name = "PriceCode";
            dgvScrapsMdcChs.Columns.Add(colPriceCode);

            DataGridViewTextBoxColumn colChsCode = new DataGridViewTextBoxColumn();
            colChsCode.HeaderText = "拼音码";
            colChsCode.DataPropertyName = "ChsCode";
            colChsCode.Name = "ChsCode";
            dgvScrapsMdcChs.Columns.Add(colChsCode);

            DataGridViewTextBoxColumn colMinStorage = new DataGridViewTextBoxColumn();
            colMinStorage.HeaderText = "最小库存";
            colMinStorage.DataPropertyName = "MinStorage";
            colMinStorage.Name = "MinStorage";
            dgvScrapsMdcChs.Columns.Add(colMinStorage);

            DataGridViewTextBoxColumn colMaxStorage = new DataGridViewTextBoxColumn();
            colMaxStorage.HeaderText = "最大库存";
            colMaxStorage.DataPropertyName = "MaxStorage";
            colMaxStorage.Name = "MaxStorage";
            dgvScrapsMdcChs.Columns.Add(colMaxStorage);

            // ShowData(row) reads these flag cells with bool.Parse, and ToUIMdcChsRoom reads
            // IsUnSell the same way.
            DataGridViewCheckBoxColumn colIsFraction = new DataGridViewCheckBoxColumn();
            colIsFraction.HeaderText = "是否积分";
            colIsFraction.DataPropertyName = "IsFraction";
            colIsFraction.Name = "IsFraction";
            dgvScrapsMdcChs.Columns.Add(colIsFraction);

            DataGridViewCheckBoxColumn colIsDiscount = new DataGridViewCheckBoxColumn();
            colIsDiscount.HeaderText = "是否打折";
            colIsDiscount.DataPropertyName = "IsDiscount";
            colIsDiscount.Name = "IsDiscount";
            dgvScrapsMdcChs.Columns.Add(colIsDiscount);

            DataGridViewCheckBoxColumn colIsUnSell = new DataGridViewCheckBoxColumn();
            colIsUnSell.HeaderText = "是否停售";
            colIsUnSell.DataPropertyName = "IsUnSell";
            colIsUnSell.Name = "IsUnSell";
            dgvScrapsMdcChs.Columns.Add(colIsUnSell);

            // FractionBase shows two decimals and Discount none. Both are hidden later.
            // txtFractionBase is filled from FractionBase, but the Discount cell is never read.
            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colFractionBase = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            colFractionBase.HeaderText = "积分基数";
            colFractionBase.DataPropertyName = "FractionBase";
            colFractionBase.Name = "FractionBase";
            colFractionBase.DecimalLength = 2;
            dgvScrapsMdcChs.Columns.Add(colFractionBase);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colDiscount = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            colDiscount.HeaderText = "打折";
            colDiscount.DataPropertyName = "Discount";
            colDiscount.Name = "Discount";
            colDiscount.DecimalLength = 0;
            dgvScrapsMdcChs.Columns.Add(colDiscount);

            DataGridViewTextBoxColumn colCount = new DataGridViewTextBoxColumn();
            colCount.HeaderText = "当前库存";
            colCount.DataPropertyName = "Count";
            colCount.Name = "Count";
            dgvScrapsMdcChs.Columns.Add(colCount);

            DataGridViewTextBoxColumn colInPrice = new DataGridViewTextBoxColumn();
            colInPrice.HeaderText = "进价";
            colInPrice.DataPropertyName = "InPrice";
            colInPrice.Name = "InPrice";
            dgvScrapsMdcChs.Columns.Add(colInPrice);

            DataGridViewTextBoxColumn colOutPrice = new DataGridViewTextBoxColumn();
            colOutPrice.HeaderText = "售价";
            colOutPrice.DataPropertyName = "OutPrice";
            colOutPrice.Name = "OutPrice";
            dgvScrapsMdcChs.Columns.Add(colOutPrice);

            DataGridViewTextBoxColumn colSupplyFactoryCode = new DataGridViewTextBoxColumn();
            colSupplyFactoryCode.HeaderText = "供应厂商代码";
            colSupplyFactoryCode.DataPropertyName = "SupplyFactoryCode";
            colSupplyFactoryCode.Name = "SupplyFactoryCode";
            dgvScrapsMdcChs.Columns.Add(colSupplyFactoryCode);

            DataGridViewTextBoxColumn colSupplyFactory = new DataGridViewTextBoxColumn();
            colSupplyFactory.HeaderText = "供应厂商";
            colSupplyFactory.DataPropertyName = "SupplyFactory";
            colSupplyFactory.Name = "SupplyFactory";
            dgvScrapsMdcChs.Columns.Add(colSupplyFactory);

            // The text of this column is parsed back to a date in ShowData(row), ToUIMdcChsBatch
            // and ToUIInChsStorageHistory.
            CalmeVik.CSharp.Ctrl.CalendarColumn colInStorageDate = new CalmeVik.CSharp.Ctrl.CalendarColumn();
            colInStorageDate.HeaderText = "入库时间";
            colInStorageDate.DataPropertyName = "InStorageDate";
            colInStorageDate.Name = "InStorageDate";
            dgvScrapsMdcChs.Columns.Add(colInStorageDate);

            DataGridViewTextBoxColumn colInStorageID = new DataGridViewTextBoxColumn();
            colInStorageID.HeaderText = "入库单号";
            colInStorageID.DataPropertyName = "InStorageID";
            colInStorageID.Name = "InStorageID";
            dgvScrapsMdcChs.Columns.Add(colInStorageID);
        }
        /// <summary>
        /// 排序拆零中药列
        /// </summary>
        private void GridScrapsMdcChsBatchColumnOrder()
        {
            // Runs after each data load and again when the form is shown, and places the eight
            // visible columns first. PriceCode and InStorageID get no display index, and both are
            // hidden below.
            dgvScrapsMdcChs.Columns["Type"].DisplayIndex = 0;
            dgvScrapsMdcChs.Columns["ID"].DisplayIndex = 1;
            dgvScrapsMdcChs.Columns["Name"].DisplayIndex = 2;
            dgvScrapsMdcChs.Columns["ProductionArea"].DisplayIndex = 3;
            dgvScrapsMdcChs.Columns["Unit"].DisplayIndex = 4;
            dgvScrapsMdcChs.Columns["Standards"].DisplayIndex = 5;
            dgvScrapsMdcChs.Columns["Count"].DisplayIndex = 6;
            dgvScrapsMdcChs.Columns["InStorageDate"].DisplayIndex = 7;

            //隐藏
            dgvScrapsMdcChs.Columns["TypeCode"].DisplayIndex = 8;
            dgvScrapsMdcChs.Columns["UnitCode"].DisplayIndex = 9;
            dgvScrapsMdcChs.Columns["ProductionAreaCode"].DisplayIndex = 10;
            dgvScrapsMdcChs.Columns["ChsCode"].DisplayIndex = 11;
            dgvScrapsMdcChs.Columns["MinStorage"].DisplayIndex = 12;
            dgvScrapsMdcChs.Columns["MaxStorage"].DisplayIndex = 13;
            dgvScrapsMdcChs.Columns["IsFraction"].DisplayIndex = 14;
            dgvScrapsMdcChs.Columns["IsDiscount"].DisplayIndex = 15;
            dgvScrapsMdcChs.Columns["IsUnSell"].DisplayIndex = 16;
            dgvScrapsMdcChs.Columns["FractionBase"].DisplayIndex = 17;
            dgvScrapsMdcChs.Columns["Discount"].DisplayIndex = 18;
            dgvScrapsMdcChs.Columns["InPrice"].DisplayIndex = 19;
            dgvScrapsMdcChs.Columns["OutPrice"].DisplayIndex = 20;
            dgvScrapsMdcChs.Columns["SupplyFactory"].DisplayIndex = 21;
            dgvScrapsMdcChs.Columns["SupplyFactoryCode"].DisplayIndex = 22;

            //设置
            dgvScrapsMdcChs.RowHeadersWidth = 25;
            dgvScrapsMdcChs.Columns["Type"].Width = 80;
            dgvScrapsMdcChs.Columns["ID"].Width = 60;
            dgvScrapsMdcChs.Columns["Name"].Width = 80;
            dgvScrapsMdcChs.Columns["ProductionArea"].Width = 80;
            dgvScrapsMdcChs.Columns["Unit"].Width = 40;
            dgvScrapsMdcChs.Columns["Standards"].Width = 60;
            dgvScrapsMdcChs.Columns["Count"].Width = 60;
            dgvScrapsMdcChs.Columns["InStorageDate"].Width = 70;

            // Hidden columns stay in the grid so that ShowData(row) and the ToUI builders can
            // still read their cells.
            dgvScrapsMdcChs.Columns["PriceCode"].Visible = false;
            dgvScrapsMdcChs.Columns["TypeCode"].Visible = false;
            dgvScrapsMdcChs.Columns["UnitCode"].Visible = false;
            dgvScrapsMdcChs.Columns["ProductionAreaCode"].Visible = false;
            dgvScrapsMdcChs.Columns["ChsCode"].Visible = false;
            dgvScrapsMdcChs.Columns["MinStorage"].Visible = false;
            dgvScrapsMdcChs.Columns["MaxStorage"].Visible = false;
            dgvScrapsMdcChs.Columns["IsFraction"].Visible = false;
            dgvScrapsMdcChs.Columns["IsDiscount"].Visible = false;
            dgvScrapsMdcChs.Columns["IsUnSell"].Visible = false;
            dgvScrapsMdcChs.Columns["FractionBase"].Visible = false;
            dgvScrapsMdcChs.Columns["Discount"].Visible = false;
            dgvScrapsMdcChs.Columns["InPrice"].Visible = false;
            dgvScrapsMdcChs.Columns["OutPrice"].Visible = false;
            dgvScrapsMdcChs.Columns["SupplyFactory"].Visible = false;
            dgvScrapsMdcChs.Columns["SupplyFactoryCode"].Visible = false;
            dgvScrapsMdcChs.Columns["InStorageID"].Visible = false;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Clear()
        {
            // Resets every field to empty before a newly selected row is shown, so a row with null
            // cells does not inherit values from the previous row. lblPriceCode and nebOutPrice
            // are not reset here.
            txtID.Text = "";
            cboMdcType.Text = "";
            dtpInStorageDate.Value = "";
            txtName.Text = "";
            cboProductionFactory.Text = "";
            // Reset while the batch prices are still filled: ValueChanged parses them.
            nudScrapsCount.Value = 0;
            nebCount.Text = "";
            txtStandards.Text = "";
            cboUnit.Text = "";
            nebPrice.Text = "";

            enbScrapsInCount.Text = "";
            cboScrapsUnit.Text = "";
            // Drops the unit picked for the previous row, so that it must be picked again.
            cboScrapsUnit.SelectedIndex = -1;
            cboScrapsUnit.Tag = null;
            enbScrapsInPrice.Text = "";
            nebScrapsOutPrice.Text = "";
            cboIsFraction.Checked = false;
            txtFractionBase.Text = "";
            cboIsDiscount.Checked = false;
            // The discount returns to 100, which is also the designer's starting value.
            txtDiscount.Value = 100;
            lblScrapsingUnit.Text = "";
            // The unit labels are cleared last. Clearing the unit combo above fires
            // cboScrapsUnit_SelectedIndexChanged, which writes text such as "元/" into them.
            lblScrapsUnit.Text = lblOutUnit.Text = lblInUnit.Text = "";
        }
        /// <summary>
        /// 显示选中行的中药信息
        /// </summary>
        /// <param name="curRow">当前行</param>
        private void ShowData(DataGridViewRow curRow)
        {
            // Copies the row into the display group and the unit labels. lblScrapsingUnit and
            // cboUnit both get the batch unit, and the split confirmation and
            // cboScrapsUnit_SelectedIndexChanged read it back as the large unit. nebOutPrice is
            // hidden, but it keeps the batch out-price for nudScrapsCount_ValueChanged.
            txtID.Text = curRow.Cells["ID"].Value.ToString();
            cboMdcType.Text = curRow.Cells["Type"].Value.ToString();
            // The date control takes a string, so the cell is normalised to yyyy-MM-dd. An empty
            // cell leaves the box as Clear set it, as in ToUIMdcChsBatch.
            if (curRow.Cells["InStorageDate"].Value.ToString() != "")
            {
                dtpInStorageDate.Value = DateTime.Parse(curRow.Cells["InStorageDate"].Value.ToString()).ToString("yyyy-MM-dd");
            }
            txtName.Text = curRow.Cells["Name"].Value.ToString();
            cboProductionFactory.Text = curRow.Cells["ProductionArea"].Value.ToString();
            nebCount.Text = curRow.Cells["Count"].Value.ToString();
            txtStandards.Text = curRow.Cells["Standards"].Value.ToString();
            lblScrapsingUnit.Text = cboUnit.Text = curRow.Cells["Unit"].Value.ToString();
            nebPrice.Text = curRow.Cells["InPrice"].Value.ToString();
            nebOutPrice.Text = curRow.Cells["OutPrice"].Value.ToString();
            // Only the date, IsFraction, IsDiscount and PriceCode are checked. The other cells are
            // read as if always present.
            if (curRow.Cells["IsFraction"].Value != null)
            {
                cboIsFraction.Checked = bool.Parse(curRow.Cells["IsFraction"].Value.ToString());
            }
            txtFractionBase.Text = curRow.Cells["FractionBase"].Value.ToString();
            if (curRow.Cells["IsDiscount"].Value != null)
            {
                cboIsDiscount.Checked = bool.Parse(curRow.Cells["IsDiscount"].Value.ToString());
            }
            // The discount is reset to 100 here, and the row's Discount cell is not used.
            txtDiscount.Value = 100;
            // A null PriceCode leaves the label with its previous text, since Clear does not reset
            // it.
            if (curRow.Cells["PriceCode"].Value != null)
            {
                lblPriceCode.Text = curRow.Cells["PriceCode"].Value.ToString();
            }
        }
        /// <summary>
        /// 显示拆零中药列表
        /// </summary>
        /// <param name="tbl">数据源</param>
        private void ShowData(DataTable tbl)
        {
            // Binding the table can move the grid's selection, which runs
            // dgvScrapsMdcChs_SelectionChanged. Columns are reordered after every bind.
            dgvScrapsMdcChs.DataSource = tbl;
            GridScrapsMdcChsBatchColumnOrder();
            // An empty result disables the split group. The display group above stays disabled in
            // every case, as the designer leaves it. Only nudScrapsCount_ValueChanged enables the
            // split button.
            if (tbl.Rows.Count == 0)
            {
                gpbScrapsed.Enabled = false;
                return;
            }
            gpbScrapsed.Enabled = true;
        }
        #endregion

        #region 事件
        /// <summary>
        /// ID查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter runs the lookup. After the not-found message, an empty result still
                // goes to ShowData, which empties the grid and disables the split group.
                if (e.KeyCode == Keys.Return)
                {
                    DataTable tbl = storageManageFCD.GetScrapsMdcChsBatchByID(txtBarCode.Text);
                    if (tbl.Rows.Count == 0)
                    {
                        MessageBox.Show("未找到该ID的中药！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    ShowData(tbl);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置combox的size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrapsMdcChsFrm_Shown(object sender, EventArgs e)
        {
            // The designer gives this combo a height of 22, and it is set to 20 here. The column
            // order is applied again once the form is on screen.
            cboProductionFactory.Height = 20;
            GridScrapsMdcChsBatchColumnOrder();
        }
        /// <summary>
        /// 单位换算数量改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudScrapsCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Derives the per-small-unit prices by dividing the batch in-price and out-price
                // by the conversion factor, rounded to four places. For example, an in-price of
                // 12.5 per kg with a factor of 1000 gives 12.5 / 1000 = 0.0125 per g. The division
                // is done in float before the cast to double.
                float curPrice = float.Parse(nebPrice.Text);
                float curChunkPrice = float.Parse(nebOutPrice.Text);
                // The control allows 0 to 9999999 with no decimal places, so converting to int
                // keeps the whole value.
                int curCount = Convert.ToInt32(nudScrapsCount.Value);
                if (curCount > 0)
                {
                    btnScrapsMdc.Enabled = true;
                    double ScrapsInPrice = Math.Round((double)(curPrice / curCount), 4);
                    // An in-price that rounds to zero is raised to 0.0001. For example, 0.04 /
                    // 1000 = 0.00004 rounds to 0 and becomes 0.0001. The out-price gets no such
                    // floor.
                    if (ScrapsInPrice > 0)
                    {
                        enbScrapsInPrice.Text = ScrapsInPrice.ToString();
                    }
                    else
                    {
                        enbScrapsInPrice.Text = "0.0001";
                    }
                    nebScrapsOutPrice.Text = Convert.ToString(Math.Round((double)(curChunkPrice / curCount), 4));
                }
                else
                {
                    // A factor of 0 disables the split button and empties both derived prices.
                    btnScrapsMdc.Enabled = false;
                    enbScrapsInPrice.Text = "";
                    nebScrapsOutPrice.Text = "";
                }

            }
            catch (Exception ex)
            {
                // A batch price box that does not parse as a number ends here as a message box,
                // for example when no row is shown.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置折扣为100
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDiscount_Validating(object sender, CancelEventArgs e)
        {
            // The box takes 0 to 100, and a 0 becomes 100 when focus leaves, so zero does not stay
            // in the box after validation.
            if (txtDiscount.Value == 0)
            {
                txtDiscount.Value = 100;
            }
        }
        /// <summary>
        /// 选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvScrapsMdcChs_SelectionChanged(object sender, EventArgs e)
        {
            // Clear runs even when nothing is selected, which leaves the form empty. The grid
            // allows single selection only, so SelectedRows[0] is the one chosen row.
            Clear();
            //选中的第一行
            if (dgvScrapsMdcChs.SelectedRows.Count > 0)
            {
                ShowData(dgvScrapsMdcChs.SelectedRows[0]);
            }
        }
        /// <summary>
        /// 选定拆零单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboScrapsUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen unit's Code goes into Tag, where ToUIMdcChsRoom and
            // ToUIInChsStorageHistory read it as the new item's unit. For example, small unit "g"
            // with batch unit "kg" gives the price labels "元/g" and the conversion label "g/kg".
            if (cboScrapsUnit.SelectedItem != null)
            {
                Bind curMdcUnit = cboScrapsUnit.SelectedItem as Bind;
                cboScrapsUnit.Tag = curMdcUnit.Code;
            }
            lblOutUnit.Text = lblInUnit.Text = "元/" + cboScrapsUnit.Text;
            lblScrapsUnit.Text = cboScrapsUnit.Text + "/" + cboUnit.Text;
        }
        /// <summary>
        /// 拆零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScrapsMdc_Click(object sender, EventArgs e)
        {
            try
            {
                // Both counts must be whole numbers, so a decimal or empty entry throws and ends
                // in the catch below. For example, 10 in stock with 3 to split leaves 7, while
                // asking for 12 shows the shortage warning and writes nothing.
                int curCount = int.Parse(nebCount.Text);
                int inCount = int.Parse(enbScrapsInCount.Text);
                if ((curCount - inCount) < 0)
                {
                    MessageBox.Show(string.Format("［{0}］库存量不足，不能拆零出售！", txtName.Text), "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The factor is checked again here, even though the button is disabled while it is
                // 0.
                if (nudScrapsCount.Value == 0)
                {
                    MessageBox.Show("未录入单位换算！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The prompt spells out the split. For example, splitting 2 kg at a factor of 1000
                // reads as 2［kg］split into 2 X 1000［g］.
                if (MessageBox.Show(string.Format("是否确定将［{0}］\n {1}［{2}］拆成{1} X {3}［{4}］出售？", txtName.Text, enbScrapsInCount.Text, cboUnit.Text, nudScrapsCount.Value, cboScrapsUnit.Text),
                    "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //出库
                    MdcChsBatch mdcChsBatch = ToUIMdcChsBatch();
                    // All three records are built before the first facade write, so a parse error
                    // in any of them aborts before anything is sent. The price record is built
                    // only after the batch writes.
                    MdcChsRoom mdcChsRoom = ToUIMdcChsRoom();
                    InChsStorageHistory inChsStorageHistory = ToUIInChsStorageHistory();
                    // The check uses the derived ID and today's date. Answering No returns before
                    // any write, and Yes continues.
                    if (storageManageFCD.IsScrapsInChsStorage(mdcChsRoom.ID, DateTime.Now.Date))
                    {
                        if (MessageBox.Show(string.Format("今天的［{0}］拆零中药已经存在！是否继续拆零？", mdcChsRoom.Name), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Writes run in this order: the source batch gets the remaining count, the
                    // history record is added, the derived item is updated or inserted, its batch
                    // is inserted, and its price row is updated or inserted. The source batch is
                    // found by ID and by the in-storage date from the selected row.
                    storageManageFCD.ScrapsMdcChsOutStorage(txtID.Text, mdcChsBatch.InStorageDate, curCount - inCount);
                    storageManageFCD.ScrapsInChsStorage(inChsStorageHistory);
                    //判断中药信息表是否存在此中药
                    if (storageManageFCD.IsMdcChsRoomExistID(mdcChsRoom.ID))
                    {
                        storageManageFCD.UpdateMdcChsRoom(mdcChsRoom);
                    }
                    else
                    {
                        storageManageFCD.InsertMdcChsRoom(mdcChsRoom);
                    }
                    storageManageFCD.ScrapsInsertMdcChsBatch(mdcChsBatch);
                    //判断价格维护信息表是否存在此中药
                    MdcChsPrice mdcChsPrice = ToUIMdcChsPrice();
                    if (storageManageFCD.IsExistMdcChsPrice(mdcChsPrice.ChsMdcID, mdcChsPrice.PriceCode))
                    {
                        storageManageFCD.UpdateMdcChsPrice(mdcChsPrice);
                    }
                    else
                    {
                        storageManageFCD.InsertMdcChsPrice(mdcChsPrice);
                    }
                    //退出
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 拆零后批次
        /// </summary>
        /// <returns>拆零后批次</returns>
        private MdcChsBatch ToUIMdcChsBatch()
        {
            //当前中药
            DataGridViewRow dgvr = null;
            // Builds the batch of the split item from the selected row and the split controls. Its
            // ID is the source ID with "*" appended, so "A01" becomes "A01*". The item, price and
            // history records use the same key.
            if (dgvScrapsMdcChs.SelectedRows.Count > 0)
            {
                dgvr = dgvScrapsMdcChs.SelectedRows[0];
            }
            //拆零后入库数量
            int scrapsInCount = int.Parse(enbScrapsInCount.Text);
            // The factor is parsed from the decimal's text, which has no fraction part because the
            // control shows no decimals.
            int scrapsInScale = int.Parse(nudScrapsCount.Value.ToString());
            MdcChsBatch mdcChsBatch = new MdcChsBatch();
            // Count and InCount both equal the amount split times the factor, for example 2 × 1000
            // = 2000.
            mdcChsBatch.Count = (scrapsInCount * scrapsInScale);
            mdcChsBatch.ID = txtID.Text + "*";
            mdcChsBatch.InCount = (scrapsInCount * scrapsInScale);
            mdcChsBatch.InPrice = float.Parse(enbScrapsInPrice.Text);
            // The date is set only for a non-empty cell, and otherwise keeps the MdcChsBatch
            // default. btnScrapsMdc_Click passes that value on to ScrapsMdcChsOutStorage.
            if (dgvr.Cells["InStorageDate"].Value.ToString() != "")
            {
                mdcChsBatch.InStorageDate = DateTime.Parse(dgvr.Cells["InStorageDate"].Value.ToString());
            }
            mdcChsBatch.OutPrice = float.Parse(nebScrapsOutPrice.Text);
            mdcChsBatch.SupplyFactoryCode = dgvr.Cells["SupplyFactoryCode"].Value.ToString();
            // PriceCode comes from lblPriceCode, as ShowData(row) last set it.
            mdcChsBatch.PriceCode = lblPriceCode.Text;
            return mdcChsBatch;
        }
        /// <summary>
        /// 拆零后中药信息
        /// </summary>
        /// <returns>拆零后中药信息</returns>
        private MdcChsRoom ToUIMdcChsRoom()
        {
            // Builds the split item's master record. Descriptive text comes from the display
            // group, codes from hidden cells of the selected row, and discount and points settings
            // from the split group.
            DataGridViewRow dgvr = null;
            if (dgvScrapsMdcChs.SelectedRows.Count > 0)
            {
                dgvr = dgvScrapsMdcChs.SelectedRows[0];
            }
            MdcChsRoom mdcChsRoom = new MdcChsRoom();
            mdcChsRoom.ChsCode = dgvr.Cells["ChsCode"].Value.ToString();
            mdcChsRoom.Discount = Convert.ToInt32(txtDiscount.Value);
            // An empty points base does not parse, so txtFractionBase must hold a number before a
            // split goes through.
            mdcChsRoom.FractionBase = float.Parse(txtFractionBase.Text);
            mdcChsRoom.ID = txtID.Text + "*";
            mdcChsRoom.IsDiscount = cboIsDiscount.Checked;
            mdcChsRoom.IsFraction = cboIsFraction.Checked;
            // IsUnSell defaults to false and takes the row's flag only when the cell is non-null.
            mdcChsRoom.IsUnSell = false;
            if (dgvr.Cells["IsUnSell"].Value != null)
            {
                mdcChsRoom.IsUnSell = bool.Parse(dgvr.Cells["IsUnSell"].Value.ToString());
            }
            mdcChsRoom.Name = txtName.Text;
            mdcChsRoom.ProductionAreaCode = dgvr.Cells["ProductionAreaCode"].Value.ToString();
            mdcChsRoom.Standards = txtStandards.Text;
            mdcChsRoom.TypeCode = dgvr.Cells["TypeCode"].Value.ToString();
            // UnitCode stays unset unless a unit was picked since the row was selected.
            if (cboScrapsUnit.Tag != null)
            {
                mdcChsRoom.UnitCode = (cboScrapsUnit.Tag as string);
            }
            return mdcChsRoom;
        }
        /// <summary>
        /// 拆零后价格维护
        /// </summary>
        /// <returns>拆零后价格维护</returns>
        private MdcChsPrice ToUIMdcChsPrice()
        {
            // The price row pairs the derived ID with the source's price code. btnScrapsMdc_Click
            // looks it up by both to choose between update and insert.
            MdcChsPrice mdcChsPrice = new MdcChsPrice();
            mdcChsPrice.ChsMdcID = txtID.Text + "*";
            mdcChsPrice.PriceCode = lblPriceCode.Text;
            mdcChsPrice.PriceValue = Convert.ToSingle(nebScrapsOutPrice.Value);
            return mdcChsPrice;
        }
        /// <summary>
        /// 拆零入库记录
        /// </summary>
        /// <returns>拆零入库记录</returns>
        private InChsStorageHistory ToUIInChsStorageHistory()
        {
            // Records the split as an inbound entry dated today, with a count of amount × factor,
            // for example 2 × 1000 = 2000. It is priced at the derived in-price and tied to the
            // source batch's in-storage date and in-storage number. Worker is the logged-in user
            // name.
            int inCount = int.Parse(enbScrapsInCount.Text);
            int curNum = int.Parse(nudScrapsCount.Value.ToString());
            DataGridViewRow dgvr = null;
            if (dgvScrapsMdcChs.SelectedRows.Count > 0)
            {
                dgvr = dgvScrapsMdcChs.SelectedRows[0];
            }
            InChsStorageHistory inChsStorageHistory = new InChsStorageHistory();
            inChsStorageHistory.ChsCode = dgvr.Cells["ChsCode"].Value.ToString();
            inChsStorageHistory.ChsMdcID = txtID.Text + "*";
            inChsStorageHistory.Count = inCount * curNum;
            inChsStorageHistory.InDate = DateTime.Now.Date;
            inChsStorageHistory.InStorageDate = DateTime.Parse(dgvr.Cells["InStorageDate"].Value.ToString());
            inChsStorageHistory.Name = txtName.Text;
            inChsStorageHistory.Price = float.Parse(enbScrapsInPrice.Text);
            inChsStorageHistory.ProductionAreaCode = dgvr.Cells["ProductionAreaCode"].Value.ToString();
            inChsStorageHistory.Standards = txtStandards.Text;
            inChsStorageHistory.SupplyFactoryCode = dgvr.Cells["SupplyFactoryCode"].Value.ToString();
            inChsStorageHistory.TypeCode = dgvr.Cells["TypeCode"].Value.ToString();
            if (cboScrapsUnit.Tag != null)
            {
                inChsStorageHistory.UnitCode = (cboScrapsUnit.Tag as string);
            }
            inChsStorageHistory.Worker = UserLogin.UserName;
            inChsStorageHistory.InStorageID = dgvr.Cells["InStorageID"].Value.ToString();
            return inChsStorageHistory;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything.
            this.Close();
        }
        /// <summary>
        /// 维护药品单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnit_Click(object sender, EventArgs e)
        {
            try
            {
                // The unit maintenance dialog is modal, so the list reloads only after it closes
                // and then includes any added units. The reload also clears the current unit pick.
                BaseInfoFrm baseInfoFrm = new BaseInfoFrm(false, "单位");
                baseInfoFrm.ShowDialog();
                LoadMdcUnit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 通过拼音代码查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // An empty box sends a fixed string instead of empty text. Either way the result
                // is shown as returned, with no not-found message.
                if (txtChsCode.Text.Length == 0)
                {
                    ShowData(storageManageFCD.GetScrapsMdcChsBatchByChsCode("*********"));
                }
                else
                {
                    ShowData(storageManageFCD.GetScrapsMdcChsBatchByChsCode(txtChsCode.Text));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
