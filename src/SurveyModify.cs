/*
 * Form for editing one survey's name, sponsor, distributed copies and date. The constructor loads
 * the row into the fields; the modify button validates input, rejects a name already used by
 * another survey, writes the update and, on success, refreshes each open SurveyManage form before
 * closing. The id parsed from the constructor argument is the key for every query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LJ_QuestionnaireSystem
{
	public class SurveyModify : SurveryWin
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>		
		private System.ComponentModel.IContainer components = null;
		
		//数据访问类
		DbOperate dboperate = new DbOperate();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox SNameText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox SPopleText;
		private System.Windows.Forms.Button SModifyBtn;
		private System.Windows.Forms.Button SCancelBtn;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox OutCountTxt;
		private System.Windows.Forms.DateTimePicker SDTimePicker;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label IsExistSLab;
		private System.Windows.Forms.Label label8;

		//问卷编号
		int surveyId;

		public SurveyModify(string sid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Convert.ToInt32 turns a null string into 0 and throws on non-numeric text, so the
			// caller must pass the id as digits.
			surveyId=Convert.ToInt32(sid);
			//绑定问卷信息
			BindDataSurvey();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SNameText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SPopleText = new System.Windows.Forms.TextBox();
			this.SModifyBtn = new System.Windows.Forms.Button();
			this.SCancelBtn = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.OutCountTxt = new System.Windows.Forms.TextBox();
			this.SDTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.IsExistSLab = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 10F);
			this.label1.Location = new System.Drawing.Point(25, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "问卷名称：";
			// 
			// SNameText
			// 
			this.SNameText.Location = new System.Drawing.Point(108, 48);
			this.SNameText.Multiline = true;
			this.SNameText.Name = "SNameText";
			this.SNameText.Size = new System.Drawing.Size(363, 56);
			this.SNameText.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(203, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "编辑问卷";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 10F);
			this.label3.Location = new System.Drawing.Point(13, 138);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 14);
			this.label3.TabIndex = 3;
			this.label3.Text = "问卷发起者：";
			// 
			// SPopleText
			// 
			this.SPopleText.Location = new System.Drawing.Point(108, 134);
			this.SPopleText.Multiline = true;
			this.SPopleText.Name = "SPopleText";
			this.SPopleText.Size = new System.Drawing.Size(363, 25);
			this.SPopleText.TabIndex = 4;
			// 
			// SModifyBtn
			// 
			this.SModifyBtn.BackColor = System.Drawing.Color.White;
			this.SModifyBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SModifyBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.SModifyBtn.Location = new System.Drawing.Point(191, 258);
			this.SModifyBtn.Name = "SModifyBtn";
			this.SModifyBtn.Size = new System.Drawing.Size(56, 26);
			this.SModifyBtn.TabIndex = 8;
			this.SModifyBtn.Text = "修 改";
			this.SModifyBtn.UseVisualStyleBackColor = false;
			this.SModifyBtn.Click += new System.EventHandler(this.SModifyBtn_Click);
			// 
			// SCancelBtn
			// 
			this.SCancelBtn.BackColor = System.Drawing.Color.White;
			this.SCancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.SCancelBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.SCancelBtn.Location = new System.Drawing.Point(268, 258);
			this.SCancelBtn.Name = "SCancelBtn";
			this.SCancelBtn.Size = new System.Drawing.Size(56, 26);
			this.SCancelBtn.TabIndex = 9;
			this.SCancelBtn.Text = "取 消";
			this.SCancelBtn.UseVisualStyleBackColor = false;
			this.SCancelBtn.Click += new System.EventHandler(this.SCancelBtn_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 10F);
			this.label5.Location = new System.Drawing.Point(27, 185);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 14);
			this.label5.TabIndex = 10;
			this.label5.Text = "发放份数：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 9F);
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(178, 185);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(143, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = "*注：此项用来计算统计率";
			// 
			// OutCountTxt
			// 
			this.OutCountTxt.Location = new System.Drawing.Point(108, 182);
			this.OutCountTxt.Name = "OutCountTxt";
			this.OutCountTxt.Size = new System.Drawing.Size(64, 21);
			this.OutCountTxt.TabIndex = 11;
			this.OutCountTxt.Text = "0";
			// 
			// SDTimePicker
			// 
			this.SDTimePicker.Location = new System.Drawing.Point(108, 220);
			this.SDTimePicker.Name = "SDTimePicker";
			this.SDTimePicker.Size = new System.Drawing.Size(200, 21);
			this.SDTimePicker.TabIndex = 12;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 10F);
			this.label4.Location = new System.Drawing.Point(29, 224);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 14);
			this.label4.TabIndex = 13;
			this.label4.Text = "发放时间：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// IsExistSLab
			// 
			this.IsExistSLab.AutoSize = true;
			this.IsExistSLab.ForeColor = System.Drawing.Color.Red;
			this.IsExistSLab.Location = new System.Drawing.Point(110, 112);
			this.IsExistSLab.Name = "IsExistSLab";
			this.IsExistSLab.Size = new System.Drawing.Size(203, 12);
			this.IsExistSLab.TabIndex = 34;
			this.IsExistSLab.Text = "*已存在此问卷，请重新输入问卷名！";
			this.IsExistSLab.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(177, 203);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(191, 12);
			this.label8.TabIndex = 35;
			this.label8.Text = "[统计率=统计份数/发放份数*100%]";
			// 
			// SurveyModify
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.SCancelBtn;
			this.ClientSize = new System.Drawing.Size(488, 300);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.IsExistSLab);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.SDTimePicker);
			this.Controls.Add(this.OutCountTxt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.SCancelBtn);
			this.Controls.Add(this.SModifyBtn);
			this.Controls.Add(this.SPopleText);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.SNameText);
			this.Controls.Add(this.label1);
			this.MaximumSize = new System.Drawing.Size(496, 333);
			this.Name = "SurveyModify";
			this.TabText = "编辑问卷";
			this.Text = "编辑问卷";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 修改功能
		/// </summary>
		private void SModifyBtn_Click(object sender, System.EventArgs e)
		{
			string SuName=SNameText.Text.Trim();
			string SuPople=SPopleText.Text.Trim();
			int OutCount;
			// The count is checked first, so its warning shows before the empty-name warning.
			if(!int.TryParse(OutCountTxt.Text.Trim(),out OutCount))
			{
				MessageBox.Show("请输入正确的发放份数！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			DateTime SDTime=SDTimePicker.Value;

			if(SuName==""||SuPople=="")
			{
				MessageBox.Show("请输入问卷名称或发起者！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			//如果其它问卷已用此名称
			string chkSql="Select Count(id) From Lj_Survey Where Survey_Name=? and id<>?";
			// Excluding the survey's own id lets the name stay unchanged; the arguments follow the
			// two ? marks in order.
			if(dboperate.ExcuteScrSql(chkSql,SuName,surveyId)>0)
			{
				IsExistSLab.Visible=true;
				return;
			}

			// Hides a warning left over from an earlier rejected attempt.
			IsExistSLab.Visible=false;

			string strsql="Update Lj_Survey Set Survey_Name=?,Survey_Sponsor=?,Survey_OutCount=?,Survey_DateTime=? Where id=?";
			// The date is stored as short date text in the current culture, which BindDataSurvey
			// reads back with DateTime.TryParse; zero affected rows, as when no row has this id,
			// reports failure.
			if(dboperate.ExcuteIntSql(strsql,SuName,SuPople,OutCount,SDTime.ToShortDateString(),surveyId)>0)
			{
				MessageBox.Show("修改成功！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				//刷新打开的问卷管理列表
				foreach(Form form in Application.OpenForms)
				{
					if(form is SurveyManage)
						((SurveyManage)form).ResetData();
				}
				// The form closes only after a successful update; on failure it stays open with
				// the user's input.
				this.Close();
			}
			else
			{
				MessageBox.Show("修改失败！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 取消，关闭窗体
		/// </summary>
		private void SCancelBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 绑定问卷信息
		/// </summary>
		private void BindDataSurvey()
		{
			string strsql="Select Survey_Name,Survey_Sponsor,Survey_OutCount,Survey_DateTime From Lj_Survey Where id=?";
			DataTable mydatatable=dboperate.GetDataTable(strsql,surveyId);
			// With no matching row the fields keep their designer defaults, such as a distributed
			// count of 0.
			if(mydatatable.Rows.Count>0)
			{
				SNameText.Text=mydatatable.Rows[0][0].ToString();
				SPopleText.Text=mydatatable.Rows[0][1].ToString();
				OutCountTxt.Text=mydatatable.Rows[0][2].ToString();
				DateTime SDTime;
				// Text that does not parse as a date leaves the picker at its default value.
				if(DateTime.TryParse(mydatatable.Rows[0][3].ToString(),out SDTime))
				{
					SDTimePicker.Value=SDTime;
				}
			}
		}
	}
}
