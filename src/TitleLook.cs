/*
 * Read-only view of one survey question. The constructor loads the survey name, the question's
 * content and type, and its option rows for the given ids; the back button closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LJ_QuestionnaireSystem
{
	public class TitleLook : SurveryWin
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//数据访问类
		DbOperate dboperate = new DbOperate();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label SNameLab;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label TTypeLab;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label TTitleLab;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox TItemListBox;
		private System.Windows.Forms.Button BackBtn;

		public TitleLook(int sid,int tid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//所属问卷
			SNameLab.Text=dboperate.ExcuteStrScrSql("Select Survey_Name From Lj_Survey Where id=?",sid);

			//题目标题和类型
			DataTable mysource=dboperate.GetDataTable("Select Title_Content,Title_Type From Lj_Title Where id=?",tid);
			// If tid matches no row, the title and type labels stay blank.
			if(mysource.Rows.Count>0)
			{
				string TCon=mysource.Rows[0][0].ToString();
				// Content is stored as the title plus a five-character type suffix, so "年龄(单选题)"
				// is shown as "年龄".
				TTitleLab.Text=TCon.Substring(0,TCon.Length-5);
				// Title_Type "0" shows as single choice; any other value shows as multiple choice.
				TTypeLab.Text=mysource.Rows[0][1].ToString()=="0"?"单选题":"多选题";
			}

			//备选项
			DataTable myitemdata=dboperate.GetDataTable("Select Result_Content From Lj_Result Where Result_tid=? Order By id",tid);
			// Options appear in insertion order; a question saved without options shows its single
			// placeholder row.
			for(int i=0;i<myitemdata.Rows.Count;i++)
			{
				TItemListBox.Items.Add(myitemdata.Rows[i][0].ToString());
			}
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
			this.label5 = new System.Windows.Forms.Label();
			this.SNameLab = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TTypeLab = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TTitleLab = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.TItemListBox = new System.Windows.Forms.ListBox();
			this.BackBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("黑体", 15F);
			this.label1.Location = new System.Drawing.Point(204, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "查看题目";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 10F);
			this.label5.Location = new System.Drawing.Point(17, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 14);
			this.label5.TabIndex = 1;
			this.label5.Text = "所属问卷：";
			// 
			// SNameLab
			// 
			this.SNameLab.Font = new System.Drawing.Font("宋体", 10F);
			this.SNameLab.Location = new System.Drawing.Point(98, 49);
			this.SNameLab.Name = "SNameLab";
			this.SNameLab.Size = new System.Drawing.Size(356, 20);
			this.SNameLab.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 10F);
			this.label3.Location = new System.Drawing.Point(17, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 14);
			this.label3.TabIndex = 3;
			this.label3.Text = "题目类型：";
			// 
			// TTypeLab
			// 
			this.TTypeLab.Font = new System.Drawing.Font("宋体", 10F);
			this.TTypeLab.Location = new System.Drawing.Point(98, 83);
			this.TTypeLab.Name = "TTypeLab";
			this.TTypeLab.Size = new System.Drawing.Size(152, 20);
			this.TTypeLab.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 10F);
			this.label2.Location = new System.Drawing.Point(17, 117);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 14);
			this.label2.TabIndex = 5;
			this.label2.Text = "题目标题：";
			// 
			// TTitleLab
			// 
			this.TTitleLab.Font = new System.Drawing.Font("宋体", 10F);
			this.TTitleLab.Location = new System.Drawing.Point(98, 117);
			this.TTitleLab.Name = "TTitleLab";
			this.TTitleLab.Size = new System.Drawing.Size(356, 59);
			this.TTitleLab.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 10F);
			this.label4.Location = new System.Drawing.Point(31, 186);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 14);
			this.label4.TabIndex = 7;
			this.label4.Text = "备选项：";
			// 
			// TItemListBox
			// 
			this.TItemListBox.Font = new System.Drawing.Font("宋体", 10F);
			this.TItemListBox.FormattingEnabled = true;
			this.TItemListBox.HorizontalScrollbar = true;
			this.TItemListBox.Location = new System.Drawing.Point(100, 186);
			this.TItemListBox.Name = "TItemListBox";
			this.TItemListBox.Size = new System.Drawing.Size(354, 212);
			this.TItemListBox.TabIndex = 8;
			// 
			// BackBtn
			// 
			this.BackBtn.BackColor = System.Drawing.Color.White;
			this.BackBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BackBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.BackBtn.Location = new System.Drawing.Point(216, 414);
			this.BackBtn.Name = "BackBtn";
			this.BackBtn.Size = new System.Drawing.Size(58, 25);
			this.BackBtn.TabIndex = 9;
			this.BackBtn.Text = "返 回";
			this.BackBtn.UseVisualStyleBackColor = false;
			this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
			// 
			// TitleLook
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.CancelButton = this.BackBtn;
			this.ClientSize = new System.Drawing.Size(490, 455);
			this.Controls.Add(this.BackBtn);
			this.Controls.Add(this.TItemListBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.TTitleLab);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.TTypeLab);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.SNameLab);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label1);
			this.MaximumSize = new System.Drawing.Size(498, 488);
			this.Name = "TitleLook";
			this.TabText = "查看题目";
			this.Text = "查看题目";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 返回
		/// </summary>
		private void BackBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
