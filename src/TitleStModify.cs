/*
 * Loads one question from the Lj_TitleStorage table into an edit form and writes the edited
 * version back to the same row. The constructor fills the title box, the type combo box and one
 * text box per stored option. The Load handler then sets the option counter from how many boxes
 * exist. The add and remove buttons work at the end of the list, and the modify button joins the
 * boxes' text with commas and updates the row by its id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LJ_QuestionnaireSystem
{
	public class TitleStModify : SurveryWin
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Number used in the next added option's default text, kept one past the current box
		/// count.
		/// </summary>
		int itemNumber=0;
		//数据访问类
		DbOperate dboperate = new DbOperate();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button TCancelBtn;
		private System.Windows.Forms.Button TSItemSubBtn;
		private System.Windows.Forms.Button TSItemAddBtn;
		private System.Windows.Forms.Button TModifyBtn;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.FlowLayoutPanel TItemContPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox TCombBox;
		private System.Windows.Forms.RichTextBox TRichTitleText;

		//题库中题目的编号
		int titleId;

		public TitleStModify(int id)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			titleId=id;
			TCombBox.Items.Add("单选题");
			TCombBox.Items.Add("多选题");

			//绑定题目信息
			string strsql="Select TitleSt_Title,TitleSt_Type,TitleSt_TRContent From Lj_TitleStorage Where id=?";
			// The ? placeholder is filled by position with id; result columns 0, 1 and 2 are
			// title, type and option content.
			DataTable mysource=dboperate.GetDataTable(strsql,id);
			if(mysource.Rows.Count>0)
			{
				TRichTitleText.Text=mysource.Rows[0][0].ToString();
				// Any stored type other than the exact text 多选题 selects entry 0, 单选题.
				TCombBox.SelectedIndex=mysource.Rows[0][1].ToString()=="多选题"?1:0;
				// A comma typed inside an option becomes a separator on the next load. A stored
				// 暂无选项 comes back as a single box holding that text.
				string[] items=mysource.Rows[0][2].ToString().Split(',');
				for(int i=0;i<items.Length;i++)
				{
					TextBox TItemText=new TextBox();
					TItemText.Width=342;
					TItemText.Height=21;
					TItemText.Text=items[i];
					TItemContPanel.Controls.Add(TItemText);
				}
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
			this.TCancelBtn = new System.Windows.Forms.Button();
			this.TSItemSubBtn = new System.Windows.Forms.Button();
			this.TSItemAddBtn = new System.Windows.Forms.Button();
			this.TModifyBtn = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.TItemContPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.TCombBox = new System.Windows.Forms.ComboBox();
			this.TRichTitleText = new System.Windows.Forms.RichTextBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("黑体", 15F);
			this.label1.Location = new System.Drawing.Point(204, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 20);
			this.label1.TabIndex = 56;
			this.label1.Text = "编辑题库题目";
			// 
			// TCancelBtn
			// 
			this.TCancelBtn.BackColor = System.Drawing.Color.White;
			this.TCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.TCancelBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TCancelBtn.Location = new System.Drawing.Point(370, 378);
			this.TCancelBtn.Name = "TCancelBtn";
			this.TCancelBtn.Size = new System.Drawing.Size(58, 25);
			this.TCancelBtn.TabIndex = 55;
			this.TCancelBtn.Text = "取 消";
			this.TCancelBtn.UseVisualStyleBackColor = false;
			// 
			// TSItemSubBtn
			// 
			this.TSItemSubBtn.BackColor = System.Drawing.Color.White;
			this.TSItemSubBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TSItemSubBtn.Location = new System.Drawing.Point(194, 378);
			this.TSItemSubBtn.Name = "TSItemSubBtn";
			this.TSItemSubBtn.Size = new System.Drawing.Size(73, 25);
			this.TSItemSubBtn.TabIndex = 54;
			this.TSItemSubBtn.Text = "减少选项";
			this.TSItemSubBtn.UseVisualStyleBackColor = false;
			this.TSItemSubBtn.Click += new System.EventHandler(this.TSItemSubBtn_Click);
			// 
			// TSItemAddBtn
			// 
			this.TSItemAddBtn.BackColor = System.Drawing.Color.White;
			this.TSItemAddBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TSItemAddBtn.Location = new System.Drawing.Point(115, 378);
			this.TSItemAddBtn.Name = "TSItemAddBtn";
			this.TSItemAddBtn.Size = new System.Drawing.Size(73, 25);
			this.TSItemAddBtn.TabIndex = 53;
			this.TSItemAddBtn.Text = "添加选项";
			this.TSItemAddBtn.UseVisualStyleBackColor = false;
			this.TSItemAddBtn.Click += new System.EventHandler(this.TSItemAddBtn_Click);
			// 
			// TModifyBtn
			// 
			this.TModifyBtn.BackColor = System.Drawing.Color.White;
			this.TModifyBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TModifyBtn.Location = new System.Drawing.Point(293, 378);
			this.TModifyBtn.Name = "TModifyBtn";
			this.TModifyBtn.Size = new System.Drawing.Size(58, 25);
			this.TModifyBtn.TabIndex = 52;
			this.TModifyBtn.Text = "修 改";
			this.TModifyBtn.UseVisualStyleBackColor = false;
			this.TModifyBtn.Click += new System.EventHandler(this.TModifyBtn_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 10F);
			this.label3.Location = new System.Drawing.Point(17, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 14);
			this.label3.TabIndex = 51;
			this.label3.Text = "题目类型：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 10F);
			this.label2.Location = new System.Drawing.Point(17, 83);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 14);
			this.label2.TabIndex = 49;
			this.label2.Text = "题目标题：";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.TItemContPanel);
			this.panel1.Location = new System.Drawing.Point(100, 146);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(362, 219);
			this.panel1.TabIndex = 47;
			// 
			// TItemContPanel
			// 
			this.TItemContPanel.AutoSize = true;
			this.TItemContPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.TItemContPanel.Location = new System.Drawing.Point(0, 1);
			this.TItemContPanel.Name = "TItemContPanel";
			this.TItemContPanel.Size = new System.Drawing.Size(351, 115);
			this.TItemContPanel.TabIndex = 29;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 10F);
			this.label4.Location = new System.Drawing.Point(31, 150);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 14);
			this.label4.TabIndex = 46;
			this.label4.Text = "备选项：";
			// 
			// TCombBox
			// 
			this.TCombBox.FormattingEnabled = true;
			this.TCombBox.Location = new System.Drawing.Point(98, 47);
			this.TCombBox.Name = "TCombBox";
			this.TCombBox.Size = new System.Drawing.Size(152, 20);
			this.TCombBox.TabIndex = 59;
			this.TCombBox.Text = "请选择题目类型";
			// 
			// TRichTitleText
			// 
			this.TRichTitleText.Location = new System.Drawing.Point(98, 79);
			this.TRichTitleText.Name = "TRichTitleText";
			this.TRichTitleText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.TRichTitleText.Size = new System.Drawing.Size(356, 59);
			this.TRichTitleText.TabIndex = 58;
			this.TRichTitleText.Text = "";
			// 
			// TitleStModify
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(490, 415);
			this.Controls.Add(this.TCombBox);
			this.Controls.Add(this.TRichTitleText);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TCancelBtn);
			this.Controls.Add(this.TSItemSubBtn);
			this.Controls.Add(this.TSItemAddBtn);
			this.Controls.Add(this.TModifyBtn);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label4);
			this.MaximumSize = new System.Drawing.Size(498, 448);
			this.Name = "TitleStModify";
			this.TabText = "编辑题库题目";
			this.Text = "编辑题库题目";
			this.Load += new System.EventHandler(this.TitleStModify_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 载入窗体时
		/// </summary>
		private void TitleStModify_Load(object sender, System.EventArgs e)
		{
			//初始化添加选项计数器
			itemNumber=TItemContPanel.Controls.Count+1;
		}

		/// <summary>
		/// 增加备选项
		/// </summary>
		private void TSItemAddBtn_Click(object sender, System.EventArgs e)
		{
			TextBox SItemText=new TextBox();
			SItemText.Width=342;
			SItemText.Height=21;
			// With three options loaded, Load sets the counter to 4, so the first added box reads
			// (4). and the next (5).
			SItemText.Text="("+itemNumber.ToString()+").";
			TItemContPanel.Controls.Add(SItemText);
			itemNumber++;
		}

		/// <summary>
		/// 减少一个备选项
		/// </summary>
		private void TSItemSubBtn_Click(object sender, System.EventArgs e)
		{
			int delCount=TItemContPanel.Controls.Count-1;
			if(delCount>=0)
			{
				TItemContPanel.Controls.RemoveAt(delCount);
				// Keeps the counter in step, so a box added after a removal reuses the removed
				// number.
				itemNumber--;
			}
			else
			{
				MessageBox.Show("请不要再删了,都删完了!^_^","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 获取选项内容，以逗号连接；没有选项时为"暂无选项"
		/// </summary>
		private string GetItemContent()
		{
			string itemCont="";
			if(TItemContPanel.Controls.Count>0)
			{
				for(int i=0;i<TItemContPanel.Controls.Count;i++)
				{
					itemCont+=TItemContPanel.Controls[i].Text+",";
				}
			}
			else
			{
				// The trailing comma lets the single Substring below serve both branches.
				itemCont+="暂无选项,";
			}
			//截取最后一个逗号
			return itemCont.Substring(0,itemCont.Length-1);
		}

		/// <summary>
		/// 修改题库中的题目
		/// </summary>
		private void TModifyBtn_Click(object sender, System.EventArgs e)
		{
			if(TRichTitleText.Text.Trim()=="")
			{
				MessageBox.Show("请输入标题！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			string strsql="Update Lj_TitleStorage Set TitleSt_Title=?,TitleSt_Type=?,TitleSt_TRContent=? Where id=?";
			// Parameters bind in order: title, type, joined options, then the id; a result above
			// zero means a row was updated.
			if(dboperate.ExcuteIntSql(strsql,TRichTitleText.Text.Trim(),TCombBox.SelectedItem.ToString(),GetItemContent(),titleId)>0)
			{
				MessageBox.Show("修改题目成功！请刷新相关列表！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				this.Close();
			}
			else
			{
				MessageBox.Show("修改题目失败！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}
	}
}
