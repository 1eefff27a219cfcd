    namespace Minimizer
    {
    partial class frmNote {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNote));
            this.lbContact = new System.Windows.Forms.Label();
            this.cbContact = new System.Windows.Forms.ComboBox();
            this.lbCreated = new System.Windows.Forms.Label();
            this.dtCreated = new System.Windows.Forms.DateTimePicker();
            this.lbCreator = new System.Windows.Forms.Label();
            this.tbCreator = new System.Windows.Forms.TextBox();
            this.lbNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbContact
            //
            this.lbContact.AutoSize = true;
            this.lbContact.Location = new System.Drawing.Point(12, 15);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new System.Drawing.Size(44, 13);
            this.lbContact.TabIndex = 6;
            this.lbContact.Text = "Contact";
            //
            // cbContact
            //
            this.cbContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContact.FormattingEnabled = true;
            this.cbContact.Location = new System.Drawing.Point(68, 12);
            this.cbContact.Name = "cbContact";
            this.cbContact.Size = new System.Drawing.Size(354, 21);
            this.cbContact.TabIndex = 0;
            //
            // lbCreated
            //
            this.lbCreated.AutoSize = true;
            this.lbCreated.Location = new System.Drawing.Point(12, 45);
            this.lbCreated.Name = "lbCreated";
            this.lbCreated.Size = new System.Drawing.Size(44, 13);
            this.lbCreated.TabIndex = 7;
            this.lbCreated.Text = "Created";
            //
            // dtCreated
            //
            this.dtCreated.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtCreated.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCreated.Location = new System.Drawing.Point(68, 42);
            this.dtCreated.Name = "dtCreated";
            this.dtCreated.Size = new System.Drawing.Size(130, 20);
            this.dtCreated.TabIndex = 1;
            //
            // lbCreator
            //
            this.lbCreator.AutoSize = true;
            this.lbCreator.Location = new System.Drawing.Point(214, 45);
            this.lbCreator.Name = "lbCreator";
            this.lbCreator.Size = new System.Drawing.Size(41, 13);
            this.lbCreator.TabIndex = 8;
            this.lbCreator.Text = "Creator";
            //
            // tbCreator
            //
            this.tbCreator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCreator.Location = new System.Drawing.Point(261, 42);
            this.tbCreator.Name = "tbCreator";
            this.tbCreator.Size = new System.Drawing.Size(161, 20);
            this.tbCreator.TabIndex = 2;
            //
            // lbNote
            //
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(12, 74);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(30, 13);
            this.lbNote.TabIndex = 9;
            this.lbNote.Text = "Note";
            //
            // tbNote
            //
            this.tbNote.AcceptsReturn = true;
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.Location = new System.Drawing.Point(15, 90);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbNote.Size = new System.Drawing.Size(407, 200);
            this.tbNote.TabIndex = 3;
            //
            // btOk
            //
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(266, 302);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            //
            // btCancel
            //
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(347, 302);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            //
            // frmNote
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(434, 337);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.tbCreator);
            this.Controls.Add(this.lbCreator);
            this.Controls.Add(this.dtCreated);
            this.Controls.Add(this.lbCreated);
            this.Controls.Add(this.cbContact);
            this.Controls.Add(this.lbContact);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "frmNote";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Note";
            this.Load += new System.EventHandler(this.frmNote_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbContact;
        private System.Windows.Forms.Label lbCreated;
        private System.Windows.Forms.Label lbCreator;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        internal System.Windows.Forms.ComboBox cbContact;
        internal System.Windows.Forms.DateTimePicker dtCreated;
        internal System.Windows.Forms.TextBox tbCreator;
        internal System.Windows.Forms.TextBox tbNote;
    }
    }
