/*
 * Builds a two-level tree from the main menu. Each top-level menu becomes a root node, and each of
 * its menu items becomes a child node whose Tag holds that item, so double-clicking a child fires
 * the same click as the menu entry.
 */
using System;
using System.Windows.Forms;

namespace LJ_QuestionnaireSystem
{
    /// <summary>
    /// 系统管理：列出主菜单中的功能，双击执行对应的菜单项
    /// </summary>
    public class SystemManage : SurveryWin
    {
        private TreeView MenuTreeView;
        private System.ComponentModel.IContainer components = null;

        public SystemManage(ToolStripMenuItem[] menus)
        {
            InitializeComponent();

            foreach (ToolStripMenuItem menu in menus)
            {
                // Node text is cut at the first '(', so "文件(&F)" shows as "文件"; text without '('
                // is kept whole.
                TreeNode menuNode = MenuTreeView.Nodes.Add(menu.Text.Split('(')[0]);
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    // Separators and other non-menu items get no node.
                    if (item is ToolStripMenuItem)
                    {
                        menuNode.Nodes.Add(item.Text.Split('(')[0]).Tag = item;
                    }
                }
            }
            MenuTreeView.ExpandAll();
        }

        //双击执行对应的菜单项
        private void MenuTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Root nodes carry no Tag, so double-clicking them does nothing.
            if (e.Node.Tag is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)e.Node.Tag).PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.MenuTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // MenuTreeView
            // 
            this.MenuTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MenuTreeView.Font = new System.Drawing.Font("宋体", 10F);
            this.MenuTreeView.Location = new System.Drawing.Point(0, 0);
            this.MenuTreeView.Name = "MenuTreeView";
            this.MenuTreeView.Size = new System.Drawing.Size(180, 420);
            this.MenuTreeView.TabIndex = 0;
            this.MenuTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.MenuTreeView_NodeMouseDoubleClick);
            // 
            // SystemManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 420);
            this.Controls.Add(this.MenuTreeView);
            this.Name = "SystemManage";
            this.TabText = "系统管理";
            this.Text = "系统管理";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
