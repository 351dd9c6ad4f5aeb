using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using OfficeOpenXml;
using Xunit;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    /// <summary>
    /// 进价与供应厂商：历史进价、供应厂商、选择供应厂商、导出 Excel
    /// </summary>
    public class InPriceFrmTest
    {
        public InPriceFrmTest()
        {
            TestDb.Reset();
            // Each test rebuilds this data after Reset, so tests never see one another's rows.
            TestDb.Exec("insert into supply_factory values ('S1', '华东医药'), ('S2', '九州通')");
            TestDb.Exec("insert into base_info values (true, '单位', 'U1', '盒'), (false, '单位', 'U2', '克'), (false, '产地', 'A1', '甘肃')");
            // The doubled quote is SQL escaping, giving a product name with an apostrophe that the
            // plan case later passes through unchanged.
            TestDb.Exec("insert into mdc_room (bar_code, name, unit_code) values ('690001', '阿莫西林', 'U1'), ('690002', '阿莫西林胶囊', 'U1'), "
                + "('690003', '布洛芬', 'U1'), ('690004', 'Cat''s claw', 'U1')");
            // Product 690001 has two entries at different times, which lets the western test check
            // that newest entries come first.
            TestDb.Exec("insert into in_storage_history (bar_code, count, price, in_date, in_storage_date, supply_factory_code) values "
                + "('690001', 10, 5.5, '2024-01-02', '2024-01-02 09:00', 'S1'), ('690001', 20, 6.5, '2024-03-04', '2024-03-04 09:00', 'S1'), "
                + "('690002', 30, 8, '2024-02-01', '2024-02-01 09:00', 'S2'), ('690003', 5, 3, '2024-02-01', '2024-02-01 09:00', 'S1'), "
                + "('690004', 7, 9, '2024-02-01', '2024-02-01 09:00', 'S2')");
            TestDb.Exec("insert into mdc_chs_room (id, name, unit_code, production_area_code) values ('C1', '当归', 'U2', 'A1'), ('C2', '黄芪', 'U2', 'A1')");
            TestDb.Exec("insert into in_chs_storage_history (chs_mdc_id, count, price, in_date, in_storage_date, supply_factory_code) values "
                + "('C1', 100, 0.25, '2024-01-05', '2024-01-05 09:00', 'S2'), ('C2', 50, 0.3, '2024-01-05', '2024-01-05 09:00', 'S1')");
        }

        /// <summary>
        /// Assigning the form's BindingContext lets the grid build its data-bound rows without the
        /// form being shown.
        /// </summary>
        private static DataGridView Grid(Form form, string name)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, name);
            grid.BindingContext = form.BindingContext;
            return grid;
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so rows with empty cells still
        /// compare as strings.
        /// </summary>
        private static List<string> Column(DataGridView grid, string column)
        {
            List<string> values = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                values.Add(Convert.ToString(row.Cells[column].Value));
            }
            return values;
        }

        [Fact]
        public void Western_ShowsHistoryAndSuppliersOfNamePrefix()
        {
            Form form = Ui.Open("张三", "0", "inprice-mdc", "690001", "阿莫西林");
            // Only the western tab remains in the tab control.
            Assert.Equal("tbpMdc", Assert.Single(Ui.Get<TabControl>(form, "tbcInPrice").TabPages.Cast<TabPage>()).Name);
            DataGridView history = Grid(form, "dgvInPriceHistory");
            // The later entry (20) is listed before the earlier one (10).
            Assert.Equal(new[] { "20", "10" }, Column(history, "Count"));
            Assert.Equal(new[] { "华东医药", "华东医药" }, Column(history, "SupplyFactory"));
            DataGridView supply = Grid(form, "dgvMdcSupply");
            // Both products whose names start with the given name are listed and the unrelated one
            // is not; the first row shows the latest price, 6.5, and the label counts 2.
            Assert.Equal(new[] { "阿莫西林", "阿莫西林胶囊" }, Column(supply, "Name"));
            Assert.Equal("6.5", Column(supply, "Price")[0]);
            Assert.Equal("盒", Column(supply, "Unit")[0]);
            Assert.Equal("当前供应药品：2 个", Ui.Get<Label>(form, "lblMsg").Text);
        }

        [Fact]
        public void Herb_ShowsHistoryAndSuppliers()
        {
            Form form = Ui.Open("张三", "0", "inprice-chs", "C1", "当归");
            Assert.Equal("tbpMdcChs", Assert.Single(Ui.Get<TabControl>(form, "tbcInPrice").TabPages.Cast<TabPage>()).Name);
            // The herb shows only its own single history entry and its one supplier, with the area
            // name taken from base_info.
            Assert.Equal(new[] { "100" }, Column(Grid(form, "dgvMdcChsHistory"), "Count"));
            DataGridView supply = Grid(form, "dgvMdcChsSupply");
            Assert.Equal(new[] { "九州通" }, Column(supply, "SupplyFactory"));
            Assert.Equal(new[] { "甘肃" }, Column(supply, "ProductionArea"));
            Assert.Equal("当前供应中药：1 个", Ui.Get<Label>(form, "lblMsgChs").Text);
        }

        [Theory]
        [InlineData("inprice-mdc", "690003", "布洛芬", "dgvMdcSupply", "btnOk_Click", "华东医药", "S1")]
        [InlineData("inprice-plan", "690004", "Cat's claw", "dgvMdcSupply", "btnOk_Click", "九州通", "S2")]
        [InlineData("inprice-chsplan", "C2", "黄芪", "dgvMdcChsSupply", "btnMdcChsSupply_Click", "华东医药", "S1")]
        public void Ok_ReturnsSelectedSupplier(string dialog, string key, string name, string grid, string handler, string supplier, string code)
        {
            // Each case opens a form whose supply grid holds exactly the named item.
            InPriceFrm form = (InPriceFrm)Ui.Open("张三", "0", dialog, key, name);
            DataGridView supply = Grid(form, grid);
            Assert.Equal(new[] { name }, Column(supply, "Name"));
            // 调用者用 ShowDialog 打开：按钮选中后对话框以 OK 关闭（没关上时第二次计时取消，免得挂住）
            int ticks = 0;
            DialogResult result = DialogResult.None;
            // The callback runs while the modal loop is running. The first call selects row 0 and
            // clicks the handler; a second call happens only if the form is still open, and then
            // cancels it.
            Ui.WhenOpen(open => open == form, delegate (Form open)
            {
                if (++ticks == 1)
                {
                    supply.Rows[0].Selected = true;
                    Ui.Call(form, handler, null, EventArgs.Empty);
                }
                else
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }, () => result = form.ShowDialog());
            // OK alone is not enough: SupplyFactoryBind must carry the selected row's supplier
            // name and code.
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(supplier, form.SupplyFactoryBind.Name);
            Assert.Equal(code, form.SupplyFactoryBind.Code);
        }

        [Theory]
        [InlineData("inprice-mdc", "dgvMdcSupply", "btnOk_Click")]
        [InlineData("inprice-chs", "dgvMdcChsSupply", "btnMdcChsSupply_Click")]
        public void Ok_WithoutSelection_DoesNothing(string dialog, string grid, string handler)
        {
            // With empty key and name and the selection cleared, the handler neither sets a
            // supplier nor a result.
            InPriceFrm form = (InPriceFrm)Ui.Open("张三", "0", dialog, "", "");
            Grid(form, grid).ClearSelection();
            Ui.Call(form, handler, null, EventArgs.Empty);
            Assert.Null(form.SupplyFactoryBind);
            Assert.Equal(DialogResult.None, form.DialogResult);
        }

        [Fact]
        public void Excel_WritesGridRowsAndReportsProgress()
        {
            // Empty key and name in the plan dialog list both herbs, giving two rows to export.
            InPriceFrm form = (InPriceFrm)Ui.Open("张三", "0", "inprice-chsplan", "", "");
            List<int> progress = new List<int>();
            // Completed is an int event, so List.Add serves directly as the handler.
            form.Completed += progress.Add;
            DataGridView supply = Grid(form, "dgvMdcChsSupply");
            supply.Rows[0].Selected = true;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            // The file dialog is answered with a temp path, and its proposed file name is returned
            // for checking.
            List<string> names = SaveAs(() => Ui.Call(form, "btnToExcel_Click", null, EventArgs.Empty), file);
            Assert.Equal(new[] { "供应当归" }, names);
            // Two rows give one event each, at 50 and then 100 percent.
            Assert.Equal(new[] { 50, 100 }, progress);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                // 可见列按显示顺序（Mono 的 DisplayIndex 与 .NET 不同），隐藏的供应厂商代码不导出
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                List<string> headers = new List<string>();
                // Header cells are read from column 1 until the first empty cell.
                for (int c = 1; sheet.Cells[1, c].Value != null; c++)
                {
                    headers.Add(sheet.Cells[1, c].Text);
                }
                // Both lists are sorted ordinally, so only the set of headers is compared and the
                // order is not.
                Assert.Equal(new[] { "供应厂商", "名称", "规格", "产地", "登记时间", "单位", "进价" }.OrderBy(h => h, StringComparer.Ordinal), headers.OrderBy(h => h, StringComparer.Ordinal));
                // IndexOf is 0-based, but cells are 1-based, hence the +1.
                int supplier = headers.IndexOf("供应厂商") + 1, name = headers.IndexOf("名称") + 1, date = headers.IndexOf("登记时间") + 1;
                int price = headers.IndexOf("进价") + 1;
                Assert.Equal(new[] { "九州通", "当归", "2024-01-05", "0.25" }, new[] { sheet.Cells[2, supplier].Text, sheet.Cells[2, name].Text, sheet.Cells[2, date].Text, sheet.Cells[2, price].Text });
                Assert.Equal(new[] { "华东医药", "黄芪", "0.3" }, new[] { sheet.Cells[3, supplier].Text, sheet.Cells[3, name].Text, sheet.Cells[3, price].Text });
                // An empty fourth row proves that exactly two data rows were written.
                Assert.Null(sheet.Cells[4, 1].Value);
            }
            File.Delete(file);
        }

        /// <summary>
        /// 运行 action，把出现的保存对话框的文件名填为 file 并确认，返回对话框原先给的文件名
        /// </summary>
        private static List<string> SaveAs(Action action, string file)
        {
            List<string> names = new List<string>();
            // The save dialog is recognized by its type name and by having an accept button.
            Ui.WhenOpen(open => open.GetType().Name == "DialogForm" && open.AcceptButton != null, delegate (Form open)
            {
                foreach (Control control in open.Controls)
                {
                    ComboBox box = control as ComboBox;
                    // The editable combo box holds the file name; drop-down-list combos are
                    // skipped. Its old text is recorded before being overwritten.
                    if (box != null && box.DropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        names.Add(box.Text);
                        box.Text = file;
                    }
                }
                // Clicking the accept button confirms the dialog, so the save goes ahead to the
                // given file.
                open.AcceptButton.PerformClick();
            }, action);
            return names;
        }
    }
}
