/*
 * Tests RegisterPrescribeFrm against seeded users, base info, one western product, one herb and
 * retail lines for two receipts. WEST points to the western sale and CHS to the herb sale. The
 * tests cover loading a registration on Enter, saving as insert or update, validation messages,
 * confirmed delete, the checker and taker lists, Cancel on the modal form, the remembered close
 * setting, construction from a sales grid and receipt box validation. Ui.Answer runs an action and
 * returns the texts of any message boxes it raised.
 */
using System;
using System.Windows.Forms;
using CalmeVik.GBMMS.Model;
using Xunit;

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    public class RegisterPrescribeFrmTest
    {
        /// <summary>
        /// Both receipts are 14 characters, one starting with X and the other with Z; the
        /// validation cases below depend on that length.
        /// </summary>
        private const string WEST = "X2024030500001";
        private const string CHS = "Z2024030500002";

        public RegisterPrescribeFrmTest()
        {
            TestDb.Reset();
            // The users get ids 1 and 2 in insertion order, which the checker test relies on. The
            // retail rows link WEST to product 690001 with batch B77 and count 3, and CHS to herb
            // C01 with count 50.
            TestDb.Exec("insert into userinfo (name) values ('李四'), ('张三');"
                + "insert into base_info values (true, '单位', 'U1', '盒'), (true, '生产厂商', 'F1', '华北制药'),"
                + " (false, '单位', 'U2', '克'), (false, '产地', 'A1', '甘肃');"
                + "insert into mdc_room (bar_code, name, standards, unit_code, production_factory_code)"
                + " values ('690001', '阿莫西林', '0.25g', 'U1', 'F1');"
                + "insert into mdc_chs_room (id, name, standards, unit_code, production_area_code)"
                + " values ('C01', '当归', '片', 'U2', 'A1');"
                + "insert into retail (consumption_id, bar_code, batch_number, count) values (@p0, '690001', 'B77', 3);"
                + "insert into retail_chs (consumption_id, chs_mdc_id, count) values (@p1, 'C01', 50);", WEST, CHS);
        }

        private static Form Open()
        {
            Form form = Ui.Open("张三", "0", "register");
            // Forces control creation before the test reads or sets fields.
            form.CreateControl();
            return form;
        }

        private static void Register(string id, string name, int age)
        {
            // Registers with sex false; since true means female, the form shows this as male.
            TestDb.Exec("insert into register_prescribe (consumption_id, name, sex, age, reg_date, doctor)"
                + " values (@p0, @p1, false, @p2, '2024-03-05', '王医生')", id, name, age);
        }

        private static void Fill(Form form, string id, string name, string sex, int age)
        {
            Ui.Get<TextBox>(form, "txtID").Text = id;
            Ui.Get<TextBox>(form, "txtName").Text = name;
            ComboBox cboSex = Ui.Get<ComboBox>(form, "cboSex");
            // IndexOf gives -1 for an empty string, leaving no sex selected, which the empty-sex
            // validation case uses.
            cboSex.SelectedIndex = cboSex.Items.IndexOf(sex);
            Ui.Get<NumericUpDown>(form, "nudAge").Value = age;
        }

        private static DataGridView Grid(Form form)
        {
            return Ui.Get<DataGridView>(form, "dgvMdc");
        }

        [Theory]
        [InlineData(WEST, "BarCode", "690001", "ProductionFactory", "华北制药", "3")]
        [InlineData(CHS, "ChsMdcID", "C01", "ProductionArea", "甘肃", "50")]
        public void EnterShowsRegistrationAndWesternOrHerbalLines(string id, string key, string keyValue,
            string origin, string originValue, string count)
        {
            Register(id, "赵六", 40);
            Form form = Open();
            Ui.Get<TextBox>(form, "txtID").Text = id;
            // Enter in the receipt box loads both the registration and the sale lines.
            Ui.Key(form, "txtID_KeyDown", Keys.Enter);

            Assert.Equal("赵六", Ui.Get<TextBox>(form, "txtName").Text);
            Assert.Equal("男", Ui.Get<ComboBox>(form, "cboSex").Text);
            Assert.Equal(40m, Ui.Get<NumericUpDown>(form, "nudAge").Value);
            DataGridView grid = Grid(form);
            // WEST yields the western line with its factory and CHS the herb line with its area;
            // the counts come from the retail rows.
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(keyValue, grid.Rows[0].Cells[key].Value);
            Assert.Equal(originValue, grid.Rows[0].Cells[origin].Value);
            Assert.Equal(count, grid.Rows[0].Cells["SellCount"].Value);
            Assert.Equal(id, Ui.Get<TextBox>(form, "txtID").Text);
        }

        [Fact]
        public void SaveInsertsBothReceiptsClearsAndClosesWhenTicked()
        {
            Form form = Open();
            // Fills WEST as female and puts CHS in the second receipt box, so one save covers both
            // receipts.
            Fill(form, WEST, "孙七", "女", 33);
            Ui.Get<TextBox>(form, "txtIDChs").Text = CHS;
            Ui.Get<CheckBox>(form, "chkExit").Checked = true;

            // An empty answer list means the save raised no message box.
            Assert.Empty(Ui.Answer(() => Ui.Call(form, "btnOk_Click", null, EventArgs.Empty)));

            // Two rows with the same patient are saved, with checker and taker defaulting to the
            // logged-in user.
            Assert.Equal(2L, TestDb.Scalar("select count(*) from register_prescribe where name = '孙七'"
                + " and sex and age = 33 and checker = '张三' and taker = '张三'"));
            Assert.Equal(CHS, TestDb.Scalar("select consumption_id from register_prescribe where consumption_id <> @p0", WEST));
            // The fields are cleared after saving, and the ticked box gives DialogResult OK.
            Assert.Equal("", Ui.Get<TextBox>(form, "txtID").Text);
            Assert.Equal("", Ui.Get<TextBox>(form, "txtName").Text);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void SaveUpdatesAnExistingRegistrationAndStaysOpenWhenNotTicked()
        {
            Register(WEST, "赵六", 40);
            Form form = Open();
            Ui.Get<TextBox>(form, "txtID").Text = WEST;
            Ui.Key(form, "txtID_KeyDown", Keys.Enter);
            Ui.Get<NumericUpDown>(form, "nudAge").Value = 41;
            Ui.Get<CheckBox>(form, "chkExit").Checked = false;

            Assert.Empty(Ui.Answer(() => Ui.Call(form, "btnOk_Click", null, EventArgs.Empty)));

            // Still one row: the existing registration is updated, keeping name and doctor and
            // changing only the age to 41.
            Assert.Equal(1L, TestDb.Scalar("select count(*) from register_prescribe"));
            Assert.Equal("赵六/41/王医生", TestDb.Scalar("select name || '/' || age || '/' || doctor from register_prescribe"));
            // With the box unticked, the form stays open.
            Assert.Equal(DialogResult.None, form.DialogResult);
        }

        /// <summary>
        /// A 13-character receipt fails with a message box; the other faults are shown through the
        /// ErrorProvider on their field without a box. In every case nothing is saved.
        /// </summary>
        [Theory]
        [InlineData("X202403050000", "孙七", "女", 33, "", "消费单号位数不正确，请重新录入！")]
        [InlineData(WEST, " ", "女", 33, "txtName", "姓名不能为空！")]
        [InlineData(WEST, "孙七", "", 33, "cboSex", "性别不能为空！")]
        [InlineData(WEST, "孙七", "男", 0, "nudAge", "年龄不能为0！")]
        public void SaveChecksReceiptNameSexAndAge(string id, string name, string sex, int age, string field, string message)
        {
            Form form = Open();
            Fill(form, id, name, sex, age);
            var texts = Ui.Answer(() => Ui.Call(form, "btnOk_Click", null, EventArgs.Empty));

            ErrorProvider error = Ui.Get<ErrorProvider>(form, "error");
            if (field == "")
            {
                Assert.Equal(new[] { message }, texts);
            }
            else
            {
                Assert.Empty(texts);
                Assert.Equal(message, error.GetError(Ui.Get<Control>(form, field)));
            }
            Assert.Equal(0L, TestDb.Scalar("select count(*) from register_prescribe"));
        }

        [Theory]
        [InlineData(DialogResult.OK, 0L)]
        [InlineData(DialogResult.Cancel, 1L)]
        public void DeleteRemovesTheRegistrationAfterConfirmation(DialogResult answer, long left)
        {
            Register(WEST, "赵六", 40);
            Form form = Open();
            Ui.Get<TextBox>(form, "txtID").Text = WEST;
            Ui.Key(form, "txtID_KeyDown", Keys.Enter);

            // The confirmation answer decides the outcome: OK deletes the row and empties the
            // grid, Cancel keeps one of each.
            var texts = Ui.Answer(() => Ui.Call(form, "btnDelete_Click", null, EventArgs.Empty), answer);

            Assert.Equal(new[] { "是否确定删除消费单号为[" + WEST + "]处方登记？" }, texts);
            Assert.Equal(left, TestDb.Scalar("select count(*) from register_prescribe"));
            Assert.Equal((int)left, Grid(form).RowCount);
        }

        [Fact]
        public void CheckerAndTakerOfferTheUsersAndDefaultToTheLoggedInUser()
        {
            Form form = Open();
            foreach (string name in new[] { "cboChecker", "cboTaker" })
            {
                ComboBox combo = Ui.Get<ComboBox>(form, name);
                // Users appear in insertion order, and the logged-in user is preselected as a
                // UserInfo with id 2.
                Assert.Equal(new[] { "李四", "张三" }, new[] { combo.GetItemText(combo.Items[0]), combo.GetItemText(combo.Items[1]) });
                Assert.Equal("张三", combo.Text);
                Assert.Equal(2, ((UserInfo)combo.SelectedItem).ID);
            }
        }

        [Fact]
        public void CancelClosesTheModalDialogWithAnEmptyReceipt()
        {
            // Shown modally through ShowDialog so that the Cancel handler has to close a real
            // dialog.
            Form form = Ui.Open("张三", "0", "register");
            int clicks = 0;
            Ui.WhenOpen(open => open == form, delegate (Form open)
            {
                if (clicks++ == 0)
                {
                    // The handler receives the Cancel button as its sender.
                    Ui.Call(open, "btnCancel_Click", Ui.Get<Button>(open, "btnCancel"), EventArgs.Empty);
                }
                else
                {
                    // Still open: leave with a valid receipt so that the test ends.
                    Ui.Get<TextBox>(open, "txtID").Text = WEST;
                    open.Close();
                }
            }, () => form.ShowDialog());

            // One call means the dialog closed after the first Cancel; the else branch only ends
            // the test if it did not.
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void CloseAfterSavingIsRemembered()
        {
            // The setting persists in the user config, so finally restores False and saves it for
            // later tests and runs.
            try
            {
                Form form = Open();
                Ui.Get<CheckBox>(form, "chkExit").Checked = true;
                // Calling the closed handler directly stores the checkbox; Reload rereads storage,
                // which proves it was saved, and a new form starts with the box ticked.
                Ui.Call(form, "RegisterPrescribeFrm_FormClosed", null, new FormClosedEventArgs(CloseReason.UserClosing));
                Properties.Settings.Default.Reload();
                Assert.True(Properties.Settings.Default.RegisteredExit);
                Assert.True(Ui.Get<CheckBox>(Open(), "chkExit").Checked);
            }
            finally
            {
                Properties.Settings.Default.RegisteredExit = false;
                Properties.Settings.Default.Save();
            }
        }

        [Theory]
        [InlineData(WEST, "BarCode", "690001")]
        [InlineData(CHS, "ChsMdcID", "C01")]
        public void SellScreenLocksReceiptCopiesItsGridAndShowsTheRegistration(string id, string key, string keyValue)
        {
            Register(id, "赵六", 40);
            // A hand-built sales grid; AllowUserToAddRows is off so no empty new row is counted.
            DataGridView sell = new DataGridView { AllowUserToAddRows = false };
            foreach (string column in new[] { key, "Name", "ProductionFactory", "ProductionArea", "Standards", "Unit", "BatchNumber", "SellCount" })
            {
                sell.Columns.Add(column, column);
            }
            sell.Rows.Add(keyValue, "药", "厂", "地", "规", "盒", "B77", 2);
            // This form is built without Ui.Open, so the login is set directly.
            UserLogin.UserName = "张三";

            // Given a receipt and a sales grid, the form locks the receipt box and loads the
            // registration.
            RegisterPrescribeFrm form = new RegisterPrescribeFrm(id, "", sell);

            Assert.False(Ui.Get<TextBox>(form, "txtID").Enabled);
            Assert.Equal("赵六", Ui.Get<TextBox>(form, "txtName").Text);
            DataGridView grid = Grid(form);
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(keyValue, grid.Rows[0].Cells[key].Value);
            // The count is 2 from the sales grid, not 3 from the retail row, showing that lines
            // are copied from the grid.
            Assert.Equal(2, grid.Rows[0].Cells["SellCount"].Value);
        }

        [Theory]
        [InlineData(WEST, false, "")]
        [InlineData(CHS, false, "")]
        [InlineData("X20240305", true, "消费单号位数不正确！")]
        [InlineData("2024030500X002", true, "消费单号录入错误！")]
        public void ReceiptBoxNeedsFourteenCharactersWithXOnlyAtTheStart(string id, bool cancel, string message)
        {
            Form form = Open();
            TextBox txtID = Ui.Get<TextBox>(form, "txtID");
            txtID.Text = id;
            var e = new System.ComponentModel.CancelEventArgs();
            Ui.Call(form, "txtID_Validating", txtID, e);

            Assert.Equal(cancel, e.Cancel);
            Assert.Equal(message, Ui.Get<ErrorProvider>(form, "error").GetError(txtID));
        }
    }
}
