/*
 * Records one returned questionnaire at a time. Loading lists all surveys in the combo box;
 * choosing a survey rebuilds the panel with one group box per question and one radio button or
 * check box per option, each tagged with its option id. Submitting adds one vote to every checked
 * option and one to the survey's counted copies, clears all choices and shows the new total read
 * back from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 添加统计：录入一份收回的问卷，所选选项的票数与问卷的统计份数各加1
    /// </summary>
    public class SurveyStAdd : SurveryWin
    {
        private Label label1;
        private Label label2;
        private ComboBox SurveyComBox;
        private FlowLayoutPanel TitlePanel;
        private Button SubmitBtn;

        /// <summary>
        /// Its constructor runs before InitializeComponent and creates the database file if it does
        /// not exist yet.
        /// </summary>
        private DbOperate dboperate = new DbOperate();//初始化数据库操作的代码
        ///<summary>
        ///必需的设计器变量。
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        public SurveyStAdd()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        //绑定问卷下拉框
        private void SurveyStAdd_Load(object sender, EventArgs e)
        {
            string sql = "Select id,Survey_Name From Lj_Survey";
            DataTable dtrow = dboperate.GetDataTable(sql);
            // With no surveys the combo stays unbound and the panel empty, so a later submit stops
            // at the no-questions check.
            if (dtrow.Rows.Count > 0)
            {
                SurveyComBox.DataSource = dtrow;
                SurveyComBox.DisplayMember = "Survey_Name";
                SurveyComBox.ValueMember = "id";
                SurveyComBox.SelectedIndex = 0;
                BindTitle(Convert.ToInt32(SurveyComBox.SelectedValue));
            }
        }

        private void SurveyComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While DataSource is set before ValueMember, SelectedValue can be a whole
            // DataRowView, which is not IConvertible, so those early events are skipped; once
            // ValueMember is set it holds the id.
            if (SurveyComBox.SelectedValue is IConvertible)
            {
                BindTitle(Convert.ToInt32(SurveyComBox.SelectedValue));
            }
        }

        //按题目顺序列出问卷的题目，单选题用单选按钮，多选题用复选框，选项的Tag为其编号
        private void BindTitle(int sid)
        {
            TitlePanel.Controls.Clear();
            DataTable tidt = dboperate.GetDataTable("Select id,Title_Content,Title_Type From Lj_Title Where Title_Sid=? Order By title_order asc", sid);
            for (int i = 0; i < tidt.Rows.Count; i++)
            {
                GroupBox titleBox = new GroupBox();
                // Question numbers count from 1 in title_order sequence, not from stored ids.
                titleBox.Text = (i + 1) + "." + tidt.Rows[i][1].ToString();
                titleBox.Width = 560;
                DataTable opdt = dboperate.GetDataTable("Select id,Result_Content From Lj_Result Where Result_Tid=? Order By id", tidt.Rows[i][0]);
                for (int j = 0; j < opdt.Rows.Count; j++)
                {
                    ButtonBase option;
                    // Type "0" means single choice, where radio buttons in the same group box
                    // exclude each other; any other type gets independent check boxes.
                    if (tidt.Rows[i][2].ToString() == "0")
                        option = new RadioButton();
                    else
                        option = new CheckBox();
                    option.Text = opdt.Rows[j][1].ToString();
                    // The option id as read from the query; SubmitBtn_Click passes it unchanged as
                    // the update parameter.
                    option.Tag = opdt.Rows[j][0];
                    option.AutoSize = true;
                    option.Location = new Point(16, 20 + j * 24);
                    titleBox.Controls.Add(option);
                }
                // Options start at y 20 and step 24, so three options sit at 20, 44 and 68 and the
                // box is 30 + 3 * 24 = 102 high.
                titleBox.Height = 30 + opdt.Rows.Count * 24;
                TitlePanel.Controls.Add(titleBox);
            }
        }

        //提交一份问卷
        private void SubmitBtn_Click(object sender, EventArgs e)
        {
            if (TitlePanel.Controls.Count == 0)
            {
                MessageBox.Show("此问卷还没有题目，不能统计！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //所选选项的编号
            List<object> chosen = new List<object>();
            foreach (Control titleBox in TitlePanel.Controls)
            {
                foreach (Control option in titleBox.Controls)
                {
                    // Questions left unanswered are allowed; only a submission with no choice at
                    // all is refused.
                    if ((option is RadioButton && ((RadioButton)option).Checked) || (option is CheckBox && ((CheckBox)option).Checked))
                    {
                        chosen.Add(option.Tag);
                    }
                }
            }
            if (chosen.Count == 0)
            {
                MessageBox.Show("请至少选择一个选项！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (object resultId in chosen)
            {
                // Each vote is a separate UPDATE call, one per chosen option.
                dboperate.ExcuteSql("Update Lj_Result Set Result_Count=Result_Count+1 Where id=?", resultId);
            }
            //清除选择，准备录入下一份
            foreach (Control titleBox in TitlePanel.Controls)
            {
                foreach (Control option in titleBox.Controls)
                {
                    if (option is RadioButton) ((RadioButton)option).Checked = false;
                    if (option is CheckBox) ((CheckBox)option).Checked = false;
                }
            }
            // Read at submit time; the panel was rebuilt when this selection was made.
            int sid = Convert.ToInt32(SurveyComBox.SelectedValue);
            dboperate.ExcuteSql("Update Lj_Survey Set Survey_Count=Survey_Count+1 Where id=?", sid);
            // The shown total is queried after the increment, so it includes this copy.
            MessageBox.Show("提交成功！本问卷已统计" + dboperate.ExcuteScrSql("Select Survey_Count From Lj_Survey Where id=?", sid) + "份。", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            this.TitlePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SubmitBtn = new System.Windows.Forms.Button();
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
            this.label1.Text = "添加统计";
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
            // TitlePanel
            // 
            this.TitlePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TitlePanel.AutoScroll = true;
            this.TitlePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TitlePanel.Location = new System.Drawing.Point(12, 80);
            this.TitlePanel.Name = "TitlePanel";
            this.TitlePanel.Size = new System.Drawing.Size(596, 380);
            this.TitlePanel.TabIndex = 3;
            this.TitlePanel.WrapContents = false;
            // 
            // SubmitBtn
            // 
            this.SubmitBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SubmitBtn.BackColor = System.Drawing.Color.White;
            this.SubmitBtn.Location = new System.Drawing.Point(267, 472);
            this.SubmitBtn.Name = "SubmitBtn";
            this.SubmitBtn.Size = new System.Drawing.Size(85, 27);
            this.SubmitBtn.TabIndex = 4;
            this.SubmitBtn.Text = "提 交";
            this.SubmitBtn.UseVisualStyleBackColor = false;
            this.SubmitBtn.Click += new System.EventHandler(this.SubmitBtn_Click);
            // 
            // SurveyStAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 510);
            this.Controls.Add(this.SubmitBtn);
            this.Controls.Add(this.TitlePanel);
            this.Controls.Add(this.SurveyComBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.Name = "SurveyStAdd";
            this.TabText = "添加统计";
            this.Text = "添加统计";
            this.Load += new System.EventHandler(this.SurveyStAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
