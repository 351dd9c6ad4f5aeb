/*
 * Exercises the medicine split form, which turns one box from a batch into a new item, whose bar
 * code ends in an asterisk and which is sold by a smaller unit. The constructor seeds one medicine
 * with two batches, B1 with stock 5 and B2 with none, and a stock-in history row for B1. Open
 * shows the form off screen so the batch grid fills, and Ready picks unit 粒 at a given count per
 * box after a batch is selected. Tests check derived prices, the writes of one and two splits, the
 * guards that write nothing, and the permission that hides prices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;
using CalmeVik.GBMMS.Model;
using Xunit;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    public class ScrapsMdcFrmTest
    {
        private const string BAR = "6901234567890";

        public ScrapsMdcFrmTest()
        {
            // Every test starts from the same seeded rows.
            TestDb.Reset();
            TestDb.Exec("insert into base_info values (true,'单位','01','盒'),(true,'单位','03','粒'),(false,'单位','09','克'),"
                + "(true,'分类','01','抗生素'),(true,'剂型','01','胶囊剂'),(true,'生产厂商','01','华北制药');"
                + "insert into supply_factory values ('S01','国药控股');"
                + "insert into mdc_room (bar_code,name,chs_code,type_code,unit_code,drug_form_code,production_factory_code,is_fraction,fraction_base)"
                + " values (@p0,'阿莫西林胶囊','amxljn','01','01','01','01',true,1.5);"
                + "insert into mdc_batch values (@p0,'2026-12-01 09:30:00','B1',5,10,12,18,'2026-11-01','2028-10-31','S01','01'),"
                + " (@p0,'2026-12-05 14:00:00','B2',0,3,12.5,18,'2026-11-20','2028-11-19','S01','01');"
                + "insert into in_storage_history (in_storage_id,bar_code,in_date,in_storage_date) values ('RK1',@p0,'2026-12-01','2026-12-01 09:30:00')",
                BAR);
        }

        /// <summary>
        /// 按启动方式打开，隐藏显示在屏幕外，使表格生成行
        /// </summary>
        private static Form Open(params string[] barCode)
        {
            // With no bar code the form opens empty; with one, it opens on that medicine's
            // batches.
            Form form = Ui.Open(barCode.Length == 0 ? new[] { "张三", "0", "scraps" } : new[] { "张三", "0", "scraps", barCode[0] });
            // A manual off-screen position hides the shown window.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(-5000, -5000);
            form.Show();
            return form;
        }

        private static DataGridView Grid(Form form)
        {
            return Ui.Get<DataGridView>(form, "dgvScrapsMdcBatch");
        }

        [Fact]
        public void FindsBatchesByBarCodeAndChsCode()
        {
            // When opened with the bar code, both batches are listed.
            Assert.Equal(2, Grid(Open(BAR)).Rows.Count);
            Form form = Open();
            Ui.Get<TextBox>(form, "txtBarCodeFind").Text = BAR;
            // Enter in the find box lists both batches, the first with stock-in id RK1 from
            // history.
            Ui.Key(form, "txtBarCode_KeyDown", Keys.Enter);
            Assert.Equal(2, Grid(form).Rows.Count);
            Assert.Equal("RK1", Grid(form).Rows[0].Cells["InStorageID"].Value);
            Ui.Get<TextBox>(form, "txtBarCodeFind").Text = "000";
            // An unknown code warns once and empties the grid.
            Assert.Equal(new[] { "未找到该条形码药品！" }, Ui.Answer(() => Ui.Key(form, "txtBarCode_KeyDown", Keys.Enter)));
            Assert.Empty(Grid(form).Rows);
            Ui.Get<TextBox>(form, "txtChsCode").Text = "amx";
            // amx is a prefix of the code amxljn; an empty code lists nothing.
            Ui.Key(form, "txtChsCode_KeyDown", Keys.Enter);
            Assert.Equal(2, Grid(form).Rows.Count);
            Ui.Get<TextBox>(form, "txtChsCode").Text = "";
            Ui.Key(form, "txtChsCode_KeyDown", Keys.Enter);
            Assert.Empty(Grid(form).Rows);
        }

        [Fact]
        public void SelectingBatchFillsDetailsAndEarlierSplit()
        {
            // A split of this batch on an earlier day, 24 of unit 03, is what the form restores as
            // count and unit.
            TestDb.Exec("insert into in_storage_history (bar_code,count,unit_code,in_date,in_storage_date) values (@p0,24,'03','2026-12-02','2026-12-01 09:30:00')", BAR + "*");
            Form form = Open(BAR);
            Assert.Equal("阿莫西林胶囊", Ui.Get<TextBox>(form, "txtName").Text);
            Assert.Equal("抗生素", Ui.Get<ComboBox>(form, "cboMdcType").Text);
            // nebCount shows the selected batch's stock, 5 for B1.
            Assert.Equal("5", Ui.Get<TextBox>(form, "nebCount").Text);
            Assert.Equal("24", Ui.Get<NumericUpDown>(form, "nudScrapsCount").Text);
            Assert.Equal("粒", Ui.Get<ComboBox>(form, "cboScrapsUnit").Text);
            Ready(form);
            // Selecting the empty B2 row after Ready raises no message and loads its batch number.
            Assert.Empty(Ui.Answer(() => Grid(form).Rows[1].Selected = true));
            Assert.Equal("B2", Ui.Get<TextBox>(form, "txtBatchNumber").Text);
        }
        /// <summary>
        /// 选中批次后选拆零单位"粒"、每盒 24 粒
        /// </summary>
        private static Form Ready(Form form, int count = 24)
        {
            ComboBox unit = Ui.Get<ComboBox>(form, "cboScrapsUnit");
            // Selecting by name rather than index keeps this independent of the list order.
            unit.SelectedIndex = unit.FindStringExact("粒");
            Ui.Get<NumericUpDown>(form, "nudScrapsCount").Value = count;
            return form;
        }

        private static object Db(string sql)
        {
            // Every Db query gets BAR as @p0, so the bar code followed by an asterisk addresses
            // the split item.
            return TestDb.Scalar(sql, BAR);
        }

        [Fact]
        public void SplitValuesGiveUnitPricesAndEnableSplit()
        {
            Form form = Ready(Open(BAR));
            // At 24 per box, B1's box prices 12 and 18 become 12 / 24 = 0.50 and 18 / 24 = 0.75
            // per 粒.
            Assert.Equal("0.50", Ui.Get<TextBox>(form, "nebScrapsPrice").Text);
            Assert.Equal("0.75", Ui.Get<TextBox>(form, "nebScrapsOutPrice").Text);
            Assert.Equal("元/粒", Ui.Get<Label>(form, "lblInUnit").Text);
            Assert.True(Ui.Get<Button>(form, "btnScrapsMdc").Enabled);
        }

        [Fact]
        public void SplitTwiceInsertsThenUpdatesItemBatchAndPrice()
        {
            Form form = Ready(Open(BAR));
            // There is one confirmation, and then the form closes.
            Assert.Single(Ui.Answer(() => Ui.Call(form, "btnScrapsMdc_Click", null, EventArgs.Empty), DialogResult.OK));
            Assert.True(form.IsDisposed || !form.Visible);
            // One box leaves B1, 5 − 1 = 4, and the split item gets 24 粒 in a batch with B1's
            // stock-in time.
            Assert.Equal(4, Db("select count from mdc_batch where bar_code = @p0 and in_storage_date = '2026-12-01 09:30'"));
            Assert.Equal("03", Db("select unit_code from mdc_room where bar_code = @p0 || '*'"));
            Assert.Equal(24, Db("select count from mdc_batch where bar_code = @p0 || '*' and in_storage_date = '2026-12-01 09:30'"));
            Assert.Equal("RK1", Db("select in_storage_id from in_storage_history where bar_code = @p0 || '*' and in_date = current_date and count = 24"));
            // Price code 01 holds the per-粒 out price of 0.75.
            Assert.Equal(0.75f, Db("select price_value from mdc_price where bar_code = @p0 || '*' and price_code = '01'"));

            // The second split at 20 per box finds today's split and asks whether to continue, and
            // Yes takes another box: 4 − 1 = 3 and 24 + 20 = 44.
            form = Ready(Open(BAR), 20);
            List<string> texts = Ui.Answer(() => Ui.Call(form, "btnScrapsMdc_Click", null, EventArgs.Empty), DialogResult.OK, DialogResult.Yes);
            Assert.StartsWith("今天的［阿莫西林胶囊］拆零药品已经存在", texts[1]);
            Assert.Equal(3, Db("select count from mdc_batch where bar_code = @p0 and in_storage_date = '2026-12-01 09:30'"));
            Assert.Equal(44, Db("select count from mdc_batch where bar_code = @p0 || '*'"));
            Assert.Equal(1L, Db("select count(*) from mdc_room where bar_code = @p0 || '*'"));
            // The price is updated to 18 / 20 = 0.9 instead of a second item or price being added.
            Assert.Equal(0.9f, Db("select price_value from mdc_price where bar_code = @p0 || '*'"));
        }

        [Theory]
        [InlineData(false, "")]
        [InlineData(true, "03")]
        public void SplitAfterChangingRowsSavesTheUnitShown(bool earlierSplit, string unit)
        {
            // Giving B2 stock lets the split go through after moving to row 1.
            TestDb.Exec("update mdc_batch set count = 2 where batch_number = 'B2'");
            if (earlierSplit)
            {
                TestDb.Exec("insert into in_storage_history (bar_code,count,unit_code,in_date,in_storage_date) values (@p0,24,'03','2026-12-02','2026-12-01 09:30:00')", BAR + "*");
            }
            Form form = Ready(Open(BAR));
            // Selecting B2 after Ready reloads the unit, so the 粒 picked for B1 is not what gets
            // saved.
            Grid(form).Rows[1].Selected = true;
            Ui.Get<NumericUpDown>(form, "nudScrapsCount").Value = 10;
            Assert.Single(Ui.Answer(() => Ui.Call(form, "btnScrapsMdc_Click", null, EventArgs.Empty), DialogResult.OK));
            // With an earlier split stored, the unit shown and saved is 03; without one, it is
            // empty.
            Assert.Equal(unit, Db("select unit_code from mdc_room where bar_code = @p0 || '*'"));
        }

        [Theory]
        [InlineData(1, 24, DialogResult.OK, "［阿莫西林胶囊］库存量不足，不能拆零出售！")]
        [InlineData(0, 0, DialogResult.OK, "未录入拆零数量！")]
        [InlineData(0, 24, DialogResult.Cancel, "是否确定将［阿莫西林胶囊］\n 1［盒］拆成24［粒］出售？")]
        [InlineData(0, 24, DialogResult.No, "今天的［阿莫西林胶囊］拆零药品已经存在！是否继续拆零？")]
        public void SplitGuardsWriteNothing(int row, int count, DialogResult answer, string last)
        {
            // A history row for the split item dated today makes the continue question appear.
            TestDb.Exec("insert into in_storage_history (bar_code,in_date,in_storage_date) values (@p0,current_date,'2026-12-01 09:30:00')", BAR + "*");
            Form form = Open(BAR);
            // Row 1 is B2 with no stock, which gives the stock warning; a count of 0 is refused,
            // Cancel stops at the confirmation, and No stops at the continue question.
            Grid(form).Rows[row].Selected = true;
            Ready(form, count);
            List<string> texts = Ui.Answer(() => Ui.Call(form, "btnScrapsMdc_Click", null, EventArgs.Empty),
                answer == DialogResult.No ? new[] { DialogResult.OK, answer } : new[] { answer });
            Assert.Equal(last, texts[texts.Count - 1]);
            // B1 keeps 5, no split batch exists, and history still holds only the seeded row.
            Assert.Equal(5, Db("select count from mdc_batch where bar_code = @p0 and batch_number = 'B1'"));
            Assert.Equal(0L, Db("select count(*) from mdc_batch where bar_code like '%*'"));
            Assert.Equal(1L, Db("select count(*) from in_storage_history where bar_code like '%*'"));
        }

        [Fact]
        public void UnitButtonAddsUnitThatListOffersAfter()
        {
            Form form = Open();
            int rows = -1;
            // The BaseInfoFrm opened by btnUnit_Click lists 2 units, the two seeded with is_mdc
            // true, and gets unit 支 added.
            Ui.WhenOpen(open => open is BaseInfoFrm, delegate (Form open)
            {
                rows = Ui.Get<DataGridView>(open, "dgvBaseInfo").Rows.Count;
                Ui.Get<TextBox>(open, "txtCode").Text = "05";
                Ui.Get<TextBox>(open, "txtName").Text = "支";
                Ui.Call(open, "btnAdd_Click", null, EventArgs.Empty);
                open.Close();
            }, () => Ui.Call(form, "btnUnit_Click", null, EventArgs.Empty));
            Assert.Equal(2, rows);
            // A unit added from this form is saved with is_mdc true, and the unit list reloads to
            // offer it.
            Assert.Equal(true, Db("select is_mdc from base_info where kind = '单位' and name = '支'"));
            ComboBox unit = Ui.Get<ComboBox>(form, "cboScrapsUnit");
            Assert.NotEqual(-1, unit.FindStringExact("支"));
        }

        [Fact]
        public void PricesHiddenByPermission()
        {
            // The form is built directly with a permission instead of startup arguments, so the in
            // prices are hidden while the out price stays visible.
            Form form = new ScrapsMdcFrm(new MdcRoomPermission { ViewInPrice = false, ViewOutPrice = true });
            form.Location = new System.Drawing.Point(-5000, -5000);
            form.Show();
            Assert.False(Ui.Get<TextBox>(form, "nebPrice").Visible);
            Assert.False(Ui.Get<TextBox>(form, "nebScrapsPrice").Visible);
            Assert.True(Ui.Get<TextBox>(form, "nebScrapsOutPrice").Visible);
        }
    }
}
