/*
 * A modal dialog that edits the report settings held in a ReportDesignerData object. The caller
 * must assign myReportDesignerData and then call Init, which copies each saved setting into a
 * control. While the dialog is open, CheckedChanged handlers keep the row-fill controls enabled
 * only when row fill is checked, and turn on the user-script box whenever either thin-line box is
 * checked. Only the OK handler writes to the data object: it checks the fill height first, then
 * copies every control back and returns OK. The Close button writes nothing.
 */
#region 使用命名空间

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CxModel;
using System.Windows.Forms;

#endregion 使用命名空间

namespace BralaFen.Forms
{
    /// <summary>
    /// 报表选项
    /// </summary>
    public class OptionForm : Form
    {
        /// <summary>
        /// 报表设计器将要设计的数据对象
        /// </summary>
        public ReportDesignerData myReportDesignerData;

        /// <summary>
        /// InitializeComponent never creates a container, so this stays null here; Dispose checks
        /// for that before using it.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxOptions;
        private Panel panelBottom;
        private Button buttonClose;
        private Button buttonOk;
        private Label labelLine;
        private CheckBox checkBoxHideZeros;
        private CheckBox checkBoxRowFill;
        private TextBox textBoxFillRowHeight;
        private Label labelFillRowHeight;
        private CheckBox checkBoxNoShowPageTop;
        private ComboBox comboBoxTitleShowCondition;
        private Label labelTitle;
        private GroupBox groupBoxRowFill;
        private ComboBox comboBoxEmptyRowsPrintOn;
        private Label labelEmptyRowsPrintOn;
        private CheckBox checkBoxThinColumnFootBottomLine;
        private GroupBox groupBoxUserScript;
        private CheckBox checkBoxThinSummaryTopLine;
        private CheckBox checkBoxThickChildBandOutLine;
        private CheckBox checkBoxAppendUserScript;

        /// <summary>
        /// 构造函数
        /// </summary>
        public OptionForm()
        {
            // Builds the controls and wires their events; myReportDesignerData is still unset at
            // this point, so Init cannot be called from here.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            this.checkBoxHideZeros.Checked = this.myReportDesignerData.HideZeros;
            // Setting Checked to true raises checkBoxRowFill_CheckedChanged. That handler may
            // prefill the height from the worksheet and select index 0 in the empty-rows combo.
            // The lines below run afterwards and overwrite both with the saved values.
            this.checkBoxRowFill.Checked = this.myReportDesignerData.IsRowFill;
            // When row fill is off, the checkbox stays unchecked and raises no event, so the
            // height box keeps its designer text (empty) and is only disabled.
            if (this.myReportDesignerData.IsRowFill)
            {
                this.textBoxFillRowHeight.Enabled = true;
                this.textBoxFillRowHeight.Text = myReportDesignerData.FillRowHeight.ToString();
            }
            else
            {
                this.textBoxFillRowHeight.Enabled = false;
            }
            this.checkBoxNoShowPageTop.Checked = this.myReportDesignerData.NoShowPageTop;
            if (string.IsNullOrEmpty(myReportDesignerData.TitleShowCondition))
            {
                // When no condition is saved, the title defaults to "无条件显示". The combo text is free
                // text, so any typed value is saved back unchanged.
                this.comboBoxTitleShowCondition.Text = "无条件显示";
            }
            else
            {
                this.comboBoxTitleShowCondition.Text = myReportDesignerData.TitleShowCondition;
            }
            // An empty or unrecognised saved value leaves the combo as it is: index -1 when row
            // fill is off, or index 0 as chosen by the row-fill handler when it is on.
            if (!string.IsNullOrEmpty(myReportDesignerData.EmptyRowsPrintOn))
            {
                string emptyRowsPrintOn = myReportDesignerData.EmptyRowsPrintOn;
                if (emptyRowsPrintOn == "纸张尾部")
                    this.comboBoxEmptyRowsPrintOn.SelectedIndex = 0;
                else if (emptyRowsPrintOn == "行尾")
                    this.comboBoxEmptyRowsPrintOn.SelectedIndex = 1;
            }
            if (this.myReportDesignerData.ThickChildBand_OutLine)
            {
                this.checkBoxThickChildBandOutLine.Checked = true;
            }
            else
            {
                this.checkBoxThickChildBandOutLine.Checked = false;
            }
            // This box is set before the two thin-line boxes below, and the order matters.
            // Checking either thin-line box raises a handler that forces this box on. So a saved
            // state of "append off, thin line on" reloads with append on.
            if (this.myReportDesignerData.AS_AppendUserScript)
            {
                this.checkBoxAppendUserScript.Checked = true;
            }
            else
            {
                this.checkBoxAppendUserScript.Checked = false;
            }
            if (this.myReportDesignerData.AS_ThinColumnFootBand_BottomLine)
            {
                this.checkBoxThinColumnFootBottomLine.Checked = true;
            }
            else
            {
                this.checkBoxThinColumnFootBottomLine.Checked = false;
            }
            if (this.myReportDesignerData.AS_ThinReportSummanyBand_TopLine)
            {
                this.checkBoxThinSummaryTopLine.Checked = true;
            }
            else
            {
                this.checkBoxThinSummaryTopLine.Checked = false;
            }
        }

