using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace lanviVio
{
    /// <summary>
    /// Fills a combo box with the installed font families and draws each entry in its own face
    /// beside a sample patch.
    /// </summary>
    public class alvalinClsComboBoxInstalledFonts
    {
        private ComboBox m_cb;

        public alvalinClsComboBoxInstalledFonts(ComboBox cb)
        {
            m_cb = cb;

            m_cb.DropDownStyle = ComboBoxStyle.DropDownList;

            // Turn on drawing of the combobox items
            m_cb.DrawMode = DrawMode.OwnerDrawVariable;

            // Add event handler for the drawing of combobox items
            m_cb.DrawItem += new DrawItemEventHandler(M_cb_DrawItem);
            PopulateDropDown(m_cb);
        }

        private void M_cb_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;

            // Don't draw if there are no items.  The call to DrawItem occurs on your behalf
            // at least once by the class you are overriding.  So, it is important to make sure
            // there is an item to draw or you will get an error.
            if (e.Index < 0) return;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                using (Brush bBack = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight)))
                    g.FillRectangle(bBack, e.Bounds);
            else
                using (Brush bBack = new SolidBrush(m_cb.BackColor))
                    g.FillRectangle(bBack, e.Bounds);

            // Retrieve the font family of the item from the list.
            FontFamily theFontFamily = (FontFamily)((ComboBox)sender).Items[e.Index];

            // The style comes from GetDefaultStyle because building a font with a style the family
            // lacks throws.
            Font tFont = new Font(theFontFamily.Name, ((ComboBox)sender).Font.SizeInPoints, GetDefaultStyle(theFontFamily));

            // Offset the text to accommodate the sample patch.
            Rectangle rectTextBounds = e.Bounds;
            // The first 50 pixels are left for the sample patch drawn below.
            rectTextBounds.X = e.Bounds.X + 50;


            using StringFormat tSF = new StringFormat();
            using Brush tBFore = new SolidBrush(m_cb.ForeColor);
            tSF.LineAlignment = StringAlignment.Center;

            // Draw the string
            g.DrawString(theFontFamily.Name, tFont, tBFore, rectTextBounds, tSF);


            // The patch background uses the inactive caption colour so the sample text stands
            // apart from the row.
            Color tC = Color.FromName(Color.FromKnownColor(KnownColor.InactiveCaption).Name);
            Brush tB = new SolidBrush(tC);

            Rectangle rect = e.Bounds;

            rect.Width = 50;
            rect.Y = e.Bounds.Y + 2;
            rect.Height = e.Bounds.Height - 4;
            g.FillRectangle(tB, rect);

            // The sample text is drawn in the item's own font over the patch.
            g.DrawString("Abc123", tFont, tBFore, rect, tSF);

            tB.Dispose();
            tFont.Dispose();
        }

        private void PopulateDropDown(ComboBox cb)
        {
            FontFamily[] fonts;

            InstalledFontCollection ifcFonts = new InstalledFontCollection();
            fonts = ifcFonts.Families;

            // Binding to the family array keeps the items as FontFamily objects, which the drawing
            // code casts back.
            m_cb.DataSource = fonts;
            m_cb.DisplayMember = "Name";
        }

        /// <summary>
        /// Tries Regular, then Bold, then Italic; if none is reported, Regular is returned anyway.
        /// </summary>
        private FontStyle GetDefaultStyle(FontFamily ff)
        {
            var defaultFontStyle = FontStyle.Regular;

            if (ff.IsStyleAvailable(FontStyle.Regular))
            {
                defaultFontStyle = FontStyle.Regular;
            }
            else if (ff.IsStyleAvailable(FontStyle.Bold))
            {
                defaultFontStyle = FontStyle.Bold;
            }
            else if (ff.IsStyleAvailable(FontStyle.Italic))
            {
                defaultFontStyle = FontStyle.Italic;
            }

            return defaultFontStyle;
        }

        ~alvalinClsComboBoxInstalledFonts()
        {
            // Remove the handler.Otherwise its believed the ComboBox
            // will hold onto a reference to this.  
            m_cb.DrawItem -= new DrawItemEventHandler(M_cb_DrawItem);
        }
    }
}
