    namespace Minimizer
    {
    partial class frmUDFDef {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDFDef));
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbTextField = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbTextLength = new System.Windows.Forms.Label();
            this.nmLength = new System.Windows.Forms.NumericUpDown();
            this.lbFieldName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.gbNumericField = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nmScale = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.gbScope = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ckContacts = new System.Windows.Forms.CheckBox();
            this.ckIndividuals = new System.Windows.Forms.CheckBox();
            this.ckCompanies = new System.Windows.Forms.CheckBox();
            this.gbDateTimeField = new System.Windows.Forms.GroupBox();
            this.lbDateTimeExample = new System.Windows.Forms.Label();
            this.cbDateTimeFormat = new System.Windows.Forms.ComboBox();
            this.lbDateTime = new System.Windows.Forms.Label();
            this.gbSelectionField = new System.Windows.Forms.GroupBox();
            this.bnSelectionRemove = new System.Windows.Forms.Button();
            this.bnSelectionAdd = new System.Windows.Forms.Button();
            this.tbSelection = new System.Windows.Forms.TextBox();
            this.lbSelections = new System.Windows.Forms.ListBox();
            this.gbTextField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmLength)).BeginInit();
            this.gbNumericField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmScale)).BeginInit();
            this.gbScope.SuspendLayout();
            this.gbDateTimeField.SuspendLayout();
            this.gbSelectionField.SuspendLayout();
            this.SuspendLayout();
            //
            // btOk
            //
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Enabled = false;
            this.btOk.Location = new System.Drawing.Point(30, 392);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 8;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            //
            // btCancel
            //
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(133, 392);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 0;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            //
            // gbTextField
            //
            this.gbTextField.Controls.Add(this.label2);
            this.gbTextField.Controls.Add(this.lbTextLength);
            this.gbTextField.Controls.Add(this.nmLength);
            this.gbTextField.Location = new System.Drawing.Point(11, 180);
            this.gbTextField.Name = "gbTextField";
            this.gbTextField.Size = new System.Drawing.Size(226, 60);
            this.gbTextField.TabIndex = 5;
            this.gbTextField.TabStop = false;
            this.gbTextField.Text = "Text Field";
            this.gbTextField.Visible = false;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(156, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "(1 - 255)";
            //
            // lbTextLength
            //
            this.lbTextLength.AutoSize = true;
            this.lbTextLength.Location = new System.Drawing.Point(21, 29);
            this.lbTextLength.Name = "lbTextLength";
            this.lbTextLength.Size = new System.Drawing.Size(64, 13);
            this.lbTextLength.TabIndex = 0;
            this.lbTextLength.Text = "Text Length";
            //
            // nmLength
            //
            this.nmLength.Location = new System.Drawing.Point(88, 27);
            this.nmLength.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nmLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmLength.Name = "nmLength";
            this.nmLength.Size = new System.Drawing.Size(53, 20);
            this.nmLength.TabIndex = 0;
            this.nmLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // lbFieldName
            //
            this.lbFieldName.AutoSize = true;
            this.lbFieldName.Location = new System.Drawing.Point(9, 89);
            this.lbFieldName.Name = "lbFieldName";
            this.lbFieldName.Size = new System.Drawing.Size(60, 13);
            this.lbFieldName.TabIndex = 1;
            this.lbFieldName.Text = "Field Name";
            //
            // tbName
            //
            this.tbName.Location = new System.Drawing.Point(12, 105);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(226, 20);
            this.tbName.TabIndex = 2;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            //
            // gbNumericField
            //
            this.gbNumericField.Controls.Add(this.label3);
            this.gbNumericField.Controls.Add(this.nmScale);
            this.gbNumericField.Controls.Add(this.label1);
            this.gbNumericField.Location = new System.Drawing.Point(11, 180);
            this.gbNumericField.Name = "gbNumericField";
            this.gbNumericField.Size = new System.Drawing.Size(226, 61);
            this.gbNumericField.TabIndex = 6;
            this.gbNumericField.TabStop = false;
            this.gbNumericField.Text = "Numeric Field";
            this.gbNumericField.Visible = false;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(156, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "(0 - 10)";
            //
            // nmScale
            //
            this.nmScale.Location = new System.Drawing.Point(86, 28);
            this.nmScale.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nmScale.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nmScale.Name = "nmScale";
            this.nmScale.Size = new System.Drawing.Size(53, 20);
            this.nmScale.TabIndex = 0;
            this.nmScale.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Scale";
            //
            // lbDescription
            //
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(9, 133);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(60, 13);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Description";
            //
            // tbDescription
            //
            this.tbDescription.Location = new System.Drawing.Point(12, 149);
            this.tbDescription.MaxLength = 255;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(226, 20);
            this.tbDescription.TabIndex = 3;
            //
            // gbScope
            //
            this.gbScope.Controls.Add(this.label7);
            this.gbScope.Controls.Add(this.label6);
            this.gbScope.Controls.Add(this.label4);
            this.gbScope.Controls.Add(this.ckContacts);
            this.gbScope.Controls.Add(this.ckIndividuals);
            this.gbScope.Controls.Add(this.ckCompanies);
            this.gbScope.Location = new System.Drawing.Point(12, 12);
            this.gbScope.Name = "gbScope";
            this.gbScope.Size = new System.Drawing.Size(223, 69);
            this.gbScope.TabIndex = 1;
            this.gbScope.TabStop = false;
            this.gbScope.Text = "Scope";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(156, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Contacts";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(89, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Individuals";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Companies";
            //
            // ckContacts
            //
            this.ckContacts.AutoSize = true;
            this.ckContacts.Checked = true;
            this.ckContacts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckContacts.Location = new System.Drawing.Point(170, 41);
            this.ckContacts.Name = "ckContacts";
            this.ckContacts.Size = new System.Drawing.Size(15, 14);
            this.ckContacts.TabIndex = 2;
            this.ckContacts.UseVisualStyleBackColor = true;
            //
            // ckIndividuals
            //
            this.ckIndividuals.AutoSize = true;
            this.ckIndividuals.Checked = true;
            this.ckIndividuals.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckIndividuals.Location = new System.Drawing.Point(107, 41);
            this.ckIndividuals.Name = "ckIndividuals";
            this.ckIndividuals.Size = new System.Drawing.Size(15, 14);
            this.ckIndividuals.TabIndex = 1;
            this.ckIndividuals.UseVisualStyleBackColor = true;
            //
            // ckCompanies
            //
            this.ckCompanies.AutoSize = true;
            this.ckCompanies.Checked = true;
            this.ckCompanies.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckCompanies.Location = new System.Drawing.Point(40, 41);
            this.ckCompanies.Name = "ckCompanies";
            this.ckCompanies.Size = new System.Drawing.Size(15, 14);
            this.ckCompanies.TabIndex = 0;
            //
            // gbDateTimeField
            //
            this.gbDateTimeField.Controls.Add(this.lbDateTimeExample);
            this.gbDateTimeField.Controls.Add(this.cbDateTimeFormat);
            this.gbDateTimeField.Controls.Add(this.lbDateTime);
            this.gbDateTimeField.Location = new System.Drawing.Point(11, 180);
            this.gbDateTimeField.Name = "gbDateTimeField";
            this.gbDateTimeField.Size = new System.Drawing.Size(226, 80);
            this.gbDateTimeField.TabIndex = 7;
            this.gbDateTimeField.TabStop = false;
            this.gbDateTimeField.Text = "Date-Time Field";
            this.gbDateTimeField.Visible = false;
            //
            // lbDateTimeExample
            //
            this.lbDateTimeExample.ForeColor = System.Drawing.Color.Red;
            this.lbDateTimeExample.Location = new System.Drawing.Point(27, 55);
            this.lbDateTimeExample.Name = "lbDateTimeExample";
            this.lbDateTimeExample.Size = new System.Drawing.Size(189, 20);
            this.lbDateTimeExample.TabIndex = 2;
            this.lbDateTimeExample.Text = "Example";
            this.lbDateTimeExample.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // cbDateTimeFormat
            //
            this.cbDateTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateTimeFormat.FormattingEnabled = true;
            this.cbDateTimeFormat.Location = new System.Drawing.Point(68, 28);
            this.cbDateTimeFormat.Name = "cbDateTimeFormat";
            this.cbDateTimeFormat.Size = new System.Drawing.Size(148, 21);
            this.cbDateTimeFormat.TabIndex = 0;
            this.cbDateTimeFormat.SelectedIndexChanged += new System.EventHandler(this.cbDateTimeFormat_SelectedIndexChanged);
            //
            // lbDateTime
            //
            this.lbDateTime.AutoSize = true;
            this.lbDateTime.Location = new System.Drawing.Point(23, 31);
            this.lbDateTime.Name = "lbDateTime";
            this.lbDateTime.Size = new System.Drawing.Size(39, 13);
            this.lbDateTime.TabIndex = 0;
            this.lbDateTime.Text = "Format";
            //
            // gbSelectionField
            //
            this.gbSelectionField.Controls.Add(this.bnSelectionRemove);
            this.gbSelectionField.Controls.Add(this.bnSelectionAdd);
            this.gbSelectionField.Controls.Add(this.tbSelection);
            this.gbSelectionField.Controls.Add(this.lbSelections);
            this.gbSelectionField.Location = new System.Drawing.Point(11, 180);
            this.gbSelectionField.Name = "gbSelectionField";
            this.gbSelectionField.Size = new System.Drawing.Size(226, 199);
            this.gbSelectionField.TabIndex = 4;
            this.gbSelectionField.TabStop = false;
            this.gbSelectionField.Text = "Selection Field";
            this.gbSelectionField.Visible = false;
            //
            // bnSelectionRemove
            //
            this.bnSelectionRemove.Enabled = false;
            this.bnSelectionRemove.Location = new System.Drawing.Point(189, 47);
            this.bnSelectionRemove.Name = "bnSelectionRemove";
            this.bnSelectionRemove.Size = new System.Drawing.Size(27, 23);
            this.bnSelectionRemove.TabIndex = 3;
            this.bnSelectionRemove.Text = "-";
            this.bnSelectionRemove.UseVisualStyleBackColor = true;
            this.bnSelectionRemove.Click += new System.EventHandler(this.bnSelectionRemove_Click);
            //
            // bnSelectionAdd
            //
            this.bnSelectionAdd.Enabled = false;
            this.bnSelectionAdd.Location = new System.Drawing.Point(189, 19);
            this.bnSelectionAdd.Name = "bnSelectionAdd";
            this.bnSelectionAdd.Size = new System.Drawing.Size(27, 23);
            this.bnSelectionAdd.TabIndex = 1;
            this.bnSelectionAdd.Text = "+";
            this.bnSelectionAdd.UseVisualStyleBackColor = true;
            this.bnSelectionAdd.Click += new System.EventHandler(this.bnSelectionAdd_Click);
            //
            // tbSelection
            //
            this.tbSelection.Location = new System.Drawing.Point(8, 21);
            this.tbSelection.MaxLength = 50;
            this.tbSelection.Name = "tbSelection";
            this.tbSelection.Size = new System.Drawing.Size(178, 20);
            this.tbSelection.TabIndex = 0;
            this.tbSelection.TextChanged += new System.EventHandler(this.tbSelection_TextChanged);
            //
            // lbSelections
            //
            this.lbSelections.Location = new System.Drawing.Point(8, 47);
            this.lbSelections.Name = "lbSelections";
            this.lbSelections.Size = new System.Drawing.Size(178, 134);
            this.lbSelections.TabIndex = 2;
            this.lbSelections.SelectedIndexChanged += new System.EventHandler(this.lbSelections_SelectedIndexChanged);
            //
            // frmUDFDef
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 430);
            this.Controls.Add(this.gbSelectionField);
            this.Controls.Add(this.gbTextField);
            this.Controls.Add(this.gbNumericField);
            this.Controls.Add(this.gbDateTimeField);
            this.Controls.Add(this.gbScope);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.lbFieldName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUDFDef";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Defined Field";
            this.Load += new System.EventHandler(this.frmUDFDef_Load);
            this.gbTextField.ResumeLayout(false);
            this.gbTextField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmLength)).EndInit();
            this.gbNumericField.ResumeLayout(false);
            this.gbNumericField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmScale)).EndInit();
            this.gbScope.ResumeLayout(false);
            this.gbScope.PerformLayout();
            this.gbDateTimeField.ResumeLayout(false);
            this.gbDateTimeField.PerformLayout();
            this.gbSelectionField.ResumeLayout(false);
            this.gbSelectionField.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.GroupBox gbTextField;
        private System.Windows.Forms.Label lbFieldName;
        private System.Windows.Forms.Label lbTextLength;
        private System.Windows.Forms.GroupBox gbNumericField;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.GroupBox gbScope;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbDateTimeField;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbDateTime;
        private System.Windows.Forms.Label lbDateTimeExample;
        private System.Windows.Forms.GroupBox gbSelectionField;
        private System.Windows.Forms.Button bnSelectionAdd;
        private System.Windows.Forms.Button bnSelectionRemove;
        internal System.Windows.Forms.NumericUpDown nmLength;
        internal System.Windows.Forms.TextBox tbDescription;
        internal System.Windows.Forms.CheckBox ckContacts;
        internal System.Windows.Forms.CheckBox ckIndividuals;
        internal System.Windows.Forms.CheckBox ckCompanies;
        internal System.Windows.Forms.NumericUpDown nmScale;
        internal System.Windows.Forms.ComboBox cbDateTimeFormat;
        internal System.Windows.Forms.TextBox tbSelection;
        internal System.Windows.Forms.ListBox lbSelections;
        internal System.Windows.Forms.TextBox tbName;
    }
    }
