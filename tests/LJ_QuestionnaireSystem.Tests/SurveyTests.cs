using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LJ_QuestionnaireSystem.Tests
{
    public class SurveyTests
    {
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
                Assert.Equal(new[] { "1.满意度调查", "2.课程调查" }, Ui.Find<ListBox>(add, "SListBox").Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(2, new DbOperate().ExcuteScrSql("Select Count(*) From Lj_Survey"));
            });
        }
    }
}
