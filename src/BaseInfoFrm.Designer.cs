namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    partial class BaseInfoFrm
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
            this.dgvBaseInfo = new System.Windows.Forms.DataGridView();
            this.CodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpbAdd = new System.Windows.Forms.GroupBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new CalmeVik.GBMMS.Ctrl.TextBoxComm();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBaseInfo)).BeginInit();
            this.gpbAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBaseInfo
            // 
            this.dgvBaseInfo.AllowUserToAddRows = false;
            this.dgvBaseInfo.AllowUserToDeleteRows = false;
            this.dgvBaseInfo.AutoGenerateColumns = false;
            this.dgvBaseInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvBaseInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBaseInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodeColumn,
            this.NameColumn});
            this.dgvBaseInfo.Location = new System.Drawing.Point(12, 12);
            this.dgvBaseInfo.MultiSelect = false;
            this.dgvBaseInfo.Name = "dgvBaseInfo";
            this.dgvBaseInfo.ReadOnly = true;
            this.dgvBaseInfo.RowHeadersWidth = 25;
            this.dgvBaseInfo.RowTemplate.Height = 23;
            this.dgvBaseInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBaseInfo.Size = new System.Drawing.Size(336, 230);
            this.dgvBaseInfo.TabIndex = 0;
            // 
            // CodeColumn
            // 
            this.CodeColumn.DataPropertyName = "Code";
            this.CodeColumn.HeaderText = "代码";
            this.CodeColumn.Name = "Code";
            this.CodeColumn.ReadOnly = true;
            this.CodeColumn.Width = 100;
            // 
            // NameColumn
            // 
            this.NameColumn.DataPropertyName = "Name";
            this.NameColumn.HeaderText = "名称";
            this.NameColumn.Name = "Name";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Width = 180;
            // 
            // gpbAdd
            // 
            this.gpbAdd.Controls.Add(this.lblCode);
            this.gpbAdd.Controls.Add(this.txtCode);
            this.gpbAdd.Controls.Add(this.lblName);
            this.gpbAdd.Controls.Add(this.txtName);
            this.gpbAdd.Controls.Add(this.btnAdd);
            this.gpbAdd.Location = new System.Drawing.Point(12, 250);
            this.gpbAdd.Name = "gpbAdd";
            this.gpbAdd.Size = new System.Drawing.Size(336, 80);
            this.gpbAdd.TabIndex = 1;
            this.gpbAdd.TabStop = false;
            this.gpbAdd.Text = "新增";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(10, 24);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(41, 12);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "代码：";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.SystemColors.Info;
            this.txtCode.FoucEnterContrl = this.txtName;
            this.txtCode.Location = new System.Drawing.Point(57, 20);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(90, 21);
            this.txtCode.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(160, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Info;
            this.txtName.FoucEnterContrl = this.btnAdd;
            this.txtName.Location = new System.Drawing.Point(207, 20);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(118, 21);
            this.txtName.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(250, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(273, 338);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BaseInfoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 373);
            this.Controls.Add(this.dgvBaseInfo);
            this.Controls.Add(this.gpbAdd);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseInfoFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "基础信息维护";
            ((System.ComponentModel.ISupportInitialize)(this.dgvBaseInfo)).EndInit();
            this.gpbAdd.ResumeLayout(false);
            this.gpbAdd.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvBaseInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.GroupBox gpbAdd;
        private System.Windows.Forms.Label lblCode;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtCode;
        private System.Windows.Forms.Label lblName;
        private CalmeVik.GBMMS.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
    }
}
