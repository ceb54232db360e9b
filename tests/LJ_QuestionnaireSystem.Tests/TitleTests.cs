/*
 * Covers the questions of a survey and the question bank. Questions are added from the survey list
 * and are looked at, stored, deleted and reordered in TitleManage; bank entries are looked at,
 * edited and added in TitleStorage. Tests seed surveys and questions through Data in a fresh
 * Ui.Run database and open a list window. They then queue an action for the modal window a grid
 * cell or link opens, and read the tables back with Column. Fill is the shared way to set a
 * question's text, type and options in any of the question windows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LJ_QuestionnaireSystem.Tests
{
    public class TitleTests
    {
        /// <summary>
        /// Returns the first column of every row as text, with args bound to the ? placeholders in
        /// order.
        /// </summary>
        private static string[] Column(string sql, params object[] args)
        {
            return new DbOperate().GetDataTable(sql, args).Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>Fills the question window: title, type and one box per option.</summary>
        private static void Fill(Form form, string title, int type, params string[] options)
        {
            Ui.Type(form, "TRichTitleText", title);
            Ui.Find<ComboBox>(form, "TCombBox").SelectedIndex = type;
            FlowLayoutPanel panel = Ui.Find<FlowLayoutPanel>(form, "TItemContPanel");
            while (panel.Controls.Count > 0) Ui.Click(form, "TSItemSubBtn");
            foreach (string option in options)
            {
                Ui.Click(form, "TSItemAddBtn");
                // A new box is appended last, so the newest control is the one to fill.
                panel.Controls[panel.Controls.Count - 1].Text = option;
            }
        }

        [Fact]
        public void AddTitlesFromTheSurveyList()
        {
            Ui.Run(ui =>
            {
                // A second survey is seeded first so the clicked row, not the first row, decides
                // the preselected survey.
                Data.Survey("其它调查");
                int sid = Data.Survey("满意度调查");
                SurveyManage manage = ui.Show(new SurveyManage());
                ui.Windows.Enqueue(form =>
                {
                    // The window preselects the survey whose row was clicked.
                    Assert.Equal("满意度调查", Ui.Find<ComboBox>(form, "SCombBox").Text);
                    Ui.Click(form, "TSItemAddBtn");
                    // A new option box starts with a numbered placeholder, (1). for the first;
                    // Fill below clears it again.
                    Assert.Equal("(1).", Ui.Find<FlowLayoutPanel>(form, "TItemContPanel").Controls[0].Text);
                    Fill(form, "您的年级", 0, "大一", "大二");
                    Ui.Click(form, "TAddBtn");
                    Fill(form, "您喜欢的课程", 1, "数学", "语文", "英语");
                    // The second question sets IsStItemsCb to index 0; the stored flags and bank
                    // rows checked below follow from this and the two queued answers.
                    Ui.Find<ComboBox>(form, "IsStItemsCb").SelectedIndex = 0;
                    Ui.Click(form, "TAddBtn");
                });
                // Two prompts are expected during the adds; they take Yes, then No, in that order.
                ui.Answers.Enqueue(DialogResult.Yes);
                ui.Answers.Enqueue(DialogResult.No);
                // Column 2 of row 1 (满意度调查) opens TitleAdd.
                Ui.ClickCell(manage, "SurveyDGridView", 2, 1);

                Assert.Equal(typeof(TitleAdd), ui.Shown.Single());
                // Stored titles carry the question type in brackets after the text.
                Assert.Equal(new[] { "您的年级(单选题)", "您喜欢的课程(多选题)" }, Column("Select Title_Content From Lj_Title Where Title_Sid=? Order By Title_Order", sid));
                Assert.Equal(new[] { "0", "1" }, Column("Select Title_Type From Lj_Title Order By id"));
                Assert.Equal(new[] { "1", "0" }, Column("Select Title_IsAddTSt From Lj_Title Order By id"));
                // Each new question's Title_Order equals its id.
                Assert.Equal(Column("Select id From Lj_Title Order By id"), Column("Select Title_Order From Lj_Title Order By id"));
                Assert.Equal(new[] { "大一", "大二", "数学", "语文", "英语" }, Column("Select Result_Content From Lj_Result Where Result_Sid=? Order By id", sid));
                Assert.Equal(new[] { "您喜欢的课程|多选题|数学,语文,英语" }, Column("Select TitleSt_Title || '|' || TitleSt_Type || '|' || TitleSt_TRContent From Lj_TitleStorage"));
                // Column 9 of the survey's row shows its question count, now 2.
                Assert.Equal(2L, Ui.Find<DataGridView>(manage, "SurveyDGridView")[9, 1].Value);
            });
        }

        [Fact]
        public void AddTitleRefusesEmptyAndRepeatedTitles()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查");
                Data.Title(sid, "您的年级", "0", "大一");
                ui.Windows.Enqueue(form =>
                {
                    // The first add has no title.
                    Ui.Click(form, "TAddBtn");
                    // The second repeats the seeded question's title.
                    Fill(form, "您的年级", 0);
                    Ui.Click(form, "TAddBtn");
                    form.Close();
                });
                // Column 2 of row 0 opens TitleAdd for the only survey.
                Ui.ClickCell(ui.Show(new SurveyManage()), "SurveyDGridView", 2, 0);
                Assert.Equal(new[] { "请输入标题！", "此题已存在于此卷中！请重新输入标题或选择问卷！" }, ui.Messages);
                // Only the seeded question remains after both refusals.
                Assert.Equal(1, new DbOperate().ExcuteScrSql("Select Count(*) From Lj_Title"));
            });
        }

        [Fact]
        public void LookAtATitle()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查");
                Data.Title(sid, "您喜欢的课程", "1", "数学", "语文", "英语");
                ui.Windows.Enqueue(form =>
                {
                    Assert.Equal("满意度调查", Ui.Find<Label>(form, "SNameLab").Text);
                    Assert.Equal("您喜欢的课程", Ui.Find<Label>(form, "TTitleLab").Text);
                    Assert.Equal("多选题", Ui.Find<Label>(form, "TTypeLab").Text);
                    Assert.Equal(new object[] { "数学", "语文", "英语" }, Ui.Find<ListBox>(form, "TItemListBox").Items.Cast<object>());
                    Ui.Click(form, "BackBtn");
                });
                TitleManage manage = ui.Show(new TitleManage());
                // A header click reports row -1; the cell click after it must still open TitleLook
                // for row 0.
                Ui.ClickHeader(manage, "TMaDataGView", 0);
                Ui.ClickCell(manage, "TMaDataGView", 0, 0);
                Assert.Equal(typeof(TitleLook), ui.Shown.Single());
            });
        }

        [Fact]
        public void StoreThenDeleteLowersTheTitleCount()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查");
                Data.Title(sid, "您的年级", "0", "大一", "大二");
                Data.Title(sid, "您的专业", "0", "文科", "理科");
                // Column 4 of row 0 deletes the first question; Ui answers both yes/no prompts
                // with its default Yes, so the question is stored in the bank and then deleted.
                Ui.ClickCell(ui.Show(new TitleManage()), "TMaDataGView", 4, 0);
                Assert.Equal(new[] { "您确定要删除本题目?", "此题还没有存入题库，是否将其存入题库后再删除？", "插入题库、删除成功！" }, ui.Messages);
                // The survey's question count drops from 2 to 1.
                Assert.Equal(1, new DbOperate().ExcuteScrSql("Select Survey_TitleCount From Lj_Survey Where id=?", sid));
                // The bank entry joins the options with commas.
                Assert.Equal(new[] { "您的年级|单选题|大一,大二" }, Column("Select TitleSt_Title || '|' || TitleSt_Type || '|' || TitleSt_TRContent From Lj_TitleStorage"));
            });
        }

        [Fact]
        public void MoveATitleDownAfterRefresh()
        {
            Ui.Run(ui =>
            {
                int sid = Data.Survey("满意度调查");
                int first = Data.Title(sid, "您的年级", "0", "大一");
                int second = Data.Title(sid, "您的专业", "0", "文科");
                MainForm main = ui.Show(new MainForm());
                // The menu opens TitleManage as an MDI child of MainForm.
                Ui.Field<ToolStripItem>(main, "TMaToolStripMenuItem").PerformClick();
                TitleManage manage = (TitleManage)main.MdiChildren.Single();
                Ui.Field<ToolStripItem>(manage, "RefToolStripBtn").PerformClick();
                // Column 3 of row 0 moves the first question down, which swaps the two Title_Order
                // values.
                Ui.ClickCell(manage, "TMaDataGView", 3, 0);
                Assert.Equal(new[] { "操作成功！" }, ui.Messages);
                Assert.Equal(new[] { second.ToString(), first.ToString() }, Column("Select Title_Order From Lj_Title Where id In (?,?) Order By id", first, second));
                // The refresh and the move leave exactly one child window.
                Assert.Equal(new[] { manage }, main.MdiChildren);
            });
        }

        [Fact]
        public void PageLinksWithoutSurveys()
        {
            Ui.Run(ui =>
            {
                TitleManage manage = ui.Show(new TitleManage());
                // With no surveys, next and previous must not fail, and the label shows page 1 of
                // 0.
                Ui.ClickLink(manage, "NextLinkLab");
                Ui.ClickLink(manage, "PreLinkLab");
                Assert.Equal("共1/0页", Ui.Find<Label>(manage, "allPageLab").Text);
            });
        }

        [Fact]
        public void LookAtAndEditABankTitle()
        {
            Ui.Run(ui =>
            {
                new DbOperate().ExcuteSql("Insert Into Lj_TitleStorage(TitleSt_Title,TitleSt_Type,TitleSt_TRContent) Values('您的年级','单选题','大一,大二')");
                TitleStorage storage = ui.Show(new TitleStorage());
                Ui.ClickHeader(storage, "TStorageGView", 0);
                ui.Windows.Enqueue(form =>
                {
                    Assert.Equal("您的年级", Ui.Find<Label>(form, "TTitleLab").Text);
                    Assert.Equal(new object[] { "大一", "大二" }, Ui.Find<ListBox>(form, "TItemListBox").Items.Cast<object>());
                    form.Close();
                });
                // Column 0 opens TitleLookStorage.
                Ui.ClickCell(storage, "TStorageGView", 0, 0);
                ui.Windows.Enqueue(form =>
                {
                    // The edit window starts with one box per comma-separated stored option.
                    Assert.Equal(new[] { "大一", "大二" }, Ui.Find<FlowLayoutPanel>(form, "TItemContPanel").Controls.Cast<Control>().Select(c => c.Text));
                    Fill(form, "您的学院", 1, "文学院", "理学院", "工学院");
                    Ui.Click(form, "TModifyBtn");
                });
                // Column 1 opens TitleStModify.
                Ui.ClickCell(storage, "TStorageGView", 1, 0);
                Assert.Equal(new[] { typeof(TitleLookStorage), typeof(TitleStModify) }, ui.Shown);
                Assert.Equal(new[] { "您的学院|多选题|文学院,理学院,工学院" }, Column("Select TitleSt_Title || '|' || TitleSt_Type || '|' || TitleSt_TRContent From Lj_TitleStorage"));
            });
        }

        [Fact]
        public void AddABankTitle()
        {
            Ui.Run(ui =>
            {
                TitleStorage storage = ui.Show(new TitleStorage());
                ui.Windows.Enqueue(form =>
                {
                    // With no options given, the bank stores 暂无选项 in their place.
                    Fill(form, "您的年级", 0);
                    Ui.Click(form, "TAddBtn");
                });
                // The link opens TitleStorageAdd as a modal window.
                Ui.ClickLink(storage, "StAddLinkLabel");
                Assert.Equal(typeof(TitleStorageAdd), ui.Shown.Single());
                Assert.Equal(new[] { "您的年级|单选题|暂无选项" }, Column("Select TitleSt_Title || '|' || TitleSt_Type || '|' || TitleSt_TRContent From Lj_TitleStorage"));
            });
        }

        [Fact]
        public void BankWindowsRefuseAnEmptyTitle()
        {
            Ui.Run(ui =>
            {
                new DbOperate().ExcuteSql("Insert Into Lj_TitleStorage(TitleSt_Title,TitleSt_Type,TitleSt_TRContent) Values('您的年级','单选题','大一,大二')");
                // A title of a single space is refused like an empty one.
                ui.Windows.Enqueue(form => { Fill(form, " ", 0); Ui.Click(form, "TModifyBtn"); form.Close(); });
                ui.Windows.Enqueue(form => { Ui.Click(form, "TAddBtn"); form.Close(); });
                new TitleStModify(1).ShowDialog();
                new TitleStorageAdd().ShowDialog();
                Assert.Equal(new[] { "请输入标题！", "请输入标题！" }, ui.Messages);
                // Both refusals leave the bank row as it was inserted.
                Assert.Equal(new[] { "您的年级|大一,大二" }, Column("Select TitleSt_Title || '|' || TitleSt_TRContent From Lj_TitleStorage"));
            });
        }
    }
}
