/*
 * Reads a license key from the registry, checks it, and can show frmLicense so the user enters a
 * new key, which is then written back. A key passes when it has 16 digits once dashes are removed
 * and the sum of the first 14 digits' nine-complements, less 100 if above 99, equals the last two
 * complements read as a two-digit number.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace lanviVio
{
    public class alvalinClsLicense
    {
        public enum eEditLicense
        {
            eNo,
            eYes,
            eOnInvalid
        }

        public static bool CheckLicenseKey(Form frmParent, string tSubKey, string tName, eEditLicense eEdit)
        {
            string tLic;
            bool bValid;

            tLic = alvalinClsMiscellaneous.GetRegistryValue(tSubKey, tName, "");
            bValid = IsValidLicenseKey(tLic);

            // eYes always shows the dialog, eOnInvalid shows it only when the stored key fails the
            // check, and eNo never shows it.
            if (eEdit == eEditLicense.eYes || (!bValid && eEdit == eEditLicense.eOnInvalid))
            {
                frmLicense frmLic = new frmLicense(tLic);
                frmLic.ShowDialog(frmParent);

                // A returned key is saved and makes the result true; a null key leaves the
                // registry and the earlier result as they were.
                if (frmLic.m_tLicenseKey != null)
                {
                    tLic = frmLic.m_tLicenseKey;
                    alvalinClsMiscellaneous.SetRegistryValue(tSubKey, tName, tLic);
                    bValid = true;
                }
            }

            return bValid;
        }

        internal static bool IsValidLicenseKey(string tLicKey)
        {
            bool bValidKey = false;

            try
            {
                if (tLicKey == null || string.IsNullOrEmpty(tLicKey))
                    return false;

                tLicKey = tLicKey.Replace("-", "");
                tLicKey = tLicKey.Trim();

                if (tLicKey.Length != 16)
                    return false;

                char[] cKeys = tLicKey.ToCharArray();
                int[] iKey9C = new int[16];

                for (int h = 0; h < cKeys.Count<char>(); h++)
                {
                    if (cKeys[h] < '0' && cKeys[h] > '9') return false;

                    // A character other than a digit makes int.Parse throw, and the method then
                    // returns false after the catch.
                    iKey9C[h] = 9 - int.Parse(cKeys[h].ToString());
                }

                int iSum = 0;

                for (int h = 0; h < 14; h++) iSum = iSum + iKey9C[h];
                if (iSum > 99) iSum = iSum - 100;

                // Example: for 12345678901234 the complements sum to 71, so the last two digits
                // need complements 7 and 1, giving the valid key 1234567890123428.
                int iChecksum = (iKey9C[14] * 10) + iKey9C[15];

                if (iSum == iChecksum) bValidKey = true;

                return bValidKey;
            }
            catch
            {
            }

            return bValidKey;
        }


    }
}
