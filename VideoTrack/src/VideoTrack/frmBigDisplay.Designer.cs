namespace VideoTrack
{
    partial class frmBigDisplay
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tBSpeed = new System.Windows.Forms.TextBox();
            this.tBAlt = new System.Windows.Forms.TextBox();
            this.tBVsd = new System.Windows.Forms.TextBox();
            this.tBLbyD = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.flowLayoutPanel1.Controls.Add(this.tBSpeed);
            this.flowLayoutPanel1.Controls.Add(this.tBAlt);
            this.flowLayoutPanel1.Controls.Add(this.tBVsd);
            this.flowLayoutPanel1.Controls.Add(this.tBLbyD);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(517, 38);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tBSpeed
            // 
            this.tBSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tBSpeed.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBSpeed.ForeColor = System.Drawing.Color.Yellow;
            this.tBSpeed.Location = new System.Drawing.Point(3, 3);
            this.tBSpeed.Name = "tBSpeed";
            this.tBSpeed.ReadOnly = true;
            this.tBSpeed.Size = new System.Drawing.Size(142, 34);
            this.tBSpeed.TabIndex = 0;
            this.tBSpeed.TabStop = false;
            this.tBSpeed.Text = "12.3km/h";
            this.tBSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBAlt
            // 
            this.tBAlt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tBAlt.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBAlt.ForeColor = System.Drawing.Color.Yellow;
            this.tBAlt.Location = new System.Drawing.Point(151, 3);
            this.tBAlt.Name = "tBAlt";
            this.tBAlt.ReadOnly = true;
            this.tBAlt.Size = new System.Drawing.Size(100, 34);
            this.tBAlt.TabIndex = 1;
            this.tBAlt.TabStop = false;
            this.tBAlt.Text = "1234m";
            this.tBAlt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBVsd
            // 
            this.tBVsd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tBVsd.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBVsd.ForeColor = System.Drawing.Color.Yellow;
            this.tBVsd.Location = new System.Drawing.Point(257, 3);
            this.tBVsd.Name = "tBVsd";
            this.tBVsd.ReadOnly = true;
            this.tBVsd.Size = new System.Drawing.Size(113, 34);
            this.tBVsd.TabIndex = 2;
            this.tBVsd.TabStop = false;
            this.tBVsd.Text = "-2.5m/s";
            this.tBVsd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBLbyD
            // 
            this.tBLbyD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tBLbyD.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBLbyD.ForeColor = System.Drawing.Color.Yellow;
            this.tBLbyD.Location = new System.Drawing.Point(376, 3);
            this.tBLbyD.Name = "tBLbyD";
            this.tBLbyD.ReadOnly = true;
            this.tBLbyD.Size = new System.Drawing.Size(138, 34);
            this.tBLbyD.TabIndex = 3;
            this.tBLbyD.TabStop = false;
            this.tBLbyD.Text = "L/D=99.9";
            // 
            // frmBigDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 38);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(154, 72);
            this.Name = "frmBigDisplay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Data Monitor";
            this.TopMost = true;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox tBSpeed;
        private System.Windows.Forms.TextBox tBAlt;
        private System.Windows.Forms.TextBox tBVsd;
        private System.Windows.Forms.TextBox tBLbyD;
    }
}