        /// <summary>
        /// 保存并退出
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件变量</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With row fill off, the text box is ignored and FillRowHeight keeps its previous
            // value.
            if (this.checkBoxRowFill.Checked)
            {
                // The pattern accepts digits only, so empty text, signs and decimals are rejected.
                // For example, "20" passes and "-5" or "2.5" do not, nor does a number past int's range.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9]+$");
                if (regex.IsMatch(textBoxFillRowHeight.Text) && int.TryParse(textBoxFillRowHeight.Text, out int fillRowHeight))
                {
                    myReportDesignerData.FillRowHeight = fillRowHeight;
                }
                else
                {
                    MessageBox.Show("请输入数字！");
                    // The dialog stays open, and nothing has been written to the data object yet.
                    return;
                }
            }
            myReportDesignerData.HideZeros = this.checkBoxHideZeros.Checked;
            myReportDesignerData.IsRowFill = this.checkBoxRowFill.Checked;
            myReportDesignerData.NoShowPageTop = this.checkBoxNoShowPageTop.Checked;
            myReportDesignerData.TitleShowCondition = this.comboBoxTitleShowCondition.Text;
            // EmptyRowsPrintOn is written only when row fill is on and an item is selected. If row
            // fill is off, or the user typed text that matches no item (index -1), the old value
            // stays.
            if (this.checkBoxRowFill.Checked)
            {
                if (this.comboBoxEmptyRowsPrintOn.SelectedIndex == 0)
                {
                    myReportDesignerData.EmptyRowsPrintOn = "纸张尾部";
                }
                else if (this.comboBoxEmptyRowsPrintOn.SelectedIndex == 1)
                {
                    myReportDesignerData.EmptyRowsPrintOn = "行尾";
                }
            }
            myReportDesignerData.ThickChildBand_OutLine = this.checkBoxThickChildBandOutLine.Checked;
            myReportDesignerData.AS_AppendUserScript = this.checkBoxAppendUserScript.Checked;
            myReportDesignerData.AS_ThinColumnFootBand_BottomLine = this.checkBoxThinColumnFootBottomLine.Checked;
            myReportDesignerData.AS_ThinReportSummanyBand_TopLine = this.checkBoxThinSummaryTopLine.Checked;
            // Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog
            // returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件变量</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way makes ShowDialog return Cancel, and none of the edits
            // reach the data object.
            this.Close();
        }

