/*
 * An editor for one existing question. The constructor loads the survey list, the question's type,
 * title text and option rows, and reads whether the question may still be copied into the question
 * bank. Saving can copy the question to Lj_TitleStorage and clear that flag. It then rewrites the
 * title row, deletes every Lj_Result row for the question and inserts one row per option box. The
 * type combo's index order, the "(type)" suffix written on save and the 5-character trim on load
 * must stay in step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LJ_QuestionnaireSystem
{
	public class TitleModify : SurveryWin
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Number used in the label of the next added option box; it is set on Load from the boxes
		/// already present.
		/// </summary>
		int itemNumber=0;
		//数据访问类
		DbOperate dboperate = new DbOperate();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button TCancelBtn;
		private System.Windows.Forms.Button TSItemSubBtn;
		private System.Windows.Forms.Button TSItemAddBtn;
		private System.Windows.Forms.Button TModifyBtn;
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

		/// <summary>
		/// Id of the question being edited, used in every update, delete and insert below.
		/// </summary>
		int titleId;
		public TitleModify(int sid,int tid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//绑定问卷
			BindSurComb(sid);

			//绑定题目信息
			BindTComb(tid);

			titleId=tid;

			#region 是否存入题目库并置选项
			string strIsToTSt="Select title_IsAddTSt From Lj_Title Where id="+tid;
			string databackIsToTSt=dboperate.ExcuteStrScrSql(strIsToTSt);
			// A stored flag of "0" preselects "是" and locks the choice; any other value selects
			// "否" and leaves it changeable. Saving copies the question only when the combo is
			// enabled and index 0 is selected.
			if(databackIsToTSt=="0")
			{
				IsStItemsCb.SelectedIndex=0;
				IsStItemsCb.Enabled=false;
			}
			else
			{
				IsStItemsCb.SelectedIndex=1;
				IsStItemsCb.Enabled=true;
			}
			#endregion				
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
			this.label1.Text = "编辑题目";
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
			// TModifyBtn
			// 
			this.TModifyBtn.BackColor = System.Drawing.Color.White;
			this.TModifyBtn.Font = new System.Drawing.Font("宋体", 10F);
			this.TModifyBtn.Location = new System.Drawing.Point(293, 438);
			this.TModifyBtn.Name = "TModifyBtn";
			this.TModifyBtn.Size = new System.Drawing.Size(58, 25);
			this.TModifyBtn.TabIndex = 52;
			this.TModifyBtn.Text = "修 改";
			this.TModifyBtn.UseVisualStyleBackColor = false;
			this.TModifyBtn.Click += new System.EventHandler(this.TModifyBtn_Click);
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
			// TitleModify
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
			this.Controls.Add(this.TModifyBtn);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label4);
			this.MaximumSize = new System.Drawing.Size(498, 508);
			this.Name = "TitleModify";
			this.TabText = "编辑题目";
			this.Text = "编辑题目";
			this.Load += new System.EventHandler(this.TitleModify_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 载入窗体时
		/// </summary>
		private void TitleModify_Load(object sender, System.EventArgs e)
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
			// With three loaded options, Load sets itemNumber to 4, so the next new box starts
			// with "(4).".
			SItemText.Text="("+itemNumber.ToString()+").";
			TItemContPanel.Controls.Add(SItemText);
			itemNumber++;
		}

		/// <summary>
		/// 减少一个备选项
		/// </summary>
		private void TSItemSubBtn_Click(object sender, System.EventArgs e)
		{
			// delCount is -1 when the panel is empty, so nothing is removed and the message shows
			// instead. Otherwise the last box goes and the counter steps back, so the next added
			// box reuses its number.
			int delCount=TItemContPanel.Controls.Count-1;
			if(delCount>=0)
			{
				TItemContPanel.Controls.RemoveAt(delCount);
				itemNumber--;
			}
			else
			{
				MessageBox.Show("请不要再删了,都删完了!^_^"+itemNumber,"操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}
		

		/// <summary>
		/// 修改题目
		/// </summary>
		private void TModifyBtn_Click(object sender, System.EventArgs e)
		{
			// Any exception in these steps ends in the failure message, including a null
			// SelectedItem when no type is chosen; statements already executed stay in the
			// database.
			try
			{			
				#region 入题目库
				if(TRichTitleText.Text.Trim()=="")
				{
					MessageBox.Show("请输入标题！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}

				//如果选择存入题目库
				if(IsStItemsCb.Enabled&&IsStItemsCb.SelectedIndex==0)
				{
					#region 获取选项内容
					string itemCont="";
					if(TItemContPanel.Controls.Count>0)
					{
						// Option texts are joined with commas and the trailing comma is cut off.
						// For example, boxes "(1).A" and "(2).B" give "(1).A,(2).B". With no
						// boxes, only the placeholder is stored.
						for(int i=0;i<TItemContPanel.Controls.Count;i++)
						{
							itemCont+=TItemContPanel.Controls[i].Text+",";
						}
					}
					else
					{
						itemCont+="暂无选项,";
					}
					//截取最后一个逗号
					itemCont=itemCont.Substring(0,itemCont.Length-1);
					#endregion

					//插入到存储中
					string strInTStorSql="Insert Into Lj_TitleStorage(TitleSt_Title,TitleSt_Type,TitleSt_TRContent) Values("+
						" '"+TRichTitleText.Text.Trim().Replace("'","''")+"',"+
						"'"+TCombBox.SelectedItem.ToString().Trim()+"','"+itemCont.Replace("'","''")+"')";

					//执行插入题目库语句
					dboperate.ExcuteSql(strInTStorSql);

					//更新本题不存入题库
					string strUpIsToTSql="Update Lj_Title Set Title_IsAddTSt='0' Where id="+titleId;
					// With the flag at '0', the constructor locks the choice the next time this
					// form opens for the question.
					dboperate.ExcuteSql(strUpIsToTSql);
				}
				#endregion
								
				#region 修改题目相关信息

				//取得问卷的编号
				int sid=Convert.ToInt32(SCombBox.SelectedValue);

				//取得本题的类型
				string Ctitle_Type=TCombBox.SelectedIndex.ToString();

				//取得题目标题
				string Ctitle_Content=TRichTitleText.Text.Trim()+"("+TCombBox.SelectedItem.ToString()+")";
				
				//修改题目
				string strCUpTitleSql="Update Lj_Title Set Title_Content='"+Ctitle_Content.Replace("'","''")+"',Title_Type='"+Ctitle_Type+"'"+
					" Where id="+titleId;
				// The title is saved as the text plus the type name in parentheses, such as
				// "Q(单选题)". The type is the combo index, 0 or 1, matching how BindTComb reads it
				// back.
				dboperate.ExcuteSql(strCUpTitleSql);
				#endregion

				#region 删除原有的题目选项,并且重新插入选项
			
				//从备选表中清除同样数据
				string strCDelSql="Delete From Lj_Result Where Result_tid="+titleId;
				// Old options are deleted first, so the loop below leaves exactly the current
				// boxes in panel order.
				dboperate.ExcuteSql(strCDelSql);

				//把备选项录入到结果集中
				int ItemCountC=TItemContPanel.Controls.Count;
				if(ItemCountC>0)
				{
					for(int i=0;i<ItemCountC;i++)
					{
						//插入语句
						string strCAddItemSql="";
						strCAddItemSql="Insert into Lj_Result(Result_sid,Result_tid,Result_content) Values("+
							sid+","+titleId+",";
						strCAddItemSql+="'"+TItemContPanel.Controls[i].Text.Replace("'","''")+"')";
						dboperate.ExcuteSql(strCAddItemSql);
					}
				}
				else
				{
					//如果用户没有输入选项
					//插入语句
					string strCAddItemSql="";
					// With no boxes, a single placeholder row is stored, and BindTComb later loads
					// it back as one option box.
					strCAddItemSql="Insert into Lj_Result(Result_sid,Result_tid,Result_content) Values("+
						sid+","+titleId+",";
					strCAddItemSql+="'暂无选项')";
					dboperate.ExcuteSql(strCAddItemSql);
				}
				#endregion

				//修改成功，显示预览
				if(MessageBox.Show("修改题目成功！请刷新相关列表！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk)==DialogResult.OK)
				{
					// The preview is shown modally and disposed before this window closes.
					TitleLook TESLook=new TitleLook(sid,titleId);
					TESLook.ShowDialog();
					TESLook.Dispose();
					this.Close();
				}

			}
			catch(Exception)
			{
				MessageBox.Show("修改题目失败！","操作提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}

		}

		/// <summary>
		/// 绑定所有问卷
		/// </summary>
		private void BindSurComb(int sid)
		{
			string strsql="Select id,Survey_Name From Lj_Survey";
			DataTable cdtable=dboperate.GetDataTable(strsql);
			// DisplayMember and ValueMember name the bound table's columns, so SelectedValue
			// yields the survey id that TModifyBtn_Click converts to int.
			SCombBox.DataSource=cdtable;
			SCombBox.DisplayMember="Survey_Name";
			SCombBox.ValueMember="id";
			string strnamesql="Select Survey_Name From Lj_Survey Where id="+sid;
			// The current survey is shown by setting its name, fetched separately by id, as the
			// combo text.
			SCombBox.Text=dboperate.ExcuteStrScrSql(strnamesql);
		}

		/// <summary>
		/// 绑定题目信息
		/// </summary>
		private void BindTComb(int tid)
		{
			// The item order fixes the index stored as Title_Type: 0 for 单选题 and 1 for 多选题.
			TCombBox.Items.Add("单选题");
			TCombBox.Items.Add("多选题");
			//绑定题目信息
			string strTsql="Select Title_Content,Title_Type From Lj_Title Where id="+tid;
			DataTable mysource=dboperate.GetDataTable(strTsql);
			if(mysource.Rows.Count>0)
			{
				//显示类型
				string TType=mysource.Rows[0][1].ToString();
				// Any stored type other than "0" is shown as 多选题.
				if(TType=="0")
				{
					TCombBox.Text="单选题";
				}
				else
				{
					TCombBox.Text="多选题";
				}

				//显示标题
				string TCon=mysource.Rows[0][0].ToString();
				// Drops the last 5 characters, which are the "(单选题)" or "(多选题)" suffix that
				// TModifyBtn_Click appends.
				TRichTitleText.Text=TCon.Substring(0,TCon.Length-5);
			}
			
			//绑定题目的备选项信息
			string strIsql="Select Result_Content From Lj_Result Where Result_tid="+tid;
			DataTable myitemdata=dboperate.GetDataTable(strIsql);
			int itemcount=myitemdata.Rows.Count;
			if(itemcount>0)
			{
				for( int i=0;i<itemcount;i++)
				{
					TextBox TItemText=new TextBox();
					TItemText.Width=342;
					TItemText.Height=21;
					TItemText.Text=myitemdata.Rows[i][0].ToString();
					// These boxes are added before Load runs, so the counter set there continues
					// numbering after them.
					TItemContPanel.Controls.Add(TItemText);
				}
			}
		}
		
	}
}
