/*
 * Holds a fixed table of sensor configurations and answers lookups against it. Each entry ties a
 * hardware id string to a software id, a type code, a sample rate, filter values and a display
 * name. Every query calls GetSensorsParametersList, which builds the whole table afresh, then
 * scans it with List.Find, FindLast or a LINQ filter. Nothing is shared between calls, and table
 * order decides which entry wins when several match. Some lookups dereference the Find result
 * directly and throw NullReferenceException when nothing matches; others return null, false or an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UltraWave_Suite.Sensor
{
    /// <summary>
    /// Static lookup helpers over one in-code table; the class keeps no fields, so every answer
    /// depends only on the arguments and the entry order inside GetSensorsParametersList.
    /// </summary>
    public class SensorsParameters340BusinessLogic
    {
        /// <summary>
        /// Returns the complete configuration table in a fixed order that the other methods rely
        /// on, since most of them take the first matching entry.
        /// </summary>
        public static List<SensorsParameters340> GetSensorsParametersList()
        {
            // A new list with new entry objects is built on every call, so a caller may sort or
            // edit the result without affecting later lookups, but each lookup pays for rebuilding
            // all entries.
            return new List<SensorsParameters340>
            {
                new SensorsParameters340{
                    // Entries are grouped by SensorHardId, and inside a group the first entry is
                    // what Find-based lookups by hardware id alone return. For example,
                    // GetSensorDefaultId and SensorIsActive read the first "0x3A" entry, whose
                    // SoftId is "0x0314". Reordering entries therefore changes defaults, and a new
                    // entry placed first in a group becomes that group's default. Entries that do
                    // not set Active keep the property's default value. Entries with null
                    // SampleRate, Filter and related values only match lookups that pass null or
                    // use a wildcard.
                    SensorHardId = "0x26",
                    SoftId = "0x0311",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "ParaDish2(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x26",
                    SoftId = "0x0211",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "ParaDish2(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x27",
                    SoftId = "0x0320",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "FlexID2(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x27",
                    SoftId = "0x0220",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "FlexID2(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x28",
                    SoftId = "0x0325",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "FlexID3(Ht-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x28",
                    SoftId = "0x0225",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "FlexID3(HtTF-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x3A",
                    SoftId = "0x0314",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NL100(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3A",
                    SoftId = "0x0414",
                    SoftIdType = 2,
                    SampleRate = 128000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 150,
                    FilterDisplay = 325,
                    ConfigName = "RS2NL100(focUS-128k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3A",
                    SoftId = "0x0514",
                    SoftIdType = 3,
                    SampleRate = 256000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 75,
                    FilterDisplay = 325,
                    ConfigName = "RS2NL100(focUS-256k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3A",
                    SoftId = "0x0214",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NL100(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3C",
                    SoftId = "0x0315",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NL300(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3C",
                    SoftId = "0x0415",
                    SoftIdType = 2,
                    SampleRate = 128000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 150,
                    FilterDisplay = 325,
                    ConfigName = "RS2NL300(focUS-128k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3C",
                    SoftId = "0x0515",
                    SoftIdType = 3,
                    SampleRate = 256000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 75,
                    FilterDisplay = 325,
                    ConfigName = "RS2NL300(focUS-256k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3C",
                    SoftId = "0x0215",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NL300(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3D",
                    SoftId = "0x0316",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NL500(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3D",
                    SoftId = "0x0416",
                    SoftIdType = 2,
                    SampleRate = 128000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 150,
                    FilterDisplay = 325,
                    ConfigName = "RS2NL500(focUS-128k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3D",
                    SoftId = "0x0516",
                    SoftIdType = 3,
                    SampleRate = 256000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 75,
                    FilterDisplay = 325,
                    ConfigName = "RS2NL500(focUS-256k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3D",
                    SoftId = "0x0216",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NL500(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3E",
                    SoftId = "0x0317",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NLC(Ht-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x3E",
                    SoftId = "0x0417",
                    SoftIdType = 2,
                    SampleRate = 128000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 150,
                    FilterDisplay = 325,
                    ConfigName = "RS2NLC(focUS-128k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x3E",
                    SoftId = "0x0517",
                    SoftIdType = 3,
                    SampleRate = 256000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 75,
                    FilterDisplay = 325,
                    ConfigName = "RS2NLC(focUS-256k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x3E",
                    SoftId = "0x0217",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2NLC(HtTF-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x3B",
                    SoftId = "0x0321",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2T(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3B",
                    SoftId = "0x0421",
                    SoftIdType = 2,
                    SampleRate = 128000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 150,
                    FilterDisplay = 325,
                    ConfigName = "RS2T(focUS-128k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3B",
                    SoftId = "0x0521",
                    SoftIdType = 3,
                    SampleRate = 256000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 75,
                    FilterDisplay = 325,
                    ConfigName = "RS2T(focUS-256k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3B",
                    SoftId = "0x0221",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2T(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x3F",
                    SoftId = "0x0322",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "LUBEsense1/RS2T(Ht-32k)",
                    Active = true
                },
                new SensorsParameters340{
                    SensorHardId = "0x3F",
                    SoftId = "0x0422",
                    SoftIdType = 2,
                    SampleRate = 128000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 150,
                    FilterDisplay = 325,
                    ConfigName = "LUBEsense1/RS2T(focUS-128k)",
                    Active = true
                },
                new SensorsParameters340{
                    SensorHardId = "0x3F",
                    SoftId = "0x0522",
                    SoftIdType = 3,
                    SampleRate = 256000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 325,
                    MaxRecordTime = 75,
                    FilterDisplay = 325,
                    ConfigName = "LUBEsense1/RS2T(focUS-256k)",
                    Active = true
                },
                new SensorsParameters340{
                    SensorHardId = "0x3F",
                    SoftId = "0x0222",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 325,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "LUBEsense1/RS2T(HtTF-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x91",
                    SoftId = "0x0312",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 10400,
                    RawFilter = 323,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "TTB2(Ht-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x91",
                    SoftId = "0x0212",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 323,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "TTB2(HtTF-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x92",
                    SoftId = "0x0313",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "TTR2(RW-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x42",
                    SoftId = "0x0323",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "AirSense(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x42",
                    SoftId = "0x0223",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "AirSense(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x50",
                    SoftId = "0x0324",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "UltraSense(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x50",
                    SoftId = "0x0224",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "UltraSense(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x41",
                    SoftId = "0x0000",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "TRProbe2",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x0A",
                    SoftId = "0x0201",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "ExtUS1",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x31",
                    SoftId = "0x0E01",
                    SoftIdType = 11,
                    SampleRate = 32000,
                    Filter = 226,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 600,
                    FilterDisplay = 226,
                    ConfigName = "Acc100(RW5.1k-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x31",
                    SoftId = "0x0E02",
                    SoftIdType = 12,
                    SampleRate = 64000,
                    Filter = 226,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 300,
                    FilterDisplay = 226,
                    ConfigName = "Acc100(RW5.1k-64k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x31",
                    SoftId = "0x0E04",
                    SoftIdType = 13,
                    SampleRate = 32000,
                    Filter = 224,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 600,
                    FilterDisplay = 224,
                    ConfigName = "Acc100(RW10.1k-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x31",
                    SoftId = "0x0E05",
                    SoftIdType = 14,
                    SampleRate = 64000,
                    Filter = 224,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 300,
                    FilterDisplay = 224,
                    ConfigName = "Acc100(RW10.1k-64k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x31",
                    SoftId = "0x0E06",
                    SoftIdType = 15,
                    SampleRate = 32000,
                    Filter = 225,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 600,
                    FilterDisplay = 225,
                    ConfigName = "Acc100(RW10.10k-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x31",
                    SoftId = "0x0E07",
                    SoftIdType = 16,
                    SampleRate = 64000,
                    Filter = 225,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = 300,
                    FilterDisplay = 225,
                    ConfigName = "Acc100(RW10.10k-64k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x22",
                    SoftId = "0x0802",
                    SoftIdType = 5,
                    SampleRate = null,
                    Filter = null,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = null,
                    FilterDisplay = null,
                    ConfigName = "RPM270"
                },
                new SensorsParameters340{
                    SensorHardId = "0x23",
                    SoftId = "0x0903",
                    SoftIdType = 5,
                    SampleRate = null,
                    Filter = null,
                    Mixer = null,
                    RawFilter = null,
                    MaxRecordTime = null,
                    FilterDisplay = null,
                    ConfigName = "TEMP2"
                },
                new SensorsParameters340{
                    SensorHardId = "0x40",
                    SoftId = "0x0322",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "CommonSense1(Ht-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x40",
                    SoftId = "0x0222",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "CommonSense1(HtTF-32k)",
                    Active = false
                },
                new SensorsParameters340{
                    SensorHardId = "0x60",
                    SoftId = "0x0330",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "ExtUsAmp(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x60",
                    SoftId = "0x0230",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "ExtUsAmp(HtTF-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x62",
                    SoftId = "0x0332",
                    SoftIdType = 1,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 38800,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2A(Ht-32k)"
                },
                new SensorsParameters340{
                    SensorHardId = "0x62",
                    SoftId = "0x0232",
                    SoftIdType = 4,
                    SampleRate = 32000,
                    Filter = 223,
                    Mixer = 0,
                    RawFilter = 326,
                    MaxRecordTime = 600,
                    FilterDisplay = 223,
                    ConfigName = "RS2A(HtTF-32k)"
                }
            };
        }

        /// <summary>
        /// Finds the first entry for a hardware id whose sample rate and filter fit; 0 in either
        /// argument acts as a wildcard. A null argument is not a wildcard, because lifted equality
        /// makes null match only entries whose value is also null.
        /// </summary>
        public static SensorsParameters340 GetSensorParameter340(string HardId, int? sample_rate, int? filter)
        {
            // The filter test accepts a match on either Filter or RawFilter. For example, ("0x3A",
            // 256000, 325): the 256000 entry has Filter 223 but RawFilter 325, so it matches and
            // "RS2NL100(focUS-256k)" is returned. Find yields null when nothing fits, so callers
            // must check the result. String comparison is ordinal and case-sensitive, so "0x3a"
            // matches nothing.
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && (sp.SampleRate == sample_rate || sample_rate==0) && (sp.Filter == filter || sp.RawFilter == filter || filter == 0); });
        }

        /// <summary>
        /// Exact lookup by the hardware and software id pair; returns null when the pair is not in
        /// the table.
        /// </summary>
        public static SensorsParameters340 GetSensorParameter340(string HardId,  string SoftID)
        {
            // Both ids must match together, so this overload tells apart entries that share a
            // SoftId, such as "0x0322", which occurs under both "0x3F" and "0x40".
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && sp.SoftId == SoftID; });
        }

        /// <summary>
        /// True when any entry for the hardware id has a sample rate above 32000. This holds for
        /// groups with 128000 or 256000 entries such as "0x3A", and also for "0x31", whose 64000
        /// entries qualify. Unknown ids and groups whose entries are all 32000, such as "0x26",
        /// give false.
        /// </summary>
        public static bool GetSensorParameter340FocusMode(string HardId)
        {
            // A null SampleRate compares as false under lifted comparison, so entries with null
            // sample rates never make this true.
            return (GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && sp.SampleRate > 32000; }) != null);
        }
        

        /// <summary>
        /// Looks up by software id alone, taking the first entry with that SoftId. The id must
        /// exist in the table: when it does not, Find returns null and reading SampleRate throws
        /// NullReferenceException.
        /// </summary>
        public static int? GetSensorSampleRate340(string SoftId)
        {
            // For a SoftId listed twice, such as "0x0322", the earlier entry (under "0x3F")
            // supplies the value, here 32000.
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SoftId == SoftId; }).SampleRate;
        }

        /// <summary>
        /// Same first-match rule and precondition as GetSensorSampleRate340, but returns the Filter
        /// value, which may be null. For example, "0x0E04" gives 224.
        /// </summary>
        public static int? GetSensorFilter340(string SoftId)
        {
            // Reads Filter, not RawFilter; for "0x0414" this gives 223 even though that entry's
            // RawFilter and FilterDisplay are 325.
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SoftId == SoftId; }).Filter;
        }

        /// <summary>
        /// Returns the display name of the first entry with the given SoftId, and throws
        /// NullReferenceException for an unknown id.
        /// </summary>
        public static string GetSensorConfigName(string SoftId)
        {
            // For the shared id "0x0222" this returns "LUBEsense1/RS2T(HtTF-32k)", the earlier
            // entry, and never the "CommonSense1" one that comes later.
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SoftId == SoftId; }).ConfigName;
        }        

        /// <summary>
        /// Picks the first SoftId for a hardware id at a given sample rate, with 0 meaning any
        /// rate. Throws when nothing matches, because .SoftId is read from a null Find result.
        /// </summary>
        public static string GetSensorSoftId340(string HardId, int? sample_rate)
        {
            // Several entries in a group can share a rate, so the first one wins. For example,
            // ("0x3A", 32000) returns "0x0314" rather than the later "0x0214", and ("0x3A", 0)
            // also returns "0x0314".
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && (sp.SampleRate == sample_rate || sample_rate == 0); }).SoftId;            
        }

        /// <summary>
        /// Like the two-argument overload but also filters on Filter. A null argument becomes a
        /// wildcard here, unlike in GetSensorParameter340.
        /// </summary>
        public static string GetSensorSoftId340(string HardId, int? sample_rate, int? filter)
        {
            // Convert.ToInt32 on a boxed null int? yields 0, so a null sample rate is turned into
            // the 0 wildcard below.
            int sr = Convert.ToInt32(sample_rate);
            // Same conversion for the filter: null becomes 0 and matches any filter value.
            int f = Convert.ToInt32(filter);

            // Only Filter is compared, not RawFilter, so passing 325 for "0x3A" matches nothing
            // and throws. Example: ("0x31", 64000, 224) skips "0x0E02" (Filter 226) and returns
            // "0x0E05". Entries with null SampleRate match only when sr is 0.
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && (sp.SampleRate == sr || sr == 0) && (sp.Filter == f || f == 0); }).SoftId;
        }

        /// <summary>
        /// Maps a software id back to its hardware id, returning an empty string instead of
        /// throwing when the id is unknown.
        /// </summary>
        public static string GetSensorHardId340(string SoftId)
        {
            // FindLast, unlike the other lookups, takes the last entry. So "0x0322" and "0x0222"
            // resolve to "0x40", while GetSensorConfigName resolves the same ids to the earlier
            // "0x3F" entries.
            SensorsParameters340 sp= GetSensorsParametersList().FindLast(delegate(SensorsParameters340 s) { return s.SoftId == SoftId; });
            // FindLast returns null when no entry has this SoftId; that case is mapped to
            // String.Empty.
            if (sp != null)
                return sp.SensorHardId;
            else
                return String.Empty;

        }

        /// <summary>
        /// Lists every SoftId of a hardware id in table order, for example "0x0314", "0x0414",
        /// "0x0514", "0x0214" for "0x3A". Returns an empty list, not null, for an unknown id.
        /// </summary>
        public static List<string> GetSensorSoftId340(string HardId)
        {
            // Duplicates are not removed, and the order of the list is the table order, which
            // GetSensorDefaultId depends on.
            return (from SensorsParameters340 sp in GetSensorsParametersList() where sp.SensorHardId == HardId select sp.SoftId).ToList<string>();

        }

        /// <summary>
        /// Returns the first SoftId listed for a hardware id, or an empty string when the id has no
        /// entries.
        /// </summary>
        public static string GetSensorDefaultId(string HardId)
        {
            // Builds the full SoftId list only to read its head, which is the first entry of that
            // group in the table.
            List<string> lstSof340=GetSensorSoftId340(HardId);
            // The count guard keeps an unknown hardware id from raising
            // ArgumentOutOfRangeException on index 0.
            if (lstSof340.Count > 0)
                return lstSof340[0];
            else
                return String.Empty;
        }

        /// <summary>
        /// Reports the Active flag of the first entry for a hardware id only. For "0x3F" it is true
        /// even though that group's last entry sets Active = false; unknown ids give false.
        /// </summary>
        public static bool SensorIsActive(string HardId)
        {
            // Find returns null for an unknown id, which the next line turns into false.
            var sensor = GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId; });
            // Returns the entry's Active flag when found, otherwise false.
            return sensor != null ? sensor.Active : false;
        }

        /// <summary>
        /// True when the first entry of the hardware id has SoftIdType from 11 to 16, which in this
        /// table means the "0x31" group. Throws NullReferenceException for an unknown id, because
        /// the Find result is read without a null check.
        /// </summary>
        public static bool IsSensorVib(string HardId)
        {
            // The table is built and searched twice, once for each bound. Both searches return the
            // same first entry, so the result equals a single range check on that entry.
            return (GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId; }).SoftIdType >= 11 &&
                GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId; }).SoftIdType <= 16);
        }

        /// <summary>
        /// True when the first entry of the hardware id has SoftIdType from 1 to 4. For example,
        /// "0x22" (type 5) and "0x31" (type 11) give false. Unknown ids throw, as in IsSensorVib.
        /// </summary>
        public static bool IsSensorUS(string HardId)
        {
            // Builds and searches the table twice, like IsSensorVib, and checks the two bounds of
            // the same first entry.
            return (GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId; }).SoftIdType >= 1 &&
                GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId; }).SoftIdType <= 4);
        }

        /// <summary>
        /// True only for the literal hardware id "0x22", and only while the table holds an entry
        /// with that id. Every other id, known or unknown, gives false without throwing.
        /// </summary>
        public static bool IsSensorRPM(string HardId)
        {
            // The second condition fixes the id to "0x22"; the table search only confirms that
            // such an entry exists.
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && sp.SensorHardId == "0x22"; }) != null;
        }

        /// <summary>
        /// True only for the literal hardware id "0x23" while the table contains it. Any other id
        /// gives false rather than an exception.
        /// </summary>
        public static bool IsSensorTEMP(string HardId)
        {
            // Same pattern as IsSensorRPM: the entry must have the queried id and also equal
            // "0x23".
            return GetSensorsParametersList().Find(delegate(SensorsParameters340 sp) { return sp.SensorHardId == HardId && sp.SensorHardId == "0x23"; }) != null;
        }

        
    }
}
