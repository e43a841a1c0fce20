namespace VideoTrack
{
    partial class frmAbout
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dGVAbout = new System.Windows.Forms.DataGridView();
            this._filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tBDate = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVAbout
            // 
            this.dGVAbout.AllowUserToAddRows = false;
            this.dGVAbout.AllowUserToDeleteRows = false;
            this.dGVAbout.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVAbout.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._filename,
            this._version});
            this.dGVAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVAbout.Location = new System.Drawing.Point(0, 0);
            this.dGVAbout.Name = "dGVAbout";
            this.dGVAbout.ReadOnly = true;
            this.dGVAbout.RowTemplate.Height = 21;
            this.dGVAbout.Size = new System.Drawing.Size(293, 266);
            this.dGVAbout.TabIndex = 0;
            // 
            // _filename
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this._filename.DefaultCellStyle = dataGridViewCellStyle1;
            this._filename.HeaderText = "Module";
            this._filename.Name = "_filename";
            this._filename.ReadOnly = true;
            this._filename.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._filename.Width = 150;
            // 
            // _version
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this._version.DefaultCellStyle = dataGridViewCellStyle2;
            this._version.HeaderText = "Version";
            this._version.Name = "_version";
            this._version.ReadOnly = true;
            // 
            // tBDate
            // 
            this.tBDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tBDate.Location = new System.Drawing.Point(0, 0);
            this.tBDate.Name = "tBDate";
            this.tBDate.ReadOnly = true;
            this.tBDate.Size = new System.Drawing.Size(293, 19);
            this.tBDate.TabIndex = 1;
            this.tBDate.TabStop = false;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 266);
            this.Controls.Add(this.tBDate);
            this.Controls.Add(this.dGVAbout);
            this.Name = "frmAbout";
            this.Text = "frmAbout";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dGVAbout;
        private System.Windows.Forms.DataGridViewTextBoxColumn _filename;
        private System.Windows.Forms.DataGridViewTextBoxColumn _version;
        private System.Windows.Forms.TextBox tBDate;
    }
}
