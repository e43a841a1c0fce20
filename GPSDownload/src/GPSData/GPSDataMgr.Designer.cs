namespace GPSData
{
    partial class GPSDataMgr
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.lblManufacture = new System.Windows.Forms.Label();
            this.cBManufacture = new System.Windows.Forms.ComboBox();
            this.lblCommPort = new System.Windows.Forms.Label();
            this.nUDCommPort = new System.Windows.Forms.NumericUpDown();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cBBaudRate = new System.Windows.Forms.ComboBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pBProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.axGarComm1 = new AxGARCOMMLib.AxGarComm();
            this.axGalvetecComm1 = new AxJalleTor.AxGalvetecComm();
            ((System.ComponentModel.ISupportInitialize)(this.nUDCommPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGarComm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGalvetecComm1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblManufacture
            // 
            this.lblManufacture.AutoSize = true;
            this.lblManufacture.Location = new System.Drawing.Point(12, 15);
            this.lblManufacture.Name = "lblManufacture";
            this.lblManufacture.Size = new System.Drawing.Size(29, 12);
            this.lblManufacture.TabIndex = 0;
            this.lblManufacture.Text = "GPS";
            // 
            // cBManufacture
            // 
            this.cBManufacture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBManufacture.FormattingEnabled = true;
            this.cBManufacture.Items.AddRange(new object[] {
            "Garmin",
            "Galvetec"});
            this.cBManufacture.Location = new System.Drawing.Point(90, 12);
            this.cBManufacture.Name = "cBManufacture";
            this.cBManufacture.Size = new System.Drawing.Size(121, 20);
            this.cBManufacture.TabIndex = 1;
            this.cBManufacture.SelectedIndexChanged += new System.EventHandler(this.cBManufacture_SelectedIndexChanged);
            // 
            // lblCommPort
            // 
            this.lblCommPort.AutoSize = true;
            this.lblCommPort.Location = new System.Drawing.Point(12, 43);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(53, 12);
            this.lblCommPort.TabIndex = 2;
            this.lblCommPort.Text = "COM port";
            // 
            // nUDCommPort
            // 
            this.nUDCommPort.Location = new System.Drawing.Point(90, 40);
            this.nUDCommPort.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUDCommPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDCommPort.Name = "nUDCommPort";
            this.nUDCommPort.Size = new System.Drawing.Size(60, 19);
            this.nUDCommPort.TabIndex = 3;
            this.nUDCommPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(12, 71);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(57, 12);
            this.lblBaudRate.TabIndex = 4;
            this.lblBaudRate.Text = "Baud rate";
            // 
            // cBBaudRate
            // 
            this.cBBaudRate.FormattingEnabled = true;
            this.cBBaudRate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cBBaudRate.Location = new System.Drawing.Point(90, 68);
            this.cBBaudRate.Name = "cBBaudRate";
            this.cBBaudRate.Size = new System.Drawing.Size(121, 20);
            this.cBBaudRate.TabIndex = 5;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(12, 100);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(96, 23);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(176, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // pBProgress
            // 
            this.pBProgress.Location = new System.Drawing.Point(12, 135);
            this.pBProgress.Name = "pBProgress";
            this.pBProgress.Size = new System.Drawing.Size(260, 16);
            this.pBProgress.TabIndex = 8;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(12, 158);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(260, 12);
            this.lblProgress.TabIndex = 9;
            // 
            // axGarComm1
            // 
            this.axGarComm1.Enabled = true;
            this.axGarComm1.Location = new System.Drawing.Point(216, 12);
            this.axGarComm1.Name = "axGarComm1";
            this.axGarComm1.Size = new System.Drawing.Size(24, 24);
            this.axGarComm1.TabIndex = 10;
            this.axGarComm1.Receiving += new AxGARCOMMLib._DGarCommEvents_ReceivingEventHandler(this.axGarComm1_Receiving);
            // 
            // axGalvetecComm1
            // 
            this.axGalvetecComm1.Enabled = true;
            this.axGalvetecComm1.Location = new System.Drawing.Point(248, 12);
            this.axGalvetecComm1.Name = "axGalvetecComm1";
            this.axGalvetecComm1.Size = new System.Drawing.Size(24, 24);
            this.axGalvetecComm1.TabIndex = 11;
            this.axGalvetecComm1.Receiving += new AxJalleTor._DGalvetecCommEvents_ReceivingEventHandler(this.axGalvetecComm1_Receiving);
            // 
            // GPSDataMgr
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(284, 181);
            this.Controls.Add(this.axGalvetecComm1);
            this.Controls.Add(this.axGarComm1);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.pBProgress);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.cBBaudRate);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.nUDCommPort);
            this.Controls.Add(this.lblCommPort);
            this.Controls.Add(this.cBManufacture);
            this.Controls.Add(this.lblManufacture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GPSDataMgr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GPS Download";
            this.Shown += new System.EventHandler(this.GPSDataMgr_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nUDCommPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGarComm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axGalvetecComm1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblManufacture;
        private System.Windows.Forms.ComboBox cBManufacture;
        private System.Windows.Forms.Label lblCommPort;
        private System.Windows.Forms.NumericUpDown nUDCommPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cBBaudRate;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ProgressBar pBProgress;
        private System.Windows.Forms.Label lblProgress;
        private AxGARCOMMLib.AxGarComm axGarComm1;
        private AxJalleTor.AxGalvetecComm axGalvetecComm1;
    }
}
