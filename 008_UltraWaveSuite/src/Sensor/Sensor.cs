/*
 * Models one sensor's configuration, built from a database row, from a SensorsParameters340 record
 * or empty, and classifies it from its hex-string identifiers. HardID is parsed into EnumHardId
 * for hardware checks, while the many SoftID checks are exact string matches against fixed code
 * lists. Several checks read Base_Classes.BLShared.IsGARRALIA340DataFolder, so the same SoftID can
 * classify differently depending on that global flag. GetFrequencyRange and SoftIdNameExtension
 * build on the classification properties and evaluate them in a fixed priority order.
 */
#region Using Directives

using System.Data;
using UltraWave_Suite.DataReaderExtensions;


#endregion
namespace UltraWave_Suite.Sensor
{
	public class Sensor
	{
		#region Enumerators

		#region Enum_EnumHardId

		/// <summary>
		/// Values are the integers parsed from HardID by HardIDEnum and are declared out of numeric
		/// order, so compare values, not positions; for example TTB2 = 145 corresponds to a HardID
		/// of "0x91".
		/// </summary>
		public enum EnumHardId
		{
			dBA170 = 20,
			HumT1 = 31,
			IntUS1 = 0,
			MF1 = 17,
			RPM170 = 21,
			ContactProbe = 22,
			TEMP170 = 23,
			ThermC170 = 19,
			US18C1 = 6,
			US8C1 = 7,
			US10O1 = 8,
			US16O1 = 9,
			Paradish1 = 5,
			FlexId1 = 32,
			RS1T = 27,
			RS1NLC = 30,
			RS1NL100 = 26,
			RS1NL300 = 28,
			RSN1L500 = 29,
			Paradish2 = 38,
			FlexId2 = 39,
			FlexId3 = 40,
			ACC10_1k = 47,
			ACC10_10k = 48,
			RS2T = 59,
			RS2NLC = 62,
			RS2NL100 = 58,
			RS2NL300 = 60,
			RS2NL500 = 61,
			TTB2 = 145,
			TTR2 = 146,
			AirSense = 66,
			UltraSense = 80,
			LUBEsense1 = 63,
			Acc100 = 49,
			RPM = 34,
			TEMP = 35,
			ExtUS = 10,
			CommonSense1 = 64,
			ExtUsAmp = 96,
			RS2A = 98
		}

		#endregion

		#endregion
		#region Members


		private int? _SensorID;
		private int? _SensorGroupID;
		private string _SensorName = string.Empty;
		private string _SoftID = string.Empty;
		private string _HardID = string.Empty;
		private int? _ParaOne;
		private int? _ParaTwo;
		private int? _ParaThree;
		private int? _ParaFour;
		private SensorBusinessLogic.SensorGroups _SensorGroupType;
		/// <summary>
		/// These flags only hold the last result computed by their matching property getters; each
		/// getter recomputes it on every call, so the fields never act as a persistent cache.
		/// </summary>
		private bool _IsExtended;
		private bool _IsDynamicHeterodyned;
		private bool _IsStaticHeterodyned;
		private bool _IsDynamicRaw;
		private bool _IsStaticRaw;

		#endregion

		public Sensor()
		{
			// Only this constructor sets the group to None explicitly; the others leave the enum's
			// default unless st_key supplies a value.
			_SensorGroupType = SensorBusinessLogic.SensorGroups.None;
		}

		/// <summary>
		/// Two sensors count as equal here when their HardID and SoftID strings match exactly
		/// (ordinal, case-sensitive); name, IDs and parameters are ignored, and the argument must
		/// not be null.
		/// </summary>
		public bool SameSensorSettings(Sensor sensor)
        {
			return _HardID == sensor.HardID && _SoftID == sensor.SoftID;
        }

		#region Constructors

