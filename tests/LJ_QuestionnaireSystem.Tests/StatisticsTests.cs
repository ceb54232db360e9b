/*
 * Checks the counting side of the questionnaire program through its real windows: entering papers
 * in SurveyStAdd, reading the totals in SurveyStat, and merging the counts of another database
 * copy through MainForm's menu and toolbar. Each test runs inside Ui.Run, so it gets a fresh
 * database, and seeds surveys and questions with Data before opening a window. Message boxes are
 * answered automatically and their texts gathered in ui.Messages, which the tests compare in
 * order. Counts reads the stored tallies straight from the tables to check what the windows wrote.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LJ_QuestionnaireSystem.Tests
{
    public class StatisticsTests
    {
        /// <summary>The option button o of question q in 添加统计.</summary>
        private static ButtonBase Option(Form form, int q, int o)
        {
            // Relies on TitlePanel holding one child per question in display order, each holding
            // its option buttons in order; an index out of range throws rather than returning
            // null.
            return (ButtonBase)Ui.Find<FlowLayoutPanel>(form, "TitlePanel").Controls[q].Controls[o];
        }

        /// <summary>
        /// Checks one option whether the question is single choice (a RadioButton) or multiple
        /// choice (a CheckBox); any other ButtonBase fails the cast.
        /// </summary>
        private static void Choose(Form form, int q, int o)
        {
            ButtonBase option = Option(form, q, o);
            if (option is RadioButton) ((RadioButton)option).Checked = true;
            else ((CheckBox)option).Checked = true;
        }

        /// <summary>
        /// Builds a snapshot such as "大一=1,大二=0;3": every option's name and count from Lj_Result, a
        /// semicolon, then each survey's paper count from Lj_Survey, all comma-joined in the order
        /// the database returns them.
        /// </summary>
        private static string Counts()
        {
            DbOperate db = new DbOperate();
            return db.ExcuteStrScrSql("Select group_concat(Result_Content || '=' || Result_Count) From Lj_Result") + ";"
                + db.ExcuteStrScrSql("Select group_concat(Survey_Count) From Lj_Survey");
        }

        [Fact]
        public void EnteredPapersShowInTheStatistics()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查", 4);
                Data.Title(sid, "您的年级", "0", "大一", "大二");
                Data.Title(sid, "您喜欢的课程", "1", "数学", "语文", "英语");
                SurveyStAdd add = ui.Show(new SurveyStAdd());
                Assert.IsType<RadioButton>(Option(add, 0, 1));
                Assert.IsType<CheckBox>(Option(add, 1, 2));
                // First paper: 大一 for the single-choice question, and both 数学 and 语文 for the
                // multiple-choice one.
                Choose(add, 0, 0); Choose(add, 1, 0); Choose(add, 1, 1);
                Ui.Click(add, "SubmitBtn");
                // After a submit the form clears its choices, so the second paper starts blank.
                Assert.False(((RadioButton)Option(add, 0, 0)).Checked);
                // Second paper: 大二 and 数学 only.
                Choose(add, 0, 1); Choose(add, 1, 0);
                Ui.Click(add, "SubmitBtn");
                Assert.Equal(new[] { "提交成功！本问卷已统计1份。", "提交成功！本问卷已统计2份。" }, ui.Messages);

                SurveyStat stat = ui.Show(new SurveyStat());
                Assert.Equal("发放问卷：4份", Ui.Find<Label>(stat, "OutCountLab").Text);
                Assert.Equal("统计问卷：2份", Ui.Find<Label>(stat, "InCountLab").Text);
                // 2 papers counted out of 4 handed out gives 50.00%.
                Assert.Equal("统计率：50.00%", Ui.Find<Label>(stat, "ReClaimLab").Text);
                // Each option's percentage is its count over the 2 papers, so 数学, chosen on both,
                // shows 100.00% and the multiple-choice rows add up to more than 100%.
                Assert.Equal(new[] { "1.您的年级(单选题)", " 大一 1 50.00%", " 大二 1 50.00%", "2.您喜欢的课程(多选题)", " 数学 2 100.00%", " 语文 1 50.00%", " 英语 0 0.00%" },
                    Ui.Find<ListView>(stat, "StatListView").Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            });
        }

        [Fact]
        public void APaperNeedsQuestionsAndAChoice()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查", 4);
                Data.Title(sid, "您的年级", "0", "大一", "大二");
                Data.Survey("空问卷");
                SurveyStAdd add = ui.Show(new SurveyStAdd());
                // No option is chosen, so this submit is refused.
                Ui.Click(add, "SubmitBtn");
                // Index 1 is the second survey, 空问卷, which has no questions.
                Ui.Find<ComboBox>(add, "SurveyComBox").SelectedIndex = 1;
                Ui.Click(add, "SubmitBtn");
                Assert.Equal(new[] { "请至少选择一个选项！", "此问卷还没有题目，不能统计！" }, ui.Messages);
                // Both refusals leave every option count and both paper counts at zero.
                Assert.Equal("大一=0,大二=0;0,0", Counts());
            });
        }

        [Fact]
        public void MergeAddsTheCountsOfAnotherCopy()
        {
            Ui.Run(ui =>
            {
                DbOperate db = new DbOperate();
                int first = Data.Survey("满意度调查", 10);
                Data.Title(first, "您的年级", "0", "大一", "大二");
                int second = Data.Survey("课程调查", 10);
                Data.Title(second, "您喜欢的课程", "1", "数学");
                // The copy counted elsewhere: 5 papers for each survey.
                db.ExcuteSql("Update Lj_Result Set Result_Count=Result_Count+id+2");
                db.ExcuteSql("Update Lj_Survey Set Survey_Count=5");
                string copy = Path.Combine(ui.DataBase, "counted.mdb");
                // The copy is taken while it holds these counts; the live tables are then zeroed
                // so the merge is the only source of counts.
                File.Copy(DbOperate.DbFile, copy);
                db.ExcuteSql("Update Lj_Result Set Result_Count=0");
                db.ExcuteSql("Update Lj_Survey Set Survey_Count=0");

                MainForm main = ui.Show(new MainForm());
                Form unite = null;
                // The merge window opens modally from the menu, and Ui runs this action when it
                // appears.
                ui.Windows.Enqueue(form =>
                {
                    unite = form;
                    // Typed by hand: the path is checked once the box loses focus.
                    TextBox path = Ui.Find<TextBox>(form, "StatDbFileTxt");
                    path.Focus();
                    foreach (char c in copy) path.Text += c;
                    Ui.Find<Button>(form, "FindFolderBt").Focus();
                    Ui.Click(form, "SureUniteBtn");
                });
                // Blocks until the modal merge window closes.
                Ui.Field<ToolStripItem>(main, "UStatToolStripMenuItem").PerformClick();
                // Left to the finalizer, the closed window and its message boxes can end the program under Mono.
                Assert.True(unite.IsDisposed);
                // Without AllStatChBox only the first survey is merged: 大一 and 大二 take the copy's
                // 3 and 4 and its paper count 5, while 数学 and the second survey stay at 0.
                Assert.Equal("大一=3,大二=4,数学=0;5,0", Counts());
                // No file named 1.mdb is left in the DataBase folder after the merge.
                Assert.False(File.Exists(Path.Combine(ui.DataBase, "1.mdb")));

                ui.Windows.Enqueue(form =>
                {
                    // With AllStatChBox checked every survey is merged, adding the copy's counts
                    // again: 3+3, 4+4 and 0+5, with papers 5+5 and 0+5.
                    Ui.Find<CheckBox>(form, "AllStatChBox").Checked = true;
                    Ui.Type(form, "StatDbFileTxt", copy);
                    Ui.Click(form, "SureUniteBtn");
                });
                // This second merge is opened from the toolbar button instead of the menu.
                Ui.Field<ToolStripItem>(main, "StatUnitetoolStripButton1").PerformClick();
                Assert.Equal("大一=6,大二=8,数学=5;10,5", Counts());
                // One success message is expected per merge.
                Assert.Equal(new[] { "合并成功，请刷新相应列表！", "合并成功，请刷新相应列表！" }, ui.Messages);
            });
        }
    }
}
