/*
 * Holds one alarm level as plain properties over private fields, with no logic of its own. Every
 * string field except the header key starts as an empty string, so an unset value reads as empty
 * rather than null. It is stored in the level lists of AlarmList.
 */
namespace UltraWave_Suite.Listings
{
    public class AlarmLevels
    {
        int _DetID = 0;
        /// <summary>
        /// _HeaderID has no initializer, so unlike the other strings it stays null until HeaderID
        /// is set.
        /// </summary>
        string _HeaderID;
        string _AlarmLevel = string.Empty;
        string _AlarmColor = string.Empty;
        string _ValueRange = string.Empty;
        string _ValidOn = string.Empty;
        string _Unit = string.Empty;
        string _RelativeMode = string.Empty;
        string _ReferenceValue = string.Empty;
        string _RefNodePath = string.Empty;
        string _RefMesureDate = string.Empty;
        string _AlarmText = string.Empty;

        /// <summary>
        /// DetailID wraps the field _DetID; the two names differ, so rename both together.
        /// </summary>
        public int DetailID
        {
            get { return _DetID; }
            set { _DetID = value; }
        }
        public string HeaderID
        {
            get { return _HeaderID; }
            set { _HeaderID = value; }
        }
        public string AlarmLevel
        {
            get { return _AlarmLevel; }
            set { _AlarmLevel = value; }
        }
        public string AlarmColor
        {
            get { return _AlarmColor; }
            set { _AlarmColor = value; }
        }
        public string ValueRange
        {
            get { return _ValueRange; }
            set { _ValueRange = value; }
        }
        public string ValidOn
        {
            get { return _ValidOn; }
            set { _ValidOn = value; }
        }
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        public string RelativeMode
        {
            get { return _RelativeMode; }
            set { _RelativeMode = value; }
        }
        public string ReferenceValue
        {
            get { return _ReferenceValue; }
            set { _ReferenceValue = value; }
        }
        public string ReferenceNodePath
        {
            get { return _RefNodePath; }
            set { _RefNodePath = value; }
        }
        /// <summary>
        /// The measure date is kept as text, not DateTime, so no parsing or culture handling
        /// happens here.
        /// </summary>
        public string ReferenceMesureDate
        {
            get { return _RefMesureDate; }
            set { _RefMesureDate = value; }
        }
        public string AlarmText
        {
            get { return _AlarmText; }
            set { _AlarmText = value; }
        }
    }
}
