namespace VideoTrack
{
    partial class frmSelZoom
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
            this.rB1000 = new System.Windows.Forms.RadioButton();
            this.rB750 = new System.Windows.Forms.RadioButton();
            this.rB500 = new System.Windows.Forms.RadioButton();
            this.rB200 = new System.Windows.Forms.RadioButton();
            this.rB100 = new System.Windows.Forms.RadioButton();
            this.rB75 = new System.Windows.Forms.RadioButton();
            this.rB50 = new System.Windows.Forms.RadioButton();
            this.rB25 = new System.Windows.Forms.RadioButton();
            this.rB10 = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rB1000
            // 
            this.rB1000.AutoSize = true;
            this.rB1000.Location = new System.Drawing.Point(44, 12);
            this.rB1000.Name = "rB1000";
            this.rB1000.Size = new System.Drawing.Size(53, 16);
            this.rB1000.TabIndex = 0;
            this.rB1000.TabStop = true;
            this.rB1000.Tag = "10";
            this.rB1000.Text = "1000%";
            this.rB1000.UseVisualStyleBackColor = true;
            this.rB1000.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB750
            // 
            this.rB750.AutoSize = true;
            this.rB750.Location = new System.Drawing.Point(44, 31);
            this.rB750.Name = "rB750";
            this.rB750.Size = new System.Drawing.Size(47, 16);
            this.rB750.TabIndex = 1;
            this.rB750.TabStop = true;
            this.rB750.Tag = "7.5";
            this.rB750.Text = "750%";
            this.rB750.UseVisualStyleBackColor = true;
            this.rB750.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB500
            // 
            this.rB500.AutoSize = true;
            this.rB500.Location = new System.Drawing.Point(44, 50);
            this.rB500.Name = "rB500";
            this.rB500.Size = new System.Drawing.Size(47, 16);
            this.rB500.TabIndex = 2;
            this.rB500.TabStop = true;
            this.rB500.Tag = "5";
            this.rB500.Text = "500%";
            this.rB500.UseVisualStyleBackColor = true;
            this.rB500.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB200
            // 
            this.rB200.AutoSize = true;
            this.rB200.Location = new System.Drawing.Point(44, 69);
            this.rB200.Name = "rB200";
            this.rB200.Size = new System.Drawing.Size(47, 16);
            this.rB200.TabIndex = 3;
            this.rB200.TabStop = true;
            this.rB200.Tag = "2";
            this.rB200.Text = "200%";
            this.rB200.UseVisualStyleBackColor = true;
            this.rB200.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB100
            // 
            this.rB100.AutoSize = true;
            this.rB100.Location = new System.Drawing.Point(44, 88);
            this.rB100.Name = "rB100";
            this.rB100.Size = new System.Drawing.Size(47, 16);
            this.rB100.TabIndex = 4;
            this.rB100.TabStop = true;
            this.rB100.Tag = "1";
            this.rB100.Text = "100%";
            this.rB100.UseVisualStyleBackColor = true;
            this.rB100.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB75
            // 
            this.rB75.AutoSize = true;
            this.rB75.Location = new System.Drawing.Point(44, 107);
            this.rB75.Name = "rB75";
            this.rB75.Size = new System.Drawing.Size(41, 16);
            this.rB75.TabIndex = 5;
            this.rB75.TabStop = true;
            this.rB75.Tag = "0.75";
            this.rB75.Text = "75%";
            this.rB75.UseVisualStyleBackColor = true;
            this.rB75.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB50
            // 
            this.rB50.AutoSize = true;
            this.rB50.Location = new System.Drawing.Point(44, 126);
            this.rB50.Name = "rB50";
            this.rB50.Size = new System.Drawing.Size(41, 16);
            this.rB50.TabIndex = 6;
            this.rB50.TabStop = true;
            this.rB50.Tag = "0.5";
            this.rB50.Text = "50%";
            this.rB50.UseVisualStyleBackColor = true;
            this.rB50.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB25
            // 
            this.rB25.AutoSize = true;
            this.rB25.Location = new System.Drawing.Point(44, 145);
            this.rB25.Name = "rB25";
            this.rB25.Size = new System.Drawing.Size(41, 16);
            this.rB25.TabIndex = 7;
            this.rB25.TabStop = true;
            this.rB25.Tag = "0.25";
            this.rB25.Text = "25%";
            this.rB25.UseVisualStyleBackColor = true;
            this.rB25.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // rB10
            // 
            this.rB10.AutoSize = true;
            this.rB10.Location = new System.Drawing.Point(44, 164);
            this.rB10.Name = "rB10";
            this.rB10.Size = new System.Drawing.Size(41, 16);
            this.rB10.TabIndex = 8;
            this.rB10.TabStop = true;
            this.rB10.Tag = "0.1";
            this.rB10.Text = "10%";
            this.rB10.UseVisualStyleBackColor = true;
            this.rB10.CheckedChanged += new System.EventHandler(this.rB1000_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(28, 196);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSelZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(137, 231);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rB10);
            this.Controls.Add(this.rB25);
            this.Controls.Add(this.rB50);
            this.Controls.Add(this.rB75);
            this.Controls.Add(this.rB100);
            this.Controls.Add(this.rB200);
            this.Controls.Add(this.rB500);
            this.Controls.Add(this.rB750);
            this.Controls.Add(this.rB1000);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSelZoom";
            this.Text = "Select Track Zoom";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rB1000;
        private System.Windows.Forms.RadioButton rB750;
        private System.Windows.Forms.RadioButton rB500;
        private System.Windows.Forms.RadioButton rB200;
        private System.Windows.Forms.RadioButton rB100;
        private System.Windows.Forms.RadioButton rB75;
        private System.Windows.Forms.RadioButton rB50;
        private System.Windows.Forms.RadioButton rB25;
        private System.Windows.Forms.RadioButton rB10;
        private System.Windows.Forms.Button btnClose;
    }
}
