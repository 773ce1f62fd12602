using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SystemImage
{
    /// <summary>
    /// Business logic of the images: node icons, navigation pictures of nodes, the default images
    /// and the small icons the tree shows beside a node.
    /// </summary>
    public class ImageBusinessLogic
    {
        /// <summary>Kind of an image, stored in img_type.</summary>
        public enum ImageTypes
        {
            DefaultImages = 0,
            NavigationImage = 1,
            NodeImage = 2,
            ImageManager = 3,
        }

        /// <summary>How the image form is used: to pick one image, or to add and delete images.</summary>
        public enum ControlMode
        {
            SelectImage,
            ManageImage,
        }

        private static readonly ImageTypes[] AllTypes = (ImageTypes[])Enum.GetValues(typeof(ImageTypes));

        private ImageDataAccess _DataAccess = new ImageDataAccess();
        private ImageTypes? _ImageType;

        public ImageBusinessLogic() { }

        /// <summary>A manager for one kind of image; images it saves get that type.</summary>
        public ImageBusinessLogic(ImageTypes ImageType)
        {
            _ImageType = ImageType;
        }

        #region Tree icons
        private static SysImage _EmptyMeasureIcon, _Attachment, _AlarmBellIcon;

        /// <summary>Shown beside a measurement point that has no reading yet.</summary>
        public static SysImage EmptyMeasureIcon
        {
            get { return _EmptyMeasureIcon ?? (_EmptyMeasureIcon = new SysImage("\u2205", new Font(FontFamily.GenericSansSerif, 8f), Color.Gray)); }
        }

        /// <summary>Shown beside a node that has an attachment (navigation picture, wave file).</summary>
        public static SysImage Attachment
        {
            get { return _Attachment ?? (_Attachment = new SysImage(Properties.Resources.attachment_32)); }
        }

        /// <summary>Shown beside a point that has alarms attached.</summary>
        public static SysImage AlarmBellIcon
        {
            get { return _AlarmBellIcon ?? (_AlarmBellIcon = new SysImage(Properties.Resources.bell_alarm)); }
        }
        #endregion

        #region Static functions
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                return new ImageDataAccess().GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ImageBusinessLogic", "GetAllMandatoryConstraints()");
            }
        }

        /// <summary>No image change comes with a version so far; the default images are checked by FixMissingSystemImage.</summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            return false;
        }

        /// <summary>Forgets the images read so far (after the data folder changed).</summary>
        public void ClearImageCache()
        {
            ImageDataAccess.ClearImageCache();
        }

        /// <summary>The default images the program offers for nodes, by name.</summary>
        private static List<KeyValuePair<string, byte[]>> DefaultImages()
        {
            return new List<KeyValuePair<string, byte[]>>()
            {
                new KeyValuePair<string, byte[]>("Folder", Properties.Resources.folder_340),
                new KeyValuePair<string, byte[]>("Folder 270", Properties.Resources.folder_270),
                new KeyValuePair<string, byte[]>("Folder OnGuard", Properties.Resources.folder_onguard),
                new KeyValuePair<string, byte[]>("Folder Vigilant", Properties.Resources.folder_vigilant),
                new KeyValuePair<string, byte[]>("Database", Properties.Resources.defdb),
                new KeyValuePair<string, byte[]>("Database 340", Properties.Resources.defdb340),
            };
        }

        /// <summary>Stores each default image that the data folder lacks (by name); returns how many.</summary>
        public static int FixMissingSystemImage()
        {
            try
            {
                ImageDataAccess dataAccess = new ImageDataAccess();
                List<string> present = dataAccess.GetImages(ImageTypes.DefaultImages).Select(i => i.ImageName).ToList();
                int added = 0;
                foreach (KeyValuePair<string, byte[]> image in DefaultImages())
                {
                    if (!present.Contains(image.Key))
                    {
                        SysImage sysImage = new SysImage(image.Value);
                        sysImage.ImageName = image.Key;
                        sysImage.ImageType = ImageTypes.DefaultImages;
                        dataAccess.SaveImage(sysImage);
                        added++;
                    }
                }
                return added;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ImageBusinessLogic", "FixMissingSystemImage()");
            }
        }

        /// <summary>True when the file exists and reads as an image.</summary>
        public static bool ValidateImageFile(string FileName)
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
                return false;
            try
            {
                using (FileStream stream = File.OpenRead(FileName))
                using (Image image = Image.FromStream(stream, false, true))
                {
                    return image.Width > 0 && image.Height > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The image scaled down to fit Width x Height with its aspect ratio (never enlarged).
        /// </summary>
        public static Image ShrinkImage(Image Source, int Width, int Height)
        {
            if (Source == null)
                return null;
            double scale = Math.Min(1.0, Math.Min((double)Width / Source.Width, (double)Height / Source.Height));
            int w = Math.Max(1, (int)Math.Round(Source.Width * scale));
            int h = Math.Max(1, (int)Math.Round(Source.Height * scale));
            Bitmap result = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(Source, 0, 0, w, h);
            }
            return result;
        }

        /// <summary>
        /// Re-encodes an image as JPEG, CompressionPercent lowering the quality (10 gives quality
        /// 90), scaled to fit NewSize when one is given.
        /// </summary>
        public static byte[] CompressByImageAlg(byte[] ImageData, int CompressionPercent, Size? NewSize)
        {
            using (MemoryStream input = new MemoryStream(ImageData))
            using (Image source = Image.FromStream(input))
            using (Image scaled = NewSize.HasValue ? ShrinkImage(source, NewSize.Value.Width, NewSize.Value.Height) : new Bitmap(source))
            using (MemoryStream output = new MemoryStream())
            {
                ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
                long quality = Math.Max(1, Math.Min(100, 100 - CompressionPercent));
                if (jpeg != null)
                {
                    EncoderParameters parameters = new EncoderParameters(1);
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                    scaled.Save(output, jpeg, parameters);
                }
                else
                {
                    scaled.Save(output, ImageFormat.Jpeg);
                }
                return output.ToArray();
            }
        }
        #endregion

        #region Initialization
        public bool InitializeSysImage()
        {
            _DataAccess.CreateDatabaseObjects();
            FixMissingSystemImage();
            return true;
        }
        #endregion

        #region Save
        /// <summary>Stores the image as a new one (of this manager's type when it has one); returns its id.</summary>
        public int? SaveImage(SysImage Image)
        {
            if (Image == null || Image.ImageData == null)
                return null;
            if (_ImageType.HasValue)
                Image.ImageType = _ImageType.Value;
            Image.ImageID = null;
            return _DataAccess.SaveImage(Image);
        }

        /// <summary>Stores the image as a new one within the running transaction.</summary>
        public int? SaveImage(SysImage Image, IDbTransaction Trans)
        {
            return SaveImage(Image);
        }

        /// <summary>The id of the same image (same type and bytes) if stored, else the id it is stored under now.</summary>
        public int? SaveIfNotExistImage(SysImage Image, IDbTransaction Trans)
        {
            if (Image == null || Image.ImageData == null)
                return null;
            ImageTypes type = _ImageType ?? Image.ImageType;
            int? found = _DataAccess.FindImage(Image.ImageData, type);
            if (found != null)
                return found;
            Image.ImageType = type;
            return SaveImage(Image, Trans);
        }

        public bool UpdateImage(SysImage Image)
        {
            return _DataAccess.UpdateImage(Image);
        }

        public bool DeleteImage(int ImageID)
        {
            return _DataAccess.DeleteImage(ImageID);
        }
        #endregion

        #region Retrieve
        public SysImage RetrieveImage(int ImageID)
        {
            return _DataAccess.GetImage(ImageID);
        }

        /// <summary>The images of this manager's type (all images without a type).</summary>
        public List<SysImage> RetrieveImages()
        {
            return _DataAccess.GetImagesList(_ImageType.HasValue ? new List<ImageTypes>() { _ImageType.Value } : AllTypes.ToList(), null);
        }

        /// <summary>The images with these ids, in the order of the ids.</summary>
        public List<SysImage> RetrieveSystemImages(List<string> ImageIDs)
        {
            List<SysImage> images = _DataAccess.GetImagesList(AllTypes.ToList(), ImageIDs);
            List<SysImage> ordered = new List<SysImage>();
            foreach (string id in ImageIDs)
            {
                SysImage image = images.Find(i => i.ImageID.ToString() == id);
                if (image != null)
                    ordered.Add(image);
            }
            return ordered;
        }

        /// <summary>The navigation picture attached to the node, or null.</summary>
        public SysImage RetrieveNavigationImageAttachWithNode(int NodeID)
        {
            return _DataAccess.GetNodeImagesList(NodeID, new List<ImageTypes>() { ImageTypes.NavigationImage }).FirstOrDefault();
        }

        private static readonly List<ImageTypes> IconTypes = new List<ImageTypes>() { ImageTypes.DefaultImages, ImageTypes.NodeImage, ImageTypes.ImageManager };

        /// <summary>The icons attached to the node (not its navigation picture).</summary>
        public List<SysImage> RetrieveNodeImagesAttachWithNode(int NodeID)
        {
            return _DataAccess.GetNodeImagesList(NodeID, IconTypes);
        }

        /// <summary>The icons of the node among the links read beforehand for a whole tree.</summary>
        public List<SysImage> GetNodeImageAttachWithNode(int NodeID, List<NodeImageRel> AllNodeImages)
        {
            List<string> ids = AllNodeImages.Where(l => l.NodeID == NodeID).Select(l => l.ImageID.ToString()).ToList();
            return ids.Count == 0 ? new List<SysImage>() : RetrieveSystemImages(ids).Select(i => { i.NodeID = NodeID; return i; }).ToList();
        }

        /// <summary>The icons attached to a node of another data folder.</summary>
        public List<SysImage> RetrieveScheamNodeImagesAttachWithNode(string schema_code, int NodeID)
        {
            return _DataAccess.GetNodeImagesList(schema_code, NodeID, IconTypes);
        }
        #endregion
    }
}
