/*
 * Runs a medicine-return screen: pressing Enter in the consumption-number box loads that sale's
 * lines into dgvReturn, checks whether it was a member sale and, if so, loads the member card. The
 * user enters a quantity per line in the only editable column; validation checks it against the
 * sold count and ReCompute refreshes the refund, cost and, for members, point and balance totals.
 * The return button then writes each returned line, the overall consumption, the payment and, for
 * members, the card and member-consumption records through returnedMedicineFCD, and closes the
 * form. IsMember is the shared state that decides which totals are computed and which records are
 * written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;

namespace CalmeVik.GBMMS.Windows.BaseCommon
{
    public partial class ReturnedMedicineFrm : Form
    {
        /// <summary>
        /// Shown as the member-card label text by the designer code.
        /// </summary>
        private const string MEMBERCARD = "会员卡";
        /// <summary>
        /// Birthday value read from the member row that ShowMember treats as no birthday and leaves
        /// the date box blank for.
        /// </summary>
        private const string DEFALT_DATE = "1753-01-01";
        //是否会员
        private bool IsMember = false;
        //销售方式默认为现金
        private string PayWay = "现金";
        /// <summary>
        /// One instance serves every data call on this form: lookups, per-row computation and all
        /// the writes in ReturnMedicine.
        /// </summary>
        ReturnedMedicineFCD returnedMedicineFCD = new ReturnedMedicineFCD();
        /// <summary>
        /// The order matters: InitializeComponent creates dgvReturn, InitSellMdc then adds the
        /// columns, and only after that can GridSellMdcColumnOrder look them up by name without
        /// getting null back.
        /// </summary>
        public ReturnedMedicineFrm()
        {
            InitializeComponent();
            //初始化datagridview
            InitSellMdc();
            GridSellMdcColumnOrder();
        }

        /// <summary>
        /// Defines nineteen unbound-order columns whose Name values are the keys every other method
        /// uses in Cells[...] and Columns[...], and whose DataPropertyName values tie them to the
        /// fields of the table later bound by GetReturnMedicine.
        /// </summary>
        private void InitSellMdc()
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = "名称";
            column.DataPropertyName = "Name";
            column.Name = "Name";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column);

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "出售数量";
            column2.DataPropertyName = "Count";
            column2.Name = "Count";
            column2.ReadOnly = true;
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column2);

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.HeaderText = "进价";
            column3.DataPropertyName = "InPrice";
            column3.Name = "InPrice";
            column3.ReadOnly = true;
            column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column3);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column4 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column4.HeaderText = "售价";
            column4.DataPropertyName = "OutPrice";
            column4.Name = "OutPrice";
            column4.ReadOnly = true;
            column4.DecimalLength = 2;
            column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column4);

            DataGridViewTextBoxColumn column5 = new DataGridViewTextBoxColumn();
            column5.HeaderText = "单位";
            column5.DataPropertyName = "Unit";
            column5.Name = "Unit";
            column5.ReadOnly = true;
            column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column5);

            DataGridViewTextBoxColumn column20 = new DataGridViewTextBoxColumn();
            column20.HeaderText = "单位代码";
            column20.DataPropertyName = "UnitCode";
            column20.Name = "UnitCode";
            column20.ReadOnly = true;
            column20.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column20);

            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            column6.HeaderText = "条形码";
            column6.DataPropertyName = "BarCode";
            column6.Name = "BarCode";
            column6.ReadOnly = true;
            column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column6);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column7 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column7.HeaderText = "打折";
            column7.DataPropertyName = "Discount";
            column7.Name = "Discount";
            column7.DecimalLength = 0;
            column7.ReadOnly = true;
            column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column7);

            DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
            column8.HeaderText = "出售时间";
            column8.DataPropertyName = "RetailDate";
            column8.Name = "RetailDate";
            column8.ReadOnly = true;
            column8.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column8);

            DataGridViewTextBoxColumn column9 = new DataGridViewTextBoxColumn();
            column9.HeaderText = "消费号";
            column9.DataPropertyName = "ConsumptionID";
            column9.Name = "ConsumptionID";
            column9.ReadOnly = true;
            column9.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column9);

            DataGridViewTextBoxColumn column10 = new DataGridViewTextBoxColumn();
            column10.HeaderText = "结算方式";
            column10.DataPropertyName = "PayWay";
            column10.Name = "PayWay";
            column10.ReadOnly = true;
            column10.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column10);

            DataGridViewTextBoxColumn column11 = new DataGridViewTextBoxColumn();
            column11.HeaderText = "结算方式代码";
            column11.DataPropertyName = "PayWayCode";
            column11.Name = "PayWayCode";
            column11.ReadOnly = true;
            column11.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column11);

            DataGridViewTextBoxColumn column12 = new DataGridViewTextBoxColumn();
            column12.HeaderText = "销售员";
            column12.DataPropertyName = "RetailWorker";
            column12.Name = "RetailWorker";
            column12.ReadOnly = true;
            column12.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column12);

            // ReturnCount is the one column not marked ReadOnly, so it is the only cell the user
            // can edit; the light green back colour marks it as the input column.
            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column13 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column13.HeaderText = "欲退数量";
            column13.DataPropertyName = "ReturnCount";
            column13.Name = "ReturnCount";
            column13.DecimalLength = 0;
            column13.SortMode = DataGridViewColumnSortMode.NotSortable;
            column13.DefaultCellStyle.BackColor = Color.LightGreen;
            dgvReturn.Columns.Add(column13);

            DataGridViewTextBoxColumn column14 = new DataGridViewTextBoxColumn();
            column14.HeaderText = "是否积分";
            column14.DataPropertyName = "IsFraction";
            column14.Name = "IsFraction";
            column14.ReadOnly = true;
            column14.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column14);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column15 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column15.HeaderText = "积分基数";
            column15.DataPropertyName = "FractionBase";
            column15.Name = "FractionBase";
            column15.DecimalLength = 0;
            column15.SortMode = DataGridViewColumnSortMode.NotSortable;
            column15.ReadOnly = true;
            dgvReturn.Columns.Add(column15);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column16 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column16.HeaderText = "金额";
            column16.DataPropertyName = "Sum";
            column16.Name = "Sum";
            column16.DecimalLength = 2;
            column16.ReadOnly = true;
            column16.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column16);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column17 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column17.HeaderText = "成本";
            column17.DataPropertyName = "Cost";
            column17.Name = "Cost";
            column17.DecimalLength = 2;
            column17.ReadOnly = true;
            column17.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column17);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn column18 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            column18.HeaderText = "积分";
            column18.DataPropertyName = "Fraction";
            column18.Name = "Fraction";
            column18.DecimalLength = 0;
            column18.ReadOnly = true;
            column18.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column18);
        }

        //设置字段显示次序、宽度和可见性
        private void GridSellMdcColumnOrder()
        {
            // Only these twelve columns get a DisplayIndex; ConsumptionID and BarCode are placed
            // first, although ConsumptionID is hidden further down.
            dgvReturn.Columns["ConsumptionID"].DisplayIndex = 0;
            dgvReturn.Columns["BarCode"].DisplayIndex = 1;
            dgvReturn.Columns["Name"].DisplayIndex = 2;
            dgvReturn.Columns["InPrice"].DisplayIndex = 3;
            dgvReturn.Columns["RetailDate"].DisplayIndex = 4;
            dgvReturn.Columns["RetailWorker"].DisplayIndex = 5;
            dgvReturn.Columns["PayWay"].DisplayIndex = 6;
            dgvReturn.Columns["Discount"].DisplayIndex = 7;
            dgvReturn.Columns["OutPrice"].DisplayIndex = 8;
            dgvReturn.Columns["Unit"].DisplayIndex = 9;
            dgvReturn.Columns["Count"].DisplayIndex = 10;
            dgvReturn.Columns["ReturnCount"].DisplayIndex = 11;

            dgvReturn.Columns["InPrice"].Width = 60;
            dgvReturn.Columns["RetailDate"].Width = 70;
            dgvReturn.Columns["RetailWorker"].Width = 70;
            dgvReturn.Columns["PayWay"].Width = 60;
            dgvReturn.Columns["Discount"].Width = 35;
            dgvReturn.Columns["OutPrice"].Width = 60;
            dgvReturn.Columns["Unit"].Width = 40;

            dgvReturn.Columns["Count"].Width = 60;
            // Hidden columns still hold their values, so ReturnMedicine and the FCD calls can read
            // PayWayCode, Sum, Cost, Fraction and the rest from each row.
            dgvReturn.Columns["PayWayCode"].Visible = false;
            dgvReturn.Columns["InPrice"].Visible = false;
            dgvReturn.Columns["RetailWorker"].Visible = false;
            dgvReturn.Columns["IsFraction"].Visible = false;
            dgvReturn.Columns["FractionBase"].Visible = false;
            dgvReturn.Columns["Sum"].Visible = false;
            dgvReturn.Columns["Cost"].Visible = false;
            dgvReturn.Columns["Fraction"].Visible = false;
            dgvReturn.Columns["ConsumptionID"].Visible = false;
            dgvReturn.Columns["UnitCode"].Visible = false;
            dgvReturn.Columns["BarCode"].Width = 100;
        }

        /// <summary>
        /// Refreshes every total from the grid: each row is recomputed first, then CommonFCD sums
        /// the grid into the boxes, so the row step must come before the totals.
        /// </summary>
        private void ReCompute()
        {
            foreach (DataGridViewRow row in dgvReturn.Rows)
            {
                returnedMedicineFCD.ComputeRow(row);
                // After the loop PayWay holds the payment method of the last row visited.
                PayWay = row.Cells["PayWay"].Value.ToString();
            }
            // The same refund total fills both the bottom sum box and the member panel's
            // current-pay box.
            nebCurPay.Text = nebSum.Text = CommonFCD.GetSum(dgvReturn).ToString();
            nebCost.Text = CommonFCD.GetCost(dgvReturn).ToString();
            if (IsMember)
            {
                // Member totals, traced: card points 120 and this return's points 30 give
                // nebFractioned 90; card cash 50 plus a refund of 20.5 gives nebAllCash 70.5.
                // float.Parse throws if nebFraction or nebCash is empty, which is why GetMember
                // sets both to "0" before calling this.
                nebCurFraction.Text = nebAllFraction.Text
                    = CommonFCD.GetFraction(dgvReturn).ToString();
                nebFractioned.Text = Convert.ToString(float.Parse(nebFraction.Text)
                    - float.Parse(nebCurFraction.Text));
                nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text)
                    + float.Parse(nebCurPay.Text));
                // The point columns are shown only for member sales and hidden again for
                // non-member ones, so a later lookup does not keep them visible.
                dgvReturn.Columns["Fraction"].Visible = true;
                dgvReturn.Columns["FractionBase"].Visible = true;
            }
            else
            {
                dgvReturn.Columns["Fraction"].Visible = false;
                dgvReturn.Columns["FractionBase"].Visible = false;
            }
        }

        /// <summary>
        /// Reloads the member panel for a member sale; on the card path ShowMember does the
        /// recompute, on the no-card path this method does it after zeroing the balances.
        /// </summary>
        private void GetMember(string consumptionID)
        {
            MemberConsumption mbrConsumption = returnedMedicineFCD.GetMemberConsumption(consumptionID);
            // A member sale with no identity card loads no member: the member boxes are cleared and
            // the balances start at 0, so no earlier member's card is written.
            if (mbrConsumption.IdentityCard != "" && mbrConsumption.IdentityCard != null)
            {
                ShowMember(returnedMedicineFCD.GetMemberCardByIdentity(mbrConsumption.IdentityCard));
            }
            else
            {
                ClearMember();
                nebFraction.Text = nebCash.Text = "0";
                ReCompute();
            }
        }

        /// <summary>
        /// Requires tblMember to have at least one row; with none, Rows[0] throws and the message
        /// is shown by the key handler's catch. Any Sex value other than "女" selects the male
        /// button.
        /// </summary>
        private void ShowMember(DataTable tblMember)
        {
            ClearMember();
            DataRow row = tblMember.Rows[0];
            txtCardState.Text = row["CardState"].ToString();
            txtUserID.Text = row["ID"].ToString();
            txtName.Text = row["Name"].ToString();
            if (row["Sex"].ToString() == "女")
            {
                rdbWoman.Checked = true;
            }
            else
            {
                rdbMan.Checked = true;
            }
            // A birthday such as "1980-05-03 00:00:00" is re-formatted to "1980-05-03"; the
            // default date or an empty value skips this, so the box keeps the empty value set by
            // ClearMember.
            if (!row["Birthday"].ToString().Equals(DEFALT_DATE) & !row["Birthday"].ToString().Equals(""))
            {
                dtpBirthday.Value = DateTime.Parse(row["Birthday"].ToString()).ToString("yyyy-MM-dd");
            }
            txtIdentity.Text = row["IdentityCard"].ToString();
            nebFraction.Text = row["Fraction"].ToString();
            nebCash.Text = row["Cash"].ToString();
            nebDiscount.Text = row["Discount"].ToString();
            // When the card state is not "正常", the message is shown and ReCompute is skipped, so
            // the boxes ClearMember emptied, such as nebCurPay and nebAllCash, stay blank.
            if (txtCardState.Text != "正常")
            {
                MessageBox.Show(string.Format("该卡已经 {0}！", txtCardState.Text), "提示");
                return;
            }
            ReCompute();
        }

        /// <summary>
        /// Empties every member field and member total so values from a previously loaded sale
        /// cannot carry over; callers must set nebFraction and nebCash again before ReCompute
        /// parses them.
        /// </summary>
        private void ClearMember()
        {
            txtUserID.Text = "";
            txtCardState.Text = "";
            txtName.Text = "";
            rdbWoman.Checked = false;
            rdbMan.Checked = false;
            dtpBirthday.Value = "";
            txtIdentity.Text = "";
            nebFraction.Text = "";
            nebCash.Text = "";
            nebCurPay.Text = "";
            nebAllCash.Text = "";
            nebCurFraction.Text = "";
            nebAllFraction.Text = "";
            nebDiscount.Text = "";
        }

        /// <summary>
        /// Writes the return only after the user confirms with OK. Rows whose ReturnCount is null,
        /// empty or 0 are skipped entirely.
        /// </summary>
        private void ReturnMedicine()
        {
            if (MessageBox.Show("是否确定退药？", "提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            Int16 iRuturnMedecineCount = 0;
            string strConsumptionID = "";
            foreach (DataGridViewRow row in dgvReturn.Rows)
            {
                string strBarCode = row.Cells["BarCode"].Value.ToString();
                // The consumption ID used for the summary records after the loop is the one from
                // the last row visited; if the grid had no rows it stays empty.
                strConsumptionID = row.Cells["ConsumptionID"].Value.ToString();
                int iCount = int.Parse(row.Cells["Count"].Value.ToString());
                int iReturnCount = 0;
                if (row.Cells["ReturnCount"].Value != null
                    && row.Cells["ReturnCount"].Value.ToString() != "")
                {
                    iReturnCount = Convert.ToInt32(row.Cells["ReturnCount"].Value.ToString());
                }

                // For each returned line the steps run in this order: save the return record, put
                // the quantity back into stock, then update the sale line with what remains.
                // Example: sold 5, returning 2 leaves 3 on the sale line; returning all 5 leaves 0
                // and also counts the line as fully returned.
                if (iReturnCount != 0)
                {
                    //保存退药记录
                    returnedMedicineFCD.SaveReturnedMedicine(row, txtReason.Text);
                    
                    //退药入库
                    returnedMedicineFCD.ReturnMdcRoom(strBarCode, iReturnCount);

                    //更新消费记录
                    returnedMedicineFCD.UpdateRetail(strBarCode, strConsumptionID, iCount - iReturnCount);

                    //判断该用户是否该药全部退换
                    if (iCount == iReturnCount)
                    {
                        iRuturnMedecineCount++;
                    }
                }
            }


            //更新自总消费记录
            Consumption consumption = new Consumption();
            // Cost and RealPay come from the total boxes ReCompute filled, so they reflect the
            // quantities last validated in the grid.
            consumption.ID = strConsumptionID;
            consumption.Cost = float.Parse(nebCost.Text);
            consumption.RealPay = float.Parse(nebSum.Text);
            consumption.PayDate = DateTime.Now;
            //退药清单条数
            consumption.Amount = iRuturnMedecineCount;
            returnedMedicineFCD.ReturnConsumption(consumption);
            //退药入当前结算方式
            returnedMedicineFCD.ReturnPay(consumption.ID, consumption.RealPay);
            //如果是会员退药
            if (IsMember)
            {
                float cash = float.Parse(nebFractioned.Text);
                float fraction = float.Parse(nebAllCash.Text);
                string iWorkerID = txtUserID.Text;
                string identityCard = txtIdentity.Text;

                returnedMedicineFCD.UpdateMemberCard(iWorkerID, identityCard, fraction, cash);
                //更新会员消费表
                float curFraction = float.Parse(nebCurFraction.Text);
                float curPay = float.Parse(nebCurPay.Text);
                returnedMedicineFCD.ReturnMemberConsumption(strConsumptionID, curFraction, curPay);
                MessageBox.Show(
                        string.Format("药品已经入库！\n返回会员卡内现金：{0}元 \n扣除积分：{1}", nebSum.Text, nebCurFraction.Text),
                        "退药成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else //如果不是会员
            {
                MessageBox.Show(
                    string.Format("药品已经入库！\n需退现金：{0}元", nebSum.Text), "退药成功",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The form closes only after every write above has run; an exception from any step is
            // caught in btnReturn_Click, the form stays open, and nothing in this method undoes
            // the calls already made.
            this.Close();
        }

        /// <summary>
        /// Only Enter triggers a lookup; every other key passes through. Any exception from the
        /// lookups or computation is caught here and shown as a message.
        /// </summary>
        private void txtConsumptionID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    //消费方式默认现金
                    PayWay = "现金";
                    // Binding a new source replaces the previous sale's rows; the column order and
                    // visibility are applied again right after binding.
                    dgvReturn.DataSource = returnedMedicineFCD.GetReturnMedicine(txtConsumptionID.Text);
                    //调整列的显示次序
                    GridSellMdcColumnOrder();


                    //通过消费单号判断是否为会员消费
                    MemberConsumption memberConsumpyion = returnedMedicineFCD.GetMemberConsumption(txtConsumptionID.Text);
                    // A sale counts as a member sale when the member-consumption record's
                    // Consumption value is above 0; IsMember must be set before ReCompute reads
                    // it.
                    if (memberConsumpyion.Consumption > 0)
                    {
                        IsMember = true;
                    }
                    else
                    {
                        IsMember = false;
                    }
                    //重新计算
                    ReCompute();
                    //如果是会员消费，加载会员，显示积分
                    if (IsMember)
                    {
                        GetMember(txtConsumptionID.Text);
                        pnlMember.Visible = true;
                        lblFraction.Visible = true;
                        nebAllFraction.Visible = true;
                    }
                    else
                    {
                        pnlMember.Visible = false;
                        lblFraction.Visible = false;
                        nebAllFraction.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks only edits in the ReturnCount column; an empty entry is accepted without a check.
        /// With 3 sold, 4 is rejected, -1 is rejected, and 0 to 3 pass.
        /// </summary>
        private void dgvReturn_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (dgvReturn.Columns[e.ColumnIndex].Name == "ReturnCount")
                {
                    // Convert.ToInt32 throws on text that is not a whole number; the catch shows
                    // the message and the edit is not cancelled.
                    int iCount = Convert.ToInt32(dgvReturn.Rows[e.RowIndex].Cells["Count"].Value.ToString());
                    if (e.FormattedValue.ToString() != "")
                    {
                        int iReturnCount = Convert.ToInt32(e.FormattedValue);
                        if (iReturnCount > iCount)
                        {
                            dgvReturn.Rows[e.RowIndex].ErrorText = "可退数量只能大于出售数量！";
                            // Setting Cancel keeps focus in the cell, so the user must correct the
                            // value before leaving it; the row's ErrorText shows the reason.
                            e.Cancel = true;
                        }
                        else if (iReturnCount < 0)
                        {
                            dgvReturn.Rows[e.RowIndex].ErrorText = "可退数量必须大于0！";
                            e.Cancel = true;
                        }
                        else
                        {
                            dgvReturn.Rows[e.RowIndex].ErrorText = "";
                            // A valid quantity recomputes only its own row here; the form-wide
                            // totals follow in CellValidated.
                            returnedMedicineFCD.ComputeRow(dgvReturn.Rows[e.RowIndex]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs after every cell that passes validation, in any column, so the totals always follow
        /// the current grid values.
        /// </summary>
        private void dgvReturn_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            ReCompute();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // The comparison is against the literal text "0.00", which is what the designer
                // puts in the sum box before any sale is loaded.
                if (nebSum.Text != "0.00")
                {
                    ReturnMedicine();
                }
                else
                {
                    MessageBox.Show("未录入［欲退数量］！",
                         "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //令ESC键为退出键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys keyCode = keyData;
            if (keyCode == Keys.Escape)
            {
                this.Close();
                return true;//表示是否对此消息进行处理
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
