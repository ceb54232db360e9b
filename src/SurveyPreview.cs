/*
 * Shows one survey read from the database as a read-only list, with each question as a ListView
 * group and its options as items, and can write that list to an Excel workbook. The constructor
 * builds the controls and then fills them through BindData, and the Load handler adds the single
 * column that the Details view draws items in. Export reads nothing from the database. It copies
 * the label texts and the ListView groups as they stand, so whatever BindData wrote is what lands
 * in the sheet. Both buttons are disabled while an export runs, and its exit paths put them back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 预览调查窗口
    /// </summary>
    public class SurveyPreview : SurveryWin
    {
        /// <summary>
        /// 创建带id的预览问卷窗口
        /// </summary>
        /// <param name="sid">问卷id</param>
        public SurveyPreview(string sid)
        {
            // InitializeComponent has to run first, because BindData writes into the labels and
            // the ListView it creates.
            InitializeComponent();
            BindData(sid);
        }
        /// <summary>
        /// 清理任何正在使用的资源
        /// </summary>
        /// <param name="disposing">托管资源为真；否则为假</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null here because InitializeComponent never assigns it, so only the
            // base class disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面初始化

        /// <summary>
        /// These labels carry the survey header text, and ExpToExcel copies their Text into the
        /// sheet, so changing their wording also changes the exported cells.
        /// </summary>
        private System.Windows.Forms.Label SurveyName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label InCountLab;
        private System.Windows.Forms.Label ReClaimLab;
        private System.Windows.Forms.Label SDatetLab;
        private System.Windows.Forms.Label OutCountLab;
        private System.Windows.Forms.Label SponsorLab;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// TPViewLV holds one group per question and one item per option, and it is the only data
        /// source for the export.
        /// </summary>
        private System.Windows.Forms.ListView TPViewLV;
        private System.Windows.Forms.Button BackBtn;
        private System.Windows.Forms.Button OutExcelBtn;
        private System.Windows.Forms.Label TitleCountLab;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SurveyName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.InCountLab = new System.Windows.Forms.Label();
            this.ReClaimLab = new System.Windows.Forms.Label();
            this.TitleCountLab = new System.Windows.Forms.Label();
            this.SDatetLab = new System.Windows.Forms.Label();
            this.OutCountLab = new System.Windows.Forms.Label();
            this.SponsorLab = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TPViewLV = new System.Windows.Forms.ListView();
            this.BackBtn = new System.Windows.Forms.Button();
            this.OutExcelBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SurveyName
            // 
            this.SurveyName.AutoEllipsis = true;
            this.SurveyName.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SurveyName.Location = new System.Drawing.Point(254, 8);
            this.SurveyName.Name = "SurveyName";
            this.SurveyName.Size = new System.Drawing.Size(259, 50);
            this.SurveyName.TabIndex = 1;
            this.SurveyName.Text = "新农村建设背景下民族地区农村思想政治工作研究";
            this.SurveyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.InCountLab);
            this.panel1.Controls.Add(this.ReClaimLab);
            this.panel1.Controls.Add(this.TitleCountLab);
            this.panel1.Controls.Add(this.SDatetLab);
            this.panel1.Controls.Add(this.OutCountLab);
            this.panel1.Controls.Add(this.SponsorLab);
            this.panel1.Controls.Add(this.SurveyName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 119);
            this.panel1.TabIndex = 3;
            // 
            // InCountLab
            // 
            this.InCountLab.AutoSize = true;
            this.InCountLab.Font = new System.Drawing.Font("宋体", 9F);
            this.InCountLab.Location = new System.Drawing.Point(341, 89);
            this.InCountLab.Name = "InCountLab";
            this.InCountLab.Size = new System.Drawing.Size(53, 12);
            this.InCountLab.TabIndex = 8;
            this.InCountLab.Text = "统计问卷";
            // 
            // ReClaimLab
            // 
            this.ReClaimLab.AutoSize = true;
            this.ReClaimLab.Font = new System.Drawing.Font("宋体", 9F);
            this.ReClaimLab.Location = new System.Drawing.Point(517, 89);
            this.ReClaimLab.Name = "ReClaimLab";
            this.ReClaimLab.Size = new System.Drawing.Size(41, 12);
            this.ReClaimLab.TabIndex = 9;
            this.ReClaimLab.Text = "统计率";
            // 
            // TitleCountLab
            // 
            this.TitleCountLab.AutoSize = true;
            this.TitleCountLab.Font = new System.Drawing.Font("宋体", 9F);
            this.TitleCountLab.Location = new System.Drawing.Point(517, 63);
            this.TitleCountLab.Name = "TitleCountLab";
            this.TitleCountLab.Size = new System.Drawing.Size(41, 12);
            this.TitleCountLab.TabIndex = 7;
            this.TitleCountLab.Text = "题目数";
            // 
            // SDatetLab
            // 
            this.SDatetLab.AutoSize = true;
            this.SDatetLab.Font = new System.Drawing.Font("宋体", 9F);
            this.SDatetLab.Location = new System.Drawing.Point(341, 63);
            this.SDatetLab.Name = "SDatetLab";
            this.SDatetLab.Size = new System.Drawing.Size(29, 12);
            this.SDatetLab.TabIndex = 7;
            this.SDatetLab.Text = "时间";
            // 
            // OutCountLab
            // 
            this.OutCountLab.AutoSize = true;
            this.OutCountLab.Font = new System.Drawing.Font("宋体", 9F);
            this.OutCountLab.Location = new System.Drawing.Point(185, 89);
            this.OutCountLab.Name = "OutCountLab";
            this.OutCountLab.Size = new System.Drawing.Size(53, 12);
            this.OutCountLab.TabIndex = 5;
            this.OutCountLab.Text = "发放问卷";
            // 
            // SponsorLab
            // 
            this.SponsorLab.AutoSize = true;
            this.SponsorLab.Font = new System.Drawing.Font("宋体", 9F);
            this.SponsorLab.Location = new System.Drawing.Point(185, 63);
            this.SponsorLab.Name = "SponsorLab";
            this.SponsorLab.Size = new System.Drawing.Size(41, 12);
            this.SponsorLab.TabIndex = 6;
            this.SponsorLab.Text = "发起者";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 119);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(792, 548);
            this.panel2.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TPViewLV);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BackBtn);
            this.splitContainer1.Panel2.Controls.Add(this.OutExcelBtn);
            this.splitContainer1.Size = new System.Drawing.Size(792, 548);
            this.splitContainer1.SplitterDistance = 499;
            this.splitContainer1.TabIndex = 0;
            // 
            // TPViewLV
            // 
            this.TPViewLV.AutoArrange = false;
            this.TPViewLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TPViewLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TPViewLV.Font = new System.Drawing.Font("宋体", 10F);
            this.TPViewLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TPViewLV.Location = new System.Drawing.Point(0, 0);
            this.TPViewLV.Name = "TPViewLV";
            this.TPViewLV.Size = new System.Drawing.Size(788, 495);
            this.TPViewLV.TabIndex = 2;
            this.TPViewLV.TileSize = new System.Drawing.Size(200, 34);
            this.TPViewLV.UseCompatibleStateImageBehavior = false;
            this.TPViewLV.View = System.Windows.Forms.View.Details;
            // 
            // BackBtn
            // 
            this.BackBtn.BackColor = System.Drawing.Color.White;
            this.BackBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BackBtn.Font = new System.Drawing.Font("宋体", 10F);
            this.BackBtn.Location = new System.Drawing.Point(386, 6);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(62, 26);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.Text = "返 回";
            this.BackBtn.UseVisualStyleBackColor = false;
            // 
            // OutExcelBtn
            // 
            this.OutExcelBtn.BackColor = System.Drawing.Color.White;
            this.OutExcelBtn.Font = new System.Drawing.Font("宋体", 10F);
            this.OutExcelBtn.Location = new System.Drawing.Point(272, 5);
            this.OutExcelBtn.Name = "OutExcelBtn";
            this.OutExcelBtn.Size = new System.Drawing.Size(96, 27);
            this.OutExcelBtn.TabIndex = 0;
            this.OutExcelBtn.Text = "导出到Excel";
            this.OutExcelBtn.UseVisualStyleBackColor = false;
            this.OutExcelBtn.Click += new System.EventHandler(this.OutExcelBtn_Click);
            // 
            // SurveyPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.BackBtn;
            this.ClientSize = new System.Drawing.Size(792, 667);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.Name = "SurveyPreview";
            this.TabText = "预览问卷";
            this.Text = "预览问卷";
            this.Load += new System.EventHandler(this.PreviewSurvey_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region 方法

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void PreviewSurvey_Load(object sender, EventArgs e)
        {
            // In Details view the items need a column to be drawn in. Its width is 82% of the
            // list's width at load: for example, 788 × 0.82 = 646.16, which rounds to 646 pixels.
            ColumnHeader ch = new ColumnHeader();
            ch.Width = Convert.ToInt32( this.TPViewLV.Width * 0.82);
            this.TPViewLV.Columns.Add(ch);
        }
        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="listviewname">ListView控件</param>
        private void ExpToExcel(ListView listviewname)
        {
            // An empty list returns before any button is disabled, so nothing needs restoring.
            // This happens when the survey has no questions.
            if (listviewname.Items.Count == 0)return;
            this.OutExcelBtn.Enabled = false;
            this.OutExcelBtn.Text = "正在导出……";
            this.BackBtn.Enabled = false;
            bool isExportOk=false;  //是否导出成功
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "请选择保存的路径";
            dlg.DefaultExt = "xls";
            dlg.Filter = "Excel文件|*.xls";
            dlg.RestoreDirectory = true;
            // Cancelling the dialog goes to the final else branch, which only restores the
            // buttons.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (excelapp == null)
                {
                    MessageBox.Show("无法创建Excel表格，可能是您的电脑上没有安装Excel！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    //添加内容
                    Microsoft.Office.Interop.Excel.Workbooks workbooks = excelapp.Workbooks;
                    // xlWBATWorksheet creates a workbook with a single worksheet, which sheet 1
                    // below refers to.
                    Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                    //表名
                    Microsoft.Office.Interop.Excel.Sheets sheets = workbook.Worksheets;
                    Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(1);
                    //设置行高度
                    excelapp.Cells.Select();
                    // These settings cover every cell of the active sheet, and the ranges set
                    // further down override them for the header and question cells.
                    excelapp.Cells.RowHeight = 30;
                    //设置字体大小
                    excelapp.Cells.Font.Size = 10;
                    excelapp.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    //填入问卷基本信息
                    worksheet.Cells[1, 2] = this.SurveyName.Text;
                    worksheet.Cells[2, 1] = this.SponsorLab.Text;
                    worksheet.Cells[2, 2] = this.SDatetLab.Text;
                    worksheet.Cells[2, 3] = this.TitleCountLab.Text;
                    worksheet.Cells[3, 1] = this.OutCountLab.Text;
                    worksheet.Cells[3, 2] = this.InCountLab.Text;
                    worksheet.Cells[3, 3] = this.ReClaimLab.Text;
                    //写标题和题目选项
                    int relRow = 4;
                    Microsoft.Office.Interop.Excel.Range range = excelapp.get_Range(worksheet.Cells[relRow, 1], worksheet.Cells[relRow, 1]);
                    range.Select();
                    int groupCount = listviewname.Groups.Count;
                    try
                    {
                        for (int i = 1; i <= groupCount; i++)
                        {
                            worksheet.Cells[relRow, 1] = listviewname.Groups[i - 1].Header;
                            relRow++;
                            foreach (ListViewItem item in listviewname.Groups[i - 1].Items)
                            {
                                worksheet.Cells[relRow, 1] = item.Text;
                                relRow++;
                            }
                        }//结束对题目分组循环
                    }
                    catch (Exception e)
                    {
                        // An error while writing cells is shown, and then the export goes on, so
                        // the file is still styled and saved with the rows written so far.
                        MessageBox.Show(e.ToString());
                    }

                    //设置标题单元格字体、大小、粗细、颜色、背景等
                    range = excelapp.get_Range(worksheet.Cells[1, 2], worksheet.Cells[1, 2]);
                    range.Font.Name = "宋体";
                    range.Font.Size = 25;
                    range.Font.Bold = true;//粗体
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    //设置基本信息单元格字体、大小、颜色
                    range = excelapp.get_Range(worksheet.Cells[2, 1], worksheet.Cells[3, 3]);
                    range.Font.Name = "宋体";
                    range.Font.Size = 10;
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    // Setting a width on A2:C3 widens columns A to C for the whole sheet.
                    range.ColumnWidth = 18;
                    range.RowHeight = 20;
                    //设置试题单元格字体颜色、背景
                    // Done before the question rows below, which lie in this range too.
                    range = excelapp.get_Range(worksheet.Cells[5, 1], worksheet.Cells[listviewname.Items.Count + 5 + listviewname.Groups.Count, listviewname.Columns.Count]);
                    // The range above ends at row items + groups + 5, and placeholder items count
                    // too. In the example, 5 items and 2 groups give row 12, and the column count
                    // is the ListView's, which is 1 after Load.
                    range.Font.Name = "宋体";
                    range.Font.Size = 12;
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    //设置题目单元格字体、大小、颜色、背景
                    range = excelapp.get_Range(worksheet.Cells[4, 1], worksheet.Cells[4, 1]);
                    range.Font.Name = "宋体";
                    range.Font.Size = 14;
                    range.Font.Bold = true;
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    // titleRow starts on the first header, and each step adds that group's item
                    // count plus its header row: 4 → 7 → 11 in the example. The last step lands on
                    // the row after the final option.
                    int titleRow = 4;  //用来动态指记录题目在EXCEL中的位置
                    for (int j = 0; j < listviewname.Groups.Count; j++)
                    {
                        titleRow += listviewname.Groups[j].Items.Count + 1;
                        range = excelapp.get_Range(worksheet.Cells[titleRow, 1], worksheet.Cells[titleRow, 1]);
                        range.Font.Name = "宋体";
                        range.Font.Size = 14;
                        range.Font.Bold = true;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    }

                    try
                    {
                        // Marking the workbook as saved makes Excel treat it as unchanged, so Quit
                        // does not stop to ask about saving. SaveCopyAs writes the file to the
                        // chosen path without changing that state.
                        workbook.Saved = true;
                        //保存
                        workbook.SaveCopyAs(dlg.FileName);
                        isExportOk = true;
                    }
                    catch (Exception)//写入出错了
                    {
                        // A failed save restores the buttons, quits Excel and returns, so the
                        // prompt to open the file is skipped.
                        isExportOk = false;
                        this.OutExcelBtn.Enabled = true;
                        this.OutExcelBtn.Text = "导出到Excel";
                        this.BackBtn.Enabled = true;
                        MessageBox.Show("导出文件时出错,文件可能正被打开！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        excelapp.Quit();
                        return;
                    }
                    // Without Quit on this path the Excel process started above would keep
                    // running. The collection afterwards lets the runtime release COM wrappers
                    // that are no longer referenced.
                    excelapp.Quit();//易错易忘
                    System.GC.Collect();
                    // The export button stays disabled and shows this text while the open-file
                    // question is up, and every answer to it restores the button.
                    this.OutExcelBtn.Text = "导出成功！";
                    this.BackBtn.Enabled = true;

                    if (MessageBox.Show("导出成功！\n是否需要打开导出的文件？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // isExportOk is always true here because the failure path has already
                        // returned, so the existence check is what decides this branch.
                        if (isExportOk && System.IO.File.Exists(dlg.FileName))
                        {
                            // Process.Start with a file path opens the file in the program
                            // registered for .xls.
                            System.Diagnostics.Process.Start(dlg.FileName);
                            this.OutExcelBtn.Enabled = true;
                            this.OutExcelBtn.Text = "导出到Excel";
                            this.BackBtn.Enabled = true;
                        }
                        else
                        {
                            MessageBox.Show("打开文件出错，请检查文件是否存在！" + dlg.FileName, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.OutExcelBtn.Enabled = true;
                            this.OutExcelBtn.Text = "导出到Excel";
                            this.BackBtn.Enabled = true;
                        }
                    }
                    else
                    {
                        this.OutExcelBtn.Enabled = true;
                        this.OutExcelBtn.Text = "导出到Excel";
                        this.BackBtn.Enabled = true;
                    }

                    
                }

            }
            else
            {
                this.OutExcelBtn.Enabled = true;
                this.OutExcelBtn.Text = "导出到Excel";
                this.BackBtn.Enabled = true;
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="sid"></param>
        private void BindData(string sid)
        {
            // All three kinds of query go through GetDataTable: one for the survey row, one for
            // its questions, and one per question for its options.
            DbOperate dbopr = new DbOperate();
            //查找对应的问卷
            string SearchWJSql = "Select Survey_Name,Survey_Sponsor,Survey_OutCount,Survey_Count,Survey_TitleCount,Survey_DateTime From Lj_Survey Where id=" + Convert.ToInt32(sid);
            // Convert.ToInt32(sid) turns the id into a number before it joins the SQL text, so a
            // non-numeric sid throws FormatException before any query runs. Columns are read by
            // position: 0 name, 1 sponsor, 2 issued, 3 counted, 4 question count, 5 date.
            DataTable dt = dbopr.GetDataTable(SearchWJSql);
            if (dt.Rows.Count > 0)//问卷存在的情况
            {
                this.SurveyName.Text = dt.Rows[0][0].ToString();
                this.SponsorLab.Text = "发起者：" + dt.Rows[0][1].ToString();
                string OutNum=dt.Rows[0][2].ToString(); //发放量
                // Both counts stay strings, and the rate below compares them with "0" as text.
                // Counted 45 of 60 issued gives 45/60 × 100 = 75.00%. With 0 issued and 12
                // counted, the third branch shows the count itself, 统计率：12.00%.
                string IncNum=dt.Rows[0][3].ToString(); //统计量
                //下面计算回收率
                if (IncNum == "0" && OutNum != "0")
                {
                    this.ReClaimLab.Text = "统计率：0.00%";
                }
                else if (IncNum == "0" && OutNum == "0")
                {
                    this.ReClaimLab.Text = "统计率：0.00%";
                }
                else if (IncNum != "0" && OutNum == "0")
                {
                    this.ReClaimLab.Text = "统计率：" + Convert.ToInt32(IncNum) + ".00%";
                }
                else
                {
                    // N2 gives two decimals in the current culture's format, so 1 of 3 gives
                    // 33.33.
                    this.ReClaimLab.Text = "统计率：" + string.Format("{0:N2}", Convert.ToDouble(IncNum) / Convert.ToDouble(OutNum) * 100) + "%";
                }
                this.OutCountLab.Text = "发放问卷：" + OutNum + "份";
                this.InCountLab.Text = "统计问卷：" + IncNum + "份";
                this.TitleCountLab.Text = "共有题目：" + dt.Rows[0][4].ToString() + "道";
                // ToLongDateString follows the long date pattern of the current culture.
                this.SDatetLab.Text = "发放时间：" + Convert.ToDateTime(dt.Rows[0][5]).ToLongDateString();
                //查找该问卷对应的题目
                string SearchTiSql = "Select id,title_Content From Lj_Title Where title_sid=" + Convert.ToInt32(sid);
                // The title_order sort fixes both the group order and the 1-based number in each
                // header, such as "1." before the first question's content.
                SearchTiSql +=" Order By title_order asc";
                DataTable tidt = dbopr.GetDataTable(SearchTiSql);
                // With no questions the list stays empty, and the export button then does nothing.
                if (tidt.Rows.Count > 0)
                {
                    string SearchOpSql = "";
                    //对Listview进行分组
                    System.Windows.Forms.ListViewGroup[] lvgp = new System.Windows.Forms.ListViewGroup[tidt.Rows.Count];
                    for (int i = 0; i < tidt.Rows.Count; i++)
                    {
                        lvgp[i] = new System.Windows.Forms.ListViewGroup();
                        lvgp[i].HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                        lvgp[i].Header = (i + 1).ToString() + "." + tidt.Rows[i][1].ToString();

                        #region 绑定列表框
                        // Options are fetched per question by its id, in whatever order the
                        // database returns them, because this query has no ORDER BY.
                        SearchOpSql = "Select result_content From Lj_Result Where Result_tid=" + Convert.ToInt32(tidt.Rows[i][0].ToString());
                        DataTable opdt = dbopr.GetDataTable(SearchOpSql);
                        if (opdt.Rows.Count == 0)
                        {
                            System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem("暂无选项");
                            item1.Group = lvgp[i];     //表示加入到第i个分组
                            this.TPViewLV.Items.Add(item1);
                            continue;
                        }
                        System.Windows.Forms.ListViewItem[] listviewitem = new System.Windows.Forms.ListViewItem[opdt.Rows.Count];
                        for (int j = 0; j < opdt.Rows.Count; j++)
                        {
                            listviewitem[j] = new System.Windows.Forms.ListViewItem();
                            // The leading space indents option text under its question, both in
                            // the list and in the exported cells.
                            listviewitem[j].Text = " " + opdt.Rows[j][0].ToString();
                            listviewitem[j].Group = lvgp[i];     //表示加入到第i个分组
                        }
                        //将数组中的图元一次加入到listView控件中
                        this.TPViewLV.Items.AddRange(listviewitem);
                        #endregion
                    }
                    //将分组数组加入到listView控件中
                    this.TPViewLV.Groups.AddRange(lvgp);
                }
            }
            else
            {
                MessageBox.Show("不存在本问卷，或许已被删除，请点击上面的[刷新]按钮刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The form closes as soon as it loads when the survey row is not found, so the
                // remaining labels keep their designer text. Closing here, before it is shown,
                // would dispose it under its caller.
                this.Load += delegate { this.Close(); };
            }
        }
        #endregion
        #region 事件

        /// <summary>
        /// 导出到Excel
        /// </summary>
        private void OutExcelBtn_Click(object sender, EventArgs e)
        {
            // Any exception that ExpToExcel does not catch itself ends up here, such as one from
            // creating the Excel application.
            try
            {
                ExpToExcel(this.TPViewLV);
            }
            catch (Exception)
            {
                // The buttons are given back so that the user can export again.
                this.OutExcelBtn.Enabled = true;
                this.OutExcelBtn.Text = "导出到Excel";
                this.BackBtn.Enabled = true;
                MessageBox.Show("导出出错了，请重新导出！请在导出时不要点击打开的Excel表格！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
