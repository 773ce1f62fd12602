/*
 * Builds every resource at run time instead of loading stored pictures. Bitmap properties draw a
 * new placeholder with MakeImage. Byte-array image properties pass such a bitmap to ToPng, which
 * returns PNG bytes. Icon properties assemble an ICO file in memory with MakeIcon, and data
 * properties copy an embedded manifest resource with ReadData. Each getter builds a new object on
 * every read, so a caller may dispose what it gets without affecting later reads. The only cached
 * state is the ResourceManager, created on first access.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace UltraWave_Suite.Properties
{
    /// <summary>
    /// The program's resources: plain placeholder images and icons (a light square with a border;
    /// alarm icons a disc in the level's colour), the seed data files embedded from
    /// Properties/Data, and the strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then holds the single manager that every later
        /// read returns.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built lazily from the resource base name and this class's
                // assembly; the null check keeps it to one instance across reads.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("UltraWave_Suite.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default; none of the members shown here read it.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each Bitmap property is an expression-bodied getter, so every read calls MakeImage and
        /// returns a new bitmap owned by the caller; Color.Empty selects the light bordered square.
        /// </summary>
        internal static Bitmap Add_32x32 => MakeImage(32, 32, Color.Empty);
        /// <summary>
        /// Byte-array properties give PNG bytes; ToPng disposes the bitmap it encodes. Alarm_Alert
        /// and Alarm_Alert2 produce identical bytes, as do the other pairs with the same size and
        /// colour.
        /// </summary>
        internal static byte[] Alarm_Alert => ToPng(MakeImage(16, 16, Color.Blue));
        internal static byte[] Alarm_Alert2 => ToPng(MakeImage(16, 16, Color.Blue));
        internal static byte[] Alarm_Black => ToPng(MakeImage(16, 16, Color.Black));
        internal static byte[] Alarm_Danger => ToPng(MakeImage(16, 16, Color.Red));
        internal static byte[] Alarm_Danger2 => ToPng(MakeImage(16, 16, Color.Red));
        internal static byte[] Alarm_Normal => ToPng(MakeImage(16, 16, Color.Green));
        internal static byte[] Alarm_Normal2 => ToPng(MakeImage(16, 16, Color.Green));
        internal static byte[] Alarm_Warning => ToPng(MakeImage(16, 16, Color.Orange));
        internal static byte[] Alarm_Warning2 => ToPng(MakeImage(16, 16, Color.Orange));
        internal static Bitmap Delete_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap Edit_doc_32x32 => MakeImage(32, 32, Color.Empty);
        /// <summary>
        /// Reads the embedded file again on each access; it throws FileNotFoundException when the
        /// assembly has no resource of that name.
        /// </summary>
        internal static byte[] FFTPoints => ReadData("FFTPoints.xml");
        internal static Bitmap GARRALIA200 => MakeImage(96, 96, Color.Empty);
        internal static Bitmap GARRALIA270 => MakeImage(96, 96, Color.Empty);
        internal static Bitmap GARRALIA340 => MakeImage(96, 96, Color.Empty);
        /// <summary>
        /// A new 32-pixel icon is assembled on every read.
        /// </summary>
        internal static Icon GARRALIAIcon => MakeIcon(32);
        internal static Bitmap GARRALIANoDevice => MakeImage(96, 96, Color.Empty);
        internal static Bitmap GARRALIA_270Survey_IconNw => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Back => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Delta_cursor_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Filter_Icon3_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap GARRALIA_Marker_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Periodic_cursor_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Remove_Marker_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Rescale_Icon1 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Save_Marker_Icon3 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Time_domain_AccFFT_Icon_Acc_cmyk => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Time_domain_AccFFT_Icon_Vel_cmyk => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Time_domain_Icon_3 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Txt_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap GARRALIA_Ultrasound_Solutions_logoC_small => MakeImage(160, 48, Color.Empty);
        internal static Bitmap IconClock7 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap IconExportAudio => MakeImage(16, 16, Color.Empty);
        internal static Bitmap IconInsertPoint => MakeImage(16, 16, Color.Empty);
        internal static Bitmap LUBEexpert_logo_2 => MakeImage(160, 48, Color.Empty);
        internal static Bitmap LUBExpert => MakeImage(96, 96, Color.Empty);
        internal static byte[] LubeAlarm_Danger => ToPng(MakeImage(16, 16, Color.Red));
        internal static byte[] LubeAlarm_Normal => ToPng(MakeImage(16, 16, Color.Green));
        internal static byte[] LubeAlarm_Warning => ToPng(MakeImage(16, 16, Color.Orange));
        internal static Bitmap Open_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap Play_click_btn => MakeImage(16, 16, Color.Empty);
        internal static Bitmap Play_normal_btn => MakeImage(16, 16, Color.Empty);
        internal static Icon SDTIcon => MakeIcon(32);
        internal static Bitmap SDT_Back => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Delta_cursor_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Delta_cursor_Icon_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Marker_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Marker_Icon_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Periodic_cursor_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Periodic_cursor_Icon_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_RAZ => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Remove_Marker_128x128 => MakeImage(128, 128, Color.Empty);
        internal static Bitmap SDT_Remove_Marker_Icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Rescale_Icon1 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Rescale_Icon1_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Save_Marker_Icon2_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Save_Marker_Icon3 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Time_domain_AccFFT_Icon_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Time_domain_AccFFT_Icon_Acc_cmyk => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Time_domain_AccFFT_Icon_Vel_cmyk => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Time_domain_AccFFT_Icon_b => MakeImage(16, 16, Color.Empty);
        internal static Bitmap SDT_Time_domain_Icon3_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Time_domain_VelFFT_Icon_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_Txt_Icon_2_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap SDT_sound_Icon_2_32x32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap Save_file2 => MakeImage(16, 16, Color.Empty);
        internal static byte[] Sensors => ReadData("Sensors.xml");
        internal static byte[] SensorsSDT340 => ReadData("SensorsSDT340.xml");
        internal static Bitmap Stop_click_btn => MakeImage(16, 16, Color.Empty);
        internal static Bitmap Stop_normal_btn => MakeImage(16, 16, Color.Empty);
        internal static byte[] SystemConfig => ReadData("SystemConfig.xml");
        internal static byte[] WindowTypes => ReadData("WindowTypes.xml");
        internal static Bitmap addedit => MakeImage(16, 16, Color.Empty);
        internal static Bitmap alarm_clock_icon => MakeImage(16, 16, Color.Empty);
        /// <summary>
        /// With Color.Empty the PNG holds the light square, not a disc.
        /// </summary>
        internal static byte[] attachment_32 => ToPng(MakeImage(32, 32, Color.Empty));
        internal static Bitmap bearing32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap bearing_calculator => MakeImage(96, 96, Color.Empty);
        internal static byte[] bearing_database => ReadData("bearing_database.csv");
        internal static byte[] bell_alarm => ToPng(MakeImage(16, 16, Color.Empty));
        internal static Bitmap bell_alarm_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap bell_delete_alarm_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap bell_new_alarm_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap cancel => MakeImage(16, 16, Color.Empty);
        internal static Bitmap cancel_f2 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap checklist_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap checklist_new_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap clipboard_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap copy_32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap copy_dark_32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap cut_32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap database_add_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap database_delete_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap database_edit_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap database_export_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap database_export_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap database_go_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap database_green => MakeImage(16, 16, Color.Empty);
        internal static Bitmap database_import_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap day_f2 => MakeImage(16, 16, Color.Empty);
        internal static byte[] defdb => ToPng(MakeImage(16, 16, Color.Empty));
        internal static byte[] defdb340 => ToPng(MakeImage(16, 16, Color.Empty));
        internal static byte[] defdbsrl => ToPng(MakeImage(16, 16, Color.Empty));
        internal static byte[] defdbvigilant => ToPng(MakeImage(16, 16, Color.Empty));
        internal static Bitmap delete_2_32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap download_doc_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap edit => MakeImage(16, 16, Color.Empty);
        internal static Bitmap filter_icon => MakeImage(16, 16, Color.Empty);
        internal static byte[] folder_270 => ToPng(MakeImage(16, 16, Color.Empty));
        internal static byte[] folder_340 => ToPng(MakeImage(16, 16, Color.Empty));
        internal static Bitmap folder_340_32px => MakeImage(32, 32, Color.Empty);
        internal static Bitmap folder_Info_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap folder_add_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap folder_delete_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap folder_edit_32x32 => MakeImage(32, 32, Color.Empty);
        internal static byte[] folder_onguard => ToPng(MakeImage(16, 16, Color.Empty));
        internal static byte[] folder_vigilant => ToPng(MakeImage(16, 16, Color.Empty));
        internal static Bitmap gear => MakeImage(16, 16, Color.Empty);
        internal static Bitmap gear2 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap icoLoading => MakeImage(32, 32, Color.Empty);
        internal static Bitmap icon_info_24 => MakeImage(24, 24, Color.Empty);
        internal static Bitmap interval_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap paste => MakeImage(16, 16, Color.Empty);
        internal static Bitmap remove_dark_32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap rename_f2 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap restore_f2 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap sections => MakeImage(16, 16, Color.Empty);
        internal static Bitmap settings_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap unpublish_f2 => MakeImage(16, 16, Color.Empty);
        internal static Bitmap upload_doc_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap usb_32x32 => MakeImage(32, 32, Color.Empty);
        internal static Bitmap warning_icon => MakeImage(16, 16, Color.Empty);
        internal static Bitmap workshop_32 => MakeImage(32, 32, Color.Empty);

        /// <summary>
        /// A plain image: with a colour a filled disc of that colour (alarm levels), else a light
        /// square with a grey border.
        /// </summary>
        private static Bitmap MakeImage(int Width, int Height, Color Fill)
        {
            // 32-bit ARGB keeps the transparent corners around a disc once it is saved as PNG.
            Bitmap image = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(image))
            {
                // Starts fully transparent, so pixels that neither branch draws stay see-through.
                g.Clear(Color.Transparent);
                if (Fill.IsEmpty)
                {
                    // The fill covers columns and rows 0 to Width-2, for example 0 to 14 at 16
                    // pixels. The one-pixel outline then draws at 0 and 15, closing the last
                    // column and row.
                    g.FillRectangle(Brushes.WhiteSmoke, 0, 0, Width - 1, Height - 1);
                    g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
                }
                else
                {
                    // The brush is created per call and disposed; the Brushes and Pens members are
                    // shared system objects and are not disposed.
                    using (Brush brush = new SolidBrush(Fill))
                    {
                        // The bounding box starts at 1 and is Width-3 wide, for example 1 to 14 at
                        // 16 pixels, so the outer column and row on every side stay transparent.
                        g.FillEllipse(brush, 1, 1, Width - 3, Height - 3);
                    }
                    // The outline uses the same rectangle as the fill, so it traces the disc's
                    // edge.
                    g.DrawEllipse(Pens.DimGray, 1, 1, Width - 3, Height - 3);
                }
            }
            return image;
        }

        private static byte[] ToPng(Bitmap Image)
        {
            // The using on the parameter disposes the bitmap after encoding, so the argument must
            // be one the caller no longer needs. Every caller here passes a fresh MakeImage
            // result.
            using (Image)
            using (MemoryStream stream = new MemoryStream())
            {
                Image.Save(stream, ImageFormat.Png);
                // ToArray copies all bytes written, whatever the stream's position.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// A square icon (one 32-bit bitmap entry): light inside, grey border.
        /// </summary>
        private static Icon MakeIcon(int Size)
        {
            // Four bytes per pixel (BGRA); Size 32 gives 4096 bytes.
            int pixelBytes = Size * Size * 4;
            // Each mask row holds one bit per pixel, padded to a multiple of 32 bits. For Size 32
            // that is (32+31)/32 = 1 word, 4 bytes per row, times 32 rows = 128 bytes.
            int maskBytes = ((Size + 31) / 32) * 4 * Size;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // ICONDIR and its one entry
            writer.Write((short)0);
            // Type 1 marks an icon (not a cursor).
            writer.Write((short)1);
            // The directory lists exactly one image.
            writer.Write((short)1);
            // Width and height are single bytes, so Size must be at most 256; the byte cast turns
            // 256 into 0, which ICO reads as 256.
            writer.Write((byte)Size);
            writer.Write((byte)Size);
            // Colour count 0 (no palette) followed by the reserved byte.
            writer.Write((byte)0);
            writer.Write((byte)0);
            // One colour plane at 32 bits per pixel.
            writer.Write((short)1);
            writer.Write((short)32);
            // Length of the image data: 40-byte header plus pixels plus mask, 4264 bytes for Size
            // 32.
            writer.Write(40 + pixelBytes + maskBytes);
            // Offset of the image data: the 6-byte directory header plus one 16-byte entry puts it
            // at byte 22.
            writer.Write(6 + 16);
            // BITMAPINFOHEADER (height counts colour and mask)
            writer.Write(40);
            writer.Write(Size);
            // For Size 32 this writes 64.
            writer.Write(Size * 2);
            writer.Write((short)1);
            writer.Write((short)32);
            // Compression 0 (uncompressed RGB).
            writer.Write(0);
            // Bytes of pixel data plus mask, matching the size given in the directory entry.
            writer.Write(pixelBytes + maskBytes);
            // Zero horizontal and vertical resolution, then zero colours used and important,
            // closing the 40-byte header.
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            // pixels bottom-up, BGRA
            for (int y = 0; y < Size; y++)
            {
                for (int x = 0; x < Size; x++)
                {
                    // The outermost ring of pixels is a border, tested on all four edges alike, so
                    // the bottom-up row order does not change the picture.
                    bool border = x == 0 || y == 0 || x == Size - 1 || y == Size - 1;
                    // Grey 128 for the border and 245 for the inside, written equally to blue,
                    // green and red.
                    byte level = border ? (byte)128 : (byte)245;
                    writer.Write(level);
                    writer.Write(level);
                    writer.Write(level);
                    // Alpha 255 makes every pixel opaque.
                    writer.Write((byte)255);
                }
            }
            // An all-zero AND mask of maskBytes length completes the image data that the header
            // sizes counted.
            writer.Write(new byte[maskBytes]);
            writer.Flush();
            // Icon reads from the current position, so the stream is rewound to the directory
            // header before the icon is built.
            stream.Position = 0;
            return new Icon(stream);
        }

        /// <summary>
        /// A seed data file embedded from Properties/Data.
        /// </summary>
        private static byte[] ReadData(string FileName)
        {
            // The manifest name is the fixed prefix followed by the file name; for example,
            // "Sensors.xml" becomes "UltraWave_Suite.Properties.Data.Sensors.xml".
            string name = "UltraWave_Suite.Properties.Data." + FileName;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                // GetManifestResourceStream returns null when no resource has that name; this is
                // turned into an exception naming the resource.
                if (stream == null)
                {
                    throw new FileNotFoundException("Embedded resource missing: " + name);
                }
                using (MemoryStream copy = new MemoryStream())
                {
                    // Copying into a MemoryStream yields an array of the full content without
                    // needing the source stream's length.
                    stream.CopyTo(copy);
                    return copy.ToArray();
                }
            }
        }
    }
}
