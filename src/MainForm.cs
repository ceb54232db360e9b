using System;
using System.Windows.Forms;

namespace LJ_QuestionnaireSystem
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribed to Load in InitializeComponent, so deleting it breaks compilation.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {

        }
    }
}
