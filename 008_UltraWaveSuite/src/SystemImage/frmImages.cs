/*
 * A Windows Forms dialog, built in code, that lists the images of one type in a large-icon
 * ListView backed by ImageBusinessLogic. Mode sets its behaviour. In SelectImage, OK, a
 * double-click or Enter picks the highlighted image, and the choice comes back through
 * SelectedImageID and CurrentStatus. In ManageImage, Cancel is hidden and OK acts as Close.
 * LoadImages rebuilds the list and the image list on Load and after each add or delete.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.SystemImage
{
    /// <summary>
    /// Shows the node icons or navigation pictures of the data folder: to pick one
    /// (SelectImage), or to add and delete them (ManageImage).
    /// </summary>
    public class frmImages : Form
    {
        private readonly ImageBusinessLogic.ImageTypes _ImageType;
        private readonly ImageBusinessLogic.ControlMode _Mode;
        /// <summary>
        /// Created for the dialog's image type; it supplies the list and performs saves and
        /// deletes.
        /// </summary>
        private readonly ImageBusinessLogic _ImageManager;

        private readonly ListView lvImages = new ListView();
        private readonly ImageList imlImages = new ImageList();
        private readonly Button cmdAdd = new Button();
        private readonly Button cmdDelete = new Button();
        private readonly Button cmdOK = new Button();
        private readonly Button cmdCancel = new Button();

        /// <summary>
        /// Stays None when the window is closed from its title bar without pressing a button.
        /// </summary>
        public BLShared.UIStatus CurrentStatus { get; private set; } = BLShared.UIStatus.None;

        /// <summary>The id of the picked image (SelectImage).</summary>
        public int? SelectedImageID { get; private set; }

        public frmImages(ImageBusinessLogic.ImageTypes ImageType, ImageBusinessLogic.ControlMode Mode)
        {
            _ImageType = ImageType;
            _Mode = Mode;
            _ImageManager = new ImageBusinessLogic(ImageType);

            // Any type other than NavigationImage gets the "Node icons" title.
            Text = ImageType == ImageBusinessLogic.ImageTypes.NavigationImage ? "Navigation images" : "Node icons";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(520, 380);

            // ImageList scales every picture to this size: 96×96 for navigation images and 32×32
            // otherwise.
            imlImages.ImageSize = ImageType == ImageBusinessLogic.ImageTypes.NavigationImage ? new Size(96, 96) : new Size(32, 32);
            imlImages.ColorDepth = ColorDepth.Depth32Bit;
            lvImages.LargeImageList = imlImages;
            lvImages.MultiSelect = false;
            lvImages.HideSelection = false;
            lvImages.SetBounds(12, 12, 496, 318);
            lvImages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            bool select = Mode == ImageBusinessLogic.ControlMode.SelectImage;
            cmdAdd.Text = "Add...";
            cmdDelete.Text = "Delete";
            cmdOK.Text = select ? "OK" : "Close";
            cmdCancel.Text = "Cancel";
            cmdAdd.SetBounds(12, 342, 80, 26);
            cmdDelete.SetBounds(98, 342, 80, 26);
            cmdOK.SetBounds(342, 342, 80, 26);
            cmdCancel.SetBounds(428, 342, 80, 26);
            foreach (Button b in new[] { cmdAdd, cmdDelete })
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            foreach (Button b in new[] { cmdOK, cmdCancel })
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Hidden in ManageImage. In a modal dialog, its DialogResult closes the form without
            // going through cmdOK_Click.
            cmdCancel.Visible = select;
            cmdCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lvImages, cmdAdd, cmdDelete, cmdOK, cmdCancel });
            // In ManageImage, Escape clicks Close, which goes through cmdOK_Click and so reports
            // Completted rather than UserCanceled.
            CancelButton = select ? cmdCancel : cmdOK;

            cmdAdd.Click += cmdAdd_Click;
            cmdDelete.Click += cmdDelete_Click;
            cmdOK.Click += cmdOK_Click;
            // In ManageImage, activating an item does nothing.
            lvImages.ItemActivate += (s, e) => { if (select) cmdOK_Click(s, e); };
            cmdCancel.Click += (s, e) => CurrentStatus = BLShared.UIStatus.UserCanceled;

            // Images load when the form loads, not in the constructor.
            Load += (s, e) => LoadImages();
        }

        /// <summary>
        /// When picking a node icon, the default images are placed first so they can be chosen
        /// alongside user images. Images without a picture are skipped. The image-list key and the
        /// item's image key are both the image id, which ties each item to its picture.
        /// </summary>
        private void LoadImages()
        {
            lvImages.Items.Clear();
            imlImages.Images.Clear();
            List<SysImage> images = new List<SysImage>(_ImageManager.RetrieveImages());
            if (_ImageType == ImageBusinessLogic.ImageTypes.NodeImage && _Mode == ImageBusinessLogic.ControlMode.SelectImage)
                images.InsertRange(0, new ImageBusinessLogic(ImageBusinessLogic.ImageTypes.DefaultImages).RetrieveImages());
            foreach (SysImage image in images)
            {
                Image picture = image.OriginalSystemImage ?? image.SystemImage;
                if (picture == null)
                    continue;
                imlImages.Images.Add(image.ImageID.ToString(), picture);
                ListViewItem item = lvImages.Items.Add(image.ImageName, image.ImageID.ToString());
                item.Tag = image;
            }
        }

        private SysImage SelectedImage()
        {
            return lvImages.SelectedItems.Count > 0 ? lvImages.SelectedItems[0].Tag as SysImage : null;
        }

        /// <summary>
        /// Add and Delete stay visible in both modes. After a save, the list is reloaded; save
        /// errors are shown with the exception message, and the list is left unchanged.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (!ImageBusinessLogic.ValidateImageFile(dialog.FileName))
                {
                    MessageBox.Show("The file is not an image.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                try
                {
                    _ImageManager.SaveImage(new SysImage(dialog.FileName));
                    LoadImages();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            SysImage image = SelectedImage();
            // Default images cannot be deleted from here, and nothing happens when no item is
            // selected.
            if (image == null || image.ImageType == ImageBusinessLogic.ImageTypes.DefaultImages)
                return;
            // The confirmation defaults to No, so pressing Enter does not delete.
            if (MessageBox.Show("Delete the image? Nodes that show it lose it.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            _ImageManager.DeleteImage(image.ImageID.Value);
            LoadImages();
        }

        /// <summary>
        /// In SelectImage with nothing selected it simply returns, so the dialog stays open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (_Mode == ImageBusinessLogic.ControlMode.SelectImage)
            {
                SysImage image = SelectedImage();
                if (image == null)
                    return;
                SelectedImageID = image.ImageID;
            }
            CurrentStatus = BLShared.UIStatus.Completted;
            // Setting DialogResult closes a modal form; Close also covers a form shown without
            // ShowDialog.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
