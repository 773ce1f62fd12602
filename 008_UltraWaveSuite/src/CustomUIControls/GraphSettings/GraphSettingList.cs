/*
 * Stores the appearance settings of ProEssentials Pesgo graphs for each panel type, plus one set
 * of export dialog settings, and keeps them in an XML file. A shared GraphSettingList starts with
 * three default GraphSetting entries and one GraphExportSetting. Callers hand it a Pesgo and a
 * panel type, and it finds the entry with that PanelType to read from or apply to the chart.
 * LoadGraphSettings replaces the defaults with the file contents the first time the file exists,
 * and SaveGraphSettings writes the whole list back under a "GraphSettings" root.
 * GraphSubsetSetting holds one subset's label, line type, point type and color.
 */
using System;
using System.Collections.Generic;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials;
using System.Collections;
using System.Xml.Serialization; 
using System.IO;
using System.Drawing;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.CustomUIControls.GraphSettings
{
    /// <summary>
    /// Holds the seven export values of a Pesgo's dialog. The field defaults (PNG, chosen by
    /// dialog, small graph, 300 dpi, portrait, no file) stay in effect until a Pesgo read, a
    /// LoadSettings copy or deserialization overwrites them.
    /// </summary>
    public class GraphExportSetting
    {
        private string _ExportFileDef = null;
        private ExportTypeDef _ExportType = ExportTypeDef.Png;
        private ExportDestDef _ExportDestination = ExportDestDef.UsingDialog;
        private ExportSizeDef _ExportSizeDef = ExportSizeDef.SmallGraph;
        private Boolean _ExportImageLargeFont = false;
        private int _ExportImageDpi = 300;
        private DefOrientation _ExportDefOrientation = DefOrientation.Portrait;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when it
        /// reads the file.
        /// </summary>
        public GraphExportSetting()
        {
        }

        /// <summary>
        /// Copies the Pesgo dialog's current export values into this object, the reverse of
        /// SetGraphExportSettings.
        /// </summary>
        public void GetGraphExportSettings(Pesgo pesgo)
        {
            _ExportType = pesgo.PeUserInterface.Dialog.ExportTypeDef;
            _ExportDestination = pesgo.PeUserInterface.Dialog.ExportDestDef;
            _ExportSizeDef = pesgo.PeUserInterface.Dialog.ExportSizeDef;
            _ExportImageLargeFont = pesgo.PeUserInterface.Dialog.ExportImageLargeFont;
            _ExportImageDpi = pesgo.PeUserInterface.Dialog.ExportImageDpi;
            _ExportDefOrientation = pesgo.PeUserInterface.Dialog.DefOrientation; 
            _ExportFileDef = pesgo.PeUserInterface.Dialog.ExportFileDef;
        }

        /// <summary>
        /// Only properties of the chart's dialog are changed; the ref reference itself is never
        /// reassigned.
        /// </summary>
        public void SetGraphExportSettings(ref Pesgo pesgo)
        {
            pesgo.PeUserInterface.Dialog.ExportTypeDef = _ExportType;
            pesgo.PeUserInterface.Dialog.ExportDestDef = _ExportDestination;
            pesgo.PeUserInterface.Dialog.ExportSizeDef = _ExportSizeDef;
            pesgo.PeUserInterface.Dialog.ExportImageLargeFont = _ExportImageLargeFont;
            pesgo.PeUserInterface.Dialog.ExportImageDpi = _ExportImageDpi;
            pesgo.PeUserInterface.Dialog.DefOrientation = _ExportDefOrientation;
            pesgo.PeUserInterface.Dialog.ExportFileDef = _ExportFileDef;
        }

        /// <summary>
        /// Copies every value from another instance instead of replacing the object, so holders of
        /// this instance see the new values.
        /// </summary>
        public void LoadSettings(GraphExportSetting _From)
        {
            _ExportType = _From.ExportType;
            _ExportDestination = _From.ExportDestination;
            _ExportSizeDef = _From.ExportSizeDef;
            _ExportImageLargeFont = _From.ExportImageLargeFont;
            _ExportImageDpi = _From.ExportImageDpi;
            _ExportDefOrientation = _From.ExportDefOrientation;
            _ExportFileDef = _From.ExportFileDef;
        }

        public ExportTypeDef ExportType
        {
            get { return _ExportType; }
            set { _ExportType = value; }
        }
        public ExportDestDef ExportDestination
        {
            get { return _ExportDestination; }
            set { _ExportDestination = value; }
        }
        public ExportSizeDef ExportSizeDef
        {
            get { return _ExportSizeDef; }
            set { _ExportSizeDef = value; }
        }
        public Boolean ExportImageLargeFont
        {
            get { return _ExportImageLargeFont; }
            set { _ExportImageLargeFont = value; }
        }
        public int ExportImageDpi
        {
            get { return _ExportImageDpi; }
            set { _ExportImageDpi = value; }
        }
        public DefOrientation ExportDefOrientation
        {
            get { return _ExportDefOrientation; }
            set { _ExportDefOrientation = value; }
        }

        public String ExportFileDef
        {
            get { return _ExportFileDef; }
            set { _ExportFileDef = value; }
        }
    }

    public class GraphSettingList
    {   
        /// <summary>
        /// Shared instance built when the type initializes, which is also when
        /// BLShared.GraphConfigFileName is read for the path.
        /// </summary>
        public static GraphSettingList _Instance = new GraphSettingList();
        private string _FilePath = null;
        private ArrayList _SettingList = null;  
        private GraphExportSetting _GraphExportSetting = null ;
        /// <summary>
        /// Becomes true only after a file was actually read, so while the file is missing each
        /// LoadGraphSettings call checks for it again.
        /// </summary>
        private Boolean _FirstRead = false;
        
        /// <summary>
        /// XmlSerializer also runs this constructor when it deserializes, so a loaded object starts
        /// with the three defaults before the Items setter replaces them.
        /// </summary>
        public GraphSettingList()
        {
            _SettingList = new ArrayList();
            _GraphExportSetting = new GraphExportSetting(); 
            _FilePath = BLShared.GraphConfigFileName;

            //define default settings
            _SettingList.Add(new GraphSetting(GraphSetting.PanelTypeEnum.TimeDomainPanel, QuickStyle.LightNoBorder, false));
            _SettingList.Add(new GraphSetting(GraphSetting.PanelTypeEnum.FrequencyDomainPanel, QuickStyle.LightShadow, false));
            _SettingList.Add(new GraphSetting(GraphSetting.PanelTypeEnum.StaticTrendPanel, QuickStyle.LightShadow, true));
        }

        /// <summary>
        /// Linear search in which only the first entry with a matching PanelType is used; if
        /// nothing matches, the Pesgo is left untouched.
        /// </summary>
        public void GetGraphSettings(GraphSetting.PanelTypeEnum panelType, Pesgo pesgo)
        {
            foreach (GraphSetting _Setting in _SettingList)
            {
                if (_Setting.PanelType == panelType)
                {
                    _Setting.GetGraphSettings(pesgo);
                    break;
                }
            }
        }

        /// <summary>
        /// Every capture of export settings at once rewrites the whole file, including all panel
        /// entries.
        /// </summary>
        public void GetGraphExportSettings(Pesgo pesgo)
        {
            _GraphExportSetting.GetGraphExportSettings(pesgo);
            SaveGraphSettings();
        }

        public void SetGraphExportSettings(ref Pesgo pesgo)
        {
            _GraphExportSetting.SetGraphExportSettings(ref pesgo);
        }

        public void SetGraphSettings(GraphSetting.PanelTypeEnum panelType, ref Pesgo pesgo ,List<Color> _SubsetDefaultColor)
        {
            foreach (GraphSetting _Setting in _SettingList)
            {
                if (_Setting.PanelType == panelType)
                {
                    _Setting.SetGraphSettings(ref pesgo , _SubsetDefaultColor);
                    break;
                }
            }
        }

        /// <summary>
        /// Deserializes into a separate GraphSettingList and then copies its contents into this
        /// instance, so references to _Instance and its export object stay valid.
        /// </summary>
        public void LoadGraphSettings()
        {
            if (!_FirstRead)  //not loaded, lazy loading
            {
                if (File.Exists(_FilePath)) //only when the config file store the setting
                {
                    TextReader _TextReader = new StreamReader(_FilePath);
                    XmlSerializer _GraphSettingSerializer = new XmlSerializer(typeof(GraphSettingList), new XmlRootAttribute("GraphSettings"));
                    GraphSettingList _GraphSettingList = (GraphSettingList)_GraphSettingSerializer.Deserialize(_TextReader);
                    _TextReader.Close();
                    // Clearing first makes the file's entries replace the defaults instead of
                    // being appended after them.
                    _SettingList.Clear();
                    foreach (GraphSetting _Setting in _GraphSettingList.Items)
                        _SettingList.Add(_Setting);
                    // Copies by value through LoadSettings, keeping this list's own
                    // GraphExportSetting object.
                    ExportSettingItem.LoadSettings(_GraphSettingList.ExportSettingItem);
                    _FirstRead = true;//already loaded
                }
            }
        }

        /// <summary>
        /// Serializes this instance through the Items and ExportSettingItem properties, and the
        /// StreamWriter overwrites any existing file at _FilePath.
        /// </summary>
        public void SaveGraphSettings()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(GraphSettingList), new XmlRootAttribute("GraphSettings"));
            TextWriter _TextWriter = new StreamWriter(_FilePath);
            serializer.Serialize(_TextWriter, this);
            _TextWriter.Close();
        }

        /// <summary>
        /// The file is saved only when an entry for the panel type was found and reset.
        /// </summary>
        public void ResetGraphSettings(GraphSetting.PanelTypeEnum panelType)
        {
            foreach (GraphSetting _Setting in _SettingList)
            {
                if (_Setting.PanelType == panelType)
                {
                    _Setting.ResetGraphSettings();
                    SaveGraphSettings();
                    break;
                }
            }
        }

        /// <summary>
        /// Serialization view of the ArrayList. The getter returns a new array each time, so
        /// replacing its slots does not change the list, though the GraphSetting objects in it are
        /// shared.
        /// </summary>
        [XmlElement("graphsetting")]
        public GraphSetting[] Items
        {
            get
        {
            GraphSetting[] _GraphSetting = new GraphSetting[_SettingList.Count];
            _SettingList.CopyTo(_GraphSetting);
            return _GraphSetting;
        }
            set
            {
                // A null array is ignored and leaves the current entries, such as the defaults, in
                // place.
                if (value == null) return;
                GraphSetting[] _GraphSetting = (GraphSetting[])value;
                _SettingList.Clear();
                foreach (GraphSetting _Setting in _GraphSetting)
                    _SettingList.Add(_Setting);
            }
        }

        /// <summary>
        /// The element name is used as it stands in stored files, so renaming it would stop
        /// existing files from loading their export settings.
        /// </summary>
        [XmlElement("graphesportsetting")]
        public GraphExportSetting ExportSettingItem
        {
            get
            {
                return _GraphExportSetting;
            }
            set
            {
                // A null value is ignored; otherwise the values are copied into the existing
                // export object rather than replacing it.
                if (value == null) return;
                _GraphExportSetting.LoadSettings(value); 
            }
        }
    }
    
    /// <summary>
    /// Describes one data subset: its label, line type, point type and color.
    /// </summary>
    public class GraphSubsetSetting
    {
        /// <summary>
        /// Left unset, this is Color.Empty, which is written to XML as 0.
        /// </summary>
        private Color _SubsetColor;
        private string _SubsetLabel = string.Empty;
        private LineType _SubsetLineType = LineType.ThickSolid;
        private PointType _SubsetPointType = PointType.Dot;

        public GraphSubsetSetting()
        {
        }

        public GraphSubsetSetting(string _Label, LineType _LineType, PointType _PointType,Color _Color)
        {
            _SubsetLabel = _Label;
            // Goes through the property here, which stores the value just like the direct field
            // writes.
            SubsetLineType = _LineType;
            _SubsetPointType = _PointType;
            _SubsetColor = _Color;
        }

        public string SubsetLabel
        {
            get { return _SubsetLabel; }
            set { _SubsetLabel = value; }
        }
        public LineType SubsetLineType
        {
            get { return _SubsetLineType; }
            set { _SubsetLineType = value; }
        }
        public PointType SubsetPointType
        {
            get { return _SubsetPointType; }
            set { _SubsetPointType = value; }
        }

        /// <summary>
        /// Color is not written directly; SubsetColorXML stores it as an int instead.
        /// </summary>
        [XmlIgnore]
        public Color SubsetColor
        {
            get { return _SubsetColor; }
            set { _SubsetColor = value; }
        }
        [XmlElement("SubsetColor")]
        public int SubsetColorXML
        {
            get
            {
                // Packs alpha, red, green and blue into a signed int; opaque red (A=255, R=255)
                // gives 0xFFFF0000, which is -65536.
                return _SubsetColor.ToArgb();
            }
            set
            {
                // Rebuilds the color from its ARGB value, so a named color such as Red comes back
                // as an unnamed color with the same components.
                _SubsetColor = Color.FromArgb(value);
            }
        }
    }

    
}
