/*
 * Attaches to an existing TextBox and turns it into a percent field. The box shows the value as a
 * culture percent with a fixed number of decimals when it is not being edited, shows the bare
 * fraction on Enter (12.50 percent becomes "0.125"), and Validating parses the text back into the
 * stored fraction. m_dValue changes only in UpdatePercent. m_bSuppressTextChanged stops the
 * handlers' own Text writes from re-entering TextChanged. m_bKeyPressed lets typed edits through
 * unformatted, so only Text changes made in code are normalized at once.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

namespace lanviVio
{
    public class alvalinClsPercentTextBoxExt
    {
        private TextBox m_TB;
        /// <summary>
        /// The fraction, not the percent: 0.125 for 12.5 percent.
        /// </summary>
        private double m_dValue = 0;
        private int m_iDecimalPlaces = 2;
        /// <summary>
        /// True while a handler is writing tb.Text, so the TextChanged that this raises does not
        /// reformat the text again.
        /// </summary>
        private bool m_bSuppressTextChanged = false;
        /// <summary>
        /// Set by typing and cleared at the end of each TextChanged.
        /// </summary>
        private bool m_bKeyPressed = false;

        public alvalinClsPercentTextBoxExt(TextBox tb, int iDecimalPlaces = 2, string tPercent = "0")
        {
            m_TB = tb;
            m_TB.Enter += M_TB_Enter;
            m_TB.Validating += M_TB_Validating;
            m_TB.KeyPress += M_TB_KeyPress;
            m_TB.KeyDown += M_TB_KeyDown;
            m_TB.TextChanged += M_TB_TextChanged;
            // Values outside 0 to 9 keep the default of 2.
            if (iDecimalPlaces >= 0 && iDecimalPlaces <= 9) m_iDecimalPlaces = iDecimalPlaces;
            // The TextChanged handler is already attached, so a changed Text runs UpdatePercent
            // here and the initial value is set and formatted.
            m_TB.Text = tPercent;
        }

        public double PercentDoubleValue
        {
            get
            {
                return m_dValue;
            }
        }

        /// <summary>
        /// Formatted with the invariant culture, so the decimal point is "." whatever the user's
        /// locale.
        /// </summary>
        public string PercentInvariantDoubleValue
        {
            get
            {
                // The whole fraction, so 12.5 % gives "0.125".
                return String.Format(CultureInfo.InvariantCulture, "{0}", m_dValue);
            }
        }

        private void M_TB_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                string tR = EditPercent(tb.Text);
                m_bSuppressTextChanged = true;
                tb.Text = tR;
            }
            catch
            {
            }
            finally
            {
                m_bSuppressTextChanged = false;
            }
        }

        private void M_TB_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                // UpdatePercent throws on unparsable text; the catch then keeps focus in the box
                // through e.Cancel, and m_dValue keeps its previous value.
                string tR = UpdatePercent(tb.Text);
                m_bSuppressTextChanged = true;
                tb.Text = tR;
            }
            catch
            {
                MessageBox.Show(m_TB.Parent, "Invalid format.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            finally
            {
                m_bSuppressTextChanged = false;
            }
        }

        private void M_TB_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            try
            {
                // Edits typed by the user are not reformatted until Validating; a change made in
                // code, such as setting Text, is formatted at once.
                if (m_bKeyPressed == false && m_bSuppressTextChanged == false)
                {
                    string tR = UpdatePercent(tb.Text);
                    // A change made in code while the box has focus is shown as the editable
                    // fraction, not as a formatted percent.
                    if (tb.Focused) tR = EditPercent(tR);
                    m_bSuppressTextChanged = true;
                    tb.Text = tR;
                    m_bSuppressTextChanged = false;
                }
            }
            catch
            {
            }
            finally
            {
                m_bKeyPressed = false;
            }
        }

        private void M_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            m_bKeyPressed = true;
        }

        // Delete edits the text but raises no KeyPress.
        private void M_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) m_bKeyPressed = true;
        }

        /// <summary>
        /// Parses percent text such as "12.5 %" by copying the culture's percent separators,
        /// patterns and symbol into the currency settings, then parsing as currency and dividing by
        /// 100. Text the parse rejects comes back as "0". Text without the symbol is also divided,
        /// so "12.5" becomes "0.125".
        /// </summary>
        private string EditPercent(string tPercent)
        {
            CultureInfo ci = new CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
            ci.NumberFormat.CurrencyDecimalDigits = m_iDecimalPlaces;
            ci.NumberFormat.CurrencyDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.PercentDecimalSeparator;
            ci.NumberFormat.CurrencyGroupSeparator = CultureInfo.CurrentCulture.NumberFormat.PercentGroupSeparator;
            ci.NumberFormat.CurrencyGroupSizes = CultureInfo.CurrentCulture.NumberFormat.PercentGroupSizes;
            ci.NumberFormat.CurrencyNegativePattern = CultureInfo.CurrentCulture.NumberFormat.PercentNegativePattern;
            ci.NumberFormat.CurrencyPositivePattern = CultureInfo.CurrentCulture.NumberFormat.PercentPositivePattern;
            ci.NumberFormat.CurrencySymbol = CultureInfo.CurrentCulture.NumberFormat.PercentSymbol;

            double d = 0;
            if (Double.TryParse(tPercent, NumberStyles.Currency, ci, out d)) d /= 100;

            // Uses the current culture, which matches the Double.Parse in UpdatePercent.
            return d.ToString();
        }

        /// <summary>
        /// Sets m_dValue and returns it formatted as a percent. Blank text gives 0. With a percent
        /// sign, "12.5 %" becomes 0.125. Without one the number is taken as the fraction itself, so
        /// "12.5" is stored as 12.5 and displayed as 1,250 percent.
        /// </summary>
        private string UpdatePercent(string tPercent)
        {
            string t = null;
            double dValue = 0;

            if (tPercent.Trim().Length != 0)
            {
                if (tPercent.IndexOf(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol) >= 0)
                    dValue = Double.Parse(EditPercent(tPercent));
                else
                    dValue = Double.Parse(tPercent);
            }

            m_dValue = dValue;

            // The P format multiplies by 100, so 0.125 with two places displays as 12.50 with the
            // culture's percent sign.
            t = String.Format(CultureInfo.CurrentCulture, "{0:P" + m_iDecimalPlaces.ToString() + "}", dValue);

            return t;
        }

    }
}
