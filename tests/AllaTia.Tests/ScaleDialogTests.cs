/*
 * Drives the real dialogs and the main window by setting their controls by name and clicking their
 * buttons. Each test uses a TestScale, mostly as the only scale so that the dialogs are built for
 * index 0. The tests then assert the exact lines the scale received, the responses raised through
 * the dialog events, and the number of modal boxes counted by WhenOpen. Several also check whether
 * the dialog closed, which shows which inputs it refuses, which sends stop after a failure and
 * which texts are joined.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AllaTia.Forms;
using RahTarazu;
using ViewModel.ViewModels;
using Xunit;

namespace AllaTia.Tests
{
    /// <summary>
    /// Each dialog, shown and clicked as a user would, against a scale inside the test.
    /// </summary>
    public class ScaleDialogTests
    {
        /// <summary>
        /// Controls are looked up by their designer Name, so renaming a control in a dialog breaks
        /// these helpers.
        /// </summary>
        static void Check(Form Win, string Name, bool Checked) => TestScale.Find<CheckBox>(Win, Name).Checked = Checked;
        static void Type(Form Win, string Name, string Text) => TestScale.Find<Control>(Win, Name).Text = Text;
        static void Click(Form Win, string Name) => TestScale.Find<Button>(Win, Name).PerformClick();

        /// <summary>
        /// The six boxes start checked, so unchecking the second and the sixth gives the flags 1 0
        /// 1 1 1 0 in their fixed order. A success closes and disposes the dialog.
        /// </summary>
        [Fact]
        public void MdsAccess_SendsTheSixFlagsInOrder_ReportsAndCloses()
        {
            using (var Scale = new TestScale().AsOnlyScale(false, "Mds 102"))
            {
                var Win = new Win_Access_Mds(0);
                BaseResponseViewModel Reported = null;
                Win.SetAccess += (s, r) => Reported = r;
                Win.Show();
                Check(Win, "Ch_KeyboardDigitSetting", false);
                Check(Win, "Ch_DivisionSetting", false);
                Click(Win, "Btn_SaveAccess");

                Assert.Equal(new[] { "SetAccessForMdsScale\t1\t0\t1\t1\t1\t0" }, Scale.Lines);
                Assert.True(Reported.Success);
                Assert.Contains("Mds 102", Reported.Message);
                Assert.True(Win.IsDisposed);
            }
        }

        /// <summary>
        /// The scale answers OK first and then the error. All four instructions must still go out,
        /// and the reported message joins one message per instruction with a blank line. The second
        /// holds only the reason after ERR and TAB, and the fourth names the model as a success.
        /// </summary>
        [Fact]
        public void PlusAccess_SendsAllFourEvenAfterAFailure_JoinsTheMessages()
        {
            using (var Scale = new TestScale("OK", "ERR\tkeyboard locked").AsOnlyScale(true, "Plus 15000"))
            {
                var Win = new Win_Access_Plus(0);
                BaseResponseViewModel Reported = null;
                Win.SetAccess += (s, r) => Reported = r;
                Win.Show();
                Check(Win, "Ch_ReportSetting", false);
                Click(Win, "Btn_SaveAccess");

                Assert.Equal(new[] {
                    "SetAccessSettingForPlusScale\t1",
                    "SetAccessKeyboardForPlusScale\t1",
                    "SetAccessGoodForPlusScale\t1",
                    "SetAccessReportVOperationForPlusScale\t0\t1" }, Scale.Lines);
                var Messages = Reported.Message.Split(new[] { "\n\n" }, System.StringSplitOptions.None);
                Assert.Equal(4, Messages.Length);
                Assert.Equal("keyboard locked", Messages[1]);
                Assert.Contains("Plus 15000", Messages[3]);
            }
        }

        /// <summary>
        /// The header box is enabled only in the first row; the second shows that a new-protocol
        /// scale can still have it disabled, depending on its model name.
        /// </summary>
        [Theory]
        [InlineData(true, "Plus 15000", true)]
        [InlineData(true, "PLUS 13000D", false)]
        [InlineData(false, "Mds 102", false)]
        public void FactorScale_HeaderOnlyOnNewProtocolScalesOtherThan13000d(bool isNewProtocol, string ModelName, bool HeaderEnabled)
        {
            using (new TestScale().AsOnlyScale(isNewProtocol, ModelName))
            using (var Win = new Win_FactorScale(0))
                Assert.Equal(HeaderEnabled, TestScale.Find<CheckBox>(Win, "Ch_FactorFirstMessage").Enabled);
        }

        /// <summary>
        /// The first message is typed but its box is left unchecked, so it is neither sent nor
        /// reported. The two checked texts go out in order, each raising its own event.
        /// </summary>
        [Fact]
        public void FactorScale_NewProtocol_SendsOnlyTheCheckedTextsInOrder()
        {
            using (var Scale = new TestScale().AsOnlyScale(true, "Plus 15000"))
            {
                var Win = new Win_FactorScale(0);
                var Reported = new List<string>();
                Win.SetShopName += (s, r) => Reported.Add("ShopName");
                Win.SetFactorFirstMessage += (s, r) => Reported.Add("FirstMessage");
                Win.SetFactorEndMessage += (s, r) => Reported.Add("EndMessage");
                Win.Show();
                Check(Win, "Ch_ShopName", true);
                Type(Win, "Txt_ShopName", "فروشگاه نمونه");
                Type(Win, "Txt_FactorFirstMessage", "خوش آمدید");
                Check(Win, "Ch_FactorEndMessage", true);
                Type(Win, "Txt_FactorEndMessage", "با تشکر از خرید شما");
                Click(Win, "Btn_SetScaleData");

                Assert.Equal(new[] { "SetShopNameForPlusScale\tفروشگاه نمونه", "SetFactorEndMessageForPlusScale\tبا تشکر از خرید شما" }, Scale.Lines);
                Assert.Equal(new[] { "ShopName", "EndMessage" }, Reported);
                Assert.True(Win.IsDisposed);
            }
        }

        /// <summary>
        /// On an old-protocol scale the end message travels in the same line as the shop name, even
        /// though its box is never checked.
        /// </summary>
        [Fact]
        public void FactorScale_OldProtocol_SendsShopNameAndFooterInOneLine()
        {
            using (var Scale = new TestScale().AsOnlyScale(false, "Mds 102"))
            {
                var Win = new Win_FactorScale(0);
                Win.Show();
                Check(Win, "Ch_ShopName", true);
                Type(Win, "Txt_ShopName", "فروشگاه نمونه");
                Type(Win, "Txt_FactorEndMessage", "با تشکر");
                Click(Win, "Btn_SetScaleData");

                Assert.Equal(new[] { "SetShopNameAndLastMessageForMdsScale\tفروشگاه نمونه\tبا تشکر" }, Scale.Lines);
            }
        }

        /// <summary>
        /// A failed shop name stops the other two texts and shows a modal box. After that, a
        /// 49-character end message is refused before anything is sent: the line count stays at
        /// one, the box count reaches two and the dialog stays open.
        /// </summary>
        [Fact]
        public void FactorScale_FailedShopNameStopsTheRest_AndTooLongTextSendsNothing()
        {
            using (var Scale = new TestScale("ERR\tprinter busy").AsOnlyScale(true, "Plus 15000"))
            using (var Win = new Win_FactorScale(0))
            {
                BaseResponseViewModel Reported = null;
                Win.SetShopName += (s, r) => Reported = r;
                Win.Show();
                foreach (var Name in new[] { "ShopName", "FactorFirstMessage", "FactorEndMessage" })
                {
                    Check(Win, "Ch_" + Name, true);
                    Type(Win, "Txt_" + Name, "متن");
                }
                // Set before the click, since the boxes the click opens are modal and would
                // otherwise wait for a user; it closes each one and returns a counter of how many
                // opened.
                var MessageBoxes = TestScale.WhenOpen(f => f.Modal, f => f.Close());
                Click(Win, "Btn_SetScaleData");
                Assert.Equal(new[] { "SetShopNameForPlusScale\tمتن" }, Scale.Lines);
                Assert.False(Reported.Success);
                Assert.Equal("printer busy", Reported.Message);

                Type(Win, "Txt_FactorEndMessage", new string('ب', 49));
                Click(Win, "Btn_SetScaleData");
                Assert.Single(Scale.Lines);
                Assert.Equal(2, MessageBoxes());
                Assert.False(Win.IsDisposed);
            }
        }

        /// <summary>
        /// With no capacity given, the label shows 1500. The name is cut to its first 15
        /// characters, "Potato سیب زمین", a seven-digit price passes on a new-protocol scale, and
        /// state index 1 is sent as 1.
        /// </summary>
        [Fact]
        public void MemoryGood_WritesASlot_WithTheNameCutTo15Characters()
        {
            using (var Scale = new TestScale().AsOnlyScale(true, "Plus 15000"))
            {
                var Win = new Win_MemoryGood(0);
                BaseResponseViewModel Reported = null;
                Win.SetMemory += (s, r) => Reported = r;
                Win.Show();
                Assert.Equal("1500", TestScale.Find<Label>(Win, "Lb_MemoryCapacityScale").Text);
                Type(Win, "Txt_MemoryNumber", "12");
                Type(Win, "Txt_GoodName", "Potato سیب زمینی درشت");
                Type(Win, "Txt_GoodPrice", "1250000");
                TestScale.Find<ComboBox>(Win, "Cmb_GoodState").SelectedIndex = 1;
                Type(Win, "Txt_GoodBarcode", "6260000000017");
                Click(Win, "Btn_SetScaleData");

                Assert.Equal(new[] { "SetMemoryGood\t12\t1\tPotato سیب زمین\t1250000\t1\t6260000000017" }, Scale.Lines);
                Assert.True(Reported.Success);
                Assert.Contains("12", Reported.Message);
            }
        }

        /// <summary>
        /// Slot 200 on a scale with capacity 200 is accepted, so the upper bound is inclusive.
        /// Clearing sends the inactive flag and price 0, with an empty name and an empty barcode.
        /// </summary>
        [Fact]
        public void MemoryGood_ClearsASlot_InactiveWithPriceZero()
        {
            using (var Scale = new TestScale().AsOnlyScale(false, "Mds 102", 200))
            {
                var Win = new Win_MemoryGood(0);
                Win.Show();
                Check(Win, "Ch_DeleteMemory", true);
                Type(Win, "Txt_MemoryNumber", "200");
                Click(Win, "Btn_SetScaleData");

                Assert.Equal(new[] { "SetMemoryGood\t200\t0\t\t0\t0\t" }, Scale.Lines);
            }
        }

        /// <summary>
        /// Together with the write test, these rows set the bounds. Slots run from 1 to the
        /// capacity, and a blank name is refused. Old-protocol names take no Latin letters or
        /// special characters. Six price digits are too many on old-protocol scales and eight on
        /// new ones, while seven pass on new ones. A 14-digit barcode is refused where 13 digits
        /// pass.
        /// </summary>
        [Theory]
        [InlineData(true, "1501", "سیب", "100", "")]               // slot above the capacity
        [InlineData(true, "0", "سیب", "100", "")]                  // slot zero
        [InlineData(true, "12", " ", "100", "")]                   // no name
        [InlineData(false, "12", "سیب red", "100", "")]            // Latin letters on an old-protocol scale
        [InlineData(false, "12", "سیب-قرمز", "100", "")]          // special characters on an old-protocol scale
        [InlineData(false, "12", "سیب", "100000", "")]             // six price digits on an old-protocol scale
        [InlineData(true, "12", "سیب", "12345678", "")]            // eight price digits on a new-protocol scale
        [InlineData(true, "12", "سیب", "100", "62600000000170")]   // barcode of 14 digits
        public void MemoryGood_RefusesBadInput_WithAMessageAndSendsNothing(bool isNewProtocol, string MemoryNumber, string GoodName, string Price, string Barcode)
        {
            // Every refusal must show exactly one box and send nothing at all.
            using (var Scale = new TestScale().AsOnlyScale(isNewProtocol, "Scale", 1500))
            using (var Win = new Win_MemoryGood(0))
            {
                Win.Show();
                Type(Win, "Txt_MemoryNumber", MemoryNumber);
                Type(Win, "Txt_GoodName", GoodName);
                Type(Win, "Txt_GoodPrice", Price);
                Type(Win, "Txt_GoodBarcode", Barcode);
                var MessageBoxes = TestScale.WhenOpen(f => f.Modal, f => f.Close());
                Click(Win, "Btn_SetScaleData");

                Assert.Equal(1, MessageBoxes());
                Assert.Empty(Scale.Lines);
            }
        }

        /// <summary>
        /// Built from the shipped Scales.xml, the combo lists each scale as model (host:port) in
        /// file order.
        /// </summary>
        [Fact]
        public void MainWindow_ListsTheShippedScales_AndLogsADialogsResult()
        {
            using (var Scale = new TestScale())
            using (var Main = new MainWindow())
            {
                Main.Show();
                var Scales = TestScale.Find<ComboBox>(Main, "Cmb_Scale");
                Assert.Equal(new[] { "Plus 15000 (127.0.0.1:5001)", "Plus 13000D (127.0.0.1:5002)", "Mds 102 (127.0.0.1:5003)" }, Scales.Items.Cast<string>());
                // Points the third scale at the test scale. Instructions read host and port from
                // this static list when sent, so changing the entry here is enough.
                MainWindow._calbevanScale.calbevanScales[2].Port = Scale.Port;
                Scales.SelectedIndex = 2;

                // The access dialog is modal, so the hook clicks its save button as soon as it
                // opens. Counting one Win_Access_Mds shows that this scale's isNewProtocol is
                // false.
                var Dialogs = TestScale.WhenOpen(f => f is Win_Access_Mds, f => Click(f, "Btn_SaveAccess"));
                Click(Main, "Btn_Access");

                Assert.Equal(1, Dialogs());
                Assert.Single(Scale.Lines);
                // The logged row is numbered from 1 and takes its model and address from the scale
                // list, with today's date as GetTodayPersianDate gives it.
                var Row = (GetScaleInstructionResultResponseViewModel)TestScale.Find<DataGridView>(Main, "Dgv_ScaleInstructionResult").Rows[0].DataBoundItem;
                Assert.Equal(1, Row.Index);
                Assert.Equal("Mds 102", Row.ModelName);
                Assert.Equal("127.0.0.1:" + Scale.Port, Row.HostScale);
                Assert.Contains("Mds 102", Row.Message);
                Assert.Equal(StaticMethod.GetTodayPersianDate(), Row.Date);
            }
        }
    }
}
