/*
 * Form that adds one question to a chosen survey. The user types a title, picks single or multiple
 * choice, and adds or removes option text boxes, each prefilled with its running number. On add,
 * it writes in order the question row, its Title_Order, its option rows and the survey's question
 * count, and, if chosen, a copy in the question bank. Any open survey-management forms are then
 * told to reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LJ_QuestionnaireSystem
{
	public class TitleAdd : SurveryWin
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Number written into the next option box; the add, remove and reset steps keep it at the
		/// box count plus one.
		/// </summary>
		int itemNumber=0;
		//数据访问类
		DbOperate dboperate = new DbOperate();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button TCancelBtn;
		private System.Windows.Forms.Button TSItemSubBtn;
		private System.Windows.Forms.Button TSItemAddBtn;
		private System.Windows.Forms.Button TAddBtn;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.FlowLayoutPanel TItemContPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox TCombBox;
		private System.Windows.Forms.RichTextBox TRichTitleText;
		private System.Windows.Forms.ComboBox SCombBox;
		private System.Windows.Forms.ComboBox IsStItemsCb;
		private System.Windows.Forms.Label label7;

		public TitleAdd(string sid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//绑定问卷
			BindSurComb(sid);

			//题目类型
			TCombBox.Items.Add("单选题");
			TCombBox.Items.Add("多选题");
			// Index 0 is single choice and 1 is multiple choice; this index is what gets stored as
			// Title_Type.
			TCombBox.SelectedIndex=0;

			//默认不存入题库
			IsStItemsCb.SelectedIndex=1;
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
			this.TAddBtn = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.TItemContPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.TCombBox = new System.Windows.Forms.ComboBox();
			this.TRichTitleText = new System.Windows.Forms.RichTextBox();
			this.SCombBox = new System.Windows.Forms.ComboBox();
			this.IsStItemsCb = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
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
			this.label1.Text = "添加题目";
			// 
			// TCancelBtn
			// 
			this.TCancelBtn.BackColor = System.Drawing.Color.White;
			this.TCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.TCancelBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TCancelBtn.Location = new System.Drawing.Point(370, 438);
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
			this.TSItemSubBtn.Location = new System.Drawing.Point(194, 438);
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
			this.TSItemAddBtn.Location = new System.Drawing.Point(115, 438);
			this.TSItemAddBtn.Name = "TSItemAddBtn";
			this.TSItemAddBtn.Size = new System.Drawing.Size(73, 25);
			this.TSItemAddBtn.TabIndex = 53;
			this.TSItemAddBtn.Text = "添加选项";
			this.TSItemAddBtn.UseVisualStyleBackColor = false;
			this.TSItemAddBtn.Click += new System.EventHandler(this.TSItemAddBtn_Click);
			// 
			// TAddBtn
			// 
			this.TAddBtn.BackColor = System.Drawing.Color.White;
			this.TAddBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TAddBtn.Location = new System.Drawing.Point(293, 438);
			this.TAddBtn.Name = "TAddBtn";
			this.TAddBtn.Size = new System.Drawing.Size(58, 25);
			this.TAddBtn.TabIndex = 52;
			this.TAddBtn.Text = "添 加";
			this.TAddBtn.UseVisualStyleBackColor = false;
			this.TAddBtn.Click += new System.EventHandler(this.TAddBtn_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 10F);
			this.label5.Location = new System.Drawing.Point(17, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 14);
			this.label5.TabIndex = 50;
			this.label5.Text = "所属问卷：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 10F);
			this.label3.Location = new System.Drawing.Point(17, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 14);
			this.label3.TabIndex = 51;
			this.label3.Text = "题目类型：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 10F);
			this.label2.Location = new System.Drawing.Point(17, 143);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 14);
			this.label2.TabIndex = 49;
			this.label2.Text = "题目标题：";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.TItemContPanel);
			this.panel1.Location = new System.Drawing.Point(100, 206);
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
			this.label4.Location = new System.Drawing.Point(31, 210);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 14);
			this.label4.TabIndex = 46;
			this.label4.Text = "备选项：";
			// 
			// TCombBox
			// 
			this.TCombBox.FormattingEnabled = true;
			this.TCombBox.Location = new System.Drawing.Point(98, 81);
			this.TCombBox.Name = "TCombBox";
			this.TCombBox.Size = new System.Drawing.Size(152, 20);
			this.TCombBox.TabIndex = 59;
			this.TCombBox.Text = "请选择题目类型";
			// 
			// TRichTitleText
			// 
			this.TRichTitleText.Location = new System.Drawing.Point(98, 139);
			this.TRichTitleText.Name = "TRichTitleText";
			this.TRichTitleText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.TRichTitleText.Size = new System.Drawing.Size(356, 59);
			this.TRichTitleText.TabIndex = 58;
			this.TRichTitleText.Text = "";
			// 
			// SCombBox
			// 
			this.SCombBox.Font = new System.Drawing.Font("宋体", 10F);
			this.SCombBox.FormattingEnabled = true;
			this.SCombBox.Location = new System.Drawing.Point(98, 46);
			this.SCombBox.Name = "SCombBox";
			this.SCombBox.Size = new System.Drawing.Size(330, 21);
			this.SCombBox.TabIndex = 57;
			this.SCombBox.Text = "请选择问卷";
			// 
			// IsStItemsCb
			// 
			this.IsStItemsCb.FormattingEnabled = true;
			this.IsStItemsCb.Items.AddRange(new object[] {
            "是",
            "否"});
			this.IsStItemsCb.Location = new System.Drawing.Point(126, 111);
			this.IsStItemsCb.Name = "IsStItemsCb";
			this.IsStItemsCb.Size = new System.Drawing.Size(75, 20);
			this.IsStItemsCb.TabIndex = 62;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 10F);
			this.label7.Location = new System.Drawing.Point(17, 113);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(105, 14);
			this.label7.TabIndex = 61;
			this.label7.Text = "是否存入题库：";
			// 
			// TitleAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(490, 475);
			this.Controls.Add(this.IsStItemsCb);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.TCombBox);
			this.Controls.Add(this.TRichTitleText);
			this.Controls.Add(this.SCombBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TCancelBtn);
			this.Controls.Add(this.TSItemSubBtn);
			this.Controls.Add(this.TSItemAddBtn);
			this.Controls.Add(this.TAddBtn);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label4);
			this.MaximumSize = new System.Drawing.Size(498, 508);
			this.Name = "TitleAdd";
			this.TabText = "添加题目";
			this.Text = "添加题目";
			this.Load += new System.EventHandler(this.TitleAdd_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 载入窗体时
		/// </summary>
		private void TitleAdd_Load(object sender, System.EventArgs e)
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
			// With two boxes present, itemNumber is 3, so the new box reads "(3).".
			SItemText.Text="("+itemNumber.ToString()+").";
			TItemContPanel.Controls.Add(SItemText);
			itemNumber++;
		}

		/// <summary>
		/// 减少一个备选项
		/// </summary>
		private void TSItemSubBtn_Click(object sender, System.EventArgs e)
		{
			// Removes the last box; with no boxes, delCount is -1 and only a prompt is shown.
			int delCount=TItemContPanel.Controls.Count-1;
			if(delCount>=0)
			{
				TItemContPanel.Controls.RemoveAt(delCount);
				itemNumber--;
			}
			else
			{
				MessageBox.Show("请不要再删了,都删完了!^_^","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 添加题目
		/// </summary>
		private void TAddBtn_Click(object sender, System.EventArgs e)
		{
			string title=TRichTitleText.Text.Trim();
			if(title=="")
			{
				MessageBox.Show("请输入标题！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}

			//取得问卷的编号、题目类型和带类型的标题
			int sid=Convert.ToInt32(SCombBox.SelectedValue);
			string type=TCombBox.SelectedItem.ToString();
			// Appends the type as a suffix, so "年龄" as 单选题 becomes "年龄(单选题)"; TitleLook strips
			// this five-character suffix again.
			string content=title+"("+type+")";

			string sqlExist="Select Count(*) From Lj_Title Where Title_Content=? and Title_Sid=?";
			// Duplicates are judged on the suffixed content within one survey, so the same wording
			// as single and as multiple choice counts as two questions.
			if(dboperate.ExcuteScrSql(sqlExist,content,sid)>0)
			{
				MessageBox.Show("此题已存在于此卷中！请重新输入标题或选择问卷！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}

			//是否存入题库："0"为已存入
			bool toStorage=IsStItemsCb.SelectedIndex==0;
			string strInSql="Insert Into Lj_Title(Title_Sid,Title_Content,Title_Type,Title_IsAddTSt) Values(?,?,?,?)";
			// Title_Type gets the combo index as text ("0" single, "1" multiple); Title_IsAddTSt
			// gets "0" when banked and "1" otherwise.
			if(dboperate.ExcuteIntSql(strInSql,sid,content,TCombBox.SelectedIndex.ToString(),toStorage?"0":"1")<=0)
			{
				MessageBox.Show("添加题目失败！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			// The new id is found by content and survey, which the duplicate check keeps to one
			// row, and is then copied into Title_Order.
			int tid=dboperate.ExcuteScrSql("Select id From Lj_Title Where Title_Content=? and Title_Sid=?",content,sid);
			dboperate.ExcuteSql("Update Lj_Title Set Title_Order=? Where id=?",tid,tid);

			//把备选项录入到结果集中
			string itemCont="";
			string strAddItemSql="Insert into Lj_Result(Result_sid,Result_tid,Result_content) Values(?,?,?)";
			if(TItemContPanel.Controls.Count>0)
			{
				for(int i=0;i<TItemContPanel.Controls.Count;i++)
				{
					// Options are inserted in panel order, the id order TitleLook reads them back
					// in.
					dboperate.ExcuteSql(strAddItemSql,sid,tid,TItemContPanel.Controls[i].Text);
					itemCont+=TItemContPanel.Controls[i].Text+",";
				}
				// Drops the trailing comma, so "(1).A,(2).B," becomes "(1).A,(2).B".
				itemCont=itemCont.Substring(0,itemCont.Length-1);
			}
			else
			{
				// With no options, one placeholder row is still written.
				dboperate.ExcuteSql(strAddItemSql,sid,tid,"暂无选项");
				itemCont="暂无选项";
			}

			dboperate.ExcuteSql("Update Lj_Survey Set Survey_TitleCount=Survey_TitleCount+1 Where id=?",sid);

			//存入题目库
			if(toStorage)
			{
				string strInTStorSql="Insert Into Lj_TitleStorage(TitleSt_Title,TitleSt_Type,TitleSt_TRContent) Values(?,?,?)";
				// The bank keeps the title without the type suffix and the options as one
				// comma-joined string, which TitleLookStorage splits again.
				dboperate.ExcuteSql(strInTStorSql,title,type,itemCont);
			}

			//刷新打开的问卷管理列表
			foreach(Form form in Application.OpenForms)
			{
				if(form is SurveyManage)
					((SurveyManage)form).ResetData();
			}

			if(MessageBox.Show("添加题目成功！是否继续添加？","操作提示",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk)==DialogResult.Yes)
			{
				TRichTitleText.Text="";
				TItemContPanel.Controls.Clear();
				// The panel is now empty, so numbering restarts at 1.
				itemNumber=1;
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// 绑定所有问卷，选中编号为sid的问卷，没有时选中第一个
		/// </summary>
		private void BindSurComb(string sid)
		{
			string strsql="Select id,Survey_Name From Lj_Survey";
			DataTable cdtable=dboperate.GetDataTable(strsql);
			SCombBox.DataSource=cdtable;
			SCombBox.DisplayMember="Survey_Name";
			SCombBox.ValueMember="id";
			for(int i=0;i<cdtable.Rows.Count;i++)
			{
				// If no row matches sid, the selection made by the data binding is kept.
				if(cdtable.Rows[i]["id"].ToString()==sid)
				{
					SCombBox.SelectedIndex=i;
				}
			}
		}
	}
}
