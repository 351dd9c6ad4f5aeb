/*
 * Shows purchase-price information for one item in either Mdc or MdcChs mode, chosen by the
 * constructor that runs. Each constructor calls InitializeComponent, then Init to keep one tab
 * page and build its grid columns, then ShowData for the read-only header boxes, then binds the
 * history grid by barcode or ID through storageManageFCD and the supply grid by name prefix
 * through interPlanFCD. The change-supplier buttons store the selected row's supplier name and
 * code in SupplyFactoryBind and set DialogResult to OK, so a caller reads SupplyFactoryBind after
 * an OK result. The export buttons call the supply grid's own ToExcel.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Facade;
using CalmeVik.CSharp.Ctrl;
 
namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    public partial class InPriceFrm : Form
    {
        /// <summary>
        /// 进度条委托（重要）
        /// </summary>
        /// <param name="present"></param>
        public delegate void CompleteHandler(int present);
        /// <summary>
        /// 进度条事件（重要）
        /// </summary>
        public event CompleteHandler Completed;

        /// <summary>
        /// 供应厂商关系
        /// </summary>
        public Bind SupplyFactoryBind;
        /// <summary>
        /// Both facades are created per form instance and are the only data sources used here:
        /// storageManageFCD feeds the history grids and interPlanFCD feeds the supply grids.
        /// </summary>
        StorageManageFCD storageManageFCD = new StorageManageFCD();
        InterPlanFCD interPlanFCD = new InterPlanFCD();

        /// <summary>
        /// Builds the form in MdcChs mode from an InterChsPlanView. The compiler picks one of the
        /// two ShowData overloads according to which view type InterChsPlanView converts to.
        /// </summary>
        public InPriceFrm(InterChsPlanView interPlan)
        {
            InitializeComponent();
            Init(false);
            ShowData(interPlan);
            // When ChsMdcID is null or empty the history grid is never bound and shows only its
            // column headers, but the supply grid is still loaded by name.
            if (!string.IsNullOrEmpty(interPlan.ChsMdcID))
            {
                ShowDataMdcChs(interPlan.ChsMdcID);
            }

            GetSupplyMdcChs(interPlan.Name);
            //供应进度条
            this.dgvMdcSupply.ExcelCompelete += new DataGridExtend.ToExcelHandler(Completing);
            // The ExcelCompelete events of both supply grids are hooked only in this constructor,
            // so in the other three modes Completing is never called and Completed is never
            // raised.
            this.dgvMdcChsSupply.ExcelCompelete += new DataGridExtend.ToExcelHandler(Completing);
        }

        /// <summary>
        /// Builds the form in Mdc mode from an InterPlanView. The sequence is the same as in the
        /// MdcChs constructors, but the history grid is keyed by BarCode instead of an ID.
        /// </summary>
        public InPriceFrm(InterPlanView interPlan)
        {
            InitializeComponent();
            Init(true);
            ShowData(interPlan);
            if (!string.IsNullOrEmpty(interPlan.BarCode))
            {
                ShowDataMdc(interPlan.BarCode);
            }
            
            GetSupplyMdc(interPlan.Name);
        }

        /// <summary>进度条的显示</summary>
        /// <param name="present">百分比</param>
        private void Completing(int present)
        {
            // Passes the percentage reported by a grid's export straight on to the Completed
            // subscribers, unchanged.
            this.Completed(present);
        }

        /// <summary>
        /// Builds the form in Mdc mode directly from an MdcRoomView, which matches the
        /// ShowData(MdcRoomView) overload exactly.
        /// </summary>
        public InPriceFrm(MdcRoomView mdcRoom)
        {
            InitializeComponent();
            Init(true);
            ShowData(mdcRoom);
            if (!string.IsNullOrEmpty(mdcRoom.BarCode))
            {
                ShowDataMdc(mdcRoom.BarCode);
            }
            
            GetSupplyMdc(mdcRoom.Name);
        }

        /// <summary>
        /// Builds the form in MdcChs mode from an MdcChsRoomView. A null or empty ID skips the
        /// history query.
        /// </summary>
        public InPriceFrm(MdcChsRoomView mdcChsRoom)
        {
            InitializeComponent();
            Init(false);
            ShowData(mdcChsRoom);
            if (!string.IsNullOrEmpty(mdcChsRoom.ID))
            {
                ShowDataMdcChs(mdcChsRoom.ID);                
            }
            
            GetSupplyMdcChs(mdcChsRoom.Name);
        }

        /// <summary>
        /// 取得药品供应厂商及最近进价和数量
        /// </summary>
        /// <param name="name"></param>
        private void GetSupplyMdc(string name)
        {
            // The name becomes a prefix match. For the name Abc the clause is " where Name like
            // 'Abc%'". A name such as O'Hara is written as O''Hara, so the quote stays inside the
            // SQL literal. A null name becomes empty, giving like '%', which matches every row
            // whose Name is not null.
            this.dgvMdcSupply.DataSource = interPlanFCD.GetSupplyMdc(string.Format(" where Name like '{0}%'", (name ?? string.Empty).Replace("'", "''")));
            // RowCount is read after binding, so the label shows how many rows the facade
            // returned. AllowUserToAddRows is false, so no blank new row is added to that count.
            this.lblMsg.Text = string.Format("当前供应药品：{0} 个", dgvMdcSupply.RowCount);
        }
        /// <summary>
        /// 取得中药供应厂商及最近进价和数量
        /// </summary>
        /// <param name="name"></param>
        private void GetSupplyMdcChs(string name)
        {
            // Builds the clause the same way as GetSupplyMdc but sends it to the MdcChs query. The
            // count goes to lblMsgChs on the MdcChs tab.
            this.dgvMdcChsSupply.DataSource = interPlanFCD.GetSupplyMdcChs(string.Format(" where Name like '{0}%'", (name ?? string.Empty).Replace("'", "''")));
            this.lblMsgChs.Text = string.Format("当前供应中药：{0} 个", dgvMdcChsSupply.RowCount);
        }
        /// <summary>
        /// 药品显示历史进价及数量
        /// </summary>
        /// <param name="barCode"></param>
        private void ShowDataMdc(string barCode)
        {
            // InitMdcHistory built this grid's columns with AutoGenerateColumns off, so only the
            // Count, Price, SupplyFactory and InStorageDate properties of the returned rows are
            // shown.
            this.dgvInPriceHistory.DataSource = storageManageFCD.GetInStorageByBarCode(barCode);
        }
        /// <summary>
        /// 中药显示历史进价及数量
        /// </summary>
        /// <param name="id"></param>
        private void ShowDataMdcChs(string id)
        {
            // Rows are fetched by the item's ID rather than by name. The history therefore covers
            // only this exact item, while the supply grid may list several items that share a name
            // prefix.
            this.dgvMdcChsHistory.DataSource = storageManageFCD.GetInChsStorageByChsMdcID(id);
        }

        /// <summary>
        /// 显示中药信息
        /// </summary>
        /// <param name="mdcChsRoom"></param>
        private void ShowData(MdcChsRoomView mdcChsRoom)
        {
            // Fills the read-only MdcChs header boxes from the view. These boxes sit on tbpMdcChs,
            // the page that Init(false) keeps.
            this.txtID.Text = mdcChsRoom.ID;
            this.txtMdcChsName.Text = mdcChsRoom.Name;
            this.txtMdcChsStandards.Text = mdcChsRoom.Standards;
            this.txtMdcChsUnit.Text = mdcChsRoom.Unit;
            

            this.txtProductionArea.Text = mdcChsRoom.ProductionArea;
        }

        private void ShowData(MdcRoomView mdcRoom)
        {
            // Fills the read-only Mdc header boxes on tbpMdc, the page that Init(true) keeps
            // visible.
            this.txtBarCode.Text = mdcRoom.BarCode;
            this.txtName.Text = mdcRoom.Name;
            this.txtUnit.Text = mdcRoom.Unit;
            this.txtLicenseTitle.Text = mdcRoom.LicenseTitle;
            this.txtDrugForm.Text = mdcRoom.DrugForm;
            this.txtStandards.Text = mdcRoom.Standards;
            this.txtProductionFactory.Text = mdcRoom.ProductionFactory;
        }

        private void Init(bool isMdc)
        {
            
            // Every constructor runs Init before any binding. Each grid then already has its named
            // columns, with AutoGenerateColumns off, when its DataSource is set.
            this.Width = 780;
            if (isMdc)
            {
                // Clearing and then adding leaves exactly one page in tbcInPrice, so the other
                // mode's tab never appears. The removed page and its controls still exist as
                // fields.
                tbcInPrice.TabPages.Clear();
                tbcInPrice.TabPages.Add(tbpMdc);
                InitMdcHistory();
                InitMdcSupply();
            }
            else
            {
                tbcInPrice.TabPages.Clear();
                tbcInPrice.TabPages.Add(tbpMdcChs);
                InitMdcChsHistory();
                InitMdcChsSupply();
            }
        }
        /// <summary>
        /// 历史进价车单项
        /// </summary>
        private void InitMdcHistory()
        {
            dgvInPriceHistory.Columns.Clear();
            dgvInPriceHistory.AutoGenerateColumns = false;

            // Count is shown with zero decimal places and Price with two. The MdcChs grids use
            // four places for Price.
            NumEditDataGridViewColumn colMdcCount = new NumEditDataGridViewColumn();
            colMdcCount.HeaderText = "采购数量";
            colMdcCount.DataPropertyName = "Count";
            colMdcCount.Name = "Count";
            colMdcCount.DecimalLength = 0;
            this.dgvInPriceHistory.Columns.Add(colMdcCount);

            NumEditDataGridViewColumn colMdcPrice = new NumEditDataGridViewColumn();
            colMdcPrice.HeaderText = "进价";
            colMdcPrice.DataPropertyName = "Price";
            colMdcPrice.Name = "Price";
            colMdcPrice.DecimalLength = 2;
            this.dgvInPriceHistory.Columns.Add(colMdcPrice);

            // This column is found later by its Name, SupplyFactory, not by the variable name.
            DataGridViewTextBoxColumn colStorageHouseID = new DataGridViewTextBoxColumn();
            colStorageHouseID.HeaderText = "供应厂商";
            colStorageHouseID.DataPropertyName = "SupplyFactory";
            colStorageHouseID.Name = "SupplyFactory";
            this.dgvInPriceHistory.Columns.Add(colStorageHouseID);

            CalendarColumn colInStorageDate = new CalendarColumn();
            colInStorageDate.HeaderText = "入库时间";
            colInStorageDate.DataPropertyName = "InStorageDate";
            colInStorageDate.Name = "InStorageDate";
            this.dgvInPriceHistory.Columns.Add(colInStorageDate);

            // Columns are added in the order Count, Price, SupplyFactory, InStorageDate. The call
            // below changes only DisplayIndex, so the screen shows SupplyFactory, InStorageDate,
            // Count, Price while Columns[0] is still Count.
            GridMdcHistoryColumnOrder();
        }

        /// <summary>
        /// 历史进价列顺序初始化
        /// </summary>
        private void GridMdcHistoryColumnOrder()
        {
            // Each lookup uses the Name set in InitMdcHistory. If a Name there changes and this
            // string does not, the indexer returns null and this line throws.
            this.dgvInPriceHistory.Columns["SupplyFactory"].DisplayIndex = 0;
            this.dgvInPriceHistory.Columns["InStorageDate"].DisplayIndex = 1;
            this.dgvInPriceHistory.Columns["Count"].DisplayIndex = 2;
            this.dgvInPriceHistory.Columns["Price"].DisplayIndex = 3;

            this.dgvInPriceHistory.Columns["SupplyFactory"].Width = 140;
            this.dgvInPriceHistory.Columns["InStorageDate"].Width = 80;
            this.dgvInPriceHistory.Columns["Count"].Width = 80;
            this.dgvInPriceHistory.Columns["Price"].Width = 100;            
        }

        /// <summary>
        /// 中药历史进价
        /// </summary>
        private void InitMdcChsHistory()
        {
            this.dgvMdcChsHistory.Columns.Clear();
            this.dgvMdcChsHistory.AutoGenerateColumns = false;

            NumEditDataGridViewColumn colMdcCount = new NumEditDataGridViewColumn();
            colMdcCount.HeaderText = "采购数量";
            colMdcCount.DataPropertyName = "Count";
            colMdcCount.Name = "Count";
            colMdcCount.DecimalLength = 0;
            this.dgvMdcChsHistory.Columns.Add(colMdcCount);

            NumEditDataGridViewColumn colMdcPrice = new NumEditDataGridViewColumn();
            colMdcPrice.HeaderText = "进价";
            colMdcPrice.DataPropertyName = "Price";
            colMdcPrice.Name = "Price";
            // DecimalLength is 4 here, against 2 in the Mdc history grid.
            colMdcPrice.DecimalLength = 4;
            this.dgvMdcChsHistory.Columns.Add(colMdcPrice);

            DataGridViewTextBoxColumn colSupplyFactory = new DataGridViewTextBoxColumn();
            colSupplyFactory.HeaderText = "供应厂商";
            colSupplyFactory.DataPropertyName = "SupplyFactory";
            colSupplyFactory.Name = "SupplyFactory";
            this.dgvMdcChsHistory.Columns.Add(colSupplyFactory);

            CalendarColumn colInStorageDate = new CalendarColumn();
            colInStorageDate.HeaderText = "入库时间";
            colInStorageDate.DataPropertyName = "InStorageDate";
            colInStorageDate.Name = "InStorageDate";
            this.dgvMdcChsHistory.Columns.Add(colInStorageDate);

            GridMdcChsHistoryColumnOrder();
        }
        /// <summary>
        /// 中药历史顺序初始化
        /// </summary>
        private void GridMdcChsHistoryColumnOrder()
        {
            // The order and widths match the Mdc history grid, and each lookup again relies on the
            // Names set in InitMdcChsHistory.
            this.dgvMdcChsHistory.Columns["SupplyFactory"].DisplayIndex = 0;
            this.dgvMdcChsHistory.Columns["InStorageDate"].DisplayIndex = 1;
            this.dgvMdcChsHistory.Columns["Count"].DisplayIndex = 2;
            this.dgvMdcChsHistory.Columns["Price"].DisplayIndex = 3;

            this.dgvMdcChsHistory.Columns["SupplyFactory"].Width = 140;
            this.dgvMdcChsHistory.Columns["InStorageDate"].Width = 80;
            this.dgvMdcChsHistory.Columns["Count"].Width = 80;
            this.dgvMdcChsHistory.Columns["Price"].Width = 100;            
        }

        /// <summary>
        /// 药品供应初始化
        /// </summary>
        private void InitMdcSupply()
        {
            this.dgvMdcSupply.Columns.Clear();
            this.dgvMdcSupply.AutoGenerateColumns = false;

            // Ten columns are added in all. SupplyFactoryCode is the only one that
            // GridMdcSupplyColumnOrder hides.
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "通用名称";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            this.dgvMdcSupply.Columns.Add(colName);

            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            this.dgvMdcSupply.Columns.Add(colUnit);

            NumEditDataGridViewColumn colMdcPrice = new NumEditDataGridViewColumn();
            colMdcPrice.HeaderText = "进价";
            colMdcPrice.DataPropertyName = "Price";
            colMdcPrice.Name = "Price";
            colMdcPrice.DecimalLength = 2;
            this.dgvMdcSupply.Columns.Add(colMdcPrice);

            DataGridViewTextBoxColumn colProductionFactory = new DataGridViewTextBoxColumn();
            colProductionFactory.HeaderText = "生产厂商";
            colProductionFactory.DataPropertyName = "ProductionFactory";
            colProductionFactory.Name = "ProductionFactory";
            this.dgvMdcSupply.Columns.Add(colProductionFactory);

            DataGridViewTextBoxColumn colLicenseTitle = new DataGridViewTextBoxColumn();
            colLicenseTitle.HeaderText = "批准文号";
            colLicenseTitle.DataPropertyName = "LicenseTitle";
            colLicenseTitle.Name = "LicenseTitle";
            this.dgvMdcSupply.Columns.Add(colLicenseTitle);

            DataGridViewTextBoxColumn colStandards = new DataGridViewTextBoxColumn();
            colStandards.HeaderText = "规格";
            colStandards.DataPropertyName = "Standards";
            colStandards.Name = "Standards";
            this.dgvMdcSupply.Columns.Add(colStandards);

            DataGridViewTextBoxColumn colSupplyFactory = new DataGridViewTextBoxColumn();
            colSupplyFactory.HeaderText = "供应厂商";
            colSupplyFactory.DataPropertyName = "SupplyFactory";
            colSupplyFactory.Name = "SupplyFactory";
            this.dgvMdcSupply.Columns.Add(colSupplyFactory);

            CalendarColumn colLoginDate = new CalendarColumn();
            colLoginDate.HeaderText = "登记时间";
            colLoginDate.DataPropertyName = "LoginDate";
            colLoginDate.Name = "LoginDate";
            this.dgvMdcSupply.Columns.Add(colLoginDate);

            DataGridViewTextBoxColumn colDrugForm = new DataGridViewTextBoxColumn();
            colDrugForm.HeaderText = "剂型";
            colDrugForm.DataPropertyName = "DrugForm";
            colDrugForm.Name = "DrugForm";
            this.dgvMdcSupply.Columns.Add(colDrugForm);

            // SupplyFactoryCode is added even though it is hidden later, because btnOk_Click reads
            // it from the selected row's cells.
            DataGridViewTextBoxColumn colSupplyFactoryCode = new DataGridViewTextBoxColumn();
            colSupplyFactoryCode.HeaderText = "供应厂商代码";
            colSupplyFactoryCode.DataPropertyName = "SupplyFactoryCode";
            colSupplyFactoryCode.Name = "SupplyFactoryCode";
            this.dgvMdcSupply.Columns.Add(colSupplyFactoryCode);

            GridMdcSupplyColumnOrder();
        }
        /// <summary>
        /// 中药供应初始化
        /// </summary>
        private void InitMdcChsSupply()
        {
            this.dgvMdcChsSupply.Columns.Clear();
            this.dgvMdcChsSupply.AutoGenerateColumns = false;

            // This grid has ProductionArea where the Mdc supply grid has ProductionFactory,
            // LicenseTitle and DrugForm, so it ends up with eight columns.
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "名称";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            this.dgvMdcChsSupply.Columns.Add(colName);

            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            this.dgvMdcChsSupply.Columns.Add(colUnit);

            NumEditDataGridViewColumn colMdcPrice = new NumEditDataGridViewColumn();
            colMdcPrice.HeaderText = "进价";
            colMdcPrice.DataPropertyName = "Price";
            colMdcPrice.Name = "Price";
            colMdcPrice.DecimalLength = 4;
            this.dgvMdcChsSupply.Columns.Add(colMdcPrice);

            DataGridViewTextBoxColumn colProductionArea = new DataGridViewTextBoxColumn();
            colProductionArea.HeaderText = "产地";
            colProductionArea.DataPropertyName = "ProductionArea";
            colProductionArea.Name = "ProductionArea";
            this.dgvMdcChsSupply.Columns.Add(colProductionArea);

            DataGridViewTextBoxColumn colStandards = new DataGridViewTextBoxColumn();
            colStandards.HeaderText = "规格";
            colStandards.DataPropertyName = "Standards";
            colStandards.Name = "Standards";
            this.dgvMdcChsSupply.Columns.Add(colStandards);

            DataGridViewTextBoxColumn colSupplyFactory = new DataGridViewTextBoxColumn();
            colSupplyFactory.HeaderText = "供应厂商";
            colSupplyFactory.DataPropertyName = "SupplyFactory";
            colSupplyFactory.Name = "SupplyFactory";
            this.dgvMdcChsSupply.Columns.Add(colSupplyFactory);

            CalendarColumn colLoginDate = new CalendarColumn();
            colLoginDate.HeaderText = "登记时间";
            colLoginDate.DataPropertyName = "LoginDate";
            colLoginDate.Name = "LoginDate";
            this.dgvMdcChsSupply.Columns.Add(colLoginDate);

            DataGridViewTextBoxColumn colSupplyFactoryCode = new DataGridViewTextBoxColumn();
            colSupplyFactoryCode.HeaderText = "供应厂商代码";
            colSupplyFactoryCode.DataPropertyName = "SupplyFactoryCode";
            colSupplyFactoryCode.Name = "SupplyFactoryCode";
            this.dgvMdcChsSupply.Columns.Add(colSupplyFactoryCode);

            GridMdcChsSupplyColumnOrder();
        }

        /// <summary>
        /// 中药供应列顺序初始化
        /// </summary>
        private void GridMdcChsSupplyColumnOrder()
        {
            // DisplayIndex values 0 to 7 cover all eight columns, which fixes the displayed order
            // completely: supplier first, then Name, Standards, ProductionArea, LoginDate, Unit,
            // Price and SupplyFactoryCode.
            this.dgvMdcChsSupply.Columns["SupplyFactory"].DisplayIndex = 0;
            this.dgvMdcChsSupply.Columns["Name"].DisplayIndex = 1;
            this.dgvMdcChsSupply.Columns["Standards"].DisplayIndex = 2;
            this.dgvMdcChsSupply.Columns["ProductionArea"].DisplayIndex = 3;
            this.dgvMdcChsSupply.Columns["LoginDate"].DisplayIndex = 4;
            this.dgvMdcChsSupply.Columns["Unit"].DisplayIndex = 5;
            this.dgvMdcChsSupply.Columns["Price"].DisplayIndex = 6;
            this.dgvMdcChsSupply.Columns["SupplyFactoryCode"].DisplayIndex = 7;

            this.dgvMdcChsSupply.Columns["Name"].Width = 100;            
            this.dgvMdcChsSupply.Columns["Unit"].Width = 40;
            this.dgvMdcChsSupply.Columns["Price"].Width = 80;
            this.dgvMdcChsSupply.Columns["ProductionArea"].Width = 100;
            this.dgvMdcChsSupply.Columns["Standards"].Width = 60;
            this.dgvMdcChsSupply.Columns["SupplyFactory"].Width = 140;
            this.dgvMdcChsSupply.Columns["LoginDate"].Width = 70;
            this.dgvMdcChsSupply.RowHeadersWidth = 25;

            // The column is hidden, not removed, because btnMdcChsSupply_Click reads this cell by
            // name.
            this.dgvMdcChsSupply.Columns["SupplyFactoryCode"].Visible = false;            
        }

        /// <summary>
        /// 药品供应项顺序初始化
        /// </summary>
        private void GridMdcSupplyColumnOrder()
        {
            // DisplayIndex is set for nine of the ten columns. SupplyFactoryCode gets none and is
            // hidden further down.
            this.dgvMdcSupply.Columns["SupplyFactory"].DisplayIndex = 0;// 索引重排
            this.dgvMdcSupply.Columns["Name"].DisplayIndex = 1;
            this.dgvMdcSupply.Columns["DrugForm"].DisplayIndex = 2;
            this.dgvMdcSupply.Columns["ProductionFactory"].DisplayIndex = 3;
            this.dgvMdcSupply.Columns["LicenseTitle"].DisplayIndex = 4;
            this.dgvMdcSupply.Columns["Standards"].DisplayIndex = 5;
            this.dgvMdcSupply.Columns["LoginDate"].DisplayIndex = 6;
            this.dgvMdcSupply.Columns["Unit"].DisplayIndex = 7;
            this.dgvMdcSupply.Columns["Price"].DisplayIndex = 8;

            this.dgvMdcSupply.Columns["Name"].Width = 100;
            this.dgvMdcSupply.Columns["Unit"].Width = 40;
            this.dgvMdcSupply.Columns["Price"].Width = 55;
            this.dgvMdcSupply.Columns["ProductionFactory"].Width = 120;
            this.dgvMdcSupply.Columns["LicenseTitle"].Width = 90;
            this.dgvMdcSupply.Columns["Standards"].Width = 60;
            this.dgvMdcSupply.Columns["SupplyFactory"].Width = 120;
            this.dgvMdcSupply.Columns["LoginDate"].Width = 70;
            this.dgvMdcSupply.Columns["DrugForm"].Width = 40;

            // The column is hidden rather than removed, because btnOk_Click reads
            // SupplyFactoryCode from the selected row.
            dgvMdcSupply.Columns["SupplyFactoryCode"].Visible = false;
            this.dgvMdcSupply.RowHeadersWidth = 25;
        }

        /// <summary>
        /// 中药供应项更换
        /// </summary>
        private void btnMdcChsSupply_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is false on this grid, so SelectedRows holds at most one row and
                // index 0 is the user's choice. With no selection the click does nothing and the
                // form stays open.
                if (dgvMdcChsSupply.SelectedRows.Count > 0)
                {
                    // A null SupplyFactory or SupplyFactoryCode cell makes ToString throw. The
                    // catch then shows the message, DialogResult stays unset, the form does not
                    // close and SupplyFactoryBind keeps its previous value.
                    SupplyFactoryBind = new Bind(dgvMdcChsSupply.SelectedRows[0].Cells["SupplyFactory"].Value.ToString(), dgvMdcChsSupply.SelectedRows[0].Cells["SupplyFactoryCode"].Value.ToString());
                    // When the form was opened with ShowDialog, setting DialogResult closes it and
                    // returns OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 导出药品EXCEL
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMdcSupply.SelectedRows.Count > 0)
                {
                    // ToExcel is called on the grid itself. The selected row only supplies the
                    // Name that follows the prefix, and nothing is exported when no row is
                    // selected.
                    string text = dgvMdcSupply.SelectedRows[0].Cells["Name"].Value.ToString();
                    // The form is passed as the second argument. Because the InterChsPlanView
                    // constructor hooked Completing, progress from this call reaches Completed
                    // only in that mode.
                    dgvMdcSupply.ToExcel("供应" + text, this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 导出中药EXCEL
        /// </summary>
        private void btnToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMdcChsSupply.SelectedRows.Count > 0)
                {
                    // Works like btnExcel_Click, but on the MdcChs supply grid.
                    string text = dgvMdcChsSupply.SelectedRows[0].Cells["Name"].Value.ToString();
                    dgvMdcChsSupply.ToExcel("供应" + text, this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// 药品供应项更换
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvMdcSupply.SelectedRows.Count > 0)
                {
                    // Follows the same rule as btnMdcChsSupply_Click: both cells must be non-null,
                    // and any failure leaves the dialog open with SupplyFactoryBind unchanged.
                    SupplyFactoryBind = new Bind(dgvMdcSupply.SelectedRows[0].Cells["SupplyFactory"].Value.ToString(), dgvMdcSupply.SelectedRows[0].Cells["SupplyFactoryCode"].Value.ToString());
                    
                    this.DialogResult = DialogResult.OK;                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
