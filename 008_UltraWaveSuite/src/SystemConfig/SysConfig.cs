/*
 * Holds one configuration entry: a config type id, a setting id, a string value and an optional
 * record id. Six typed constructors each take a SysConfigTypes value and one setting enum and cast
 * both to int, leaving SysConfigID null. The four-int constructor sets the record id as well. The
 * parameterless constructor leaves all ids null and the value empty.
 */
namespace UltraWave_Suite.SystemConfig
{
    public class SysConfig
    {

        /// <summary>
        /// Set only by the four-int constructor or the SysConfigID setter; every typed constructor
        /// leaves it null.
        /// </summary>
        private int? _SysConfigID;
        private int? _SysConfigTypeID;
        private int? _ConfigSettingTypeID;
        /// <summary>
        /// Starts empty rather than null, so ConfigValue is never null after the parameterless
        /// constructor unless a caller assigns null.
        /// </summary>
        private string _ConfigValue = string.Empty;

        public SysConfig()
        { }
        /// <summary>
        /// The casts keep only the enum members' numeric values. Renumbering or reordering members
        /// without explicit values changes the ids that these records carry.
        /// </summary>
        public SysConfig(SysConfigBusinessLogic.SysConfigTypes SysConfigType, SysConfigBusinessLogic.DefaultSettings CurrentSettingType, string Value)
        {
            this._SysConfigTypeID = (int)SysConfigType;
            this._ConfigSettingTypeID = (int)CurrentSettingType;
            this._ConfigValue = Value;
        }
        /// <summary>
        /// Once the setting id is cast to int, the enum it came from is lost. Only SysConfigTypeID
        /// can tell apart two settings from different enums that share a number.
        /// </summary>
        public SysConfig(SysConfigBusinessLogic.SysConfigTypes SysConfigType, SysConfigBusinessLogic.StaticTrendingDefaults CurrentSettingType, string Value)
        {
            this._SysConfigTypeID = (int)SysConfigType;
            this._ConfigSettingTypeID = (int)CurrentSettingType;
            this._ConfigValue = Value;
        }
        public SysConfig(SysConfigBusinessLogic.SysConfigTypes SysConfigType, SysConfigBusinessLogic.GraphDomainDefaults CurrentSettingType, string Value)
        {
            this._SysConfigTypeID = (int)SysConfigType;
            this._ConfigSettingTypeID = (int)CurrentSettingType;
            this._ConfigValue = Value;
        }
        public SysConfig(SysConfigBusinessLogic.SysConfigTypes SysConfigType, SysConfigBusinessLogic.ExportGraphDefaults CurrentSettingType, string Value)
        {
            this._SysConfigTypeID = (int)SysConfigType;
            this._ConfigSettingTypeID = (int)CurrentSettingType;
            this._ConfigValue = Value;
        }

        public SysConfig(SysConfigBusinessLogic.SysConfigTypes SysConfigType, SysConfigBusinessLogic.StaticTrendingGraphSettings CurrentSettingType, string Value)
        {
            this._SysConfigTypeID = (int)SysConfigType;
            this._ConfigSettingTypeID = (int)CurrentSettingType;
            this._ConfigValue = Value;
        }
        public SysConfig(SysConfigBusinessLogic.SysConfigTypes SysConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings CurrentSettingType, string Value)
        {
            this._SysConfigTypeID = (int)SysConfigType;
            this._ConfigSettingTypeID = (int)CurrentSettingType;
            this._ConfigValue = Value;
        }
        /// <summary>
        /// Parameters are taken as plain ints, with no check that they match any enum member.
        /// </summary>
        public SysConfig(int SysConfigID, int SysConfigSeTypeID, int CurrentSettingTypeID, string Value)
        {
            this._SysConfigID = SysConfigID;
            this._SysConfigTypeID = SysConfigSeTypeID;
            this._ConfigSettingTypeID = CurrentSettingTypeID;
            this._ConfigValue = Value;
        }
        public int? SysConfigID
        {
            get { return _SysConfigID; }
            set { _SysConfigID = value; }
        }
        public int? SysConfigTypeID
        {
            get { return _SysConfigTypeID; }
            set { _SysConfigTypeID = value; }
        }
        /// <summary>
        /// Exposes the _ConfigSettingTypeID field under a different name.
        /// </summary>
        public int? SysConfigSettingID
        {
            get { return _ConfigSettingTypeID; }
            set { _ConfigSettingTypeID = value; }
        }
        public string ConfigValue
        {
            get { return _ConfigValue; }
            set { _ConfigValue = value; }
        }
    }
}
