using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace lanviVio
{
    /// <summary>
    /// Fills a combo box with the names of every KnownColor and draws a colour patch beside each
    /// name.
    /// </summary>
    public class alvalinClsComboBoxKnownColors
    {
        private ComboBox m_cb;

        public alvalinClsComboBoxKnownColors(ComboBox cb)
        {
            m_cb = cb;

            m_cb.DropDownStyle = ComboBoxStyle.DropDownList;

            // Turn on drawing of the combobox items
            m_cb.DrawMode = DrawMode.OwnerDrawFixed;

            // Add event handler for the drawing of combobox items
            m_cb.DrawItem += new DrawItemEventHandler(M_cb_DrawItem);
            PopulateDropDown(m_cb);
            // The list is never empty, so a first selection always exists.
            m_cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Gives the selected name as a Color, falling back to WindowText if the conversion throws.
        /// </summary>
        public Color cKnownColor
        {
            get
            {
                Color cColor = Color.FromKnownColor(KnownColor.WindowText);

                try
                {
                    cColor = Color.FromName(m_cb.Text);
                }
                catch
                { }

                return cColor;
            }
        }

        private void PopulateDropDown(ComboBox cb)
        {
            KnownColor[] colors = (KnownColor[])Enum.GetValues(typeof(KnownColor));

            // go through all of the Major KnownColors...
            foreach (KnownColor kc in colors)
            {
                // Get the color out of the KnownColor enum
                Color knownColor = Color.FromKnownColor(kc);

                cb.Items.Add(knownColor.Name);
            }

            // Sizes the drop-down so exactly MaxDropDownItems rows of the fixed height are
            // visible.
            cb.DropDownHeight = cb.ItemHeight * cb.MaxDropDownItems;
        }

        private void M_cb_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;

            // Don't draw if there are no items.  The call to DrawItem occurs on your behalf
            // at least once by the class you are overriding.  So, it is important to make sure
            // there is an item to draw or you will get an error.
            if (e.Index < 0)
            {
                return;
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                using (Brush bBack = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight)))
                    g.FillRectangle(bBack, e.Bounds);
            else
                using (Brush bBack = new SolidBrush(m_cb.BackColor))
                    g.FillRectangle(bBack, e.Bounds);

            // Retrieve item from list.  The list only contains known color names, so
            // the color name is the Text of the item.
            string theColorName = ((ComboBox)sender).Items[e.Index].ToString();

            // The items are KnownColor names, so FromName gives back the matching colour.
            Color theColorValue = Color.FromName(theColorName);

            // Create a brush based on the color of the item.
            Brush aBrush = new SolidBrush(theColorValue);

            // Draw the string
            using (Brush bFore = new SolidBrush(m_cb.ForeColor))
                g.DrawString(theColorName, m_cb.Font, bFore, e.Bounds.X + 50, e.Bounds.Top);
            
            // Draw the colorpatch in the first 50 pixels of the item
            g.FillRectangle(aBrush, e.Bounds.X, e.Bounds.Y + 2, 50, e.Bounds.Height - 4);

            // Cleanup
            aBrush.Dispose();
        }

        ~alvalinClsComboBoxKnownColors()
        {
            // Remove the handler.Otherwise its believed the ComboBox
            // will hold onto a reference to this.  
            m_cb.DrawItem -= new DrawItemEventHandler(M_cb_DrawItem);
        }
    }
}
