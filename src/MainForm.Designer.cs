namespace LJ_QuestionnaireSystem
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SMaToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SAddToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SStatToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.AddStattoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.StatUnitetoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.TMaToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TStorageToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TAddToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.DbBaktoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.RDbtoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.WToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SNTStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TMaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddStatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SStatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UStatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DbtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BakDbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RDbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SysMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.COtherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.HToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SMaToolStripBtn,
            this.toolStripSeparator1,
            this.SAddToolStripBtn,
            this.toolStripSeparator2,
            this.SStatToolStripBtn,
            this.toolStripSeparator3,
            this.AddStattoolStripButton1,
            this.toolStripSeparator4,
            this.StatUnitetoolStripButton1,
            this.toolStripSeparator11,
            this.TMaToolStripBtn,
            this.toolStripSeparator8,
            this.TStorageToolStripBtn,
            this.toolStripSeparator9,
            this.TAddToolStripBtn,
            this.toolStripSeparator5,
            this.DbBaktoolStripButton1,
            this.toolStripSeparator10,
            this.RDbtoolStripButton1,
            this.toolStripSeparator12,
            this.HelpToolStripBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(916, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // SMaToolStripBtn
            // 
            this.SMaToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("SMaToolStripBtn.Image")));
            this.SMaToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SMaToolStripBtn.Name = "SMaToolStripBtn";
            this.SMaToolStripBtn.Size = new System.Drawing.Size(75, 22);
            this.SMaToolStripBtn.Text = "问卷管理";
            this.SMaToolStripBtn.Click += new System.EventHandler(this.SToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // SAddToolStripBtn
            // 
            this.SAddToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("SAddToolStripBtn.Image")));
            this.SAddToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SAddToolStripBtn.Name = "SAddToolStripBtn";
            this.SAddToolStripBtn.Size = new System.Drawing.Size(75, 22);
            this.SAddToolStripBtn.Text = "添加问卷";
            this.SAddToolStripBtn.Click += new System.EventHandler(this.SNTStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // SStatToolStripBtn
            // 
            this.SStatToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("SStatToolStripBtn.Image")));
            this.SStatToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SStatToolStripBtn.Name = "SStatToolStripBtn";
            this.SStatToolStripBtn.Size = new System.Drawing.Size(75, 22);
            this.SStatToolStripBtn.Text = "问卷统计";
            this.SStatToolStripBtn.Click += new System.EventHandler(this.SStatToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // AddStattoolStripButton1
            // 
            this.AddStattoolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("AddStattoolStripButton1.Image")));
            this.AddStattoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddStattoolStripButton1.Name = "AddStattoolStripButton1";
            this.AddStattoolStripButton1.Size = new System.Drawing.Size(75, 22);
            this.AddStattoolStripButton1.Text = "添加统计";
            this.AddStattoolStripButton1.Click += new System.EventHandler(this.AddStatToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // StatUnitetoolStripButton1
            // 
            this.StatUnitetoolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("StatUnitetoolStripButton1.Image")));
            this.StatUnitetoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StatUnitetoolStripButton1.Name = "StatUnitetoolStripButton1";
            this.StatUnitetoolStripButton1.Size = new System.Drawing.Size(75, 22);
            this.StatUnitetoolStripButton1.Text = "合并统计";
            this.StatUnitetoolStripButton1.Click += new System.EventHandler(this.UStatToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // TMaToolStripBtn
            // 
            this.TMaToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("TMaToolStripBtn.Image")));
            this.TMaToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TMaToolStripBtn.Name = "TMaToolStripBtn";
            this.TMaToolStripBtn.Size = new System.Drawing.Size(75, 22);
            this.TMaToolStripBtn.Text = "题目管理";
            this.TMaToolStripBtn.Click += new System.EventHandler(this.TMaToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // TStorageToolStripBtn
            // 
            this.TStorageToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("TStorageToolStripBtn.Image")));
            this.TStorageToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TStorageToolStripBtn.Name = "TStorageToolStripBtn";
            this.TStorageToolStripBtn.Size = new System.Drawing.Size(75, 22);
            this.TStorageToolStripBtn.Text = "题库管理";
            this.TStorageToolStripBtn.Click += new System.EventHandler(this.TSToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // TAddToolStripBtn
            // 
            this.TAddToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("TAddToolStripBtn.Image")));
            this.TAddToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TAddToolStripBtn.Name = "TAddToolStripBtn";
            this.TAddToolStripBtn.Size = new System.Drawing.Size(75, 22);
            this.TAddToolStripBtn.Text = "添加题目";
            this.TAddToolStripBtn.Click += new System.EventHandler(this.TAToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // DbBaktoolStripButton1
            // 
            this.DbBaktoolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("DbBaktoolStripButton1.Image")));
            this.DbBaktoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DbBaktoolStripButton1.Name = "DbBaktoolStripButton1";
            this.DbBaktoolStripButton1.Size = new System.Drawing.Size(87, 22);
            this.DbBaktoolStripButton1.Text = "导出数据库";
            this.DbBaktoolStripButton1.Click += new System.EventHandler(this.BakDbToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // RDbtoolStripButton1
            // 
            this.RDbtoolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("RDbtoolStripButton1.Image")));
            this.RDbtoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RDbtoolStripButton1.Name = "RDbtoolStripButton1";
            this.RDbtoolStripButton1.Size = new System.Drawing.Size(87, 22);
            this.RDbtoolStripButton1.Text = "还原数据库";
            this.RDbtoolStripButton1.Click += new System.EventHandler(this.RDbToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // HelpToolStripBtn
            // 
            this.HelpToolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("HelpToolStripBtn.Image")));
            this.HelpToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelpToolStripBtn.Name = "HelpToolStripBtn";
            this.HelpToolStripBtn.Size = new System.Drawing.Size(51, 22);
            this.HelpToolStripBtn.Text = "帮助";
            this.HelpToolStripBtn.Click += new System.EventHandler(this.HToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WToolStripMenuItem1,
            this.TToolStripMenuItem,
            this.StatToolStripMenuItem,
            this.DbtoolStripMenuItem1,
            this.WToolStripMenuItem,
            this.HToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(916, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // WToolStripMenuItem1
            // 
            this.WToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SNTStripMenuItem,
            this.SToolStripMenuItem});
            this.WToolStripMenuItem1.Name = "WToolStripMenuItem1";
            this.WToolStripMenuItem1.Size = new System.Drawing.Size(57, 20);
            this.WToolStripMenuItem1.Text = "问卷(&F)";
            // 
            // SNTStripMenuItem
            // 
            this.SNTStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SNTStripMenuItem.Image")));
            this.SNTStripMenuItem.Name = "SNTStripMenuItem";
            this.SNTStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SNTStripMenuItem.Text = "添加问卷(&N)";
            this.SNTStripMenuItem.Click += new System.EventHandler(this.SNTStripMenuItem_Click);
            // 
            // SToolStripMenuItem
            // 
            this.SToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SToolStripMenuItem.Image")));
            this.SToolStripMenuItem.Name = "SToolStripMenuItem";
            this.SToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SToolStripMenuItem.Text = "问卷管理(&M)";
            this.SToolStripMenuItem.Click += new System.EventHandler(this.SToolStripMenuItem_Click);
            // 
            // TToolStripMenuItem
            // 
            this.TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TAToolStripMenuItem,
            this.TMaToolStripMenuItem,
            this.TSToolStripMenuItem});
            this.TToolStripMenuItem.Name = "TToolStripMenuItem";
            this.TToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.TToolStripMenuItem.Text = "题目(&T)";
            // 
            // TAToolStripMenuItem
            // 
            this.TAToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("TAToolStripMenuItem.Image")));
            this.TAToolStripMenuItem.Name = "TAToolStripMenuItem";
            this.TAToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.TAToolStripMenuItem.Text = "添加题目(&N)";
            this.TAToolStripMenuItem.Click += new System.EventHandler(this.TAToolStripMenuItem_Click);
            // 
            // TMaToolStripMenuItem
            // 
            this.TMaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("TMaToolStripMenuItem.Image")));
            this.TMaToolStripMenuItem.Name = "TMaToolStripMenuItem";
            this.TMaToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.TMaToolStripMenuItem.Text = "题目管理(&T)";
            this.TMaToolStripMenuItem.Click += new System.EventHandler(this.TMaToolStripMenuItem_Click);
            // 
            // TSToolStripMenuItem
            // 
            this.TSToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("TSToolStripMenuItem.Image")));
            this.TSToolStripMenuItem.Name = "TSToolStripMenuItem";
            this.TSToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.TSToolStripMenuItem.Text = "题库管理(&TS)";
            this.TSToolStripMenuItem.Click += new System.EventHandler(this.TSToolStripMenuItem_Click);
            // 
            // StatToolStripMenuItem
            // 
            this.StatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddStatToolStripMenuItem,
            this.SStatToolStripMenuItem,
            this.UStatToolStripMenuItem});
            this.StatToolStripMenuItem.Name = "StatToolStripMenuItem";
            this.StatToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.StatToolStripMenuItem.Text = "统计(&S)";
            // 
            // AddStatToolStripMenuItem
            // 
            this.AddStatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddStatToolStripMenuItem.Image")));
            this.AddStatToolStripMenuItem.Name = "AddStatToolStripMenuItem";
            this.AddStatToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.AddStatToolStripMenuItem.Text = "添加统计(&A)";
            this.AddStatToolStripMenuItem.Click += new System.EventHandler(this.AddStatToolStripMenuItem_Click);
            // 
            // SStatToolStripMenuItem
            // 
            this.SStatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SStatToolStripMenuItem.Image")));
            this.SStatToolStripMenuItem.Name = "SStatToolStripMenuItem";
            this.SStatToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.SStatToolStripMenuItem.Text = "问卷统计(&S)";
            this.SStatToolStripMenuItem.Click += new System.EventHandler(this.SStatToolStripMenuItem_Click);
            // 
            // UStatToolStripMenuItem
            // 
            this.UStatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("UStatToolStripMenuItem.Image")));
            this.UStatToolStripMenuItem.Name = "UStatToolStripMenuItem";
            this.UStatToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.UStatToolStripMenuItem.Text = "合并统计(&U)";
            this.UStatToolStripMenuItem.Click += new System.EventHandler(this.UStatToolStripMenuItem_Click);
            // 
            // DbtoolStripMenuItem1
            // 
            this.DbtoolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BakDbToolStripMenuItem,
            this.RDbToolStripMenuItem});
            this.DbtoolStripMenuItem1.Name = "DbtoolStripMenuItem1";
            this.DbtoolStripMenuItem1.Size = new System.Drawing.Size(70, 20);
            this.DbtoolStripMenuItem1.Text = "数据库(&D)";
            // 
            // BakDbToolStripMenuItem
            // 
            this.BakDbToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("BakDbToolStripMenuItem.Image")));
            this.BakDbToolStripMenuItem.Name = "BakDbToolStripMenuItem";
            this.BakDbToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.BakDbToolStripMenuItem.Text = "导出数据库(&O)";
            this.BakDbToolStripMenuItem.Click += new System.EventHandler(this.BakDbToolStripMenuItem_Click);
            // 
            // RDbToolStripMenuItem
            // 
            this.RDbToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("RDbToolStripMenuItem.Image")));
            this.RDbToolStripMenuItem.Name = "RDbToolStripMenuItem";
            this.RDbToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.RDbToolStripMenuItem.Text = "还原数据库(&R)";
            this.RDbToolStripMenuItem.Click += new System.EventHandler(this.RDbToolStripMenuItem_Click);
            // 
            // WToolStripMenuItem
            // 
            this.WToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SysMToolStripMenuItem,
            this.toolStripSeparator6,
            this.CToolStripMenuItem,
            this.COtherToolStripMenuItem,
            this.CAllToolStripMenuItem,
            this.EToolStripMenuItem,
            this.toolStripSeparator7});
            this.WToolStripMenuItem.Name = "WToolStripMenuItem";
            this.WToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.WToolStripMenuItem.Text = "窗口(&W)";
            // 
            // SysMToolStripMenuItem
            // 
            this.SysMToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SysMToolStripMenuItem.Image")));
            this.SysMToolStripMenuItem.Name = "SysMToolStripMenuItem";
            this.SysMToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.SysMToolStripMenuItem.Text = "系统管理(&M)";
            this.SysMToolStripMenuItem.Click += new System.EventHandler(this.SysMToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(179, 6);
            // 
            // CToolStripMenuItem
            // 
            this.CToolStripMenuItem.Name = "CToolStripMenuItem";
            this.CToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.CToolStripMenuItem.Text = "关闭当前窗口(&C)";
            this.CToolStripMenuItem.Click += new System.EventHandler(this.CToolStripMenuItem_Click);
            // 
            // COtherToolStripMenuItem
            // 
            this.COtherToolStripMenuItem.Name = "COtherToolStripMenuItem";
            this.COtherToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.COtherToolStripMenuItem.Text = "关闭其它窗口(&Other)";
            this.COtherToolStripMenuItem.Click += new System.EventHandler(this.COtherToolStripMenuItem_Click);
            // 
            // CAllToolStripMenuItem
            // 
            this.CAllToolStripMenuItem.Name = "CAllToolStripMenuItem";
            this.CAllToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.CAllToolStripMenuItem.Text = "关闭所有窗口(&All)";
            this.CAllToolStripMenuItem.Click += new System.EventHandler(this.CAllToolStripMenuItem_Click);
            // 
            // EToolStripMenuItem
            // 
            this.EToolStripMenuItem.Name = "EToolStripMenuItem";
            this.EToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.EToolStripMenuItem.Text = "退出系统(&E)";
            this.EToolStripMenuItem.Click += new System.EventHandler(this.EToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(179, 6);
            // 
            // HToolStripMenuItem1
            // 
            this.HToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HToolStripMenuItem,
            this.AboutToolStripMenuItem});
            this.HToolStripMenuItem1.Name = "HToolStripMenuItem1";
            this.HToolStripMenuItem1.Size = new System.Drawing.Size(58, 20);
            this.HToolStripMenuItem1.Text = "帮助(&H)";
            // 
            // HToolStripMenuItem
            // 
            this.HToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("HToolStripMenuItem.Image")));
            this.HToolStripMenuItem.Name = "HToolStripMenuItem";
            this.HToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.HToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.HToolStripMenuItem.Text = "使用帮助(&H)";
            this.HToolStripMenuItem.Click += new System.EventHandler(this.HToolStripMenuItem_Click);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.AboutToolStripMenuItem.Text = "关于系统(&A)";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 487);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(916, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(285, 17);
            this.toolStripStatusLabel1.Text = " 当前版本:V2.0.5 Beta Copyright \u00A9 2009 All Rights ExampleAuthor";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(219, 17);
            this.toolStripStatusLabel2.Text = " QQ:000000000  E_mail:author@mail.example";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(130, 17);
            this.toolStripStatusLabel3.Text = " http://author.blog.example";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 509);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Text = "问卷调查管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton SMaToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SAddToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton SStatToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton AddStattoolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton StatUnitetoolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton TMaToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton TStorageToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton TAddToolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton DbBaktoolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton RDbtoolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton HelpToolStripBtn;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem WToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SNTStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TMaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddStatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SStatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UStatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DbtoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem BakDbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RDbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SysMToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem COtherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem HToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;


    }
}
