/*
 * Tests the shared number and date edit controls and the role check on the scraps forms' unit
 * button. Parallel runs are disabled for the whole assembly because tests share the database
 * behind TestDb and the static UserLogin. xUnit builds a new instance per test, so the constructor
 * resets the database before each one.
 */
using System.Windows.Forms;
using CalmeVik.GBMMS.Ctrl;
using CalmeVik.CSharp.Ctrl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalmeVik.GBMMS.Windows.BaseCommon.Tests
{
    public class BuildTest
    {
        public BuildTest()
        {
            TestDb.Reset();
        }

        [Fact]
        public void EditNumBoxShowsDecimalsAndKeepsEmptyText()
        {
            EditNumBox box = new EditNumBox { DecimalLength = 2 };
            // With two decimals, float text is reformatted, e.g. "25.5" shows as "25.50", while
            // empty text stays empty instead of becoming "0.00".
            box.Text = 0f.ToString();
            Assert.Equal("0.00", box.Text);
            box.Text = 25.5f.ToString();
            Assert.Equal("25.50", box.Text);
            Assert.Equal(25.5m, box.Value);
            box.Text = "";
            Assert.Equal("", box.Text);
            // A box with default settings keeps plain integer text.
            EditNumBox count = new EditNumBox();
            count.Text = "12";
            Assert.Equal(12, int.Parse(count.Text));
        }

        [Fact]
        public void DateEditValueIsMaskWhenEmpty()
        {
            DateEdit date = new DateEdit();
            date.Value = "2024-03-05";
            Assert.Equal("2024-03-05", date.Value);
            date.Value = "";
            // An empty value reads back as the bare mask, spaces with the date separators.
            Assert.Equal("    -  -", date.Value);
        }

        [Theory]
        [InlineData("scraps", "X11")]
        [InlineData("scraps-chs", "Z11")]
        public void UnitButtonNeedsRoleZeroOrSubCode(string dialog, string subCode)
        {
            // Role 7 is granted the dialog's sub code and role 8 only an unrelated one, so role 0
            // and role 7 enable the button and role 8 does not.
            TestDb.Exec("insert into role_permission values (7, @p0), (8, 'Q99')", subCode);
            Assert.True(UnitButtonEnabled(dialog, "0"));
            Assert.True(UnitButtonEnabled(dialog, "7"));
            Assert.False(UnitButtonEnabled(dialog, "8"));
        }

        private static bool UnitButtonEnabled(string dialog, string role)
        {
            // Opens the dialog as the given role and finds the button by its control name.
            Button btnUnit = Ui.Get<Button>(Ui.Open("甲", role, dialog), "btnUnit");
            // 拆零组在找到批次前停用，这里只看按钮本身
            btnUnit.Parent.Enabled = true;
            return btnUnit.Enabled;
        }
    }
}
