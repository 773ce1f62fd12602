/*
 * Runs the dialog that edits the header values for an asset condition report: company name and
 * logo, asset owner name and logo, inspector, certification and report location. A caller seeds
 * the fields and controls with Init, shows the form, and reads the getter-only properties
 * afterwards. Each text editor's ValueChanged handler copies its text into the matching backing
 * field, so the properties follow the user's edits. A logo picked by browsing or pasted from the
 * clipboard is first saved as a PNG in the report folder by CopyLogoToUASDirectory, and that saved
 * path is then loaded for display by ShowLogo. Clear empties the stored path instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemImage;
using System.Drawing.Imaging;
using UltraWave_Suite.Properties;
using System.Resources;
using System.Reflection;

namespace UltraWave_Suite.Reports.AssetCondition
{
    public partial class frmReportAssetSetting : Form
    {
        #region Variable
        /// <summary>
        /// Set by Init and kept in step by CompanyNameTxt_ValueChanged; the property has no setter,
        /// so callers can only read it.
        /// </summary>
        private string _Company;
        public string Company
        {
            get
            {
                return _Company;
            }
        }
        /// <summary>
        /// Holds the path passed to Init, the PNG path written by CopyLogoToUASDirectory, or an
        /// empty string after a failed save or a clear.
        /// </summary>
        private string _CompanyLogoPath;
        public string CompanyLogoPath
        {
            get
            {
                return _CompanyLogoPath;
            }
        }

        private string _AssetOwner;
        public string AssetOwner
        {
            get
            {
                return _AssetOwner;
            }
        }
        private string _AssetOwnerLogoPath;
        public string AssetOwnerLogoPath
        {
            get
            {
                return _AssetOwnerLogoPath;
            }
        }

        private string _Inspector;
        public string Inspector
        {
            get
            {
                return _Inspector;
            }
        }

        private string _Certification;
        public string Certification
        {
            get
            {
                return _Certification;
            }
        }
        private string _ReportLocation;
        public string ReportLocation
        {
            get
            {
                return _ReportLocation;
            }
        }

        /// <summary>
        /// _ResManager supplies the logo tooltip text, and _ResNodeManager supplies the
        /// invalid-image error message and caption.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Reports.ReportStrings", Assembly.GetExecutingAssembly());
        private ResourceManager _ResNodeManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
        #endregion
        #region Constructor/Destructor
        public frmReportAssetSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Event Handlers
        private void frmReportAssetSetting_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.SDTIcon;
            this.StartPosition = FormStartPosition.CenterParent;

            // The resource string is formatted with the arguments 8 and "cm", and the result is
            // shared by both picture boxes and both browse buttons.
            string logoMsg = string.Format(_ResManager.GetString("String67", BLShared.CurrentUICulture), 8, "cm");
            toolTip.SetToolTip(CompanyLogoImage, logoMsg);
            toolTip.SetToolTip(BrowseCompanyLogoBtn, logoMsg);
            toolTip.SetToolTip(AssetOwnerLogoImage, logoMsg);
            toolTip.SetToolTip(BrowseAssetOwnerLogoBtn, logoMsg);

            //Create UAS Report Folder if it doesn't exist
            CreateReportFolder();
        }
        #endregion Event Handlers Section

        #region Public methods
        /// <summary>
        /// Fields are set before the editors, because setting each editor's Text raises
        /// ValueChanged, which writes the same value back. A logo path that does not exist,
        /// including null, leaves its picture box unchanged, because ShowLogo checks File.Exists.
        /// </summary>
        public void Init(string companyName, string companyLogoPath, string assetOwnerName, string assetOwnerLogoPath, string inspectorName, string certification, string reportlocation)
        {
            _Company = companyName;
            _Inspector = inspectorName;
            _Certification = certification;
            _CompanyLogoPath = companyLogoPath;
            _AssetOwner = assetOwnerName;
            _AssetOwnerLogoPath = assetOwnerLogoPath;
            _ReportLocation = reportlocation;
            CompanyNameTxt.Text = _Company;
            InspectorNameTxt.Text = _Inspector;
            CertificationTxt.Text = _Certification;
            AssetOwnerNameTxt.Text = _AssetOwner;
            LocationTxt.Text = _ReportLocation;
            ShowLogo(_CompanyLogoPath, true);
            ShowLogo(_AssetOwnerLogoPath, false);
        }
        #endregion

        #region private helper methods
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Loads the file, turns it into a byte array with ImageConverter, and builds the displayed
        /// image from a MemoryStream. When the using block disposes the file-backed image, the file
        /// is released, so a later save to the same companyLogo.png or assetOwnerLogo.png path is
        /// not blocked by the image on screen. The MemoryStream stays open because an image made by
        /// Image.FromStream needs its stream for as long as the image lives.
        /// </summary>
        private void ShowLogo(string path, bool company)
        {
            try
            {
                // Show hour glass cursor while working
                this.Cursor = Cursors.AppStarting;
                // A missing or empty path does nothing, so the previous image and border stay as
                // they were.
                if (File.Exists(path))
                {
                    using (Image logoImage = Image.FromFile(path))
                    {
                        // convert to image to byte[]
                        if (logoImage != null)
                        {
                            ImageConverter converter = new ImageConverter();
                            MemoryStream ms = new MemoryStream((byte[])converter.ConvertTo(logoImage, typeof(byte[])));

                            //convert memory stream to image and show it
                            if (company)
                            {
                                this.CompanyLogoImage.Image = Image.FromStream(ms);
                                // The border is hidden once a logo is shown. Clear sets it back to
                                // FixedSingle.
                                this.CompanyLogoImage.BorderStyle = BorderStyle.None;
                            }
                            else
                            {
                                this.AssetOwnerLogoImage.Image = Image.FromStream(ms);
                                this.AssetOwnerLogoImage.BorderStyle = BorderStyle.None;
                            }
                        }
                    }
                }
            }
            finally
            {
                // restore default cursor
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Called from Load. Any exception from getting the folder path or creating the folder is
        /// thrown again to the caller.
        /// </summary>
        public void CreateReportFolder()
        {
            try
            {
                string path = BLShared.GetUASReportFolder();
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uses a fixed file name for each kind of logo, so a new logo replaces the previous one.
        /// For example, company=true writes companyLogo.png in the report folder. The method
        /// returns an empty string when the image is null or the save throws, and ShowLogo then
        /// shows nothing new.
        /// </summary>
        private string CopyLogoToUASDirectory(Image image, bool company)
        {
            string newPath = string.Empty;

            if (image != null)
            {
                if (company)
                {
                    newPath = Path.Combine(BLShared.GetUASReportFolder(), "companyLogo.png");
                }
                else
                {
                    newPath = Path.Combine(BLShared.GetUASReportFolder(), "assetOwnerLogo.png");
                }

                try
                {
                    image.Save(newPath, ImageFormat.Png);
                }
                catch (Exception)
                {
                    newPath = string.Empty;
                }
            }
            return newPath;
        }
        #endregion
        private void BrowseCompanyLogoBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "All File Formats (*.*)|*.*|Bitmap Files (*.bmp)|*.bmp|Png Files (*.png)|*.png|Jpg Files (*.jpg)|*.jpg|Tif Files (*.tif)|*.tif|Gif Files (*.gif)|*.gif";
            // FilterIndex is 1-based, so 1 selects the first entry, "All File Formats".
            ofd.FilterIndex = 1;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //image file validation.
                if (ImageBusinessLogic.ValidateImageFile(ofd.FileName))
                {
                    // The chosen file is copied into the report folder first, and the stored path
                    // points at that copy, not at the user's original file.
                    _CompanyLogoPath = CopyLogoToUASDirectory(Image.FromFile(ofd.FileName), true);
                    ShowLogo(_CompanyLogoPath, true);
                }
                else
                {
                    MessageBox.Show(_ResNodeManager.GetString("String116", BLShared.CurrentUICulture), _ResNodeManager.GetString("String72", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BrowseAssetOwnerLogoBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "All File Formats (*.*)|*.*|Bitmap Files (*.bmp)|*.bmp|Png Files (*.png)|*.png|Jpg Files (*.jpg)|*.jpg|Tif Files (*.tif)|*.tif|Gif Files (*.gif)|*.gif";
            ofd.FilterIndex = 1;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //image file validation.
                if (ImageBusinessLogic.ValidateImageFile(ofd.FileName))
                {
                    // Does the same as the company browse handler, but writes assetOwnerLogo.png
                    // and updates the asset owner picture box.
                    _AssetOwnerLogoPath = CopyLogoToUASDirectory(Image.FromFile(ofd.FileName), false);
                    ShowLogo(_AssetOwnerLogoPath, false);
                }
                else
                {
                    MessageBox.Show(_ResNodeManager.GetString("String116", BLShared.CurrentUICulture), _ResNodeManager.GetString("String72", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// These ValueChanged handlers are the only place user edits reach the backing fields
        /// behind the public properties.
        /// </summary>
        private void CompanyNameTxt_ValueChanged(object sender, EventArgs e)
        {
            _Company = CompanyNameTxt.Text;
        }

        private void InspectorNameTxt_ValueChanged(object sender, EventArgs e)
        {
            _Inspector = InspectorNameTxt.Text;
        }

        private void CertificationTxt_ValueChanged(object sender, EventArgs e)
        {
            _Certification = CertificationTxt.Text;
        }

        private void AssetOwnerNameTxt_ValueChanged(object sender, EventArgs e)
        {
            _AssetOwner = AssetOwnerNameTxt.Text;
        }

        private void LocationTxt_ValueChanged(object sender, EventArgs e)
        {
            _ReportLocation = LocationTxt.Text;
        }

        /// <summary>
        /// One context menu serves both picture boxes. SourceControl tells which box opened the
        /// menu, and that box is the one pasted into, copied from or cleared.
        /// </summary>
        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            PictureBox pictureBox = (sender as ContextMenuStrip).SourceControl as PictureBox;
            if (e.ClickedItem == this.pasteStripMenuItem)
            {
                // Paste does nothing unless the clipboard holds an image. The pasted image goes
                // through the same save-then-show path as a browsed file.
                if (Clipboard.ContainsImage())
                {
                    Image img = Clipboard.GetImage();
                    if (pictureBox == this.CompanyLogoImage)
                    {
                        _CompanyLogoPath = CopyLogoToUASDirectory(img, true);
                        ShowLogo(_CompanyLogoPath, true);
                    }
                    else if (pictureBox == this.AssetOwnerLogoImage)
                    {
                        _AssetOwnerLogoPath = CopyLogoToUASDirectory(img, false);
                        ShowLogo(_AssetOwnerLogoPath, false);
                    }
                }
            }
            else if (e.ClickedItem == this.copytoolStripMenuItem)
            {
                // Copy only puts an image on the clipboard when the box is currently showing one.
                if (pictureBox.Image != null)
                {
                    Clipboard.SetImage(pictureBox.Image);
                }
            }
            else
            {
                // Any item other than paste or copy clears the logo: it empties the stored path,
                // removes the image and brings back the empty-box border.
                if (pictureBox == this.CompanyLogoImage)
                {
                    _CompanyLogoPath = string.Empty;
                    CompanyLogoImage.Image = null;
                    CompanyLogoImage.BorderStyle = BorderStyle.FixedSingle;
                }
                else if (pictureBox == this.AssetOwnerLogoImage)
                {
                    _AssetOwnerLogoPath = string.Empty;
                    AssetOwnerLogoImage.Image = null;
                    AssetOwnerLogoImage.BorderStyle = BorderStyle.FixedSingle;
                }
            }
        }
    }
}
