namespace lanviVioExample
{
    partial class frmExample
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCurrency = new System.Windows.Forms.Label();
            this.tbCurrency = new System.Windows.Forms.TextBox();
            this.lbPercent = new System.Windows.Forms.Label();
            this.tbPercent = new System.Windows.Forms.TextBox();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            //
            // lbCurrency
            //
            this.lbCurrency.AutoSize = true;
            this.lbCurrency.Location = new System.Drawing.Point(12, 15);
            this.lbCurrency.Name = "lbCurrency";
            this.lbCurrency.Size = new System.Drawing.Size(49, 13);
            this.lbCurrency.TabIndex = 3;
            this.lbCurrency.Text = "Currency";
            //
            // tbCurrency
            //
            this.tbCurrency.Location = new System.Drawing.Point(67, 12);
            this.tbCurrency.Name = "tbCurrency";
            this.tbCurrency.Size = new System.Drawing.Size(120, 20);
            this.tbCurrency.TabIndex = 1;
            this.tbCurrency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lbPercent
            //
            this.lbPercent.AutoSize = true;
            this.lbPercent.Location = new System.Drawing.Point(205, 15);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(44, 13);
            this.lbPercent.TabIndex = 4;
            this.lbPercent.Text = "Percent";
            //
            // tbPercent
            //
            this.tbPercent.Location = new System.Drawing.Point(255, 12);
            this.tbPercent.Name = "tbPercent";
            this.tbPercent.Size = new System.Drawing.Size(100, 20);
            this.tbPercent.TabIndex = 2;
            this.tbPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // dgvItems
            //
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AllowUserToOrderColumns = true;
            this.dgvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Location = new System.Drawing.Point(12, 41);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnly = true;
            this.dgvItems.Size = new System.Drawing.Size(560, 295);
            this.dgvItems.TabIndex = 0;
            //
            // ssStatus
            //
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 339);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(584, 22);
            this.ssStatus.TabIndex = 5;
            //
            // tsslStatus
            //
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(39, 17);
            this.tsslStatus.Text = "Ready";
            //
            // frmExample
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.tbPercent);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.tbCurrency);
            this.Controls.Add(this.lbCurrency);
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "frmExample";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "lanviVio Example";
            this.Load += new System.EventHandler(this.frmExample_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbCurrency;
        private System.Windows.Forms.TextBox tbCurrency;
        private System.Windows.Forms.Label lbPercent;
        private System.Windows.Forms.TextBox tbPercent;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
    }
}
