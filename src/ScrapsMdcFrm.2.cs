/*
 * Lets a user split one pack of a stocked drug batch into smaller sale units and stores the result
 * as a new item whose bar code is the source bar code plus an asterisk. A lookup by bar code or
 * ChsCode binds rows to dgvScrapsMdcBatch through ShowData(DataTable). Selecting a row runs Clear
 * and then ShowData(DataGridViewRow), which copies that row into the controls. Changing
 * nudScrapsCount recomputes per-unit prices and enables btnScrapsMdc, whose handler builds
 * MdcBatch, InStorageHistory, MdcRoom and MdcPrice from the controls and the selected row and
 * passes them to storageManageFCD in a fixed order. cboScrapsUnit.Tag carries the chosen unit code
 * from the unit combo handler to the builders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Facade;
using CalmeVik.CSharp.Ctrl;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    /// <summary>
    /// 药品拆零窗体
    /// </summary>
    public partial class ScrapsMdcFrm : Form
    {
        /// <summary>
        /// Fallback the ToUI builders store as EffectiveDate or ProductionDate when the matching
        /// DateEdit still shows its empty mask text.
        /// </summary>
        const string DEFALT_DATE = "1753-01-01";
        /// <summary>
        /// One facade instance serves every lookup and write made by this form.
        /// </summary>
        StorageManageFCD storageManageFCD = new StorageManageFCD();

        /// <summary>
        /// Opens with an empty grid, so gpbScrapsMdc stays disabled, as the designer left it, until
        /// a lookup returns rows.
        /// </summary>
        public ScrapsMdcFrm(MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();

            Init();
            CheckPermission(mdcRoomPermission);
        }
        public ScrapsMdcFrm(string barCode,MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();
            // Init has to run before ShowData: it adds the grid columns that
            // GridScrapsMdcBatchColumnOrder looks up by name, and those lookups would return null
            // on a grid without them.
            Init();
            ShowData(storageManageFCD.GetScrapsMdcBatchByBarCode(barCode));

            CheckPermission(mdcRoomPermission);     
     
        }
        #region init开始

        /// <summary>
        /// Refills cboScrapsUnit from CommonFCD.GetMdsUnit, and btnUnit_Click calls it again after
        /// the unit dialog closes so new units appear. Tag is not touched here; it keeps its last
        /// code until SelectedIndexChanged or Clear sets it.
        /// </summary>
        private void LoadMdcUnit()
        {
            cboScrapsUnit.Items.Clear();
            // Items are objects with Code and Name; cboScrapsUnit_SelectedIndexChanged casts the
            // selection to Bind to read Code.
            cboScrapsUnit.ValueMember = "Code";
            cboScrapsUnit.DisplayMember = "Name";
            cboScrapsUnit.Items.AddRange(CommonFCD.GetMdsUnit());
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            // cboUnit gets the same unit list, so ShowData can show the pack unit just by setting
            // its Text.
            cboUnit.Items.Clear();
            cboUnit.ValueMember = "Code";
            cboUnit.DisplayMember = "Name";
            cboUnit.Items.AddRange(CommonFCD.GetMdsUnit());
            LoadMdcUnit();
            InitScrapsMdcBatch();

        }
        /// <summary>
        /// 检查权限
        /// </summary>
        /// <param name="mdcRoomPermission">mdcRoomPermission</param>
        private void CheckPermission(MdcRoomPermission mdcRoomPermission)
        {
            UserFCD support = new UserFCD();
            // Reads the role's sub-permission rows for the code X11. An empty result disables
            // btnUnit, except when UserLogin.RoleID is 0, which keeps the button enabled whatever
            // the query returns.
            DataTable tb = support.GetRolePermissionSubCode(UserLogin.RoleID, "X11");

            if (UserLogin.RoleID != 0 && tb.Rows.Count<= 0)
            {
                btnUnit.Enabled = false;
            }
            // The pack in price and the per-unit in price with its unit label follow ViewInPrice,
            // and the per-unit sale price with its label follows ViewOutPrice. Hiding affects
            // display only: the values are still computed and saved.
            nebPrice.Visible = lblPrice.Visible = mdcRoomPermission.ViewInPrice;

            nebScrapsPrice.Visible = lblScrapsPrice.Visible
                = lblInUnit.Visible = mdcRoomPermission.ViewInPrice;

            lblOutPrice.Visible =  nebScrapsOutPrice.Visible
                = lblOutUnit.Visible = mdcRoomPermission.ViewOutPrice;
            
        }
        /// <summary>
        /// 初始化药品拆零批次信息
        /// </summary>
        void InitScrapsMdcBatch()
        {
            cboProductionFactory.Height = 20;

            // ColumnHeadersHeight is ignored while the size mode is AutoSize, the designer's
            // setting, so the mode is switched before the height is set.
            dgvScrapsMdcBatch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvScrapsMdcBatch.ColumnHeadersHeight = 30;

            // Each column's Name is the key that ShowData, GridScrapsMdcBatchColumnOrder and the
            // ToUI builders pass to Columns[...] or Cells[...]. DataPropertyName must match a
            // column of the table returned by the facade for the cell to be filled.
            DataGridViewTextBoxColumn TypeColumn = new DataGridViewTextBoxColumn();
            TypeColumn.HeaderText = "分类";
            TypeColumn.DataPropertyName = "Type";
            TypeColumn.Name = "Type";
            dgvScrapsMdcBatch.Columns.Add(TypeColumn);

            DataGridViewTextBoxColumn NameColumn = new DataGridViewTextBoxColumn();
            NameColumn.HeaderText = "名称";
            NameColumn.DataPropertyName = "Name";
            NameColumn.Name = "Name";
            dgvScrapsMdcBatch.Columns.Add(NameColumn);

            DataGridViewTextBoxColumn UnitColumn = new DataGridViewTextBoxColumn();
            UnitColumn.HeaderText = "单位";
            UnitColumn.DataPropertyName = "Unit";
            UnitColumn.Name = "Unit";
            dgvScrapsMdcBatch.Columns.Add(UnitColumn);

            DataGridViewTextBoxColumn ProductionFactoryColumn = new DataGridViewTextBoxColumn();
            ProductionFactoryColumn.HeaderText = "生产厂商";
            ProductionFactoryColumn.DataPropertyName = "ProductionFactory";
            ProductionFactoryColumn.Name = "ProductionFactory";
            dgvScrapsMdcBatch.Columns.Add(ProductionFactoryColumn);

            DataGridViewTextBoxColumn LicenseTitleColumn = new DataGridViewTextBoxColumn();
            LicenseTitleColumn.HeaderText = "批准文号";
            LicenseTitleColumn.DataPropertyName = "LicenseTitle";
            LicenseTitleColumn.Name = "LicenseTitle";
            dgvScrapsMdcBatch.Columns.Add(LicenseTitleColumn);

            DataGridViewTextBoxColumn StandardsColumn = new DataGridViewTextBoxColumn();
            StandardsColumn.HeaderText = "规格";
            StandardsColumn.DataPropertyName = "Standards";
            StandardsColumn.Name = "Standards";
            dgvScrapsMdcBatch.Columns.Add(StandardsColumn);

            DataGridViewTextBoxColumn BarCodeColumn = new DataGridViewTextBoxColumn();
            BarCodeColumn.HeaderText = "条形码";
            BarCodeColumn.DataPropertyName = "BarCode";
            BarCodeColumn.Name = "BarCode";
            dgvScrapsMdcBatch.Columns.Add(BarCodeColumn);

            DataGridViewTextBoxColumn TypeCodeColumn = new DataGridViewTextBoxColumn();
            TypeCodeColumn.HeaderText = "分类代码";
            TypeCodeColumn.DataPropertyName = "TypeCode";
            TypeCodeColumn.Name = "TypeCode";
            dgvScrapsMdcBatch.Columns.Add(TypeCodeColumn);

            DataGridViewTextBoxColumn DrugFormCodeColumn = new DataGridViewTextBoxColumn();
            DrugFormCodeColumn.HeaderText = "剂型代码";
            DrugFormCodeColumn.DataPropertyName = "DrugFormCode";
            DrugFormCodeColumn.Name = "DrugFormCode";
            dgvScrapsMdcBatch.Columns.Add(DrugFormCodeColumn);

            DataGridViewTextBoxColumn DrugFormColumn = new DataGridViewTextBoxColumn();
            DrugFormColumn.HeaderText = "剂型";
            DrugFormColumn.DataPropertyName = "DrugForm";
            DrugFormColumn.Name = "DrugForm";
            dgvScrapsMdcBatch.Columns.Add(DrugFormColumn);

            DataGridViewTextBoxColumn UnitCodeColumn = new DataGridViewTextBoxColumn();
            UnitCodeColumn.HeaderText = "单位代码";
            UnitCodeColumn.DataPropertyName = "UnitCode";
            UnitCodeColumn.Name = "UnitCode";
            dgvScrapsMdcBatch.Columns.Add(UnitCodeColumn);

            DataGridViewTextBoxColumn ProductionFactoryCodeColumn = new DataGridViewTextBoxColumn();
            ProductionFactoryCodeColumn.HeaderText = "生产厂商代码";
            ProductionFactoryCodeColumn.DataPropertyName = "ProductionFactoryCode";
            ProductionFactoryCodeColumn.Name = "ProductionFactoryCode";
            dgvScrapsMdcBatch.Columns.Add(ProductionFactoryCodeColumn);

            DataGridViewTextBoxColumn PriceCodeColumn = new DataGridViewTextBoxColumn();
            PriceCodeColumn.HeaderText = "价格代码";
            PriceCodeColumn.DataPropertyName = "PriceCode";
            PriceCodeColumn.Name = "PriceCode";
            dgvScrapsMdcBatch.Columns.Add(PriceCodeColumn);

            DataGridViewTextBoxColumn ChsCodeColumn = new DataGridViewTextBoxColumn();
            ChsCodeColumn.HeaderText = "拼音码";
            ChsCodeColumn.DataPropertyName = "ChsCode";
            ChsCodeColumn.Name = "ChsCode";
            dgvScrapsMdcBatch.Columns.Add(ChsCodeColumn);

            // Check box columns hold the flags; ShowData later reads them back with bool.Parse on
            // their string form.
            DataGridViewCheckBoxColumn IsFractionColumn = new DataGridViewCheckBoxColumn();
            IsFractionColumn.HeaderText = "是否积分";
            IsFractionColumn.DataPropertyName = "IsFraction";
            IsFractionColumn.Name = "IsFraction";
            dgvScrapsMdcBatch.Columns.Add(IsFractionColumn);

           

            DataGridViewCheckBoxColumn IsDiscountColumn = new DataGridViewCheckBoxColumn();
            IsDiscountColumn.HeaderText = "是否打折";
            IsDiscountColumn.DataPropertyName = "IsDiscount";
            IsDiscountColumn.Name = "IsDiscount";
            dgvScrapsMdcBatch.Columns.Add(IsDiscountColumn);


            DataGridViewCheckBoxColumn IsUnSellColumn = new DataGridViewCheckBoxColumn();
            IsUnSellColumn.HeaderText = "是否停售";
            IsUnSellColumn.DataPropertyName = "IsUnSell";
            IsUnSellColumn.Name = "IsUnSell";
            dgvScrapsMdcBatch.Columns.Add(IsUnSellColumn);

            NumEditDataGridViewColumn FractionBaseColumn = new NumEditDataGridViewColumn();
            FractionBaseColumn.HeaderText = "积分基数";
            FractionBaseColumn.DataPropertyName = "FractionBase";
            FractionBaseColumn.Name = "FractionBase";
            FractionBaseColumn.DecimalLength = 2;
            dgvScrapsMdcBatch.Columns.Add(FractionBaseColumn);

            NumEditDataGridViewColumn DiscountColumn = new NumEditDataGridViewColumn();
            DiscountColumn.HeaderText = "打折";
            DiscountColumn.DataPropertyName = "Discount";
            DiscountColumn.Name = "Discount";
            DiscountColumn.DecimalLength = 0;
            dgvScrapsMdcBatch.Columns.Add(DiscountColumn);


            // Switched back so the user can drag the header height after setup, with 30 as the
            // starting height.
            dgvScrapsMdcBatch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvScrapsMdcBatch.ColumnHeadersHeight = 30;

            // Stock count of the source batch; btnScrapsMdc_Click parses it as an int from
            // nebCount.
            DataGridViewTextBoxColumn CountColumn = new DataGridViewTextBoxColumn();
            CountColumn.HeaderText = "当前库存";
            CountColumn.DataPropertyName = "Count";
            CountColumn.Name = "Count";
            dgvScrapsMdcBatch.Columns.Add(CountColumn);

            NumEditDataGridViewColumn InPriceColumn = new NumEditDataGridViewColumn();
            InPriceColumn.HeaderText = "进价";
            InPriceColumn.DataPropertyName = "InPrice";
            InPriceColumn.DecimalLength = 2;
            InPriceColumn.Name = "InPrice";
            dgvScrapsMdcBatch.Columns.Add(InPriceColumn);

            NumEditDataGridViewColumn OutPriceColumn = new NumEditDataGridViewColumn();
            OutPriceColumn.HeaderText = "售价";
            OutPriceColumn.DataPropertyName = "OutPrice";
            OutPriceColumn.Name = "OutPrice";
            OutPriceColumn.DecimalLength = 2;
            dgvScrapsMdcBatch.Columns.Add(OutPriceColumn);

            CalendarColumn ProductionDateColumn = new CalendarColumn();
            ProductionDateColumn.HeaderText = "生产日期";
            ProductionDateColumn.DataPropertyName = "ProductionDate";
            ProductionDateColumn.Name = "ProductionDate";
            dgvScrapsMdcBatch.Columns.Add(ProductionDateColumn);

            CalendarColumn EffectiveDateColumn = new CalendarColumn();
            EffectiveDateColumn.HeaderText = "有效日期";
            EffectiveDateColumn.DataPropertyName = "EffectiveDate";
            EffectiveDateColumn.Name = "EffectiveDate";
            dgvScrapsMdcBatch.Columns.Add(EffectiveDateColumn);

            DataGridViewTextBoxColumn BatchNumberColumn = new DataGridViewTextBoxColumn();
            BatchNumberColumn.HeaderText = "产品批号";
            BatchNumberColumn.DataPropertyName = "BatchNumber";
            BatchNumberColumn.Name = "BatchNumber";
            dgvScrapsMdcBatch.Columns.Add(BatchNumberColumn);

            DataGridViewTextBoxColumn SupplyFactoryCodeColumn = new DataGridViewTextBoxColumn();
            SupplyFactoryCodeColumn.HeaderText = "供应厂商代码";
            SupplyFactoryCodeColumn.DataPropertyName = "SupplyFactoryCode";
            SupplyFactoryCodeColumn.Name = "SupplyFactoryCode";
            dgvScrapsMdcBatch.Columns.Add(SupplyFactoryCodeColumn);

            DataGridViewTextBoxColumn SupplyFactoryColumn = new DataGridViewTextBoxColumn();
            SupplyFactoryColumn.HeaderText = "供应厂商";
            SupplyFactoryColumn.DataPropertyName = "SupplyFactory";
            SupplyFactoryColumn.Name = "SupplyFactory";
            dgvScrapsMdcBatch.Columns.Add(SupplyFactoryColumn);

            // InStorageDate identifies the source batch: ToUIMdcBatch and ToUIInStorage copy it,
            // and ScrapsMdcOutStorage receives it together with the source bar code.
            CalendarColumn InStorageDateColumn = new CalendarColumn();
            InStorageDateColumn.HeaderText = "入库时间";
            InStorageDateColumn.DataPropertyName = "InStorageDate";
            InStorageDateColumn.Name = "InStorageDate";
            dgvScrapsMdcBatch.Columns.Add(InStorageDateColumn);

            // ScrapsCount and ScrapsUnit prefill nudScrapsCount and cboScrapsUnit when a row is
            // selected.
            DataGridViewTextBoxColumn ScrapsCountColumn = new DataGridViewTextBoxColumn();
            ScrapsCountColumn.HeaderText = "拆零数量";
            ScrapsCountColumn.DataPropertyName = "ScrapsCount";
            ScrapsCountColumn.Name = "ScrapsCount";
            dgvScrapsMdcBatch.Columns.Add(ScrapsCountColumn);

            DataGridViewTextBoxColumn ScrapsUnitColumn = new DataGridViewTextBoxColumn();
            ScrapsUnitColumn.HeaderText = "拆零单位";
            ScrapsUnitColumn.DataPropertyName = "ScrapsUnit";
            ScrapsUnitColumn.Name = "ScrapsUnit";
            dgvScrapsMdcBatch.Columns.Add(ScrapsUnitColumn);

            // Copied into InStorageHistory by ToUIInStorage.
            DataGridViewTextBoxColumn InStorageIDColumn = new DataGridViewTextBoxColumn();
            InStorageIDColumn.HeaderText = "入库单号";
            InStorageIDColumn.DataPropertyName = "InStorageID";
            InStorageIDColumn.Name = "InStorageID";
            dgvScrapsMdcBatch.Columns.Add(InStorageIDColumn);


            

          
        }
        

        /// <summary>
        /// 药品拆零单位列排序
        /// </summary>
        void GridScrapsMdcBatchColumnOrder()
        {
            // DisplayIndex changes only the order on screen. Lookups still go by name, so
            // reordering or hiding columns never changes what the builders read.
            dgvScrapsMdcBatch.Columns["Type"].DisplayIndex = 0;
            dgvScrapsMdcBatch.Columns["BarCode"].DisplayIndex = 1;
            dgvScrapsMdcBatch.Columns["Name"].DisplayIndex = 2;
            dgvScrapsMdcBatch.Columns["Unit"].DisplayIndex = 3;
            dgvScrapsMdcBatch.Columns["BatchNumber"].DisplayIndex = 4;
            dgvScrapsMdcBatch.Columns["ProductionDate"].DisplayIndex = 5;
            dgvScrapsMdcBatch.Columns["EffectiveDate"].DisplayIndex = 6;
            dgvScrapsMdcBatch.Columns["Count"].DisplayIndex = 7;
            dgvScrapsMdcBatch.Columns["ProductionFactory"].DisplayIndex = 8;
            dgvScrapsMdcBatch.Columns["LicenseTitle"].DisplayIndex = 9;
            dgvScrapsMdcBatch.Columns["Standards"].DisplayIndex = 10;
            dgvScrapsMdcBatch.Columns["DrugForm"].DisplayIndex = 11;
            dgvScrapsMdcBatch.Columns["TypeCode"].DisplayIndex = 12;
            dgvScrapsMdcBatch.Columns["UnitCode"].DisplayIndex = 13;
            dgvScrapsMdcBatch.Columns["ProductionFactoryCode"].DisplayIndex = 14;
            dgvScrapsMdcBatch.Columns["ChsCode"].DisplayIndex = 15;
            dgvScrapsMdcBatch.Columns["IsFraction"].DisplayIndex = 16;
            dgvScrapsMdcBatch.Columns["IsDiscount"].DisplayIndex = 17;
            dgvScrapsMdcBatch.Columns["IsUnSell"].DisplayIndex = 18;
            dgvScrapsMdcBatch.Columns["FractionBase"].DisplayIndex = 19;
            dgvScrapsMdcBatch.Columns["Discount"].DisplayIndex = 20;
            dgvScrapsMdcBatch.Columns["InPrice"].DisplayIndex = 21;
            dgvScrapsMdcBatch.Columns["OutPrice"].DisplayIndex = 22;
            
            dgvScrapsMdcBatch.Columns["SupplyFactoryCode"].DisplayIndex = 23;
            dgvScrapsMdcBatch.Columns["SupplyFactory"].DisplayIndex = 24;
            dgvScrapsMdcBatch.Columns["InStorageDate"].DisplayIndex = 25;

            dgvScrapsMdcBatch.RowHeadersWidth = 25;

            dgvScrapsMdcBatch.Columns["Unit"].Width = 40;
            dgvScrapsMdcBatch.Columns["BatchNumber"].Width = 80;
            dgvScrapsMdcBatch.Columns["ProductionDate"].Width = 70;
            dgvScrapsMdcBatch.Columns["EffectiveDate"].Width = 70;
            dgvScrapsMdcBatch.Columns["DrugForm"].Width = 55;

            // Hidden columns keep their values, which ShowData and the builders still read from
            // the selected row.
            dgvScrapsMdcBatch.Columns["PriceCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["DrugFormCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["ProductionFactory"].Visible = false;
            dgvScrapsMdcBatch.Columns["LicenseTitle"].Visible = false;
            dgvScrapsMdcBatch.Columns["Standards"].Visible = false;
            dgvScrapsMdcBatch.Columns["TypeCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["UnitCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["ProductionFactoryCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["ChsCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["IsFraction"].Visible = false;
            dgvScrapsMdcBatch.Columns["IsDiscount"].Visible = false;
            dgvScrapsMdcBatch.Columns["IsUnSell"].Visible = false;
            dgvScrapsMdcBatch.Columns["FractionBase"].Visible = false;
            dgvScrapsMdcBatch.Columns["Discount"].Visible = false;
            dgvScrapsMdcBatch.Columns["InPrice"].Visible = false;
            dgvScrapsMdcBatch.Columns["OutPrice"].Visible = false;
            dgvScrapsMdcBatch.Columns["SupplyFactoryCode"].Visible = false;
            dgvScrapsMdcBatch.Columns["SupplyFactory"].Visible = false;
            dgvScrapsMdcBatch.Columns["InStorageDate"].Visible = false;
            dgvScrapsMdcBatch.Columns["ScrapsCount"].Visible = false;
            dgvScrapsMdcBatch.Columns["ScrapsUnit"].Visible = false;
            dgvScrapsMdcBatch.Columns["InStorageID"].Visible = false;
        }
        /// <summary>
        /// 显示药品拆零信息
        /// </summary>
        /// <param name="tbl">药品拆零信息</param>
        private void ShowData(DataTable tbl)
        {
            // An empty table still replaces the old rows, so a search with no match empties the
            // grid.
            dgvScrapsMdcBatch.DataSource = tbl;
            GridScrapsMdcBatchColumnOrder();

            // Only gpbScrapsMdc is toggled here; gpbMdcInfo stays disabled as the designer set it,
            // so the source fields remain read-only.
            if (tbl.Rows.Count == 0)
            {
                gpbScrapsMdc.Enabled = false;
                return;
            }
            gpbScrapsMdc.Enabled = true;
        }

        #endregion

        #region clear&Show清除和显示开始

        /// <summary>
        /// 清除示数据
        /// </summary>
        private void Clear()
        {
            // Resets every field shown for a row. lblPriceCode is left untouched.
            txtBarCode.Text = "";
            cboMdcType.Text = "";
            txtBatchNumber.Text = "";
            txtName.Text = "";
            cboProductionFactory.Text = "";
            dtpEffectiveDate.Value = "";
            txtLicenseTitle.Text = "";
            txtStandards.Text = "";
            dtpProductionDate.Value = "";
            cboUnit.Text = "";
            // Reset while the pack prices are still filled: ValueChanged parses them.
            nudScrapsCount.Value = 0;
            nebCount.Text = "";
            nebPrice.Text = "";
            nebOutPrice.Text = "";
            // Drops the unit picked for the previous row, so that a row whose unit has no list
            // entry saves an empty unit code.
            cboScrapsUnit.SelectedIndex = -1;
            cboScrapsUnit.Tag = null;
            lblScrapsUnit.Text = lblOutUnit.Text = lblInUnit.Text = "";
            cboScrapsUnit.Text = "";
            nebScrapsPrice.Text = "";
            nebScrapsOutPrice.Text = "";
            cboIsFraction.Checked = false;
            txtFractionBase.Text = "";
            cboIsDiscount.Checked = false;
            // 100 is also the designer default, and txtDiscount_Validating restores it when 0 is
            // entered.
            txtDiscount.Value = 100;
            
        }
        /// <summary>
        /// 显示药品拆零
        /// </summary>
        /// <param name="seletView"></param>
        private void ShowData(DataGridViewRow seletView)
        {
           
            // Cells are turned into text with ToString, so a DBNull cell gives an empty string,
            // while a null Value throws and the SelectionChanged handler shows the message.
            txtBarCode.Text = seletView.Cells["BarCode"].Value.ToString();
            cboMdcType.Text = seletView.Cells["Type"].Value.ToString();
            txtBatchNumber.Text = seletView.Cells["BatchNumber"].Value.ToString();
            txtName.Text = seletView.Cells["Name"].Value.ToString();
            cboProductionFactory.Text = seletView.Cells["ProductionFactory"].Value.ToString();
            // A date is shown only when its cell is non-empty, reformatted to yyyy-MM-dd for the
            // DateEdit; an empty cell leaves the control as Clear left it.
            if (seletView.Cells["EffectiveDate"].Value.ToString() != "")
            {
                dtpEffectiveDate.Value = DateTime.Parse(seletView.Cells["EffectiveDate"].Value.ToString()).ToString("yyyy-MM-dd");
            }
            txtLicenseTitle.Text = seletView.Cells["LicenseTitle"].Value.ToString();
            txtStandards.Text = seletView.Cells["Standards"].Value.ToString();
            if (seletView.Cells["ProductionDate"].Value.ToString() != "")
            {
                dtpProductionDate.Value = DateTime.Parse(seletView.Cells["ProductionDate"].Value.ToString()).ToString("yyyy-MM-dd");
            }

            cboUnit.Text = seletView.Cells["Unit"].Value.ToString();
            nebCount.Text = seletView.Cells["Count"].Value.ToString();
            nebPrice.Text = seletView.Cells["InPrice"].Value.ToString();
            nebOutPrice.Text = seletView.Cells["OutPrice"].Value.ToString();

            // bool.Parse accepts only True or False text, which a bool cell gives; an empty cell
            // throws and the SelectionChanged handler reports it.
            cboIsFraction.Checked = bool.Parse(seletView.Cells["IsFraction"].Value.ToString());
            txtFractionBase.Text = seletView.Cells["FractionBase"].Value.ToString();
            cboIsDiscount.Checked = bool.Parse(seletView.Cells["IsDiscount"].Value.ToString());

            // Each split starts at discount 100 rather than at the row's Discount column.
            txtDiscount.Value = 100;

            // Set after the pack prices above, so the recomputation in nudScrapsCount_ValueChanged
            // can parse them.
            nudScrapsCount.Text = seletView.Cells["ScrapsCount"].Value.ToString();
            // Only SelectedIndexChanged sets the unit code in Tag. Text without a matching list
            // entry leaves Tag empty, as Clear set it.
            cboScrapsUnit.Text = seletView.Cells["ScrapsUnit"].Value.ToString();
            // Only a null Value skips this, while a DBNull cell gives an empty price code. When it
            // is skipped, the label keeps what the previous row or the designer put there.
            if (seletView.Cells["PriceCode"].Value != null)
            {
                lblPriceCode.Text = seletView.Cells["PriceCode"].Value.ToString();
            }
        }

        #endregion

        #region 事件开始

        private void ScrapsMdcFrm_Shown(object sender, EventArgs e)
        {
            // Runs when the form is first shown and reapplies column order, widths and hiding to
            // whatever the constructor bound.
            GridScrapsMdcBatchColumnOrder();
        }
        /// <summary>
        /// 通过条形码查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
               

                if (e.KeyCode == Keys.Enter)
                {
                    // Wired to txtBarCodeFind's KeyDown, so the search text comes from that box
                    // and not from txtBarCode. An empty result shows a notice and is still bound,
                    // which empties the grid and disables gpbScrapsMdc.
                    DataTable tb = storageManageFCD.GetScrapsMdcBatchByBarCode(txtBarCodeFind.Text);
                    if (tb.Rows.Count == 0)
                    {
                        MessageBox.Show("未找到该条形码药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    ShowData(tb);
                }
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
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 切换批次显示批次信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvScrapsMdcBatch_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Clear runs first so that no value from the previous row survives where the new
                // row has blanks. With MultiSelect off and full-row selection, SelectedRows[0] is
                // the only selected row, and having no selection leaves the form cleared.
                Clear();
                if (dgvScrapsMdcBatch.SelectedRows.Count > 0)
                {
                    ShowData(dgvScrapsMdcBatch.SelectedRows[0]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 药品拆零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScrapsMdc_Click(object sender, EventArgs e)
        {
            try
            {
                 // Stock comes from nebCount, which ShowData filled from the Count cell; text that
                 // is not an integer throws and is reported by the catch below.
                 int count = int.Parse(nebCount.Text);

                if (count <= 0)
                {
                    MessageBox.Show(string.Format("［{0}］库存量不足，不能拆零出售！",txtName.Text), "警告", MessageBoxButtons.OK , MessageBoxIcon.Warning);

                    return;
                }

                // Stops before any write when no split count is set.
                if (nudScrapsCount.Value == 0)
                {
                    MessageBox.Show("未录入拆零数量！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

                // The placeholders are the name, the pack unit, the split count and the split
                // unit, for example one box split into 10 tablets.
                string strMessage = "是否确定将［{0}］\n 1［{1}］拆成{2}［{3}］出售？";
                if (MessageBox.Show(string.Format(strMessage,
                    txtName.Text,cboUnit.Text,nudScrapsCount.Value,cboScrapsUnit.Text),"提示",MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question)== DialogResult.OK)
                {
                    // These objects are built before any write, so a parse failure in a builder,
                    // such as empty txtFractionBase or nebScrapsPrice text, ends the handler with
                    // nothing stored.
                    MdcBatch mdcBatch = ToUIMdcBatch();
                    InStorageHistory inStorage = ToUIInStorage();
                    MdcRoom mdcRoom = ToUIMdcRoom();

                    // Checks for a split in-storage record made today for the derived bar code.
                    // The user may still go on, which adds another record for the same day.
                    if (storageManageFCD.IsScrapsInstorage(mdcRoom.BarCode, DateTime.Now.Date))
                    {
                        if (MessageBox.Show(string.Format("今天的［{0}］拆零药品已经存在！是否继续拆零？",mdcRoom.Name),
                            "提示",MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question)== DialogResult.No)
                        {
                            return;
                        }
                    }

                    count = int.Parse(nebCount.Text);
                    // The source batch is given count - 1 for its bar code and batch date: a stock
                    // of 5 becomes 4, with one pack used up by the split.
                    storageManageFCD.ScrapsMdcOutStorage(txtBarCode.Text, mdcBatch.InStorageDate, count - 1);

                    // Writes then run in this order: the in-storage history, then the split item
                    // (updated when its bar code exists, inserted otherwise), then its batch, then
                    // its price, and finally the form closes.
                    storageManageFCD.ScrapsInStorage(inStorage);
                                
                    if (storageManageFCD.IsMdcRoomExistBarCode(mdcRoom.BarCode))
                    {
                        storageManageFCD.UpdateMdcRoom(mdcRoom);
                    }
                    else
                    {
                        storageManageFCD.InsertMdcRoom(mdcRoom); 
                    }
                    
                    storageManageFCD.ScrapsInsertMdcBatch(mdcBatch);

                    //保存价格
                    MdcPrice mdcPrice = ToUIMdcPrice();
                    // Price rows are keyed by bar code and price code, so an existing pair is
                    // updated instead of duplicated.
                    if (storageManageFCD.IsExistMdcPrice(mdcPrice.BarCode, mdcPrice.PriceCode))
                    {
                        storageManageFCD.UpdateMdcPrice(mdcPrice);
                    }
                    else
                    {
                        storageManageFCD.InsertMdcPrice(mdcPrice);
                    }
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 选择拆零单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboScrapsUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the index goes to -1, as Clear sets it. Tag is then left
            // alone, and Clear nulls it itself.
            if (cboScrapsUnit.SelectedItem != null)
            {
                Bind seletBind = cboScrapsUnit.SelectedItem as Bind;
                cboScrapsUnit.Tag = seletBind.Code;
            }

            // The labels are rebuilt from the combo text on every change: split unit A and pack
            // unit B give the price unit 元/A and the ratio A/B.
            lblOutUnit.Text= lblInUnit.Text = "元/" + cboScrapsUnit.Text;
            lblScrapsUnit.Text = cboScrapsUnit.Text + "/" + cboUnit.Text;
        }
        /// <summary>
        /// 验证折扣是否正确
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDiscount_Validating(object sender, CancelEventArgs e)
        {
            // Runs when the box loses focus, so leaving it at 0 stores 100 instead.
            if (txtDiscount.Value == 0)
            {
                txtDiscount.Value = 100;
            }
        }
        /// <summary>
        /// 拆零数量变化时计算拆零价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudScrapsCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both pack prices are parsed first; empty text throws and the exception dialog is
                // shown.
                float mdcPrice = float.Parse(nebPrice.Text);
                float outPrice = float.Parse(nebOutPrice.Text);

                int mdcCount = Convert.ToInt32( nudScrapsCount.Value);
                if (mdcCount > 0)
                {
                    btnScrapsMdc.Enabled = true;

                    // Per-unit price is the pack price divided by the split count, rounded to two
                    // decimals: an in price of 12.50 split into 10 gives 1.25, and an out price of
                    // 20 split into 8 gives 2.5. If the in price rounds to 0, as 0.03 over 10
                    // gives 0.003, then 0.01 is shown instead, while the out price has no such
                    // floor.
                    double scrapsMdcPrice = Math.Round((double)(mdcPrice / mdcCount),2);
                    if (scrapsMdcPrice>0)
                    {
                        nebScrapsPrice.Text = scrapsMdcPrice.ToString();
                    }
                    else
                    {
                        nebScrapsPrice.Text = "0.01";
                    }
                    nebScrapsOutPrice.Text = Convert.ToString(Math.Round((double)(outPrice / mdcCount),2));
                }
                else
                {
                    // A zero count disables the split button and blanks both per-unit prices.
                    btnScrapsMdc.Enabled = false;

                    nebScrapsPrice.Text ="";
                    nebScrapsOutPrice.Text ="";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        /// <summary>
        /// 产生UI到批次对象
        /// </summary>
        /// <returns></returns>
        MdcBatch ToUIMdcBatch()
        {
            // A selected row is optional in this builder: InStorageDate and SupplyFactoryCode are
            // copied only when a row exists, and otherwise they stay at MdcBatch's defaults.
            DataGridViewRow seletView = null;
            if (dgvScrapsMdcBatch.SelectedRows.Count > 0)
            {
                seletView = dgvScrapsMdcBatch.SelectedRows[0];
            }

            MdcBatch mdcBatch = new MdcBatch();
            
            // The split item's key is the source bar code plus an asterisk, so ABC becomes ABC*;
            // ToUIMdcRoom, ToUIInStorage and ToUIMdcPrice build the same key.
            mdcBatch.BarCode = txtBarCode.Text + "*";
            mdcBatch.BatchNumber = txtBatchNumber.Text;
            // Count and InCount both start equal to the split count.
            mdcBatch.Count = Convert.ToInt32( nudScrapsCount.Value);
            // The DateEdit's empty mask text, which the designer assigns, means no date and stores
            // DEFALT_DATE; any other text goes through DateTime.Parse.
            if (dtpEffectiveDate.Value.Equals("    -  -"))
            {
                mdcBatch.EffectiveDate = DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                mdcBatch.EffectiveDate = DateTime.Parse(dtpEffectiveDate.Value);
            }

            mdcBatch.InCount = Convert.ToInt32(nudScrapsCount.Value);
            // Both prices come from the computed per-unit boxes, not from the row.
            mdcBatch.InPrice = float.Parse(nebScrapsPrice.Text);

            if (seletView != null && seletView.Cells["InStorageDate"].Value.ToString() != "")
            {
                mdcBatch.InStorageDate = Convert.ToDateTime(seletView.Cells["InStorageDate"].Value);
            }
            
            mdcBatch.OutPrice = float.Parse(nebScrapsOutPrice.Text);

            if (dtpProductionDate.Value.Equals("    -  -"))
            {
                mdcBatch.ProductionDate = DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                mdcBatch.ProductionDate = DateTime.Parse(dtpProductionDate.Value);
            }
            if (seletView != null)
            {
                        mdcBatch.SupplyFactoryCode = seletView.Cells["SupplyFactoryCode"].Value.ToString();
            }

            // Shares its price code with ToUIMdcPrice; both read it from the hidden lblPriceCode.
            mdcBatch.PriceCode = lblPriceCode.Text;

            return mdcBatch;
        }
        /// <summary>
        /// UI产生药品拆零对象
        /// </summary>
        /// <returns></returns>
        MdcRoom ToUIMdcRoom()
        {
            DataGridViewRow seletView = null;
            if (dgvScrapsMdcBatch.SelectedRows.Count > 0)
            {
                seletView = dgvScrapsMdcBatch.SelectedRows[0];
            }

            MdcRoom mdcRoom = new MdcRoom();
            mdcRoom.BarCode = txtBarCode.Text + "*";
            // This builder reads ChsCode, ProductionFactoryCode, TypeCode, IsUnSell and
            // DrugFormCode from the row without a null check, so it needs a selected row; with
            // none it throws and btnScrapsMdc_Click shows the message.
            mdcRoom.ChsCode = seletView.Cells["ChsCode"].Value.ToString();
            mdcRoom.LicenseTitle = txtLicenseTitle.Text;
            mdcRoom.Name = txtName.Text;
            mdcRoom.ProductionFactoryCode = seletView.Cells["ProductionFactoryCode"].Value.ToString();
            mdcRoom.Standards = txtStandards.Text;
            mdcRoom.TypeCode = seletView.Cells["TypeCode"].Value.ToString();
          
            if (cboScrapsUnit.Tag == null)
            {
                mdcRoom.UnitCode = string.Empty;
            }
            else
                mdcRoom.UnitCode = cboScrapsUnit.Tag as string;
            
            // Stock limits start at 0 for the split item, and IsUnSell stays false unless the row
            // cell has a value.
            mdcRoom.MaxStorage = 0;
            mdcRoom.MinStorage = 0;

            mdcRoom.IsDiscount = cboIsDiscount.Checked;
            mdcRoom.IsFraction = cboIsFraction.Checked;

            mdcRoom.IsUnSell = false;
            if (seletView.Cells["IsUnSell"].Value != null)
            {
                mdcRoom.IsUnSell = bool.Parse(seletView.Cells["IsUnSell"].Value.ToString());
            }

            // Empty FractionBase text throws. Discount goes through the decimal's string form, so
            // a value of 100 gives the text "100", which parses to 100.
            mdcRoom.FractionBase = float.Parse(txtFractionBase.Text);
            mdcRoom.Discount = int.Parse(txtDiscount.Value.ToString());

            // Only a null cell takes this branch; a DBNull cell also ends up as an empty string
            // through ToString.
            if (seletView.Cells["DrugFormCode"].Value == null)
            {
                mdcRoom.DrugFormCode = string.Empty;
            }
            else
                mdcRoom.DrugFormCode = seletView.Cells["DrugFormCode"].Value.ToString();
            return mdcRoom;
        }
        /// <summary>
        /// 产生药品价格
        /// </summary>
        /// <returns></returns>
        MdcPrice ToUIMdcPrice()
        {
            MdcPrice mdcPrice = new MdcPrice();
            mdcPrice.BarCode = txtBarCode.Text+"*";
            mdcPrice.PriceCode = lblPriceCode.Text ;
            // PriceValue is the per-unit out price, read through the box's Value rather than its
            // Text as the other builders do.
            mdcPrice.PriceValue = Convert.ToSingle(nebScrapsOutPrice.Value);
            return mdcPrice;
        }
        /// <summary>
        /// 产生UI入库历史对象
        /// </summary>
        /// <returns></returns>
        InStorageHistory ToUIInStorage()
        {
            DataGridViewRow seletView = null;
            if (dgvScrapsMdcBatch.SelectedRows.Count > 0)
            {
                seletView = dgvScrapsMdcBatch.SelectedRows[0];
            }

            InStorageHistory inStorage = new InStorageHistory();
            inStorage.BarCode = txtBarCode.Text + "*";
            inStorage.BatchNumber = txtBatchNumber.Text;

            // The row check covers only ChsCode and InStorageDate; the fields further down read
            // seletView directly, so a selected row is required here too.
            if (seletView != null)
            {
                inStorage.ChsCode = seletView.Cells["ChsCode"].Value.ToString();
            }
            // Count is the split count and Price is the per-unit in price, so the history records
            // the split units coming into stock.
            inStorage.Count = Convert.ToInt32(nudScrapsCount.Value);

            if (dtpEffectiveDate.Value.Equals("    -  -"))
            {
                inStorage.EffectiveDate = DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                inStorage.EffectiveDate = DateTime.Parse(dtpEffectiveDate.Value.ToString());
            }
            // Today's date without time, the same date that IsScrapsInstorage checks in
            // btnScrapsMdc_Click.
            inStorage.InDate = DateTime.Now.Date;
            if (seletView != null && seletView.Cells["InStorageDate"].Value .ToString()!= "")
            {
                inStorage.InStorageDate = DateTime.Parse(seletView.Cells["InStorageDate"].Value.ToString());
            }
            inStorage.LicenseTitle = txtLicenseTitle.Text;
            inStorage.Name =txtName.Text;
            inStorage.Price = float.Parse(nebScrapsPrice.Text);

            if (dtpProductionDate.Value.Equals("    -  -"))
            {
                inStorage.ProductionDate = DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                inStorage.ProductionDate = DateTime.Parse(dtpProductionDate.Value.ToString());
            }
            inStorage.ProductionFactoryCode = seletView.Cells["ProductionFactoryCode"].Value.ToString();
            inStorage.Standards = txtStandards.Text;
            inStorage.SupplyFactoryCode = seletView.Cells["SupplyFactoryCode"].Value.ToString(); 
            inStorage.TypeCode = seletView.Cells["TypeCode"].Value.ToString();
            inStorage.DrugFormCode = seletView.Cells["DrugFormCode"].Value.ToString();

            if (cboScrapsUnit.Tag == null)
            {
                inStorage.UnitCode = string.Empty;
            }
            else
                inStorage.UnitCode = cboScrapsUnit.Tag as string;
            // Worker is the logged-in user name, and InStorageID ties the record to the source
            // batch's in-storage number.
            inStorage.Worker = UserLogin.UserName;
            inStorage.InStorageID = seletView.Cells["InStorageID"].Value.ToString(); 

            return inStorage;
        }
        /// <summary>
        /// 维护单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnit_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the base info dialog modally with the arguments true and 单位. After it
                // closes only the split unit list is reloaded, and cboUnit keeps its old items.
                BaseInfoFrm baseInfoFrm = new BaseInfoFrm(true,"单位");
                baseInfoFrm.ShowDialog();
                LoadMdcUnit();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter starts a search; every other key returns at once.
                if (e.KeyCode!= Keys.Enter)
                {
                    return ;
                }

                // Empty text sends a fixed string of asterisks instead of an empty code, and the
                // result is bound like any other, which empties the grid when nothing matches.
                if (txtChsCode.Text.Length == 0)
                {
                    ShowData(storageManageFCD.GetScrapsMdcBatchByChsCode("*********"));
                }
                else
                {
                    ShowData(storageManageFCD.GetScrapsMdcBatchByChsCode(txtChsCode.Text));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
