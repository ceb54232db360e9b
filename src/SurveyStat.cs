/*
 * Shows the results of one survey: distributed copies, counted copies, the rate between them, and
 * per-question option votes with each option's share of the counted copies. Loading fills the
 * combo with all surveys and binds the first; each later selection change calls BindStat again,
 * which clears the list and rebuilds it from the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 问卷统计：问卷的发放份数、统计份数、统计率，以及各题各选项的票数和比例
    /// </summary>
    public class SurveyStat : SurveryWin
    {
        private Label label1;
        private Label label2;
        private ComboBox SurveyComBox;
        private Label OutCountLab;
        private Label InCountLab;
        private Label ReClaimLab;
        private ListView StatListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;

        private DbOperate dboperate = new DbOperate();//初始化数据库操作的代码
        ///<summary>
        ///必需的设计器变量。
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        public SurveyStat()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        //绑定问卷下拉框
        private void SurveyStat_Load(object sender, EventArgs e)
        {
            string sql = "Select id,Survey_Name From Lj_Survey";
            DataTable dtrow = dboperate.GetDataTable(sql);
            if (dtrow.Rows.Count > 0)
            {
                SurveyComBox.DataSource = dtrow;
                SurveyComBox.DisplayMember = "Survey_Name";
                SurveyComBox.ValueMember = "id";
                SurveyComBox.SelectedIndex = 0;
                BindStat(Convert.ToInt32(SurveyComBox.SelectedValue));
            }
        }

        private void SurveyComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips events raised while DataSource is bound before ValueMember, when SelectedValue
            // is a DataRowView rather than the id.
            if (SurveyComBox.SelectedValue is IConvertible)
            {
                BindStat(Convert.ToInt32(SurveyComBox.SelectedValue));
            }
        }

        //显示问卷的统计结果
        private void BindStat(int sid)
        {
            StatListView.Items.Clear();
            DataTable dt = dboperate.GetDataTable("Select Survey_OutCount,Survey_Count From Lj_Survey Where id=?", sid);
            // An unknown id leaves the list empty but keeps the previous labels' text.
            if (dt.Rows.Count == 0) return;
            string OutNum = dt.Rows[0][0].ToString(); //发放量
            string IncNum = dt.Rows[0][1].ToString(); //统计量
            //统计率的计算与预览问卷相同
            if (IncNum == "0")
            {
                // Counts are compared as strings, so only the exact text 0 takes these shortcuts.
                this.ReClaimLab.Text = "统计率：0.00%";
            }
            else if (OutNum == "0")
            {
                this.ReClaimLab.Text = "统计率：" + Convert.ToInt32(IncNum) + ".00%";
            }
            else
            {
                // E.g. 30 counted of 40 distributed gives 30 / 40 * 100 = 75, shown as 75.00%; N2
                // also adds the culture's group separators above 999.
                this.ReClaimLab.Text = "统计率：" + string.Format("{0:N2}", Convert.ToDouble(IncNum) / Convert.ToDouble(OutNum) * 100) + "%";
            }
            this.OutCountLab.Text = "发放问卷：" + OutNum + "份";
            this.InCountLab.Text = "统计问卷：" + IncNum + "份";

            //各题各选项的票数及占统计份数的比例
            int inCount = Convert.ToInt32(IncNum);
            DataTable tidt = dboperate.GetDataTable("Select id,Title_Content From Lj_Title Where Title_Sid=? Order By title_order asc", sid);
            for (int i = 0; i < tidt.Rows.Count; i++)
            {
                ListViewItem titleItem = StatListView.Items.Add((i + 1) + "." + tidt.Rows[i][1].ToString());
                // Question rows are bold; option rows below them get a leading space.
                titleItem.Font = new Font(StatListView.Font, FontStyle.Bold);
                DataTable opdt = dboperate.GetDataTable("Select Result_Content,Result_Count From Lj_Result Where Result_Tid=? Order By id", tidt.Rows[i][0]);
                for (int j = 0; j < opdt.Rows.Count; j++)
                {
                    int count = Convert.ToInt32(opdt.Rows[j][1]);
                    ListViewItem item = StatListView.Items.Add(" " + opdt.Rows[j][0].ToString());
                    item.SubItems.Add(count.ToString());
                    // The share is votes over counted copies, not over the question's total votes,
                    // so with multiple choice a question's shares can add up to more than 100%;
                    // e.g. 12 votes of 40 copies gives 30.00%. With no counted copies every share
                    // shows 0.00% instead of dividing by zero.
                    item.SubItems.Add(inCount == 0 ? "0.00%" : string.Format("{0:N2}", count * 100.0 / inCount) + "%");
                }
            }
        }

        #region Windows 窗体设计器生成的代码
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SurveyComBox = new System.Windows.Forms.ComboBox();
            this.OutCountLab = new System.Windows.Forms.Label();
            this.InCountLab = new System.Windows.Forms.Label();
            this.ReClaimLab = new System.Windows.Forms.Label();
            this.StatListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(250, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "问卷统计";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "请选择问卷：";
            // 
            // SurveyComBox
            // 
            this.SurveyComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SurveyComBox.FormattingEnabled = true;
            this.SurveyComBox.Location = new System.Drawing.Point(120, 46);
            this.SurveyComBox.Name = "SurveyComBox";
            this.SurveyComBox.Size = new System.Drawing.Size(300, 21);
            this.SurveyComBox.TabIndex = 2;
            this.SurveyComBox.SelectedIndexChanged += new System.EventHandler(this.SurveyComBox_SelectedIndexChanged);
            // 
            // OutCountLab
            // 
            this.OutCountLab.AutoSize = true;
            this.OutCountLab.Location = new System.Drawing.Point(12, 82);
            this.OutCountLab.Name = "OutCountLab";
            this.OutCountLab.Size = new System.Drawing.Size(91, 14);
            this.OutCountLab.TabIndex = 3;
            this.OutCountLab.Text = "发放问卷：";
            // 
            // InCountLab
            // 
            this.InCountLab.AutoSize = true;
            this.InCountLab.Location = new System.Drawing.Point(200, 82);
            this.InCountLab.Name = "InCountLab";
            this.InCountLab.Size = new System.Drawing.Size(91, 14);
            this.InCountLab.TabIndex = 4;
            this.InCountLab.Text = "统计问卷：";
            // 
            // ReClaimLab
            // 
            this.ReClaimLab.AutoSize = true;
            this.ReClaimLab.Location = new System.Drawing.Point(388, 82);
            this.ReClaimLab.Name = "ReClaimLab";
            this.ReClaimLab.Size = new System.Drawing.Size(77, 14);
            this.ReClaimLab.TabIndex = 5;
            this.ReClaimLab.Text = "统计率：";
            // 
            // StatListView
            // 
            this.StatListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.StatListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.StatListView.FullRowSelect = true;
            this.StatListView.Location = new System.Drawing.Point(12, 110);
            this.StatListView.Name = "StatListView";
            this.StatListView.Size = new System.Drawing.Size(596, 388);
            this.StatListView.TabIndex = 6;
            this.StatListView.UseCompatibleStateImageBehavior = false;
            this.StatListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "题目/选项";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "票数";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "比例";
            this.columnHeader3.Width = 90;
            // 
            // SurveyStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 510);
            this.Controls.Add(this.StatListView);
            this.Controls.Add(this.ReClaimLab);
            this.Controls.Add(this.InCountLab);
            this.Controls.Add(this.OutCountLab);
            this.Controls.Add(this.SurveyComBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.Name = "SurveyStat";
            this.TabText = "问卷统计";
            this.Text = "问卷统计";
            this.Load += new System.EventHandler(this.SurveyStat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
