/*
 * Shows the surveys in Lj_Survey as a read-only grid, 30 rows per page, with link cells in each
 * row to preview, edit, add questions to, or delete that survey. Bind builds the grid for one row
 * offset. It adds four link columns, loads one page, and recounts the total to set the page count.
 * Load, refresh, delete and the page links all go through Bind. Every rebind after the first
 * clears the columns first, so the fixed column indices stay valid. The page links move the row
 * offset preIndex and the shown page number record together, and each is clamped on its own.
 */
namespace LJ_QuestionnaireSystem
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Survey management window. Grid columns 0 to 3 are the action links and columns 4 to 10 are
    /// the bound survey fields; column 4 holds the id and is hidden.
    /// </summary>
    public class SurveyManage : SurveryWin
    {
        private System.Windows.Forms.DataGridView SurveyDGridView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.LinkLabel NextLinkLab;
        private System.Windows.Forms.LinkLabel PreLinkLab;
        private System.Windows.Forms.Label allPageLab;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton RefToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurveyManage));
            this.SurveyDGridView = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.NextLinkLab = new System.Windows.Forms.LinkLabel();
            this.PreLinkLab = new System.Windows.Forms.LinkLabel();
            this.allPageLab = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.RefToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.SurveyDGridView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SurveyDGridView
            // 
            this.SurveyDGridView.AllowUserToAddRows = false;
            this.SurveyDGridView.AllowUserToDeleteRows = false;
            this.SurveyDGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SurveyDGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SurveyDGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SurveyDGridView.Location = new System.Drawing.Point(0, 0);
            this.SurveyDGridView.Name = "SurveyDGridView";
            this.SurveyDGridView.ReadOnly = true;
            this.SurveyDGridView.RowHeadersVisible = false;
            this.SurveyDGridView.RowTemplate.Height = 23;
            this.SurveyDGridView.Size = new System.Drawing.Size(733, 434);
            this.SurveyDGridView.TabIndex = 1;
            this.SurveyDGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SurveyDGridView_CellContentClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 22);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.SurveyDGridView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.NextLinkLab);
            this.splitContainer1.Panel2.Controls.Add(this.PreLinkLab);
            this.splitContainer1.Panel2.Controls.Add(this.allPageLab);
            this.splitContainer1.Size = new System.Drawing.Size(737, 477);
            this.splitContainer1.SplitterDistance = 438;
            this.splitContainer1.TabIndex = 3;
            // 
            // NextLinkLab
            // 
            this.NextLinkLab.AutoSize = true;
            this.NextLinkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NextLinkLab.Font = new System.Drawing.Font("宋体", 9F);
            this.NextLinkLab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.NextLinkLab.LinkColor = System.Drawing.Color.Black;
            this.NextLinkLab.Location = new System.Drawing.Point(118, 6);
            this.NextLinkLab.Name = "NextLinkLab";
            this.NextLinkLab.Size = new System.Drawing.Size(41, 12);
            this.NextLinkLab.TabIndex = 1;
            this.NextLinkLab.TabStop = true;
            this.NextLinkLab.Text = "下一页";
            this.NextLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NextLinkLab_LinkClicked);
            // 
            // PreLinkLab
            // 
            this.PreLinkLab.AutoSize = true;
            this.PreLinkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PreLinkLab.Font = new System.Drawing.Font("宋体", 9F);
            this.PreLinkLab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.PreLinkLab.LinkColor = System.Drawing.Color.Black;
            this.PreLinkLab.Location = new System.Drawing.Point(70, 6);
            this.PreLinkLab.Name = "PreLinkLab";
            this.PreLinkLab.Size = new System.Drawing.Size(41, 12);
            this.PreLinkLab.TabIndex = 1;
            this.PreLinkLab.TabStop = true;
            this.PreLinkLab.Text = "上一页";
            this.PreLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PreLinkLab_LinkClicked);
            // 
            // allPageLab
            // 
            this.allPageLab.AutoSize = true;
            this.allPageLab.Font = new System.Drawing.Font("宋体", 9F);
            this.allPageLab.Location = new System.Drawing.Point(8, 6);
            this.allPageLab.Name = "allPageLab";
            this.allPageLab.Size = new System.Drawing.Size(47, 12);
            this.allPageLab.TabIndex = 0;
            this.allPageLab.Text = "共1/8页";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 22);
            this.panel1.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefToolStripBtn,
            this.toolStripSeparator1,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(737, 22);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // RefToolStripBtn
            // 
            this.RefToolStripBtn.Font = new System.Drawing.Font("Tahoma", 9F);
            this.RefToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("RefToolStripBtn.Image")));
            this.RefToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefToolStripBtn.Name = "RefToolStripBtn";
            this.RefToolStripBtn.Size = new System.Drawing.Size(51, 19);
            this.RefToolStripBtn.Text = "刷新";
            this.RefToolStripBtn.Click += new System.EventHandler(this.RefToolStripBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 22);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(55, 19);
            this.toolStripLabel1.Text = "问卷列表";
            // 
            // SurveyManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(737, 499);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "SurveyManage";
            this.TabText = "问卷管理";
            this.Text = "问卷管理";
            this.Load += new System.EventHandler(this.SurveyManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SurveyDGridView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private System.ComponentModel.IContainer components = null;

        //选中的题目行
        private int preIndex = 0;

        //页大小，每页30条
        private int pageSize = 30;
        //总数据条数
        private int allRecords = 0;
        //当前页码
        private int record = 1;
        //数据操作类
        DbOperate dboperate = new DbOperate();

        /// <summary>
        /// 问卷管理窗体的默认构造方法
        /// </summary>
        public SurveyManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="pre"></param>
        private void Bind(int pre)
        {

            // The link columns are added before DataSource is set, so they take indices 0 to 3 and
            // the seven queried fields follow at 4 to 10. The header and visibility code below
            // depends on that order and on the grid having no columns on entry.
            DataGridViewLinkColumn PreViewColumn = new DataGridViewLinkColumn();

            // Each link column joins the grid before its Text is set: under Mono the setter needs the grid.
            SurveyDGridView.Columns.Add(PreViewColumn);
            PreViewColumn.Text = "预览问卷";
            PreViewColumn.Width = 60;
            // With UseColumnTextForLinkValue set, each cell shows the column Text, and that text
            // is what the click handler reads to choose an action.
            PreViewColumn.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn EditColumn = new DataGridViewLinkColumn();
            SurveyDGridView.Columns.Add(EditColumn);
            EditColumn.Text = "编辑问卷";
            EditColumn.Width = 60;
            EditColumn.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn titleAddColumn = new DataGridViewLinkColumn();
            SurveyDGridView.Columns.Add(titleAddColumn);
            titleAddColumn.Text = "添加题目";
            titleAddColumn.Width = 60;
            titleAddColumn.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn deleteColumn = new DataGridViewLinkColumn();
            SurveyDGridView.Columns.Add(deleteColumn);
            deleteColumn.Text = "删除";
            deleteColumn.Width = 35;
            deleteColumn.UseColumnTextForLinkValue = true;

            string sql = "Select id,Survey_Name,Survey_Sponsor,Survey_OutCount,Survey_Count,Survey_TitleCount,Survey_Datetime From Lj_survey";
            // pre is the row offset in steps of pageSize (0, 30, 60 and so on), as kept in
            // preIndex by the page links.
            DataTable dt = dboperate.GetPageDataTable(sql, pre, pageSize);

            string countSql = "Select Count(*) From Lj_Survey";
            // The total is read again on every bind, so the page count follows inserts and deletes
            // made since the last bind.
            allRecords = dboperate.ExcuteScrSql(countSql);

            // Ceiling division: 65 rows give 65/30+1 = 3 pages and 60 rows give 2. Anything from 0
            // to 30 rows gives 1, so the label never shows zero pages.
            if (allRecords > pageSize)
            {
                if (allRecords % pageSize != 0)
                {
                    page = allRecords / pageSize + 1;
                }
                else
                {
                    page = allRecords / pageSize;
                }
            }
            else
            {
                page = 1;
            }
            SurveyDGridView.DataSource = dt;
            // Column 4 is the survey id. It stays hidden, but the click handler reads it to
            // identify the row.
            SurveyDGridView.Columns[4].Visible = false;
            SurveyDGridView.Columns[0].HeaderText = "预览问卷";    //将默认的headertext替换成自定义的
            SurveyDGridView.Columns[1].HeaderText = "编辑问卷";
            SurveyDGridView.Columns[2].HeaderText = "添加题目";
            SurveyDGridView.Columns[3].HeaderText = "删除";
            SurveyDGridView.Columns[4].HeaderText = "问卷ID";
            SurveyDGridView.Columns[5].HeaderText = "问卷名称";
            SurveyDGridView.Columns[6].HeaderText = "问卷发起者";
            SurveyDGridView.Columns[7].HeaderText = "问卷发放份数";
            SurveyDGridView.Columns[8].HeaderText = "问卷统计份数";
            SurveyDGridView.Columns[9].HeaderText = "问卷题目数";
            SurveyDGridView.Columns[10].HeaderText = "发放时间";
        }

        //页总数
        private int page;

        /// <summary>
        /// 加载问卷管理窗体时，将题库中的问卷列表显示出来
        /// </summary>
        private void SurveyManage_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure while loading the first page, such as a database connection error,
                // is caught below and closes the window.
                Bind(0);
                //初始化label显示第几页
                allPageLab.Text = "共" + record.ToString() + "/" + page.ToString() + "页";
            }
            catch (Exception)
            {
                MessageBox.Show("数据连接错误！可能是数据库被删除了，请联系相关技术人员！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        private void SurveyDGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header comes with row -1 and is no link.
            if (e.RowIndex < 0)
                return;
            //为了方便，将列表单元格的value一律默认转换成string类型
            string headText = SurveyDGridView.CurrentCell.Value.ToString();
            // The action comes from the clicked cell's text, so a link column yields its caption.
            // The survey id comes from the hidden column 4 of the current row.
            string sid = SurveyDGridView[4, SurveyDGridView.CurrentRow.Index].Value.ToString();
            string strSql = "";
            switch (headText)
            {
                case "预览问卷":
                    // Each action first checks that the survey still exists. A row already deleted
                    // elsewhere then gives a message instead of opening a form on a missing id.
                    strSql = "Select Count(*) From Lj_Survey Where id=" + Convert.ToInt32(sid);
                    if (dboperate.ExcuteScrSql(strSql) > 0)
                    {
                        SurveyPreview sPreview = new SurveyPreview(sid);
                        sPreview.ShowDialog();
                        sPreview.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("不存在本问卷，或许已被删除，请点击上面的[刷新]按钮刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "编辑问卷":
                    strSql = "Select Count(*) From Lj_Survey Where id=" + Convert.ToInt32(sid);
                    if (dboperate.ExcuteScrSql(strSql) > 0)
                    {
                        SurveyModify sMFYForm = new SurveyModify(sid);
                        sMFYForm.Location = new Point(350, 500);
                        sMFYForm.ShowDialog();
                        sMFYForm.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("不存在本问卷，或许已被删除，请点击上面的[刷新]按钮刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "添加题目":
                    strSql = "Select Count(*) From Lj_Survey Where id=" + Convert.ToInt32(sid);
                    if (dboperate.ExcuteScrSql(strSql) > 0)
                    {
                        TitleAdd tAddForm = new TitleAdd(sid);
                        tAddForm.Location = new Point(650, 500);
                        tAddForm.ShowDialog();
                        tAddForm.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("不存在本问卷，或许已被删除，请点击上面的[刷新]按钮刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "删除":
                    strSql = "Select Count(*) From Lj_Survey Where id=" + Convert.ToInt32(sid);
                    if (dboperate.ExcuteScrSql(strSql) > 0)
                    {
                        if (MessageBox.Show("您确定要删除本问卷吗？注意：删除后本问卷及里面的题目都将被删除，且不可恢复！故请在删除前查看[题目管理]里的本卷题目是否已全部存入题库！", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // The survey row is deleted first. Its questions in Lj_Title and
                            // answers in Lj_Result are removed only if that delete affected a row.
                            string sqlSurvey = "Delete From Lj_Survey Where id=" + Convert.ToInt32(sid);

                            string TitleSql = "Delete From Lj_Title Where Title_sid=" + Convert.ToInt32(sid);

                            string ResultSql = "Delete From Lj_Result Where Result_sid=" + Convert.ToInt32(sid);
                            if (dboperate.ExcuteIntSql(sqlSurvey) > 0)
                            {
                                dboperate.ExcuteSql(TitleSql);
                                dboperate.ExcuteSql(ResultSql);
                                MessageBox.Show("删除成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // After a delete the list is rebuilt and returns to the first
                                // page.
                                ResetData();
                            }
                            else
                            {
                                MessageBox.Show("删除失败!", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("不存在本问卷，或许已被删除，请点击上面的[刷新]按钮刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 此方法用于在编辑问卷后或者添加题目到本卷后，刷新题库列表
        /// 问卷管理窗体定义为public类型是为了给被打开的窗体调用该方法
        /// </summary>
        public void ResetData()
        {
            // Clearing the data source and columns before Bind stops it from adding a second set
            // of link columns and shifting the indices.
            SurveyDGridView.DataSource = null;
            SurveyDGridView.Columns.Clear();
            // Paging returns to offset 0 and page 1.
            preIndex = 0;
            record = 1;
            Bind(0);
            allPageLab.Text = "共" + record.ToString() + "/" + page.ToString() + "页";
        }

        private void RefToolStripBtn_Click(object sender, EventArgs e)
        {
            ResetData();
        }

        private void NextLinkLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Moves forward one page. If the new offset is at or past the total from the last
            // bind, it steps back, so the last page is loaded again. With 65 rows the offset goes
            // 0, 30, 60, and then 90 is reset to 60.
            preIndex = preIndex + pageSize;
            if (preIndex >= allRecords)
                preIndex = preIndex - pageSize;
            SurveyDGridView.DataSource = null;
            SurveyDGridView.Columns.Clear();
            Bind(preIndex);
            // The page number is clamped to the page count separately from the offset, so with 3
            // pages repeated clicks stay at 3.
            record++;
            if (record >= page)
            {
                record = page;
            }
            allPageLab.Text = "共" + record.ToString() + "/" + page.ToString() + "页";
        }

        private void PreLinkLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Moves back one page, never below offset 0. The page number is likewise kept at 1 or
            // more.
            preIndex = preIndex - pageSize;
            if (preIndex < 0)
                preIndex = 0;
            SurveyDGridView.DataSource = null;
            SurveyDGridView.Columns.Clear();
            Bind(preIndex);
            record--;
            if (record <= 0)
            {
                record = 1;
            }
            allPageLab.Text = "共" + record.ToString() + "/" + page.ToString() + "页";
        }
    }
}