		public Sensor(IDataReader _Reader)
		{
			// A row whose sen_id is DBNull leaves the whole object at its defaults, with null IDs
			// and empty strings.
			if (_Reader["sen_id"] != System.DBNull.Value)
			{
				_SensorID = System.Convert.ToInt32(_Reader["sen_id"].ToString());
				_SensorGroupID = System.Convert.ToInt32(_Reader["st_id"].ToString());
				_SensorName = _Reader["sen_name"].ToString();
				_SoftID = _Reader["soft_id"].ToString();
				_HardID = _Reader["hard_id"].ToString();
				// A DBNull column converts to an empty string, so these checks leave the parameter
				// null rather than converting it.
				if (_Reader["para_one"].ToString() != string.Empty)
				{
					_ParaOne = (System.Int32?)System.Convert.ToInt32(_Reader["para_one"].ToString());
				}
				if (_Reader["para_two"].ToString() != string.Empty)
				{
					_ParaTwo = (System.Int32?)System.Convert.ToInt32(_Reader["para_two"].ToString());
				}
				if (_Reader["para_three"].ToString() != string.Empty)
				{
					_ParaThree = (System.Int32?)System.Convert.ToInt32(_Reader["para_three"].ToString());
				}
				if (_Reader["para_four"].ToString() != string.Empty)
				{
					_ParaFour = (System.Int32?)System.Convert.ToInt32(_Reader["para_four"].ToString());
				}
				// HasColumn lets readers from queries without st_key still construct a sensor; the
				// group type then stays at its default.
				if (_Reader.HasColumn("st_key"))
				{
					if (_Reader["st_key"] != System.DBNull.Value)
					{
						_SensorGroupType = (SensorBusinessLogic.SensorGroups)System.Convert.ToInt32(_Reader["st_key"].ToString());
					}
				}
			}
		}

		public Sensor(SensorsParameters340 sensorsParameters340)
		{

			_SoftID = sensorsParameters340.SoftId;
			_HardID = sensorsParameters340.SensorHardId;
			_SensorName = sensorsParameters340.ConfigName;
			// SoftIdType becomes the group ID; SensorID and the four parameters stay null for
			// sensors built this way.
			_SensorGroupID = sensorsParameters340.SoftIdType;
		}

		#endregion
		/// <summary>
		/// The checks run in priority order. With the 340 flag set, SoftID "0x0E01" matches
		/// IsAcc5_1k and yields 5..1000; without the flag, the same code fails IsAcc5_1k and falls
		/// to IsAcc10_1k, giving 10..1000. Anything unmatched gets 0..2300.
		/// </summary>
		public void GetFrequencyRange(out int low, out int high)
		{
			if (IsAcc5_1k)
			{
				low = 5;
				high = 1000;
			}
			else if (IsAcc10_1k)
			{
				low = 10;
				high = 1000;
			}
			else if (IsAcc10k)
			{
				low = 10;
				high = 10000;
			}
			else
			{
				low = 0;
				high = 2300;
			}
		}



		#region Properties


		public int? SensorID
		{
			get { return _SensorID; }
			set { _SensorID = value; }
		}

		public int? SensorGroupID
		{
			get { return _SensorGroupID; }
			set { _SensorGroupID = value; }
		}

		public string SensorName
		{
			get { return _SensorName; }
			set { _SensorName = value; }
		}

		public string SoftID
		{
			get { return _SoftID; }
			set { _SoftID = value; }
		}

		public string HardID
		{
			get { return _HardID; }
			set { _HardID = value; }
		}

		public EnumHardId HardIDEnum
		{
			get
			{
				// Substring(2) drops the first two characters, such as "0x", and parses the rest
				// as hex; "0x40" gives 64, which is CommonSense1. A HardID shorter than two
				// characters or with non-hex digits throws, and a number not in the enum is
				// returned as an undefined enum value instead of failing.
				int intHardId = System.Int32.Parse(_HardID.Substring(2), System.Globalization.NumberStyles.HexNumber);
				return (EnumHardId)System.Enum.ToObject(typeof(EnumHardId), intHardId);
			}
		}

		public SensorBusinessLogic.SensorGroups SensorGroupType
		{
			get { return _SensorGroupType; }
			set { _SensorGroupType = value; }
		}

		public int? ParameterOne
		{
			get { return _ParaOne; }
			// The setter assigns only on a change, so writing the same value, including null, is a
			// no-op.
			set { if (_ParaOne != value) _ParaOne = value; }
		}

		public int? ParameterTwo
		{
			get { return _ParaTwo; }
			set { if (_ParaTwo != value) _ParaTwo = value; }
		}

		public int? ParameterThree
		{
			get { return _ParaThree; }
			set { if (_ParaThree != value) _ParaThree = value; }
		}

		public int? ParameterFour
		{
			get { return _ParaFour; }
			set { if (_ParaFour != value) _ParaFour = value; }
		}

		public bool IsExtended
		{
			get
			{
				// The result depends only on the group type, not on SoftID or HardID.
				switch (_SensorGroupType)
				{
					case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
					case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
					case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
						_IsExtended = true;
						break;

					default:
						_IsExtended = false;
						break;
				}

				return _IsExtended;
			}
		}

