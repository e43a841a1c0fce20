using System;
using System.Windows.Forms;

namespace GPSData {
    public class frmFlightList : System.Windows.Forms.Form {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dGVFlightProp;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDuration;
        private System.Windows.Forms.ToolStripButton tSBOk;
        private System.Windows.Forms.ToolStripButton tSBCancel;
        public frmFlightList() { InitializeComponent(); }
        public void add(string dt, string du) {
            dGVFlightProp.Rows.Add(new string[] { dt, du });
        }

        private void tSBOk_Click(object sender, EventArgs e) { DialogResult = DialogResult.OK; }
        private void tSBCancel_Click(object sender, EventArgs e) { DialogResult = DialogResult.Cancel; }
        public int getFlightIndex() {
            int ii = dGVFlightProp.CurrentCell.RowIndex;
            if (0 > ii) ii = 0;
            return ii;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFlightList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tSBOk = new System.Windows.Forms.ToolStripButton();
            this.tSBCancel = new System.Windows.Forms.ToolStripButton();
            this.dGVFlightProp = new System.Windows.Forms.DataGridView();
            this.cDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFlightProp)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBOk,
            this.tSBCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 201);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(419, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tSBOk
            // 
            this.tSBOk.AutoSize = false;
            this.tSBOk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBOk.Image = ((System.Drawing.Image)(resources.GetObject("tSBOk.Image")));
            this.tSBOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBOk.Name = "tSBOk";
            this.tSBOk.Size = new System.Drawing.Size(60, 22);
            this.tSBOk.Text = "OK";
            this.tSBOk.Click += new System.EventHandler(this.tSBOk_Click);
            // 
            // tSBCancel
            // 
            this.tSBCancel.AutoSize = false;
            this.tSBCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBCancel.Image = ((System.Drawing.Image)(resources.GetObject("tSBCancel.Image")));
            this.tSBCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBCancel.Name = "tSBCancel";
            this.tSBCancel.Size = new System.Drawing.Size(60, 22);
            this.tSBCancel.Text = "Cancel";
            this.tSBCancel.Click += new System.EventHandler(this.tSBCancel_Click);
            // 
            // dGVFlightProp
            // 
            this.dGVFlightProp.AllowUserToAddRows = false;
            this.dGVFlightProp.AllowUserToDeleteRows = false;
            this.dGVFlightProp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFlightProp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cDateTime,
            this.cDuration});
            this.dGVFlightProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVFlightProp.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dGVFlightProp.GridColor = System.Drawing.SystemColors.Control;
            this.dGVFlightProp.Location = new System.Drawing.Point(0, 0);
            this.dGVFlightProp.Name = "dGVFlightProp";
            this.dGVFlightProp.ReadOnly = true;
            this.dGVFlightProp.RowTemplate.Height = 21;
            this.dGVFlightProp.Size = new System.Drawing.Size(419, 201);
            this.dGVFlightProp.TabIndex = 1;
            // 
            // cDateTime
            // 
            this.cDateTime.Frozen = true;
            this.cDateTime.HeaderText = "Date/Time";
            this.cDateTime.Name = "cDateTime";
            this.cDateTime.ReadOnly = true;
            this.cDateTime.Width = 200;
            // 
            // cDuration
            // 
            this.cDuration.Frozen = true;
            this.cDuration.HeaderText = "Duration";
            this.cDuration.Name = "cDuration";
            this.cDuration.ReadOnly = true;
            // 
            // frmFlightList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 226);
            this.Controls.Add(this.dGVFlightProp);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFlightList";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "FlightList";
            this.TopMost = true;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFlightProp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
