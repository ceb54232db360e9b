/*
 * UI tests of the main window that click its menu and toolbar entries by field name. They check
 * which windows open or close, the texts of the messages shown, and the database after an export
 * and a restore. Each test runs inside Ui.Run and starts from a newly shown MainForm.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LJ_QuestionnaireSystem.Tests
{
    public class MainFormTests
    {
        private static void Click(MainForm main, string item)
        {
            Ui.Field<ToolStripItem>(main, item).PerformClick();
            // Lets messages queued by the click be handled before the test asserts.
            Application.DoEvents();
        }

        [Fact]
        public void EntriesOpenTheirWindows()
        {
            Ui.Run(ui =>
            {
                MainForm main = ui.Show(new MainForm());
                string[] children = { "SNTStripMenuItem", "SMaToolStripBtn", "TMaToolStripMenuItem", "TStorageToolStripBtn", "AddStattoolStripButton1", "SStatToolStripMenuItem" };
                foreach (string item in children) Click(main, item);
                // Children are compared in the order they were opened, one per entry.
                Assert.Equal(new[] { typeof(SurveyAdd), typeof(SurveyManage), typeof(TitleManage), typeof(TitleStorage), typeof(SurveyStAdd), typeof(SurveyStat) },
                    main.MdiChildren.Select(f => f.GetType()));

                Click(main, "TAddToolStripBtn");
                Click(main, "UStatToolStripMenuItem");
                // These two entries are checked through ui.Shown, not the MDI child list.
                Assert.Equal(new[] { typeof(TitleAdd), typeof(SurveyStUnite) }, ui.Shown);

                Click(main, "HelpToolStripBtn");
                Click(main, "AboutToolStripMenuItem");
                Assert.Contains("[数据库]", ui.Messages[0]);
                Assert.StartsWith("问卷调查管理系统\n当前版本:V2.0.5 Beta Copyright", ui.Messages[1]);
            });
        }

        [Fact]
        public void CloseCommandsCloseChildWindows()
        {
            Ui.Run(ui =>
            {
                MainForm main = ui.Show(new MainForm());
                foreach (string item in new[] { "SNTStripMenuItem", "SToolStripMenuItem", "TSToolStripMenuItem", "TMaToolStripMenuItem" }) Click(main, item);
                Form active = main.ActiveMdiChild;
                Click(main, "CToolStripMenuItem");
                // Of the four children opened, the active one is closed and three remain.
                Assert.Equal(3, main.MdiChildren.Length);
                Assert.DoesNotContain(active, main.MdiChildren);

                main.MdiChildren[0].Activate();
                active = main.ActiveMdiChild;
                Click(main, "COtherToolStripMenuItem");
                // Closing the others leaves only the child activated just before.
                Assert.Equal(new[] { active }, main.MdiChildren);

                Click(main, "SNTStripMenuItem");
                Click(main, "CAllToolStripMenuItem");
                Assert.Empty(main.MdiChildren);
            });
        }

        [Fact]
        public void ExportThenRestoreBringsTheDataBack()
        {
            Ui.Run(ui =>
            {
                MainForm main = ui.Show(new MainForm());
                Data.Survey("满意度调查");
                // The path is set before both the export click and the restore click.
                ui.FileName = Path.Combine(ui.DataBase, "backup.mdb");
                Click(main, "DbBaktoolStripButton1");
                Data.Survey("课程调查");
                Click(main, "RDbToolStripMenuItem");
                Assert.Equal(new[] { "导出数据库成功！", "还原后当前的数据将被所选数据库替换，确定要还原吗？", "还原数据库成功！请刷新相关列表！" }, ui.Messages);
                // Only the survey present at export time remains, so the restore replaced the
                // table rather than merging into it.
                Assert.Equal("满意度调查", new DbOperate().ExcuteStrScrSql("Select group_concat(Survey_Name) From Lj_Survey"));
            });
        }

        [Fact]
        public void SystemManageDoubleClickDoesTheEntry()
        {
            Ui.Run(ui =>
            {
                MainForm main = ui.Show(new MainForm());
                Click(main, "SysMToolStripMenuItem");
                TreeView tree = Ui.Find<TreeView>(main.MdiChildren.Single(), "MenuTreeView");
                // The four top nodes come in this order; child 1 of node 1 is the 题目管理 entry.
                Assert.Equal(new[] { "问卷", "题目", "统计", "数据库" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode node = tree.Nodes[1].Nodes[1];
                Assert.Equal("题目管理", node.Text);
                // OnNodeMouseDoubleClick is protected, so reflection raises the double-click on
                // that node.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
                Assert.IsType<TitleManage>(main.MdiChildren.Last());
            });
        }
    }
}
