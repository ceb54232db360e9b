/*
 * A window for entering a new survey. It lists the survey names already stored and checks the
 * typed name against Lj_Survey as the name changes. It then inserts one row built from the name,
 * sponsor, distributed count and date. The name check runs again inside the add handler, so a
 * duplicate is refused even if the red notice was never shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LJ_QuestionnaireSystem
{
	public class SurveyAdd : SurveryWin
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
		private System.Windows.Forms.Button SAddBtn;
		private System.Windows.Forms.Button SCancelBtn;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox OutCountTxt;
		private System.Windows.Forms.DateTimePicker SDTimePicker;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox SListBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label IsExistSLab;
		private System.Windows.Forms.Label label8;

		/// <summary>
		/// InitializeComponent must run first because BindDataSurvey fills the list box it creates.
		/// </summary>
		public SurveyAdd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//绑定数据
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
			this.SAddBtn = new System.Windows.Forms.Button();
			this.SCancelBtn = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.OutCountTxt = new System.Windows.Forms.TextBox();
			this.SDTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.SListBox = new System.Windows.Forms.ListBox();
			this.label7 = new System.Windows.Forms.Label();
			this.IsExistSLab = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 10F);
			this.label1.Location = new System.Drawing.Point(25, 267);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "问卷名称：";
			// 
			// SNameText
			// 
			this.SNameText.Location = new System.Drawing.Point(108, 265);
			this.SNameText.Multiline = true;
			this.SNameText.Name = "SNameText";
			this.SNameText.Size = new System.Drawing.Size(363, 56);
			this.SNameText.TabIndex = 1;
			this.SNameText.TextChanged+=new System.EventHandler(this.SNameText_MouseLeave);
			this.SNameText.MouseLeave+=new System.EventHandler(this.SNameText_MouseLeave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(203, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "问卷添加";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 10F);
			this.label3.Location = new System.Drawing.Point(13, 355);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 14);
			this.label3.TabIndex = 3;
			this.label3.Text = "问卷发起者：";
			// 
			// SPopleText
			// 
			this.SPopleText.Location = new System.Drawing.Point(108, 351);
			this.SPopleText.Multiline = true;
			this.SPopleText.Name = "SPopleText";
			this.SPopleText.Size = new System.Drawing.Size(363, 25);
			this.SPopleText.TabIndex = 4;
			// 
			// SAddBtn
			// 
			this.SAddBtn.BackColor = System.Drawing.Color.White;
			this.SAddBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SAddBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.SAddBtn.Location = new System.Drawing.Point(191, 475);
			this.SAddBtn.Name = "SAddBtn";
			this.SAddBtn.Size = new System.Drawing.Size(56, 26);
			this.SAddBtn.TabIndex = 8;
			this.SAddBtn.Text = "添 加";
			this.SAddBtn.UseVisualStyleBackColor = false;
			this.SAddBtn.Click += new System.EventHandler(this.SAddBtn_Click);
			// 
			// SCancelBtn
			// 
			this.SCancelBtn.BackColor = System.Drawing.Color.White;
			this.SCancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.SCancelBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.SCancelBtn.Location = new System.Drawing.Point(268, 475);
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
			this.label5.Location = new System.Drawing.Point(27, 402);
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
			this.label6.Location = new System.Drawing.Point(178, 402);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(143, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = "*注：此项用来计算统计率";
			// 
			// OutCountTxt
			// 
			this.OutCountTxt.Location = new System.Drawing.Point(108, 399);
			this.OutCountTxt.Name = "OutCountTxt";
			this.OutCountTxt.Size = new System.Drawing.Size(64, 21);
			this.OutCountTxt.TabIndex = 11;
			this.OutCountTxt.Text = "0";
			// 
			// SDTimePicker
			// 
			this.SDTimePicker.Location = new System.Drawing.Point(108, 437);
			this.SDTimePicker.Name = "SDTimePicker";
			this.SDTimePicker.Size = new System.Drawing.Size(200, 21);
			this.SDTimePicker.TabIndex = 12;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 10F);
			this.label4.Location = new System.Drawing.Point(29, 441);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 14);
			this.label4.TabIndex = 13;
			this.label4.Text = "发放时间：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SListBox
			// 
			this.SListBox.Font = new System.Drawing.Font("宋体", 10F);
			this.SListBox.FormattingEnabled = true;
			this.SListBox.HorizontalScrollbar = true;
			this.SListBox.Location = new System.Drawing.Point(21, 48);
			this.SListBox.Name = "SListBox";
			this.SListBox.Size = new System.Drawing.Size(450, 212);
			this.SListBox.TabIndex = 33;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 10F);
			this.label7.Location = new System.Drawing.Point(19, 31);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(105, 14);
			this.label7.TabIndex = 32;
			this.label7.Text = "已存在的问卷：";
			// 
			// IsExistSLab
			// 
			this.IsExistSLab.AutoSize = true;
			this.IsExistSLab.ForeColor = System.Drawing.Color.Red;
			this.IsExistSLab.Location = new System.Drawing.Point(110, 329);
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
			this.label8.Location = new System.Drawing.Point(177, 420);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(191, 12);
			this.label8.TabIndex = 35;
			this.label8.Text = "[统计率=统计份数/发放份数*100%]";
			// 
			// SurveyAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.SCancelBtn;
			this.ClientSize = new System.Drawing.Size(488, 509);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.IsExistSLab);
			this.Controls.Add(this.SListBox);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.SDTimePicker);
			this.Controls.Add(this.OutCountTxt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.SCancelBtn);
			this.Controls.Add(this.SAddBtn);
			this.Controls.Add(this.SPopleText);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.SNameText);
			this.Controls.Add(this.label1);
			this.MaximumSize = new System.Drawing.Size(496, 542);
			this.Name = "SurveyAdd";
			this.TabText = "问卷添加";
			this.Text = "问卷添加";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 添加功能
		/// </summary>
		private void SAddBtn_Click(object sender, System.EventArgs e)
		{
			string SuName=SNameText.Text.Trim();
			string chkSql="Select Count(id) From Lj_Survey Where Survey_Name='"+SuName.Replace("'","''")+"'";
			string SuPople=SPopleText.Text.Trim();
			// A count that is not a whole number is refused before the empty-field check.
			int OutCount;
			// TryParse rejects blank text, non-digits and values outside the int range; the field
			// starts at "0", which passes.
			if(!int.TryParse(OutCountTxt.Text.Trim(),out OutCount))
			{
				MessageBox.Show("请输入正确的发放份数！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			DateTime SDTime=SDTimePicker.Value;
			string strsql="Insert into Lj_Survey (survey_Name,survey_Sponsor,survey_OutCount,survey_DateTime) ";
			// The date text follows the current culture's short date format, and single quotes are
			// doubled so each value stays inside its SQL literal.
			strsql+=" values('"+SuName.Replace("'","''")+"','"+SuPople.Replace("'","''")+"',"+OutCount+",'"+SDTime.ToShortDateString()+"')";

			// This check comes after the count check, so a bad count is reported first even when
			// both fields are wrong.
			if(SuName==""||SuPople=="")
			{
				MessageBox.Show("请输入问卷名称或发起者！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			//如果存在此名称的问卷
			if(dboperate.ExcuteScrSql(chkSql)>0)
			{
				IsExistSLab.Visible=true;
				return;
			}

			IsExistSLab.Visible=false;

			// A positive affected-row count is taken as success; zero shows the failure message.
			if(dboperate.ExcuteIntSql(strsql)>0)
			{
				if(MessageBox.Show("添加成功！请刷新列表！是否继续添加？","操作提示",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk)==DialogResult.Yes)
				{
					// The list is emptied before rebinding because BindDataSurvey appends items,
					// so skipping the clear would list every name twice.
					SurveyCancel();
					//清除窗体上控件显示的文本
					SListBox.Items.Clear();
					//重新绑定已存在的问卷
					BindDataSurvey();
				}
				else
				{		
					this.Close();
				}
			}
			else
			{
				MessageBox.Show("添加失败！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}


		/// <summary>
		/// 取消，清除文本框
		/// </summary>
		private void SCancelBtn_Click(object sender, System.EventArgs e)
		{
			SurveyCancel();			
		}

		/// <summary>
		/// 绑定已存在的问卷
		/// </summary>
		private void BindDataSurvey()
		{
			string ExistSName="Select Survey_Name From Lj_Survey";
			DataTable mydatatable=dboperate.GetDataTable(ExistSName);
			if(mydatatable.Rows.Count>0)
			{
				string[] items = new string[mydatatable.Rows.Count];
				for (int i = 0; i < mydatatable.Rows.Count; i++) 
				{
					// Each name gets a 1-based position prefix, so a second row named "Poll" shows
					// as "2.Poll".
					items[i]=(i+1)+"."+mydatatable.Rows[i][0].ToString();
				}
				SListBox.Items.AddRange(items);
			}
		}

		/// <summary>
		/// 清除文本框
		/// </summary>
		private void SurveyCancel()
		{
			SNameText.Text="";
			SPopleText.Text="";
			// The count is reset to "0" rather than blank, so the next add passes the number
			// check.
			OutCountTxt.Text="0";	
		}

		/// <summary>
		/// 检查是否存在此名称问卷
		/// </summary>
		private void SNameText_MouseLeave(object sender, System.EventArgs e)
		{
			// This handler is wired to both TextChanged and MouseLeave, so the count query runs on
			// every edit of the name, including when the name is blank.
			string SuName=SNameText.Text.Trim();
			string chkSql="Select Count(id) From Lj_Survey Where Survey_Name='"+SuName.Replace("'","''")+"'";
			if(dboperate.ExcuteScrSql(chkSql)>0)
			{
				IsExistSLab.Visible=true;
			}
			else
			{
				IsExistSLab.Visible=false;	
			}
		}
	}
}
