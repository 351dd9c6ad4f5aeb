/*
 * Exercises the herbal split form, which turns part of a batch counted in one unit into a new
 * item, whose id ends in an asterisk and which is counted in a smaller unit. The constructor seeds
 * two herbs, C001 with filled codes and C002 with most codes blank, each with one batch; only C001
 * has a stock-in history row. Split opens the form on C001, sets unit, rate and count, presses the
 * split button and keeps the message texts in the texts field for the test to check. Guard tests
 * confirm that refused or declined splits leave both batches untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;
using Xunit;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    public class ScrapsMdcChsFrmTest
    {
        public ScrapsMdcChsFrmTest()
        {
            // The reset removes split items and history rows left by other tests.
            TestDb.Reset();
            TestDb.Exec(@"insert into base_info values (false, '单位', '01', 'kg'), (false, '单位', '02', 'g'),
                (false, '分类', '01', '根茎类'), (false, '产地', '01', '甘肃');
              insert into supply_factory values ('S1', '岷县药材');
              insert into mdc_chs_room (id, name, chs_code, standards, type_code, unit_code, production_area_code, is_fraction, fraction_base)
                values ('C001', '当归', 'DG', '统货', '01', '01', '01', true, 1.5), ('C002', '党参', 'DS', '', '', '', '', false, 0);
              insert into mdc_chs_batch values ('C001', '2026-12-01 10:00:00', 10, 10, 50, 80, 'S1', '000001'),
                ('C002', '2026-12-02 09:00:00', 5, 5, 30, 40, 'S1', '000001');
              insert into in_chs_storage_history (in_storage_id, chs_mdc_id, in_date, in_storage_date)
                values ('RK001', 'C001', '2026-12-01', '2026-12-01 10:00:00');");
        }

        private static DataGridView Grid(Form form)
        {
            return Ui.Get<DataGridView>(form, "dgvScrapsMdcChs");
        }

        [Fact]
        public void FindByIdListsBatchesAndMissEmptiesGrid()
        {
            Form form = Ui.Open("张三", "0", "scraps-chs");
            Ui.Get<TextBox>(form, "txtBarCode").Text = "C001";
            // Enter on the id box runs the lookup; C001's single batch shows the stock-in id from
            // its history row.
            Ui.Key(form, "txtBarCode_KeyDown", Keys.Enter);
            Assert.Equal(1, Grid(form).Rows.Count);
            Assert.Equal("RK001", Grid(form).Rows[0].Cells["InStorageID"].Value);

            Ui.Get<TextBox>(form, "txtBarCode").Text = "X999";
            // An unknown id shows one warning and empties the grid instead of keeping C001's row.
            List<string> texts = Ui.Answer(() => Ui.Key(form, "txtBarCode_KeyDown", Keys.Enter), DialogResult.OK);
            Assert.Equal(new[] { "未找到该ID的中药！" }, texts);
            Assert.Equal(0, Grid(form).Rows.Count);
        }

        /// <summary>
        /// D is a prefix of both DG and DS and DG of only one, while an empty code lists nothing.
        /// </summary>
        [Theory]
        [InlineData("D", 2)]
        [InlineData("DG", 1)]
        [InlineData("", 0)]
        public void FindByChsCodeListsBatchesWhoseCodeStartsWithIt(string code, int rows)
        {
            Form form = Ui.Open("张三", "0", "scraps-chs");
            Ui.Get<TextBox>(form, "txtChsCode").Text = code;
            Ui.Key(form, "txtChsCode_KeyDown", Keys.Enter);
            Assert.Equal(rows, Grid(form).Rows.Count);
        }

        [Fact]
        public void OpenedWithIdShowsBatchAndSelectionFillsDetails()
        {
            // The fourth startup argument is a herb id, which is loaded as soon as the form opens.
            Form form = Ui.Open("张三", "0", "scraps-chs", "C001");
            Assert.Equal(1, Grid(form).Rows.Count);
            Assert.Equal("C001", Ui.Get<TextBox>(form, "txtID").Text);
            Assert.Equal("当归", Ui.Get<TextBox>(form, "txtName").Text);
            Assert.Equal("10", Ui.Get<EditNumBox>(form, "nebCount").Text);
            Assert.Equal("kg", Ui.Get<ComboBox>(form, "cboUnit").Text);
            // Production area code 01 resolves to its name 甘肃 in the box named
            // cboProductionFactory.
            Assert.Equal("甘肃", Ui.Get<ComboBox>(form, "cboProductionFactory").Text);
            Assert.True(Ui.Get<CheckBox>(form, "cboIsFraction").Checked);
        }

        [Fact]
        public void RateGivesUnitPricesAndEnablesSplit()
        {
            Form form = Ui.Open("张三", "0", "scraps-chs", "C001");
            // Setting the rate alone fills both per-unit prices, shown to four places, and enables
            // the split button.
            Ui.Get<NumericUpDown>(form, "nudScrapsCount").Value = 1000;
            Assert.Equal("0.0500", Ui.Get<EditNumBox>(form, "enbScrapsInPrice").Text);
            Assert.Equal("0.0800", Ui.Get<EditNumBox>(form, "nebScrapsOutPrice").Text);
            Assert.True(Ui.Get<Button>(form, "btnScrapsMdc").Enabled);
        }

        /// <summary>
        /// Message texts from the latest Split, read by the tests after it returns.
        /// </summary>
        private List<string> texts;

        /// <summary>
        /// 打开 C001，选单位 g，按 1000 g/kg 拆 count kg，依次回答消息框
        /// </summary>
        private Form Split(int count, int rate, params DialogResult[] answers)
        {
            Form form = Ui.Open("张三", "0", "scraps-chs", "C001");
            ComboBox unit = Ui.Get<ComboBox>(form, "cboScrapsUnit");
            unit.SelectedIndex = 1;
            Ui.Get<NumericUpDown>(form, "nudScrapsCount").Value = rate;
            Ui.Get<EditNumBox>(form, "enbScrapsInCount").Text = count.ToString();
            // Each answer closes one message box in order, and texts records every box shown.
            texts = Ui.Answer(() => Ui.Call(form, "btnScrapsMdc_Click", null, EventArgs.Empty), answers);
            return form;
        }

        [Fact]
        public void SplitTwiceMovesStockToSplitHerb()
        {
            // A confirmed split disposes the form.
            Assert.True(Split(2, 1000, DialogResult.OK).IsDisposed);
            // 关闭时不再有别的消息框
            Assert.Equal(new[] { "是否确定将［当归］\n 2［kg］拆成2 X 1000［g］出售？" }, texts);
            // C001 keeps 10 − 2 = 8 kg, and C001* gets 2 × 1000 = 2000 g in a batch with the same
            // stock-in time.
            Assert.Equal(8, TestDb.Scalar("select count from mdc_chs_batch where id = 'C001'"));
            // The split item copies name, code and type from C001 but takes unit code 02.
            Assert.Equal("当归|DG|02|01|true", TestDb.Scalar(
                "select name || '|' || chs_code || '|' || unit_code || '|' || type_code || '|' || is_fraction from mdc_chs_room where id = 'C001*'"));
            Assert.Equal(2000, TestDb.Scalar("select count from mdc_chs_batch where id = 'C001*' and in_storage_date = '2026-12-01 10:00:00'"));
            // The split item's price under code 000001 is the per-gram out price of 0.08.
            Assert.Equal(0.08f, TestDb.Scalar("select price_value from mdc_chs_price where chs_mdc_id = 'C001*' and price_code = '000001'"));
            // The history row reuses C001's stock-in id RK001 and records today's date and the
            // worker.
            Assert.Equal("RK001|2000|张三", TestDb.Scalar(
                "select in_storage_id || '|' || count || '|' || worker from in_chs_storage_history where chs_mdc_id = 'C001*' and in_date = current_date"));

            // A second split on the same day asks whether to continue, and Yes splits 3 kg more:
            // 10 − 2 − 3 = 5 left and 2000 + 3000 = 5000 g.
            Assert.True(Split(3, 1000, DialogResult.OK, DialogResult.Yes).IsDisposed);
            Assert.Equal(2, texts.Count);
            Assert.Equal("今天的［当归］拆零中药已经存在！是否继续拆零？", texts[1]);
            Assert.Equal(5, TestDb.Scalar("select count from mdc_chs_batch where id = 'C001'"));
            Assert.Equal(5000, TestDb.Scalar("select count from mdc_chs_batch where id = 'C001*'"));
            // History gains a row per split, while the item and its price are not duplicated.
            Assert.Equal(2L, TestDb.Scalar("select count(*) from in_chs_storage_history where chs_mdc_id = 'C001*'"));
            Assert.Equal(1L, TestDb.Scalar("select count(*) from mdc_chs_room where id = 'C001*'"));
            Assert.Equal(1L, TestDb.Scalar("select count(*) from mdc_chs_price where chs_mdc_id = 'C001*'"));
        }

        [Fact]
        public void UnitPickedForAnotherRowIsNotSaved()
        {
            Form form = Ui.Open("张三", "0", "scraps-chs");
            Ui.Get<TextBox>(form, "txtChsCode").Text = "D";
            Ui.Key(form, "txtChsCode_KeyDown", Keys.Enter);
            // The unit is picked while the first row is selected, and then the selection moves to
            // C002.
            Ui.Get<ComboBox>(form, "cboScrapsUnit").SelectedIndex = 1;
            Grid(form).Rows[1].Selected = true;
            Ui.Get<NumericUpDown>(form, "nudScrapsCount").Value = 1000;
            Ui.Get<EditNumBox>(form, "enbScrapsInCount").Text = "1";
            Ui.Answer(() => Ui.Call(form, "btnScrapsMdc_Click", null, EventArgs.Empty), DialogResult.OK);
            // C002*'s unit stays empty like C002's own, so the unit picked for the other row is
            // not carried over.
            Assert.Equal("", TestDb.Scalar("select unit_code from mdc_chs_room where id = 'C002*'"));
        }

        [Theory]
        [InlineData(11, 1000, "［当归］库存量不足，不能拆零出售！")]
        [InlineData(2, 0, "未录入单位换算！")]
        public void StockAndRateGuardsWriteNothing(int count, int rate, string warning)
        {
            // C001 holds 10 kg, so 11 is refused, and a rate of 0 is refused too; in both cases
            // the form stays open.
            Assert.False(Split(count, rate, DialogResult.OK).IsDisposed);
            Assert.Equal(new[] { warning }, texts);
            Assert.Equal(10, TestDb.Scalar("select count from mdc_chs_batch where id = 'C001'"));
            Assert.Equal(0L, TestDb.Scalar("select count(*) from mdc_chs_batch where id = 'C001*'"));
        }

        [Fact]
        public void NoToTodaysSplitWritesNothing()
        {
            // A history row for C001* dated today, seeded directly, makes the form ask whether to
            // split again.
            TestDb.Exec("insert into in_chs_storage_history (chs_mdc_id, in_date, in_storage_date) values ('C001*', current_date, '2026-12-01 10:00:00')");
            // Answering No after confirming leaves stock and items as seeded.
            Assert.False(Split(2, 1000, DialogResult.OK, DialogResult.No).IsDisposed);
            Assert.Equal(10, TestDb.Scalar("select count from mdc_chs_batch where id = 'C001'"));
            Assert.Equal(0L, TestDb.Scalar("select count(*) from mdc_chs_room where id = 'C001*'"));
        }

        [Fact]
        public void UnitButtonAddsHerbalUnitThatListOffersAfter()
        {
            Form form = Ui.Open("张三", "0", "scraps-chs");
            // WhenOpen runs the delegate on the BaseInfoFrm that btnUnit_Click opens, adding unit
            // 钱 and then closing it.
            Ui.WhenOpen(open => open is BaseInfoFrm, delegate (Form open)
            {
                Ui.Get<TextBox>(open, "txtCode").Text = "03";
                Ui.Get<TextBox>(open, "txtName").Text = "钱";
                Ui.Call(open, "btnAdd_Click", null, EventArgs.Empty);
                open.Close();
            }, () => Ui.Call(form, "btnUnit_Click", null, EventArgs.Empty));
            // A unit added from this form is saved with is_mdc false, and the unit list reloads to
            // offer it.
            Assert.Equal(false, TestDb.Scalar("select is_mdc from base_info where kind = '单位' and name = '钱'"));
            Assert.NotEqual(-1, Ui.Get<ComboBox>(form, "cboScrapsUnit").FindStringExact("钱"));
        }
    }
}
