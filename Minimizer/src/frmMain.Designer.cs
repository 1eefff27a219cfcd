namespace Minimizer
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMaxXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addIndividualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteClientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAsContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAsAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editUDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.udfDefsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsClients = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addCompanyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addIndividualToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addContactToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.editClientToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteClientsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyClientToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAsContactToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsContacts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteAsAddressToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNotes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNoteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.editNoteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteNotesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddresses = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addAddressToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.editAddressToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAddressesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUDFs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editUDFToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvClients = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_Created = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Clients_LastModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvContacts = new System.Windows.Forms.DataGridView();
            this.Contacts_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacts_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacts_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacts_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacts_Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacts_Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNotes = new System.Windows.Forms.DataGridView();
            this.Notes_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes_Created = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes_Creator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes_Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUDFs = new System.Windows.Forms.DataGridView();
            this.UDFs_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFs_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFs_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFs_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFs_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAddresses = new System.Windows.Forms.DataGridView();
            this.Addresses_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addresses_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addresses_Firm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addresses_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addresses_Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addresses_Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.lbQuickFilter = new System.Windows.Forms.Label();
            this.tbQuickFilter = new System.Windows.Forms.TextBox();
            this.ckExcludeContacts = new System.Windows.Forms.CheckBox();
            this.scClients = new System.Windows.Forms.SplitContainer();
            this.scFamily = new System.Windows.Forms.SplitContainer();
            this.tcDetails = new System.Windows.Forms.TabControl();
            this.tpNotes = new System.Windows.Forms.TabPage();
            this.tpUDFs = new System.Windows.Forms.TabPage();
            this.tpAddresses = new System.Windows.Forms.TabPage();
            this.ckAllNotes = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbCancel = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuStrip1.SuspendLayout();
            this.cmsClients.SuspendLayout();
            this.cmsContacts.SuspendLayout();
            this.cmsNotes.SuspendLayout();
            this.cmsAddresses.SuspendLayout();
            this.cmsUDFs.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.scClients.SuspendLayout();
            this.scFamily.SuspendLayout();
            this.tcDetails.SuspendLayout();
            this.tpNotes.SuspendLayout();
            this.tpUDFs.SuspendLayout();
            this.tpAddresses.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUDFs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddresses)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewCellStyle1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Honeydew;
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // importMaxXMLToolStripMenuItem
            // 
            this.importMaxXMLToolStripMenuItem.Name = "importMaxXMLToolStripMenuItem";
            this.importMaxXMLToolStripMenuItem.Text = "&Import Maximizer XML...";
            this.importMaxXMLToolStripMenuItem.Click += new System.EventHandler(this.importMaxXMLToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.importMaxXMLToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // addCompanyToolStripMenuItem
            // 
            this.addCompanyToolStripMenuItem.Name = "addCompanyToolStripMenuItem";
            this.addCompanyToolStripMenuItem.Text = "Add &Company...";
            this.addCompanyToolStripMenuItem.Click += new System.EventHandler(this.addCompanyToolStripMenuItem_Click);
            // 
            // addIndividualToolStripMenuItem
            // 
            this.addIndividualToolStripMenuItem.Name = "addIndividualToolStripMenuItem";
            this.addIndividualToolStripMenuItem.Text = "Add &Individual...";
            this.addIndividualToolStripMenuItem.Click += new System.EventHandler(this.addIndividualToolStripMenuItem_Click);
            // 
            // addContactToolStripMenuItem
            // 
            this.addContactToolStripMenuItem.Name = "addContactToolStripMenuItem";
            this.addContactToolStripMenuItem.Text = "Add C&ontact...";
            this.addContactToolStripMenuItem.Click += new System.EventHandler(this.addContactToolStripMenuItem_Click);
            // 
            // editClientToolStripMenuItem
            // 
            this.editClientToolStripMenuItem.Name = "editClientToolStripMenuItem";
            this.editClientToolStripMenuItem.Text = "&Edit...";
            this.editClientToolStripMenuItem.Click += new System.EventHandler(this.editClientToolStripMenuItem_Click);
            // 
            // deleteClientsToolStripMenuItem
            // 
            this.deleteClientsToolStripMenuItem.Name = "deleteClientsToolStripMenuItem";
            this.deleteClientsToolStripMenuItem.Text = "&Delete";
            this.deleteClientsToolStripMenuItem.Click += new System.EventHandler(this.deleteClientsToolStripMenuItem_Click);
            // 
            // copyClientToolStripMenuItem
            // 
            this.copyClientToolStripMenuItem.Name = "copyClientToolStripMenuItem";
            this.copyClientToolStripMenuItem.Text = "Co&py";
            this.copyClientToolStripMenuItem.Click += new System.EventHandler(this.copyClientToolStripMenuItem_Click);
            // 
            // pasteAsContactToolStripMenuItem
            // 
            this.pasteAsContactToolStripMenuItem.Name = "pasteAsContactToolStripMenuItem";
            this.pasteAsContactToolStripMenuItem.Text = "Paste as Con&tact";
            this.pasteAsContactToolStripMenuItem.Click += new System.EventHandler(this.pasteAsContactToolStripMenuItem_Click);
            // 
            // pasteAsAddressToolStripMenuItem
            // 
            this.pasteAsAddressToolStripMenuItem.Name = "pasteAsAddressToolStripMenuItem";
            this.pasteAsAddressToolStripMenuItem.Text = "Paste as &Address";
            this.pasteAsAddressToolStripMenuItem.Click += new System.EventHandler(this.pasteAsAddressToolStripMenuItem_Click);
            // 
            // clientsToolStripMenuItem
            // 
            this.clientsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCompanyToolStripMenuItem,
            this.addIndividualToolStripMenuItem,
            this.addContactToolStripMenuItem,
            this.editClientToolStripMenuItem,
            this.deleteClientsToolStripMenuItem,
            this.toolStripSeparator2,
            this.copyClientToolStripMenuItem,
            this.pasteAsContactToolStripMenuItem,
            this.pasteAsAddressToolStripMenuItem});
            this.clientsToolStripMenuItem.Name = "clientsToolStripMenuItem";
            this.clientsToolStripMenuItem.Text = "&Clients";
            // 
            // addNoteToolStripMenuItem
            // 
            this.addNoteToolStripMenuItem.Name = "addNoteToolStripMenuItem";
            this.addNoteToolStripMenuItem.Text = "&Add Note...";
            this.addNoteToolStripMenuItem.Click += new System.EventHandler(this.addNoteToolStripMenuItem_Click);
            // 
            // editNoteToolStripMenuItem
            // 
            this.editNoteToolStripMenuItem.Name = "editNoteToolStripMenuItem";
            this.editNoteToolStripMenuItem.Text = "&Edit Note...";
            this.editNoteToolStripMenuItem.Click += new System.EventHandler(this.editNoteToolStripMenuItem_Click);
            // 
            // deleteNotesToolStripMenuItem
            // 
            this.deleteNotesToolStripMenuItem.Name = "deleteNotesToolStripMenuItem";
            this.deleteNotesToolStripMenuItem.Text = "&Delete Note(s)";
            this.deleteNotesToolStripMenuItem.Click += new System.EventHandler(this.deleteNotesToolStripMenuItem_Click);
            // 
            // notesToolStripMenuItem
            // 
            this.notesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNoteToolStripMenuItem,
            this.editNoteToolStripMenuItem,
            this.deleteNotesToolStripMenuItem});
            this.notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            this.notesToolStripMenuItem.Text = "&Notes";
            // 
            // addAddressToolStripMenuItem
            // 
            this.addAddressToolStripMenuItem.Name = "addAddressToolStripMenuItem";
            this.addAddressToolStripMenuItem.Text = "&Add Address...";
            this.addAddressToolStripMenuItem.Click += new System.EventHandler(this.addAddressToolStripMenuItem_Click);
            // 
            // editAddressToolStripMenuItem
            // 
            this.editAddressToolStripMenuItem.Name = "editAddressToolStripMenuItem";
            this.editAddressToolStripMenuItem.Text = "&Edit Address...";
            this.editAddressToolStripMenuItem.Click += new System.EventHandler(this.editAddressToolStripMenuItem_Click);
            // 
            // deleteAddressesToolStripMenuItem
            // 
            this.deleteAddressesToolStripMenuItem.Name = "deleteAddressesToolStripMenuItem";
            this.deleteAddressesToolStripMenuItem.Text = "&Delete Address(es)";
            this.deleteAddressesToolStripMenuItem.Click += new System.EventHandler(this.deleteAddressesToolStripMenuItem_Click);
            // 
            // addressesToolStripMenuItem
            // 
            this.addressesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAddressToolStripMenuItem,
            this.editAddressToolStripMenuItem,
            this.deleteAddressesToolStripMenuItem});
            this.addressesToolStripMenuItem.Name = "addressesToolStripMenuItem";
            this.addressesToolStripMenuItem.Text = "&Addresses";
            // 
            // editUDFToolStripMenuItem
            // 
            this.editUDFToolStripMenuItem.Name = "editUDFToolStripMenuItem";
            this.editUDFToolStripMenuItem.Text = "&Edit Field Value...";
            this.editUDFToolStripMenuItem.Click += new System.EventHandler(this.editUDFToolStripMenuItem_Click);
            // 
            // udfDefsToolStripMenuItem
            // 
            this.udfDefsToolStripMenuItem.Name = "udfDefsToolStripMenuItem";
            this.udfDefsToolStripMenuItem.Text = "&User Defined Fields...";
            this.udfDefsToolStripMenuItem.Click += new System.EventHandler(this.udfDefsToolStripMenuItem_Click);
            // 
            // fieldsToolStripMenuItem
            // 
            this.fieldsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editUDFToolStripMenuItem,
            this.toolStripSeparator3,
            this.udfDefsToolStripMenuItem});
            this.fieldsToolStripMenuItem.Name = "fieldsToolStripMenuItem";
            this.fieldsToolStripMenuItem.Text = "F&ields";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.clientsToolStripMenuItem,
            this.notesToolStripMenuItem,
            this.addressesToolStripMenuItem,
            this.fieldsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // addCompanyToolStripMenuItem2
            // 
            this.addCompanyToolStripMenuItem2.Name = "addCompanyToolStripMenuItem2";
            this.addCompanyToolStripMenuItem2.Text = "Add &Company...";
            this.addCompanyToolStripMenuItem2.Click += new System.EventHandler(this.addCompanyToolStripMenuItem_Click);
            // 
            // addIndividualToolStripMenuItem2
            // 
            this.addIndividualToolStripMenuItem2.Name = "addIndividualToolStripMenuItem2";
            this.addIndividualToolStripMenuItem2.Text = "Add &Individual...";
            this.addIndividualToolStripMenuItem2.Click += new System.EventHandler(this.addIndividualToolStripMenuItem_Click);
            // 
            // addContactToolStripMenuItem2
            // 
            this.addContactToolStripMenuItem2.Name = "addContactToolStripMenuItem2";
            this.addContactToolStripMenuItem2.Text = "Add C&ontact...";
            this.addContactToolStripMenuItem2.Click += new System.EventHandler(this.addContactToolStripMenuItem_Click);
            // 
            // editClientToolStripMenuItem2
            // 
            this.editClientToolStripMenuItem2.Name = "editClientToolStripMenuItem2";
            this.editClientToolStripMenuItem2.Text = "&Edit...";
            this.editClientToolStripMenuItem2.Click += new System.EventHandler(this.editClientToolStripMenuItem_Click);
            // 
            // deleteClientsToolStripMenuItem2
            // 
            this.deleteClientsToolStripMenuItem2.Name = "deleteClientsToolStripMenuItem2";
            this.deleteClientsToolStripMenuItem2.Text = "&Delete";
            this.deleteClientsToolStripMenuItem2.Click += new System.EventHandler(this.deleteClientsToolStripMenuItem_Click);
            // 
            // copyClientToolStripMenuItem2
            // 
            this.copyClientToolStripMenuItem2.Name = "copyClientToolStripMenuItem2";
            this.copyClientToolStripMenuItem2.Text = "Co&py";
            this.copyClientToolStripMenuItem2.Click += new System.EventHandler(this.copyClientToolStripMenuItem_Click);
            // 
            // pasteAsContactToolStripMenuItem2
            // 
            this.pasteAsContactToolStripMenuItem2.Name = "pasteAsContactToolStripMenuItem2";
            this.pasteAsContactToolStripMenuItem2.Text = "Paste as Con&tact";
            this.pasteAsContactToolStripMenuItem2.Click += new System.EventHandler(this.pasteAsContactToolStripMenuItem_Click);
            // 
            // cmsClients
            // 
            this.cmsClients.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCompanyToolStripMenuItem2,
            this.addIndividualToolStripMenuItem2,
            this.addContactToolStripMenuItem2,
            this.editClientToolStripMenuItem2,
            this.deleteClientsToolStripMenuItem2,
            this.toolStripSeparator4,
            this.copyClientToolStripMenuItem2,
            this.pasteAsContactToolStripMenuItem2});
            this.cmsClients.Name = "cmsClients";
            // 
            // pasteAsAddressToolStripMenuItem2
            // 
            this.pasteAsAddressToolStripMenuItem2.Name = "pasteAsAddressToolStripMenuItem2";
            this.pasteAsAddressToolStripMenuItem2.Text = "Paste as &Address";
            this.pasteAsAddressToolStripMenuItem2.Click += new System.EventHandler(this.pasteAsAddressToolStripMenuItem_Click);
            // 
            // cmsContacts
            // 
            this.cmsContacts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteAsAddressToolStripMenuItem2});
            this.cmsContacts.Name = "cmsContacts";
            // 
            // addNoteToolStripMenuItem2
            // 
            this.addNoteToolStripMenuItem2.Name = "addNoteToolStripMenuItem2";
            this.addNoteToolStripMenuItem2.Text = "&Add Note...";
            this.addNoteToolStripMenuItem2.Click += new System.EventHandler(this.addNoteToolStripMenuItem_Click);
            // 
            // editNoteToolStripMenuItem2
            // 
            this.editNoteToolStripMenuItem2.Name = "editNoteToolStripMenuItem2";
            this.editNoteToolStripMenuItem2.Text = "&Edit Note...";
            this.editNoteToolStripMenuItem2.Click += new System.EventHandler(this.editNoteToolStripMenuItem_Click);
            // 
            // deleteNotesToolStripMenuItem2
            // 
            this.deleteNotesToolStripMenuItem2.Name = "deleteNotesToolStripMenuItem2";
            this.deleteNotesToolStripMenuItem2.Text = "&Delete Note(s)";
            this.deleteNotesToolStripMenuItem2.Click += new System.EventHandler(this.deleteNotesToolStripMenuItem_Click);
            // 
            // cmsNotes
            // 
            this.cmsNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNoteToolStripMenuItem2,
            this.editNoteToolStripMenuItem2,
            this.deleteNotesToolStripMenuItem2});
            this.cmsNotes.Name = "cmsNotes";
            // 
            // addAddressToolStripMenuItem2
            // 
            this.addAddressToolStripMenuItem2.Name = "addAddressToolStripMenuItem2";
            this.addAddressToolStripMenuItem2.Text = "&Add Address...";
            this.addAddressToolStripMenuItem2.Click += new System.EventHandler(this.addAddressToolStripMenuItem_Click);
            // 
            // editAddressToolStripMenuItem2
            // 
            this.editAddressToolStripMenuItem2.Name = "editAddressToolStripMenuItem2";
            this.editAddressToolStripMenuItem2.Text = "&Edit Address...";
            this.editAddressToolStripMenuItem2.Click += new System.EventHandler(this.editAddressToolStripMenuItem_Click);
            // 
            // deleteAddressesToolStripMenuItem2
            // 
            this.deleteAddressesToolStripMenuItem2.Name = "deleteAddressesToolStripMenuItem2";
            this.deleteAddressesToolStripMenuItem2.Text = "&Delete Address(es)";
            this.deleteAddressesToolStripMenuItem2.Click += new System.EventHandler(this.deleteAddressesToolStripMenuItem_Click);
            // 
            // cmsAddresses
            // 
            this.cmsAddresses.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAddressToolStripMenuItem2,
            this.editAddressToolStripMenuItem2,
            this.deleteAddressesToolStripMenuItem2});
            this.cmsAddresses.Name = "cmsAddresses";
            // 
            // editUDFToolStripMenuItem2
            // 
            this.editUDFToolStripMenuItem2.Name = "editUDFToolStripMenuItem2";
            this.editUDFToolStripMenuItem2.Text = "&Edit Field Value...";
            this.editUDFToolStripMenuItem2.Click += new System.EventHandler(this.editUDFToolStripMenuItem_Click);
            // 
            // cmsUDFs
            // 
            this.cmsUDFs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editUDFToolStripMenuItem2});
            this.cmsUDFs.Name = "cmsUDFs";
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // Clients_Type
            // 
            this.Clients_Type.DataPropertyName = "Type";
            this.Clients_Type.HeaderText = "Type";
            this.Clients_Type.Name = "Clients_Type";
            this.Clients_Type.ReadOnly = true;
            this.Clients_Type.Width = 60;
            // 
            // Clients_Name
            // 
            this.Clients_Name.DataPropertyName = "Name";
            this.Clients_Name.HeaderText = "Name";
            this.Clients_Name.Name = "Clients_Name";
            this.Clients_Name.ReadOnly = true;
            this.Clients_Name.Width = 160;
            // 
            // Clients_Address
            // 
            this.Clients_Address.DataPropertyName = "Address";
            this.Clients_Address.HeaderText = "Address";
            this.Clients_Address.Name = "Clients_Address";
            this.Clients_Address.ReadOnly = true;
            this.Clients_Address.Width = 200;
            // 
            // Clients_Phone
            // 
            this.Clients_Phone.DataPropertyName = "Phone";
            this.Clients_Phone.HeaderText = "Phone";
            this.Clients_Phone.Name = "Clients_Phone";
            this.Clients_Phone.ReadOnly = true;
            this.Clients_Phone.Width = 180;
            // 
            // Clients_Email
            // 
            this.Clients_Email.DataPropertyName = "Email";
            this.Clients_Email.HeaderText = "Email";
            this.Clients_Email.Name = "Clients_Email";
            this.Clients_Email.ReadOnly = true;
            this.Clients_Email.Width = 200;
            // 
            // Clients_Created
            // 
            this.Clients_Created.DataPropertyName = "Created";
            this.Clients_Created.HeaderText = "Created";
            this.Clients_Created.Name = "Clients_Created";
            this.Clients_Created.ReadOnly = true;
            this.Clients_Created.Width = 110;
            // 
            // Clients_LastModified
            // 
            this.Clients_LastModified.DataPropertyName = "LastModified";
            this.Clients_LastModified.HeaderText = "Last Modified";
            this.Clients_LastModified.Name = "Clients_LastModified";
            this.Clients_LastModified.ReadOnly = true;
            this.Clients_LastModified.Width = 110;
            // 
            // dgvClients
            // 
            this.dgvClients.AllowUserToAddRows = false;
            this.dgvClients.AllowUserToDeleteRows = false;
            this.dgvClients.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvClients.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvClients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Clients_Type,
            this.Clients_Name,
            this.Clients_Address,
            this.Clients_Phone,
            this.Clients_Email,
            this.Clients_Created,
            this.Clients_LastModified});
            this.dgvClients.ContextMenuStrip = this.cmsClients;
            this.dgvClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvClients.Name = "dgvClients";
            this.dgvClients.ReadOnly = true;
            this.dgvClients.RowHeadersWidth = 25;
            this.dgvClients.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClients.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvClients_CellMouseDoubleClick);
            this.dgvClients.SelectionChanged += new System.EventHandler(this.dgvClients_SelectionChanged);
            this.dgvClients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvClients_KeyDown);
            // 
            // Contacts_ID
            // 
            this.Contacts_ID.DataPropertyName = "ID";
            this.Contacts_ID.HeaderText = "ID";
            this.Contacts_ID.Name = "Contacts_ID";
            this.Contacts_ID.ReadOnly = true;
            this.Contacts_ID.Visible = false;
            // 
            // Contacts_Type
            // 
            this.Contacts_Type.DataPropertyName = "Type";
            this.Contacts_Type.HeaderText = "Type";
            this.Contacts_Type.Name = "Contacts_Type";
            this.Contacts_Type.ReadOnly = true;
            this.Contacts_Type.Width = 60;
            // 
            // Contacts_Name
            // 
            this.Contacts_Name.DataPropertyName = "Name";
            this.Contacts_Name.HeaderText = "Name";
            this.Contacts_Name.Name = "Contacts_Name";
            this.Contacts_Name.ReadOnly = true;
            this.Contacts_Name.Width = 140;
            // 
            // Contacts_Address
            // 
            this.Contacts_Address.DataPropertyName = "Address";
            this.Contacts_Address.HeaderText = "Address";
            this.Contacts_Address.Name = "Contacts_Address";
            this.Contacts_Address.ReadOnly = true;
            this.Contacts_Address.Width = 160;
            // 
            // Contacts_Phone
            // 
            this.Contacts_Phone.DataPropertyName = "Phone";
            this.Contacts_Phone.HeaderText = "Phone";
            this.Contacts_Phone.Name = "Contacts_Phone";
            this.Contacts_Phone.ReadOnly = true;
            this.Contacts_Phone.Width = 140;
            // 
            // Contacts_Email
            // 
            this.Contacts_Email.DataPropertyName = "Email";
            this.Contacts_Email.HeaderText = "Email";
            this.Contacts_Email.Name = "Contacts_Email";
            this.Contacts_Email.ReadOnly = true;
            this.Contacts_Email.Width = 160;
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToAddRows = false;
            this.dgvContacts.AllowUserToDeleteRows = false;
            this.dgvContacts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvContacts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Contacts_ID,
            this.Contacts_Type,
            this.Contacts_Name,
            this.Contacts_Address,
            this.Contacts_Phone,
            this.Contacts_Email});
            this.dgvContacts.ContextMenuStrip = this.cmsContacts;
            this.dgvContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.ReadOnly = true;
            this.dgvContacts.RowHeadersWidth = 25;
            this.dgvContacts.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContacts.MultiSelect = false;
            this.dgvContacts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvContacts_CellMouseDoubleClick);
            this.dgvContacts.SelectionChanged += new System.EventHandler(this.dgvContacts_SelectionChanged);
            // 
            // Notes_ID
            // 
            this.Notes_ID.DataPropertyName = "ID";
            this.Notes_ID.HeaderText = "ID";
            this.Notes_ID.Name = "Notes_ID";
            this.Notes_ID.ReadOnly = true;
            this.Notes_ID.Visible = false;
            // 
            // Notes_Created
            // 
            this.Notes_Created.DataPropertyName = "Created";
            this.Notes_Created.HeaderText = "Created";
            this.Notes_Created.Name = "Notes_Created";
            this.Notes_Created.ReadOnly = true;
            this.Notes_Created.Width = 110;
            // 
            // Notes_Name
            // 
            this.Notes_Name.DataPropertyName = "Name";
            this.Notes_Name.HeaderText = "Name";
            this.Notes_Name.Name = "Notes_Name";
            this.Notes_Name.ReadOnly = true;
            this.Notes_Name.Width = 120;
            // 
            // Notes_Creator
            // 
            this.Notes_Creator.DataPropertyName = "Creator";
            this.Notes_Creator.HeaderText = "Creator";
            this.Notes_Creator.Name = "Notes_Creator";
            this.Notes_Creator.ReadOnly = true;
            this.Notes_Creator.Width = 80;
            // 
            // Notes_Note
            // 
            this.Notes_Note.DataPropertyName = "Note";
            this.Notes_Note.HeaderText = "Note";
            this.Notes_Note.Name = "Notes_Note";
            this.Notes_Note.ReadOnly = true;
            this.Notes_Note.Width = 300;
            // 
            // dgvNotes
            // 
            this.dgvNotes.AllowUserToAddRows = false;
            this.dgvNotes.AllowUserToDeleteRows = false;
            this.dgvNotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNotes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Notes_ID,
            this.Notes_Created,
            this.Notes_Name,
            this.Notes_Creator,
            this.Notes_Note});
            this.dgvNotes.ContextMenuStrip = this.cmsNotes;
            this.dgvNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotes.Name = "dgvNotes";
            this.dgvNotes.ReadOnly = true;
            this.dgvNotes.RowHeadersWidth = 25;
            this.dgvNotes.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotes.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNotes_CellMouseDoubleClick);
            this.dgvNotes.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // UDFs_ID
            // 
            this.UDFs_ID.DataPropertyName = "ID";
            this.UDFs_ID.HeaderText = "ID";
            this.UDFs_ID.Name = "UDFs_ID";
            this.UDFs_ID.ReadOnly = true;
            this.UDFs_ID.Visible = false;
            // 
            // UDFs_Name
            // 
            this.UDFs_Name.DataPropertyName = "Name";
            this.UDFs_Name.HeaderText = "Field";
            this.UDFs_Name.Name = "UDFs_Name";
            this.UDFs_Name.ReadOnly = true;
            this.UDFs_Name.Width = 140;
            // 
            // UDFs_Value
            // 
            this.UDFs_Value.DataPropertyName = "Value";
            this.UDFs_Value.HeaderText = "Value";
            this.UDFs_Value.Name = "UDFs_Value";
            this.UDFs_Value.ReadOnly = true;
            this.UDFs_Value.Width = 200;
            // 
            // UDFs_Type
            // 
            this.UDFs_Type.DataPropertyName = "Type";
            this.UDFs_Type.HeaderText = "Type";
            this.UDFs_Type.Name = "UDFs_Type";
            this.UDFs_Type.ReadOnly = true;
            this.UDFs_Type.Width = 70;
            // 
            // UDFs_Description
            // 
            this.UDFs_Description.DataPropertyName = "Description";
            this.UDFs_Description.HeaderText = "Description";
            this.UDFs_Description.Name = "UDFs_Description";
            this.UDFs_Description.ReadOnly = true;
            this.UDFs_Description.Width = 200;
            // 
            // dgvUDFs
            // 
            this.dgvUDFs.AllowUserToAddRows = false;
            this.dgvUDFs.AllowUserToDeleteRows = false;
            this.dgvUDFs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUDFs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvUDFs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UDFs_ID,
            this.UDFs_Name,
            this.UDFs_Value,
            this.UDFs_Type,
            this.UDFs_Description});
            this.dgvUDFs.ContextMenuStrip = this.cmsUDFs;
            this.dgvUDFs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUDFs.Name = "dgvUDFs";
            this.dgvUDFs.ReadOnly = true;
            this.dgvUDFs.RowHeadersWidth = 25;
            this.dgvUDFs.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUDFs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUDFs.MultiSelect = false;
            this.dgvUDFs.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUDFs_CellMouseDoubleClick);
            this.dgvUDFs.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // Addresses_ID
            // 
            this.Addresses_ID.DataPropertyName = "ID";
            this.Addresses_ID.HeaderText = "ID";
            this.Addresses_ID.Name = "Addresses_ID";
            this.Addresses_ID.ReadOnly = true;
            this.Addresses_ID.Visible = false;
            // 
            // Addresses_Name
            // 
            this.Addresses_Name.DataPropertyName = "Name";
            this.Addresses_Name.HeaderText = "Name";
            this.Addresses_Name.Name = "Addresses_Name";
            this.Addresses_Name.ReadOnly = true;
            this.Addresses_Name.Width = 120;
            // 
            // Addresses_Firm
            // 
            this.Addresses_Firm.DataPropertyName = "Firm";
            this.Addresses_Firm.HeaderText = "Firm";
            this.Addresses_Firm.Name = "Addresses_Firm";
            this.Addresses_Firm.ReadOnly = true;
            this.Addresses_Firm.Width = 120;
            // 
            // Addresses_Address
            // 
            this.Addresses_Address.DataPropertyName = "Address";
            this.Addresses_Address.HeaderText = "Address";
            this.Addresses_Address.Name = "Addresses_Address";
            this.Addresses_Address.ReadOnly = true;
            this.Addresses_Address.Width = 160;
            // 
            // Addresses_Phone
            // 
            this.Addresses_Phone.DataPropertyName = "Phone";
            this.Addresses_Phone.HeaderText = "Phone";
            this.Addresses_Phone.Name = "Addresses_Phone";
            this.Addresses_Phone.ReadOnly = true;
            this.Addresses_Phone.Width = 140;
            // 
            // Addresses_Email
            // 
            this.Addresses_Email.DataPropertyName = "Email";
            this.Addresses_Email.HeaderText = "Email";
            this.Addresses_Email.Name = "Addresses_Email";
            this.Addresses_Email.ReadOnly = true;
            this.Addresses_Email.Width = 160;
            // 
            // dgvAddresses
            // 
            this.dgvAddresses.AllowUserToAddRows = false;
            this.dgvAddresses.AllowUserToDeleteRows = false;
            this.dgvAddresses.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAddresses.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvAddresses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Addresses_ID,
            this.Addresses_Name,
            this.Addresses_Firm,
            this.Addresses_Address,
            this.Addresses_Phone,
            this.Addresses_Email});
            this.dgvAddresses.ContextMenuStrip = this.cmsAddresses;
            this.dgvAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAddresses.Name = "dgvAddresses";
            this.dgvAddresses.ReadOnly = true;
            this.dgvAddresses.RowHeadersWidth = 25;
            this.dgvAddresses.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddresses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAddresses.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAddresses_CellMouseDoubleClick);
            this.dgvAddresses.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // lbQuickFilter
            // 
            this.lbQuickFilter.AutoSize = true;
            this.lbQuickFilter.Location = new System.Drawing.Point(6, 8);
            this.lbQuickFilter.Name = "lbQuickFilter";
            this.lbQuickFilter.Text = "Quick Filter:";
            // 
            // tbQuickFilter
            // 
            this.tbQuickFilter.Location = new System.Drawing.Point(80, 5);
            this.tbQuickFilter.Name = "tbQuickFilter";
            this.tbQuickFilter.Size = new System.Drawing.Size(250, 20);
            this.tbQuickFilter.TabIndex = 0;
            this.tbQuickFilter.TextChanged += new System.EventHandler(this.tbQuickFilter_TextChanged);
            // 
            // ckExcludeContacts
            // 
            this.ckExcludeContacts.AutoSize = true;
            this.ckExcludeContacts.Location = new System.Drawing.Point(345, 7);
            this.ckExcludeContacts.Name = "ckExcludeContacts";
            this.ckExcludeContacts.TabIndex = 1;
            this.ckExcludeContacts.Text = "Exclude Contacts";
            this.ckExcludeContacts.CheckedChanged += new System.EventHandler(this.tbQuickFilter_TextChanged);
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.lbQuickFilter);
            this.pnFilter.Controls.Add(this.tbQuickFilter);
            this.pnFilter.Controls.Add(this.ckExcludeContacts);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(1000, 30);
            this.pnFilter.TabIndex = 1;
            // 
            // ckAllNotes
            // 
            this.ckAllNotes.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckAllNotes.Name = "ckAllNotes";
            this.ckAllNotes.Text = "All notes of the family";
            this.ckAllNotes.CheckedChanged += new System.EventHandler(this.ckAllNotes_CheckedChanged);
            // 
            // tpNotes
            // 
            this.tpNotes.Controls.Add(this.dgvNotes);
            this.tpNotes.Controls.Add(this.ckAllNotes);
            this.tpNotes.Name = "tpNotes";
            this.tpNotes.Text = "Notes";
            // 
            // tpUDFs
            // 
            this.tpUDFs.Controls.Add(this.dgvUDFs);
            this.tpUDFs.Name = "tpUDFs";
            this.tpUDFs.Text = "User Defined Fields";
            // 
            // tpAddresses
            // 
            this.tpAddresses.Controls.Add(this.dgvAddresses);
            this.tpAddresses.Name = "tpAddresses";
            this.tpAddresses.Text = "Addresses";
            // 
            // tcDetails
            // 
            this.tcDetails.Controls.Add(this.tpNotes);
            this.tcDetails.Controls.Add(this.tpUDFs);
            this.tcDetails.Controls.Add(this.tpAddresses);
            this.tcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.SelectedIndex = 0;
            // 
            // scFamily
            // 
            this.scFamily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFamily.Name = "scFamily";
            this.scFamily.Panel1.Controls.Add(this.dgvContacts);
            this.scFamily.Panel2.Controls.Add(this.tcDetails);
            this.scFamily.Size = new System.Drawing.Size(1000, 300);
            this.scFamily.SplitterDistance = 450;
            // 
            // scClients
            // 
            this.scClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scClients.Name = "scClients";
            this.scClients.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scClients.Panel1.Controls.Add(this.dgvClients);
            this.scClients.Panel2.Controls.Add(this.scFamily);
            this.scClients.Size = new System.Drawing.Size(1000, 624);
            this.scClients.SplitterDistance = 320;
            this.scClients.TabIndex = 2;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Spring = true;
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspbProgress
            // 
            this.tspbProgress.Name = "tspbProgress";
            this.tspbProgress.Size = new System.Drawing.Size(200, 16);
            this.tspbProgress.Visible = false;
            // 
            // tsbCancel
            // 
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.ShowDropDownArrow = false;
            this.tsbCancel.Text = "Cancel";
            this.tsbCancel.Visible = false;
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tspbProgress,
            this.tsbCancel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.scClients);
            this.Controls.Add(this.pnFilter);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Minimizer";
            this.Load += new System.EventHandler(this.frmMain_Load);

            ((System.ComponentModel.ISupportInitialize)(this.dgvClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUDFs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddresses)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.cmsClients.ResumeLayout(false);
            this.cmsContacts.ResumeLayout(false);
            this.cmsNotes.ResumeLayout(false);
            this.cmsAddresses.ResumeLayout(false);
            this.cmsUDFs.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.scClients.ResumeLayout(false);
            this.scFamily.ResumeLayout(false);
            this.tcDetails.ResumeLayout(false);
            this.tpNotes.ResumeLayout(false);
            this.tpUDFs.ResumeLayout(false);
            this.tpAddresses.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem importMaxXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addCompanyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addIndividualToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addContactToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editClientToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteClientsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem copyClientToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pasteAsContactToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pasteAsAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addNoteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editNoteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addressesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addAddressToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editAddressToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteAddressesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editUDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem udfDefsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsClients;
        internal System.Windows.Forms.ToolStripMenuItem addCompanyToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem addIndividualToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem addContactToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem editClientToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem deleteClientsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem copyClientToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem pasteAsContactToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip cmsContacts;
        internal System.Windows.Forms.ToolStripMenuItem pasteAsAddressToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip cmsNotes;
        internal System.Windows.Forms.ToolStripMenuItem addNoteToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem editNoteToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem deleteNotesToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip cmsAddresses;
        internal System.Windows.Forms.ToolStripMenuItem addAddressToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem editAddressToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem deleteAddressesToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip cmsUDFs;
        internal System.Windows.Forms.ToolStripMenuItem editUDFToolStripMenuItem2;
        internal System.Windows.Forms.DataGridView dgvClients;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_Created;
        private System.Windows.Forms.DataGridViewTextBoxColumn Clients_LastModified;
        internal System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts_Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts_Email;
        internal System.Windows.Forms.DataGridView dgvNotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes_Created;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes_Creator;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes_Note;
        internal System.Windows.Forms.DataGridView dgvUDFs;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFs_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFs_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFs_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFs_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFs_Description;
        internal System.Windows.Forms.DataGridView dgvAddresses;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresses_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresses_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresses_Firm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresses_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresses_Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addresses_Email;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.Label lbQuickFilter;
        internal System.Windows.Forms.TextBox tbQuickFilter;
        internal System.Windows.Forms.CheckBox ckExcludeContacts;
        private System.Windows.Forms.SplitContainer scClients;
        private System.Windows.Forms.SplitContainer scFamily;
        internal System.Windows.Forms.TabControl tcDetails;
        private System.Windows.Forms.TabPage tpNotes;
        private System.Windows.Forms.TabPage tpUDFs;
        private System.Windows.Forms.TabPage tpAddresses;
        internal System.Windows.Forms.CheckBox ckAllNotes;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        internal System.Windows.Forms.ToolStripProgressBar tspbProgress;
        internal System.Windows.Forms.ToolStripDropDownButton tsbCancel;
    }
}
