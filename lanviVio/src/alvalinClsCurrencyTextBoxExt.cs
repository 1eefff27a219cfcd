/*
 * Keeps a TextBox's text in step with a currency amount held in m_dValue. Text set from code is
 * parsed and reformatted by the TextChanged handler, while typed text is left alone because
 * KeyPress, or KeyDown for Delete, sets m_bKeyPressed first. On Enter the box shows a bare
 * editable number, and on Validating the text is parsed into m_dValue and shown in the current
 * culture's currency format, keeping focus if it fails to parse. m_bSuppressTextChanged stops the
 * handlers' own Text writes from being parsed again.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace lanviVio
{
    public class alvalinClsCurrencyTextBoxExt
    {
        public alvalinClsCurrencyTextBoxExt(TextBox tb, int iDecimalPlaces = 2, string tCurrency = "0")
        {
            m_TB = tb;
            m_TB.Enter +=  new System.EventHandler(M_TB_Enter);
            m_TB.Validating +=  new System.ComponentModel.CancelEventHandler(M_TB_Validating);
            m_TB.KeyPress +=  new System.Windows.Forms.KeyPressEventHandler(M_TB_KeyPress);
            m_TB.KeyDown +=  new System.Windows.Forms.KeyEventHandler(M_TB_KeyDown);
            m_TB.TextChanged +=  new System.EventHandler(M_TB_TextChanged);

            // Values outside 0 to 9 keep the default of 2 places.
            if (iDecimalPlaces >= 0 && iDecimalPlaces <= 9)
                m_iDecimalPlaces = iDecimalPlaces;

            // This raises TextChanged with m_bKeyPressed still false, so the starting text is
            // parsed into m_dValue and shown in currency form straight away.
            m_TB.Text = tCurrency;
        }

        private TextBox m_TB = null;
        private double m_dValue = 0;
        private int m_iDecimalPlaces = 2;

        public double CurrencyDoubleValue
        {
            get
            {
                return m_dValue;
            }
        }

        public string CurrencyInvariantDoubleValue
        {
            get
            {
                // Always two decimals with comma grouping, whatever m_iDecimalPlaces is, so 1234.5
                // gives "1,234.50".
                return string.Format(CultureInfo.InvariantCulture, "{0:N}", m_dValue);
            }
        }

        private bool m_bSuppressTextChanged = false;
        private bool m_bKeyPressed = false;

        private void M_TB_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                string tCur = EditCurrency();
                m_bSuppressTextChanged = true;
                tb.Text = tCur;
            }
            catch
            {
            }
            finally
            {
                m_bSuppressTextChanged = false;
            }
        }
        
        private void M_TB_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                string tCur = UpdateCurrency(tb.Text);
                m_bSuppressTextChanged = true;
                tb.Text = tCur;
            }
            catch
            {
                MessageBox.Show(m_TB.Parent, "Invalid format.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // A failed parse leaves both m_dValue and the text unchanged, and cancelling keeps
                // focus in the box.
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
                string tCur;

                if (m_bKeyPressed == false && m_bSuppressTextChanged == false)
                {
                    tCur = UpdateCurrency(tb.Text);
                    // While the box has focus it shows the edit form instead, using the m_dValue
                    // the parse above has just set.
                    if (tb.Focused)
                        tCur = EditCurrency();
                        

                    m_bSuppressTextChanged = true;
                    tb.Text = tCur;
                    m_bSuppressTextChanged = false;
                }
            }
            catch
            {
            }
            finally
            {
                // Cleared on every call, so a key marks only the one text change that follows it.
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

        private string EditCurrency()
        {
            // CultureInfo.CurrentCulture is read-only, so a copy is made to change its number
            // format. Under a culture with a period as decimal mark and 2 places, 1234.5 shows as
            // "1234.50" and -1234.5 as "-1234.50".
            CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
            ci.NumberFormat.CurrencySymbol = "";
            ci.NumberFormat.CurrencyGroupSeparator = "";
            ci.NumberFormat.CurrencyPositivePattern = 0;
            ci.NumberFormat.CurrencyNegativePattern = 1;

            string tCur = string.Format(ci, "{0:C" + m_iDecimalPlaces.ToString() + "}", m_dValue);

            return tCur;
        }

        private string UpdateCurrency(string tCurrency)
        {
            string tCur = null;

            double dAmount = 0.0;

            // Blank or whitespace-only text counts as zero; other text that will not parse throws
            // out of here before m_dValue changes, for the caller to handle.
            if (tCurrency.Trim().Length > 0)
            {
                dAmount = double.Parse(tCurrency, NumberStyles.Currency, CultureInfo.CurrentCulture);               
            }

            m_dValue = dAmount;

            tCur = string.Format(CultureInfo.CurrentCulture, "{0:C" + m_iDecimalPlaces.ToString() + "}", dAmount);

            return tCur;
        }

    }
}
