using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    /// <summary>
    /// A bearing of the bearing database. A lubrication bearing carries its sizes (stored in mm),
    /// a fault frequency bearing its four fault frequencies as multiples of the shaft speed.
    /// </summary>
    public class Bearing
    {
        #region Private Members
        private int? _BearingID;
        private BearingBusinessLogic.BearingType _BearingType;
        private BLShared.BearingStatusEnum _Status;
        private string _Manufacturer = string.Empty;
        private string _Reference = string.Empty;
        private string _Description = string.Empty;
        private double _OuterDiameter;
        private double _InnerDiameter;
        private double _Width;
        private double _BPFI;
        private double _BPFO;
        private double _BSF;
        private double _FTF;
        #endregion

        #region Constructor
        public Bearing()
        {
            _Status = BLShared.BearingStatusEnum.bsCustom;
            _BearingType = BearingBusinessLogic.BearingType.btLubrication;
        }

        public Bearing(BLShared.BearingStatusEnum status, BearingBusinessLogic.BearingType bearingType)
        {
            _Status = status;
            _BearingType = bearingType;
        }
        #endregion

        #region Properties
        public int? BearingID
        {
            get { return _BearingID; }
            set { _BearingID = value; }
        }

        public BearingBusinessLogic.BearingType BearingType
        {
            get { return _BearingType; }
            set { _BearingType = value; }
        }

        public BLShared.BearingStatusEnum Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public string Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value ?? string.Empty; }
        }

        public string Reference
        {
            get { return _Reference; }
            set { _Reference = value ?? string.Empty; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value ?? string.Empty; }
        }

        /// <summary>Outer diameter in mm.</summary>
        public double OuterDiameter
        {
            get { return _OuterDiameter; }
            set { _OuterDiameter = value; }
        }

        /// <summary>Inner diameter (bore) in mm.</summary>
        public double InnerDiameter
        {
            get { return _InnerDiameter; }
            set { _InnerDiameter = value; }
        }

        /// <summary>Width in mm.</summary>
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>The sizes in the bearing unit of the settings (mm or inch).</summary>
        public double DisplayOuterDiameter
        {
            get { return Math.Round(MeasurementBusinessLogic.ConvertBearingValue(_OuterDiameter, false), 3); }
        }

        public double DisplayInnerDiameter
        {
            get { return Math.Round(MeasurementBusinessLogic.ConvertBearingValue(_InnerDiameter, false), 3); }
        }

        public double DisplayWidth
        {
            get { return Math.Round(MeasurementBusinessLogic.ConvertBearingValue(_Width, false), 3); }
        }

        /// <summary>Ball pass frequency of the inner ring, in orders of the shaft speed.</summary>
        public double BPFI
        {
            get { return _BPFI; }
            set { _BPFI = value; }
        }

        /// <summary>Ball pass frequency of the outer ring, in orders of the shaft speed.</summary>
        public double BPFO
        {
            get { return _BPFO; }
            set { _BPFO = value; }
        }

        /// <summary>Ball spin frequency, in orders of the shaft speed.</summary>
        public double BSF
        {
            get { return _BSF; }
            set { _BSF = value; }
        }

        /// <summary>Fundamental train (cage) frequency, in orders of the shaft speed.</summary>
        public double FTF
        {
            get { return _FTF; }
            set { _FTF = value; }
        }

        /// <summary>
        /// The name shown in the graphs and the category forms: manufacturer and reference for a
        /// fault frequency bearing, the reference for a lubrication bearing.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (_BearingType == BearingBusinessLogic.BearingType.btFaultFrequency && _Manufacturer != string.Empty)
                    return _Manufacturer + " " + _Reference;
                return _Reference;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks the fault frequencies against the bearing geometry. With the contact ratio
        /// r = BD/PD cos(angle): FTF = (1 - r) / 2, so 0 &lt; FTF &lt; 0.5 (code 1), and BPFI = z (1 - FTF)
        /// needs at least one rolling element, BPFI &gt;= 1 - FTF, and a positive BSF (code 2).
        /// Code 3 means both checks failed.
        /// </summary>
        public static bool IsValid(double bpfi, double bsf, double ftf, out int errorCode)
        {
            errorCode = 0;
            if (ftf <= 0 || ftf >= 0.5)
                errorCode |= 1;
            if (bsf <= 0 || bpfi <= 0 || (errorCode == 0 && bpfi < 1 - ftf))
                errorCode |= 2;
            return errorCode == 0;
        }

        /// <summary>
        /// True when the bearing carries usable data for its type: sizes for a lubrication
        /// bearing, consistent fault frequencies for a fault frequency bearing.
        /// </summary>
        public bool IsValid()
        {
            if (_BearingType == BearingBusinessLogic.BearingType.btFaultFrequency)
            {
                int code;
                return IsValid(_BPFI, _BSF, _FTF, out code) && _BPFO > 0;
            }
            return _OuterDiameter > _InnerDiameter && _InnerDiameter > 0 && _Width > 0;
        }

        /// <summary>A size in mm written in the given unit, invariant, for the export file.</summary>
        public string ConvertValue(double mmValue, SensorBusinessLogic.BearingUnits unit)
        {
            double value = mmValue;
            if (unit == SensorBusinessLogic.BearingUnits.inch)
                value = mmValue * BLShared.InchesPerSec;
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Frequency of an order at a shaft speed in RPM: in CPM when the frequency unit setting is
        /// CPM, otherwise in Hz.
        /// </summary>
        private static double OrderFrequency(double order, double rpm, string frequencyUnitType)
        {
            if (IsCPM(frequencyUnitType))
                return order * rpm;
            return order * rpm / 60.0;
        }

        private static bool IsCPM(string frequencyUnitType)
        {
            int unit;
            return !string.IsNullOrEmpty(frequencyUnitType) && int.TryParse(frequencyUnitType, out unit)
                   && unit == (int)SensorBusinessLogic.FrequencyUnits.CPM;
        }

        /// <summary>
        /// Cursor positions of an order. In the frequency domain they are the harmonics start + f,
        /// start + 2f… In the time domain (seconds) they are one period 1/f (Hz) apart, from start.
        /// </summary>
        private static List<double> GetCursors(double order, double start, double rpm, int count, bool frequencyDomain, string frequencyUnitType)
        {
            List<double> cursors = new List<double>();
            double frequency = OrderFrequency(order, rpm, frequencyDomain ? frequencyUnitType : string.Empty);
            if (frequency <= 0 || count <= 0)
                return cursors;
            for (int i = 0; i < count; i++)
            {
                if (frequencyDomain)
                    cursors.Add(start + frequency * (i + 1));
                else
                    cursors.Add(start + i / frequency);
            }
            return cursors;
        }

        /// <summary>Shaft speed in RPM at which the order lies at the given frequency.</summary>
        private static double? GetRPM(double order, double frequency, string frequencyUnitType)
        {
            if (order <= 0)
                return null;
            if (IsCPM(frequencyUnitType))
                return frequency / order;
            return frequency * 60.0 / order;
        }

        public List<double> GetSpeedModulationCursors(double start, double rpm, int count, bool frequencyDomain, string frequencyUnitType)
        {
            return GetCursors(1.0, start, rpm, count, frequencyDomain, frequencyUnitType);
        }

        public List<double> GetBPFICursors(double start, double rpm, int count, bool frequencyDomain, string frequencyUnitType)
        {
            return GetCursors(_BPFI, start, rpm, count, frequencyDomain, frequencyUnitType);
        }

        public List<double> GetBPFOCursors(double start, double rpm, int count, bool frequencyDomain, string frequencyUnitType)
        {
            return GetCursors(_BPFO, start, rpm, count, frequencyDomain, frequencyUnitType);
        }

        public List<double> GetBSFCursors(double start, double rpm, int count, bool frequencyDomain, string frequencyUnitType)
        {
            return GetCursors(_BSF, start, rpm, count, frequencyDomain, frequencyUnitType);
        }

        public List<double> GetFTFCursors(double start, double rpm, int count, bool frequencyDomain, string frequencyUnitType)
        {
            return GetCursors(_FTF, start, rpm, count, frequencyDomain, frequencyUnitType);
        }

        public double? GetSpeedModulatioRPM(double frequency, string frequencyUnitType)
        {
            return GetRPM(1.0, frequency, frequencyUnitType);
        }

        public double? GetBPFIRPM(double frequency, string frequencyUnitType)
        {
            return GetRPM(_BPFI, frequency, frequencyUnitType);
        }

        public double? GetBPFORPM(double frequency, string frequencyUnitType)
        {
            return GetRPM(_BPFO, frequency, frequencyUnitType);
        }

        public double? GetBSFRPM(double frequency, string frequencyUnitType)
        {
            return GetRPM(_BSF, frequency, frequencyUnitType);
        }

        public double? GetFTFRPM(double frequency, string frequencyUnitType)
        {
            return GetRPM(_FTF, frequency, frequencyUnitType);
        }

        /// <summary>
        /// The tooltip line of a measurement point, "label: name (sizes unit)" with a newline, like
        /// the grease gun's. The label comes from the Node string resources.
        /// </summary>
        public override string ToString()
        {
            ResourceManager rm = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
            string label = rm.GetString("z_Bearing", BLShared.CurrentUICulture);
            if (_BearingType == BearingBusinessLogic.BearingType.btFaultFrequency)
                return string.Format("{0}: {1}\n", label, DisplayName);
            return string.Format("{0}: {1} ({2} x {3} x {4} {5})\n", label, DisplayName, DisplayInnerDiameter, DisplayOuterDiameter, DisplayWidth, SensorBusinessLogic.BearingMeasureUnit());
        }
        #endregion
    }
}
