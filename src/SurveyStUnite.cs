/*
 * Merges questionnaire statistics from an Access .mdb file the user chooses, adding its counts
 * into the Lj_Result and Lj_Survey tables through DbOperate. On load the survey drop-down is bound
 * to Lj_Survey. Typing or browsing to a path runs one handler on both TextChanged and LostFocus;
 * it checks the .mdb extension and copies the file to a fixed cache path. The merge button then
 * works on one selected survey, or on every id returned by GetUniteDataTable, and adds each result
 * row's Result_Count onto the matching row with an UPDATE before adding a Survey_Count value. On
 * success the cached copy is deleted and the form closes; on failure the buttons are reset and a
 * message box explains why.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;//导入相关的类库
using WeifenLuo.WinFormsUI.Docking;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// Form that drives the merge; it keeps no state between handlers beyond its controls and the
    /// cached file path written during validation.
    /// </summary>
    public class SurveyStUnite : SurveryWin
    {
        private Button FindFolderBt;
        private Button SureUniteBtn;
        private TextBox StatDbFileTxt;
        private Label label1;
        private Label label2;
        private Button CancelBtn;
        private Label label3;
        private Label label5;
        private Label label6;
        private ComboBox SurveyComBox;
        private Label label7;
        private CheckBox AllStatChBox;
        private Label label8;
        /// <summary>
        /// Hidden in the designer and shown only once a merge starts reading result rows.
        /// </summary>
        private ProgressBar proBar;

        /// <summary>
        /// One instance serves both the drop-down load and every query and update of a merge.
        /// </summary>
        private DbOperate dboperate = new DbOperate();//初始化数据库操作的代码
        ///<summary>
        ///必需的设计器变量。
        ///</summary>
         private System.ComponentModel.IContainer components = null;

        public SurveyStUnite()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        //自动初始化更新问卷统计结果画面中的问卷下拉框列表
        private void SurveyStUnite_Load(object sender, EventArgs e)
        {
            // The id column becomes the combo's value and Survey_Name its text. When the table has
            // no rows, nothing is bound and SelectedValue stays null.
            string sql = "Select id,Survey_Name From Lj_Survey";
            DataTable dtrow = dboperate.GetDataTable(sql);
            if (dtrow.Rows.Count > 0)
            {
                SurveyComBox.DataSource = dtrow;
                SurveyComBox.DisplayMember = "Survey_Name";
                SurveyComBox.ValueMember = "id";
            }
        }

        //浏览库路径
        private void FindFolderBt_Click(object sender, EventArgs e)
        {
            // The filter offers only .mdb files, but the text box still accepts any typed path,
            // which is why the TextChanged handler checks the extension again.
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.Filter = "Access数据库文件(*.mdb)|*.mdb";
            openfiledialog.Title = "选择合并的数据库";
            openfiledialog.RestoreDirectory = true;
            if (openfiledialog.ShowDialog() == DialogResult.OK)
            {
                StatDbFileTxt.Text = openfiledialog.FileName;
            }
            // Disposed by hand because the dialog is not owned by the form's components container.
            openfiledialog.Dispose();  
        }

        //根据路径修改为错误提示
        private void StatDbFileTxt_TextChanged(object sender, EventArgs e)
        {
            // While the user types in the box, the path is checked once, when the box loses
            // focus; a path written from the dialog is checked at once. An empty box leaves the
            // buttons as they were.
            if (StatDbFileTxt.Text.Trim() != "")
            {
                // Both buttons are enabled before any check, so an invalid path must switch
                // SureUniteBtn off again in each failing branch below.
                SureUniteBtn.Enabled = true;
                CancelBtn.Enabled = true;
                if (StatDbFileTxt.Focused)
                    return;
                try
                {
                    // Substring from LastIndexOf('.') keeps the extension with its dot, so "a.mdb"
                    // gives ".mdb"; the comparison ignores case, as the dialog's filter does. A
                    // name with no dot makes LastIndexOf return -1 and Substring throw, which the
                    // outer catch reports.
                    if (StatDbFileTxt.Text.Trim().Substring(StatDbFileTxt.Text.Trim().LastIndexOf('.')).ToLower() != ".mdb")//结尾如果不是.mdb
                    {
                        MessageBox.Show("请输入或选择正确的数据库路径！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SureUniteBtn.Enabled = false;
                    }
                    else
                    {
                        SureUniteBtn.Enabled = true;
                        string Db2FileName = "..\\..\\DataBase\\1.mdb";//存放地址自己定义，这种存放形式很危险，可能会由于权限不足而失败
                        try
                        {
                            // The chosen file is copied over the fixed relative path each time
                            // an accepted path is checked, overwriting any earlier copy; the path resolves
                            // against the working directory.
                            System.IO.File.Copy(StatDbFileTxt.Text.Trim(), Db2FileName, true);
                        }
                        catch (System.IO.FileNotFoundException)
                        {
                            // Raised when the source file named in the box does not exist.
                            MessageBox.Show("请输入或选择正确的数据库路径！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SureUniteBtn.Enabled = false;
                        }
                        catch (System.Exception)
                        {
                            // Other copy failures land here, such as denied access or a missing
                            // DataBase folder. DirectoryNotFoundException is not a
                            // FileNotFoundException, so it is caught here and not by the catch
                            // above.
                            MessageBox.Show("导入合并的数据库缓存出错！可能是系统盘空间不够或系统的安装目录访问权限不够，建议将系统安装到非系统盘(即操作系统安装盘以外的其它盘)再试试！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SureUniteBtn.Enabled = false;
                        }
                    }
                }
                catch (System.Exception) //不是.mdb类型或没有.
                {
                    MessageBox.Show("请输入或选择正确的数据库路径！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SureUniteBtn.Enabled = false;
                }
            }
        }

        //统计的数据库进行合并
        private void SureUniteBtn_Click(object sender, EventArgs e)
        {
            // All mode ignores the drop-down entirely, and unlike the single-survey branch it does
            // not check that the path box is filled.
            if (AllStatChBox.Checked == true)
            {
                DataTable dt = dboperate.GetUniteDataTable("Select id From Lj_Survey");
                if (dt.Rows.Count > 0)
                {
                    SureUniteBtn.Text = "正在合并……";
                    // The button stays disabled with the progress text until a result path runs;
                    // on success the form closes, so only the failure message restores CancelBtn.
                    SureUniteBtn.Enabled = false;
                    CancelBtn.Enabled = false;

                    //**********
                    string SelectSql = "";
                    string UpdateSql = "";
                    int mergedCount = 0;//用于定义成功更新的结果总数量
                    //**********

                    for (int surveyIndex = 0; surveyIndex < dt.Rows.Count; surveyIndex++)//的确是一个问题一个问题的更新记录，当遇到拥有较大数量的问题时，合并的速度会稍微慢些
                    {
                        // The id is passed through Convert.ToInt32 and concatenated as a bare
                        // number, so no quoting is needed for it.
                        SelectSql = "Select Result_Sid,Result_Tid,Result_Content,Result_Count From Lj_Result Where Result_Sid=" + Convert.ToInt32(dt.Rows[surveyIndex][0]);
                        DataTable dtrow = dboperate.GetUniteDataTable(SelectSql);
                        int num = 0;//用于定义成功更新的结果数量
                        if (dtrow.Rows.Count > 0)
                        {
                            proBar.Visible = true;
                            proBar.Minimum = 0;
                            // Maximum equals the row count and Value is set to i+1, so with 5 rows
                            // the bar steps 1 to 5 and ends full.
                            proBar.Maximum = dtrow.Rows.Count;
                            for (int i = 0; i < dtrow.Rows.Count; i++)//更新记录
                            {
                                // Doubling single quotes keeps text inside the SQL literal:
                                // content it's becomes 'it''s'. A row with no matching Sid, Tid
                                // and Content updates nothing and is not counted.
                                UpdateSql = "Update Lj_Result Set Result_Count=Result_Count+" + Convert.ToInt32(dtrow.Rows[i][3]) + " Where Result_Sid=" + Convert.ToInt32(dtrow.Rows[i][0]) + " and Result_Tid=" + Convert.ToInt32(dtrow.Rows[i][1]) + " and Result_Content='" + dtrow.Rows[i][2].ToString().Replace("'", "''") + "'";
                                // Only a positive return from ExcuteIntSql counts as a merged row.
                                if (dboperate.ExcuteIntSql(UpdateSql) > 0)
                                {
                                    num++;
                                }
                                proBar.Value = i+1;
                            }
                            if (num > 0)
                            {
                                // The value returned for this id is added to the stored count: if
                                // it returns 4 and Survey_Count is 10, the row becomes 14. Surveys
                                // with no merged rows keep their Survey_Count.
                                int surveycount = dboperate.ExcuteUniteScrSql("Select Survey_Count From Lj_Survey Where id=" + Convert.ToInt32(dt.Rows[surveyIndex][0]));
                                string SurveyUpdateSql = "Update Lj_Survey Set Survey_Count=Survey_Count+" + surveycount + " Where id=" + Convert.ToInt32(dt.Rows[surveyIndex][0]);
                                dboperate.ExcuteSql(SurveyUpdateSql);
                            }
                        }
                        // mergedCount sums merged rows over all surveys; a single survey with any merged
                        // row makes the whole run report success.
                        mergedCount += num;
                    }

                    //结果的提醒
                    if (mergedCount > 0)
                    {
                        SureUniteBtn.Text = "合并成功";
                        CancelBtn.Enabled = true;
                        MessageBox.Show("合并成功，请刷新相应列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //删掉取出来的文件
                        try
                        {
                            // File.Delete does not throw for a missing file; any other failure is
                            // swallowed, so the form still closes.
                            File.Delete("..\\..\\DataBase\\1.mdb");
                        }
                        catch (System.Exception)
                        {
                        }
                        this.Close();
                    }
                    else
                    {
                        SureUniteBtn.Text = "合并失败";
                        CancelBtn.Enabled = true;
                        MessageBox.Show("合并失败，请检查导入合并的数据库是否正确！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Nothing has been changed yet in this branch; the button text and enabled
                    // states are set back to their idle values.
                    SureUniteBtn.Text = "确定合并";
                    SureUniteBtn.Enabled = true;
                    CancelBtn.Enabled = true;
                    MessageBox.Show("导入合并的数据库中没有问卷！请检查导入合并的数据库！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                
            }
            else
            {
                // Convert.ToInt32 turns a null SelectedValue, which happens when no surveys were
                // loaded, into 0.
                int Sid = Convert.ToInt32(SurveyComBox.SelectedValue);
                if (StatDbFileTxt.Text.Trim() != "")
                {
                    //首先找得到 
                    string SelectSql = "Select Result_Sid,Result_Tid,Result_Content,Result_Count From Lj_Result Where Result_Sid=" + Sid;
                    DataTable dtrow = dboperate.GetUniteDataTable(SelectSql);
                    if (dtrow.Rows.Count > 0)
                    {
                        SureUniteBtn.Text = "正在合并……";
                        SureUniteBtn.Enabled = false;
                        CancelBtn.Enabled = false;
                        //**********
                        string UpdateSql = "";
                        int num = 0;//用于定义成功更新的结果数量
                        //**********
                        proBar.Visible = true;
                        proBar.Minimum = 0;
                        // The row count is read once and used for both the bar's range and the
                        // loop bound.
                        int rowCount = dtrow.Rows.Count;
                        proBar.Maximum = rowCount;
                        for (int i = 0; i < rowCount; i++)//更新记录
                        {
                            UpdateSql = "Update Lj_Result Set Result_Count=Result_Count+" + Convert.ToInt32(dtrow.Rows[i][3]) + " Where Result_Sid=" + Convert.ToInt32(dtrow.Rows[i][0]) + " and Result_Tid=" + Convert.ToInt32(dtrow.Rows[i][1]) + " and Result_Content='" + dtrow.Rows[i][2].ToString().Replace("'", "''") + "'";
                            if (dboperate.ExcuteIntSql(UpdateSql) > 0)
                            {
                                num++;
                            }
                            proBar.Value = i+1;
                        }
                        if (num > 0)
                        {
                            // Success is declared as soon as one row merged, before the
                            // Survey_Count step runs.
                            SureUniteBtn.Text = "合并成功";
                            CancelBtn.Enabled = true;
                            int surveycount = dboperate.ExcuteUniteScrSql("Select Survey_Count From Lj_Survey Where id=" + Sid);
                            string SurveyUpdateSql = "Update Lj_Survey Set Survey_Count=Survey_Count+" + surveycount + " Where id=" + Sid;
                            dboperate.ExcuteSql(SurveyUpdateSql);
                            MessageBox.Show("合并成功，请刷新相应列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            //删掉取出来的文件
                            try
                            {
                                File.Delete("..\\..\\DataBase\\1.mdb");
                            }
                            catch (System.Exception)
                            {
                            }
                            this.Close();
                        }
                        else
                        {
                            // Reached when result rows exist for Sid but none matched a row in
                            // Lj_Result; counts are left as they were.
                            SureUniteBtn.Text = "合并失败";
                            CancelBtn.Enabled = true;
                            MessageBox.Show("合并失败，请检查导入合并的数据库是否正确！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        SureUniteBtn.Text = "确定合并";
                        SureUniteBtn.Enabled = true;
                        CancelBtn.Enabled = true;
                        // No result rows for the selected id were found, so no update was run.
                        MessageBox.Show("没有找到相对应的问卷，请检查导入合并的数据库中是否包含有相对应的问卷！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    SureUniteBtn.Text = "确定合并";
                    SureUniteBtn.Enabled = true;
                    CancelBtn.Enabled = true;
                    MessageBox.Show("请输入或选择要导入合并的数据库路径！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void AllStatChBox_CheckedChanged(object sender, EventArgs e)
        {
            // The drop-down is disabled while All is checked because that branch never reads its
            // selection.
            if (AllStatChBox.Checked == true)
            {
                SurveyComBox.Enabled = false;
            }
            else
            {
                SurveyComBox.Enabled = true;
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned parts, so the null
            // check guards the usual case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SureUniteBtn starts disabled until a path passes validation. StatDbFileTxt sends
        /// TextChanged and LostFocus to the same handler. CancelBtn carries DialogResult.Cancel and
        /// is the form's CancelButton, so Esc acts like it.
        /// </summary>
        private void InitializeComponent()
        {
            this.FindFolderBt = new System.Windows.Forms.Button();
            this.SureUniteBtn = new System.Windows.Forms.Button();
            this.StatDbFileTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SurveyComBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.AllStatChBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.proBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // FindFolderBt
            // 
            this.FindFolderBt.BackColor = System.Drawing.Color.White;
            this.FindFolderBt.Font = new System.Drawing.Font("宋体", 10F);
            this.FindFolderBt.Location = new System.Drawing.Point(348, 161);
            this.FindFolderBt.Name = "FindFolderBt";
            this.FindFolderBt.Size = new System.Drawing.Size(68, 27);
            this.FindFolderBt.TabIndex = 0;
            this.FindFolderBt.Text = "浏览…";
            this.FindFolderBt.UseVisualStyleBackColor = false;
            this.FindFolderBt.Click += new System.EventHandler(this.FindFolderBt_Click);
            // 
            // SureUniteBtn
            // 
            this.SureUniteBtn.BackColor = System.Drawing.Color.White;
            this.SureUniteBtn.Enabled = false;
            this.SureUniteBtn.Font = new System.Drawing.Font("宋体", 10F);
            this.SureUniteBtn.Location = new System.Drawing.Point(128, 284);
            this.SureUniteBtn.Name = "SureUniteBtn";
            this.SureUniteBtn.Size = new System.Drawing.Size(85, 27);
            this.SureUniteBtn.TabIndex = 1;
            this.SureUniteBtn.Text = "确定合并";
            this.SureUniteBtn.UseVisualStyleBackColor = false;
            this.SureUniteBtn.Click += new System.EventHandler(this.SureUniteBtn_Click);
            // 
            // StatDbFileTxt
            // 
            this.StatDbFileTxt.Location = new System.Drawing.Point(14, 163);
            this.StatDbFileTxt.Name = "StatDbFileTxt";
            this.StatDbFileTxt.Size = new System.Drawing.Size(328, 23);
            this.StatDbFileTxt.TabIndex = 2;
            this.StatDbFileTxt.TextChanged += new System.EventHandler(this.StatDbFileTxt_TextChanged);
            this.StatDbFileTxt.LostFocus += new System.EventHandler(this.StatDbFileTxt_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(10, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "*注意：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(170, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "合并统计";
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.White;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Font = new System.Drawing.Font("宋体", 10F);
            this.CancelBtn.Location = new System.Drawing.Point(219, 284);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 27);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "返 回";
            this.CancelBtn.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(11, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(245, 14);
            this.label3.TabIndex = 18;
            this.label3.Text = "请选择要导入合并统计的数据库文件：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(12, 221);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(392, 14);
            this.label5.TabIndex = 3;
            this.label5.Text = "一.合并后将不能再恢复，请合并前先对数据库进行导出备份！";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(11, 244);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(406, 31);
            this.label6.TabIndex = 3;
            this.label6.Text = "二.合并时各问卷的统计将会自动进行相对应的累加，新的统计结果为累加后重新计算的结果。";
            // 
            // SurveyComBox
            // 
            this.SurveyComBox.FormattingEnabled = true;
            this.SurveyComBox.Location = new System.Drawing.Point(14, 76);
            this.SurveyComBox.Name = "SurveyComBox";
            this.SurveyComBox.Size = new System.Drawing.Size(328, 21);
            this.SurveyComBox.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F);
            this.label7.Location = new System.Drawing.Point(12, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(168, 14);
            this.label7.TabIndex = 19;
            this.label7.Text = "请选择要合并统计的问卷:";
            // 
            // AllStatChBox
            // 
            this.AllStatChBox.AutoSize = true;
            this.AllStatChBox.Location = new System.Drawing.Point(15, 105);
            this.AllStatChBox.Name = "AllStatChBox";
            this.AllStatChBox.Size = new System.Drawing.Size(82, 18);
            this.AllStatChBox.TabIndex = 21;
            this.AllStatChBox.Text = "全部合并";
            this.AllStatChBox.UseVisualStyleBackColor = true;
            this.AllStatChBox.CheckedChanged += new System.EventHandler(this.AllStatChBox_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(89, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(259, 14);
            this.label8.TabIndex = 22;
            this.label8.Text = "(选择后将会对所有的问卷统计进行合并)";
            // 
            // proBar
            // 
            this.proBar.Location = new System.Drawing.Point(15, 323);
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(401, 23);
            this.proBar.TabIndex = 23;
            this.proBar.Visible = false;
            // 
            // SurveyStUnite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(429, 356);
            this.Controls.Add(this.proBar);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.AllStatChBox);
            this.Controls.Add(this.SurveyComBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StatDbFileTxt);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.SureUniteBtn);
            this.Controls.Add(this.FindFolderBt);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.MaximumSize = new System.Drawing.Size(437, 389);
            this.Name = "SurveyStUnite";
            this.TabText = "合并统计";
            this.Text = "合并统计";
            this.Load += new System.EventHandler(this.SurveyStUnite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
