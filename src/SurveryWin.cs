using WeifenLuo.WinFormsUI.Docking;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 所有窗体的基类
    /// </summary>
    public class SurveryWin : DockContent
    {
    }
}
