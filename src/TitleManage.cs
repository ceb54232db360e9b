/*
 * A docked window that lists surveys on the left and, for the selected survey, shows its questions
 * one page at a time in a grid whose first five columns are links to view, edit, move up, move
 * down and delete. Bind rebuilds the grid by adding those link columns first and then binding a
 * page of Lj_Title rows, so the data columns start at index 5. Bind also refreshes allRecords and
 * page. The click handler picks the action from the clicked link's text and the target from the
 * hidden id in column 5. After a reorder or delete, it resets preIndex and record and rebinds from
 * the first page. Callers write the page label only after Bind, because Bind is what sets page.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LJ_QuestionnaireSystem
{
    //题目管理
	public class TitleManage : SurveryWin
	{
        /// <summary>
        /// Shared by every query in this window; each handler builds its SQL text and hands it to
        /// this one object.
        /// </summary>
        private DbOperate dboperate = new DbOperate();
        /// <summary>
        /// Total page count for the selected survey; only Bind sets it, so before the first Bind it
        /// is 0 and the label reads "共1/0页".
        /// </summary>
        private int page;
        /// <summary>
        /// Row offset of the current page passed to GetPageDataTable; the paging links keep it a
        /// multiple of pageSize starting at 0.
        /// </summary>
        int preIndex=0;
        /// <summary>
        /// Rows per page, used both as the fetch size and as the divisor when Bind computes page.
        /// </summary>
        private int pageSize = 30;
        /// <summary>
        /// Question count for the selected survey from the latest Bind; the next-page link uses it
        /// to avoid stepping past the last row.
        /// </summary>
        private int allRecords = 0;
        /// <summary>
        /// One-based page number shown in the label; the handlers move it alongside preIndex, and
        /// Bind never touches it.
        /// </summary>
        int record = 1;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView TMaDataGView;
        private System.Windows.Forms.ListBox SMListBox;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton RefToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.LinkLabel NextLinkLab;
        private System.Windows.Forms.LinkLabel PreLinkLab;
        private System.Windows.Forms.Label allPageLab;
		private System.ComponentModel.IContainer components = null;
		
		public TitleManage()
		{
			InitializeComponent();
		}
		
    //加载
		void TitleManage_Load(object sender, System.EventArgs e)
		{
            BindSList();
            // With no surveys nothing is bound, so the grid stays empty and page stays at its
            // previous value.
            if (SMListBox.Items.Count > 0)
            {
                SMListBox.Focus();
                // Selecting the first item is what gives SelectedValue a value for the Bind call
                // that follows.
                SMListBox.SelectedIndex = 0;
                Bind(SMListBox.SelectedValue.ToString(), 0);
            }
            // Written after Bind so page is current; for example, 45 questions give "共1/2页".
            allPageLab.Text = "共" + record + "/" + page + "页";
		}
		
        private void TMaDataGView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header comes with row -1 and is no link.
            if (e.RowIndex < 0)
                return;
            // For a link column with UseColumnTextForLinkValue, the cell value is the column's
            // Text, so the switch below matches on link captions. A click on a data cell yields
            // its content and falls to default.
            string opertion = TMaDataGView.CurrentCell.Value.ToString();
            // Column 5 is the hidden question id, because the five link columns precede the bound
            // data columns.
            string tid = TMaDataGView[5, TMaDataGView.CurrentRow.Index].Value.ToString();
            string strSql = "Select Title_sid,Title_Content,Title_Type From Lj_Title Where id="+Convert.ToInt32(tid);
            strSql += " Order By title_order asc";
            DataTable dt = dboperate.GetDataTable( strSql);
            if (dt.Rows.Count > 0)
            {
                string titleType = "";
                // Title_sid is the owning survey's id; it is passed to the dialogs and used to
                // decrement that survey's title count on delete.
                int pid = Convert.ToInt32(dt.Rows[0][0]);
                string title = dt.Rows[0][1].ToString();
                // Drops the last five characters, the same trim Bind applies for display. Content
                // shorter than five characters makes Substring throw ArgumentOutOfRangeException.
                string Mtitle = title.Substring(0, title.Length - 5);
                string tfield = dt.Rows[0][2].ToString();
                // Only "0" maps to the single-choice label; any other value becomes multi-choice.
                // This label is what gets stored in the question bank on delete.
                if (tfield == "0")
                {
                    titleType = "单选题";
                }
                else
                {
                    titleType = "多选题";
                }
                switch (opertion)
                {
                    case "查看题目":
                        {
                            // Rechecks that the row still exists, since the grid may be stale; if
                            // it is gone, the whole window closes instead of the list being
                            // refreshed.
                            string strSql1 = "Select Count(*) From Lj_Title Where id=" + Convert.ToInt32(tid);
                            int countTitle = dboperate.ExcuteScrSql(strSql1);
                            if (countTitle <= 0)
                            {
                                MessageBox.Show("不存在本题，或许已被删除，请刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                                return;
                            }
                            // Shown modally; the grid is not rebound afterwards, so changes appear
                            // only after the survey is clicked again.
                            TitleLook tl = new TitleLook(pid, Convert.ToInt32(tid));
                            tl.ShowDialog();
                            tl.Dispose();
                        }
                        break;
                    case "编辑题目":
                        {
                            string strSql1 = "Select Count(*) From Lj_Title Where id=" + Convert.ToInt32(tid);
                            int countTitle = dboperate.ExcuteScrSql(strSql1);
                            if (countTitle > 0)
                            {
                                // As with viewing, the grid is not rebound after this dialog
                                // closes.
                                TitleModify tm = new TitleModify(pid, Convert.ToInt32(tid));
                                tm.ShowDialog();
                                tm.Dispose();
                            }
                            else
                            {
                                MessageBox.Show("不存在本题，或许已被删除，请刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                                return;
                            }

                            break;
                        }
                    case "上升":
                        {
                            // Swapping uses grid row positions, so a question can only move within
                            // the current page; the first row of any page cannot move up.
                            int current = TMaDataGView.CurrentRow.Index;
                            string currentID = TMaDataGView[5, current].Value.ToString();
                            if (current > 0)
                            {
                                int before = current - 1;
                                string beforeID = TMaDataGView[5, before].Value.ToString();

                                // Each row takes the other's Title_Order value; for example,
                                // orders 3 and 4 become 4 and 3.
                                string cSql = "Select Title_Order From Lj_Title Where id=" + Convert.ToInt32(currentID);
                                int cOrder = dboperate.ExcuteScrSql(cSql);

                                string bSql = "Select Title_Order From Lj_Title Where id=" + Convert.ToInt32(beforeID);
                                int bOrder = dboperate.ExcuteScrSql(bSql);

                                string u1SqlStr = "Update Lj_Title Set Title_Order=" + bOrder + " Where id=" + Convert.ToInt32(currentID) + "";
                                string u2SqlStr = "Update Lj_Title Set Title_Order=" + cOrder + " Where id=" + Convert.ToInt32(beforeID) + "";
                                dboperate.ExcuteSql( u1SqlStr);
                                dboperate.ExcuteSql( u2SqlStr);

                                MessageBox.Show("操作成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // The rebind returns to page 1, even if the user was on a later
                                // page.
                                TMaDataGView.DataSource = null;
                                TMaDataGView.Columns.Clear();
                                preIndex = 0;
                                record = 1;
                                Bind(SMListBox.SelectedValue.ToString(), 0);
                                allPageLab.Text = "共" + record + "/" + page + "页";

                            }
                            break;
                        }
                    case "下降":
                        {
                            int current = TMaDataGView.CurrentRow.Index;
                            string currentID = TMaDataGView[5, current].Value.ToString();
                            // The last row on the page cannot move down, because its neighbour is
                            // on the next page.
                            if (current < TMaDataGView.Rows.Count - 1)
                            {
                                int next = current + 1;
                                string nextID = TMaDataGView[5, next].Value.ToString();

                                string cSql = "Select Title_Order From Lj_Title Where id=" + Convert.ToInt32(currentID);
                                int cOrder = dboperate.ExcuteScrSql(cSql);

                                string nSql = "Select Title_Order From Lj_Title Where id=" + Convert.ToInt32(nextID);
                                int nOrder = dboperate.ExcuteScrSql(nSql);

                                string u1SqlStr = "Update Lj_Title Set Title_Order=" + nOrder + " Where id=" + Convert.ToInt32(currentID) + "";
                                string u2SqlStr = "Update Lj_Title Set Title_Order=" + cOrder + " Where id=" + Convert.ToInt32(nextID) + "";
                                                       
                                dboperate.ExcuteSql( u1SqlStr);
                                dboperate.ExcuteSql( u2SqlStr);

                                MessageBox.Show("操作成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                TMaDataGView.DataSource = null;
                                TMaDataGView.Columns.Clear();
                                preIndex = 0;
                                record = 1;
                                Bind(SMListBox.SelectedValue.ToString(), 0);
                                allPageLab.Text = "共" + record + "/" + page + "页";
                            }
                            break;
                        }
                    case "删除":
                        {
                            // The same existence check as for viewing; a missing row closes the
                            // window.
                            string strSql1 = "Select Count(*) From Lj_Title Where id=" + Convert.ToInt32(tid);
                            int countTitle = dboperate.ExcuteScrSql(strSql1);
                            if (countTitle <= 0)
                            {
                                MessageBox.Show("不存在本题，或许已被删除，请刷新一下列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Close();
                                return;
                            }

                            if (MessageBox.Show("您确定要删除本题目?", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                // Doubling single quotes keeps the title valid inside the quoted
                                // SQL literals of both the lookup and the insert.
                                string safeTitle = Mtitle.Replace("'", "''");
                                // Bank membership is decided by matching the trimmed title text,
                                // not by the title_IsAddTSt flag shown in the grid.
                                string jCSql = "Select Count(id) From Lj_TitleStorage Where TitleSt_Title='" + safeTitle + "'";
                                int jC = dboperate.ExcuteScrSql(jCSql);
                                // Both delete statements are built in advance; dRSql removes the
                                // Lj_Result rows tied to this question.
                                string dSql = "Delete From Lj_Title Where id=" + Convert.ToInt32(tid) + "";
                                string dRSql = "Delete From Lj_Result Where Result_tid=" + Convert.ToInt32(tid) + "";

                                // If no bank entry has this title, the user is offered to save it
                                // before deleting; otherwise it is deleted directly.
                                if (jC < 1)
                                {
                                    if (MessageBox.Show("此题还没有存入题库，是否将其存入题库后再删除？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        string resultSql = "Select Result_Content From Lj_Result Where Result_tid=" + Convert.ToInt32(tid) + "";
                                        DataTable dtResult = dboperate.GetDataTable(resultSql);
                                        string cont = "";
                                        string joinr = "";
                                        // Joins every Result_Content with commas and trims the
                                        // trailing one; for example, "A" and "B" give "A,B,", then
                                        // "A,B". With no rows, joinr stays empty.
                                        if (dtResult.Rows.Count > 0)
                                        {
                                            for (int j = 0; j < dtResult.Rows.Count; j++)
                                            {
                                                cont += dtResult.Rows[j][0].ToString() + ",";
                                            }
                                            joinr = cont.Substring(0, cont.Length - 1);
                                        }
                                        string jSql = "Insert Into Lj_TitleStorage(TitleSt_Title,TitleSt_Type,TitleSt_TRContent) Values( '" + safeTitle + "',";
                                        jSql += " '" + titleType + "','" + joinr.Replace("'", "''") + "')";
                                        // The question is deleted only if the bank insert reports
                                        // at least one affected row.
                                        if (dboperate.ExcuteIntSql(jSql) > 0)
                                        {
                                            if (dboperate.ExcuteIntSql(dSql) > 0)
                                            {
                                                // Results and the survey count are updated only
                                                // after the question delete reports success; their
                                                // own return values are not checked.
                                                dboperate.ExcuteSql(dRSql);

                                                // Keeps Survey_TitleCount in step with the question
                                                // just removed.
                                                string titleCountSql = "Update Lj_Survey Set Survey_TitleCount=Survey_TitleCount-1 Where id=" + pid + "";
                                                dboperate.ExcuteSql(titleCountSql);

                                                MessageBox.Show("插入题库、删除成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                                TMaDataGView.DataSource = null;
                                                TMaDataGView.Columns.Clear();
                                                preIndex = 0;
                                                record = 1;
                                                Bind(SMListBox.SelectedValue.ToString(), 0);
                                                allPageLab.Text = "共" + record + "/" + page + "页";
                                            }
                                            else
                                            {
                                                MessageBox.Show("插入题库成功，但删除失败!", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("插入题库、删除失败!", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else
                                    {
                                        // The user declined to save, so the question is deleted
                                        // without a bank entry.
                                        if (dboperate.ExcuteIntSql(dSql) > 0)
                                        {
                                            dboperate.ExcuteSql(dRSql);

                                            string titleCountSql = "Update Lj_Survey Set Survey_TitleCount=Survey_TitleCount-1 Where id=" + pid + "";
                                            dboperate.ExcuteSql(titleCountSql);

                                            MessageBox.Show("删除成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                            TMaDataGView.DataSource = null;
                                            TMaDataGView.Columns.Clear();
                                            preIndex = 0;
                                            record = 1;
                                            Bind(SMListBox.SelectedValue.ToString(), 0);
                                            allPageLab.Text = "共" + record + "/" + page + "页";
                                        }
                                        else
                                        {
                                            MessageBox.Show("删除失败!", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }

                                    }
                                }
                                else
                                {
                                    // The title is already in the bank, so the question is deleted
                                    // without asking.
                                    if (dboperate.ExcuteIntSql(dSql) > 0)
                                    {
                                        dboperate.ExcuteSql(dRSql);

                                        string titleCountSql = "Update Lj_Survey Set Survey_TitleCount=Survey_TitleCount-1 Where id=" + pid + "";
                                        dboperate.ExcuteSql(titleCountSql);

                                        MessageBox.Show("删除成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        TMaDataGView.DataSource = null;
                                        TMaDataGView.Columns.Clear();
                                        preIndex = 0;
                                        record = 1;
                                        Bind(SMListBox.SelectedValue.ToString(), 0);
                                        allPageLab.Text = "共" + record + "/" + page + "页";
                                    }
                                    else
                                    {
                                        MessageBox.Show("删除失败!", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        void SMListBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Any mouse-up on the list, including a click on the same survey, returns to page 1
            // and rebinds.
            record = 1;
            preIndex = 0;
            if (SMListBox.Items.Count > 0)
            {
                Bind(SMListBox.SelectedValue.ToString(), 0);
            }
            allPageLab.Text = "共" + record + "/" + page + "页";
        }

        void RefToolStripBtn_Click(object sender, EventArgs e)
        {
            // Only the survey list is reloaded; the grid and page label keep their contents until
            // a survey is clicked.
            SMListBox.DataSource = null;
            BindSList();
            // As at load, the first survey is selected so that the links find SelectedValue.
            if (SMListBox.Items.Count > 0)
                SMListBox.SelectedIndex = 0;
        }

        //上一页
        private void PreLinkLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no survey in the list there is no page to turn.
            if (SMListBox.SelectedValue == null)
                return;
            // Steps back one page and clamps the offset at 0.
            preIndex = preIndex - pageSize;
            if (preIndex < 0)
                preIndex = 0;
            TMaDataGView.DataSource = null;
            TMaDataGView.Columns.Clear();
            Bind(SMListBox.SelectedValue.ToString(), preIndex);
            // The page number is stepped and clamped on its own, separately from preIndex, with a
            // floor of 1.
            record = record - 1;
            if (record <= 0)
            {
                record = 1;
            }
            allPageLab.Text = "共" + record + "/" + page + "页";
        }
        //下一页
        private void NextLinkLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no survey in the list there is no page to turn.
            if (SMListBox.SelectedValue == null)
                return;
            // Steps forward; if the new offset reaches allRecords, it is undone so the last page
            // is rebound. With 45 rows, 0 goes to 30, and a further click tries 60 and returns to
            // 30.
            preIndex = preIndex + pageSize;
            if (preIndex >= allRecords)
                preIndex = preIndex - pageSize;
            TMaDataGView.DataSource = null;
            TMaDataGView.Columns.Clear();
            Bind(SMListBox.SelectedValue.ToString(), preIndex);
            // Capped at page, so repeated clicks on the last page keep showing the same number.
            record = record + 1;
            if (record >= page)
            {
                record = page;
            }
            allPageLab.Text = "共" + record + "/" + page + "页";
        }

        //绑定
        void Bind(string sid,int pre)
        {
            // Rebuilding from scratch keeps the link columns at indices 0 to 4 on every bind.
            TMaDataGView.Columns.Clear();
            DataGridViewLinkColumn detail = new DataGridViewLinkColumn();
            // Each link column joins the grid before its Text is set: under Mono the setter needs the grid.
            TMaDataGView.Columns.Add(detail);
            detail.Text = "查看题目";
            detail.Width = 60;
            detail.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn edit = new DataGridViewLinkColumn();
            TMaDataGView.Columns.Add(edit);
            edit.Text = "编辑题目";
            edit.Width = 60;
            edit.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn up = new DataGridViewLinkColumn();
            TMaDataGView.Columns.Add(up);
            up.Text = "上升";
            up.Width = 35;
            up.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn down = new DataGridViewLinkColumn();
            TMaDataGView.Columns.Add(down);
            down.Text = "下降";
            down.Width = 35;
            down.UseColumnTextForLinkValue = true;

            DataGridViewLinkColumn delete = new DataGridViewLinkColumn();
            TMaDataGView.Columns.Add(delete);
            delete.Text = "删除";
            delete.Width = 35;
            delete.UseColumnTextForLinkValue = true;

            // These five fields become grid columns 5 to 9: id, content, type, bank flag and
            // creation time.
            string strSql = "Select t.id,t.Title_Content,t.Title_Type,t.title_IsAddTSt,t.Title_Datetime From Lj_Title as t ,Lj_survey as s ";
            strSql += " Where t.Title_sid=s.id and s.id=" + Convert.ToInt32(sid) + " Order By title_order asc";
            // Fetches pageSize rows starting at offset pre, in title_order.
            DataTable dt = dboperate.GetPageDataTable( strSql,pre,pageSize);
            string allRecordsSql = "Select Count(t.id) From Lj_Title as t ,Lj_survey as s ";
            allRecordsSql += " Where t.Title_sid=s.id and s.id=" + Convert.ToInt32(sid) + "";
            // A separate count query supplies the total used for the page count and by the
            // next-page link.
            allRecords = dboperate.ExcuteScrSql(allRecordsSql);
            // Ceiling division: 45 rows give 45/30+1 = 2 pages, 60 give 2, and 30 or fewer
            // (including 0) give 1.
            if (allRecords > pageSize)
            {
                if((allRecords%pageSize)!=0)
                {
                    page = allRecords / pageSize + 1;
                }
                else
                {
                    page = allRecords / pageSize;
                }
            }
            else
            {
                page = 1;
            }
            // An empty page clears the grid entirely, including the link columns.
            if (dt.Rows.Count > 0)
            {
                TMaDataGView.DataSource = dt;
                // The id column is hidden but stays readable by the click handler.
                TMaDataGView.Columns[5].Visible = false;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Type is read from the DataTable and written over grid column 7 as a label;
                    // values other than "0" or "1" are left as they are.
                    string type = dt.Rows[i][2].ToString();
                    if (type == "0")
                    {
                        TMaDataGView[7, i].Value = "单选题";
                    }
                    if (type == "1")
                    {
                        TMaDataGView[7, i].Value = "多选题";
                    }

                    // A flag of "0" shows as already in the bank and "1" as not yet; other values
                    // are left as they are.
                    string isAddTSt = dt.Rows[i][3].ToString();
                    if (isAddTSt == "0")
                    {
                        TMaDataGView[8, i].Value = "已经存入题库";
                    }
                    if (isAddTSt == "1")
                    {
                        TMaDataGView[8, i].Value = "还未存入题库";
                    }
                    // Shows the content without its last five characters, matching the Mtitle trim
                    // used when deleting.
                    TMaDataGView[6, i].Value = TMaDataGView[6, i].Value.ToString().Substring(0, TMaDataGView[6, i].Value.ToString().Length - 5);
                }
                // The two reorder columns share the same header text.
                TMaDataGView.Columns[0].HeaderText = "查看题目";
                TMaDataGView.Columns[1].HeaderText = "编辑题目";
                TMaDataGView.Columns[2].HeaderText = "排序";
                TMaDataGView.Columns[3].HeaderText = "排序";
                TMaDataGView.Columns[4].HeaderText = "删除";
                TMaDataGView.Columns[5].HeaderText = "题目ID";
                TMaDataGView.Columns[6].HeaderText = "题目名称";
                TMaDataGView.Columns[7].HeaderText = "题目类型";
                TMaDataGView.Columns[8].HeaderText = "入库状态";
                TMaDataGView.Columns[9].HeaderText = "创建时间";
            }
            else
            {
                TMaDataGView.DataSource = null;
                TMaDataGView.Columns.Clear();
            }
        }
        
        //绑定问卷列表框
		void  BindSList()
		{
            // Loads every survey with no ordering; the id becomes each item's value, which Bind
            // receives.
            string strSql = "Select id, Survey_Name From Lj_Survey";
            DataTable dt = dboperate.GetDataTable( strSql);
            // With no rows, the DataSource is left unset, so after a refresh the list stays empty.
            if (dt.Rows.Count > 0)
            {
                SMListBox.DataSource = dt;
                SMListBox.DisplayMember = "Survey_Name";
                SMListBox.ValueMember = "id";
            }
		}
		
		/// <summary>
		/// Disposes the designer's component container when called from Dispose, then lets the base
		/// form release the rest.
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
		
		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleManage));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.RefToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.SMListBox = new System.Windows.Forms.ListBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TMaDataGView = new System.Windows.Forms.DataGridView();
            this.NextLinkLab = new System.Windows.Forms.LinkLabel();
            this.PreLinkLab = new System.Windows.Forms.LinkLabel();
            this.allPageLab = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TMaDataGView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(715, 513);
            this.splitContainer1.SplitterDistance = 179;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.SMListBox);
            this.splitContainer2.Panel2MinSize = 22;
            this.splitContainer2.Size = new System.Drawing.Size(179, 513);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefToolStripBtn,
            this.toolStripSeparator1,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(175, 21);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // RefToolStripBtn
            // 
            this.RefToolStripBtn.Font = new System.Drawing.Font("Tahoma", 9F);
            this.RefToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("RefToolStripBtn.Image")));
            this.RefToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefToolStripBtn.Name = "RefToolStripBtn";
            this.RefToolStripBtn.Size = new System.Drawing.Size(51, 18);
            this.RefToolStripBtn.Text = "刷新";
            this.RefToolStripBtn.Click += new System.EventHandler(this.RefToolStripBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 21);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(55, 18);
            this.toolStripLabel1.Text = "问卷列表";
            // 
            // SMListBox
            // 
            this.SMListBox.BackColor = System.Drawing.Color.White;
            this.SMListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SMListBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SMListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SMListBox.Font = new System.Drawing.Font("宋体", 10F);
            this.SMListBox.FormattingEnabled = true;
            this.SMListBox.Location = new System.Drawing.Point(0, 0);
            this.SMListBox.Name = "SMListBox";
            this.SMListBox.Size = new System.Drawing.Size(175, 468);
            this.SMListBox.TabIndex = 0;
            this.SMListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SMListBox_MouseUp);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.TMaDataGView);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.NextLinkLab);
            this.splitContainer3.Panel2.Controls.Add(this.PreLinkLab);
            this.splitContainer3.Panel2.Controls.Add(this.allPageLab);
            this.splitContainer3.Size = new System.Drawing.Size(532, 513);
            this.splitContainer3.SplitterDistance = 484;
            this.splitContainer3.TabIndex = 5;
            // 
            // TMaDataGView
            // 
            this.TMaDataGView.AllowUserToAddRows = false;
            this.TMaDataGView.AllowUserToDeleteRows = false;
            this.TMaDataGView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TMaDataGView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TMaDataGView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TMaDataGView.Location = new System.Drawing.Point(0, 0);
            this.TMaDataGView.Name = "TMaDataGView";
            this.TMaDataGView.ReadOnly = true;
            this.TMaDataGView.RowHeadersVisible = false;
            this.TMaDataGView.RowTemplate.Height = 23;
            this.TMaDataGView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TMaDataGView.Size = new System.Drawing.Size(528, 480);
            this.TMaDataGView.TabIndex = 4;
            this.TMaDataGView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TMaDataGView_CellContentClick);
            // 
            // NextLinkLab
            // 
            this.NextLinkLab.AutoSize = true;
            this.NextLinkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NextLinkLab.Font = new System.Drawing.Font("宋体", 9F);
            this.NextLinkLab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.NextLinkLab.LinkColor = System.Drawing.Color.Black;
            this.NextLinkLab.Location = new System.Drawing.Point(116, 5);
            this.NextLinkLab.Name = "NextLinkLab";
            this.NextLinkLab.Size = new System.Drawing.Size(41, 12);
            this.NextLinkLab.TabIndex = 3;
            this.NextLinkLab.TabStop = true;
            this.NextLinkLab.Text = "下一页";
            this.NextLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NextLinkLab_LinkClicked);
            // 
            // PreLinkLab
            // 
            this.PreLinkLab.AutoSize = true;
            this.PreLinkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PreLinkLab.Font = new System.Drawing.Font("宋体", 9F);
            this.PreLinkLab.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.PreLinkLab.LinkColor = System.Drawing.Color.Black;
            this.PreLinkLab.Location = new System.Drawing.Point(68, 5);
            this.PreLinkLab.Name = "PreLinkLab";
            this.PreLinkLab.Size = new System.Drawing.Size(41, 12);
            this.PreLinkLab.TabIndex = 4;
            this.PreLinkLab.TabStop = true;
            this.PreLinkLab.Text = "上一页";
            this.PreLinkLab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PreLinkLab_LinkClicked);
            // 
            // allPageLab
            // 
            this.allPageLab.AutoSize = true;
            this.allPageLab.Font = new System.Drawing.Font("宋体", 9F);
            this.allPageLab.Location = new System.Drawing.Point(7, 5);
            this.allPageLab.Name = "allPageLab";
            this.allPageLab.Size = new System.Drawing.Size(47, 12);
            this.allPageLab.TabIndex = 2;
            this.allPageLab.Text = "共1/8页";
            // 
            // TitleManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 513);
            this.Controls.Add(this.splitContainer1);
            this.Name = "TitleManage";
            this.TabText = "题目管理";
            this.Text = "题目管理";
            this.Load += new System.EventHandler(this.TitleManage_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TMaDataGView)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
