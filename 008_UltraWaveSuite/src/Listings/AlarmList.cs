/*
 * Groups an alarm's header data with four lists of AlarmLevels, the AttachedNodes it applies to,
 * and a logo image held as a byte array. Every list starts empty rather than null, so callers can
 * add entries without creating the list first. SetLogo fills the logo by reading a fixed path on
 * the local disk. Until SetLogo or the LogoPicture setter runs, LogoPicture returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using Npgsql;

namespace UltraWave_Suite.Listings
{
    public class AlarmList
    {
        string _HeaderID;
        string _AlarmName = string.Empty;
        string _CompareWith = string.Empty;
        string _SensorName = string.Empty;
        /// <summary>
        /// Levels, AbsoluteLevels, SafeLevels and RelativeLevels are independent lists. Nothing in
        /// this class copies entries between them or keeps them in step, so whoever fills them
        /// decides where each level belongs.
        /// </summary>
        List<AlarmLevels> _Levels = new List<AlarmLevels>();
        List<AlarmLevels> _AbsoluteLevels = new List<AlarmLevels>();
        List<AlarmLevels> _SafeLevels = new List<AlarmLevels>();
        List<AlarmLevels> _RelativeLevels = new List<AlarmLevels>();
        List<AttachedNodes> _AttachedNodes = new List<AttachedNodes>();
        string _Unit = string.Empty;
        string _RelativeMode = string.Empty;
        string _ReferenceValue = string.Empty;
        string _RefNodePath = string.Empty;
        string _RefMesureDate = string.Empty;
        /// <summary>
        /// Has no initializer and stays null until SetLogo or LogoPicture assigns it.
        /// </summary>
        byte[] _logo;
        public string HeaderID
        {
            get { return _HeaderID; }
            set { _HeaderID = value; }
        }
        public string AlarmName
        {
            get { return _AlarmName; }
            set { _AlarmName = value; }
        }
        public string CompareWith
        {
            get { return _CompareWith; }
            set { _CompareWith = value; }
        }
        public string SensorName
        {
            get { return _SensorName; }
            set { _SensorName = value; }
        }
        /// <summary>
        /// The list setters replace the whole list reference. Code still holding the old list will
        /// not see items added through the property afterwards.
        /// </summary>
        public List<AlarmLevels> Levels
        {
            get { return _Levels; }
            set { _Levels = value; }
        }
        public List<AlarmLevels> AbsoluteLevels
        {
            get { return _AbsoluteLevels; }
            set { _AbsoluteLevels = value; }
        }
        public List<AlarmLevels> SafeLevels
        {
            get { return _SafeLevels; }
            set { _SafeLevels = value; }
        }
        public List<AlarmLevels> RelativeLevels
        {
            get { return _RelativeLevels; }
            set { _RelativeLevels = value; }
        }
        public List<AttachedNodes> AttachedNodes
        {
            get { return _AttachedNodes; }
            set { _AttachedNodes = value; }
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
        public string ReferenceMesureDate
        {
            get { return _RefMesureDate; }
            set { _RefMesureDate = value; }
        }
        public byte[] LogoPicture
        {
            get { return _logo; }
            set { _logo = value; }
        }
        /// <summary>
        /// Reads the whole file at the fixed path into _logo. FileMode.Open throws
        /// FileNotFoundException when the file is missing, and that exception reaches the caller.
        /// </summary>
        public void SetLogo()
        {
            FileStream fs = new FileStream(@"c:\logo.jpeg", FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            _logo = new byte[fs.Length + 1];
            // ReadBytes returns an array sized to the bytes actually read, so _logo ends up
            // exactly as long as the file. For a file longer than int.MaxValue bytes,
            // Convert.ToInt32 throws OverflowException.
            _logo = br.ReadBytes(Convert.ToInt32(fs.Length));
            br.Close();
            fs.Close();
        }
    }
}
