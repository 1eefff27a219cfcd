/*
 * Edits one value of a user-defined field in a modal dialog. The caller sets the public fields
 * first: the database object, the type, the length, the list items, the current value and the ids.
 * Load copies these into the one group box that matches the type and shrinks the form to fit it.
 * Ok turns the control's contents back into text in m_tValue, inserts or updates through m_objDB,
 * then stamps the contact and client as modified. The ItemCheck handler keeps "Single" lists to
 * one checked item and shares a flag with Load that makes it ignore checks set by code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using lanviVio;

namespace Minimizer
{
	public class frmUDF : System.Windows.Forms.Form
	{
		public clsSQLiteDB m_objDB;				// database object
		public DateTime m_dtLastModified;		// date/time of last modification

		public long		m_lUDFDef_ID = -1;
		public string	m_tName = null;
		public string	m_tDescription = null;
		public string	m_tType = null;
		/// <summary>
		/// Serves as MaxLength for "String" and as DecimalPlaces for "Number", cast to int in both
		/// cases.
		/// </summary>
		public long		m_lLength = -1;
		/// <summary>
		/// Holds the choices for "Single" and "Multiple", but the format argument for "Date",
		/// "Time" and "DateTime".
		/// </summary>
		public string	m_tListItems = null;
		public string   m_tValue = null;
		/// <summary>
		/// Left at -1, Ok inserts a new record; any other value makes it update.
		/// </summary>
		public long		m_lUDF_ID = -1;
		public long		m_lContactsID = -1;
		public long		m_lClientID = -1;
		/// <summary>
		/// While true, clSelection_ItemCheck returns at once, so checks made by code are not
		/// undone.
		/// </summary>
		private bool bSuppressItemCheckEvent = false;

		private System.Windows.Forms.GroupBox gbTextField;
		private System.Windows.Forms.GroupBox gbSelectionField;
		private System.Windows.Forms.GroupBox gbNumericField;
		private System.Windows.Forms.GroupBox gbDateTimeField;
		internal System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.Label lbDescription;
		private System.Windows.Forms.Label lbFieldName;
		internal System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOk;
		internal System.Windows.Forms.CheckedListBox clSelection;
		internal System.Windows.Forms.TextBox tbField;
		internal System.Windows.Forms.NumericUpDown nmField;
		internal System.Windows.Forms.DateTimePicker dtField;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmUDF()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmUDF_Load(object sender, System.EventArgs e)
		{
			try
			{
				tbName.Text = m_tName;
				tbDescription.Text = m_tDescription;
				switch (m_tType)
				{
					case "String":
						// The form is sized for the 199-pixel selection box, so the smaller box's
						// height is subtracted; for the 60-pixel text box the form loses 139
						// pixels.
						this.Height -= gbSelectionField.Height - gbTextField.Height;
						gbTextField.Visible = true;
						tbField.MaxLength = (int)m_lLength;
						tbField.Text = m_tValue;
						break;
					case "Number":
						this.Height -= gbSelectionField.Height - gbNumericField.Height;
						gbNumericField.Visible = true;
						nmField.DecimalPlaces = (int)m_lLength;
						// An empty value becomes "0" so Decimal.Parse does not throw; non-numeric
						// text still throws and lands in the catch below.
						if (String.IsNullOrEmpty(m_tValue)) m_tValue = "0";
						nmField.Value = Decimal.Parse(m_tValue);
						break;
					case "Single":
					case "Multiple":
						gbSelectionField.Visible = true;
						// This limits highlighting to one row only; how many items may be checked
						// is governed by clSelection_ItemCheck.
						clSelection.SelectionMode = System.Windows.Forms.SelectionMode.One;
						// Choices and saved values are lines joined by "\r\n". Strip '\n', then
						// split on '\r'. An empty or missing value yields one empty entry, which
						// matches no item.
						m_tListItems = m_tListItems.Replace("\n", "");
						string[] tListItemArr = m_tListItems.Split(new Char[] { '\r' });
						m_tValue = (m_tValue ?? "").Replace("\n", "");
						string[] tValueArr = m_tValue.Split(new Char[] { '\r' });
						// Without the flag, a "Single" field with several saved values would have
						// each earlier check cleared as the next item is added.
						bSuppressItemCheckEvent = true;
						foreach (string s in tListItemArr) clSelection.Items.Add(s, tValueArr.Contains(s));
						bSuppressItemCheckEvent = false;
						break;
					case "Date":
						gbDateTimeField.Text = "Date Field";
						this.Height -= gbSelectionField.Height - gbDateTimeField.Height;
						gbDateTimeField.Visible = true;
						dtField.Format = DateTimePickerFormat.Custom;
						dtField.CustomFormat = alvalinClsMiscellaneous.GetGlobalDateTimeFormat(m_tListItems);
						// An empty or unparseable value shows the current time instead.
						if (DateTime.TryParse(m_tValue, out DateTime dateResult))
						{
							dtField.Value = dateResult;
						}
						else
						{
							dtField.Value = DateTime.Now;
						}
						break;
					case "Time":
						gbDateTimeField.Text = "Time Field";
						this.Height -= gbSelectionField.Height - gbDateTimeField.Height;
						gbDateTimeField.Visible = true;
						// Shows a spinner instead of a drop-down calendar for time-only editing.
						dtField.ShowUpDown = true;
						dtField.Format = DateTimePickerFormat.Custom;
						dtField.CustomFormat = alvalinClsMiscellaneous.GetGlobalDateTimeFormat(m_tListItems);
						if (DateTime.TryParse(m_tValue, out DateTime timeResult))
						{
							dtField.Value = timeResult;
						}
						else
						{
							dtField.Value = DateTime.Now;
						}
						break;
                    case "DateTime":
                        gbDateTimeField.Text = "DateTime Field";
                        this.Height -= gbSelectionField.Height - gbDateTimeField.Height;
                        gbDateTimeField.Visible = true;
                        dtField.Format = DateTimePickerFormat.Custom;
                        dtField.CustomFormat = alvalinClsMiscellaneous.GetGlobalDateTimeFormat(m_tListItems);
                        if (DateTime.TryParse(m_tValue, out DateTime dateTimeResult))
                        {
                            dtField.Value = dateTimeResult;
                        }
                        else
                        {
                            dtField.Value = DateTime.Now;
                        }
                        break;
                }
			}
			catch (Exception ex)
			{
				// Any failure, such as a bad number, leaves the dialog open with its controls only
				// partly filled.
				MessageBox.Show(this, ex.Message, "Error Loading frmUDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btOk_Click(object sender, System.EventArgs e)
		{
			// get value from the appropriate control for this type
			switch (m_tType)
			{
				case "String":
					m_tValue = tbField.Text;
					break;
				case "Number":
					m_tValue = nmField.Value.ToString();
					break;
				case "Date":
				case "Time":
				case "DateTime":
					// The "s" pattern gives year-month-dayTHH:mm:ss; the 'T' becomes a space
					// whatever the field type.
					m_tValue = dtField.Value.ToString("s").Replace('T', ' ');
					break;
				case "Single":
				case "Multiple":
					m_tValue = "";
					// Joins with "\r\n", the form Load splits; the list is Sorted, so values are
					// saved in sorted order, not in their stored order.
					foreach (string s in clSelection.CheckedItems)
					{
						if (m_tValue.Length > 0) m_tValue += "\r\n";
						m_tValue += s;
					}
					break;
			}

			int iReply = -1;
			if (m_lUDF_ID == -1) // new UDF
			{
				iReply = m_objDB.InsertUDF(this);
			}
			else // modified UDF
			{
				iReply = m_objDB.UpdateUDF(this);
			}
			// btOk's DialogResult is OK and would close the dialog, so a non-positive reply resets
			// it to None. The client update is skipped when its id equals the contact id.
			if (iReply > 0)				// update and user data field successful
			{
				m_dtLastModified = DateTime.Now;
				this.m_objDB.UpdateClientLastModified(this, m_lContactsID, m_dtLastModified);
				if (m_lClientID != m_lContactsID) this.m_objDB.UpdateClientLastModified(this, m_lClientID, m_dtLastModified);
				this.Close();
			}
			else this.DialogResult = DialogResult.None;	// nothing saved: the dialog stays open
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// only allow one item to be selected at a time
		private void clSelection_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (bSuppressItemCheckEvent) return;
			switch (m_tType)
			{
				case "Single":
					// ItemCheck fires before the new state is applied, so clearing every checked
					// item leaves only the one being clicked. The indices are copied with ToArray
					// because unchecking changes CheckedIndices, and the flag silences the nested
					// ItemCheck events.
					foreach (int iCheckedIndex in clSelection.CheckedIndices.Cast<int>().ToArray())
					{
						bSuppressItemCheckEvent = true;
						clSelection.SetItemChecked(iCheckedIndex, false);
					}
					bSuppressItemCheckEvent = false;
					break;
			}
		}

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// All four group boxes sit hidden at the same spot, (12, 100); frmUDF_Load shows one of
		/// them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDF));
			this.gbTextField = new System.Windows.Forms.GroupBox();
			this.tbField = new System.Windows.Forms.TextBox();
			this.gbSelectionField = new System.Windows.Forms.GroupBox();
			this.clSelection = new System.Windows.Forms.CheckedListBox();
			this.gbNumericField = new System.Windows.Forms.GroupBox();
			this.nmField = new System.Windows.Forms.NumericUpDown();
			this.gbDateTimeField = new System.Windows.Forms.GroupBox();
			this.dtField = new System.Windows.Forms.DateTimePicker();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.lbDescription = new System.Windows.Forms.Label();
			this.lbFieldName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOk = new System.Windows.Forms.Button();
			this.gbTextField.SuspendLayout();
			this.gbSelectionField.SuspendLayout();
			this.gbNumericField.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmField)).BeginInit();
			this.gbDateTimeField.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTextField
			// 
			this.gbTextField.Controls.Add(this.tbField);
			this.gbTextField.Location = new System.Drawing.Point(12, 100);
			this.gbTextField.Name = "gbTextField";
			this.gbTextField.Size = new System.Drawing.Size(300, 60);
			this.gbTextField.TabIndex = 2;
			this.gbTextField.TabStop = false;
			this.gbTextField.Text = "Text Field";
			this.gbTextField.Visible = false;
			// 
			// tbField
			// 
			this.tbField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbField.Location = new System.Drawing.Point(19, 20);
			this.tbField.Name = "tbField";
			this.tbField.Size = new System.Drawing.Size(274, 20);
			this.tbField.TabIndex = 0;
			// 
			// gbSelectionField
			// 
			this.gbSelectionField.Controls.Add(this.clSelection);
			this.gbSelectionField.Location = new System.Drawing.Point(12, 100);
			this.gbSelectionField.Name = "gbSelectionField";
			this.gbSelectionField.Size = new System.Drawing.Size(300, 199);
			this.gbSelectionField.TabIndex = 1;
			this.gbSelectionField.TabStop = false;
			this.gbSelectionField.Text = "Selection Field";
			this.gbSelectionField.Visible = false;
			// 
			// clSelection
			// 
			this.clSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.clSelection.CheckOnClick = true;
			this.clSelection.Location = new System.Drawing.Point(6, 19);
			this.clSelection.Name = "clSelection";
			this.clSelection.Size = new System.Drawing.Size(288, 169);
			this.clSelection.Sorted = true;
			this.clSelection.TabIndex = 0;
			this.clSelection.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clSelection_ItemCheck);
			// 
			// gbNumericField
			// 
			this.gbNumericField.Controls.Add(this.nmField);
			this.gbNumericField.Location = new System.Drawing.Point(12, 100);
			this.gbNumericField.Name = "gbNumericField";
			this.gbNumericField.Size = new System.Drawing.Size(300, 61);
			this.gbNumericField.TabIndex = 3;
			this.gbNumericField.TabStop = false;
			this.gbNumericField.Text = "Numeric Field";
			this.gbNumericField.Visible = false;
			// 
			// nmField
			// 
			this.nmField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nmField.Location = new System.Drawing.Point(19, 30);
			this.nmField.Maximum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	0});
			this.nmField.Minimum = new System.Decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	-2147483648});
			this.nmField.Name = "nmField";
			this.nmField.Size = new System.Drawing.Size(274, 20);
			this.nmField.TabIndex = 0;
			// 
			// gbDateTimeField
			// 
			this.gbDateTimeField.Controls.Add(this.dtField);
			this.gbDateTimeField.Location = new System.Drawing.Point(12, 100);
			this.gbDateTimeField.Name = "gbDateTimeField";
			this.gbDateTimeField.Size = new System.Drawing.Size(300, 80);
			this.gbDateTimeField.TabIndex = 4;
			this.gbDateTimeField.TabStop = false;
			this.gbDateTimeField.Text = "Date-Time Field";
			this.gbDateTimeField.Visible = false;
			// 
			// dtField
			// 
			this.dtField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dtField.CustomFormat = "";
			this.dtField.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtField.Location = new System.Drawing.Point(19, 35);
			this.dtField.Name = "dtField";
			this.dtField.Size = new System.Drawing.Size(274, 20);
			this.dtField.TabIndex = 0;
			this.dtField.Value = new System.DateTime(2018, 5, 11, 0, 0, 0, 0);
			// 
			// tbDescription
			// 
			this.tbDescription.BackColor = System.Drawing.SystemColors.Control;
			this.tbDescription.Enabled = false;
			this.tbDescription.Location = new System.Drawing.Point(12, 74);
			this.tbDescription.MaxLength = 255;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.Size = new System.Drawing.Size(294, 20);
			this.tbDescription.TabIndex = 16;
			// 
			// lbDescription
			// 
			this.lbDescription.AutoSize = true;
			this.lbDescription.Location = new System.Drawing.Point(9, 58);
			this.lbDescription.Name = "lbDescription";
			this.lbDescription.Size = new System.Drawing.Size(60, 13);
			this.lbDescription.TabIndex = 15;
			this.lbDescription.Text = "Description";
			// 
			// lbFieldName
			// 
			this.lbFieldName.AutoSize = true;
			this.lbFieldName.Location = new System.Drawing.Point(9, 14);
			this.lbFieldName.Name = "lbFieldName";
			this.lbFieldName.Size = new System.Drawing.Size(60, 13);
			this.lbFieldName.TabIndex = 11;
			this.lbFieldName.Text = "Field Name";
			// 
			// tbName
			// 
			this.tbName.BackColor = System.Drawing.SystemColors.Control;
			this.tbName.Enabled = false;
			this.tbName.Location = new System.Drawing.Point(12, 30);
			this.tbName.MaxLength = 50;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(294, 20);
			this.tbName.TabIndex = 13;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(170, 316);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 0;
			this.btCancel.Text = "Cancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btOk
			// 
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Location = new System.Drawing.Point(67, 316);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 5;
			this.btOk.Text = "Ok";
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// frmUDF
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(323, 365);
			this.Controls.Add(this.gbSelectionField);
			this.Controls.Add(this.tbDescription);
			this.Controls.Add(this.lbDescription);
			this.Controls.Add(this.lbFieldName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.gbTextField);
			this.Controls.Add(this.gbNumericField);
			this.Controls.Add(this.gbDateTimeField);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUDF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Defined Field";
			this.Load += new System.EventHandler(this.frmUDF_Load);
			this.gbTextField.ResumeLayout(false);
			this.gbTextField.PerformLayout();
			this.gbSelectionField.ResumeLayout(false);
			this.gbNumericField.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nmField)).EndInit();
			this.gbDateTimeField.ResumeLayout(false);
			this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion


    }
}
