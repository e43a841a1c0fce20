namespace VideoTrack
{
    partial class frmVideo
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVideo));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sCVideo = new System.Windows.Forms.SplitContainer();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.userControl11 = new WpfControlLibrary1.UserControl1();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tBVideo = new System.Windows.Forms.TrackBar();
            this.btnSetTakeoff = new System.Windows.Forms.Button();
            this.btnAltCal = new System.Windows.Forms.Button();
            this.btnUpdateFiletime = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.iLVideoPlay = new System.Windows.Forms.ImageList(this.components);
            this.btnStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.sCVideo.Panel1.SuspendLayout();
            this.sCVideo.Panel2.SuspendLayout();
            this.sCVideo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 308);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(477, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(114, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // sCVideo
            // 
            this.sCVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sCVideo.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sCVideo.Location = new System.Drawing.Point(0, 0);
            this.sCVideo.Name = "sCVideo";
            this.sCVideo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sCVideo.Panel1
            // 
            this.sCVideo.Panel1.Controls.Add(this.elementHost1);
            // 
            // sCVideo.Panel2
            // 
            this.sCVideo.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.sCVideo.Size = new System.Drawing.Size(477, 308);
            this.sCVideo.SplitterDistance = 218;
            this.sCVideo.TabIndex = 1;
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(477, 218);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.userControl11;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tBVideo);
            this.flowLayoutPanel1.Controls.Add(this.btnSetTakeoff);
            this.flowLayoutPanel1.Controls.Add(this.btnAltCal);
            this.flowLayoutPanel1.Controls.Add(this.btnUpdateFiletime);
            this.flowLayoutPanel1.Controls.Add(this.btnPlay);
            this.flowLayoutPanel1.Controls.Add(this.btnStop);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(477, 86);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tBVideo
            // 
            this.tBVideo.LargeChange = 30;
            this.tBVideo.Location = new System.Drawing.Point(3, 3);
            this.tBVideo.Name = "tBVideo";
            this.tBVideo.Size = new System.Drawing.Size(320, 45);
            this.tBVideo.SmallChange = 5;
            this.tBVideo.TabIndex = 0;
            this.tBVideo.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBVideo.Scroll += new System.EventHandler(this.tBVideo_Scroll);
            // 
            // btnSetTakeoff
            // 
            this.btnSetTakeoff.Location = new System.Drawing.Point(329, 3);
            this.btnSetTakeoff.Name = "btnSetTakeoff";
            this.btnSetTakeoff.Size = new System.Drawing.Size(68, 23);
            this.btnSetTakeoff.TabIndex = 1;
            this.btnSetTakeoff.Text = "Takeoff";
            this.btnSetTakeoff.UseVisualStyleBackColor = true;
            this.btnSetTakeoff.Click += new System.EventHandler(this.btnSetTakeoff_Click);
            // 
            // btnAltCal
            // 
            this.btnAltCal.Location = new System.Drawing.Point(403, 3);
            this.btnAltCal.Name = "btnAltCal";
            this.btnAltCal.Size = new System.Drawing.Size(64, 23);
            this.btnAltCal.TabIndex = 2;
            this.btnAltCal.Text = "Alt Cal";
            this.btnAltCal.UseVisualStyleBackColor = true;
            this.btnAltCal.Click += new System.EventHandler(this.btnAltCal_Click);
            // 
            // btnUpdateFiletime
            // 
            this.btnUpdateFiletime.Location = new System.Drawing.Point(3, 54);
            this.btnUpdateFiletime.Name = "btnUpdateFiletime";
            this.btnUpdateFiletime.Size = new System.Drawing.Size(105, 23);
            this.btnUpdateFiletime.TabIndex = 3;
            this.btnUpdateFiletime.Text = "Update Filetime";
            this.btnUpdateFiletime.UseVisualStyleBackColor = true;
            this.btnUpdateFiletime.Click += new System.EventHandler(this.btnUpdateFiletime_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.ImageIndex = 0;
            this.btnPlay.ImageList = this.iLVideoPlay;
            this.btnPlay.Location = new System.Drawing.Point(114, 54);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(50, 31);
            this.btnPlay.TabIndex = 4;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // iLVideoPlay
            // 
            this.iLVideoPlay.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iLVideoPlay.ImageStream")));
            this.iLVideoPlay.TransparentColor = System.Drawing.Color.Transparent;
            this.iLVideoPlay.Images.SetKeyName(0, "play.gif");
            this.iLVideoPlay.Images.SetKeyName(1, "pause.gif");
            this.iLVideoPlay.Images.SetKeyName(2, "stop.gif");
            // 
            // btnStop
            // 
            this.btnStop.ImageIndex = 2;
            this.btnStop.ImageList = this.iLVideoPlay;
            this.btnStop.Location = new System.Drawing.Point(170, 54);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(50, 31);
            this.btnStop.TabIndex = 6;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 330);
            this.Controls.Add(this.sCVideo);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.Name = "frmVideo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Video";
            this.Load += new System.EventHandler(this.frmVideo_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVideo_FormClosed);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.sCVideo.Panel1.ResumeLayout(false);
            this.sCVideo.Panel2.ResumeLayout(false);
            this.sCVideo.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer sCVideo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TrackBar tBVideo;
        private System.Windows.Forms.Button btnSetTakeoff;
        private System.Windows.Forms.Button btnAltCal;
        private System.Windows.Forms.Button btnUpdateFiletime;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private WpfControlLibrary1.UserControl1 userControl11;
        private System.Windows.Forms.ImageList iLVideoPlay;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
