/*
 * Exercises survey creation, editing and preview through SurveyAdd, SurveyManage and the modal
 * windows SurveyManage opens, plus DbOperate's paging and scalar queries. Each test seeds or types
 * survey data in a fresh database from Ui.Run. It then checks the list contents, the message texts
 * Ui collected and the rows left in Lj_Survey. Modal windows are driven by actions queued on
 * ui.Windows before the click that opens them, because Ui hands each new modal window the next
 * queued action. Message box answers come from ui.Answers in the same way.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LJ_QuestionnaireSystem.Tests
{
    public class SurveyTests
    {
        /// <summary>
        /// Uses each item's ToString, so the text shown in the list is what gets compared, e.g.
        /// "1.满意度调查".
        /// </summary>
        private static string[] Lines(ListBox list)
        {
            return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void AddSurveyListsThem()
        {
            Ui.Run(ui =>
            {
                SurveyAdd add = ui.Show(new SurveyAdd());
                Ui.Type(add, "SNameText", "满意度调查");
                Ui.Type(add, "SPopleText", "张三");
                Ui.Click(add, "SAddBtn");
                Ui.Type(add, "SNameText", "课程调查");
                Ui.Type(add, "SPopleText", "李四");
                Ui.Click(add, "SAddBtn");
                // Entries are numbered 1 and 2 in the order they were added.
                Assert.Equal(new[] { "1.满意度调查", "2.课程调查" }, Lines(Ui.Find<ListBox>(add, "SListBox")));
            });
        }

        [Fact]
        public void AddSurveyRefusesEmptyAndTakenNames()
        {
            Ui.Run(ui =>
            {
                Data.Survey("满意度调查");
                SurveyAdd add = ui.Show(new SurveyAdd());
                // The name box is left empty and only the 发起者 is given; either one missing gives
                // the same message.
                Ui.Type(add, "SPopleText", "张三");
                Ui.Click(add, "SAddBtn");
                Assert.Equal("请输入问卷名称或发起者！", ui.Messages.Single());

                Ui.Type(add, "SNameText", "课程调查");
                // A count that is not a number is refused even though the name is new.
                Ui.Type(add, "OutCountTxt", "十份");
                Ui.Click(add, "SAddBtn");
                Assert.Equal("请输入正确的发放份数！", ui.Messages.Last());
                // Cleared so the final Assert.Empty checks only the duplicate-name submit.
                ui.Messages.Clear();
                // 0 passes the count check, so the next submit can fail only on the name.
                Ui.Type(add, "OutCountTxt", "0");

                Ui.Type(add, "SNameText", "满意度调查");
                Ui.Click(add, "SAddBtn");
                // A taken name is shown through the IsExistSLab label with no message box, and no
                // row is added: the table still holds only the seeded survey.
                Assert.True(Ui.Find<Label>(add, "IsExistSLab").Visible);
                Assert.Empty(ui.Messages);
                Assert.Equal(1, new DbOperate().ExcuteScrSql("Select Count(*) From Lj_Survey"));
            });
        }

        [Fact]
        public void DbOperatePagesByOffsetAndCountsNoRowAsZero()
        {
            Ui.Run(ui =>
            {
                // 35 surveys, more than one page of 30.
                for (int i = 1; i <= 35; i++) Data.Survey("问卷" + i);
                DbOperate db = new DbOperate();
                // With both paging arguments 30, the 35 ordered rows leave only the last 5.
                System.Data.DataTable page = db.GetPageDataTable("Select Survey_Name From Lj_Survey Order By id", 30, 30);
                Assert.Equal(new[] { "问卷31", "问卷32", "问卷33", "问卷34", "问卷35" }, page.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
                // A query that finds no row yields 0 rather than throwing.
                Assert.Equal(0, db.ExcuteScrSql("Select id From Lj_Survey Where Survey_Name=?", "无此问卷"));
            });
        }

        [Fact]
        public void EditSurveyFromTheList()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查", 10);
                SurveyManage manage = ui.Show(new SurveyManage());
                // A header click is reported as row -1; the cell click after it must still open
                // the editor for row 0.
                Ui.ClickHeader(manage, "SurveyDGridView", 0);
                ui.Windows.Enqueue(form =>
                {
                    Assert.Equal("满意度调查", Ui.Find<TextBox>(form, "SNameText").Text);
                    Ui.Type(form, "SNameText", "学生满意度调查");
                    Ui.Type(form, "SPopleText", "王五");
                    Ui.Type(form, "OutCountTxt", "50");
                    Ui.Click(form, "SModifyBtn");
                });
                // Column 1 of row 0 opens SurveyModify for the only survey as a modal window.
                Ui.ClickCell(manage, "SurveyDGridView", 1, 0);
                Assert.Equal(typeof(SurveyModify), ui.Shown.Single());
                Assert.Equal("修改成功！", ui.Messages.Single());
                DataGridView grid = Ui.Find<DataGridView>(manage, "SurveyDGridView");
                // Grid columns 5, 6 and 7 hold the name, the 发起者 and the count; the count comes
                // back as a long, so an int 50 would not compare equal.
                Assert.Equal("学生满意度调查", grid[5, 0].Value);
                Assert.Equal("王五", grid[6, 0].Value);
                Assert.Equal(50L, grid[7, 0].Value);
            });
        }

        [Fact]
        public void EditSurveyRefusesEmptyAndTakenNames()
        {
            Ui.Run(ui =>
            {
                Data.Survey("满意度调查");
                Data.Survey("课程调查");
                SurveyManage manage = ui.Show(new SurveyManage());
                ui.Windows.Enqueue(form =>
                {
                    // An empty name gives the first message.
                    Ui.Type(form, "SNameText", "");
                    Ui.Click(form, "SModifyBtn");
                    // Renaming 课程调查 to the other survey's name is refused through the label only,
                    // with no message box.
                    Ui.Type(form, "SNameText", "满意度调查");
                    Ui.Click(form, "SModifyBtn");
                    Assert.True(Ui.Find<Label>(form, "IsExistSLab").Visible);
                    Ui.Type(form, "SNameText", "新调查");
                    // A fresh name with an empty count gives the second message.
                    Ui.Type(form, "OutCountTxt", "");
                    Ui.Click(form, "SModifyBtn");
                    form.Close();
                });
                // Row 1 is 课程调查, the survey with id 2.
                Ui.ClickCell(manage, "SurveyDGridView", 1, 1);
                Assert.Equal(new[] { "请输入问卷名称或发起者！", "请输入正确的发放份数！" }, ui.Messages);
                // The row is unchanged after all three refused edits.
                Assert.Equal("课程调查", new DbOperate().ExcuteStrScrSql("Select Survey_Name From Lj_Survey Where id=2"));
            });
        }

        [Fact]
        public void PreviewExportsTheSurveyToExcel()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查", 10);
                Data.Title(sid, "您的年级", "0", "大一", "大二");
                Data.Title(sid, "您喜欢的课程", "1", "数学", "语文", "英语");
                string file = Path.Combine(ui.DataBase, "export.xls");
                // The save dialog is answered with this path.
                ui.FileName = file;
                // No answers the prompt asking whether to open the exported file.
                ui.Answers.Enqueue(DialogResult.No);
                // Clicking column 0 of the survey's row opens the preview window; this action
                // exports and closes it.
                ui.Windows.Enqueue(form => { Ui.Click(form, "OutExcelBtn"); form.Close(); });
                SurveyManage manage = ui.Show(new SurveyManage());
                Ui.ClickCell(manage, "SurveyDGridView", 0, 0);
                Assert.Equal("导出成功！\n是否需要打开导出的文件？", ui.Messages.Single());
                // The export reads back as tab-separated text lines: title, 发起者 and date, counts,
                // then one line per question and one indented line per option.
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("\t满意度调查", lines[0]);
                // Data.Survey was given no 发起者 here, and the line shows 发起人.
                Assert.StartsWith("发起者：发起人\t发放时间：", lines[1]);
                Assert.EndsWith("\t共有题目：2道", lines[1]);
                // 0 counted out of 10 gives 0.00%.
                Assert.Equal("发放问卷：10份\t统计问卷：0份\t统计率：0.00%", lines[2]);
                Assert.Equal(new[] { "1.您的年级(单选题)", " 大一", " 大二", "2.您喜欢的课程(多选题)", " 数学", " 语文", " 英语" }, lines.Skip(3));

                // Opening the file fails where no program opens it; the buttons come back all the same.
                ui.Answers.Enqueue(DialogResult.Yes);
                ui.Windows.Enqueue(form =>
                {
                    Ui.Click(form, "OutExcelBtn");
                    // After the open fails, the button shows its normal label again.
                    Assert.Equal("导出到Excel", Ui.Find<Button>(form, "OutExcelBtn").Text);
                    Assert.True(Ui.Find<Button>(form, "OutExcelBtn").Enabled && Ui.Find<Button>(form, "BackBtn").Enabled);
                    form.Close();
                });
                Ui.ClickCell(manage, "SurveyDGridView", 0, 0);

                // A survey deleted after the list was shown: the preview says so and closes.
                ui.Messages.Clear();
                // sid + 1 is an id no survey has, since sid is the only survey seeded.
                new SurveyPreview((sid + 1).ToString()).ShowDialog();
                Assert.Equal("不存在本问卷，或许已被删除，请点击上面的[刷新]按钮刷新一下列表！", ui.Messages.Single());
            });
        }
    }
}
