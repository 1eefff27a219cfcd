namespace Minimizer
{
    partial class frmAddress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddress));
            this.lbType = new System.Windows.Forms.Label();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbFirm = new System.Windows.Forms.Label();
            this.tbFirm = new System.Windows.Forms.TextBox();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.lbAddress1 = new System.Windows.Forms.Label();
            this.tbAddress1 = new System.Windows.Forms.TextBox();
            this.lbAddress2 = new System.Windows.Forms.Label();
            this.tbAddress2 = new System.Windows.Forms.TextBox();
            this.lbCity = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lbStateProvince = new System.Windows.Forms.Label();
            this.tbStateProvince = new System.Windows.Forms.TextBox();
            this.lbZipCode = new System.Windows.Forms.Label();
            this.tbZipCode = new System.Windows.Forms.TextBox();
            this.lbCountry = new System.Windows.Forms.Label();
            this.tbCountry = new System.Windows.Forms.TextBox();
            this.lbWebsite = new System.Windows.Forms.Label();
            this.tbWebsite = new System.Windows.Forms.TextBox();
            this.gbPhones = new System.Windows.Forms.GroupBox();
            this.lbPhoneDesc = new System.Windows.Forms.Label();
            this.lbPhoneNo = new System.Windows.Forms.Label();
            this.lbPhoneExt = new System.Windows.Forms.Label();
            this.cbPhoneDesc1 = new System.Windows.Forms.ComboBox();
            this.tbPhoneNo1 = new System.Windows.Forms.TextBox();
            this.tbPhoneExt1 = new System.Windows.Forms.TextBox();
            this.cbPhoneDesc2 = new System.Windows.Forms.ComboBox();
            this.tbPhoneNo2 = new System.Windows.Forms.TextBox();
            this.tbPhoneExt2 = new System.Windows.Forms.TextBox();
            this.cbPhoneDesc3 = new System.Windows.Forms.ComboBox();
            this.tbPhoneNo3 = new System.Windows.Forms.TextBox();
            this.tbPhoneExt3 = new System.Windows.Forms.TextBox();
            this.cbPhoneDesc4 = new System.Windows.Forms.ComboBox();
            this.tbPhoneNo4 = new System.Windows.Forms.TextBox();
            this.tbPhoneExt4 = new System.Windows.Forms.TextBox();
            this.gbEmails = new System.Windows.Forms.GroupBox();
            this.lbEmailDesc = new System.Windows.Forms.Label();
            this.lbEmailAddr = new System.Windows.Forms.Label();
            this.cbEmailDesc1 = new System.Windows.Forms.ComboBox();
            this.tbEmailAddr1 = new System.Windows.Forms.TextBox();
            this.cbEmailDesc2 = new System.Windows.Forms.ComboBox();
            this.tbEmailAddr2 = new System.Windows.Forms.TextBox();
            this.cbEmailDesc3 = new System.Windows.Forms.ComboBox();
            this.tbEmailAddr3 = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbName.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.gbPhones.SuspendLayout();
            this.gbEmails.SuspendLayout();
            this.SuspendLayout();
            //
            // lbType
            //
            this.lbType.AutoSize = true;
            this.lbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbType.Location = new System.Drawing.Point(12, 9);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(59, 16);
            this.lbType.TabIndex = 0;
            this.lbType.Text = "Address";
            //
            // gbName
            //
            this.gbName.Controls.Add(this.lbName);
            this.gbName.Controls.Add(this.tbName);
            this.gbName.Controls.Add(this.lbFirm);
            this.gbName.Controls.Add(this.tbFirm);
            this.gbName.Location = new System.Drawing.Point(12, 30);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(340, 77);
            this.gbName.TabIndex = 1;
            this.gbName.TabStop = false;
            this.gbName.Text = "Name";
            //
            // lbName
            //
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(10, 22);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 13);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Name";
            //
            // tbName
            //
            this.tbName.Location = new System.Drawing.Point(95, 19);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(235, 20);
            this.tbName.TabIndex = 1;
            //
            // lbFirm
            //
            this.lbFirm.AutoSize = true;
            this.lbFirm.Location = new System.Drawing.Point(10, 48);
            this.lbFirm.Name = "lbFirm";
            this.lbFirm.Size = new System.Drawing.Size(29, 13);
            this.lbFirm.TabIndex = 2;
            this.lbFirm.Text = "Firm";
            //
            // tbFirm
            //
            this.tbFirm.Location = new System.Drawing.Point(95, 45);
            this.tbFirm.Name = "tbFirm";
            this.tbFirm.Size = new System.Drawing.Size(235, 20);
            this.tbFirm.TabIndex = 3;
            //
            // gbAddress
            //
            this.gbAddress.Controls.Add(this.lbAddress1);
            this.gbAddress.Controls.Add(this.tbAddress1);
            this.gbAddress.Controls.Add(this.lbAddress2);
            this.gbAddress.Controls.Add(this.tbAddress2);
            this.gbAddress.Controls.Add(this.lbCity);
            this.gbAddress.Controls.Add(this.tbCity);
            this.gbAddress.Controls.Add(this.lbStateProvince);
            this.gbAddress.Controls.Add(this.tbStateProvince);
            this.gbAddress.Controls.Add(this.lbZipCode);
            this.gbAddress.Controls.Add(this.tbZipCode);
            this.gbAddress.Controls.Add(this.lbCountry);
            this.gbAddress.Controls.Add(this.tbCountry);
            this.gbAddress.Location = new System.Drawing.Point(12, 113);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(340, 181);
            this.gbAddress.TabIndex = 2;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address";
            //
            // lbAddress1
            //
            this.lbAddress1.AutoSize = true;
            this.lbAddress1.Location = new System.Drawing.Point(10, 22);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(59, 13);
            this.lbAddress1.TabIndex = 0;
            this.lbAddress1.Text = "Address 1";
            //
            // tbAddress1
            //
            this.tbAddress1.Location = new System.Drawing.Point(95, 19);
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Size = new System.Drawing.Size(235, 20);
            this.tbAddress1.TabIndex = 1;
            //
            // lbAddress2
            //
            this.lbAddress2.AutoSize = true;
            this.lbAddress2.Location = new System.Drawing.Point(10, 48);
            this.lbAddress2.Name = "lbAddress2";
            this.lbAddress2.Size = new System.Drawing.Size(59, 13);
            this.lbAddress2.TabIndex = 2;
            this.lbAddress2.Text = "Address 2";
            //
            // tbAddress2
            //
            this.tbAddress2.Location = new System.Drawing.Point(95, 45);
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Size = new System.Drawing.Size(235, 20);
            this.tbAddress2.TabIndex = 3;
            //
            // lbCity
            //
            this.lbCity.AutoSize = true;
            this.lbCity.Location = new System.Drawing.Point(10, 74);
            this.lbCity.Name = "lbCity";
            this.lbCity.Size = new System.Drawing.Size(29, 13);
            this.lbCity.TabIndex = 4;
            this.lbCity.Text = "City";
            //
            // tbCity
            //
            this.tbCity.Location = new System.Drawing.Point(95, 71);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(235, 20);
            this.tbCity.TabIndex = 5;
            //
            // lbStateProvince
            //
            this.lbStateProvince.AutoSize = true;
            this.lbStateProvince.Location = new System.Drawing.Point(10, 100);
            this.lbStateProvince.Name = "lbStateProvince";
            this.lbStateProvince.Size = new System.Drawing.Size(89, 13);
            this.lbStateProvince.TabIndex = 6;
            this.lbStateProvince.Text = "State/Province";
            //
            // tbStateProvince
            //
            this.tbStateProvince.Location = new System.Drawing.Point(95, 97);
            this.tbStateProvince.Name = "tbStateProvince";
            this.tbStateProvince.Size = new System.Drawing.Size(235, 20);
            this.tbStateProvince.TabIndex = 7;
            //
            // lbZipCode
            //
            this.lbZipCode.AutoSize = true;
            this.lbZipCode.Location = new System.Drawing.Point(10, 126);
            this.lbZipCode.Name = "lbZipCode";
            this.lbZipCode.Size = new System.Drawing.Size(53, 13);
            this.lbZipCode.TabIndex = 8;
            this.lbZipCode.Text = "Zip Code";
            //
            // tbZipCode
            //
            this.tbZipCode.Location = new System.Drawing.Point(95, 123);
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.Size = new System.Drawing.Size(235, 20);
            this.tbZipCode.TabIndex = 9;
            //
            // lbCountry
            //
            this.lbCountry.AutoSize = true;
            this.lbCountry.Location = new System.Drawing.Point(10, 152);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(47, 13);
            this.lbCountry.TabIndex = 10;
            this.lbCountry.Text = "Country";
            //
            // tbCountry
            //
            this.tbCountry.Location = new System.Drawing.Point(95, 149);
            this.tbCountry.Name = "tbCountry";
            this.tbCountry.Size = new System.Drawing.Size(235, 20);
            this.tbCountry.TabIndex = 11;
            //
            // lbWebsite
            //
            this.lbWebsite.AutoSize = true;
            this.lbWebsite.Location = new System.Drawing.Point(22, 307);
            this.lbWebsite.Name = "lbWebsite";
            this.lbWebsite.Size = new System.Drawing.Size(47, 13);
            this.lbWebsite.TabIndex = 3;
            this.lbWebsite.Text = "Website";
            //
            // tbWebsite
            //
            this.tbWebsite.Location = new System.Drawing.Point(107, 304);
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.Size = new System.Drawing.Size(235, 20);
            this.tbWebsite.TabIndex = 4;
            //
            // gbPhones
            //
            this.gbPhones.Controls.Add(this.lbPhoneDesc);
            this.gbPhones.Controls.Add(this.lbPhoneNo);
            this.gbPhones.Controls.Add(this.lbPhoneExt);
            this.gbPhones.Controls.Add(this.cbPhoneDesc1);
            this.gbPhones.Controls.Add(this.tbPhoneNo1);
            this.gbPhones.Controls.Add(this.tbPhoneExt1);
            this.gbPhones.Controls.Add(this.cbPhoneDesc2);
            this.gbPhones.Controls.Add(this.tbPhoneNo2);
            this.gbPhones.Controls.Add(this.tbPhoneExt2);
            this.gbPhones.Controls.Add(this.cbPhoneDesc3);
            this.gbPhones.Controls.Add(this.tbPhoneNo3);
            this.gbPhones.Controls.Add(this.tbPhoneExt3);
            this.gbPhones.Controls.Add(this.cbPhoneDesc4);
            this.gbPhones.Controls.Add(this.tbPhoneNo4);
            this.gbPhones.Controls.Add(this.tbPhoneExt4);
            this.gbPhones.Location = new System.Drawing.Point(364, 30);
            this.gbPhones.Name = "gbPhones";
            this.gbPhones.Size = new System.Drawing.Size(340, 142);
            this.gbPhones.TabIndex = 5;
            this.gbPhones.TabStop = false;
            this.gbPhones.Text = "Phones";
            //
            // lbPhoneDesc
            //
            this.lbPhoneDesc.AutoSize = true;
            this.lbPhoneDesc.Location = new System.Drawing.Point(10, 16);
            this.lbPhoneDesc.Name = "lbPhoneDesc";
            this.lbPhoneDesc.Size = new System.Drawing.Size(71, 13);
            this.lbPhoneDesc.TabIndex = 0;
            this.lbPhoneDesc.Text = "Description";
            //
            // lbPhoneNo
            //
            this.lbPhoneNo.AutoSize = true;
            this.lbPhoneNo.Location = new System.Drawing.Point(116, 16);
            this.lbPhoneNo.Name = "lbPhoneNo";
            this.lbPhoneNo.Size = new System.Drawing.Size(41, 13);
            this.lbPhoneNo.TabIndex = 1;
            this.lbPhoneNo.Text = "Number";
            //
            // lbPhoneExt
            //
            this.lbPhoneExt.AutoSize = true;
            this.lbPhoneExt.Location = new System.Drawing.Point(272, 16);
            this.lbPhoneExt.Name = "lbPhoneExt";
            this.lbPhoneExt.Size = new System.Drawing.Size(29, 13);
            this.lbPhoneExt.TabIndex = 2;
            this.lbPhoneExt.Text = "Ext.";
            //
            // cbPhoneDesc1
            //
            this.cbPhoneDesc1.FormattingEnabled = true;
            this.cbPhoneDesc1.Items.AddRange(new object[] {
            "Business",
            "Home",
            "Mobile",
            "Fax",
            "Other"});
            this.cbPhoneDesc1.Location = new System.Drawing.Point(10, 32);
            this.cbPhoneDesc1.Name = "cbPhoneDesc1";
            this.cbPhoneDesc1.Size = new System.Drawing.Size(100, 21);
            this.cbPhoneDesc1.TabIndex = 3;
            //
            // tbPhoneNo1
            //
            this.tbPhoneNo1.Location = new System.Drawing.Point(116, 32);
            this.tbPhoneNo1.Name = "tbPhoneNo1";
            this.tbPhoneNo1.Size = new System.Drawing.Size(150, 20);
            this.tbPhoneNo1.TabIndex = 4;
            //
            // tbPhoneExt1
            //
            this.tbPhoneExt1.Location = new System.Drawing.Point(272, 32);
            this.tbPhoneExt1.Name = "tbPhoneExt1";
            this.tbPhoneExt1.Size = new System.Drawing.Size(58, 20);
            this.tbPhoneExt1.TabIndex = 5;
            //
            // cbPhoneDesc2
            //
            this.cbPhoneDesc2.FormattingEnabled = true;
            this.cbPhoneDesc2.Items.AddRange(new object[] {
            "Business",
            "Home",
            "Mobile",
            "Fax",
            "Other"});
            this.cbPhoneDesc2.Location = new System.Drawing.Point(10, 58);
            this.cbPhoneDesc2.Name = "cbPhoneDesc2";
            this.cbPhoneDesc2.Size = new System.Drawing.Size(100, 21);
            this.cbPhoneDesc2.TabIndex = 6;
            //
            // tbPhoneNo2
            //
            this.tbPhoneNo2.Location = new System.Drawing.Point(116, 58);
            this.tbPhoneNo2.Name = "tbPhoneNo2";
            this.tbPhoneNo2.Size = new System.Drawing.Size(150, 20);
            this.tbPhoneNo2.TabIndex = 7;
            //
            // tbPhoneExt2
            //
            this.tbPhoneExt2.Location = new System.Drawing.Point(272, 58);
            this.tbPhoneExt2.Name = "tbPhoneExt2";
            this.tbPhoneExt2.Size = new System.Drawing.Size(58, 20);
            this.tbPhoneExt2.TabIndex = 8;
            //
            // cbPhoneDesc3
            //
            this.cbPhoneDesc3.FormattingEnabled = true;
            this.cbPhoneDesc3.Items.AddRange(new object[] {
            "Business",
            "Home",
            "Mobile",
            "Fax",
            "Other"});
            this.cbPhoneDesc3.Location = new System.Drawing.Point(10, 84);
            this.cbPhoneDesc3.Name = "cbPhoneDesc3";
            this.cbPhoneDesc3.Size = new System.Drawing.Size(100, 21);
            this.cbPhoneDesc3.TabIndex = 9;
            //
            // tbPhoneNo3
            //
            this.tbPhoneNo3.Location = new System.Drawing.Point(116, 84);
            this.tbPhoneNo3.Name = "tbPhoneNo3";
            this.tbPhoneNo3.Size = new System.Drawing.Size(150, 20);
            this.tbPhoneNo3.TabIndex = 10;
            //
            // tbPhoneExt3
            //
            this.tbPhoneExt3.Location = new System.Drawing.Point(272, 84);
            this.tbPhoneExt3.Name = "tbPhoneExt3";
            this.tbPhoneExt3.Size = new System.Drawing.Size(58, 20);
            this.tbPhoneExt3.TabIndex = 11;
            //
            // cbPhoneDesc4
            //
            this.cbPhoneDesc4.FormattingEnabled = true;
            this.cbPhoneDesc4.Items.AddRange(new object[] {
            "Business",
            "Home",
            "Mobile",
            "Fax",
            "Other"});
            this.cbPhoneDesc4.Location = new System.Drawing.Point(10, 110);
            this.cbPhoneDesc4.Name = "cbPhoneDesc4";
            this.cbPhoneDesc4.Size = new System.Drawing.Size(100, 21);
            this.cbPhoneDesc4.TabIndex = 12;
            //
            // tbPhoneNo4
            //
            this.tbPhoneNo4.Location = new System.Drawing.Point(116, 110);
            this.tbPhoneNo4.Name = "tbPhoneNo4";
            this.tbPhoneNo4.Size = new System.Drawing.Size(150, 20);
            this.tbPhoneNo4.TabIndex = 13;
            //
            // tbPhoneExt4
            //
            this.tbPhoneExt4.Location = new System.Drawing.Point(272, 110);
            this.tbPhoneExt4.Name = "tbPhoneExt4";
            this.tbPhoneExt4.Size = new System.Drawing.Size(58, 20);
            this.tbPhoneExt4.TabIndex = 14;
            //
            // gbEmails
            //
            this.gbEmails.Controls.Add(this.lbEmailDesc);
            this.gbEmails.Controls.Add(this.lbEmailAddr);
            this.gbEmails.Controls.Add(this.cbEmailDesc1);
            this.gbEmails.Controls.Add(this.tbEmailAddr1);
            this.gbEmails.Controls.Add(this.cbEmailDesc2);
            this.gbEmails.Controls.Add(this.tbEmailAddr2);
            this.gbEmails.Controls.Add(this.cbEmailDesc3);
            this.gbEmails.Controls.Add(this.tbEmailAddr3);
            this.gbEmails.Location = new System.Drawing.Point(364, 178);
            this.gbEmails.Name = "gbEmails";
            this.gbEmails.Size = new System.Drawing.Size(340, 116);
            this.gbEmails.TabIndex = 6;
            this.gbEmails.TabStop = false;
            this.gbEmails.Text = "E-mails";
            //
            // lbEmailDesc
            //
            this.lbEmailDesc.AutoSize = true;
            this.lbEmailDesc.Location = new System.Drawing.Point(10, 16);
            this.lbEmailDesc.Name = "lbEmailDesc";
            this.lbEmailDesc.Size = new System.Drawing.Size(71, 13);
            this.lbEmailDesc.TabIndex = 0;
            this.lbEmailDesc.Text = "Description";
            //
            // lbEmailAddr
            //
            this.lbEmailAddr.AutoSize = true;
            this.lbEmailAddr.Location = new System.Drawing.Point(116, 16);
            this.lbEmailAddr.Name = "lbEmailAddr";
            this.lbEmailAddr.Size = new System.Drawing.Size(47, 13);
            this.lbEmailAddr.TabIndex = 1;
            this.lbEmailAddr.Text = "Address";
            //
            // cbEmailDesc1
            //
            this.cbEmailDesc1.FormattingEnabled = true;
            this.cbEmailDesc1.Items.AddRange(new object[] {
            "Business",
            "Personal",
            "Other"});
            this.cbEmailDesc1.Location = new System.Drawing.Point(10, 32);
            this.cbEmailDesc1.Name = "cbEmailDesc1";
            this.cbEmailDesc1.Size = new System.Drawing.Size(100, 21);
            this.cbEmailDesc1.TabIndex = 2;
            //
            // tbEmailAddr1
            //
            this.tbEmailAddr1.Location = new System.Drawing.Point(116, 32);
            this.tbEmailAddr1.Name = "tbEmailAddr1";
            this.tbEmailAddr1.Size = new System.Drawing.Size(214, 20);
            this.tbEmailAddr1.TabIndex = 3;
            //
            // cbEmailDesc2
            //
            this.cbEmailDesc2.FormattingEnabled = true;
            this.cbEmailDesc2.Items.AddRange(new object[] {
            "Business",
            "Personal",
            "Other"});
            this.cbEmailDesc2.Location = new System.Drawing.Point(10, 58);
            this.cbEmailDesc2.Name = "cbEmailDesc2";
            this.cbEmailDesc2.Size = new System.Drawing.Size(100, 21);
            this.cbEmailDesc2.TabIndex = 4;
            //
            // tbEmailAddr2
            //
            this.tbEmailAddr2.Location = new System.Drawing.Point(116, 58);
            this.tbEmailAddr2.Name = "tbEmailAddr2";
            this.tbEmailAddr2.Size = new System.Drawing.Size(214, 20);
            this.tbEmailAddr2.TabIndex = 5;
            //
            // cbEmailDesc3
            //
            this.cbEmailDesc3.FormattingEnabled = true;
            this.cbEmailDesc3.Items.AddRange(new object[] {
            "Business",
            "Personal",
            "Other"});
            this.cbEmailDesc3.Location = new System.Drawing.Point(10, 84);
            this.cbEmailDesc3.Name = "cbEmailDesc3";
            this.cbEmailDesc3.Size = new System.Drawing.Size(100, 21);
            this.cbEmailDesc3.TabIndex = 6;
            //
            // tbEmailAddr3
            //
            this.tbEmailAddr3.Location = new System.Drawing.Point(116, 84);
            this.tbEmailAddr3.Name = "tbEmailAddr3";
            this.tbEmailAddr3.Size = new System.Drawing.Size(214, 20);
            this.tbEmailAddr3.TabIndex = 7;
            //
            // btOk
            //
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(548, 304);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 7;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            //
            // btCancel
            //
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(629, 304);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            //
            // frmAddress
            //
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(716, 339);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.gbEmails);
            this.Controls.Add(this.gbPhones);
            this.Controls.Add(this.tbWebsite);
            this.Controls.Add(this.lbWebsite);
            this.Controls.Add(this.gbAddress);
            this.Controls.Add(this.gbName);
            this.Controls.Add(this.lbType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address";
            this.Load += new System.EventHandler(this.frmAddress_Load);
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.gbPhones.ResumeLayout(false);
            this.gbPhones.PerformLayout();
            this.gbEmails.ResumeLayout(false);
            this.gbEmails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lbType;
        private System.Windows.Forms.GroupBox gbName;
        private System.Windows.Forms.Label lbName;
        internal System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbFirm;
        internal System.Windows.Forms.TextBox tbFirm;
        private System.Windows.Forms.GroupBox gbAddress;
        private System.Windows.Forms.Label lbAddress1;
        internal System.Windows.Forms.TextBox tbAddress1;
        private System.Windows.Forms.Label lbAddress2;
        internal System.Windows.Forms.TextBox tbAddress2;
        private System.Windows.Forms.Label lbCity;
        internal System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label lbStateProvince;
        internal System.Windows.Forms.TextBox tbStateProvince;
        private System.Windows.Forms.Label lbZipCode;
        internal System.Windows.Forms.TextBox tbZipCode;
        private System.Windows.Forms.Label lbCountry;
        internal System.Windows.Forms.TextBox tbCountry;
        private System.Windows.Forms.Label lbWebsite;
        internal System.Windows.Forms.TextBox tbWebsite;
        private System.Windows.Forms.GroupBox gbPhones;
        private System.Windows.Forms.Label lbPhoneDesc;
        private System.Windows.Forms.Label lbPhoneNo;
        private System.Windows.Forms.Label lbPhoneExt;
        internal System.Windows.Forms.ComboBox cbPhoneDesc1;
        internal System.Windows.Forms.TextBox tbPhoneNo1;
        internal System.Windows.Forms.TextBox tbPhoneExt1;
        internal System.Windows.Forms.ComboBox cbPhoneDesc2;
        internal System.Windows.Forms.TextBox tbPhoneNo2;
        internal System.Windows.Forms.TextBox tbPhoneExt2;
        internal System.Windows.Forms.ComboBox cbPhoneDesc3;
        internal System.Windows.Forms.TextBox tbPhoneNo3;
        internal System.Windows.Forms.TextBox tbPhoneExt3;
        internal System.Windows.Forms.ComboBox cbPhoneDesc4;
        internal System.Windows.Forms.TextBox tbPhoneNo4;
        internal System.Windows.Forms.TextBox tbPhoneExt4;
        private System.Windows.Forms.GroupBox gbEmails;
        private System.Windows.Forms.Label lbEmailDesc;
        private System.Windows.Forms.Label lbEmailAddr;
        internal System.Windows.Forms.ComboBox cbEmailDesc1;
        internal System.Windows.Forms.TextBox tbEmailAddr1;
        internal System.Windows.Forms.ComboBox cbEmailDesc2;
        internal System.Windows.Forms.TextBox tbEmailAddr2;
        internal System.Windows.Forms.ComboBox cbEmailDesc3;
        internal System.Windows.Forms.TextBox tbEmailAddr3;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
