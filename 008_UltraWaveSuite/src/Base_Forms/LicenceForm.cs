/*
 * Lets the user edit the licence file's user, company and code. The constructor lays out the
 * controls and fills them from the licence file. The OK handler writes them back, may switch the
 * UI culture, and then builds a LicenseLogic so the stored code is checked again. Loading and
 * saving both go through XMLLicenseInfo, which opens the document before any load or store.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CheckInstall.Base_Classes.License;
using CheckInstall.Base_Classes.XML;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Base_Forms
{
    /// <summary>
    /// Licence setup: user, company and the licence code, stored in the licence file. Whether the
    /// code is valid is decided by LicenseLogic when the caller checks the licence again after OK.
    /// The UI language list can be hidden (ShowLanguageList).
    /// </summary>
    public class LicenceForm : Form
    {
        /// <summary>
        /// Editors for the three licence fields; LoadLicence fills them and cmdOK_Click reads them
        /// back.
        /// </summary>
        private readonly UltraTextEditor txtUser = new UltraTextEditor();
        private readonly UltraTextEditor txtCompany = new UltraTextEditor();
        private readonly UltraTextEditor txtLicence = new UltraTextEditor();
        /// <summary>
        /// Shows the serial number read from the licence file; it is display only and never written
        /// back.
        /// </summary>
        private readonly UltraLabel lblSerial = new UltraLabel();
        private readonly UltraLabel lblLanguage = new UltraLabel();
        private readonly UltraComboEditor cboLanguage = new UltraComboEditor();
        private readonly UltraButton cmdOK = new UltraButton();
        private readonly UltraButton cmdCancel = new UltraButton();

        public LicenceForm()
        {
            Text = "Licence";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(400, 230);

            // Rows are 30 pixels apart, and AddRow places each caption 2 pixels below its editor's
            // top so the text lines up.
            AddRow("User", txtUser, 15);
            AddRow("Company", txtCompany, 45);
            AddRow("Licence code", txtLicence, 75);
            lblSerial.SetBounds(15, 110, 370, 20);
            lblLanguage.Text = "Language";
            lblLanguage.SetBounds(15, 140, 100, 20);
            cboLanguage.SetBounds(120, 138, 265, 22);
            cboLanguage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // Each item carries the enum value, whose number indexes BLShared.LanguageNames.
            // EnglishKMUS is left out, so the list holds six languages.
            foreach (BLShared.UILanguages language in Enum.GetValues(typeof(BLShared.UILanguages)))
            {
                if (language != BLShared.UILanguages.EnglishKMUS)
                    cboLanguage.Items.Add(language);
            }
            cmdOK.Text = "OK";
            cmdOK.SetBounds(224, 190, 75, 25);
            // OK has no DialogResult of its own, so the form closes only after cmdOK_Click has
            // stored the fields and set it.
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Text = "Cancel";
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.SetBounds(310, 190, 75, 25);
            Controls.AddRange(new Control[] { lblSerial, lblLanguage, cboLanguage, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            // Called last, once the language items exist, so the current culture can be matched to
            // an item.
            LoadLicence();
        }

        /// <summary>Shows or hides the UI language choice.</summary>
        public bool ShowLanguageList
        {
            get { return cboLanguage.Visible; }
            // The caption is hidden with the list so that no caption is left without its control.
            // cmdOK_Click also skips the culture change while the list is hidden.
            set { cboLanguage.Visible = value; lblLanguage.Visible = value; }
        }

        private void AddRow(string Caption, Control Editor, int Top)
        {
            UltraLabel label = new UltraLabel { Text = Caption };
            label.SetBounds(15, Top + 2, 100, 20);
            Editor.SetBounds(120, Top, 265, 22);
            Controls.Add(label);
            Controls.Add(Editor);
        }

        private void LoadLicence()
        {
            XMLLicenseInfo xmlLic = new XMLLicenseInfo();
            LicenseInfo licInfo = new LicenseInfo();
            xmlLic.OpenDocument();
            xmlLic.LoadLicenceParameters(ref licInfo);
            // Both parameter sets are loaded into the same LicenseInfo before the fields are read
            // from it.
            xmlLic.LoadStaticLicenceParameters(ref licInfo);
            txtUser.Text = licInfo.p_Username;
            txtCompany.Text = licInfo.p_Company;
            txtLicence.Text = licInfo.p_StaticLicenseNr;
            lblSerial.Text = "Serial number: " + licInfo.p_SerialNr;
            // Matches by culture name. For example, with de-DE the item German (value 2) maps to
            // LanguageNames[2] = "de-DE" and is selected. en-US selects English, because
            // EnglishKMUS, which shares that name, is not listed. If nothing matches, no item is
            // selected.
            string culture = BLShared.CurrentUICulture.Name;
            for (int i = 0; i < cboLanguage.Items.Count; i++)
            {
                if (BLShared.LanguageNames[(int)(BLShared.UILanguages)cboLanguage.Items[i].DataValue] == culture)
                    cboLanguage.SelectedIndex = i;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            XMLLicenseInfo xmlLic = new XMLLicenseInfo();
            LicenseInfo licInfo = new LicenseInfo();
            xmlLic.OpenDocument();
            // The file's current parameters are loaded first, so the stored LicenseInfo starts
            // from them and only the three edited fields are replaced.
            xmlLic.LoadLicenceParameters(ref licInfo);
            // Input is trimmed, so blanks around a pasted code are not stored.
            licInfo.p_Username = txtUser.Text.Trim();
            licInfo.p_Company = txtCompany.Text.Trim();
            licInfo.p_StaticLicenseNr = txtLicence.Text.Trim();
            xmlLic.StoreLicenceParameters(licInfo);
            xmlLic.StoreStaticLicenceParameters(licInfo);
            // A null Value means no language was chosen, and the culture then stays as it was.
            // Only the UI culture changes; CurrentCulture keeps its value.
            if (ShowLanguageList && cboLanguage.Value != null)
                BLShared.CurrentUICulture = new CultureInfo(BLShared.LanguageNames[(int)(BLShared.UILanguages)cboLanguage.Value]);
            // The stored code is checked again so that the licence flags follow the new code.
            new LicenseLogic(true);
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
