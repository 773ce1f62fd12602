/*
 * Describes one schema by a code of the form "company_underscore_name", along with a device type,
 * a database version and an icon. Setting DeviceType fills in a default resource icon only while
 * no image data is present. So an icon set through SetIcon beforehand is kept, and one set
 * afterwards replaces the default. GetShemaName and SchemaText both split the code at its first
 * underscore to build display strings.
 */
using UltraWave_Suite.Base_Classes;

using System;

namespace UltraWave_Suite.SystemConfig
{
    public class Schema
    {
        #region fields
        private string _Code = string.Empty;
        private string _Text = string.Empty;
        /// <summary>
        /// Created at construction so the DeviceType setter can test ImageData without a null check
        /// on the icon object itself.
        /// </summary>
        private SystemImage.SysImage _Icon = new SystemImage.SysImage();
        private BLShared.DeviceType _DeviceType;
        private int _DatabaseVersion;
        #endregion
        #region Public Properties
        public string SchemaCode
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string SchemaText
        {
            // Rebuilt from SchemaCode on every read by GetSchemaText.
            get { return GetSchemaText(); }
            set { _Text = value; }
        }
        public BLShared.DeviceType DeviceType
        {
            get { return _DeviceType; }
            set
            {
                // The default icon depends on the device type: GARRALIA340 and OnGuard each get
                // their own resource image, and any other type gets the generic one.
                _DeviceType = value;
                //if the icon is not set 
                if (_Icon.ImageData == null)
                    if (_DeviceType == BLShared.DeviceType.GARRALIA340)
                        _Icon.ImageData = Properties.Resources.defdb340;
                    else if (_DeviceType == BLShared.DeviceType.OnGuard)
                        _Icon.ImageData = Properties.Resources.defdbsrl;
                    else _Icon.ImageData = Properties.Resources.defdb;
            }
        }
        public bool GARRALIA340Schema
        {
            get { return _DeviceType == BLShared.DeviceType.GARRALIA340; }
        }
        public bool SRLSchema
        {
            get { return _DeviceType == BLShared.DeviceType.OnGuard; }
        }
        /// <summary>
        /// Both GARRALIA270 marks count as one family here.
        /// </summary>
        public bool GARRALIA2XXSchema
        {
            get { return _DeviceType == BLShared.DeviceType.GARRALIA270_mk2 || _DeviceType == BLShared.DeviceType.GARRALIA270_mk1; }
        }
        public void SetIcon(System.Drawing.Bitmap bitmap)
        {
            System.Drawing.ImageConverter c = new System.Drawing.ImageConverter();
            // ImageConverter serialises the bitmap into an encoded byte array, which the icon
            // object stores and later exposes again as an Image.
            _Icon.ImageData = (byte[])c.ConvertTo(bitmap,typeof(byte[]));
        }
        //Schema Database version
        public int SchemaDatabaseVersion
        {
            get { return _DatabaseVersion; }
            set { _DatabaseVersion = value; }
        }
        public System.Drawing.Image SchemaIcon
        {
            get { return _Icon.SystemImage; }
        }
        #endregion
        public string GetShemaName()
        {
            // Only the first underscore splits the code: "C01_Main" gives "Main", "C01_a_b" gives
            // "a_b", and a code without an underscore is returned whole.
            if (SchemaCode.IndexOf("_") >= 0)
                return SchemaCode.Substring(SchemaCode.IndexOf("_") + 1);
            else return SchemaCode;
        }
        private string GetSchemaText() //get the schema text 
        {
            string strtext = string.Empty;
            if (SchemaCode.IndexOf("_") >= 0)
            {
                string schemaName = SchemaCode.Substring(SchemaCode.IndexOf("_") + 1);//get the database name after "_"
                string companyCode = SchemaCode.Substring(0, SchemaCode.IndexOf("_"));
                // "C01_DEFAULT" matches "default" because of ToLower. If C01 equals the licensed
                // serial number the text is "mydatafolder", otherwise "datafolder(C01)". The
                // company code must match exactly, with case. A code like "C01_Main" gives
                // "Main(C01)".
                if (schemaName.ToLower() == "default")
                    if (companyCode == CheckInstall.Base_Classes.License.LicenseLogic.p_SerialNumber)
                        strtext = "mydatafolder";
                    else strtext = "datafolder(" + companyCode + ")";
                else
                    strtext = schemaName + "(" + companyCode + ")";
            }
            else
                strtext = SchemaCode;
            return strtext;
        }
    }
}
