namespace Minimizer
{
    partial class frmUDFDefs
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDFDefs));
            this.dgvUDFDefs = new System.Windows.Forms.DataGridView();
            this.UDFDef_IconType = new System.Windows.Forms.DataGridViewImageColumn();
            this.UDFDef_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFDef_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFDef_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFDef_Attributes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFDef_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDFDef_Companies = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UDFDef_Individuals = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UDFDefs_Contacts = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvUDFDefsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddTextFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddNumericFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddSingleSelectionFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMultipleSelectionFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDateFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddTimeFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDateTimeFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.EditFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.pbRMTblRowEdit = new System.Windows.Forms.PictureBox();
            this.lbRMTblRowEdit = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.AddTextFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddNumericFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddSingleSelectionFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMultipleSelectionFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDateFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddTimeFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDateTimeFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteFieldToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUDFDefs)).BeginInit();
            this.dgvUDFDefsContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRMTblRowEdit)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvUDFDefs
            // 
            this.dgvUDFDefs.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Honeydew;
            this.dgvUDFDefs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUDFDefs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUDFDefs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUDFDefs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvUDFDefs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUDFDefs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UDFDef_IconType,
            this.UDFDef_ID,
            this.UDFDef_Type,
            this.UDFDef_Name,
            this.UDFDef_Attributes,
            this.UDFDef_Description,
            this.UDFDef_Companies,
            this.UDFDef_Individuals,
            this.UDFDefs_Contacts});
            this.dgvUDFDefs.ContextMenuStrip = this.dgvUDFDefsContextMenuStrip;
            this.dgvUDFDefs.Location = new System.Drawing.Point(5, 25);
            this.dgvUDFDefs.Name = "dgvUDFDefs";
            this.dgvUDFDefs.RowHeadersWidth = 25;
            this.dgvUDFDefs.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUDFDefs.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUDFDefs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUDFDefs.ShowCellToolTips = false;
            this.dgvUDFDefs.Size = new System.Drawing.Size(994, 375);
            this.dgvUDFDefs.TabIndex = 0;
            this.dgvUDFDefs.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUDFDefs_CellMouseDoubleClick);
            this.dgvUDFDefs.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUDFDefs_CellMouseEnter);
            this.dgvUDFDefs.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUDFDefs_CellMouseLeave);
            this.dgvUDFDefs.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUDFDefs_CellPainting);
            this.dgvUDFDefs.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUDFDefs_RowEnter);
            this.dgvUDFDefs.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvUDFDefs_RowsAdded);
            this.dgvUDFDefs.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvUDFDefs_RowsRemoved);
            this.dgvUDFDefs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvUDFDefs_KeyDown);
            // 
            // UDFDef_IconType
            // 
            this.UDFDef_IconType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.UDFDef_IconType.HeaderText = "";
            this.UDFDef_IconType.Image = ((System.Drawing.Image)(resources.GetObject("UDFDef_IconType.Image")));
            this.UDFDef_IconType.MinimumWidth = 20;
            this.UDFDef_IconType.Name = "UDFDef_IconType";
            this.UDFDef_IconType.ReadOnly = true;
            this.UDFDef_IconType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UDFDef_IconType.Width = 20;
            // 
            // UDFDef_ID
            // 
            this.UDFDef_ID.DataPropertyName = "ID";
            this.UDFDef_ID.HeaderText = "ID";
            this.UDFDef_ID.Name = "UDFDef_ID";
            this.UDFDef_ID.ReadOnly = true;
            this.UDFDef_ID.Visible = false;
            // 
            // UDFDef_Type
            // 
            this.UDFDef_Type.DataPropertyName = "Type";
            this.UDFDef_Type.HeaderText = "Type";
            this.UDFDef_Type.MinimumWidth = 100;
            this.UDFDef_Type.Name = "UDFDef_Type";
            this.UDFDef_Type.ReadOnly = true;
            // 
            // UDFDef_Name
            // 
            this.UDFDef_Name.DataPropertyName = "Name";
            this.UDFDef_Name.HeaderText = "Name";
            this.UDFDef_Name.MinimumWidth = 100;
            this.UDFDef_Name.Name = "UDFDef_Name";
            this.UDFDef_Name.ReadOnly = true;
            // 
            // UDFDef_Attributes
            // 
            this.UDFDef_Attributes.DataPropertyName = "Attributes";
            this.UDFDef_Attributes.HeaderText = "Attributes";
            this.UDFDef_Attributes.MinimumWidth = 100;
            this.UDFDef_Attributes.Name = "UDFDef_Attributes";
            this.UDFDef_Attributes.ReadOnly = true;
            // 
            // UDFDef_Description
            // 
            this.UDFDef_Description.DataPropertyName = "Description";
            this.UDFDef_Description.HeaderText = "Description";
            this.UDFDef_Description.MinimumWidth = 100;
            this.UDFDef_Description.Name = "UDFDef_Description";
            this.UDFDef_Description.ReadOnly = true;
            // 
            // UDFDef_Companies
            // 
            this.UDFDef_Companies.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.UDFDef_Companies.DataPropertyName = "Companies";
            this.UDFDef_Companies.HeaderText = "Companies";
            this.UDFDef_Companies.Name = "UDFDef_Companies";
            this.UDFDef_Companies.ReadOnly = true;
            this.UDFDef_Companies.Width = 65;
            // 
            // UDFDef_Individuals
            // 
            this.UDFDef_Individuals.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.UDFDef_Individuals.DataPropertyName = "Individuals";
            this.UDFDef_Individuals.HeaderText = "Individuals";
            this.UDFDef_Individuals.Name = "UDFDef_Individuals";
            this.UDFDef_Individuals.ReadOnly = true;
            this.UDFDef_Individuals.Width = 63;
            // 
            // UDFDefs_Contacts
            // 
            this.UDFDefs_Contacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.UDFDefs_Contacts.DataPropertyName = "Contacts";
            this.UDFDefs_Contacts.HeaderText = "Contacts";
            this.UDFDefs_Contacts.Name = "UDFDefs_Contacts";
            this.UDFDefs_Contacts.ReadOnly = true;
            this.UDFDefs_Contacts.Width = 55;
            // 
            // dgvUDFDefsContextMenuStrip
            // 
            this.dgvUDFDefsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddTextFieldToolStripMenuItem,
            this.AddNumericFieldToolStripMenuItem,
            this.AddSingleSelectionFieldToolStripMenuItem,
            this.AddMultipleSelectionFieldToolStripMenuItem,
            this.AddDateFieldToolStripMenuItem,
            this.AddTimeFieldToolStripMenuItem,
            this.AddDateTimeFieldToolStripMenuItem,
            this.toolStripSeparator9,
            this.EditFieldToolStripMenuItem,
            this.DeleteFieldToolStripMenuItem});
            this.dgvUDFDefsContextMenuStrip.Name = "dgvClientContextMenuStrip";
            this.dgvUDFDefsContextMenuStrip.Size = new System.Drawing.Size(232, 208);
            this.dgvUDFDefsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.dgvUDFDefsContextMenuStrip_Opening);
            // 
            // AddTextFieldToolStripMenuItem
            // 
            this.AddTextFieldToolStripMenuItem.Enabled = false;
            this.AddTextFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddTextFieldToolStripMenuItem.Image")));
            this.AddTextFieldToolStripMenuItem.Name = "AddTextFieldToolStripMenuItem";
            this.AddTextFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddTextFieldToolStripMenuItem.Text = "Add Text Field...";
            this.AddTextFieldToolStripMenuItem.Click += new System.EventHandler(this.AddTextFieldToolStripMenuItem_Click);
            // 
            // AddNumericFieldToolStripMenuItem
            // 
            this.AddNumericFieldToolStripMenuItem.Enabled = false;
            this.AddNumericFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddNumericFieldToolStripMenuItem.Image")));
            this.AddNumericFieldToolStripMenuItem.Name = "AddNumericFieldToolStripMenuItem";
            this.AddNumericFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddNumericFieldToolStripMenuItem.Text = "Add Numeric Field...";
            this.AddNumericFieldToolStripMenuItem.Click += new System.EventHandler(this.AddNumericFieldToolStripMenuItem_Click);
            // 
            // AddSingleSelectionFieldToolStripMenuItem
            // 
            this.AddSingleSelectionFieldToolStripMenuItem.Enabled = false;
            this.AddSingleSelectionFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddSingleSelectionFieldToolStripMenuItem.Image")));
            this.AddSingleSelectionFieldToolStripMenuItem.Name = "AddSingleSelectionFieldToolStripMenuItem";
            this.AddSingleSelectionFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddSingleSelectionFieldToolStripMenuItem.Text = "Add Single Selection Field...";
            this.AddSingleSelectionFieldToolStripMenuItem.Click += new System.EventHandler(this.AddSingleSelectionFieldToolStripMenuItem_Click);
            // 
            // AddMultipleSelectionFieldToolStripMenuItem
            // 
            this.AddMultipleSelectionFieldToolStripMenuItem.Enabled = false;
            this.AddMultipleSelectionFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddMultipleSelectionFieldToolStripMenuItem.Image")));
            this.AddMultipleSelectionFieldToolStripMenuItem.Name = "AddMultipleSelectionFieldToolStripMenuItem";
            this.AddMultipleSelectionFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddMultipleSelectionFieldToolStripMenuItem.Text = "Add Multiple Selection Field...";
            this.AddMultipleSelectionFieldToolStripMenuItem.Click += new System.EventHandler(this.AddMultipleSelectionFieldToolStripMenuItem_Click);
            // 
            // AddDateFieldToolStripMenuItem
            // 
            this.AddDateFieldToolStripMenuItem.Enabled = false;
            this.AddDateFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddDateFieldToolStripMenuItem.Image")));
            this.AddDateFieldToolStripMenuItem.Name = "AddDateFieldToolStripMenuItem";
            this.AddDateFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddDateFieldToolStripMenuItem.Text = "Add Date Field...";
            this.AddDateFieldToolStripMenuItem.Click += new System.EventHandler(this.AddDateFieldToolStripMenuItem_Click);
            // 
            // AddTimeFieldToolStripMenuItem
            // 
            this.AddTimeFieldToolStripMenuItem.Enabled = false;
            this.AddTimeFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddTimeFieldToolStripMenuItem.Image")));
            this.AddTimeFieldToolStripMenuItem.Name = "AddTimeFieldToolStripMenuItem";
            this.AddTimeFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddTimeFieldToolStripMenuItem.Text = "Add Time Field...";
            this.AddTimeFieldToolStripMenuItem.Click += new System.EventHandler(this.AddTimeFieldToolStripMenuItem_Click);
            // 
            // AddDateTimeFieldToolStripMenuItem
            // 
            this.AddDateTimeFieldToolStripMenuItem.Enabled = false;
            this.AddDateTimeFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddDateTimeFieldToolStripMenuItem.Image")));
            this.AddDateTimeFieldToolStripMenuItem.Name = "AddDateTimeFieldToolStripMenuItem";
            this.AddDateTimeFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.AddDateTimeFieldToolStripMenuItem.Text = "Add Date-Time Field...";
            this.AddDateTimeFieldToolStripMenuItem.Click += new System.EventHandler(this.AddDateTimeFieldToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(228, 6);
            // 
            // EditFieldToolStripMenuItem
            // 
            this.EditFieldToolStripMenuItem.Enabled = false;
            this.EditFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EditFieldToolStripMenuItem.Image")));
            this.EditFieldToolStripMenuItem.Name = "EditFieldToolStripMenuItem";
            this.EditFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.EditFieldToolStripMenuItem.Text = "Edit Field...";
            this.EditFieldToolStripMenuItem.Click += new System.EventHandler(this.EditFieldToolStripMenuItem_Click);
            // 
            // DeleteFieldToolStripMenuItem
            // 
            this.DeleteFieldToolStripMenuItem.Enabled = false;
            this.DeleteFieldToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DeleteFieldToolStripMenuItem.Image")));
            this.DeleteFieldToolStripMenuItem.Name = "DeleteFieldToolStripMenuItem";
            this.DeleteFieldToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.DeleteFieldToolStripMenuItem.Text = "Delete Field...";
            this.DeleteFieldToolStripMenuItem.Click += new System.EventHandler(this.DeleteFieldToolStripMenuItem_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(915, 456);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbRMTblRowEdit
            // 
            this.pbRMTblRowEdit.Image = ((System.Drawing.Image)(resources.GetObject("pbRMTblRowEdit.Image")));
            this.pbRMTblRowEdit.Location = new System.Drawing.Point(34, 5);
            this.pbRMTblRowEdit.Name = "pbRMTblRowEdit";
            this.pbRMTblRowEdit.Size = new System.Drawing.Size(21, 19);
            this.pbRMTblRowEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRMTblRowEdit.TabIndex = 10;
            this.pbRMTblRowEdit.TabStop = false;
            // 
            // lbRMTblRowEdit
            // 
            this.lbRMTblRowEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRMTblRowEdit.AutoSize = true;
            this.lbRMTblRowEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRMTblRowEdit.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbRMTblRowEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRMTblRowEdit.Location = new System.Drawing.Point(61, 9);
            this.lbRMTblRowEdit.Name = "lbRMTblRowEdit";
            this.lbRMTblRowEdit.Size = new System.Drawing.Size(237, 13);
            this.lbRMTblRowEdit.TabIndex = 1;
            this.lbRMTblRowEdit.Text = "Right Mouse Click in table to Add, Edit or Delete.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddTextFieldToolStripMenuItem2,
            this.AddNumericFieldToolStripMenuItem2,
            this.AddSingleSelectionFieldToolStripMenuItem2,
            this.AddMultipleSelectionFieldToolStripMenuItem2,
            this.AddDateFieldToolStripMenuItem2,
            this.AddTimeFieldToolStripMenuItem2,
            this.AddDateTimeFieldToolStripMenuItem2,
            this.toolStripSeparator1,
            this.EditFieldToolStripMenuItem2,
            this.DeleteFieldToolStripMenuItem2});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1002, 47);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // AddTextFieldToolStripMenuItem2
            // 
            this.AddTextFieldToolStripMenuItem2.Enabled = false;
            this.AddTextFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddTextFieldToolStripMenuItem2.Image")));
            this.AddTextFieldToolStripMenuItem2.Name = "AddTextFieldToolStripMenuItem2";
            this.AddTextFieldToolStripMenuItem2.Size = new System.Drawing.Size(110, 20);
            this.AddTextFieldToolStripMenuItem2.Text = "Add Text Field";
            this.AddTextFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddTextFieldToolStripMenuItem_Click);
            // 
            // AddNumericFieldToolStripMenuItem2
            // 
            this.AddNumericFieldToolStripMenuItem2.Enabled = false;
            this.AddNumericFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddNumericFieldToolStripMenuItem2.Image")));
            this.AddNumericFieldToolStripMenuItem2.Name = "AddNumericFieldToolStripMenuItem2";
            this.AddNumericFieldToolStripMenuItem2.Size = new System.Drawing.Size(134, 20);
            this.AddNumericFieldToolStripMenuItem2.Text = "Add Numeric Field";
            this.AddNumericFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddNumericFieldToolStripMenuItem_Click);
            // 
            // AddSingleSelectionFieldToolStripMenuItem2
            // 
            this.AddSingleSelectionFieldToolStripMenuItem2.Enabled = false;
            this.AddSingleSelectionFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddSingleSelectionFieldToolStripMenuItem2.Image")));
            this.AddSingleSelectionFieldToolStripMenuItem2.Name = "AddSingleSelectionFieldToolStripMenuItem2";
            this.AddSingleSelectionFieldToolStripMenuItem2.Size = new System.Drawing.Size(171, 20);
            this.AddSingleSelectionFieldToolStripMenuItem2.Text = "Add Single Selection Field";
            this.AddSingleSelectionFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddSingleSelectionFieldToolStripMenuItem_Click);
            // 
            // AddMultipleSelectionFieldToolStripMenuItem2
            // 
            this.AddMultipleSelectionFieldToolStripMenuItem2.Enabled = false;
            this.AddMultipleSelectionFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddMultipleSelectionFieldToolStripMenuItem2.Image")));
            this.AddMultipleSelectionFieldToolStripMenuItem2.Name = "AddMultipleSelectionFieldToolStripMenuItem2";
            this.AddMultipleSelectionFieldToolStripMenuItem2.Size = new System.Drawing.Size(183, 20);
            this.AddMultipleSelectionFieldToolStripMenuItem2.Text = "Add Multiple Selection Field";
            this.AddMultipleSelectionFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddMultipleSelectionFieldToolStripMenuItem_Click);
            // 
            // AddDateFieldToolStripMenuItem2
            // 
            this.AddDateFieldToolStripMenuItem2.Enabled = false;
            this.AddDateFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddDateFieldToolStripMenuItem2.Image")));
            this.AddDateFieldToolStripMenuItem2.Name = "AddDateFieldToolStripMenuItem2";
            this.AddDateFieldToolStripMenuItem2.Size = new System.Drawing.Size(112, 20);
            this.AddDateFieldToolStripMenuItem2.Text = "Add Date Field";
            this.AddDateFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddDateFieldToolStripMenuItem_Click);
            // 
            // AddTimeFieldToolStripMenuItem2
            // 
            this.AddTimeFieldToolStripMenuItem2.Enabled = false;
            this.AddTimeFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddTimeFieldToolStripMenuItem2.Image")));
            this.AddTimeFieldToolStripMenuItem2.Name = "AddTimeFieldToolStripMenuItem2";
            this.AddTimeFieldToolStripMenuItem2.Size = new System.Drawing.Size(115, 20);
            this.AddTimeFieldToolStripMenuItem2.Text = "Add Time Field";
            this.AddTimeFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddTimeFieldToolStripMenuItem_Click);
            // 
            // AddDateTimeFieldToolStripMenuItem2
            // 
            this.AddDateTimeFieldToolStripMenuItem2.Enabled = false;
            this.AddDateTimeFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("AddDateTimeFieldToolStripMenuItem2.Image")));
            this.AddDateTimeFieldToolStripMenuItem2.Name = "AddDateTimeFieldToolStripMenuItem2";
            this.AddDateTimeFieldToolStripMenuItem2.Size = new System.Drawing.Size(144, 20);
            this.AddDateTimeFieldToolStripMenuItem2.Text = "Add Date-Time Field";
            this.AddDateTimeFieldToolStripMenuItem2.Click += new System.EventHandler(this.AddDateTimeFieldToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // EditFieldToolStripMenuItem2
            // 
            this.EditFieldToolStripMenuItem2.Enabled = false;
            this.EditFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("EditFieldToolStripMenuItem2.Image")));
            this.EditFieldToolStripMenuItem2.Name = "EditFieldToolStripMenuItem2";
            this.EditFieldToolStripMenuItem2.Size = new System.Drawing.Size(83, 20);
            this.EditFieldToolStripMenuItem2.Text = "Edit Field";
            this.EditFieldToolStripMenuItem2.Click += new System.EventHandler(this.EditFieldToolStripMenuItem_Click);
            // 
            // DeleteFieldToolStripMenuItem2
            // 
            this.DeleteFieldToolStripMenuItem2.Enabled = false;
            this.DeleteFieldToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("DeleteFieldToolStripMenuItem2.Image")));
            this.DeleteFieldToolStripMenuItem2.Name = "DeleteFieldToolStripMenuItem2";
            this.DeleteFieldToolStripMenuItem2.Size = new System.Drawing.Size(96, 20);
            this.DeleteFieldToolStripMenuItem2.Text = "Delete Field";
            this.DeleteFieldToolStripMenuItem2.Click += new System.EventHandler(this.DeleteFieldToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgvUDFDefs);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lbRMTblRowEdit);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pbRMTblRowEdit);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1002, 403);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1002, 450);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // frmUDFDefs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 491);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUDFDefs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Defined Field Definitions";
            this.Load += new System.EventHandler(this.frmUDFDefs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUDFDefs)).EndInit();
            this.dgvUDFDefsContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRMTblRowEdit)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView dgvUDFDefs;
        private System.Windows.Forms.PictureBox pbRMTblRowEdit;
        private System.Windows.Forms.Label lbRMTblRowEdit;
        private System.Windows.Forms.ContextMenuStrip dgvUDFDefsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AddTextFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddNumericFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddSingleSelectionFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddMultipleSelectionFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddDateFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddTimeFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddDateTimeFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem EditFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteFieldToolStripMenuItem;
        internal System.Collections.Hashtable m_colIcons;
        internal clsSQLiteDB m_objDB;
        private lanviVio.alvalinClsDataGridViewMessage m_objUDFDefsEmpty;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip m_ttdgvUDFDefs;
        private System.Windows.Forms.DataGridViewImageColumn UDFDef_IconType;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFDef_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFDef_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFDef_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFDef_Attributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn UDFDef_Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UDFDef_Companies;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UDFDef_Individuals;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UDFDefs_Contacts;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem AddTextFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem AddNumericFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem AddSingleSelectionFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem AddMultipleSelectionFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem AddDateFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem AddTimeFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem AddDateTimeFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EditFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem DeleteFieldToolStripMenuItem2;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    }
}