        /// <summary>
        /// 填充每行
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件变量</param>
        private void checkBoxRowFill_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRowFill.Checked)
            {
                this.textBoxFillRowHeight.Enabled = true;
                // The height is prefilled only when the box is empty, so a loaded or typed value
                // survives toggling. It uses the first worksheet's height of the last zone row.
                // For example, with 5 zone rows it reads row index 4. The Any() check keeps the
                // index from becoming -1.
                if (string.IsNullOrEmpty(textBoxFillRowHeight.Text) && myReportDesignerData.ZoneRows.Any())
                {
                    textBoxFillRowHeight.Text = myReportDesignerData.MainWorkbook.Worksheets[0].GetRowHeight(myReportDesignerData.ZoneRows.Count - 1).ToString();
                }
                this.labelEmptyRowsPrintOn.Enabled = true;
                this.comboBoxEmptyRowsPrintOn.Enabled = true;
                // The first option is chosen only when nothing is selected, so toggling row fill
                // off and on keeps an earlier choice.
                if (this.comboBoxEmptyRowsPrintOn.SelectedIndex == -1)
                {
                    this.comboBoxEmptyRowsPrintOn.SelectedIndex = 0;
                }
            }
            else
            {
                this.textBoxFillRowHeight.Enabled = false;
                this.labelEmptyRowsPrintOn.Enabled = false;
                this.comboBoxEmptyRowsPrintOn.Enabled = false;
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件变量</param>
        private void OptionForm_Shown(object sender, EventArgs e)
        {
            // This repeats the enable/disable step because, when Init leaves row fill unchecked,
            // the CheckedChanged handler never runs. Without it, the label and combo would stay
            // enabled as the designer left them.
            if (this.checkBoxRowFill.Checked)
            {
                this.labelEmptyRowsPrintOn.Enabled = true;
                this.comboBoxEmptyRowsPrintOn.Enabled = true;
            }
            else
            {
                this.labelEmptyRowsPrintOn.Enabled = false;
                this.comboBoxEmptyRowsPrintOn.Enabled = false;
            }
        }

        /// <summary>
        /// 对齐末页列脚底部细直线和右对齐数字
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件变量</param>
        private void checkBoxThinColumnFootBottomLine_CheckedChanged(object sender, EventArgs e)
        {
            // This only ever turns the append box on. Unchecking the thin line leaves the append
            // box checked, and the user can still uncheck it by hand afterwards.
            if (this.checkBoxThinColumnFootBottomLine.Checked)
            {
                this.checkBoxAppendUserScript.Checked = true;
            }
        }

        /// <summary>
        /// 报表汇总区顶部细直线
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件变量</param>
        private void checkBoxThinSummaryTopLine_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the column-foot line: checking the summary top line turns on the append
            // box, and unchecking it changes nothing.
            if (this.checkBoxThinSummaryTopLine.Checked)
            {
                this.checkBoxAppendUserScript.Checked = true;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container disposes any components it holds. The base call then
            // releases the form's own controls and window.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Lays out the controls and wires the three CheckedChanged handlers, the two button clicks
        /// and Shown. The row-fill and append checkboxes are placed at the top edge of their
        /// untitled group boxes, so each acts as its group's heading.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxOptions = new GroupBox();
            this.groupBoxRowFill = new GroupBox();
            this.comboBoxEmptyRowsPrintOn = new ComboBox();
            this.labelEmptyRowsPrintOn = new Label();
            this.checkBoxRowFill = new CheckBox();
            this.comboBoxTitleShowCondition = new ComboBox();
            this.labelTitle = new Label();
            this.checkBoxNoShowPageTop = new CheckBox();
            this.textBoxFillRowHeight = new TextBox();
            this.labelFillRowHeight = new Label();
            this.checkBoxHideZeros = new CheckBox();
            this.panelBottom = new Panel();
            this.buttonClose = new Button();
            this.buttonOk = new Button();
            this.labelLine = new Label();
            this.checkBoxThinColumnFootBottomLine = new CheckBox();
            this.groupBoxUserScript = new GroupBox();
            this.checkBoxThinSummaryTopLine = new CheckBox();
            this.checkBoxThickChildBandOutLine = new CheckBox();
            this.checkBoxAppendUserScript = new CheckBox();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxRowFill.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.groupBoxUserScript.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxThickChildBandOutLine);
            this.groupBoxOptions.Controls.Add(this.groupBoxUserScript);
            this.groupBoxOptions.Controls.Add(this.groupBoxRowFill);
            this.groupBoxOptions.Controls.Add(this.comboBoxTitleShowCondition);
            this.groupBoxOptions.Controls.Add(this.labelTitle);
            this.groupBoxOptions.Controls.Add(this.checkBoxNoShowPageTop);
            this.groupBoxOptions.Controls.Add(this.textBoxFillRowHeight);
            this.groupBoxOptions.Controls.Add(this.labelFillRowHeight);
            this.groupBoxOptions.Controls.Add(this.checkBoxHideZeros);
            this.groupBoxOptions.Location = new Point(12, 12);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new Size(279, 366);
            this.groupBoxOptions.TabIndex = 0;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "选项";
            // 
            // groupBoxRowFill
            // 
            this.groupBoxRowFill.Controls.Add(this.comboBoxEmptyRowsPrintOn);
            this.groupBoxRowFill.Controls.Add(this.labelEmptyRowsPrintOn);
            this.groupBoxRowFill.Controls.Add(this.checkBoxRowFill);
            this.groupBoxRowFill.Location = new Point(22, 54);
            this.groupBoxRowFill.Name = "groupBoxRowFill";
            this.groupBoxRowFill.Size = new Size(238, 66);
            this.groupBoxRowFill.TabIndex = 8;
            this.groupBoxRowFill.TabStop = false;
            // 
            // comboBoxEmptyRowsPrintOn
            // 
            this.comboBoxEmptyRowsPrintOn.FormattingEnabled = true;
            this.comboBoxEmptyRowsPrintOn.Items.AddRange(new object[] { "纸张尾部", "行尾" });
            this.comboBoxEmptyRowsPrintOn.Location = new Point(84, 32);
            this.comboBoxEmptyRowsPrintOn.Name = "comboBoxEmptyRowsPrintOn";
            this.comboBoxEmptyRowsPrintOn.Size = new Size(116, 20);
            this.comboBoxEmptyRowsPrintOn.TabIndex = 9;
            // 
            // labelEmptyRowsPrintOn
            // 
            this.labelEmptyRowsPrintOn.AutoSize = true;
            this.labelEmptyRowsPrintOn.Location = new Point(13, 35);
            this.labelEmptyRowsPrintOn.Name = "labelEmptyRowsPrintOn";
            this.labelEmptyRowsPrintOn.Size = new Size(65, 12);
            this.labelEmptyRowsPrintOn.TabIndex = 8;
            this.labelEmptyRowsPrintOn.Text = "空行打印于：";
            // 
            // checkBoxRowFill
            // 
            this.checkBoxRowFill.AutoSize = true;
            this.checkBoxRowFill.Location = new Point(15, 0);
            this.checkBoxRowFill.Name = "checkBoxRowFill";
            this.checkBoxRowFill.Size = new Size(132, 16);
            this.checkBoxRowFill.TabIndex = 1;
            this.checkBoxRowFill.Text = "填充空行";
            this.checkBoxRowFill.UseVisualStyleBackColor = true;
            this.checkBoxRowFill.CheckedChanged += new EventHandler(this.checkBoxRowFill_CheckedChanged);
            // 
            // comboBoxTitleShowCondition
            // 
            this.comboBoxTitleShowCondition.FormattingEnabled = true;
            this.comboBoxTitleShowCondition.Items.AddRange(new object[] { "无条件显示", "只在第一页显示", "在每一页的顶端显示" });
            this.comboBoxTitleShowCondition.Location = new Point(106, 164);
            this.comboBoxTitleShowCondition.Name = "comboBoxTitleShowCondition";
            this.comboBoxTitleShowCondition.Size = new Size(116, 20);
            this.comboBoxTitleShowCondition.TabIndex = 7;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(23, 167);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(29, 12);
            this.labelTitle.TabIndex = 6;
            this.labelTitle.Text = "标题";
            // 
            // checkBoxNoShowPageTop
            // 
            this.checkBoxNoShowPageTop.AutoSize = true;
            this.checkBoxNoShowPageTop.Location = new Point(25, 199);
            this.checkBoxNoShowPageTop.Name = "checkBoxNoShowPageTop";
            this.checkBoxNoShowPageTop.Size = new Size(84, 16);
            this.checkBoxNoShowPageTop.TabIndex = 5;
            this.checkBoxNoShowPageTop.Text = "不显示页眉";
            this.checkBoxNoShowPageTop.UseVisualStyleBackColor = true;
            // 
            // textBoxFillRowHeight
            // 
            this.textBoxFillRowHeight.Location = new Point(106, 131);
            this.textBoxFillRowHeight.Name = "textBoxFillRowHeight";
            this.textBoxFillRowHeight.Size = new Size(116, 21);
            this.textBoxFillRowHeight.TabIndex = 3;
            // 
            // labelFillRowHeight
            // 
            this.labelFillRowHeight.AutoSize = true;
            this.labelFillRowHeight.Location = new Point(23, 134);
            this.labelFillRowHeight.Name = "labelFillRowHeight";
            this.labelFillRowHeight.Size = new Size(77, 12);
            this.labelFillRowHeight.TabIndex = 2;
            this.labelFillRowHeight.Text = "填充行高：";
            // 
            // checkBoxHideZeros
            // 
            this.checkBoxHideZeros.AutoSize = true;
            this.checkBoxHideZeros.Location = new Point(22, 29);
            this.checkBoxHideZeros.Name = "checkBoxHideZeros";
            this.checkBoxHideZeros.Size = new Size(114, 16);
            this.checkBoxHideZeros.TabIndex = 0;
            this.checkBoxHideZeros.Text = "隐藏零值";
            this.checkBoxHideZeros.UseVisualStyleBackColor = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Controls.Add(this.labelLine);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 389);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(303, 42);
            this.panelBottom.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(154, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(73, 10);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // labelLine
            // 
            this.labelLine.BorderStyle = BorderStyle.Fixed3D;
            this.labelLine.Dock = DockStyle.Top;
            this.labelLine.Location = new Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new Size(303, 2);
            this.labelLine.TabIndex = 3;
            // 
            // checkBoxThinColumnFootBottomLine
            // 
            this.checkBoxThinColumnFootBottomLine.AutoSize = true;
            this.checkBoxThinColumnFootBottomLine.Location = new Point(24, 31);
            this.checkBoxThinColumnFootBottomLine.Name = "checkBoxThinColumnFootBottomLine";
            this.checkBoxThinColumnFootBottomLine.Size = new Size(156, 16);
            this.checkBoxThinColumnFootBottomLine.TabIndex = 9;
            this.checkBoxThinColumnFootBottomLine.Text = "末页列脚底部细直线";
            this.checkBoxThinColumnFootBottomLine.UseVisualStyleBackColor = true;
            this.checkBoxThinColumnFootBottomLine.CheckedChanged += new EventHandler(this.checkBoxThinColumnFootBottomLine_CheckedChanged);
            // 
            // groupBoxUserScript
            // 
            this.groupBoxUserScript.Controls.Add(this.checkBoxAppendUserScript);
            this.groupBoxUserScript.Controls.Add(this.checkBoxThinSummaryTopLine);
            this.groupBoxUserScript.Controls.Add(this.checkBoxThinColumnFootBottomLine);
            this.groupBoxUserScript.Location = new Point(25, 252);
            this.groupBoxUserScript.Name = "groupBoxUserScript";
            this.groupBoxUserScript.Size = new Size(235, 99);
            this.groupBoxUserScript.TabIndex = 10;
            this.groupBoxUserScript.TabStop = false;
            // 
            // checkBoxThinSummaryTopLine
            // 
            this.checkBoxThinSummaryTopLine.AutoSize = true;
            this.checkBoxThinSummaryTopLine.Location = new Point(24, 63);
            this.checkBoxThinSummaryTopLine.Name = "checkBoxThinSummaryTopLine";
            this.checkBoxThinSummaryTopLine.Size = new Size(156, 16);
            this.checkBoxThinSummaryTopLine.TabIndex = 10;
            this.checkBoxThinSummaryTopLine.Text = "汇总区顶部细直线";
            this.checkBoxThinSummaryTopLine.UseVisualStyleBackColor = true;
            this.checkBoxThinSummaryTopLine.CheckedChanged += new EventHandler(this.checkBoxThinSummaryTopLine_CheckedChanged);
            // 
            // checkBoxThickChildBandOutLine
            // 
            this.checkBoxThickChildBandOutLine.AutoSize = true;
            this.checkBoxThickChildBandOutLine.Location = new Point(25, 230);
            this.checkBoxThickChildBandOutLine.Name = "checkBoxThickChildBandOutLine";
            this.checkBoxThickChildBandOutLine.Size = new Size(180, 16);
            this.checkBoxThickChildBandOutLine.TabIndex = 11;
            this.checkBoxThickChildBandOutLine.Text = "加粗子区外框线";
            this.checkBoxThickChildBandOutLine.UseVisualStyleBackColor = true;
            // 
            // checkBoxAppendUserScript
            // 
            this.checkBoxAppendUserScript.AutoSize = true;
            this.checkBoxAppendUserScript.Location = new Point(15, 0);
            this.checkBoxAppendUserScript.Name = "checkBoxAppendUserScript";
            this.checkBoxAppendUserScript.Size = new Size(96, 16);
            this.checkBoxAppendUserScript.TabIndex = 11;
            this.checkBoxAppendUserScript.Text = "追加用户脚本";
            this.checkBoxAppendUserScript.UseVisualStyleBackColor = true;
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(303, 431);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.groupBoxOptions);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "报表选项";
            this.Shown += new EventHandler(this.OptionForm_Shown);
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxRowFill.ResumeLayout(false);
            this.groupBoxRowFill.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.groupBoxUserScript.ResumeLayout(false);
            this.groupBoxUserScript.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion 窗体设计器生成的代码
    }
}
