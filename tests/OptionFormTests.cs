/*
 * Opens OptionForm on a ReportDesignerData, changes its controls found by name, and checks what
 * reaches the data. Open must set the data before Init, which loads the saved options into the
 * controls; Show and DoEvents then let the form finish showing before the test works it. OK writes
 * the control values back and sets DialogResult, unless the fill row height fails validation;
 * Close writes nothing.
 */
using System.Linq;
using System.Windows.Forms;
using BralaFen.Forms;
using CxModel;
using CxModel.Model;
using Xunit;

// Windows Forms and System.Drawing start up once per process under Mono: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class OptionFormTests
    {
        /// <summary>
        /// Init reads myReportDesignerData, so the data must be set before Init is called.
        /// </summary>
        private static OptionForm Open(ReportDesignerData data)
        {
            var form = new OptionForm { myReportDesignerData = data };
            form.Init();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name is missing or found twice.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void InitShowsTheSavedOptionsAndOkWritesTheChangesBack()
        {
            var data = new ReportDesignerData { HideZeros = true, IsRowFill = true, FillRowHeight = 30, TitleShowCondition = "只在第一页显示", EmptyRowsPrintOn = "行尾", ThickChildBand_OutLine = true };
            using (OptionForm form = Open(data))
            {
                Assert.True(Find<CheckBox>(form, "checkBoxHideZeros").Checked);
                Assert.True(Find<CheckBox>(form, "checkBoxRowFill").Checked);
                Assert.Equal("30", Find<TextBox>(form, "textBoxFillRowHeight").Text);
                Assert.Equal("只在第一页显示", Find<ComboBox>(form, "comboBoxTitleShowCondition").Text);
                // The saved "行尾" option shows as index 1 in this combo box.
                Assert.Equal(1, Find<ComboBox>(form, "comboBoxEmptyRowsPrintOn").SelectedIndex);
                Assert.True(Find<CheckBox>(form, "checkBoxThickChildBandOutLine").Checked);
                Assert.False(Find<CheckBox>(form, "checkBoxNoShowPageTop").Checked);

                Find<CheckBox>(form, "checkBoxHideZeros").Checked = false;
                Find<CheckBox>(form, "checkBoxNoShowPageTop").Checked = true;
                Find<TextBox>(form, "textBoxFillRowHeight").Text = "40";
                Find<ComboBox>(form, "comboBoxTitleShowCondition").Text = "在每一页的顶端显示";
                // Index 0 is saved back as "纸张尾部".
                Find<ComboBox>(form, "comboBoxEmptyRowsPrintOn").SelectedIndex = 0;
                Find<Button>(form, "buttonOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.False(data.HideZeros);
            Assert.True(data.NoShowPageTop);
            Assert.Equal(40, data.FillRowHeight);
            Assert.Equal("在每一页的顶端显示", data.TitleShowCondition);
            Assert.Equal("纸张尾部", data.EmptyRowsPrintOn);
            Assert.True(data.ThickChildBand_OutLine);
        }

        [Theory]
        [InlineData("2.5")]
        [InlineData("99999999999")]
        public void OkRefusesAFillRowHeightThatIsNotAllDigitsOrPastTheIntRange(string height)
        {
            var data = new ReportDesignerData { IsRowFill = true, FillRowHeight = 30 };
            using (OptionForm form = Open(data))
            {
                Find<TextBox>(form, "textBoxFillRowHeight").Text = height;
                bool messageShown = false;
                // PerformClick blocks while the modal message is open, so this timer closes every
                // other open form from inside that message loop.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        messageShown = true;
                        other.Close();
                    }
                };
                timer.Start();
                Find<Button>(form, "buttonOk").PerformClick();
                timer.Stop();

                Assert.True(messageShown);
                // A refused OK leaves DialogResult None, keeps the form open and leaves
                // FillRowHeight at 30.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
            }
            Assert.Equal(30, data.FillRowHeight);
        }

        [Fact]
        public void CloseWritesNothingBack()
        {
            var data = new ReportDesignerData { TitleShowCondition = "只在第一页显示" };
            using (OptionForm form = Open(data))
            {
                Find<CheckBox>(form, "checkBoxHideZeros").Checked = true;
                Find<ComboBox>(form, "comboBoxTitleShowCondition").Text = "无条件显示";
                Find<Button>(form, "buttonClose").PerformClick();

                Assert.False(form.Visible);
            }
            Assert.False(data.HideZeros);
            Assert.Equal("只在第一页显示", data.TitleShowCondition);
        }

        [Fact]
        public void CheckingRowFillEnablesItsFieldsAndPrefillsTheHeightFromTheMainSheet()
        {
            ReportDesignerData data = ExportTests.SmallReport();
            // Row 1 of SmallReport's main sheet is its main row, first 18 high; checking row fill
            // should copy this 26 into the height box.
            data.MainWorkbook.Worksheets[0].SetRowsHeight(1, 1, 26);
            using (OptionForm form = Open(data))
            {
                ComboBox emptyRows = Find<ComboBox>(form, "comboBoxEmptyRowsPrintOn");
                TextBox height = Find<TextBox>(form, "textBoxFillRowHeight");
                Assert.False(emptyRows.Enabled);
                Assert.False(height.Enabled);

                Find<CheckBox>(form, "checkBoxRowFill").Checked = true;

                Assert.True(emptyRows.Enabled);
                Assert.True(height.Enabled);
                Assert.Equal("26", height.Text);
                // Checking row fill also selects the first print-on option.
                Assert.Equal(0, emptyRows.SelectedIndex);
            }
        }

        [Theory]
        [InlineData("checkBoxThinColumnFootBottomLine")]
        [InlineData("checkBoxThinSummaryTopLine")]
        public void CheckingAThinLineOptionChecksAppendUserScript(string lineOption)
        {
            using (OptionForm form = Open(new ReportDesignerData()))
            {
                Find<CheckBox>(form, lineOption).Checked = true;

                Assert.True(Find<CheckBox>(form, "checkBoxAppendUserScript").Checked);
            }
        }

        [Fact]
        public void TheTitleConditionThatOkSavesMakesTheExporterWriteTheTitle()
        {
            ReportDesignerData data = ExportTests.SmallReport();
            using (OptionForm form = Open(data))
            {
                Find<Button>(form, "buttonOk").PerformClick();
            }

            Assert.NotNull(Designer.Export(data).Element("ReportPage").Element("ReportTitle"));
        }
    }
}