		public string SoftIdNameExtension
		{
			get
			{
				// The first matching list wins, so a code in several lists gets the earliest
				// label. Outside 340 mode, anything unlisted is labelled "(St)".
				if (!Base_Classes.BLShared.IsGARRALIA340DataFolder)
				{
					if (IsDynamicHeterodyned) return "(DY-Ht)";
					else if (IsDynamicRaw) return "(DY-Rw)";
					else if (IsStaticHeterodyned) return "(St-Ht)";
					else if (IsStaticRaw) return "(St-Rw)";
					else return "(St)";
				}

				// In 340 mode the configured name is returned instead of a mode tag.
				return SensorName;
			}
		}

		public bool IsDynamicHeterodyned
		{
			get { return IsSensorDynamicHeterodyned(_SoftID); }
		}

		/// <summary>
		/// The lookup is static so callers can classify a raw SoftID string without building a
		/// Sensor; matching is exact and case-sensitive, so "0x030a" would not match.
		/// </summary>
		public static bool IsSensorDynamicHeterodyned(string softId)
        {
			bool isDynamicHeterodyned;
			switch (softId)
			{
				case "0x030A":
				case "0x0308":
				case "0x030B":
				case "0x0303":
				case "0x0302":
				case "0x0322":
				case "0x0304":
				case "0x0314":
				case "0x0305":
				case "0x0315":
				case "0x0301":
				case "0x0311":
				case "0x0321":
				case "0x030C":
				case "0x030E":
				case "0x030F":
				case "0x0310":
				case "0x0320":
				case "0x030D":
				case "0x0316":
				case "0x0317":					
				case "0x0339":
					isDynamicHeterodyned = true;
					break;

				default:
					isDynamicHeterodyned = false;
					break;
			}
			return isDynamicHeterodyned;
		}

		/// <summary>
		/// These four codes also appear in the heterodyned and raw lists, so a LUBEsense SoftID is
		/// classified by both kinds of check.
		/// </summary>
		public static bool IsLUBEsenseSoftId(string softId)
        {
			return softId == "0x0222" || softId == "0x0322" || softId == "0x0422" || softId == "0x0522";
        }

		public static bool IsRS2TSoftId(string softId)
		{
			return softId == "0x0221" || softId == "0x0321" || softId == "0x0421" || softId == "0x0521";
		}

		public bool IsStaticHeterodyned
		{
			get
			{
				// The check uses exact string matching against a fixed list, and unlike
				// IsStaticRaw it does not depend on the 340 flag.
				switch (SoftID)
				{
					case "0x020A":
					case "0x0208":
					case "0x020B":
					case "0x0211":
					case "0x0201":
					case "0x0221":
					case "0x0203":
					case "0x0202":
					case "0x0222":
					case "0x0232":
					case "0x0204":
					case "0x0214":
					case "0x0205":
					case "0x0215":
					case "0x020C":
					case "0x020E":
					case "0x020F":
					case "0x0210":
					case "0x0220":
					case "0x0230":
					case "0x020D":
					case "0x0239":
					case "0x0216":
					case "0x0217":					
						_IsStaticHeterodyned = true;
						break;

					default:
						_IsStaticHeterodyned = false;
						break;
				}
				return _IsStaticHeterodyned;
			}
		}


		public bool IsDynamicRaw
		{
			get
			{
				// "0x0E01" and "0x0E02" are in this list, and the acceleration checks also accept
				// them.
				switch (SoftID)
				{
					case "0x0319":
					case "0x0329":
					case "0x040A":
					case "0x0408":
					case "0x0403":
					case "0x0402":
					case "0x0E02":
					case "0x0422":
					case "0x0432":
					case "0x0404":
					case "0x0414":
					case "0x0405":
					case "0x0415":
					case "0x0401":
					case "0x0E01":
					case "0x0411":
					case "0x0421":
					case "0x040C":
					case "0x040E":
					case "0x040F":
					case "0x0410":
					case "0x0420":
					case "0x0430":
					case "0x040D":
					case "0x0416":
					case "0x0417":
						_IsDynamicRaw = true;
						break;

					default:
						_IsDynamicRaw = false;
						break;
				}
				return _IsDynamicRaw;
			}
		}

		public bool IsStaticRaw
		{
			get
			{
				// In 340 mode this always returns false, so SoftIdNameExtension never produces
				// "(St-Rw)" there.
				if (!Base_Classes.BLShared.IsGARRALIA340DataFolder)
				{
					switch (SoftID)
					{
						case "0x0219":
						case "0x0229":
						case "0x0C01":
						case "0x0C02":
							_IsStaticRaw = true;
							break;

						default:
							_IsStaticRaw = false;
							break;
					}
				}
				else
				{
					_IsStaticRaw = false;
				}

				return _IsStaticRaw;
			}
		}

