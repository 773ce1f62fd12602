/*
 * Holds one PC and software information record: record id, software id, version numbers, serial
 * number, upload date and time zone. The nullable ints let "not set" be told apart from zero.
 */
using System;
using GARRALIA.SharedClasses.Enums;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Asset;

namespace UltraWave_Suite.Device
{
	public class PcInformation
	{
		private int? _PcInfoID;
		private SoftwareId _SoftwareID;
		private int? _MajorVersion;
		private int? _MinorVersion;
        private int? _SQLiteVersion;
        private int? _Spare;
        private int? _SerialNumber;
		/// <summary>
		/// This field is not nullable, so it starts at DateTime.MinValue until a date is assigned.
		/// </summary>
		private DateTime _UploadDate = DateTime.MinValue;
		private int? _TimeZone;

		public int? PcInfoID { get { return _PcInfoID; } set { _PcInfoID = value; } }
		public SoftwareId SoftwareID { get { return _SoftwareID; } set { _SoftwareID = value; } }
		public int? MajorVersion { get { return _MajorVersion; } set { _MajorVersion = value; } }
		public int? MinorVersion { get { return _MinorVersion; } set { _MinorVersion = value; } }
        public int? SQLiteVersion { get { return _SQLiteVersion; } set { _SQLiteVersion = value; } }
        public int? Spare { get { return _Spare; } set { _Spare = value; } }
        public int? SerialNumber { get { return _SerialNumber; } set { _SerialNumber = value; } }
		public DateTime UploadDate { get { return _UploadDate; } set { _UploadDate = value; } }
		public int? TimeZone { get { return _TimeZone; } set { _TimeZone = value; } }
	}
}
