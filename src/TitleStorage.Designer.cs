namespace LJ_QuestionnaireSystem
{
    partial class TitleStorage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.TStorageGView = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.StAddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.TMenuListBox = new System.Windows.Forms.ListBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.NextLinkLab = new System.Windows.Forms.LinkLabel();
            this.PreLinkLab = new System.Windows.Forms.LinkLabel();
            this.allPageLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TStorageGView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TStorageGView
            // 
            this.TStorageGView.AllowUserToAddRows = false;
            this.TStorageGView.AllowUserToDeleteRows = false;
            this.TStorageGView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TStorageGView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TStorageGView.Location = new System.Drawing.Point(0, 0);
            this.TStorageGView.Name = "TStorageGView";
            this.TStorageGView.ReadOnly = true;
            this.TStorageGView.RowHeadersVisible = false;
            this.TStorageGView.RowTemplate.Height = 23;
            this.TStorageGView.Size = new System.Drawing.Size(588, 472);
            this.TStorageGView.TabIndex = 6;
            this.TStorageGView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TStorageGView_CellContentClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(727, 505);
            this.splitContainer1.SplitterDistance = 131;
            this.splitContainer1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.StAddLinkLabel);
            this.splitContainer3.Panel2.Controls.Add(this.TMenuListBox);
            this.splitContainer3.Size = new System.Drawing.Size(131, 505);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 1;
            // 
            // StAddLinkLabel
            // 
            this.StAddLinkLabel.AutoSize = true;
            this.StAddLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StAddLinkLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.StAddLinkLabel.Location = new System.Drawing.Point(5, 5);
            this.StAddLinkLabel.Name = "StAddLinkLabel";
            this.StAddLinkLabel.Size = new System.Drawing.Size(57, 12);
            this.StAddLinkLabel.TabIndex = 0;
            this.StAddLinkLabel.TabStop = true;
            this.StAddLinkLabel.Text = "添加题目";
            this.StAddLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.StAddLinkLabel_LinkClicked);
            // 
            // TMenuListBox
            // 
            this.TMenuListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TMenuListBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TMenuListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TMenuListBox.Font = new System.Drawing.Font("宋体", 10F);
            this.TMenuListBox.FormattingEnabled = true;
            this.TMenuListBox.Items.AddRange(new object[] {
            "所有题目",
            "单选题",
            "多选题"});
            this.TMenuListBox.Location = new System.Drawing.Point(0, 0);
            this.TMenuListBox.Name = "TMenuListBox";
            this.TMenuListBox.Size = new System.Drawing.Size(127, 468);
            this.TMenuListBox.TabIndex = 0;
            this.TMenuListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TMenuListBox_MouseUp);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.TStorageGView);
            this.splitContainer2.Panel2.Controls.Add(this.NextLinkLab);
            this.splitContainer2.Panel2.Controls.Add(this.PreLinkLab);
            this.splitContainer2.Panel2.Controls.Add(this.allPageLab);
            this.splitContainer2.Size = new System.Drawing.Size(592, 505);
            this.splitContainer2.SplitterDistance = 476;
            this.splitContainer2.TabIndex = 7;
            // 
            // NextLinkLab
            // 
            this.NextLinkLab.AutoSize = true;
            this.NextLinkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NextLinkLab.Font = new System.Drawing.Font("宋体", 9F);
            this.NextLinkLab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.NextLinkLab.LinkColor = System.Drawing.Color.Black;
            this.NextLinkLab.Location = new System.Drawing.Point(115, 5);
            this.NextLinkLab.Name = "NextLinkLab";
            this.NextLinkLab.Size = new System.Drawing.Size(41, 12);
            this.NextLinkLab.TabIndex = 6;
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
            this.PreLinkLab.Location = new System.Drawing.Point(67, 5);
            this.PreLinkLab.Name = "PreLinkLab";
            this.PreLinkLab.Size = new System.Drawing.Size(41, 12);
            this.PreLinkLab.TabIndex = 7;
            this.PreLinkLab.TabStop = true;
            this.PreLinkLab.Text = "上一页";
            this.PreLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PreLinkLab_LinkClicked);
            // 
            // allPageLab
            // 
            this.allPageLab.AutoSize = true;
            this.allPageLab.Font = new System.Drawing.Font("宋体", 9F);
            this.allPageLab.Location = new System.Drawing.Point(6, 5);
            this.allPageLab.Name = "allPageLab";
            this.allPageLab.Size = new System.Drawing.Size(47, 12);
            this.allPageLab.TabIndex = 5;
            this.allPageLab.Text = "共1/8页";
            // 
            // TitleStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 505);
            this.Controls.Add(this.splitContainer1);
            this.Name = "TitleStorage";
            this.TabText = "题库管理";
            this.Text = "题库管理";
            this.Load += new System.EventHandler(this.TitleStorage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TStorageGView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView TStorageGView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox TMenuListBox;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.LinkLabel NextLinkLab;
        private System.Windows.Forms.LinkLabel PreLinkLab;
        private System.Windows.Forms.Label allPageLab;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.LinkLabel StAddLinkLabel;
    }
}
