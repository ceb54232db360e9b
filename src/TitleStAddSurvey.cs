/*
 * Inserts one question, given as a title, a type and comma-separated options, into a survey the
 * user picks. The combo box is filled from Lj_Survey. When the form loads or the selection
 * changes, the chosen survey's existing questions are listed; that survey's id is looked up by its
 * displayed name. Inserting writes the question row and reads back its id. It then adds one
 * Lj_Result row per option, sets the question's order to its own id, and raises the survey's
 * question count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LJ_QuestionnaireSystem
{
    public class TitleStAddSurvey : SurveryWin
    {
        /// <summary>
        /// title, type and content describe the question to insert; content holds its options
        /// separated by commas.
        /// </summary>
        private string title;
        private string type;
        private string content;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SurveyComBox;
        private System.Windows.Forms.Button TitleInSurveyBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox TListBox;
        //数据操作类
        DbOperate dboperate = new DbOperate();

        private System.ComponentModel.IContainer components = null;

        public TitleStAddSurvey(string title, string type, string content)
        {
            InitializeComponent();
            // The surveys are bound before the question fields are set. That binding only fills
            // the combo box and the question list, and neither reads these fields.
            BindSurveyData();
            this.title = title;
            this.type = type;
            this.content = content;
        }

        private void TitleInSurveyBtn_Click(object sender, EventArgs e)
        {
            int qtype;
            // The type text maps to a stored code: 单选题 gives 0, 多选题 gives 1, and any other text
            // gives 2.
            if (type == "单选题")
            {
                qtype = 0;
            }
            else
                if (type == "多选题")
                {
                    qtype = 1;
                }
                else
                {
                    qtype = 2;
                }
            // If no surveys were bound, SelectedValue is null and there is no survey to insert into.
            if (SurveyComBox.SelectedValue == null)
            {
                MessageBox.Show("请先添加问卷！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int sid = Convert.ToInt32(SurveyComBox.SelectedValue);

            // The stored text is the title followed by its type in parentheses, with single quotes
            // doubled for the SQL literal. The same text is used for the duplicate check and for
            // reading back the new id.
            string ttcontent = (title + "(" + type + ")").Replace("'", "''");
            string sqlExist = "Select Count(*) From Lj_Title Where Title_Content='" + ttcontent + "' and Title_Sid=" + sid;
            int exitsTt = dboperate.ExcuteScrSql(sqlExist);
            // A question counts as a duplicate only if this exact text already exists in the same
            // survey; the same question may go into other surveys.
            if (exitsTt > 0)
            {
                MessageBox.Show("此题已存在于此卷中！请重新选择问卷！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string sql = "Insert Into Lj_Title(Title_Sid,Title_Content,Title_Type,Title_IsAddTSt)  Values(" + sid +
                             ",'" + ttcontent + "'," + qtype + ",0)";
                if (dboperate.ExcuteIntSql(sql) > 0)
                {
                    string insql2 = "Select id From Lj_Title Where Title_Content='" + ttcontent + "' and Title_Sid=" + sid;
                    // Looking up the new row by its text and survey finds one row, because the
                    // check above kept that pair unique.
                    int tid = dboperate.ExcuteScrSql(insql2);

                    string rsql = "";
                    // Each comma-separated part becomes one option row, so "A,B,C" gives three
                    // rows. An empty content still gives one row with empty text.
                    string[] str = content.Split(',');
                    for (int i = 0; i < str.Length; i++)
                    {
                        rsql = "";
                        rsql += "Insert Into Lj_Result(Result_Sid,Result_Tid,Result_Content) Values(" + sid + "," + tid +
                               ",'" + str[i].Replace("'", "''") + "')";
                        dboperate.ExcuteSql(rsql);
                    }

                    // Title_Order is set to the new id, and the question list is sorted by
                    // Title_Order.
                    string sql2 = "Update Lj_Title Set Title_Order=" + tid + " Where id=" + tid;
                    dboperate.ExcuteSql(sql2);

                    // Survey_TitleCount is incremented in SQL, not recounted from Lj_Title.
                    string servSql = "Update Lj_Survey Set Survey_TitleCount=Survey_TitleCount+1 Where id=" + sid;
                    dboperate.ExcuteSql(servSql);

                    MessageBox.Show("插入题目成功！请刷新相关列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("插入题目失败！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 绑定问卷下拉列表
        /// </summary>
        private void BindSurveyData()
        {
            string sql = "Select id,Survey_Name From Lj_Survey";
            DataTable dt = dboperate.GetDataTable(sql);
            // With no surveys the combo box stays unbound, and the insert handler sees this as a
            // null SelectedValue.
            if (dt.Rows.Count > 0)
            {
                SurveyComBox.DataSource = dt;
                SurveyComBox.DisplayMember = "Survey_Name";
                SurveyComBox.ValueMember = "id";
                SurveyComBox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 绑定此问卷对应的题目
        /// </summary>
        /// <param name="sid"></param>
        private void BindTListBox(string sid)
        {
            string sql = "Select Title_Content From Lj_Title Where Title_Sid=" + Convert.ToInt32(sid) + " Order By title_order asc";
            DataTable dt = dboperate.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                object[] row = new Object[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Entries are numbered from 1 in Title_Order order, so the first shows as "1."
                    // followed by its question text.
                    row[i] = (i + 1) + "." + dt.Rows[i][0].ToString();
                }
                TListBox.Items.AddRange(row);
            }
        }

        private void TitleStAddSurvey_Load(object sender, EventArgs e)
        {
            // The survey id is found by the selected name, with quotes doubled, rather than from
            // SelectedValue.
            string LitSql = "Select id From Lj_Survey Where Survey_Name='" + SurveyComBox.Text.Trim().Replace("'", "''") + "'";
            string sid = dboperate.ExcuteScrSql(LitSql).ToString();
            TListBox.Items.Clear();
            BindTListBox(sid);
        }

        private void SurveyComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string LitSql = "Select id From Lj_Survey Where Survey_Name='" + SurveyComBox.Text.Trim().Replace("'", "''") + "'";
            string sid = dboperate.ExcuteScrSql(LitSql).ToString();
            TListBox.Items.Clear();
            BindTListBox(sid);
        }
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SurveyComBox = new System.Windows.Forms.ComboBox();
            this.TitleInSurveyBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(11, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择要插入此题的问卷：";
            // 
            // SurveyComBox
            // 
            this.SurveyComBox.Font = new System.Drawing.Font("宋体", 10F);
            this.SurveyComBox.FormattingEnabled = true;
            this.SurveyComBox.Location = new System.Drawing.Point(190, 63);
            this.SurveyComBox.Name = "SurveyComBox";
            this.SurveyComBox.Size = new System.Drawing.Size(287, 21);
            this.SurveyComBox.TabIndex = 1;
            this.SurveyComBox.SelectedIndexChanged += new System.EventHandler(this.SurveyComBox_SelectedIndexChanged);
            // 
            // TitleInSurveyBtn
            // 
            this.TitleInSurveyBtn.BackColor = System.Drawing.Color.White;
            this.TitleInSurveyBtn.Font = new System.Drawing.Font("宋体", 10F);
            this.TitleInSurveyBtn.Location = new System.Drawing.Point(183, 477);
            this.TitleInSurveyBtn.Name = "TitleInSurveyBtn";
            this.TitleInSurveyBtn.Size = new System.Drawing.Size(59, 24);
            this.TitleInSurveyBtn.TabIndex = 2;
            this.TitleInSurveyBtn.Text = "插 入";
            this.TitleInSurveyBtn.UseVisualStyleBackColor = false;
            this.TitleInSurveyBtn.Click += new System.EventHandler(this.TitleInSurveyBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.White;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Font = new System.Drawing.Font("宋体", 10F);
            this.CancelBtn.Location = new System.Drawing.Point(271, 477);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(59, 24);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "取 消";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 15F);
            this.label2.Location = new System.Drawing.Point(222, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "选择问卷";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(11, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "此问卷中已存在的题目：";
            // 
            // TListBox
            // 
            this.TListBox.Font = new System.Drawing.Font("宋体", 10F);
            this.TListBox.FormattingEnabled = true;
            this.TListBox.HorizontalScrollbar = true;
            this.TListBox.Location = new System.Drawing.Point(14, 113);
            this.TListBox.Name = "TListBox";
            this.TListBox.Size = new System.Drawing.Size(502, 355);
            this.TListBox.TabIndex = 32;
            // 
            // TitleStAddSurvey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 510);
            this.Controls.Add(this.TListBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.TitleInSurveyBtn);
            this.Controls.Add(this.SurveyComBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.MaximumSize = new System.Drawing.Size(536, 543);
            this.Name = "TitleStAddSurvey";
            this.TabText = "选择问卷";
            this.Text = "选择问卷";
            this.Load += new System.EventHandler(this.TitleStAddSurvey_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
