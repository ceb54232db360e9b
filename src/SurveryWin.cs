using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 所有窗体的基类
    /// </summary>
    public class SurveryWin : DockContent
    {
        /// <summary>
        /// Under Mono a link cell copied from its column's template loses UseColumnTextForLinkValue,
        /// so the grids' link cells would hold no text; after each binding the rows get their column's setting back.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            JoinGrids(this);
            base.OnLoad(e);
        }

        private void JoinGrids(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is DataGridView)
                    ((DataGridView)control).DataBindingComplete += GridDataBindingComplete;
                JoinGrids(control);
            }
        }

        private static void GridDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                DataGridViewLinkColumn link = column as DataGridViewLinkColumn;
                if (link == null || !link.UseColumnTextForLinkValue) continue;
                foreach (DataGridViewRow row in grid.Rows)
                    ((DataGridViewLinkCell)row.Cells[link.Index]).UseColumnTextForLinkValue = true;
            }
        }
    }
}
