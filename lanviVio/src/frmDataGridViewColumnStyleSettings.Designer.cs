namespace lanviVio
{
    partial class frmDataGridViewColumnStyleSettings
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
            this.lbColumn = new System.Windows.Forms.Label();
            this.cbColumn = new System.Windows.Forms.ComboBox();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.lbFont = new System.Windows.Forms.Label();
            this.cbFont = new System.Windows.Forms.ComboBox();
            this.lbForeColor = new System.Windows.Forms.Label();
            this.cbForeColor = new System.Windows.Forms.ComboBox();
            this.gbGrid = new System.Windows.Forms.GroupBox();
            this.lbAltBackColor = new System.Windows.Forms.Label();
            this.cbAltBackColor = new System.Windows.Forms.ComboBox();
            this.lbSelBackColor = new System.Windows.Forms.Label();
            this.cbSelBackColor = new System.Windows.Forms.ComboBox();
            this.lbSelForeColor = new System.Windows.Forms.Label();
            this.cbSelForeColor = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbColumn.SuspendLayout();
            this.gbGrid.SuspendLayout();
            this.SuspendLayout();
            //
            // lbColumn
            //
            this.lbColumn.AutoSize = true;
            this.lbColumn.Location = new System.Drawing.Point(12, 15);
            this.lbColumn.Name = "lbColumn";
            this.lbColumn.Size = new System.Drawing.Size(42, 13);
            this.lbColumn.TabIndex = 0;
            this.lbColumn.Text = "Column";
            //
            // cbColumn
            //
            this.cbColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumn.FormattingEnabled = true;
            this.cbColumn.Location = new System.Drawing.Point(172, 12);
            this.cbColumn.Name = "cbColumn";
            this.cbColumn.Size = new System.Drawing.Size(216, 21);
            this.cbColumn.TabIndex = 1;
            this.cbColumn.SelectedIndexChanged += new System.EventHandler(this.cbColumn_SelectedIndexChanged);
            //
            // gbColumn
            //
            this.gbColumn.Controls.Add(this.cbForeColor);
            this.gbColumn.Controls.Add(this.lbForeColor);
            this.gbColumn.Controls.Add(this.cbFont);
            this.gbColumn.Controls.Add(this.lbFont);
            this.gbColumn.Location = new System.Drawing.Point(12, 45);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(376, 80);
            this.gbColumn.TabIndex = 2;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Column Style";
            //
            // lbFont
            //
            this.lbFont.AutoSize = true;
            this.lbFont.Location = new System.Drawing.Point(6, 25);
            this.lbFont.Name = "lbFont";
            this.lbFont.Size = new System.Drawing.Size(28, 13);
            this.lbFont.TabIndex = 0;
            this.lbFont.Text = "Font";
            //
            // cbFont
            //
            this.cbFont.Location = new System.Drawing.Point(160, 22);
            this.cbFont.Name = "cbFont";
            this.cbFont.Size = new System.Drawing.Size(204, 21);
            this.cbFont.TabIndex = 1;
            //
            // lbForeColor
            //
            this.lbForeColor.AutoSize = true;
            this.lbForeColor.Location = new System.Drawing.Point(6, 52);
            this.lbForeColor.Name = "lbForeColor";
            this.lbForeColor.Size = new System.Drawing.Size(61, 13);
            this.lbForeColor.TabIndex = 2;
            this.lbForeColor.Text = "Fore Colour";
            //
            // cbForeColor
            //
            this.cbForeColor.Location = new System.Drawing.Point(160, 49);
            this.cbForeColor.Name = "cbForeColor";
            this.cbForeColor.Size = new System.Drawing.Size(204, 21);
            this.cbForeColor.TabIndex = 3;
            //
            // gbGrid
            //
            this.gbGrid.Controls.Add(this.cbSelForeColor);
            this.gbGrid.Controls.Add(this.lbSelForeColor);
            this.gbGrid.Controls.Add(this.cbSelBackColor);
            this.gbGrid.Controls.Add(this.lbSelBackColor);
            this.gbGrid.Controls.Add(this.cbAltBackColor);
            this.gbGrid.Controls.Add(this.lbAltBackColor);
            this.gbGrid.Location = new System.Drawing.Point(12, 135);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(376, 107);
            this.gbGrid.TabIndex = 3;
            this.gbGrid.TabStop = false;
            this.gbGrid.Text = "Grid Colours";
            //
            // lbAltBackColor
            //
            this.lbAltBackColor.AutoSize = true;
            this.lbAltBackColor.Location = new System.Drawing.Point(6, 25);
            this.lbAltBackColor.Name = "lbAltBackColor";
            this.lbAltBackColor.Size = new System.Drawing.Size(141, 13);
            this.lbAltBackColor.TabIndex = 0;
            this.lbAltBackColor.Text = "Alternating Row Back Colour";
            //
            // cbAltBackColor
            //
            this.cbAltBackColor.Location = new System.Drawing.Point(160, 22);
            this.cbAltBackColor.Name = "cbAltBackColor";
            this.cbAltBackColor.Size = new System.Drawing.Size(204, 21);
            this.cbAltBackColor.TabIndex = 1;
            //
            // lbSelBackColor
            //
            this.lbSelBackColor.AutoSize = true;
            this.lbSelBackColor.Location = new System.Drawing.Point(6, 52);
            this.lbSelBackColor.Name = "lbSelBackColor";
            this.lbSelBackColor.Size = new System.Drawing.Size(113, 13);
            this.lbSelBackColor.TabIndex = 2;
            this.lbSelBackColor.Text = "Selection Back Colour";
            //
            // cbSelBackColor
            //
            this.cbSelBackColor.Location = new System.Drawing.Point(160, 49);
            this.cbSelBackColor.Name = "cbSelBackColor";
            this.cbSelBackColor.Size = new System.Drawing.Size(204, 21);
            this.cbSelBackColor.TabIndex = 3;
            //
            // lbSelForeColor
            //
            this.lbSelForeColor.AutoSize = true;
            this.lbSelForeColor.Location = new System.Drawing.Point(6, 79);
            this.lbSelForeColor.Name = "lbSelForeColor";
            this.lbSelForeColor.Size = new System.Drawing.Size(109, 13);
            this.lbSelForeColor.TabIndex = 4;
            this.lbSelForeColor.Text = "Selection Fore Colour";
            //
            // cbSelForeColor
            //
            this.cbSelForeColor.Location = new System.Drawing.Point(160, 76);
            this.cbSelForeColor.Name = "cbSelForeColor";
            this.cbSelForeColor.Size = new System.Drawing.Size(204, 21);
            this.cbSelForeColor.TabIndex = 5;
            //
            // btOk
            //
            this.btOk.Location = new System.Drawing.Point(232, 255);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            //
            // btCancel
            //
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(313, 255);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            //
            // frmDataGridViewColumnStyleSettings
            //
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(400, 290);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.gbGrid);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.cbColumn);
            this.Controls.Add(this.lbColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataGridViewColumnStyleSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Column Style";
            this.Load += new System.EventHandler(this.frmDataGridViewColumnStyleSettings_Load);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            this.gbGrid.ResumeLayout(false);
            this.gbGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbColumn;
        private System.Windows.Forms.ComboBox cbColumn;
        private System.Windows.Forms.GroupBox gbColumn;
        private System.Windows.Forms.Label lbFont;
        private System.Windows.Forms.ComboBox cbFont;
        private System.Windows.Forms.Label lbForeColor;
        private System.Windows.Forms.ComboBox cbForeColor;
        private System.Windows.Forms.GroupBox gbGrid;
        private System.Windows.Forms.Label lbAltBackColor;
        private System.Windows.Forms.ComboBox cbAltBackColor;
        private System.Windows.Forms.Label lbSelBackColor;
        private System.Windows.Forms.ComboBox cbSelBackColor;
        private System.Windows.Forms.Label lbSelForeColor;
        private System.Windows.Forms.ComboBox cbSelForeColor;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
