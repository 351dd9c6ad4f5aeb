/*
 * Drives the returned-medicine form through its startup arguments against a test database seeded
 * in the constructor: it looks up a receipt, types return counts into the grid and presses the
 * return button. LookUp opens the form and must run first, since Grid, Text, Type and Return all
 * read the form it stores. Return answers each message box in turn and yields the texts shown, so
 * the tests check both the prompts and the rows written afterwards. Member receipt X002 and cash
 * receipt X001 hold the same lines, so their tests differ only in the card and member consumption
 * updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    public class ReturnedMedicineFrmTest : IDisposable
    {
        /// <summary>
        /// Holds the form opened by the latest LookUp; Dispose closes only this one.
        /// </summary>
        private Form form;

        public ReturnedMedicineFrmTest()
        {
            // Every test starts from a reset database, so counts written by one test never leak
            // into the next.
            TestDb.Reset();
            // 现金单 X001 与会员单 X002 各卖出 A1 三盒（售价20打九折，每10元一积分）、B1 两盒（不积分）
            TestDb.Exec("insert into pay_way values ('01', '现金'), ('02', '会员卡');"
                + " insert into base_info values (true, '单位', '01', '盒');"
                + " insert into mdc_room (bar_code, name, unit_code, is_fraction, fraction_base)"
                + " values ('A1', '阿莫西林', '01', true, 10), ('B1', '板蓝根', '01', false, 0);"
                + " insert into mdc_batch (bar_code, in_storage_date, count)"
                + " values ('A1', '2026-01-01', 5), ('A1', '2026-02-01', 7), ('B1', '2026-01-01', 3);"
                + " insert into consumption (id, cost, real_pay, amount, retail_worker)"
                + " values ('X001', 26, 64, 2, '李四'), ('X002', 26, 64, 2, '李四');"
                + " insert into consumption_pay values ('X001', '01', 64), ('X002', '02', 64);"
                + " insert into retail (consumption_id, bar_code, count, in_price, out_price, discount)"
                + " values ('X001', 'A1', 3, 8, 20, 90), ('X001', 'B1', 2, 1, 5, 100),"
                + " ('X002', 'A1', 3, 8, 20, 90), ('X002', 'B1', 2, 1, 5, 100);"
                + " insert into member_card values ('M001', '正常', '王五', '男', '1990-05-06', 'ID9', 500, 100, 95);"
                + " insert into member_consumption values ('X002', 'ID9', 64, 5.4);");
        }

        public void Dispose()
        {
            // Closing through Esc, Exit or a completed return may already have disposed the form,
            // so disposing again is skipped.
            if (form != null && !form.IsDisposed)
            {
                form.Dispose();
            }
        }

        private DataGridView Grid
        {
            get { return Ui.Get<DataGridView>(form, "dgvReturn"); }
        }

        private string Text(string box)
        {
            return Ui.Get<Control>(form, box).Text;
        }

        private static double Num(string sql)
        {
            // Scalar results come back as integer, numeric or real depending on the column, so
            // converting to double lets every assertion compare one type.
            return Convert.ToDouble(TestDb.Scalar(sql));
        }

        /// <summary>
        /// 按启动方式打开（屏幕外显示，表格才有行），输入消费单号并回车
        /// </summary>
        private void LookUp(string consumptionID)
        {
            // The worker name given here reappears as the worker of the returned_medicine rows.
            form = Ui.Open("张三", "0", "returned");
            // A manual start position with an off-screen location keeps the shown window out of
            // view.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(-3000, -3000);
            form.Show();
            Ui.Get<TextBox>(form, "txtConsumptionID").Text = consumptionID;
            // Invoking the KeyDown handler with Return is what runs the lookup of the typed
            // receipt number.
            Ui.Key(form, "txtConsumptionID_KeyDown", Keys.Return);
        }

        /// <summary>
        /// 在绿色列录入欲退数量并结束编辑（表格引发设计器挂接的校验事件），返回行的错误文字
        /// </summary>
        private string Type(int row, string count)
        {
            // Making the ReturnCount cell current puts the editor on that row and column, and
            // BeginEdit(true) selects the existing text so the assignment replaces it.
            Grid.CurrentCell = Grid.Rows[row].Cells["ReturnCount"];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = count;
            // EndEdit commits the value and raises the validation, which leaves ErrorText empty
            // when the count is accepted.
            Grid.EndEdit();
            return Grid.Rows[row].ErrorText;
        }

        private System.Collections.Generic.List<string> Return(params DialogResult[] answers)
        {
            // Each answer closes one message box in order, and the returned list holds the text of
            // each box shown, so its length tells how far the handler got.
            return Ui.Answer(() => Ui.Call(form, "btnReturn_Click", null, EventArgs.Empty), answers);
        }

        [Fact]
        public void LookUpMemberReceiptShowsLinesAndCard()
        {
            LookUp("X002");
            // X002 has two retail lines, A1 and B1, so the grid shows two rows.
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal("阿莫西林", Grid.Rows[0].Cells["Name"].Value);
            Assert.Equal("会员卡", Grid.Rows[0].Cells["PayWay"].Value);
            Assert.True(Ui.Get<Panel>(form, "pnlMember").Visible);
            // For a member receipt the Fraction column is shown, because points are deducted on
            // return.
            Assert.True(Grid.Columns["Fraction"].Visible);
            // Card balances are shown to two decimals, while the discount 95 appears as stored.
            Assert.Equal("正常|M001|王五|1990-05-06|ID9|500.00|100.00|95",
                string.Join("|", Text("txtCardState"), Text("txtUserID"), Text("txtName"),
                    Ui.Get<CalmeVik.CSharp.Ctrl.DateEdit>(form, "dtpBirthday").Value, Text("txtIdentity"),
                    Text("nebFraction"), Text("nebCash"), Text("nebDiscount")));
            // The seeded sex 男 checks the man radio button.
            Assert.True(Ui.Get<RadioButton>(form, "rdbMan").Checked);
        }

        [Theory]
        [InlineData("挂失", "1990-05-06", "该卡已经 挂失！")]
        [InlineData("正常", "1753-01-01", null)]
        public void CardStateWarnsAndNoBirthdayStaysBlank(string state, string birthday, string warning)
        {
            // Only one card is seeded, so the update needs no where clause; @p0 and @p1 take state
            // and birthday.
            TestDb.Exec("update member_card set card_state = @p0, birthday = @p1::date", state, birthday);
            // LookUp runs inside Ui.Answer so the lost-card warning box is answered and captured
            // instead of blocking.
            System.Collections.Generic.List<string> texts = Ui.Answer(() => LookUp("X002"));
            Assert.Equal(warning == null ? new string[0] : new[] { warning }, texts);
            // A birthday of 1753-01-01 is expected to show as the empty date mask rather than as a
            // date.
            Assert.Equal(birthday == "1753-01-01" ? "    -  -" : birthday,
                Ui.Get<CalmeVik.CSharp.Ctrl.DateEdit>(form, "dtpBirthday").Value);
        }

        [Fact]
        public void TypingCountsRecomputesRowsAndMemberTotals()
        {
            LookUp("X002");
            // Typing 2 of the 3 sold A1 and 1 of the 2 sold B1 both pass validation.
            Assert.Equal("", Type(0, "2"));
            Assert.Equal("", Type(1, "1"));
            // 2 × 20 × 90% = 36（3.6 积分）+ 1 × 5 = 5
            Assert.Equal(36f, Grid.Rows[0].Cells["Sum"].Value);
            // Cost uses the in price: 2 × 8 = 16 for A1, plus 1 × 1 = 1 for B1, which gives the
            // 17.00 total.
            Assert.Equal(16f, Grid.Rows[0].Cells["Cost"].Value);
            Assert.Equal(3.6f, (float)Grid.Rows[0].Cells["Fraction"].Value, 4);
            // B1 earns no points, so it adds nothing to the fraction total.
            Assert.Equal(0f, Grid.Rows[1].Cells["Fraction"].Value);
            // Traced totals: sum 36 + 5 = 41, points 3.6, card points left 500 − 3.6 = 496.40, and
            // card cash 100 + 41 = 141.
            Assert.Equal("41.00|17.00|3.60|496.40|141.00", string.Join("|", Text("nebSum"), Text("nebCost"),
                Text("nebCurFraction"), Text("nebFractioned"), Text("nebAllCash")));
        }

        [Theory]
        [InlineData("4", "可退数量只能大于出售数量！")]
        [InlineData("-1", "可退数量必须大于0！")]
        [InlineData("3", "")]
        [InlineData("0", "")]
        public void CountAboveSoldOrBelowZeroIsRefused(string count, string error)
        {
            LookUp("X001");
            // X001 sold 3 of A1, so 4 exceeds it and −1 is negative, while 3 and 0 are accepted.
            Assert.Equal(error, Type(0, count));
            // A refused count clears the cell; an accepted one stays as typed.
            Assert.Equal(error == "" ? count : "", Convert.ToString(Grid.Rows[0].Cells["ReturnCount"].Value));
        }

        [Fact]
        public void MemberReturnWritesStockSaleReceiptAndCard()
        {
            LookUp("X002");
            Ui.Get<TextBox>(form, "txtReason").Text = "过敏";
            // Returning 2 of 3 A1 and all 2 B1 gives cash back of 36 + 2 × 5 = 46 and 3.6 points,
            // as the second message states.
            Type(0, "2");
            Type(1, "2");
            Assert.Equal(new[] { "是否确定退药？", "药品已经入库！\n返回会员卡内现金：46.00元 \n扣除积分：3.60" },
                Return(DialogResult.OK, DialogResult.OK));
            // A completed return closes the form.
            Assert.True(form.IsDisposed || !form.Visible);
            // Returned A1 goes into the later 2026-02-01 batch, 7 + 2 = 9, and the earlier batch
            // stays at 5; B1 goes from 3 to 5.
            Assert.Equal(9, Num("select count from mdc_batch where bar_code = 'A1' and in_storage_date = '2026-02-01'"));
            Assert.Equal(5, Num("select count from mdc_batch where bar_code = 'A1' and in_storage_date = '2026-01-01'"));
            Assert.Equal(5, Num("select count from mdc_batch where bar_code = 'B1'"));
            // The A1 retail row keeps 3 − 2 = 1, and the fully returned B1 row is removed.
            Assert.Equal(1, Num("select count from retail where consumption_id = 'X002' and bar_code = 'A1'"));
            Assert.Equal(0, Num("select count from retail where consumption_id = 'X002' and bar_code = 'B1'"));
            // Receipt totals drop to real pay 64 − 46 = 18, cost 26 − 16 − 2 = 8 and one remaining
            // line, and the single payment row is cut to 18 as well.
            Assert.Equal("18|8|1|18", TestDb.Scalar("select real_pay || '|' || cost || '|' || amount || '|'"
                + " || (select pay from consumption_pay where consumption_id = 'X002') from consumption where id = 'X002'"));
            // Card cash rises to 100 + 46 = 146 and points fall to 500 − 3.6 = 496.4, while the
            // member consumption record drops to 18 and 5.4 − 3.6 = 1.8.
            Assert.Equal(146, Num("select cash from member_card"), 2);
            Assert.Equal(496.4, Num("select fraction from member_card"), 2);
            Assert.Equal(18, Num("select consumption from member_consumption"), 2);
            Assert.Equal(1.8, Num("select fraction from member_consumption"), 2);
            // There is one returned_medicine row per line, each carrying the typed reason and the
            // worker passed at startup.
            Assert.Equal("A1 2 36 3.6 过敏 张三|B1 2 10 0 过敏 张三", TestDb.Scalar("select string_agg(concat_ws(' ',"
                + " bar_code, count, sum, fraction, reason, worker), '|' order by bar_code) from returned_medicine"));
        }

        [Fact]
        public void CashReturnLeavesCardsAlone()
        {
            LookUp("X001");
            // All three A1 are returned: 3 × 20 × 90% = 54.
            Type(0, "3");
            Assert.Equal(new[] { "是否确定退药？", "药品已经入库！\n需退现金：54.00元" },
                Return(DialogResult.OK, DialogResult.OK));
            // Real pay falls to 64 − 54 = 10 and cost to 26 − 24 = 2, and B1 keeps the receipt at
            // one line.
            Assert.Equal("10|2|1|10", TestDb.Scalar("select real_pay || '|' || cost || '|' || amount || '|'"
                + " || (select pay from consumption_pay where consumption_id = 'X001') from consumption where id = 'X001'"));
            // A cash receipt leaves the card and the member consumption rows at their seeded
            // values.
            Assert.Equal("100|500|64", TestDb.Scalar("select cash || '|' || m.fraction || '|' || consumption"
                + " from member_card m, member_consumption"));
        }

        [Fact]
        public void MemberSaleWithoutIdentityAfterAnotherMemberLeavesThatCardAlone()
        {
            // X003 is a member sale whose member consumption row has an empty identity, so it
            // matches no card.
            TestDb.Exec("insert into consumption (id, real_pay) values ('X003', 18); insert into consumption_pay values ('X003', '02', 18);"
                + " insert into retail (consumption_id, bar_code, count, out_price, discount) values ('X003', 'A1', 1, 20, 90);"
                + " insert into member_consumption values ('X003', '', 18, 1.8);");
            LookUp("X002");
            // Looking up a second receipt in the same open form must clear the card shown for
            // X002.
            Ui.Get<TextBox>(form, "txtConsumptionID").Text = "X003";
            Ui.Key(form, "txtConsumptionID_KeyDown", Keys.Return);
            Assert.Equal("||0.00", string.Join("|", Text("txtUserID"), Text("txtName"), Text("nebCash")));
            Type(0, "1");
            Assert.Equal(2, Return(DialogResult.OK, DialogResult.OK).Count);
            // The return from X003 leaves the cash and points of M001 unchanged, even though that
            // card was on screen before.
            Assert.Equal("100|500", TestDb.Scalar("select cash || '|' || fraction from member_card"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReturnWithoutCountOrCancelledWritesNothing(bool typed)
        {
            LookUp("X002");
            if (typed)
            {
                Type(0, "1");
            }
            // Without a typed count the form refuses before asking; with one, cancelling the
            // confirmation stops the return.
            Assert.Equal(typed ? "是否确定退药？" : "未录入［欲退数量］！",
                Assert.Single(Return(DialogResult.Cancel)));
            // Either way the form stays open and the receipt keeps its real pay of 64.
            Assert.False(form.IsDisposed);
            Assert.Equal(0L, TestDb.Scalar("select count(*) from returned_medicine"));
            Assert.Equal(64, Num("select real_pay from consumption where id = 'X002'"));
        }

        [Fact]
        public void EscAndExitButtonClose()
        {
            LookUp("X001");
            Message msg = new Message();
            // For Escape, ProcessCmdKey returns true, meaning the key was handled, and the form
            // closes.
            Assert.Equal(true, Ui.Call(form, "ProcessCmdKey", msg, Keys.Escape));
            Assert.True(form.IsDisposed || !form.Visible);
            // The second LookUp replaces the field, so the Exit button is tested on a fresh form.
            LookUp("X001");
            Ui.Call(form, "btnExit_Click", null, EventArgs.Empty);
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }
}
