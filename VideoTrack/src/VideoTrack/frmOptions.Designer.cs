namespace VideoTrack
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tBMapFolder = new System.Windows.Forms.TextBox();
            this.cBMapFolder = new System.Windows.Forms.CheckBox();
            this.cBLogFolder = new System.Windows.Forms.CheckBox();
            this.tBLogFolder = new System.Windows.Forms.TextBox();
            this.cBVideoFolder = new System.Windows.Forms.CheckBox();
            this.tBVideoFolder = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnMapFolderBrowse = new System.Windows.Forms.Button();
            this.btnLogFolderBrowse = new System.Windows.Forms.Button();
            this.btnVideoFolderBrowse = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // tBMapFolder
            // 
            this.tBMapFolder.Location = new System.Drawing.Point(112, 12);
            this.tBMapFolder.Name = "tBMapFolder";
            this.tBMapFolder.Size = new System.Drawing.Size(306, 19);
            this.tBMapFolder.TabIndex = 1;
            // 
            // cBMapFolder
            // 
            this.cBMapFolder.AutoSize = true;
            this.cBMapFolder.Location = new System.Drawing.Point(14, 12);
            this.cBMapFolder.Name = "cBMapFolder";
            this.cBMapFolder.Size = new System.Drawing.Size(81, 16);
            this.cBMapFolder.TabIndex = 2;
            this.cBMapFolder.Text = "Map Folder";
            this.cBMapFolder.UseVisualStyleBackColor = true;
            // 
            // cBLogFolder
            // 
            this.cBLogFolder.AutoSize = true;
            this.cBLogFolder.Location = new System.Drawing.Point(14, 39);
            this.cBLogFolder.Name = "cBLogFolder";
            this.cBLogFolder.Size = new System.Drawing.Size(78, 16);
            this.cBLogFolder.TabIndex = 3;
            this.cBLogFolder.Text = "Log Folder";
            this.cBLogFolder.UseVisualStyleBackColor = true;
            // 
            // tBLogFolder
            // 
            this.tBLogFolder.Location = new System.Drawing.Point(112, 39);
            this.tBLogFolder.Name = "tBLogFolder";
            this.tBLogFolder.Size = new System.Drawing.Size(306, 19);
            this.tBLogFolder.TabIndex = 4;
            // 
            // cBVideoFolder
            // 
            this.cBVideoFolder.AutoSize = true;
            this.cBVideoFolder.Location = new System.Drawing.Point(14, 67);
            this.cBVideoFolder.Name = "cBVideoFolder";
            this.cBVideoFolder.Size = new System.Drawing.Size(89, 16);
            this.cBVideoFolder.TabIndex = 5;
            this.cBVideoFolder.Text = "Video Folder";
            this.cBVideoFolder.UseVisualStyleBackColor = true;
            // 
            // tBVideoFolder
            // 
            this.tBVideoFolder.Location = new System.Drawing.Point(112, 67);
            this.tBVideoFolder.Name = "tBVideoFolder";
            this.tBVideoFolder.Size = new System.Drawing.Size(306, 19);
            this.tBVideoFolder.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(278, 108);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(369, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnMapFolderBrowse
            // 
            this.btnMapFolderBrowse.Location = new System.Drawing.Point(415, 12);
            this.btnMapFolderBrowse.Name = "btnMapFolderBrowse";
            this.btnMapFolderBrowse.Size = new System.Drawing.Size(29, 19);
            this.btnMapFolderBrowse.TabIndex = 9;
            this.btnMapFolderBrowse.Text = "...";
            this.btnMapFolderBrowse.UseVisualStyleBackColor = true;
            this.btnMapFolderBrowse.Click += new System.EventHandler(this.btnMapFolderBrowse_Click);
            // 
            // btnLogFolderBrowse
            // 
            this.btnLogFolderBrowse.Location = new System.Drawing.Point(415, 39);
            this.btnLogFolderBrowse.Name = "btnLogFolderBrowse";
            this.btnLogFolderBrowse.Size = new System.Drawing.Size(29, 19);
            this.btnLogFolderBrowse.TabIndex = 9;
            this.btnLogFolderBrowse.Text = "...";
            this.btnLogFolderBrowse.UseVisualStyleBackColor = true;
            this.btnLogFolderBrowse.Click += new System.EventHandler(this.btnMapFolderBrowse_Click);
            // 
            // btnVideoFolderBrowse
            // 
            this.btnVideoFolderBrowse.Location = new System.Drawing.Point(415, 67);
            this.btnVideoFolderBrowse.Name = "btnVideoFolderBrowse";
            this.btnVideoFolderBrowse.Size = new System.Drawing.Size(29, 19);
            this.btnVideoFolderBrowse.TabIndex = 9;
            this.btnVideoFolderBrowse.Text = "...";
            this.btnVideoFolderBrowse.UseVisualStyleBackColor = true;
            this.btnVideoFolderBrowse.Click += new System.EventHandler(this.btnMapFolderBrowse_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 140);
            this.Controls.Add(this.btnVideoFolderBrowse);
            this.Controls.Add(this.btnLogFolderBrowse);
            this.Controls.Add(this.btnMapFolderBrowse);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tBVideoFolder);
            this.Controls.Add(this.cBVideoFolder);
            this.Controls.Add(this.tBLogFolder);
            this.Controls.Add(this.cBLogFolder);
            this.Controls.Add(this.cBMapFolder);
            this.Controls.Add(this.tBMapFolder);
            this.Name = "frmOptions";
            this.Text = "Option";
            this.Shown += new System.EventHandler(this.Options_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tBMapFolder;
        private System.Windows.Forms.CheckBox cBMapFolder;
        private System.Windows.Forms.CheckBox cBLogFolder;
        private System.Windows.Forms.TextBox tBLogFolder;
        private System.Windows.Forms.CheckBox cBVideoFolder;
        private System.Windows.Forms.TextBox tBVideoFolder;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnMapFolderBrowse;
        private System.Windows.Forms.Button btnLogFolderBrowse;
        private System.Windows.Forms.Button btnVideoFolderBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
