/*
 * Handles the main window's menu and toolbar commands. Most commands open a form, either as a
 * child window inside this MDI container through ShowChild or as a modal dialog. Others copy the
 * database file in or out, close child windows, or show text boxes. The designer wires each
 * toolbar button to the same handler as its menu item, so every handler serves both.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LJ_QuestionnaireSystem
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 在主窗体内打开子窗体
        /// </summary>
        private void ShowChild(Form form)
        {
            // MdiParent must be set before Show so the form opens inside this window instead of as
            // a separate top-level window.
            form.MdiParent = this;
            form.Show();
        }

        //添加问卷
        private void SNTStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new SurveyAdd());
        }

        //问卷管理
        private void SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new SurveyManage());
        }

        //添加题目
        private void TAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modal rather than as a child; the dialog blocks until closed and is then
            // disposed explicitly, because closing a form shown with ShowDialog only hides it.
            TitleAdd tAddForm = new TitleAdd("");
            tAddForm.ShowDialog();
            tAddForm.Dispose();
        }

        //题目管理
        private void TMaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new TitleManage());
        }

        //题库管理
        private void TSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new TitleStorage());
        }

        //添加统计
        private void AddStatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new SurveyStAdd());
        }

        //问卷统计
        private void SStatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new SurveyStat());
        }

        //合并统计
        private void UStatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SurveyStUnite unite = new SurveyStUnite();
            unite.ShowDialog();
            unite.Dispose();
        }

        //导出数据库
        private void BakDbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export copies the live database file to the chosen path and overwrites any file
            // already there.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "导出数据库";
            dlg.Filter = "Access数据库文件(*.mdb)|*.mdb";
            dlg.DefaultExt = "mdb";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //数据库文件还不存在时先建库
                    new DbOperate();
                    File.Copy(DbOperate.DbFile, dlg.FileName, true);
                    MessageBox.Show("导出数据库成功！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导出数据库失败！" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // Runs whether or not the user confirmed, so the dialog is released on cancel too.
            dlg.Dispose();
        }

        //还原数据库
        private void RDbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "还原数据库";
            dlg.Filter = "Access数据库文件(*.mdb)|*.mdb";
            dlg.RestoreDirectory = true;
            // && short-circuits, so the overwrite confirmation is asked only after a file has been
            // picked.
            if (dlg.ShowDialog() == DialogResult.OK
                && MessageBox.Show("还原后当前的数据将被所选数据库替换，确定要还原吗？", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // The chosen file replaces DbFile in place. Forms already open keep showing
                    // what they loaded before, which is why the message asks the user to refresh.
                    File.Copy(dlg.FileName, DbOperate.DbFile, true);
                    MessageBox.Show("还原数据库成功！请刷新相关列表！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("还原数据库失败！" + ex.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            dlg.Dispose();
        }

        //系统管理
        private void SysMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the four top-level menus for surveys, questions, statistics and database to
            // SystemManage.
            ShowChild(new SystemManage(new ToolStripMenuItem[] { WToolStripMenuItem1, TToolStripMenuItem, StatToolStripMenuItem, DbtoolStripMenuItem1 }));
        }

        //关闭当前窗口
        private void CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ActiveMdiChild is null when no child is open, so the command then does nothing.
            if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }
        }

        //关闭其它窗口
        private void COtherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren is an array read once before the loop, so closing children inside it
            // does not change what is iterated.
            foreach (Form child in this.MdiChildren)
            {
                if (child != this.ActiveMdiChild)
                {
                    child.Close();
                }
            }
        }

        //关闭所有窗口
        private void CAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form child in this.MdiChildren)
            {
                child.Close();
            }
        }

        //退出系统
        private void EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //使用帮助
        private void HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached through the toolbar help button and the F1 shortcut on the menu item.
            MessageBox.Show("1.在[问卷]菜单中添加问卷，在[问卷管理]里预览、编辑、删除问卷或为问卷添加题目。\n" +
                "2.在[题目]菜单中添加题目，在[题目管理]里查看、编辑、排序、删除题目，在[题库管理]里维护题库并把题目插入到问卷。\n" +
                "3.在[统计]菜单中录入收回的问卷、查看问卷统计，或把其它数据库的统计合并进来。\n" +
                "4.在[数据库]菜单中导出(备份)或还原数据库；合并统计前请先导出备份。",
                "使用帮助", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //关于系统
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the text from the window title and the three status-bar labels; Trim drops
            // the leading space each label text starts with.
            MessageBox.Show(this.Text + "\n" + toolStripStatusLabel1.Text.Trim() + "\n" + toolStripStatusLabel2.Text.Trim() + "\n" + toolStripStatusLabel3.Text.Trim(),
                "关于系统", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
