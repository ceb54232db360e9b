/*
 * Lists question-bank records in a paged, read-only grid and routes row link clicks to view, edit,
 * insert-into-survey and delete actions. The form load, menu clicks and paging links all call
 * BindData with a filter text from the list box and a row offset, then write the "current/total"
 * page label. BindData rebuilds four link columns before binding, so the data columns land at
 * fixed positions that the click handler reads by index. The fields preIndex, record, allRecords
 * and page carry the paging state between these calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 问卷题库管理
    /// </summary>
    public partial class TitleStorage : SurveryWin
    {
        /// <summary>
        /// Row offset of the first record on the current page, passed to GetPageDataTable; it moves
        /// in steps of pageSize.
        /// </summary>
        Int32 preIndex = 0;        //上下分页的索引
        Int32 pageSize = 30;       //分页的大小
        Int32 allRecords = 0;      //总记录数
        /// <summary>
        /// One-based number of the displayed page, kept apart from preIndex and clamped to the
        /// range 1..page by the paging handlers.
        /// </summary>
        Int32 record = 1;          //当前记录
        /// <summary>
        /// Total page count, recomputed by every BindData call from allRecords.
        /// </summary>
        Int32 page;                //总页数
        DbOperate dboperate = new DbOperate();      //数据库操作
        public TitleStorage()
        {
            InitializeComponent();
        }

        #region //初始化
        //加载记录
        private void TitleStorage_Load(object sender, EventArgs e)
        {
            TMenuListBox.Focus();
            // Selecting index 0 ("所有题目") makes SelectedItem non-null before any paging link reads
            // it.
            TMenuListBox.SelectedIndex = 0;
            BindData("所有题目", 0);
            // record is still 1 here, so the label shows the first page of the count BindData just
            // computed.
            allPageLab.Text = "共" + record + "/" + page + "页";
        }
        #endregion

        #region //执行点击事件
        //分页数据源绑定
        private void BindData(String TypeText, Int32 pre)
        {
            //先清除所有列
            TStorageGView.Columns.Clear();
            //获取题目的超链接
            DataGridViewLinkColumn myLinkCol = new DataGridViewLinkColumn();
            // Each link column joins the grid before its Text is set: under Mono the setter needs the grid.
            TStorageGView.Columns.Add(myLinkCol);
            myLinkCol.Text = "查看题目";
            myLinkCol.Width = 60;
            myLinkCol.UseColumnTextForLinkValue = true;
            //添加题目编辑的超链接
            DataGridViewLinkColumn TEditCol = new DataGridViewLinkColumn();
            TStorageGView.Columns.Add(TEditCol);
            TEditCol.Text = "编辑题目";
            TEditCol.Width = 60;
            TEditCol.UseColumnTextForLinkValue = true;
            //插入到问卷的超链接
            DataGridViewLinkColumn TInsertCol = new DataGridViewLinkColumn();
            TStorageGView.Columns.Add(TInsertCol);
            TInsertCol.Text = "插入到问卷";
            TInsertCol.Width = 72;
            TInsertCol.UseColumnTextForLinkValue = true;
            //删除题目的超链接
            DataGridViewLinkColumn TDeleteCol = new DataGridViewLinkColumn();
            TStorageGView.Columns.Add(TDeleteCol);
            TDeleteCol.Text = "删除";
            TDeleteCol.Width = 35;
            TDeleteCol.UseColumnTextForLinkValue = true;
            //根据菜单的类型来选择性绑定
            String SqlText = "";
            String SqlCount = "";
            // "所有题目" is the only menu entry without a type filter; any other entry's text is used
            // as the TitleSt_Type value.
            if (TypeText == "所有题目")
            {
                SqlText = "Select id,TitleSt_Title,TitleSt_Type,TitleSt_DateTime From Lj_TitleStorage";
                SqlCount = "Select Count(id) From Lj_TitleStorage";
            }
            else
            {
                // Doubling single quotes keeps the type text inside the quoted SQL literal.
                String SafeType = TypeText.Replace("'", "''");
                SqlText = "Select id,TitleSt_Title,TitleSt_Type,TitleSt_DateTime From Lj_TitleStorage Where TitleSt_Type='" + SafeType + "'";
                SqlCount = "Select Count(id) From Lj_TitleStorage Where TitleSt_Type='" + SafeType + "'";
            }
            //绑定数据
            DataTable dt = dboperate.GetPageDataTable(SqlText, pre, pageSize);
            // The same filter is counted separately so the page total covers all matching rows,
            // not just this page.
            allRecords = dboperate.ExcuteScrSql(SqlCount);
            // Ceiling division with a minimum of one page: 65 records give 65/30+1 = 3 pages, 60
            // give 2, and 0 to 30 give 1.
            if (this.allRecords > this.pageSize)
            {
                if (this.allRecords%pageSize!=0)
                {
                    page = allRecords / this.pageSize + 1;
                }
                else
                {
                    page = allRecords /this.pageSize;
                }
            }
            else
            {
                page = 1;
            }
            // Binding adds the query's columns after the four link columns, so id is index 4,
            // title 5, type 6 and time 7.
            TStorageGView.DataSource = dt;
            // The id column stays in the grid, hidden, because the click handler reads each row's
            // ID from index 4.
            TStorageGView.Columns[4].Visible = false;
            TStorageGView.Columns[0].HeaderText = "查看题目";
            TStorageGView.Columns[1].HeaderText = "编辑题目";
            TStorageGView.Columns[2].HeaderText = "插入到问卷";
            TStorageGView.Columns[3].HeaderText = "删除";
            TStorageGView.Columns[4].HeaderText = "题目ID";
            TStorageGView.Columns[5].HeaderText = "题目名称";
            TStorageGView.Columns[6].HeaderText = "题目类型";
            TStorageGView.Columns[7].HeaderText = "加入时间";
        }
        //题目操作——查看、编辑、插入、删除
        private void TStorageGView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header comes with row -1 and is no link.
            if (e.RowIndex < 0)
                return;
            // The clicked cell's value picks the action in the switch below; a value that matches
            // none of the four cases does nothing.
            String TypeText = TStorageGView.CurrentCell.Value.ToString();          //获取行类型
            // Whatever column was clicked, the ID comes from the hidden column 4 of the current
            // row.
            String TitleId = TStorageGView[4, TStorageGView.CurrentRow.Index].Value.ToString();  //题目在题库的ID
            switch (TypeText)
            {
                case "查看题目":
                    {
                        // Each case queries the row again before acting, so a record removed since
                        // the grid was filled produces the notice instead of an empty dialog.
                        String sql = "Select TitleSt_Title From Lj_TitleStorage Where id=" + Convert.ToInt32(TitleId);
                        DataTable dt = dboperate.GetDataTable(sql);
                        if (dt.Rows.Count > 0)
                        {
                            // The view dialog takes the ID as text while the edit dialog converts
                            // it to an integer.
                            TitleLookStorage TLook = new TitleLookStorage(TitleId);
                            TLook.ShowDialog();
                            // Each dialog is modal and disposed once closed; the grid is not
                            // rebound afterwards, so changes show after the next menu or paging
                            // click.
                            TLook.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("不存在本题目，或许已被删除，请刷新列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }
                case "编辑题目":
                    {
                        String sql = "Select TitleSt_Title From Lj_TitleStorage Where id=" + Convert.ToInt32(TitleId);
                        DataTable dt = dboperate.GetDataTable(sql);
                        if (dt.Rows.Count > 0)
                        {
                            TitleStModify TMy = new TitleStModify(Convert.ToInt32(TitleId));
                            TMy.ShowDialog();
                            TMy.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("不存在本题目，或许已被删除，请刷新列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }
                case "插入到问卷":
                    {
                        //获取想要插入的题目内容
                        String sql = "Select TitleSt_Title,TitleSt_Type,TitleSt_TRContent From Lj_TitleStorage Where id=" + Convert.ToInt32(TitleId);
                        DataTable dt = dboperate.GetDataTable(sql);
                        if (dt.Rows.Count > 0)
                        {
                            // The insert dialog receives the title, type and TitleSt_TRContent in
                            // the order selected by the query above.
                            TitleStAddSurvey Tadd = new TitleStAddSurvey(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString());
                            Tadd.ShowDialog();
                            Tadd.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("不存在本题目，或许已被删除，请刷新列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }
                case "删除":
                    {
                        //获取题目的类型和标题
                        String sql = "Select TitleSt_Title,TitleSt_Type,TitleSt_TRContent From Lj_TitleStorage Where id=" + Convert.ToInt32(TitleId);
                        DataTable dt = dboperate.GetDataTable(sql);
                        if (dt.Rows.Count>0)
                        {
                            if (MessageBox.Show("您确定要删除本题目?(删除后不可恢复)", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                //首先修改题库里题目的 状态，是否已经加入问卷
                                String NewTitle = dt.Rows[0][0].ToString() + "(" + dt.Rows[0][1].ToString() + ")";
                                String Sql2="Update Lj_Title Set Title_IsAddTSt='1' Where Title_Content='"+NewTitle.Replace("'", "''")+"'";
                                // This flag update on Lj_Title runs before the delete from the
                                // question bank, once the user has confirmed.
                                dboperate.ExcuteSql(Sql2);
                                //删除题库中对应题目
                                String Sql1 = "delete from Lj_TitleStorage Where id=" + Convert.ToInt32(TitleId);
                                // A positive affected-row count is taken as success.
                                if (dboperate.ExcuteIntSql(Sql1) > 0)
                                {
                                    MessageBox.Show("删除成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.TStorageGView.DataSource = null;         //刷新DataGrid
                                    this.TStorageGView.Columns.Clear();
                                    // After a delete the view returns to the first page of the
                                    // current menu type, since the old offset may now be past the
                                    // end.
                                    this.preIndex = 0;
                                    this.record = 1;
                                    BindData(TMenuListBox.SelectedItem.ToString(), 0);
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
                            MessageBox.Show("不存在本题目，或许已被删除，请刷新列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }
                default: break;
            }
        }
        //菜单选择执行绑定
        private void TMenuListBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Changing the menu filter resets paging to the first page, because the old offset may
            // exceed the new result set.
            this.record = 1;           //初始化
            this.preIndex = 0;
            //获取菜单类型
            String TitleType = TMenuListBox.SelectedItem.ToString();
            BindData(TitleType, 0);
            allPageLab.Text = "共" + record + "/" + page + "页";
        }
        //上一页
        private void PreLinkLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Stepping back from offset 0 would give -30, so the offset is clamped to 0 and the
            // first page is reloaded.
            this.preIndex -= pageSize;
            if (this.preIndex < 0) this.preIndex = 0;
            this.TStorageGView.DataSource = null;    //刷新DataGrid
            this.TStorageGView.Columns.Clear();
            BindData(TMenuListBox.SelectedItem.ToString(), this.preIndex);
            // The page number is lowered after binding and kept at 1 or above, matching the
            // clamped offset.
            record--;
            if (this.record <= 0)
            {
                record = 1;
            }
            this.allPageLab.Text = "共" + this.record + "/" + this.page + "页";
        }
        //下一页
        private void NextLinkLab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.preIndex += pageSize;
            // Past the last record the step is undone: with 65 records, offset 60 becomes 90, is
            // not below 65, and returns to 60.
            if (preIndex >= allRecords) preIndex -= pageSize;
            this.TStorageGView.DataSource = null;     //刷新DataGrid
            this.TStorageGView.Columns.Clear();
            BindData(TMenuListBox.SelectedItem.ToString(), this.preIndex);
            // The page number is raised and capped at page, so repeated clicks on the last page
            // leave it at, for example, 3/3.
            this.record++;
            if (record >= this.page)
            {
                this.record = this.page;
            }
            this.allPageLab.Text = "共" + this.record + "/" + this.page + "页";
        }
        //添加题目
        private void StAddLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The add dialog is modal; the grid keeps its current rows after it closes.
            TitleStorageAdd TAdd = new TitleStorageAdd();
            TAdd.ShowDialog();
            TAdd.Dispose();
        }
        #endregion

    }
}
