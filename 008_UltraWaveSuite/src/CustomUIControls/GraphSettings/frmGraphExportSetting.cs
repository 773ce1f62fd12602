/*
 * Lets the user choose how a graph is exported: an image, metafile or text format, and a
 * destination of clipboard, file or printer, plus a path when the destination is a file. The
 * constructor stores each radio button's enum value in its Tag, and the two CheckedChanged
 * handlers read it back into working fields. Load copies the passed GraphExportSetting into the
 * controls, and checking them raises those handlers. The choices stay in the fields until
 * SaveAndCloseBtn_Click writes them back into that same GraphExportSetting object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.CustomUIControls.GraphSettings
{
    public partial class frmGraphExportSetting : Form
    {
        /// <summary>
        /// These are working copies of the choices, and the caller's setting object is written only
        /// in SaveAndCloseBtn_Click.
        /// </summary>
        private GraphExportSetting _ExportSetting;
        private Gigasoft.ProEssentials.Enums.ExportTypeDef _ExportTypeDef;
        private Gigasoft.ProEssentials.Enums.ExportDestDef _ExportDestDef;
        private string _ExportFileDef = string.Empty;

        public frmGraphExportSetting(GraphExportSetting _Setting)
        {
            InitializeComponent();
            _ExportSetting = _Setting;
            // Both CheckedChanged handlers cast Tag back to the enum, so any added type or
            // destination button needs its Tag set here or the cast fails.
            EMFBtn.Tag= Gigasoft.ProEssentials.Enums.ExportTypeDef.EmfFile;
            WMFBtn.Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.WmfFile;
            BMPBtn.Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.BmpFile;
            JPGBtn.Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.JpegFile;
            PNGBtn.Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.PngFile;
            TextDataBtn.Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.TextFile;

            ClipboardBtn.Tag = Gigasoft.ProEssentials.Enums.ExportDestDef.Clipboard;
            FileBtn.Tag = Gigasoft.ProEssentials.Enums.ExportDestDef.File;
            PrinterBtn.Tag = Gigasoft.ProEssentials.Enums.ExportDestDef.Printer;
        }

        private void frmGraphExportSetting_Load(object sender, EventArgs e)
        {            
            // CheckFileExists is false so that a name for a file not yet created can be chosen.
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.FileName = string.Empty;
            openFileDialog1.InitialDirectory = BLShared.GetAllUsersPublicFolder();

            _ExportFileDef = _ExportSetting.ExportFileDef;
            FilePathTxt.Text = _ExportFileDef;

            // The destination is set before the type so that, if the type is TextFile,
            // ExportType_CheckedChanged can move a checked Printer to Clipboard. Checking a
            // destination button also raises Destination_CheckedChanged, which shows or hides the
            // path controls.
            switch (_ExportSetting.ExportDestination)
            {
                case Gigasoft.ProEssentials.Enums.ExportDestDef.Clipboard:
                    ClipboardBtn.Checked = true;
                    _ExportDestDef = Gigasoft.ProEssentials.Enums.ExportDestDef.Clipboard;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportDestDef.File:
                    FileBtn.Checked = true;
                    _ExportDestDef = Gigasoft.ProEssentials.Enums.ExportDestDef.File;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportDestDef.Printer:
                    PrinterBtn.Checked = true;
                    _ExportDestDef = Gigasoft.ProEssentials.Enums.ExportDestDef.Printer;
                    break;
                default:
                    // Any other stored destination falls back to Clipboard, and _ExportDestDef is
                    // then set from ClipboardBtn's Tag when its check state changes.
                    ClipboardBtn.Checked = true;
                    break;
            }

            // The field is assigned before the switch. Checking a button then raises
            // ExportType_CheckedChanged, which sets the same value from the Tag, enables or
            // disables Printer and sets the file filter.
            _ExportTypeDef = _ExportSetting.ExportType;
            switch (_ExportTypeDef)
            {
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.EmfFile:
                    EMFBtn.Checked = true;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.WmfFile:
                    WMFBtn.Checked = true;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.BmpFile:
                    BMPBtn.Checked = true;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.JpegFile:
                    JPGBtn.Checked = true;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.PngFile:
                    PNGBtn.Checked = true;
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.TextFile:
                    TextDataBtn.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Matches the browse dialog's filter to the chosen type; for example, JpegFile accepts
        /// both .jpg and .jpeg.
        /// </summary>
        private void SetFileFilter()
        {
            switch (_ExportTypeDef)
            {
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.EmfFile:
                    openFileDialog1.Filter = "EMF Files(*.emf)|*.emf";
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.WmfFile:
                    openFileDialog1.Filter = "Meta Files(*.wmf)|*.wmf";
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.BmpFile:
                    openFileDialog1.Filter = "Bitmap Files(*.bmp)|*.bmp";
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.JpegFile:
                    openFileDialog1.Filter = "JPEG Files(*.jpg)|*.jpg;*.jpeg";
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.PngFile:
                    openFileDialog1.Filter = "PNG Files(*.png)|*.png";
                    break;
                case Gigasoft.ProEssentials.Enums.ExportTypeDef.TextFile:
                    openFileDialog1.Filter = "Text Files(*.txt;*.dat)|*.txt;*.dat";
                    break;
            }
            openFileDialog1.CheckFileExists = false;
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so the form closes after the choices are
        /// copied back.
        /// </summary>
        private void SaveAndCloseBtn_Click(object sender, EventArgs e)
        {
            _ExportSetting.ExportDestination = _ExportDestDef;
            _ExportSetting.ExportType = _ExportTypeDef;
            _ExportSetting.ExportFileDef = _ExportFileDef;
        }

        private void ExportType_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs for the button losing the check as well as the one gaining it, and
            // takes the sender's Tag either way.
            _ExportTypeDef = (Gigasoft.ProEssentials.Enums.ExportTypeDef)((RadioButton)sender).Tag;
            // Text data cannot be printed. This disables Printer and moves a checked Printer to Clipboard.
            PrinterBtn.Enabled=!(_ExportTypeDef == Gigasoft.ProEssentials.Enums.ExportTypeDef.TextFile);
            if (TextDataBtn.Checked && PrinterBtn.Checked)
                ClipboardBtn.Checked = true;
            SetFileFilter();
        }

        private void Destination_CheckedChanged(object sender, EventArgs e)
        {
            _ExportDestDef = (Gigasoft.ProEssentials.Enums.ExportDestDef)((RadioButton)sender).Tag;
            // The path controls are visible only while File is the destination; the stored path is
            // kept when another destination is chosen.
            BrowseBtn.Visible = FileBtn.Checked;
            FilePathTxt.Visible = FileBtn.Checked;
        }

        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            // On Cancel the previous path and text stay unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _ExportFileDef = openFileDialog1.FileName;
                FilePathTxt.Text = _ExportFileDef;
            }
        }
    }
}
