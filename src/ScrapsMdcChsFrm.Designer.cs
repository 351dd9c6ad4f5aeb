namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    partial class ScrapsMdcChsFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrapsMdcChsFrm));
            this.lblID = new System.Windows.Forms.Label();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.dgvScrapsMdcChs = new System.Windows.Forms.DataGridView();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.gpbScarpsMdcChs = new System.Windows.Forms.GroupBox();
            this.nebOutPrice = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebPrice = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebCount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.dtpInStorageDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.lblInStorageDate = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cboProductionFactory = new CalmeVik.GBMMS.Ctrl.ComboxChsCode();
            this.cboUnit = new CalmeVik.GBMMS.Ctrl.Combox(this.components);
            this.txtStandards = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtID = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtName = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.cboMdcType = new CalmeVik.GBMMS.Ctrl.Combox(this.components);
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.lblStandards = new System.Windows.Forms.Label();
            this.gpbScrapsed = new System.Windows.Forms.GroupBox();
            this.lblPriceCode = new System.Windows.Forms.Label();
            this.btnUnit = new System.Windows.Forms.Button();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.lblOutUnit = new System.Windows.Forms.Label();
            this.lblInUnit = new System.Windows.Forms.Label();
            this.lblScrapsingUnit = new System.Windows.Forms.Label();
            this.lblScrapsUnit = new System.Windows.Forms.Label();
            this.nudScrapsCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nebScrapsOutPrice = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.enbScrapsInPrice = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.lblScrapsInPrice = new System.Windows.Forms.Label();
            this.lblOutPrice = new System.Windows.Forms.Label();
            this.lblScrapsedUnit = new System.Windows.Forms.Label();
            this.enbScrapsInCount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.lblCounting = new System.Windows.Forms.Label();
            this.cboScrapsUnit = new CalmeVik.GBMMS.Ctrl.Combox(this.components);
            this.lblFrantion = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.NumericUpDown();
            this.txtFractionBase = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblFractionBase = new System.Windows.Forms.Label();
            this.cboIsDiscount = new System.Windows.Forms.CheckBox();
            this.cboIsFraction = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnScrapsMdc = new System.Windows.Forms.Button();
            this.txtChsCode = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScrapsMdcChs)).BeginInit();
            this.gpbScarpsMdcChs.SuspendLayout();
            this.gpbScrapsed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrapsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(22, 13);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(41, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "中药ID";
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsCode.ForeColor = System.Drawing.Color.Navy;
            this.lblChsCode.Location = new System.Drawing.Point(262, 12);
            this.lblChsCode.Name = "lblChsCode";
            this.lblChsCode.Size = new System.Drawing.Size(83, 12);
            this.lblChsCode.TabIndex = 1;
            this.lblChsCode.Text = "录入拼音码：";
            // 
            // dgvScrapsMdcChs
            // 
            this.dgvScrapsMdcChs.AllowUserToAddRows = false;
            this.dgvScrapsMdcChs.AllowUserToDeleteRows = false;
            this.dgvScrapsMdcChs.BackgroundColor = System.Drawing.Color.White;
            this.dgvScrapsMdcChs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvScrapsMdcChs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScrapsMdcChs.Location = new System.Drawing.Point(12, 30);
            this.dgvScrapsMdcChs.MultiSelect = false;
            this.dgvScrapsMdcChs.Name = "dgvScrapsMdcChs";
            this.dgvScrapsMdcChs.ReadOnly = true;
            this.dgvScrapsMdcChs.RowTemplate.Height = 23;
            this.dgvScrapsMdcChs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScrapsMdcChs.Size = new System.Drawing.Size(551, 112);
            this.dgvScrapsMdcChs.TabIndex = 2;
            this.dgvScrapsMdcChs.SelectionChanged += new System.EventHandler(this.dgvScrapsMdcChs_SelectionChanged);
            // 
            // txtBarCode
            // 
            this.txtBarCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBarCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBarCode.Location = new System.Drawing.Point(69, 3);
            this.txtBarCode.MaxLength = 25;
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(100, 21);
            this.txtBarCode.TabIndex = 17;
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // gpbScarpsMdcChs
            // 
            this.gpbScarpsMdcChs.Controls.Add(this.nebOutPrice);
            this.gpbScarpsMdcChs.Controls.Add(this.dtpInStorageDate);
            this.gpbScarpsMdcChs.Controls.Add(this.lblInStorageDate);
            this.gpbScarpsMdcChs.Controls.Add(this.nebPrice);
            this.gpbScarpsMdcChs.Controls.Add(this.nebCount);
            this.gpbScarpsMdcChs.Controls.Add(this.lblCount);
            this.gpbScarpsMdcChs.Controls.Add(this.lblPrice);
            this.gpbScarpsMdcChs.Controls.Add(this.cboProductionFactory);
            this.gpbScarpsMdcChs.Controls.Add(this.cboUnit);
            this.gpbScarpsMdcChs.Controls.Add(this.cboMdcType);
            this.gpbScarpsMdcChs.Controls.Add(this.txtName);
            this.gpbScarpsMdcChs.Controls.Add(this.lblBarCode);
            this.gpbScarpsMdcChs.Controls.Add(this.lblTypeCode);
            this.gpbScarpsMdcChs.Controls.Add(this.txtStandards);
            this.gpbScarpsMdcChs.Controls.Add(this.lblName);
            this.gpbScarpsMdcChs.Controls.Add(this.lblUnit);
            this.gpbScarpsMdcChs.Controls.Add(this.lblProductionFactory);
            this.gpbScarpsMdcChs.Controls.Add(this.txtID);
            this.gpbScarpsMdcChs.Controls.Add(this.lblStandards);
            this.gpbScarpsMdcChs.Enabled = false;
            this.gpbScarpsMdcChs.Location = new System.Drawing.Point(11, 148);
            this.gpbScarpsMdcChs.Name = "gpbScarpsMdcChs";
            this.gpbScarpsMdcChs.Size = new System.Drawing.Size(552, 108);
            this.gpbScarpsMdcChs.TabIndex = 18;
            this.gpbScarpsMdcChs.TabStop = false;
            this.gpbScarpsMdcChs.Text = "中药拆零";
            // 
            // nebOutPrice
            // 
            this.nebOutPrice.DecimalLength = 4;
            this.nebOutPrice.FoucDownContrl = null;
            this.nebOutPrice.FoucEnterContrl = null;
            this.nebOutPrice.FoucLeftContrl = this.nebPrice;
            this.nebOutPrice.FoucRightContrl = this.nebPrice;
            this.nebOutPrice.FoucUpContrl = this.nebPrice;
            this.nebOutPrice.Location = new System.Drawing.Point(445, -10);
            this.nebOutPrice.Name = "nebOutPrice";
            this.nebOutPrice.Size = new System.Drawing.Size(107, 21);
            this.nebOutPrice.TabIndex = 156;
            this.nebOutPrice.Text = "0.0000";
            this.nebOutPrice.Visible = false;
            // 
            // nebPrice
            // 
            this.nebPrice.DecimalLength = 4;
            this.nebPrice.FoucDownContrl = null;
            this.nebPrice.FoucEnterContrl = null;
            this.nebPrice.FoucLeftContrl = this.nebCount;
            this.nebPrice.FoucRightContrl = this.nebCount;
            this.nebPrice.FoucUpContrl = this.nebCount;
            this.nebPrice.Location = new System.Drawing.Point(431, 76);
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Size = new System.Drawing.Size(89, 21);
            this.nebPrice.TabIndex = 151;
            this.nebPrice.Text = "0.0000";
            // 
            // nebCount
            // 
            this.nebCount.FoucDownContrl = this.nebPrice;
            this.nebCount.FoucEnterContrl = this.nebPrice;
            this.nebCount.FoucLeftContrl = null;
            this.nebCount.FoucRightContrl = null;
            this.nebCount.FoucUpContrl = null;
            this.nebCount.Location = new System.Drawing.Point(431, 49);
            this.nebCount.Name = "nebCount";
            this.nebCount.Size = new System.Drawing.Size(89, 21);
            this.nebCount.TabIndex = 150;
            // 
            // dtpInStorageDate
            // 
            this.dtpInStorageDate.Enabled = false;
            this.dtpInStorageDate.FoucDownContrl = null;
            this.dtpInStorageDate.FoucEnterContrl = null;
            this.dtpInStorageDate.FoucLeftContrl = null;
            this.dtpInStorageDate.FoucRightContrl = null;
            this.dtpInStorageDate.FoucUpContrl = null;
            this.dtpInStorageDate.Location = new System.Drawing.Point(428, 17);
            this.dtpInStorageDate.Name = "dtpInStorageDate";
            this.dtpInStorageDate.Size = new System.Drawing.Size(92, 24);
            this.dtpInStorageDate.TabIndex = 162;
            this.dtpInStorageDate.Value = "    -  -";
            // 
            // lblInStorageDate
            // 
            this.lblInStorageDate.AutoSize = true;
            this.lblInStorageDate.Location = new System.Drawing.Point(369, 23);
            this.lblInStorageDate.Name = "lblInStorageDate";
            this.lblInStorageDate.Size = new System.Drawing.Size(53, 12);
            this.lblInStorageDate.TabIndex = 163;
            this.lblInStorageDate.Text = "入库时间";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(373, 52);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(41, 12);
            this.lblCount.TabIndex = 149;
            this.lblCount.Text = "库存量";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(373, 79);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 12);
            this.lblPrice.TabIndex = 148;
            this.lblPrice.Text = "进价";
            // 
            // cboProductionFactory
            // 
            this.cboProductionFactory.DisplayMember = "Name";
            this.cboProductionFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboProductionFactory.FormattingEnabled = true;
            this.cboProductionFactory.FoucDownContrl = this.cboUnit;
            this.cboProductionFactory.FoucEnterContrl = this.cboUnit;
            this.cboProductionFactory.FoucLeftContrl = this.txtStandards;
            this.cboProductionFactory.FoucRightContrl = this.cboUnit;
            this.cboProductionFactory.FoucUpContrl = null;
            this.cboProductionFactory.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboProductionFactory.Location = new System.Drawing.Point(233, 47);
            this.cboProductionFactory.MdcType = 'Z';
            this.cboProductionFactory.Name = "cboProductionFactory";
            this.cboProductionFactory.NodeType = "CD";
            this.cboProductionFactory.Size = new System.Drawing.Size(90, 22);
            this.cboProductionFactory.TabIndex = 139;
            this.cboProductionFactory.ValueMember = "Code";
            // 
            // cboUnit
            // 
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.FoucEnterContrl = null;
            this.cboUnit.Location = new System.Drawing.Point(232, 76);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(90, 20);
            this.cboUnit.TabIndex = 138;
            // 
            // txtStandards
            // 
            this.txtStandards.FoucDownContrl = null;
            this.txtStandards.FoucEnterContrl = this.cboProductionFactory;
            this.txtStandards.FoucLeftContrl = this.txtID;
            this.txtStandards.FoucRightContrl = this.cboProductionFactory;
            this.txtStandards.FoucUpContrl = this.txtName;
            this.txtStandards.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtStandards.Location = new System.Drawing.Point(66, 75);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(92, 21);
            this.txtStandards.TabIndex = 135;
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.FoucDownContrl = this.txtName;
            this.txtID.FoucEnterContrl = this.cboMdcType;
            this.txtID.FoucLeftContrl = null;
            this.txtID.FoucRightContrl = this.cboMdcType;
            this.txtID.FoucUpContrl = null;
            this.txtID.Location = new System.Drawing.Point(66, 20);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(92, 21);
            this.txtID.TabIndex = 133;
            // 
            // txtName
            // 
            this.txtName.FoucDownContrl = this.txtStandards;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = this.cboMdcType;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = this.txtID;
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtName.Location = new System.Drawing.Point(66, 48);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(92, 21);
            this.txtName.TabIndex = 136;
            // 
            // cboMdcType
            // 
            this.cboMdcType.FormattingEnabled = true;
            this.cboMdcType.FoucEnterContrl = this.txtName;
            this.cboMdcType.Location = new System.Drawing.Point(232, 20);
            this.cboMdcType.Name = "cboMdcType";
            this.cboMdcType.Size = new System.Drawing.Size(90, 20);
            this.cboMdcType.TabIndex = 137;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(23, 20);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(17, 12);
            this.lblBarCode.TabIndex = 126;
            this.lblBarCode.Text = "ID";
            // 
            // lblTypeCode
            // 
            this.lblTypeCode.AutoSize = true;
            this.lblTypeCode.Location = new System.Drawing.Point(197, 20);
            this.lblTypeCode.Name = "lblTypeCode";
            this.lblTypeCode.Size = new System.Drawing.Size(29, 12);
            this.lblTypeCode.TabIndex = 127;
            this.lblTypeCode.Text = "分类";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(23, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 128;
            this.lblName.Text = "名称";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(198, 76);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 130;
            this.lblUnit.Text = "单位";
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(198, 48);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(29, 12);
            this.lblProductionFactory.TabIndex = 132;
            this.lblProductionFactory.Text = "产地";
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(23, 75);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 131;
            this.lblStandards.Text = "规格";
            // 
            // gpbScrapsed
            // 
            this.gpbScrapsed.Controls.Add(this.lblPriceCode);
            this.gpbScrapsed.Controls.Add(this.btnUnit);
            this.gpbScrapsed.Controls.Add(this.lblOutUnit);
            this.gpbScrapsed.Controls.Add(this.lblInUnit);
            this.gpbScrapsed.Controls.Add(this.lblScrapsingUnit);
            this.gpbScrapsed.Controls.Add(this.lblScrapsUnit);
            this.gpbScrapsed.Controls.Add(this.nudScrapsCount);
            this.gpbScrapsed.Controls.Add(this.label3);
            this.gpbScrapsed.Controls.Add(this.nebScrapsOutPrice);
            this.gpbScrapsed.Controls.Add(this.enbScrapsInPrice);
            this.gpbScrapsed.Controls.Add(this.lblScrapsInPrice);
            this.gpbScrapsed.Controls.Add(this.lblOutPrice);
            this.gpbScrapsed.Controls.Add(this.lblScrapsedUnit);
            this.gpbScrapsed.Controls.Add(this.enbScrapsInCount);
            this.gpbScrapsed.Controls.Add(this.lblCounting);
            this.gpbScrapsed.Controls.Add(this.cboScrapsUnit);
            this.gpbScrapsed.Controls.Add(this.lblFrantion);
            this.gpbScrapsed.Controls.Add(this.txtDiscount);
            this.gpbScrapsed.Controls.Add(this.txtFractionBase);
            this.gpbScrapsed.Controls.Add(this.lblDiscount);
            this.gpbScrapsed.Controls.Add(this.lblFractionBase);
            this.gpbScrapsed.Controls.Add(this.cboIsDiscount);
            this.gpbScrapsed.Controls.Add(this.cboIsFraction);
            this.gpbScrapsed.Enabled = false;
            this.gpbScrapsed.Location = new System.Drawing.Point(12, 262);
            this.gpbScrapsed.Name = "gpbScrapsed";
            this.gpbScrapsed.Size = new System.Drawing.Size(551, 171);
            this.gpbScrapsed.TabIndex = 19;
            this.gpbScrapsed.TabStop = false;
            this.gpbScrapsed.Text = "拆零后中药";
            // 
            // lblPriceCode
            // 
            this.lblPriceCode.AutoSize = true;
            this.lblPriceCode.Location = new System.Drawing.Point(230, 131);
            this.lblPriceCode.Name = "lblPriceCode";
            this.lblPriceCode.Size = new System.Drawing.Size(41, 12);
            this.lblPriceCode.TabIndex = 167;
            this.lblPriceCode.Text = "000001";
            this.lblPriceCode.Visible = false;
            // 
            // btnUnit
            // 
            this.btnUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUnit.ImageKey = "ruler.ico";
            this.btnUnit.ImageList = this.imlTreeNode;
            this.btnUnit.Location = new System.Drawing.Point(155, 42);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(28, 23);
            this.btnUnit.TabIndex = 166;
            this.btnUnit.UseVisualStyleBackColor = true;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // imlTreeNode
            // 
            this.imlTreeNode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeNode.ImageStream")));
            this.imlTreeNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTreeNode.Images.SetKeyName(0, "01012.ICO");
            this.imlTreeNode.Images.SetKeyName(1, "Design.ico");
            this.imlTreeNode.Images.SetKeyName(2, "MISC1100.ICO");
            this.imlTreeNode.Images.SetKeyName(3, "MISC1102.ICO");
            this.imlTreeNode.Images.SetKeyName(4, "MARIJUAN.ICO");
            this.imlTreeNode.Images.SetKeyName(5, "ruler.ico");
            this.imlTreeNode.Images.SetKeyName(6, "24.ico");
            this.imlTreeNode.Images.SetKeyName(7, "Capsule.ico");
            this.imlTreeNode.Images.SetKeyName(8, "POINT04.ICO");
            this.imlTreeNode.Images.SetKeyName(9, "Acorn.ico");
            this.imlTreeNode.Images.SetKeyName(10, "MONEY.ICO");
            this.imlTreeNode.Images.SetKeyName(11, "arrow last.ico");
            this.imlTreeNode.Images.SetKeyName(12, "orange_jam.ico");
            this.imlTreeNode.Images.SetKeyName(13, "Info.ico");
            this.imlTreeNode.Images.SetKeyName(14, "OutDatabase.ico");
            // 
            // lblOutUnit
            // 
            this.lblOutUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutUnit.Location = new System.Drawing.Point(155, 129);
            this.lblOutUnit.Name = "lblOutUnit";
            this.lblOutUnit.Size = new System.Drawing.Size(49, 21);
            this.lblOutUnit.TabIndex = 165;
            this.lblOutUnit.Text = "元/g";
            // 
            // lblInUnit
            // 
            this.lblInUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInUnit.Location = new System.Drawing.Point(155, 103);
            this.lblInUnit.Name = "lblInUnit";
            this.lblInUnit.Size = new System.Drawing.Size(49, 21);
            this.lblInUnit.TabIndex = 164;
            this.lblInUnit.Text = "元/g";
            // 
            // lblScrapsingUnit
            // 
            this.lblScrapsingUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblScrapsingUnit.Location = new System.Drawing.Point(155, 15);
            this.lblScrapsingUnit.Name = "lblScrapsingUnit";
            this.lblScrapsingUnit.Size = new System.Drawing.Size(49, 21);
            this.lblScrapsingUnit.TabIndex = 163;
            this.lblScrapsingUnit.Text = "kg";
            // 
            // lblScrapsUnit
            // 
            this.lblScrapsUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblScrapsUnit.Location = new System.Drawing.Point(155, 75);
            this.lblScrapsUnit.Name = "lblScrapsUnit";
            this.lblScrapsUnit.Size = new System.Drawing.Size(49, 21);
            this.lblScrapsUnit.TabIndex = 162;
            this.lblScrapsUnit.Text = "g/kg";
            // 
            // nudScrapsCount
            // 
            this.nudScrapsCount.Location = new System.Drawing.Point(81, 74);
            this.nudScrapsCount.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudScrapsCount.Name = "nudScrapsCount";
            this.nudScrapsCount.Size = new System.Drawing.Size(70, 21);
            this.nudScrapsCount.TabIndex = 161;
            this.nudScrapsCount.ValueChanged += new System.EventHandler(this.nudScrapsCount_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 160;
            this.label3.Text = "单位换算";
            // 
            // nebScrapsOutPrice
            // 
            this.nebScrapsOutPrice.DecimalLength = 4;
            this.nebScrapsOutPrice.FoucDownContrl = null;
            this.nebScrapsOutPrice.FoucEnterContrl = null;
            this.nebScrapsOutPrice.FoucLeftContrl = this.enbScrapsInPrice;
            this.nebScrapsOutPrice.FoucRightContrl = this.enbScrapsInPrice;
            this.nebScrapsOutPrice.FoucUpContrl = this.enbScrapsInPrice;
            this.nebScrapsOutPrice.Location = new System.Drawing.Point(81, 128);
            this.nebScrapsOutPrice.Name = "nebScrapsOutPrice";
            this.nebScrapsOutPrice.Size = new System.Drawing.Size(68, 21);
            this.nebScrapsOutPrice.TabIndex = 159;
            this.nebScrapsOutPrice.Text = "0.0000";
            // 
            // enbScrapsInPrice
            // 
            this.enbScrapsInPrice.DecimalLength = 4;
            this.enbScrapsInPrice.FoucDownContrl = this.nebScrapsOutPrice;
            this.enbScrapsInPrice.FoucEnterContrl = this.nebScrapsOutPrice;
            this.enbScrapsInPrice.FoucLeftContrl = this.nebCount;
            this.enbScrapsInPrice.FoucRightContrl = this.nebCount;
            this.enbScrapsInPrice.FoucUpContrl = this.nebCount;
            this.enbScrapsInPrice.Location = new System.Drawing.Point(81, 101);
            this.enbScrapsInPrice.Name = "enbScrapsInPrice";
            this.enbScrapsInPrice.Size = new System.Drawing.Size(68, 21);
            this.enbScrapsInPrice.TabIndex = 157;
            this.enbScrapsInPrice.Text = "0.0000";
            // 
            // lblScrapsInPrice
            // 
            this.lblScrapsInPrice.AutoSize = true;
            this.lblScrapsInPrice.Location = new System.Drawing.Point(10, 101);
            this.lblScrapsInPrice.Name = "lblScrapsInPrice";
            this.lblScrapsInPrice.Size = new System.Drawing.Size(53, 12);
            this.lblScrapsInPrice.TabIndex = 156;
            this.lblScrapsInPrice.Text = "拆零进价";
            // 
            // lblOutPrice
            // 
            this.lblOutPrice.AutoSize = true;
            this.lblOutPrice.Location = new System.Drawing.Point(10, 131);
            this.lblOutPrice.Name = "lblOutPrice";
            this.lblOutPrice.Size = new System.Drawing.Size(53, 12);
            this.lblOutPrice.TabIndex = 158;
            this.lblOutPrice.Text = "拆零售价";
            // 
            // lblScrapsedUnit
            // 
            this.lblScrapsedUnit.AutoSize = true;
            this.lblScrapsedUnit.Location = new System.Drawing.Point(10, 47);
            this.lblScrapsedUnit.Name = "lblScrapsedUnit";
            this.lblScrapsedUnit.Size = new System.Drawing.Size(53, 12);
            this.lblScrapsedUnit.TabIndex = 152;
            this.lblScrapsedUnit.Text = "拆成单位";
            // 
            // enbScrapsInCount
            // 
            this.enbScrapsInCount.FoucDownContrl = this.nebPrice;
            this.enbScrapsInCount.FoucEnterContrl = this.nebPrice;
            this.enbScrapsInCount.FoucLeftContrl = null;
            this.enbScrapsInCount.FoucRightContrl = null;
            this.enbScrapsInCount.FoucUpContrl = null;
            this.enbScrapsInCount.Location = new System.Drawing.Point(81, 15);
            this.enbScrapsInCount.Name = "enbScrapsInCount";
            this.enbScrapsInCount.Size = new System.Drawing.Size(70, 21);
            this.enbScrapsInCount.TabIndex = 151;
            // 
            // lblCounting
            // 
            this.lblCounting.AutoSize = true;
            this.lblCounting.Location = new System.Drawing.Point(10, 17);
            this.lblCounting.Name = "lblCounting";
            this.lblCounting.Size = new System.Drawing.Size(65, 12);
            this.lblCounting.TabIndex = 140;
            this.lblCounting.Text = "需拆零中药";
            // 
            // cboScrapsUnit
            // 
            this.cboScrapsUnit.FormattingEnabled = true;
            this.cboScrapsUnit.FoucEnterContrl = null;
            this.cboScrapsUnit.Location = new System.Drawing.Point(81, 44);
            this.cboScrapsUnit.Name = "cboScrapsUnit";
            this.cboScrapsUnit.Size = new System.Drawing.Size(68, 20);
            this.cboScrapsUnit.TabIndex = 139;
            this.cboScrapsUnit.SelectedIndexChanged += new System.EventHandler(this.cboScrapsUnit_SelectedIndexChanged);
            // 
            // lblFrantion
            // 
            this.lblFrantion.AutoSize = true;
            this.lblFrantion.Location = new System.Drawing.Point(465, 52);
            this.lblFrantion.Name = "lblFrantion";
            this.lblFrantion.Size = new System.Drawing.Size(35, 12);
            this.lblFrantion.TabIndex = 131;
            this.lblFrantion.Text = "元/分";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(372, 122);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDiscount.Size = new System.Drawing.Size(120, 21);
            this.txtDiscount.TabIndex = 130;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscount_Validating);
            // 
            // txtFractionBase
            // 
            this.txtFractionBase.FoucDownContrl = this.txtDiscount;
            this.txtFractionBase.FoucEnterContrl = this.txtDiscount;
            this.txtFractionBase.FoucLeftContrl = null;
            this.txtFractionBase.FoucRightContrl = this.txtDiscount;
            this.txtFractionBase.FoucUpContrl = this.cboUnit;
            this.txtFractionBase.Location = new System.Drawing.Point(372, 44);
            this.txtFractionBase.Name = "txtFractionBase";
            this.txtFractionBase.Size = new System.Drawing.Size(86, 21);
            this.txtFractionBase.TabIndex = 129;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(316, 124);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(53, 12);
            this.lblDiscount.TabIndex = 128;
            this.lblDiscount.Text = "大众折扣";
            // 
            // lblFractionBase
            // 
            this.lblFractionBase.AutoSize = true;
            this.lblFractionBase.Location = new System.Drawing.Point(316, 44);
            this.lblFractionBase.Name = "lblFractionBase";
            this.lblFractionBase.Size = new System.Drawing.Size(53, 12);
            this.lblFractionBase.TabIndex = 127;
            this.lblFractionBase.Text = "积分基数";
            // 
            // cboIsDiscount
            // 
            this.cboIsDiscount.Location = new System.Drawing.Point(371, 79);
            this.cboIsDiscount.Name = "cboIsDiscount";
            this.cboIsDiscount.Size = new System.Drawing.Size(121, 34);
            this.cboIsDiscount.TabIndex = 126;
            this.cboIsDiscount.Text = "会员不参与大众折扣(享受会员折扣)";
            this.cboIsDiscount.UseVisualStyleBackColor = true;
            // 
            // cboIsFraction
            // 
            this.cboIsFraction.AutoSize = true;
            this.cboIsFraction.Location = new System.Drawing.Point(371, 17);
            this.cboIsFraction.Name = "cboIsFraction";
            this.cboIsFraction.Size = new System.Drawing.Size(96, 16);
            this.cboIsFraction.TabIndex = 125;
            this.cboIsFraction.Text = "会员参与积分";
            this.cboIsFraction.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(447, 447);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 35);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnScrapsMdc
            // 
            this.btnScrapsMdc.Enabled = false;
            this.btnScrapsMdc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScrapsMdc.Location = new System.Drawing.Point(342, 447);
            this.btnScrapsMdc.Name = "btnScrapsMdc";
            this.btnScrapsMdc.Size = new System.Drawing.Size(91, 35);
            this.btnScrapsMdc.TabIndex = 20;
            this.btnScrapsMdc.Text = "拆零";
            this.btnScrapsMdc.UseVisualStyleBackColor = true;
            this.btnScrapsMdc.Click += new System.EventHandler(this.btnScrapsMdc_Click);
            // 
            // txtChsCode
            // 
            this.txtChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChsCode.FoucDownContrl = null;
            this.txtChsCode.FoucEnterContrl = null;
            this.txtChsCode.FoucLeftContrl = null;
            this.txtChsCode.FoucRightContrl = null;
            this.txtChsCode.FoucUpContrl = null;
            this.txtChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsCode.Location = new System.Drawing.Point(342, 4);
            this.txtChsCode.MaxLength = 25;
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(104, 21);
            this.txtChsCode.TabIndex = 4;
            this.txtChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsCode_KeyDown);
            // 
            // ScrapsMdcChsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 494);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnScrapsMdc);
            this.Controls.Add(this.gpbScrapsed);
            this.Controls.Add(this.gpbScarpsMdcChs);
            this.Controls.Add(this.txtBarCode);
            this.Controls.Add(this.txtChsCode);
            this.Controls.Add(this.dgvScrapsMdcChs);
            this.Controls.Add(this.lblChsCode);
            this.Controls.Add(this.lblID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScrapsMdcChsFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中药拆零";
            this.Shown += new System.EventHandler(this.ScrapsMdcChsFrm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScrapsMdcChs)).EndInit();
            this.gpbScarpsMdcChs.ResumeLayout(false);
            this.gpbScarpsMdcChs.PerformLayout();
            this.gpbScrapsed.ResumeLayout(false);
            this.gpbScrapsed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrapsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblChsCode;
        private System.Windows.Forms.DataGridView dgvScrapsMdcChs;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtChsCode;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.GroupBox gpbScarpsMdcChs;
        private System.Windows.Forms.GroupBox gpbScrapsed;
        private CalmeVik.GBMMS.Ctrl.ComboxChsCode cboProductionFactory;
        private CalmeVik.GBMMS.Ctrl.Combox cboUnit;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtStandards;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtID;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtName;
        private CalmeVik.GBMMS.Ctrl.Combox cboMdcType;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.Label lblTypeCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblProductionFactory;
        private System.Windows.Forms.Label lblStandards;
        private System.Windows.Forms.Label lblFrantion;
        private System.Windows.Forms.NumericUpDown txtDiscount;
        private CalmeVik.GBMMS.Ctrl.EditNumBox txtFractionBase;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblFractionBase;
        private System.Windows.Forms.CheckBox cboIsDiscount;
        private System.Windows.Forms.CheckBox cboIsFraction;
        private CalmeVik.GBMMS.Ctrl.Combox cboScrapsUnit;
        private System.Windows.Forms.Label lblCounting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnScrapsMdc;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebPrice;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblPrice;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpInStorageDate;
        private System.Windows.Forms.Label lblInStorageDate;
        private CalmeVik.GBMMS.Ctrl.EditNumBox enbScrapsInCount;
        private System.Windows.Forms.Label lblScrapsedUnit;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebScrapsOutPrice;
        private CalmeVik.GBMMS.Ctrl.EditNumBox enbScrapsInPrice;
        private System.Windows.Forms.Label lblScrapsInPrice;
        private System.Windows.Forms.Label lblOutPrice;
        private System.Windows.Forms.Label lblScrapsUnit;
        private System.Windows.Forms.NumericUpDown nudScrapsCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblScrapsingUnit;
        private System.Windows.Forms.Label lblOutUnit;
        private System.Windows.Forms.Label lblInUnit;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebOutPrice;
        private System.Windows.Forms.Button btnUnit;
        private System.Windows.Forms.ImageList imlTreeNode;
        private System.Windows.Forms.Label lblPriceCode;
    }
}
