/*
 * Shows a modal release-notes dialog unless the user has turned it off, and stores the dialog's
 * "don't show" check box as a "True" or "False" string under a fixed HKEY_CURRENT_USER key. The
 * DontShowAgain property keeps a similar flag as an attribute in an XML settings file.
 */
using System.Windows.Forms;
using System.Xml;

namespace lanviVio
{
    public class alvalinClsReleaseNotesScreen
    {
        public void ShowReleaseNotes(Form frmOwner, string tImageLocation, string tProductName, string tRTFFilename, bool bIgnoreDontShow)
        {
            // bool.Parse accepts the "True" or "False" text written below in any case; any other
            // stored text throws here, outside GetRegistryValue's own catch.
            bool bSuppress = bool.Parse(alvalinClsMiscellaneous.GetRegistryValue(@"Software\Minimizer", "SuppressReleaseNotesPopup", "false"));
            // bIgnoreDontShow forces the dialog to appear even when it is suppressed; the check
            // box then starts out ticked.
            if (bSuppress && bIgnoreDontShow == false) return;

            using frmReleaseNotesScreen frm = new frmReleaseNotesScreen();
            frm.pictureBox1.ImageLocation = tImageLocation;
            frm.tbProductName.Text = tProductName;
            // LoadFile expects an RTF file, and its errors are not caught in this method.
            frm.richTextBox1.LoadFile(tRTFFilename);
            frm.cbDontShow.Checked = bSuppress;

            frm.ShowDialog(frmOwner);
            // The check box state is saved however the dialog was closed.
            alvalinClsMiscellaneous.SetRegistryValue(@"Software\Minimizer", "SuppressReleaseNotesPopup", frm.cbDontShow.Checked.ToString());
        }

        /// <summary>
        /// Reads and writes the DontShowAgain attribute of the ReleaseNotes element under the root
        /// of Content\Settings.xml, a path relative to the current directory. Reading gives false
        /// on any error. Writing does nothing if the element or attribute is missing.
        /// </summary>
        private bool DontShowAgain
        {
            get
            {
                try
                {
                    string szFilename = @"Content\Settings.xml";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(szFilename);
                    XmlNode nodeRoot = xmlDoc.DocumentElement;

                    return bool.Parse(nodeRoot.SelectSingleNode("ReleaseNotes").Attributes["DontShowAgain"].Value);
                }
                catch
                {
                }

                return false;
            }
            set
            {
                try
                {
                    string szFilename = @"Content\Settings.xml";

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(szFilename);
                    XmlNode nodeRoot = xmlDoc.DocumentElement;

                    nodeRoot.SelectSingleNode("ReleaseNotes").Attributes["DontShowAgain"].Value = value.ToString();

                    xmlDoc.Save(szFilename);
                }
                catch
                {
                }
            }
        }
    }
}
