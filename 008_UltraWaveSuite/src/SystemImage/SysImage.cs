/*
 * Wraps one picture as raw bytes together with decoded System.Drawing images, a name, an image
 * type and an optional node ID. Each constructor fills this state from a different source: another
 * SysImage, a file path, a byte array, or text rendered into a bitmap. Assigning ImageData decodes
 * both images again through BLShared, so replacing the bytes also replaces the pictures. ImageName
 * falls back to a name generated from the type and ID, and ImageFormat and Size are derived from
 * that name and from the byte array.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.SystemImage
{
    /// <summary>
    /// version: 1.00 [July, 05, 2005]
    /// </summary>
    public class SysImage : DatabaseItem
    {
        // Private Variables
        private int? _ImageID;                 // int value to store image ID
        private string _ImageName = string.Empty;
        /// <summary>
        /// Decoded from the bytes by BLShared.GetImage, or drawn by DrawText.
        /// </summary>
        private System.Drawing.Image _Image;
        /// <summary>
        /// Decoded by BLShared.GetOriginalImage; GetImage and ImageFormat read this field rather
        /// than _Image.
        /// </summary>
        private System.Drawing.Image _OriginalImage;
        private byte[] _ImageData;              // SQL image extract
        /// <summary>
        /// With this default, an unnamed image gets the "Icon_" prefix from ImageName.
        /// </summary>
        private ImageBusinessLogic.ImageTypes _ImageType = ImageBusinessLogic.ImageTypes.DefaultImages;
        private int? _NodeID;
        #region Accessors
        /// <summary>
        /// Constructor for SysImage
        /// </summary>
        public SysImage(SysImage image)
        {
            _ImageID = image.ImageID;
            _ImageName = image.ImageName;
            // The byte array is copied rather than shared, so changing one instance's array does
            // not reach the other, and both images are decoded from the copy.
            if (image.ImageData != null)
            {
                _ImageData = new Byte[image.ImageData.Length];
                System.Array.Copy(image.ImageData, _ImageData, image.ImageData.Length);
                _Image = BLShared.GetImage(_ImageData);
                _OriginalImage = BLShared.GetOriginalImage(_ImageData);
            }
            _ImageType = image.ImageType;
        }

        public SysImage()
        {
            _Image = null;
            _OriginalImage = null;
        }

        public SysImage(string FilePath)
        {
            _ImageName = Path.GetFileName(FilePath);
            // Both image fields refer to the single Image loaded from the file, while the bytes
            // are read separately by BLShared.GetImageData.
            _Image = System.Drawing.Image.FromFile(FilePath);
            _OriginalImage = _Image;
            _ImageData = BLShared.GetImageData(FilePath);
        }

        public SysImage(byte[] ImageData)
        {
            // The caller's array is kept by reference, not copied, so later changes to it show
            // through this instance.
            _ImageData = ImageData;
            _Image = BLShared.GetImage(ImageData);
            _OriginalImage = BLShared.GetOriginalImage(ImageData);
        }

        public SysImage(string text, Font font, Color textColor)
        {
            // Only _Image is set here; ImageData and OriginalSystemImage stay null.
            DrawText(text, font, textColor);
        }

        /// <summary>
        /// Returns or sets the ImageID field
        /// </summary>
        public int? ImageID
        {
            get { return _ImageID; }
            set { _ImageID = value; }
        }

        /// <summary>
        /// Returns or sets the ImageName field
        /// </summary>
        public string ImageName
        {
            get
            {
                string returnValue = _ImageName;
                // With no stored name, a DefaultImages or ImageManager type with ID 7 yields
                // "Icon_7" and any other type yields "Pic_7"; a null ID adds nothing, because an
                // empty int? turns into an empty string, giving "Icon_".
                if (_ImageName == string.Empty)
                {
                    if (_ImageType == ImageBusinessLogic.ImageTypes.DefaultImages || _ImageType == ImageBusinessLogic.ImageTypes.ImageManager)
                    {
                        returnValue = "Icon_" + _ImageID.ToString();
                    }
                    else
                    {
                        returnValue = "Pic_" + _ImageID.ToString();
                    }
                }
                return returnValue;
            }
            set { _ImageName = value; }
        }

        /// <summary>
        /// Returns the file format of the image.
        /// </summary>
        public string ImageFormat
        {
            get
            {
                // Starts from the runtime type name of the original image, such as Bitmap, and
                // uses the extension of ImageName without its dot instead when there is one:
                // "photo.jpg" gives "jpg", while a generated name like "Icon_7" keeps the type
                // name.
                string ImageFormat = _OriginalImage.GetType().Name;

                if (Path.GetExtension(this.ImageName) != string.Empty)
                {
                    ImageFormat = Path.GetExtension(this.ImageName).Substring(1);
                }

                return ImageFormat;

            }
        }

        /// <summary>
        /// Returns the size of the image data.
        /// </summary>
        public string Size
        {
            get
            {
                // Divides by 1000, not 1024, and rounds up: 1500 bytes gives 1.5, which becomes "2
                // KB", and an empty array gives "0 KB".
                return (Math.Ceiling((decimal)_ImageData.Length / 1000)).ToString() + " KB";
            }
        }

        /// <summary>
        /// Returns Image
        /// </summary>
        public System.Drawing.Image SystemImage
        {
            get { return _Image; }
        }

        /// <summary>
        /// Returns OriginalImage
        /// </summary>
        public System.Drawing.Image OriginalSystemImage
        {
            get { return _OriginalImage; }
        }

        /// <summary>
        /// Returns or sets the ImageData field
        /// </summary>
        public byte[] ImageData
        {
            get { return _ImageData; }
            set 
            {
                _ImageData = value;
                // A null assignment clears the bytes but leaves the previously decoded images in
                // place.
                if (ImageData != null)
                {
                    _Image = BLShared.GetImage(ImageData);
                    _OriginalImage = BLShared.GetOriginalImage(ImageData);
                }
            }
        }

        /// <summary>
        /// Returns or sets the ImageType field
        /// </summary>
        public ImageBusinessLogic.ImageTypes ImageType
        {
            get { return _ImageType; }
            set { _ImageType = value; }
        }

        /// <summary>
        /// Returns or sets the NodeID field
        /// </summary>
        public int? NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }

        public System.Drawing.Image GetImage(int Width, int Height)
        {
            // Scales the original image to exactly the given width and height, without keeping its
            // aspect ratio; GetThumbnailImage needs a callback, and this one returns false so the
            // scaling is never aborted, with a zero pointer as the required last argument.
            System.Drawing.Image.GetThumbnailImageAbort abort = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);
            return _OriginalImage.GetThumbnailImage(Width, Height, abort, new IntPtr());
        }

        /// <summary>
        /// Returns the class name.
        /// </summary>
        public new static string className
        {
            // Hides the className inherited from DatabaseItem.
            get { return "SysImage"; }
        }

        #endregion

        #region Methods
        private bool ThumbnailCallback()
        {
            return false;
        }

        public void DrawText(string text, Font font, Color textColor)
        {
            // The 1x1 bitmap exists only to get a Graphics object for measuring the text before
            // the real bitmap size is known.
            System.Drawing.Image tempImage = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(tempImage);


            SizeF textSize = graphics.MeasureString(text, font);

            StringFormat textFormat = new StringFormat();
            textFormat.Trimming = StringTrimming.Word;

            tempImage.Dispose();
            graphics.Dispose();

            // The measured size is cut down to whole pixels, so 120.6 by 18.2 gives a 120 by 18
            // bitmap.
            _Image = new Bitmap((int)textSize.Width, (int)textSize.Height);
            graphics = Graphics.FromImage(_Image);
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // Clearing to transparent leaves every pixel outside the glyphs transparent.
            graphics.Clear(Color.Transparent);


            Brush brush = new SolidBrush(textColor); ;

            // Draws into a rectangle of the measured size, trimming at word boundaries when the
            // text does not fit.
            graphics.DrawString(text, font, brush, new RectangleF(0, 0, textSize.Width, textSize.Height), textFormat);

            graphics.Save();

            // The brush and Graphics are released here, and the finished bitmap remains in _Image.
            brush.Dispose();
            graphics.Dispose();
        }
        #endregion

    }
}
