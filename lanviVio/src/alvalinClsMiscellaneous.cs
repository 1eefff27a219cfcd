/*
 * Static helpers for a WinForms application: a ClickOnce update check with prompts, reads and
 * writes of values under HKEY_CURRENT_USER, clearing of input controls, loading of .ico files,
 * building a date/time pattern from labels, numeric conversion, detection of a second running
 * copy, and closing nested menus. The members share no state. Most of them catch every exception
 * and return a fallback value (null, false or the caller's default) instead of throwing. The
 * object-typed registry overloads work with Serialize and Deserialize: values that are not simple
 * types are written as binary, and binary values are turned back into objects when read.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

namespace lanviVio
{
    public static class alvalinClsMiscellaneous
    {

        /// <summary>
        /// Checks for a ClickOnce update synchronously and, if one is found, installs it and
        /// restarts the application; every outcome is reported to the user in a message box.
        /// </summary>
        public static void InstallUpdateSyncWithInfo()
        {
            System.Deployment.Application.UpdateCheckInfo info = null;

            // CurrentDeployment can only be used in a network-deployed install, so any other run
            // just shows a message.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                System.Deployment.Application.ApplicationDeployment ad = System.Deployment.Application.ApplicationDeployment.CurrentDeployment;

                try
                {
                    info = ad.CheckForDetailedUpdate();

                }
                catch (System.Deployment.Application.DeploymentDownloadException dde)
                {
                    MessageBox.Show("The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                    return;
                }
                catch (System.Deployment.Application.InvalidDeploymentException ide)
                {
                    MessageBox.Show("Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message);
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show("This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message);
                    return;
                }

                // info is non-null here because each catch above returns.
                if (info.UpdateAvailable)
                {
                    Boolean doUpdate = true;

                    // An optional update asks first, and anything other than OK (Cancel or closing
                    // the box) skips it; a required update only informs the user and then
                    // proceeds.
                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("An update is available. Would you like to update the application now?", "Update Available", MessageBoxButtons.OKCancel);
                        if (!(DialogResult.OK == dr))
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        // Display a message that the app MUST reboot. Display the minimum required version.
                        MessageBox.Show("This application has detected a mandatory update from your current version to version " + info.MinimumRequiredVersion.ToString() + ". The application will now install the update and restart.",
                            "Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (doUpdate)
                    {
                        try
                        {
                            ad.Update();
                            MessageBox.Show("The application has been upgraded, and will now restart.");
                            // Application.Restart shuts this instance down and launches the
                            // application again, which picks up the installed version.
                            Application.Restart();
                        }
                        catch (System.Deployment.Application.DeploymentDownloadException dde)
                        {
                            MessageBox.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No new updates available.", "No Update Available", MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show("This is not a clickonce application.");
            }
        }

        /// <summary>
        /// Returns tDefault when the key is missing, when the value is missing, or on any
        /// exception; a non-string value such as a DWORD fails the cast below and also yields
        /// tDefault.
        /// </summary>
        public static string GetRegistryValue(string tSubKey, string tName, string tDefault)
        {
            string szValue = tDefault;
            try
            {
                using RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(tSubKey);
                if (rkSoftware != null) szValue = (string)rkSoftware.GetValue(tName, tDefault);
                return szValue;
            }
            catch
            {
            }
            return szValue;
        }

        /// <summary>
        /// Creates the key with write access if it does not exist and stores the value as REG_SZ;
        /// returns false on any failure instead of throwing.
        /// </summary>
        public static bool SetRegistryValue(string tSubKey, string tName, string tValue)
        {
            try
            {
                using RegistryKey rkSoftware = Registry.CurrentUser.CreateSubKey(tSubKey, true);
                rkSoftware.SetValue(tName, tValue, RegistryValueKind.String);

                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Empties text boxes, combo boxes and masked text boxes and unchecks check boxes,
        /// descending into group boxes and panels; other controls are left as they are.
        /// </summary>
        public static void ClearInputControls(Control ctrlParent)
        {
            foreach (Control ctrl in ctrlParent.Controls)
            {
                // Types are compared exactly, so subclasses are skipped: a FlowLayoutPanel or
                // TableLayoutPanel is not searched even though it derives from Panel, and a
                // TextBox subclass is not cleared.
                if (ctrl.GetType() == typeof(GroupBox) || ctrl.GetType() == typeof(Panel))
                {
                    ClearInputControls(ctrl);
                }
                else if (ctrl.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)ctrl;
                    tb.Text = "";
                }
                else if (ctrl.GetType() == typeof(ComboBox))
                {
                    ComboBox cb = (ComboBox)ctrl;
                    cb.Text = "";
                }
                else if (ctrl.GetType() == typeof(CheckBox))
                {
                    CheckBox cb = (CheckBox)ctrl;
                    cb.Checked = false;
                }
                else if (ctrl.GetType() == typeof(MaskedTextBox))
                {
                    MaskedTextBox mtb = (MaskedTextBox)ctrl;
                    mtb.Text = "";
                }
            }
        }

        /// <summary>
        /// Loads every .ico file in the folder as an Image, keyed by the file name without folder
        /// or extension: "C:\Icons\Pdf.ico" becomes key "Pdf"; returns null if the folder cannot be
        /// read or any file fails.
        /// </summary>
        public static Hashtable GetTypeIcons(string tFolderName)
        {
            try
            {
                // Initialize return
                Hashtable hIcons = new Hashtable();

                // Read all ico files into return hashtable
                string[] tFiles = Directory.GetFiles(tFolderName, "*.ico");

                foreach (string tFile in tFiles)
                {
                    // Assumes tFolderName has no trailing separator; with one, the prefix is not
                    // removed and the key keeps the full path.
                    string t = tFile.Replace(tFolderName + Path.DirectorySeparatorChar, "");
                    // Replace is case-sensitive, so a file named "Pdf.ICO" keeps its extension in
                    // the key.
                    string s = t.Replace(".ico", "");
                    // Hashtable.Add throws on a repeated key; like a file that cannot be loaded as
                    // an image, this drops the partly filled table and the method returns null.
                    hIcons.Add(s, Image.FromFile(tFile));
                }

                return hIcons;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Builds a pattern from the current culture for each label found in the input, dates first
        /// and then times; "Short date Long time" in en-US gives "M/d/yyyy h:mm:ss tt".
        /// </summary>
        public static string GetGlobalDateTimeFormat(string tStandardDateTimeFormat)
        {
            string tF = "";

            // Contains is case-sensitive, so "short date" does not match; if both date labels are
            // present their patterns are joined with no separator.
            if (tStandardDateTimeFormat.Contains("Short date"))
            {
                tF += DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            }

            if (tStandardDateTimeFormat.Contains("Long date"))
            {
                tF += DateTimeFormatInfo.CurrentInfo.LongDatePattern;
            }

            if (tStandardDateTimeFormat.Contains("Short time"))
            {
                tF += " " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
            }

            if (tStandardDateTimeFormat.Contains("Long time"))
            {
                tF += " " + DateTimeFormatInfo.CurrentInfo.LongTimePattern;
            }

            // Trim removes the leading space that a time-only selection leaves; if no label
            // matched, the short date pattern is used.
            tF = tF.Trim();
            if (tF.Length == 0)
            {
                tF = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            }

            return tF;
        }

        public static bool IsDouble(object obj, out double dValue)
        {
            bool bRet = false;
            dValue = 0;

            try
            {
                if (obj != null)
                {
                    if (obj != DBNull.Value)
                    {
                        // A string is parsed with the current culture; an unparsable one throws,
                        // is caught, and leaves dValue at 0 and the result false.
                        dValue = Convert.ToDouble(obj);
                        bRet = true;
                    }
                }
            }
            catch { }

            return bRet;
        }

        /// <summary>
        /// Stores the value in a form that the object-typed GetRegistryValue overload can read
        /// back; returns false on any failure, including a null obj or a type the BinaryFormatter
        /// cannot serialize, since Serialize then returns null and SetValue throws.
        /// </summary>
        public static bool SetRegistryValue(string tSubKey, string tName, object obj)
        {
            try
            {
                using RegistryKey rkSoftware = Registry.CurrentUser.CreateSubKey(tSubKey, true);

                // These six types are stored as their ToString text and are read back as strings,
                // so an int 5 comes back as "5"; any other type, such as decimal or DateTime,
                // takes the binary path.
                if (obj is string || obj is int || obj is long || obj is float || obj is double || obj is bool)
                    rkSoftware.SetValue(tName, obj.ToString(), RegistryValueKind.String);
                else
                    rkSoftware.SetValue(tName, Serialize(obj), RegistryValueKind.Binary);

                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// With only two arguments this overload is chosen, because the string overload has no
        /// optional parameter; oDefault is returned when the key or value is missing or on an
        /// exception.
        /// </summary>
        public static object GetRegistryValue(string tSubKey, string tName, object oDefault = null)
        {
            object oValue = oDefault;
            try
            {
                using RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(tSubKey);
                // If OpenSubKey returned null, this line throws and the catch returns oDefault.
                oValue = rkSoftware.GetValue(tName);
                if (oValue == null) return oDefault;
                // Every binary value goes through Deserialize, whoever wrote it; bytes that do not
                // deserialize produce null, not oDefault.
                if (rkSoftware.GetValueKind(tName) == RegistryValueKind.Binary)
                    oValue = Deserialize((byte[])oValue);

                return oValue;
            }
            catch
            {
            }

            return oDefault;
        }

        /// <summary>
        /// Writes obj with BinaryFormatter; returns null for a null obj or when the type cannot be
        /// serialized.
        /// </summary>
        public static byte[] Serialize(object obj)
        {
            try
            {
                if (obj == null)
                    return null;

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
            catch
            {
            }

            return null;
        }

        public static object Deserialize(byte[] arrBytes)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                ms.Write(arrBytes, 0, arrBytes.Length);
                // Write leaves the position at the end of the stream, so it must be rewound before
                // the formatter reads.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return bf.Deserialize(ms);
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// True when another process with the same name runs from the same executable path; a copy
        /// started from a different folder does not count.
        /// </summary>
        public static bool IsPriorProcess()
        {
            Process curr = Process.GetCurrentProcess();
            Process[] procs = Process.GetProcessesByName(curr.ProcessName);
            foreach (Process p in procs)
            {
                // Reading MainModule throws for processes this user cannot access; those are
                // skipped.
                try
                {
                    // GetProcessesByName also returns this process, which the Id test excludes.
                    if ((p.Id != curr.Id) &&
                            (p.MainModule.FileName == curr.MainModule.FileName))
                        return true;
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Hides the drop-down that contains the clicked item and then each enclosing drop-down.
        /// For File &gt; Recent &gt; item it hides Recent's drop-down, then File's drop-down, and
        /// stops at "File" because its owner is the MenuStrip itself. A non-null argument that is
        /// not a ToolStripMenuItem makes the cast throw.
        /// </summary>
        public static void CloseToolStripMenuItemOwner(object objToolStripMenuItem)
        {
            if (objToolStripMenuItem == null)
                return;

            ToolStripMenuItem tsmItem = (ToolStripMenuItem)objToolStripMenuItem;

            if (tsmItem.Owner is ToolStripDropDownMenu
                || tsmItem.Owner is ContextMenuStrip)
            {
                // OwnerItem is null at the top level, or not a menu item under a drop-down or split
                // button, which ends the recursion through the null check.
                ToolStripMenuItem tsmOwnerItem = tsmItem.OwnerItem as ToolStripMenuItem;

                tsmItem.Owner.Hide();
                CloseToolStripMenuItemOwner(tsmOwnerItem);
            }
        }
    }
}
