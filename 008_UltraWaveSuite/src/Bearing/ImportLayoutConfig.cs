/*
 * Stores nine layout settings as plain read/write properties with no validation or logic of their
 * own. The strings start empty and the flag starts false, so a fresh instance reads as empty
 * values rather than null until something assigns them.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace UltraWave_Suite.Bearing
{
    public class ImportLayoutConfig
    {
        /// <summary>
        /// The setter stores whatever it is given, including null or an empty string, so any code
        /// reading this value must handle both.
        /// </summary>
        private string _Separator = string.Empty;
        public string Separator 
        { 
            get 
            {
                return _Separator;
            }
            set 
            { 
                _Separator = value; 
            } 
        }

        private bool _HeaderColumnName = false;
        public bool HeaderColumnName 
        {
            get
            {
                return _HeaderColumnName;
            }
            set
            {
                _HeaderColumnName = value;
            }
        }

        /// <summary>
        /// The position settings are strings rather than numbers, so turning them into indexes and
        /// rejecting bad text both happen outside this class.
        /// </summary>
        private string _ReferencePosition = string.Empty;
        public string ReferencePosition 
        {
            get
            {
                return _ReferencePosition;
            }
            set
            {
                _ReferencePosition = value;
            }
        }

        private string _OuterDiameterPosition = string.Empty;
        public string OuterDiameterPosition
        {
            get
            {
                return _OuterDiameterPosition;
            }
            set
            {
                _OuterDiameterPosition = value;
            }
        }

        private string _InnerDiameterPosition = string.Empty;
        public string InnerDiameterPosition
        {
            get
            {
                return _InnerDiameterPosition;
            }
            set
            {
                _InnerDiameterPosition = value;
            }
        }

        private string _WidthPosition = string.Empty;
        public string WidthPosition
        {
            get
            {
                return _WidthPosition;
            }
            set
            {
                _WidthPosition = value;
            }
        }

        private string _DescriptionPosition = string.Empty;
        public string DescriptionPosition
        {
            get
            {
                return _DescriptionPosition;
            }
            set
            {
                _DescriptionPosition = value;
            }
        }

        /// <summary>
        /// Both last-file paths default to empty, which stands for no file yet, and neither is
        /// checked for existence when it is set.
        /// </summary>
        private string _LastImportFile = string.Empty;
        public string LastImportFile
        {
            get
            {
                return _LastImportFile;
            }
            set
            {
                _LastImportFile = value;
            }
        }

        private string _LastExportFile = string.Empty;
        public string LastExportFile
        {
            get
            {
                return _LastExportFile;
            }
            set
            {
                _LastExportFile = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor and public read/write properties
        /// to rebuild an instance, and this class provides both.
        /// </summary>
        public ImportLayoutConfig()
        {
        }
    }
}