        /// <summary>
        /// The check parses HardID on every call, so it throws on a malformed HardID just as
        /// HardIDEnum does.
        /// </summary>
        public bool IsLubrication
        {
            get
            {
                return this.HardIDEnum == EnumHardId.LUBEsense1;
            }
        }



        public static string CommonSense1StaticSoftID
		{
			get
			{
				return "0x0227";
			}
		}

		public static string CommonSense1HardID
		{
			get
			{
				// This parses through HardIDEnum to 64, which is EnumHardId.CommonSense1.
				return "0x40";
			}
		}

		public bool IsCommonSenseStatic
		{
			get
			{
				return SoftID.Equals(CommonSense1StaticSoftID);
			}
		}

		public bool IsLubeSense1
		{
			get
			{
				return this.HardIDEnum == EnumHardId.LUBEsense1;
			}
		}

		public bool IsRS2T
		{
			get
			{
				return this.HardIDEnum == EnumHardId.RS2T;
			}
		}

		public bool IsCommonSense
		{
			get
			{
				return this.HardIDEnum == EnumHardId.CommonSense1;
			}
		}


		/// <summary>
		/// Only the single code "0x0222" counts as static here, while IsLUBEsenseSoftId accepts
		/// four codes.
		/// </summary>
		public bool IsLubeSenseStatic
		{
			get
			{
				return SoftID == "0x0222";
			}
		}

		public bool IsLubeSenseDynamic
        {
			get
            {
                switch (this.SoftID)
                {
					case "0x0322":
					case "0x0422":
						return true;

					default:
						return false;
                }
            }
        }

		public bool IsTemperature
        {
			get
            {
				return this.HardIDEnum == EnumHardId.TEMP;
			}
        }

		public bool IsRPM
        {
			get
            {
				return this.HardIDEnum == EnumHardId.RPM;
			}
        }

		public bool HasPreAmp
        {
			get
            {
                // Every HardID-based check re-parses the string, so any of them throws on a
                // malformed or too-short HardID.
                switch (this.HardIDEnum)
                {
					case EnumHardId.Paradish2:
					case EnumHardId.FlexId2:
					case EnumHardId.FlexId3:
					case EnumHardId.RS2NL100:
					case EnumHardId.RS2T:
					case EnumHardId.RS2NL300:
					case EnumHardId.RS2NL500:
					case EnumHardId.RS2NLC:
					case EnumHardId.LUBEsense1:
					case EnumHardId.AirSense:
					case EnumHardId.UltraSense:
						return true;

					default:
						return false;
                }
            }
        }

		public bool IsAcc
		{
			// In 340 mode IsAcc1k already includes the IsAcc5_1k codes, so this also covers the
			// 5..1000 range.
			get { return IsAcc1k || IsAcc10k; }
		}

		bool IsAcc5_1k
		{
			get
			{
				// This is false whenever the 340 flag is off, which leaves IsAcc10_1k to claim
				// "0x0E01" in that mode.
				return (Base_Classes.BLShared.IsGARRALIA340DataFolder && (SoftID == "0x0E01" || SoftID == "0x0E02"));
			}
		}

		bool IsAcc10_1k
		{
			get
			{
				if (Base_Classes.BLShared.IsGARRALIA340DataFolder)
				{
					return (SoftID == "0x0E04" || SoftID == "0x0E05");
				}
				else
				{
					return (SoftID == "0x0C01" || SoftID == "0x0E01");
				}
			}
		}

		public bool IsAcc1k
		{
			get
			{
				// In 340 mode this is the union of the IsAcc5_1k and IsAcc10_1k codes; outside it,
				// the codes match IsAcc10_1k exactly.
				if (Base_Classes.BLShared.IsGARRALIA340DataFolder)
				{
					return (SoftID == "0x0E01" || SoftID == "0x0E02" || SoftID == "0x0E04" || SoftID == "0x0E05");
				}
				else
				{
					return (SoftID == "0x0C01" || SoftID == "0x0E01");
				}
			}
		}

		public bool IsAcc10k
		{
			get
			{
				// The code sets are disjoint from those of IsAcc1k in each mode, so one SoftID
				// never reports both ranges.
				if (Base_Classes.BLShared.IsGARRALIA340DataFolder)
				{
					return (SoftID == "0x0E06" || SoftID == "0x0E07");
				}
				else
				{
					return (SoftID == "0x0C02" || SoftID == "0x0E02");
				}
			}
		}

		#endregion
	}
}
