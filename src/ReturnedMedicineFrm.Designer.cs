namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    partial class ReturnedMedicineFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnedMedicineFrm));
            this.lblConsumptionID = new System.Windows.Forms.Label();
            this.dgvReturn = new System.Windows.Forms.DataGridView();
            this.lblSum = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblFraction = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtReason = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.txtConsumptionID = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUserID = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.lblID = new System.Windows.Forms.Label();
            this.nebDiscount = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtCardState = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.lblCardState = new System.Windows.Forms.Label();
            this.nebCash = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebFraction = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.txtIdentity = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.dtpBirthday = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.rdbMan = new System.Windows.Forms.RadioButton();
            this.rdbWoman = new System.Windows.Forms.RadioButton();
            this.txtName = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nebFractioned = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebCurFraction = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebAllCash = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebCurPay = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.lblAllFraction = new System.Windows.Forms.Label();
            this.lblAllCash = new System.Windows.Forms.Label();
            this.lblCurFraction = new System.Windows.Forms.Label();
            this.lblCurPay = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.nebSum = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebAllFraction = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.nebCost = new CalmeVik.GBMMS.Ctrl.EditNumBox();
            this.pnlMember = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturn)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlMember.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConsumptionID
            // 
            this.lblConsumptionID.AutoSize = true;
            this.lblConsumptionID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsumptionID.ForeColor = System.Drawing.Color.Navy;
            this.lblConsumptionID.Location = new System.Drawing.Point(15, 12);
            this.lblConsumptionID.Name = "lblConsumptionID";
            this.lblConsumptionID.Size = new System.Drawing.Size(235, 12);
            this.lblConsumptionID.TabIndex = 1;
            this.lblConsumptionID.Text = "输入消费单号，然后按回车（Enter）：";
            // 
            // dgvReturn
            // 
            this.dgvReturn.AllowUserToAddRows = false;
            this.dgvReturn.AllowUserToDeleteRows = false;
            this.dgvReturn.BackgroundColor = System.Drawing.Color.White;
            this.dgvReturn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvReturn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReturn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dgvReturn.Location = new System.Drawing.Point(0, 0);
            this.dgvReturn.MultiSelect = false;
            this.dgvReturn.Name = "dgvReturn";
            this.dgvReturn.RowTemplate.Height = 23;
            this.dgvReturn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvReturn.Size = new System.Drawing.Size(479, 227);
            this.dgvReturn.TabIndex = 2;
            this.dgvReturn.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReturn_CellValidated);
            this.dgvReturn.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvReturn_CellValidating);
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(11, 20);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(53, 12);
            this.lblSum.TabIndex = 5;
            this.lblSum.Text = "退款金额";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(201, 20);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(29, 12);
            this.lblCost.TabIndex = 7;
            this.lblCost.Text = "成本";
            this.lblCost.Visible = false;
            // 
            // lblFraction
            // 
            this.lblFraction.AutoSize = true;
            this.lblFraction.Location = new System.Drawing.Point(352, 20);
            this.lblFraction.Name = "lblFraction";
            this.lblFraction.Size = new System.Drawing.Size(29, 12);
            this.lblFraction.TabIndex = 9;
            this.lblFraction.Text = "积分";
            this.lblFraction.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 133);
            this.panel1.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.lblReason);
            this.panel3.Controls.Add(this.txtReason);
            this.panel3.Controls.Add(this.txtConsumptionID);
            this.panel3.Controls.Add(this.lblConsumptionID);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(735, 85);
            this.panel3.TabIndex = 15;
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(286, 12);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(53, 12);
            this.lblReason.TabIndex = 5;
            this.lblReason.Text = "退货原因";
            // 
            // txtReason
            // 
            this.txtReason.FoucDownContrl = null;
            this.txtReason.FoucEnterContrl = null;
            this.txtReason.FoucLeftContrl = null;
            this.txtReason.FoucRightContrl = null;
            this.txtReason.FoucUpContrl = null;
            this.txtReason.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtReason.Location = new System.Drawing.Point(345, 12);
            this.txtReason.Multiline = true;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(312, 54);
            this.txtReason.TabIndex = 4;
            // 
            // txtConsumptionID
            // 
            this.txtConsumptionID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConsumptionID.FoucDownContrl = null;
            this.txtConsumptionID.FoucEnterContrl = null;
            this.txtConsumptionID.FoucLeftContrl = null;
            this.txtConsumptionID.FoucRightContrl = null;
            this.txtConsumptionID.FoucUpContrl = null;
            this.txtConsumptionID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtConsumptionID.Location = new System.Drawing.Point(89, 27);
            this.txtConsumptionID.Name = "txtConsumptionID";
            this.txtConsumptionID.Size = new System.Drawing.Size(151, 21);
            this.txtConsumptionID.TabIndex = 3;
            this.txtConsumptionID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsumptionID_KeyDown);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Image = global::CalmeVik.GBMMS.Windows.BaseCommon.Properties.Resources.back;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.Location = new System.Drawing.Point(113, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 39);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturn.Image = global::CalmeVik.GBMMS.Windows.BaseCommon.Properties.Resources.returnMdc;
            this.btnReturn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReturn.Location = new System.Drawing.Point(14, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(75, 39);
            this.btnReturn.TabIndex = 13;
            this.btnReturn.Text = "退药";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUserID);
            this.groupBox1.Controls.Add(this.lblID);
            this.groupBox1.Controls.Add(this.nebDiscount);
            this.groupBox1.Controls.Add(this.lblDiscount);
            this.groupBox1.Controls.Add(this.txtCardState);
            this.groupBox1.Controls.Add(this.lblCardState);
            this.groupBox1.Controls.Add(this.nebCash);
            this.groupBox1.Controls.Add(this.nebFraction);
            this.groupBox1.Controls.Add(this.txtIdentity);
            this.groupBox1.Controls.Add(this.dtpBirthday);
            this.groupBox1.Controls.Add(this.rdbMan);
            this.groupBox1.Controls.Add(this.rdbWoman);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(14, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 284);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员信息";
            // 
            // txtUserID
            // 
            this.txtUserID.FoucDownContrl = null;
            this.txtUserID.FoucEnterContrl = null;
            this.txtUserID.FoucLeftContrl = null;
            this.txtUserID.FoucRightContrl = null;
            this.txtUserID.FoucUpContrl = null;
            this.txtUserID.Location = new System.Drawing.Point(82, 22);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ReadOnly = true;
            this.txtUserID.Size = new System.Drawing.Size(100, 21);
            this.txtUserID.TabIndex = 37;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(26, 26);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(41, 12);
            this.lblID.TabIndex = 36;
            this.lblID.Text = MEMBERCARD;
            // 
            // nebDiscount
            // 
            this.nebDiscount.FoucDownContrl = null;
            this.nebDiscount.FoucEnterContrl = null;
            this.nebDiscount.FoucLeftContrl = null;
            this.nebDiscount.FoucRightContrl = null;
            this.nebDiscount.FoucUpContrl = null;
            this.nebDiscount.Location = new System.Drawing.Point(85, 191);
            this.nebDiscount.Name = "nebDiscount";
            this.nebDiscount.ReadOnly = true;
            this.nebDiscount.Size = new System.Drawing.Size(117, 21);
            this.nebDiscount.TabIndex = 35;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(26, 194);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(29, 12);
            this.lblDiscount.TabIndex = 34;
            this.lblDiscount.Text = "折扣";
            // 
            // txtCardState
            // 
            this.txtCardState.FoucDownContrl = null;
            this.txtCardState.FoucEnterContrl = null;
            this.txtCardState.FoucLeftContrl = null;
            this.txtCardState.FoucRightContrl = null;
            this.txtCardState.FoucUpContrl = null;
            this.txtCardState.Location = new System.Drawing.Point(83, 49);
            this.txtCardState.Name = "txtCardState";
            this.txtCardState.ReadOnly = true;
            this.txtCardState.Size = new System.Drawing.Size(100, 21);
            this.txtCardState.TabIndex = 33;
            // 
            // lblCardState
            // 
            this.lblCardState.AutoSize = true;
            this.lblCardState.Location = new System.Drawing.Point(26, 52);
            this.lblCardState.Name = "lblCardState";
            this.lblCardState.Size = new System.Drawing.Size(29, 12);
            this.lblCardState.TabIndex = 32;
            this.lblCardState.Text = "状态";
            // 
            // nebCash
            // 
            this.nebCash.DecimalLength = 2;
            this.nebCash.FoucDownContrl = null;
            this.nebCash.FoucEnterContrl = null;
            this.nebCash.FoucLeftContrl = null;
            this.nebCash.FoucRightContrl = null;
            this.nebCash.FoucUpContrl = null;
            this.nebCash.Location = new System.Drawing.Point(85, 245);
            this.nebCash.Name = "nebCash";
            this.nebCash.ReadOnly = true;
            this.nebCash.Size = new System.Drawing.Size(117, 21);
            this.nebCash.TabIndex = 31;
            this.nebCash.Text = "0.00";
            // 
            // nebFraction
            // 
            this.nebFraction.DecimalLength = 2;
            this.nebFraction.FoucDownContrl = null;
            this.nebFraction.FoucEnterContrl = null;
            this.nebFraction.FoucLeftContrl = null;
            this.nebFraction.FoucRightContrl = null;
            this.nebFraction.FoucUpContrl = null;
            this.nebFraction.Location = new System.Drawing.Point(85, 218);
            this.nebFraction.Name = "nebFraction";
            this.nebFraction.ReadOnly = true;
            this.nebFraction.Size = new System.Drawing.Size(117, 21);
            this.nebFraction.TabIndex = 30;
            this.nebFraction.Text = "0.00";
            // 
            // txtIdentity
            // 
            this.txtIdentity.FoucDownContrl = null;
            this.txtIdentity.FoucEnterContrl = null;
            this.txtIdentity.FoucLeftContrl = null;
            this.txtIdentity.FoucRightContrl = null;
            this.txtIdentity.FoucUpContrl = null;
            this.txtIdentity.Location = new System.Drawing.Point(85, 164);
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.ReadOnly = true;
            this.txtIdentity.Size = new System.Drawing.Size(117, 21);
            this.txtIdentity.TabIndex = 29;
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.Enabled = false;
            this.dtpBirthday.FoucDownContrl = null;
            this.dtpBirthday.FoucEnterContrl = null;
            this.dtpBirthday.FoucLeftContrl = null;
            this.dtpBirthday.FoucRightContrl = null;
            this.dtpBirthday.FoucUpContrl = null;
            this.dtpBirthday.Location = new System.Drawing.Point(83, 135);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(117, 32);
            this.dtpBirthday.TabIndex = 28;
            this.dtpBirthday.Value = "    -  -";
            // 
            // rdbMan
            // 
            this.rdbMan.AutoSize = true;
            this.rdbMan.Location = new System.Drawing.Point(134, 103);
            this.rdbMan.Name = "rdbMan";
            this.rdbMan.Size = new System.Drawing.Size(35, 16);
            this.rdbMan.TabIndex = 27;
            this.rdbMan.TabStop = true;
            this.rdbMan.Text = "男";
            this.rdbMan.UseVisualStyleBackColor = true;
            // 
            // rdbWoman
            // 
            this.rdbWoman.AutoSize = true;
            this.rdbWoman.Location = new System.Drawing.Point(82, 103);
            this.rdbWoman.Name = "rdbWoman";
            this.rdbWoman.Size = new System.Drawing.Size(35, 16);
            this.rdbWoman.TabIndex = 26;
            this.rdbWoman.TabStop = true;
            this.rdbWoman.Text = "女";
            this.rdbWoman.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.FoucDownContrl = null;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = null;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = null;
            this.txtName.Location = new System.Drawing.Point(82, 73);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "姓名";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 245);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "卡内余额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "性别";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 221);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "积分";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "出生日期";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "身份证号";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nebFractioned);
            this.groupBox2.Controls.Add(this.nebCurFraction);
            this.groupBox2.Controls.Add(this.nebAllCash);
            this.groupBox2.Controls.Add(this.nebCurPay);
            this.groupBox2.Controls.Add(this.lblAllFraction);
            this.groupBox2.Controls.Add(this.lblAllCash);
            this.groupBox2.Controls.Add(this.lblCurFraction);
            this.groupBox2.Controls.Add(this.lblCurPay);
            this.groupBox2.Location = new System.Drawing.Point(14, 301);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 83);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "本次退药";
            // 
            // nebFractioned
            // 
            this.nebFractioned.DecimalLength = 2;
            this.nebFractioned.FoucDownContrl = null;
            this.nebFractioned.FoucEnterContrl = null;
            this.nebFractioned.FoucLeftContrl = null;
            this.nebFractioned.FoucRightContrl = null;
            this.nebFractioned.FoucUpContrl = null;
            this.nebFractioned.Location = new System.Drawing.Point(170, 23);
            this.nebFractioned.Name = "nebFractioned";
            this.nebFractioned.ReadOnly = true;
            this.nebFractioned.Size = new System.Drawing.Size(57, 21);
            this.nebFractioned.TabIndex = 7;
            this.nebFractioned.Text = "0.00";
            // 
            // nebCurFraction
            // 
            this.nebCurFraction.DecimalLength = 2;
            this.nebCurFraction.FoucDownContrl = null;
            this.nebCurFraction.FoucEnterContrl = null;
            this.nebCurFraction.FoucLeftContrl = null;
            this.nebCurFraction.FoucRightContrl = null;
            this.nebCurFraction.FoucUpContrl = null;
            this.nebCurFraction.Location = new System.Drawing.Point(56, 23);
            this.nebCurFraction.Name = "nebCurFraction";
            this.nebCurFraction.ReadOnly = true;
            this.nebCurFraction.Size = new System.Drawing.Size(60, 21);
            this.nebCurFraction.TabIndex = 6;
            this.nebCurFraction.Text = "0.00";
            // 
            // nebAllCash
            // 
            this.nebAllCash.DecimalLength = 2;
            this.nebAllCash.FoucDownContrl = null;
            this.nebAllCash.FoucEnterContrl = null;
            this.nebAllCash.FoucLeftContrl = null;
            this.nebAllCash.FoucRightContrl = null;
            this.nebAllCash.FoucUpContrl = null;
            this.nebAllCash.Location = new System.Drawing.Point(170, 51);
            this.nebAllCash.Name = "nebAllCash";
            this.nebAllCash.ReadOnly = true;
            this.nebAllCash.Size = new System.Drawing.Size(57, 21);
            this.nebAllCash.TabIndex = 5;
            this.nebAllCash.Text = "0.00";
            // 
            // nebCurPay
            // 
            this.nebCurPay.DecimalLength = 2;
            this.nebCurPay.FoucDownContrl = null;
            this.nebCurPay.FoucEnterContrl = null;
            this.nebCurPay.FoucLeftContrl = null;
            this.nebCurPay.FoucRightContrl = null;
            this.nebCurPay.FoucUpContrl = null;
            this.nebCurPay.Location = new System.Drawing.Point(55, 51);
            this.nebCurPay.Name = "nebCurPay";
            this.nebCurPay.ReadOnly = true;
            this.nebCurPay.Size = new System.Drawing.Size(62, 21);
            this.nebCurPay.TabIndex = 4;
            this.nebCurPay.Text = "0.00";
            // 
            // lblAllFraction
            // 
            this.lblAllFraction.AutoSize = true;
            this.lblAllFraction.Location = new System.Drawing.Point(127, 26);
            this.lblAllFraction.Name = "lblAllFraction";
            this.lblAllFraction.Size = new System.Drawing.Size(41, 12);
            this.lblAllFraction.TabIndex = 3;
            this.lblAllFraction.Text = "总积分";
            // 
            // lblAllCash
            // 
            this.lblAllCash.AutoSize = true;
            this.lblAllCash.Location = new System.Drawing.Point(127, 54);
            this.lblAllCash.Name = "lblAllCash";
            this.lblAllCash.Size = new System.Drawing.Size(29, 12);
            this.lblAllCash.TabIndex = 2;
            this.lblAllCash.Text = "余额";
            // 
            // lblCurFraction
            // 
            this.lblCurFraction.AutoSize = true;
            this.lblCurFraction.Location = new System.Drawing.Point(26, 26);
            this.lblCurFraction.Name = "lblCurFraction";
            this.lblCurFraction.Size = new System.Drawing.Size(29, 12);
            this.lblCurFraction.TabIndex = 1;
            this.lblCurFraction.Text = "积分";
            // 
            // lblCurPay
            // 
            this.lblCurPay.AutoSize = true;
            this.lblCurPay.Location = new System.Drawing.Point(26, 54);
            this.lblCurPay.Name = "lblCurPay";
            this.lblCurPay.Size = new System.Drawing.Size(29, 12);
            this.lblCurPay.TabIndex = 0;
            this.lblCurPay.Text = "金额";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Controls.Add(this.panel4);
            this.pnlMain.Controls.Add(this.pnlMember);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(735, 413);
            this.pnlMain.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvReturn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(479, 227);
            this.panel2.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.nebSum);
            this.panel4.Controls.Add(this.lblSum);
            this.panel4.Controls.Add(this.nebAllFraction);
            this.panel4.Controls.Add(this.nebCost);
            this.panel4.Controls.Add(this.lblFraction);
            this.panel4.Controls.Add(this.lblCost);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 360);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(479, 53);
            this.panel4.TabIndex = 16;
            // 
            // nebSum
            // 
            this.nebSum.DecimalLength = 2;
            this.nebSum.FoucDownContrl = null;
            this.nebSum.FoucEnterContrl = null;
            this.nebSum.FoucLeftContrl = null;
            this.nebSum.FoucRightContrl = null;
            this.nebSum.FoucUpContrl = null;
            this.nebSum.Location = new System.Drawing.Point(70, 11);
            this.nebSum.Name = "nebSum";
            this.nebSum.ReadOnly = true;
            this.nebSum.Size = new System.Drawing.Size(93, 21);
            this.nebSum.TabIndex = 10;
            this.nebSum.Text = "0.00";
            // 
            // nebAllFraction
            // 
            this.nebAllFraction.FoucDownContrl = null;
            this.nebAllFraction.FoucEnterContrl = null;
            this.nebAllFraction.FoucLeftContrl = null;
            this.nebAllFraction.FoucRightContrl = null;
            this.nebAllFraction.FoucUpContrl = null;
            this.nebAllFraction.Location = new System.Drawing.Point(385, 11);
            this.nebAllFraction.Name = "nebAllFraction";
            this.nebAllFraction.ReadOnly = true;
            this.nebAllFraction.Size = new System.Drawing.Size(86, 21);
            this.nebAllFraction.TabIndex = 12;
            this.nebAllFraction.Visible = false;
            // 
            // nebCost
            // 
            this.nebCost.DecimalLength = 2;
            this.nebCost.FoucDownContrl = null;
            this.nebCost.FoucEnterContrl = null;
            this.nebCost.FoucLeftContrl = null;
            this.nebCost.FoucRightContrl = null;
            this.nebCost.FoucUpContrl = null;
            this.nebCost.Location = new System.Drawing.Point(236, 11);
            this.nebCost.Name = "nebCost";
            this.nebCost.ReadOnly = true;
            this.nebCost.Size = new System.Drawing.Size(92, 21);
            this.nebCost.TabIndex = 11;
            this.nebCost.Text = "0.00";
            this.nebCost.Visible = false;
            // 
            // pnlMember
            // 
            this.pnlMember.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMember.Controls.Add(this.groupBox2);
            this.pnlMember.Controls.Add(this.groupBox1);
            this.pnlMember.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMember.Location = new System.Drawing.Point(479, 133);
            this.pnlMember.Name = "pnlMember";
            this.pnlMember.Size = new System.Drawing.Size(256, 280);
            this.pnlMember.TabIndex = 15;
            this.pnlMember.Visible = false;
            // 
            // ReturnedMedicineFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 413);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReturnedMedicineFrm";
            this.Text = "退药";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturn)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlMember.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblConsumptionID;
        private System.Windows.Forms.DataGridView dgvReturn;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtConsumptionID;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblFraction;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebSum;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCost;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebAllFraction;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtUserID;
        private System.Windows.Forms.Label lblID;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebDiscount;
        private System.Windows.Forms.Label lblDiscount;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtCardState;
        private System.Windows.Forms.Label lblCardState;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCash;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebFraction;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtIdentity;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpBirthday;
        private System.Windows.Forms.RadioButton rdbMan;
        private System.Windows.Forms.RadioButton rdbWoman;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebFractioned;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCurFraction;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebAllCash;
        private CalmeVik.GBMMS.Ctrl.EditNumBox nebCurPay;
        private System.Windows.Forms.Label lblAllFraction;
        private System.Windows.Forms.Label lblAllCash;
        private System.Windows.Forms.Label lblCurFraction;
        private System.Windows.Forms.Label lblCurPay;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlMember;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel3;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtReason;
        private System.Windows.Forms.Label lblReason;
    }
}
