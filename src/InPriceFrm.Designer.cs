namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    partial class InPriceFrm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InPriceFrm));
            this.tbpMdcInPrice = new System.Windows.Forms.TabControl();
            this.tbpInPriceHistory = new System.Windows.Forms.TabPage();
            this.dgvInPriceHistory = new System.Windows.Forms.DataGridView();
            this.tbpInPriceSupplay = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvMdcSupply = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnExcel = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.tbcInPrice = new System.Windows.Forms.TabControl();
            this.tbpMdc = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpbMdc = new System.Windows.Forms.GroupBox();
            this.txtMdcInPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMdcSupplyFactory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtDrugForm = new System.Windows.Forms.TextBox();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.lblStandards = new System.Windows.Forms.Label();
            this.txtProductionFactory = new System.Windows.Forms.TextBox();
            this.txtBarCode = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.lblDrugForm = new System.Windows.Forms.Label();
            this.lblLicenseTitle = new System.Windows.Forms.Label();
            this.txtLicenseTitle = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtStandards = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtName = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tbpMdcChs = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbpMdcChsInPrice = new System.Windows.Forms.TabControl();
            this.tbpMdcChsInPriceHistory = new System.Windows.Forms.TabPage();
            this.dgvMdcChsHistory = new System.Windows.Forms.DataGridView();
            this.tbpMdcChsSupply = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgvMdcChsSupply = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblMsgChs = new System.Windows.Forms.Label();
            this.btnToExcel = new System.Windows.Forms.Button();
            this.btnMdcChsSupply = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMdcChsInPrice = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMdcChsSupplyFactory = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.txtMdcChsUnit = new System.Windows.Forms.TextBox();
            this.lblProductionArea = new System.Windows.Forms.Label();
            this.txtProductionArea = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtID = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtMdcChsName = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtMdcChsStandards = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpMdcInPrice.SuspendLayout();
            this.tbpInPriceHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInPriceHistory)).BeginInit();
            this.tbpInPriceSupplay.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcSupply)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.tbcInPrice.SuspendLayout();
            this.tbpMdc.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gpbMdc.SuspendLayout();
            this.tbpMdcChs.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tbpMdcChsInPrice.SuspendLayout();
            this.tbpMdcChsInPriceHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsHistory)).BeginInit();
            this.tbpMdcChsSupply.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsSupply)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpMdcInPrice
            // 
            this.tbpMdcInPrice.Controls.Add(this.tbpInPriceHistory);
            this.tbpMdcInPrice.Controls.Add(this.tbpInPriceSupplay);
            this.tbpMdcInPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpMdcInPrice.Location = new System.Drawing.Point(0, 0);
            this.tbpMdcInPrice.Name = "tbpMdcInPrice";
            this.tbpMdcInPrice.SelectedIndex = 0;
            this.tbpMdcInPrice.Size = new System.Drawing.Size(728, 342);
            this.tbpMdcInPrice.TabIndex = 0;
            // 
            // tbpInPriceHistory
            // 
            this.tbpInPriceHistory.Controls.Add(this.dgvInPriceHistory);
            this.tbpInPriceHistory.Location = new System.Drawing.Point(4, 21);
            this.tbpInPriceHistory.Name = "tbpInPriceHistory";
            this.tbpInPriceHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tbpInPriceHistory.Size = new System.Drawing.Size(720, 317);
            this.tbpInPriceHistory.TabIndex = 0;
            this.tbpInPriceHistory.Text = "历史进价";
            this.tbpInPriceHistory.UseVisualStyleBackColor = true;
            // 
            // dgvInPriceHistory
            // 
            this.dgvInPriceHistory.AllowUserToAddRows = false;
            this.dgvInPriceHistory.AllowUserToDeleteRows = false;
            this.dgvInPriceHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvInPriceHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvInPriceHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInPriceHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInPriceHistory.Location = new System.Drawing.Point(3, 3);
            this.dgvInPriceHistory.MultiSelect = false;
            this.dgvInPriceHistory.Name = "dgvInPriceHistory";
            this.dgvInPriceHistory.ReadOnly = true;
            this.dgvInPriceHistory.RowTemplate.Height = 23;
            this.dgvInPriceHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInPriceHistory.Size = new System.Drawing.Size(714, 311);
            this.dgvInPriceHistory.TabIndex = 0;
            // 
            // tbpInPriceSupplay
            // 
            this.tbpInPriceSupplay.Controls.Add(this.panel4);
            this.tbpInPriceSupplay.Controls.Add(this.pnlButton);
            this.tbpInPriceSupplay.Location = new System.Drawing.Point(4, 21);
            this.tbpInPriceSupplay.Name = "tbpInPriceSupplay";
            this.tbpInPriceSupplay.Padding = new System.Windows.Forms.Padding(3);
            this.tbpInPriceSupplay.Size = new System.Drawing.Size(720, 317);
            this.tbpInPriceSupplay.TabIndex = 1;
            this.tbpInPriceSupplay.Text = "供应厂商进价";
            this.tbpInPriceSupplay.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgvMdcSupply);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(714, 262);
            this.panel4.TabIndex = 1;
            // 
            // dgvMdcSupply
            // 
            this.dgvMdcSupply.AllowUserToAddRows = false;
            this.dgvMdcSupply.AllowUserToDeleteRows = false;
            this.dgvMdcSupply.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMdcSupply.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMdcSupply.Location = new System.Drawing.Point(0, 0);
            this.dgvMdcSupply.MultiSelect = false;
            this.dgvMdcSupply.Name = "dgvMdcSupply";
            this.dgvMdcSupply.ReadOnly = true;
            this.dgvMdcSupply.RowTemplate.Height = 23;
            this.dgvMdcSupply.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcSupply.Size = new System.Drawing.Size(714, 262);
            this.dgvMdcSupply.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.btnExcel);
            this.pnlButton.Controls.Add(this.lblMsg);
            this.pnlButton.Controls.Add(this.btnOk);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(3, 265);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(714, 49);
            this.pnlButton.TabIndex = 0;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(565, 10);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 32);
            this.btnExcel.TabIndex = 3;
            this.btnExcel.Text = "导出";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblMsg.Location = new System.Drawing.Point(51, 20);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(12, 12);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "0";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(439, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 32);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "更换供应厂商";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tbcInPrice
            // 
            this.tbcInPrice.Controls.Add(this.tbpMdc);
            this.tbcInPrice.Controls.Add(this.tbpMdcChs);
            this.tbcInPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcInPrice.Location = new System.Drawing.Point(0, 0);
            this.tbcInPrice.Name = "tbcInPrice";
            this.tbcInPrice.SelectedIndex = 0;
            this.tbcInPrice.Size = new System.Drawing.Size(746, 499);
            this.tbcInPrice.TabIndex = 1;
            // 
            // tbpMdc
            // 
            this.tbpMdc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpMdc.Controls.Add(this.panel2);
            this.tbpMdc.Controls.Add(this.panel1);
            this.tbpMdc.Location = new System.Drawing.Point(4, 21);
            this.tbpMdc.Name = "tbpMdc";
            this.tbpMdc.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMdc.Size = new System.Drawing.Size(738, 474);
            this.tbpMdc.TabIndex = 0;
            this.tbpMdc.Text = "药品";
            this.tbpMdc.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbpMdcInPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(728, 342);
            this.panel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gpbMdc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(728, 122);
            this.panel1.TabIndex = 1;
            // 
            // gpbMdc
            // 
            this.gpbMdc.Controls.Add(this.txtMdcInPrice);
            this.gpbMdc.Controls.Add(this.label5);
            this.gpbMdc.Controls.Add(this.txtMdcSupplyFactory);
            this.gpbMdc.Controls.Add(this.label4);
            this.gpbMdc.Controls.Add(this.lblBarCode);
            this.gpbMdc.Controls.Add(this.txtDrugForm);
            this.gpbMdc.Controls.Add(this.lblProductionFactory);
            this.gpbMdc.Controls.Add(this.txtUnit);
            this.gpbMdc.Controls.Add(this.lblStandards);
            this.gpbMdc.Controls.Add(this.txtProductionFactory);
            this.gpbMdc.Controls.Add(this.txtBarCode);
            this.gpbMdc.Controls.Add(this.lblDrugForm);
            this.gpbMdc.Controls.Add(this.lblLicenseTitle);
            this.gpbMdc.Controls.Add(this.txtLicenseTitle);
            this.gpbMdc.Controls.Add(this.txtName);
            this.gpbMdc.Controls.Add(this.lblUnit);
            this.gpbMdc.Controls.Add(this.txtStandards);
            this.gpbMdc.Controls.Add(this.lblName);
            this.gpbMdc.Location = new System.Drawing.Point(7, 3);
            this.gpbMdc.Name = "gpbMdc";
            this.gpbMdc.Size = new System.Drawing.Size(689, 107);
            this.gpbMdc.TabIndex = 77;
            this.gpbMdc.TabStop = false;
            this.gpbMdc.Text = "当前药品";
            // 
            // txtMdcInPrice
            // 
            this.txtMdcInPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcInPrice.Location = new System.Drawing.Point(499, 78);
            this.txtMdcInPrice.Name = "txtMdcInPrice";
            this.txtMdcInPrice.ReadOnly = true;
            this.txtMdcInPrice.Size = new System.Drawing.Size(118, 21);
            this.txtMdcInPrice.TabIndex = 80;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(466, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 79;
            this.label5.Text = "进价";
            // 
            // txtMdcSupplyFactory
            // 
            this.txtMdcSupplyFactory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcSupplyFactory.Location = new System.Drawing.Point(306, 77);
            this.txtMdcSupplyFactory.Name = "txtMdcSupplyFactory";
            this.txtMdcSupplyFactory.ReadOnly = true;
            this.txtMdcSupplyFactory.Size = new System.Drawing.Size(118, 21);
            this.txtMdcSupplyFactory.TabIndex = 78;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(238, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 77;
            this.label4.Text = "供应厂商";
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(17, 26);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(41, 12);
            this.lblBarCode.TabIndex = 62;
            this.lblBarCode.Text = "条形码";
            // 
            // txtDrugForm
            // 
            this.txtDrugForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDrugForm.Location = new System.Drawing.Point(306, 48);
            this.txtDrugForm.Name = "txtDrugForm";
            this.txtDrugForm.ReadOnly = true;
            this.txtDrugForm.Size = new System.Drawing.Size(118, 21);
            this.txtDrugForm.TabIndex = 76;
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(17, 80);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(53, 12);
            this.lblProductionFactory.TabIndex = 67;
            this.lblProductionFactory.Text = "生产厂商";
            // 
            // txtUnit
            // 
            this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnit.Location = new System.Drawing.Point(499, 21);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.ReadOnly = true;
            this.txtUnit.Size = new System.Drawing.Size(56, 21);
            this.txtUnit.TabIndex = 75;
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(464, 53);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 66;
            this.lblStandards.Text = "规格";
            // 
            // txtProductionFactory
            // 
            this.txtProductionFactory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductionFactory.Location = new System.Drawing.Point(76, 78);
            this.txtProductionFactory.Name = "txtProductionFactory";
            this.txtProductionFactory.ReadOnly = true;
            this.txtProductionFactory.Size = new System.Drawing.Size(118, 21);
            this.txtProductionFactory.TabIndex = 74;
            // 
            // txtBarCode
            // 
            this.txtBarCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarCode.Enabled = false;
            this.txtBarCode.FoucDownContrl = null;
            this.txtBarCode.FoucEnterContrl = null;
            this.txtBarCode.FoucLeftContrl = null;
            this.txtBarCode.FoucRightContrl = null;
            this.txtBarCode.FoucUpContrl = null;
            this.txtBarCode.Location = new System.Drawing.Point(76, 24);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.ReadOnly = true;
            this.txtBarCode.Size = new System.Drawing.Size(118, 21);
            this.txtBarCode.TabIndex = 68;
            // 
            // lblDrugForm
            // 
            this.lblDrugForm.AutoSize = true;
            this.lblDrugForm.Location = new System.Drawing.Point(262, 53);
            this.lblDrugForm.Name = "lblDrugForm";
            this.lblDrugForm.Size = new System.Drawing.Size(29, 12);
            this.lblDrugForm.TabIndex = 73;
            this.lblDrugForm.Text = "剂型";
            // 
            // lblLicenseTitle
            // 
            this.lblLicenseTitle.AutoSize = true;
            this.lblLicenseTitle.Location = new System.Drawing.Point(17, 53);
            this.lblLicenseTitle.Name = "lblLicenseTitle";
            this.lblLicenseTitle.Size = new System.Drawing.Size(53, 12);
            this.lblLicenseTitle.TabIndex = 65;
            this.lblLicenseTitle.Text = "批准文号";
            // 
            // txtLicenseTitle
            // 
            this.txtLicenseTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLicenseTitle.FoucDownContrl = this.txtStandards;
            this.txtLicenseTitle.FoucEnterContrl = null;
            this.txtLicenseTitle.FoucLeftContrl = null;
            this.txtLicenseTitle.FoucRightContrl = null;
            this.txtLicenseTitle.FoucUpContrl = this.txtName;
            this.txtLicenseTitle.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtLicenseTitle.Location = new System.Drawing.Point(76, 51);
            this.txtLicenseTitle.MaxLength = 30;
            this.txtLicenseTitle.Name = "txtLicenseTitle";
            this.txtLicenseTitle.ReadOnly = true;
            this.txtLicenseTitle.Size = new System.Drawing.Size(118, 21);
            this.txtLicenseTitle.TabIndex = 69;
            // 
            // txtStandards
            // 
            this.txtStandards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStandards.FoucDownContrl = null;
            this.txtStandards.FoucEnterContrl = null;
            this.txtStandards.FoucLeftContrl = null;
            this.txtStandards.FoucRightContrl = null;
            this.txtStandards.FoucUpContrl = this.txtLicenseTitle;
            this.txtStandards.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtStandards.Location = new System.Drawing.Point(499, 48);
            this.txtStandards.MaxLength = 20;
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.ReadOnly = true;
            this.txtStandards.Size = new System.Drawing.Size(118, 21);
            this.txtStandards.TabIndex = 70;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.FoucDownContrl = this.txtLicenseTitle;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = null;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = null;
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtName.Location = new System.Drawing.Point(306, 21);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(118, 21);
            this.txtName.TabIndex = 71;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(464, 24);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 64;
            this.lblUnit.Text = "单位";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(262, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 63;
            this.lblName.Text = "名称";
            // 
            // tbpMdcChs
            // 
            this.tbpMdcChs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpMdcChs.Controls.Add(this.panel5);
            this.tbpMdcChs.Controls.Add(this.panel3);
            this.tbpMdcChs.Location = new System.Drawing.Point(4, 21);
            this.tbpMdcChs.Name = "tbpMdcChs";
            this.tbpMdcChs.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMdcChs.Size = new System.Drawing.Size(738, 474);
            this.tbpMdcChs.TabIndex = 1;
            this.tbpMdcChs.Text = "中药";
            this.tbpMdcChs.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tbpMdcChsInPrice);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 105);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(728, 362);
            this.panel5.TabIndex = 1;
            // 
            // tbpMdcChsInPrice
            // 
            this.tbpMdcChsInPrice.Controls.Add(this.tbpMdcChsInPriceHistory);
            this.tbpMdcChsInPrice.Controls.Add(this.tbpMdcChsSupply);
            this.tbpMdcChsInPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpMdcChsInPrice.Location = new System.Drawing.Point(0, 0);
            this.tbpMdcChsInPrice.Name = "tbpMdcChsInPrice";
            this.tbpMdcChsInPrice.SelectedIndex = 0;
            this.tbpMdcChsInPrice.Size = new System.Drawing.Size(728, 362);
            this.tbpMdcChsInPrice.TabIndex = 0;
            // 
            // tbpMdcChsInPriceHistory
            // 
            this.tbpMdcChsInPriceHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpMdcChsInPriceHistory.Controls.Add(this.dgvMdcChsHistory);
            this.tbpMdcChsInPriceHistory.Location = new System.Drawing.Point(4, 21);
            this.tbpMdcChsInPriceHistory.Name = "tbpMdcChsInPriceHistory";
            this.tbpMdcChsInPriceHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMdcChsInPriceHistory.Size = new System.Drawing.Size(720, 337);
            this.tbpMdcChsInPriceHistory.TabIndex = 0;
            this.tbpMdcChsInPriceHistory.Text = "历史进价";
            this.tbpMdcChsInPriceHistory.UseVisualStyleBackColor = true;
            // 
            // dgvMdcChsHistory
            // 
            this.dgvMdcChsHistory.AllowUserToAddRows = false;
            this.dgvMdcChsHistory.AllowUserToDeleteRows = false;
            this.dgvMdcChsHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcChsHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcChsHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMdcChsHistory.Location = new System.Drawing.Point(3, 3);
            this.dgvMdcChsHistory.MultiSelect = false;
            this.dgvMdcChsHistory.Name = "dgvMdcChsHistory";
            this.dgvMdcChsHistory.ReadOnly = true;
            this.dgvMdcChsHistory.RowTemplate.Height = 23;
            this.dgvMdcChsHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcChsHistory.Size = new System.Drawing.Size(710, 327);
            this.dgvMdcChsHistory.TabIndex = 0;
            // 
            // tbpMdcChsSupply
            // 
            this.tbpMdcChsSupply.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbpMdcChsSupply.Controls.Add(this.panel7);
            this.tbpMdcChsSupply.Controls.Add(this.panel6);
            this.tbpMdcChsSupply.Location = new System.Drawing.Point(4, 21);
            this.tbpMdcChsSupply.Name = "tbpMdcChsSupply";
            this.tbpMdcChsSupply.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMdcChsSupply.Size = new System.Drawing.Size(720, 337);
            this.tbpMdcChsSupply.TabIndex = 1;
            this.tbpMdcChsSupply.Text = "供应厂商进价";
            this.tbpMdcChsSupply.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgvMdcChsSupply);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(710, 286);
            this.panel7.TabIndex = 1;
            // 
            // dgvMdcChsSupply
            // 
            this.dgvMdcChsSupply.AllowUserToAddRows = false;
            this.dgvMdcChsSupply.AllowUserToDeleteRows = false;
            this.dgvMdcChsSupply.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcChsSupply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMdcChsSupply.Location = new System.Drawing.Point(0, 0);
            this.dgvMdcChsSupply.MultiSelect = false;
            this.dgvMdcChsSupply.Name = "dgvMdcChsSupply";
            this.dgvMdcChsSupply.ReadOnly = true;
            this.dgvMdcChsSupply.RowTemplate.Height = 23;
            this.dgvMdcChsSupply.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcChsSupply.Size = new System.Drawing.Size(710, 286);
            this.dgvMdcChsSupply.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblMsgChs);
            this.panel6.Controls.Add(this.btnToExcel);
            this.panel6.Controls.Add(this.btnMdcChsSupply);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(3, 289);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(710, 41);
            this.panel6.TabIndex = 0;
            // 
            // lblMsgChs
            // 
            this.lblMsgChs.AutoSize = true;
            this.lblMsgChs.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsgChs.ForeColor = System.Drawing.Color.Navy;
            this.lblMsgChs.Location = new System.Drawing.Point(56, 14);
            this.lblMsgChs.Name = "lblMsgChs";
            this.lblMsgChs.Size = new System.Drawing.Size(12, 12);
            this.lblMsgChs.TabIndex = 6;
            this.lblMsgChs.Text = "0";
            // 
            // btnToExcel
            // 
            this.btnToExcel.Location = new System.Drawing.Point(567, 4);
            this.btnToExcel.Name = "btnToExcel";
            this.btnToExcel.Size = new System.Drawing.Size(75, 32);
            this.btnToExcel.TabIndex = 5;
            this.btnToExcel.Text = "导出";
            this.btnToExcel.UseVisualStyleBackColor = true;
            this.btnToExcel.Click += new System.EventHandler(this.btnToExcel_Click);
            // 
            // btnMdcChsSupply
            // 
            this.btnMdcChsSupply.Location = new System.Drawing.Point(441, 4);
            this.btnMdcChsSupply.Name = "btnMdcChsSupply";
            this.btnMdcChsSupply.Size = new System.Drawing.Size(100, 32);
            this.btnMdcChsSupply.TabIndex = 4;
            this.btnMdcChsSupply.Text = "更换供应厂商";
            this.btnMdcChsSupply.UseVisualStyleBackColor = true;
            this.btnMdcChsSupply.Click += new System.EventHandler(this.btnMdcChsSupply_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(728, 102);
            this.panel3.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMdcChsInPrice);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtMdcChsSupplyFactory);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblID);
            this.groupBox1.Controls.Add(this.txtMdcChsUnit);
            this.groupBox1.Controls.Add(this.lblProductionArea);
            this.groupBox1.Controls.Add(this.txtProductionArea);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.txtMdcChsName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtMdcChsStandards);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(707, 90);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前中药";
            // 
            // txtMdcChsInPrice
            // 
            this.txtMdcChsInPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcChsInPrice.Location = new System.Drawing.Point(617, 50);
            this.txtMdcChsInPrice.Name = "txtMdcChsInPrice";
            this.txtMdcChsInPrice.ReadOnly = true;
            this.txtMdcChsInPrice.Size = new System.Drawing.Size(75, 21);
            this.txtMdcChsInPrice.TabIndex = 75;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(582, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 74;
            this.label7.Text = "进价";
            // 
            // txtMdcChsSupplyFactory
            // 
            this.txtMdcChsSupplyFactory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcChsSupplyFactory.Location = new System.Drawing.Point(427, 49);
            this.txtMdcChsSupplyFactory.Name = "txtMdcChsSupplyFactory";
            this.txtMdcChsSupplyFactory.ReadOnly = true;
            this.txtMdcChsSupplyFactory.Size = new System.Drawing.Size(132, 21);
            this.txtMdcChsSupplyFactory.TabIndex = 73;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(367, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 72;
            this.label6.Text = "供应厂商";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(24, 26);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(17, 12);
            this.lblID.TabIndex = 62;
            this.lblID.Text = "ID";
            // 
            // txtMdcChsUnit
            // 
            this.txtMdcChsUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcChsUnit.Location = new System.Drawing.Point(237, 50);
            this.txtMdcChsUnit.Name = "txtMdcChsUnit";
            this.txtMdcChsUnit.ReadOnly = true;
            this.txtMdcChsUnit.Size = new System.Drawing.Size(105, 21);
            this.txtMdcChsUnit.TabIndex = 71;
            // 
            // lblProductionArea
            // 
            this.lblProductionArea.AutoSize = true;
            this.lblProductionArea.Location = new System.Drawing.Point(391, 26);
            this.lblProductionArea.Name = "lblProductionArea";
            this.lblProductionArea.Size = new System.Drawing.Size(29, 12);
            this.lblProductionArea.TabIndex = 66;
            this.lblProductionArea.Text = "产地";
            // 
            // txtProductionArea
            // 
            this.txtProductionArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductionArea.Location = new System.Drawing.Point(426, 23);
            this.txtProductionArea.Name = "txtProductionArea";
            this.txtProductionArea.ReadOnly = true;
            this.txtProductionArea.Size = new System.Drawing.Size(133, 21);
            this.txtProductionArea.TabIndex = 70;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 65;
            this.label3.Text = "规格";
            // 
            // txtID
            // 
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtID.Enabled = false;
            this.txtID.FoucDownContrl = null;
            this.txtID.FoucEnterContrl = null;
            this.txtID.FoucLeftContrl = null;
            this.txtID.FoucRightContrl = null;
            this.txtID.FoucUpContrl = null;
            this.txtID.Location = new System.Drawing.Point(68, 23);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(105, 21);
            this.txtID.TabIndex = 67;
            // 
            // txtMdcChsName
            // 
            this.txtMdcChsName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcChsName.FoucDownContrl = this.txtMdcChsStandards;
            this.txtMdcChsName.FoucEnterContrl = null;
            this.txtMdcChsName.FoucLeftContrl = null;
            this.txtMdcChsName.FoucRightContrl = null;
            this.txtMdcChsName.FoucUpContrl = null;
            this.txtMdcChsName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtMdcChsName.Location = new System.Drawing.Point(237, 23);
            this.txtMdcChsName.MaxLength = 20;
            this.txtMdcChsName.Name = "txtMdcChsName";
            this.txtMdcChsName.ReadOnly = true;
            this.txtMdcChsName.Size = new System.Drawing.Size(105, 21);
            this.txtMdcChsName.TabIndex = 69;
            // 
            // txtMdcChsStandards
            // 
            this.txtMdcChsStandards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMdcChsStandards.FoucDownContrl = null;
            this.txtMdcChsStandards.FoucEnterContrl = null;
            this.txtMdcChsStandards.FoucLeftContrl = null;
            this.txtMdcChsStandards.FoucRightContrl = null;
            this.txtMdcChsStandards.FoucUpContrl = this.txtMdcChsName;
            this.txtMdcChsStandards.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtMdcChsStandards.Location = new System.Drawing.Point(68, 50);
            this.txtMdcChsStandards.MaxLength = 20;
            this.txtMdcChsStandards.Name = "txtMdcChsStandards";
            this.txtMdcChsStandards.ReadOnly = true;
            this.txtMdcChsStandards.Size = new System.Drawing.Size(105, 21);
            this.txtMdcChsStandards.TabIndex = 68;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 64;
            this.label2.Text = "单位";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 63;
            this.label1.Text = "名称";
            // 
            // InPriceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 499);
            this.Controls.Add(this.tbcInPrice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InPriceFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进价分析";
            this.tbpMdcInPrice.ResumeLayout(false);
            this.tbpInPriceHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInPriceHistory)).EndInit();
            this.tbpInPriceSupplay.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcSupply)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.tbcInPrice.ResumeLayout(false);
            this.tbpMdc.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gpbMdc.ResumeLayout(false);
            this.gpbMdc.PerformLayout();
            this.tbpMdcChs.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tbpMdcChsInPrice.ResumeLayout(false);
            this.tbpMdcChsInPriceHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsHistory)).EndInit();
            this.tbpMdcChsSupply.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsSupply)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tbpMdcInPrice;
        private System.Windows.Forms.TabPage tbpInPriceHistory;
        private System.Windows.Forms.TabPage tbpInPriceSupplay;
        private System.Windows.Forms.TabControl tbcInPrice;
        private System.Windows.Forms.TabPage tbpMdc;
        private System.Windows.Forms.TabPage tbpMdcChs;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvInPriceHistory;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Label lblMsg;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvMdcSupply;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabControl tbpMdcChsInPrice;
        private System.Windows.Forms.TabPage tbpMdcChsInPriceHistory;
        private System.Windows.Forms.TabPage tbpMdcChsSupply;
        private System.Windows.Forms.DataGridView dgvMdcChsHistory;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvMdcChsSupply;
        private System.Windows.Forms.Button btnToExcel;
        private System.Windows.Forms.Button btnMdcChsSupply;
        private System.Windows.Forms.TextBox txtDrugForm;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.TextBox txtProductionFactory;
        private System.Windows.Forms.Label lblDrugForm;
        private System.Windows.Forms.Label lblBarCode;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtName;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtLicenseTitle;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtStandards;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblLicenseTitle;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtBarCode;
        private System.Windows.Forms.Label lblStandards;
        private System.Windows.Forms.Label lblProductionFactory;
        private System.Windows.Forms.TextBox txtMdcChsUnit;
        private System.Windows.Forms.TextBox txtProductionArea;
        private System.Windows.Forms.Label lblID;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtMdcChsName;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtMdcChsStandards;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblProductionArea;
        private System.Windows.Forms.GroupBox gpbMdc;
        private System.Windows.Forms.TextBox txtMdcSupplyFactory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMdcInPrice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtMdcChsSupplyFactory;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMdcChsInPrice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMsgChs;
    }
}
