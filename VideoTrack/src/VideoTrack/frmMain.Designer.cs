namespace VideoTrack
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ComboBox cBSelTrackNo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tPAlt;
        private System.Windows.Forms.TabPage tPTracklog;
        private System.Windows.Forms.TabPage tPFlightAnalysisLift;
        private System.Windows.Forms.ListBox lBFlightProperty;
        private System.Windows.Forms.ListBox lBFlightData;
        private System.Windows.Forms.DataGridView dGVTracklog;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openTrackLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTrackLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTrackLogAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centeringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnTest1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.DataGridView dGVFlightAnalysis;
        private System.Windows.Forms.TabPage tPFliAnaLbyD;
        private System.Windows.Forms.DataGridView dGVFliAnaLbyD;
        private System.Windows.Forms.ToolStripMenuItem addTrackLogToolStripMenuItem;
        private System.Windows.Forms.TabPage tPMultiFlight;
        private System.Windows.Forms.DataGridView dGVMultiFlight;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tSMIPlayFromHere;
        private System.Windows.Forms.ToolStripMenuItem tSMIChangeTrackPosition;
        private System.Windows.Forms.ToolStripButton tSBFileNew;
        private System.Windows.Forms.ToolStripButton tSBOpenTrackLog;
        private System.Windows.Forms.ToolStripButton tSBOpenMap;
        private System.Windows.Forms.ToolStripButton tSBOpenVideo;
        private System.Windows.Forms.ToolStripMenuItem fitToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tSBFit;
        private System.Windows.Forms.ToolStripMenuItem saveProjectFileAsToolStripMenuItem3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTrackLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTrackLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTrackLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTrackLogAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectFileAsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.openMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tSBFileNew = new System.Windows.Forms.ToolStripButton();
            this.tSBOpenTrackLog = new System.Windows.Forms.ToolStripButton();
            this.tSBOpenMap = new System.Windows.Forms.ToolStripButton();
            this.tSBOpenVideo = new System.Windows.Forms.ToolStripButton();
            this.tSBFit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnTest1 = new System.Windows.Forms.Button();
            this.lBFlightProperty = new System.Windows.Forms.ListBox();
            this.lBFlightData = new System.Windows.Forms.ListBox();
            this.cBSelTrackNo = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tPAlt = new System.Windows.Forms.TabPage();
            this.tPTracklog = new System.Windows.Forms.TabPage();
            this.dGVTracklog = new System.Windows.Forms.DataGridView();
            this.tPFlightAnalysisLift = new System.Windows.Forms.TabPage();
            this.dGVFlightAnalysis = new System.Windows.Forms.DataGridView();
            this.tPFliAnaLbyD = new System.Windows.Forms.TabPage();
            this.dGVFliAnaLbyD = new System.Windows.Forms.DataGridView();
            this.tPMultiFlight = new System.Windows.Forms.TabPage();
            this.dGVMultiFlight = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMIPlayFromHere = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIChangeTrackPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tPTracklog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTracklog)).BeginInit();
            this.tPFlightAnalysisLift.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFlightAnalysis)).BeginInit();
            this.tPFliAnaLbyD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFliAnaLbyD)).BeginInit();
            this.tPMultiFlight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVMultiFlight)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 419);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(561, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(114, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";

            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(561, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openTrackLogToolStripMenuItem,
            this.addTrackLogToolStripMenuItem,
            this.saveTrackLogToolStripMenuItem,
            this.saveTrackLogAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.openMapToolStripMenuItem,
            this.openVideoToolStripMenuItem,
            this.toolStripMenuItem2,
            this.saveProjectFileAsToolStripMenuItem3,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openTrackLogToolStripMenuItem
            // 
            this.openTrackLogToolStripMenuItem.Name = "openTrackLogToolStripMenuItem";
            this.openTrackLogToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openTrackLogToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.openTrackLogToolStripMenuItem.Text = "Open track log...";
            this.openTrackLogToolStripMenuItem.Click += new System.EventHandler(this.openTrackLogToolStripMenuItem_Click);
            // 
            // addTrackLogToolStripMenuItem
            // 
            this.addTrackLogToolStripMenuItem.Enabled = false;
            this.addTrackLogToolStripMenuItem.Name = "addTrackLogToolStripMenuItem";
            this.addTrackLogToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.addTrackLogToolStripMenuItem.Text = "Add Track log...";
            this.addTrackLogToolStripMenuItem.Click += new System.EventHandler(this.openTrackLogToolStripMenuItem_Click);
            // 
            // saveTrackLogToolStripMenuItem
            // 
            this.saveTrackLogToolStripMenuItem.Name = "saveTrackLogToolStripMenuItem";
            this.saveTrackLogToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.saveTrackLogToolStripMenuItem.Text = "Save track log";
            this.saveTrackLogToolStripMenuItem.Visible = false;
            // 
            // saveTrackLogAsToolStripMenuItem
            // 
            this.saveTrackLogAsToolStripMenuItem.Name = "saveTrackLogAsToolStripMenuItem";
            this.saveTrackLogAsToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.saveTrackLogAsToolStripMenuItem.Text = "Save track log as...";
            this.saveTrackLogAsToolStripMenuItem.Visible = false;
            // 
            // saveProjectFileAsToolStripMenuItem3
            // 
            this.saveProjectFileAsToolStripMenuItem3.Name = "saveProjectFileAsToolStripMenuItem3";
            this.saveProjectFileAsToolStripMenuItem3.Size = new System.Drawing.Size(195, 22);
            this.saveProjectFileAsToolStripMenuItem3.Text = "Save Project File As...";
            this.saveProjectFileAsToolStripMenuItem3.Click += new System.EventHandler(this.saveProjectFileAsToolStripMenuItem3_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 6);
            // 
            // openMapToolStripMenuItem
            // 
            this.openMapToolStripMenuItem.Name = "openMapToolStripMenuItem";
            this.openMapToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.O)));
            this.openMapToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.openMapToolStripMenuItem.Text = "Open map...";
            this.openMapToolStripMenuItem.Click += new System.EventHandler(this.openMapToolStripMenuItem_Click);
            // 
            // openVideoToolStripMenuItem
            // 
            this.openVideoToolStripMenuItem.Name = "openVideoToolStripMenuItem";
            this.openVideoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.O)));
            this.openVideoToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.openVideoToolStripMenuItem.Text = "Open video...";
            this.openVideoToolStripMenuItem.Click += new System.EventHandler(this.openVideoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(192, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fitToolStripMenuItem,
            this.zoomToolStripMenuItem,
            this.centeringToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.viewToolStripMenuItem.Text = "&View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // fitToolStripMenuItem
            // 
            this.fitToolStripMenuItem.Name = "fitToolStripMenuItem";
            this.fitToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.fitToolStripMenuItem.Text = "&Fit";
            this.fitToolStripMenuItem.Click += new System.EventHandler(this.fitToolStripMenuItem_Click);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.zoomToolStripMenuItem.Text = "&Zoom...";
            this.zoomToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
            // 
            // centeringToolStripMenuItem
            // 
            this.centeringToolStripMenuItem.Name = "centeringToolStripMenuItem";
            this.centeringToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.centeringToolStripMenuItem.Text = "&Centering";
            this.centeringToolStripMenuItem.Click += new System.EventHandler(this.centeringToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadToolStripMenuItem,
            this.optionToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.toolToolStripMenuItem.Text = "&Tool";
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Enabled = false;
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.downloadToolStripMenuItem.Text = "Download...";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.optionToolStripMenuItem.Text = "&Option";
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);

            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBFileNew,
            this.tSBOpenTrackLog,
            this.tSBOpenMap,
            this.tSBOpenVideo,
            this.tSBFit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(561, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tSBFileNew
            // 
            this.tSBFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBFileNew.Image = ((System.Drawing.Image)(resources.GetObject("tSBFileNew.Image")));
            this.tSBFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBFileNew.Name = "tSBFileNew";
            this.tSBFileNew.Size = new System.Drawing.Size(23, 22);
            this.tSBFileNew.Text = "New";
            this.tSBFileNew.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // tSBOpenTrackLog
            // 
            this.tSBOpenTrackLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBOpenTrackLog.Image = ((System.Drawing.Image)(resources.GetObject("tSBOpenTrackLog.Image")));
            this.tSBOpenTrackLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBOpenTrackLog.Name = "tSBOpenTrackLog";
            this.tSBOpenTrackLog.Size = new System.Drawing.Size(23, 22);
            this.tSBOpenTrackLog.Text = "Open Track log";
            this.tSBOpenTrackLog.Click += new System.EventHandler(this.openTrackLogToolStripMenuItem_Click);
            // 
            // tSBOpenMap
            // 
            this.tSBOpenMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBOpenMap.Image = ((System.Drawing.Image)(resources.GetObject("tSBOpenMap.Image")));
            this.tSBOpenMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBOpenMap.Name = "tSBOpenMap";
            this.tSBOpenMap.Size = new System.Drawing.Size(23, 22);
            this.tSBOpenMap.Text = "Open Map";
            this.tSBOpenMap.Click += new System.EventHandler(this.openMapToolStripMenuItem_Click);
            // 
            // tSBOpenVideo
            // 
            this.tSBOpenVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBOpenVideo.Image = ((System.Drawing.Image)(resources.GetObject("tSBOpenVideo.Image")));
            this.tSBOpenVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBOpenVideo.Name = "tSBOpenVideo";
            this.tSBOpenVideo.Size = new System.Drawing.Size(23, 22);
            this.tSBOpenVideo.Text = "Open Video";
            this.tSBOpenVideo.Click += new System.EventHandler(this.openVideoToolStripMenuItem_Click);
            // 
            // tSBFit
            // 
            this.tSBFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSBFit.Image = ((System.Drawing.Image)(resources.GetObject("tSBFit.Image")));
            this.tSBFit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBFit.Name = "tSBFit";
            this.tSBFit.Size = new System.Drawing.Size(23, 22);
            this.tSBFit.Text = "Fit";
            this.tSBFit.Click += new System.EventHandler(this.fitToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(561, 370);
            this.splitContainer1.SplitterDistance = 265;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnTest1);
            this.splitContainer2.Panel1.MouseLeave += new System.EventHandler(this.splitContainer2_Panel1_MouseLeave);
            this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel1_Paint);
            this.splitContainer2.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel1_MouseMove);
            this.splitContainer2.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel1_MouseDown);
            this.splitContainer2.Panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel1_MouseUp);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lBFlightProperty);
            this.splitContainer2.Panel2.Controls.Add(this.lBFlightData);
            this.splitContainer2.Panel2.Controls.Add(this.cBSelTrackNo);
            this.splitContainer2.Size = new System.Drawing.Size(561, 265);
            this.splitContainer2.SplitterDistance = 398;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnTest1
            // 
            this.btnTest1.Location = new System.Drawing.Point(20, 15);
            this.btnTest1.Name = "btnTest1";
            this.btnTest1.Size = new System.Drawing.Size(75, 23);
            this.btnTest1.TabIndex = 0;
            this.btnTest1.Text = "btnTest1";
            this.btnTest1.UseVisualStyleBackColor = true;
            this.btnTest1.Click += new System.EventHandler(this.btnTest1_Click);
            // 
            // lBFlightProperty
            // 
            this.lBFlightProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lBFlightProperty.FormattingEnabled = true;
            this.lBFlightProperty.ItemHeight = 12;
            this.lBFlightProperty.Location = new System.Drawing.Point(0, 20);
            this.lBFlightProperty.Name = "lBFlightProperty";
            this.lBFlightProperty.Size = new System.Drawing.Size(159, 100);
            this.lBFlightProperty.TabIndex = 2;
            // 
            // lBFlightData
            // 
            this.lBFlightData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lBFlightData.FormattingEnabled = true;
            this.lBFlightData.ItemHeight = 12;
            this.lBFlightData.Location = new System.Drawing.Point(0, 129);
            this.lBFlightData.Name = "lBFlightData";
            this.lBFlightData.Size = new System.Drawing.Size(159, 136);
            this.lBFlightData.TabIndex = 1;
            // 
            // cBSelTrackNo
            // 
            this.cBSelTrackNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.cBSelTrackNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBSelTrackNo.FormattingEnabled = true;
            this.cBSelTrackNo.Location = new System.Drawing.Point(0, 0);
            this.cBSelTrackNo.Name = "cBSelTrackNo";
            this.cBSelTrackNo.Size = new System.Drawing.Size(159, 20);
            this.cBSelTrackNo.TabIndex = 0;
            this.cBSelTrackNo.SelectedIndexChanged += new System.EventHandler(this.cBSelTrackNo_SelectedIndexChanged);
            this.cBSelTrackNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cBSelTrackNo_KeyDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tPAlt);
            this.tabControl1.Controls.Add(this.tPTracklog);
            this.tabControl1.Controls.Add(this.tPFlightAnalysisLift);
            this.tabControl1.Controls.Add(this.tPFliAnaLbyD);
            this.tabControl1.Controls.Add(this.tPMultiFlight);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(561, 101);
            this.tabControl1.TabIndex = 0;
            // 
            // tPAlt
            // 
            this.tPAlt.Location = new System.Drawing.Point(4, 21);
            this.tPAlt.Name = "tPAlt";
            this.tPAlt.Padding = new System.Windows.Forms.Padding(3);
            this.tPAlt.Size = new System.Drawing.Size(553, 76);
            this.tPAlt.TabIndex = 0;
            this.tPAlt.Text = "Alt graph";
            this.tPAlt.UseVisualStyleBackColor = true;
            this.tPAlt.MouseLeave += new System.EventHandler(this.tPAlt_MouseLeave);
            this.tPAlt.Paint += new System.Windows.Forms.PaintEventHandler(this.tPAlt_Paint);
            this.tPAlt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tPAlt_MouseMove);
            this.tPAlt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tPAlt_MouseDown);
            this.tPAlt.Resize += new System.EventHandler(this.tPAlt_Resize);
            this.tPAlt.MouseHover += new System.EventHandler(this.tPAlt_MouseHover);
            // 
            // tPTracklog
            // 
            this.tPTracklog.Controls.Add(this.dGVTracklog);
            this.tPTracklog.Location = new System.Drawing.Point(4, 21);
            this.tPTracklog.Name = "tPTracklog";
            this.tPTracklog.Padding = new System.Windows.Forms.Padding(3);
            this.tPTracklog.Size = new System.Drawing.Size(553, 76);
            this.tPTracklog.TabIndex = 1;
            this.tPTracklog.Text = "Track log list";
            this.tPTracklog.UseVisualStyleBackColor = true;
            // 
            // dGVTracklog
            // 
            this.dGVTracklog.AllowUserToAddRows = false;
            this.dGVTracklog.AllowUserToDeleteRows = false;
            this.dGVTracklog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVTracklog.DefaultCellStyle = dataGridViewCellStyle1;
            this.dGVTracklog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVTracklog.Location = new System.Drawing.Point(3, 3);
            this.dGVTracklog.MultiSelect = false;
            this.dGVTracklog.Name = "dGVTracklog";
            this.dGVTracklog.ReadOnly = true;
            this.dGVTracklog.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dGVTracklog.RowTemplate.Height = 21;
            this.dGVTracklog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGVTracklog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVTracklog.Size = new System.Drawing.Size(547, 70);
            this.dGVTracklog.TabIndex = 0;
            this.dGVTracklog.SelectionChanged += new System.EventHandler(this.dGVTracklog_SelectionChanged);
            // 
            // tPFlightAnalysisLift
            // 
            this.tPFlightAnalysisLift.Controls.Add(this.dGVFlightAnalysis);
            this.tPFlightAnalysisLift.Location = new System.Drawing.Point(4, 21);
            this.tPFlightAnalysisLift.Name = "tPFlightAnalysisLift";
            this.tPFlightAnalysisLift.Padding = new System.Windows.Forms.Padding(3);
            this.tPFlightAnalysisLift.Size = new System.Drawing.Size(553, 76);
            this.tPFlightAnalysisLift.TabIndex = 2;
            this.tPFlightAnalysisLift.Text = "Lift";
            this.tPFlightAnalysisLift.UseVisualStyleBackColor = true;
            // 
            // dGVFlightAnalysis
            // 
            this.dGVFlightAnalysis.AllowUserToAddRows = false;
            this.dGVFlightAnalysis.AllowUserToDeleteRows = false;
            this.dGVFlightAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFlightAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVFlightAnalysis.Location = new System.Drawing.Point(3, 3);
            this.dGVFlightAnalysis.Name = "dGVFlightAnalysis";
            this.dGVFlightAnalysis.ReadOnly = true;
            this.dGVFlightAnalysis.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dGVFlightAnalysis.RowTemplate.Height = 21;
            this.dGVFlightAnalysis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGVFlightAnalysis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVFlightAnalysis.Size = new System.Drawing.Size(547, 70);
            this.dGVFlightAnalysis.TabIndex = 0;
            this.dGVFlightAnalysis.SelectionChanged += new System.EventHandler(this.dGVFlightAnalysis_SelectionChanged);
            // 
            // tPFliAnaLbyD
            // 
            this.tPFliAnaLbyD.Controls.Add(this.dGVFliAnaLbyD);
            this.tPFliAnaLbyD.Location = new System.Drawing.Point(4, 21);
            this.tPFliAnaLbyD.Name = "tPFliAnaLbyD";
            this.tPFliAnaLbyD.Padding = new System.Windows.Forms.Padding(3);
            this.tPFliAnaLbyD.Size = new System.Drawing.Size(553, 76);
            this.tPFliAnaLbyD.TabIndex = 3;
            this.tPFliAnaLbyD.Text = "L/D";
            this.tPFliAnaLbyD.UseVisualStyleBackColor = true;
            // 
            // dGVFliAnaLbyD
            // 
            this.dGVFliAnaLbyD.AllowUserToAddRows = false;
            this.dGVFliAnaLbyD.AllowUserToDeleteRows = false;
            this.dGVFliAnaLbyD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFliAnaLbyD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVFliAnaLbyD.Location = new System.Drawing.Point(3, 3);
            this.dGVFliAnaLbyD.Name = "dGVFliAnaLbyD";
            this.dGVFliAnaLbyD.ReadOnly = true;
            this.dGVFliAnaLbyD.RowTemplate.Height = 21;
            this.dGVFliAnaLbyD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGVFliAnaLbyD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVFliAnaLbyD.Size = new System.Drawing.Size(547, 70);
            this.dGVFliAnaLbyD.TabIndex = 0;
            this.dGVFliAnaLbyD.SelectionChanged += new System.EventHandler(this.dGVFlightAnalysis_SelectionChanged);
            // 
            // tPMultiFlight
            // 
            this.tPMultiFlight.Controls.Add(this.dGVMultiFlight);
            this.tPMultiFlight.Location = new System.Drawing.Point(4, 21);
            this.tPMultiFlight.Name = "tPMultiFlight";
            this.tPMultiFlight.Padding = new System.Windows.Forms.Padding(3);
            this.tPMultiFlight.Size = new System.Drawing.Size(553, 76);
            this.tPMultiFlight.TabIndex = 4;
            this.tPMultiFlight.Text = "Multi flight";
            this.tPMultiFlight.UseVisualStyleBackColor = true;
            // 
            // dGVMultiFlight
            // 
            this.dGVMultiFlight.AllowUserToAddRows = false;
            this.dGVMultiFlight.AllowUserToDeleteRows = false;
            this.dGVMultiFlight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVMultiFlight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVMultiFlight.Location = new System.Drawing.Point(3, 3);
            this.dGVMultiFlight.Name = "dGVMultiFlight";
            this.dGVMultiFlight.ReadOnly = true;
            this.dGVMultiFlight.RowTemplate.Height = 21;
            this.dGVMultiFlight.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGVMultiFlight.Size = new System.Drawing.Size(547, 70);
            this.dGVMultiFlight.TabIndex = 0;

            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIPlayFromHere,
            this.tSMIChangeTrackPosition});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(187, 48);
            // 
            // tSMIPlayFromHere
            // 
            this.tSMIPlayFromHere.Name = "tSMIPlayFromHere";
            this.tSMIPlayFromHere.Size = new System.Drawing.Size(186, 22);
            this.tSMIPlayFromHere.Text = "play from here  Ctrl+click";
            this.tSMIPlayFromHere.Click += new System.EventHandler(this.tSMIPlayFromHere_Click);
            // 
            // tSMIChangeTrackPosition
            // 
            this.tSMIChangeTrackPosition.Name = "tSMIChangeTrackPosition";
            this.tSMIChangeTrackPosition.Size = new System.Drawing.Size(186, 22);
            this.tSMIChangeTrackPosition.Text = "change track pos  Alt+click";
            this.tSMIChangeTrackPosition.Click += new System.EventHandler(this.tSMIPlayFromHere_Click);

            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 441);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "VideoTrack";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmMain_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tPTracklog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVTracklog)).EndInit();
            this.tPFlightAnalysisLift.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVFlightAnalysis)).EndInit();
            this.tPFliAnaLbyD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVFliAnaLbyD)).EndInit();
            this.tPMultiFlight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVMultiFlight)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
