/*
 * Holds one frequency band's identifiers, name, frequency range and display colour as a plain
 * settable record. Every property reads and writes its own backing field with no checks or
 * conversions.
 */
namespace UltraWave_Suite.DomainGraphs
{
    using System.Drawing;    

    public class FrequencyBand
    {
        /// <summary>
        /// Nullable fields start as null, so a band that was never filled in reports no value
        /// rather than zero.
        /// </summary>
        private int? _BandID;
        private string _BandName = string.Empty;
        private int? _MeasurementID;
        private double? _LowerLimit;
        private double? _HigherLimit;
        /// <summary>
        /// Defaults to transparent. ColorAlphaValue is stored separately and is not applied to this
        /// colour here.
        /// </summary>
        private Color _BandColor = Color.Transparent;
        private int? _ColorAlpha;

        public int? BandID 
        { 
            get { return this._BandID; }
            set { this._BandID = value; }
        }

        public int? MeasurementID
        {
            get { return this._MeasurementID; }
            set { this._MeasurementID = value; }
        }

        public string BandName
        {
            get { return this._BandName; }
            set { this._BandName = value; }
        }
        
        public double? LowerFrequencyLimit
        {
            get { return this._LowerLimit; }
            set { this._LowerLimit = value; }
        }

        /// <summary>
        /// Nothing keeps this above LowerFrequencyLimit, so callers must keep the limits in order.
        /// </summary>
        public double? UpperFrequencyLimit
        {
            get { return this._HigherLimit; }
            set { this._HigherLimit = value; }
        }

        public Color BandColor
        {
            get { return this._BandColor; }
            set { this._BandColor = value; }
        }

        public int? ColorAlphaValue
        {
            get { return this._ColorAlpha; }
            set { this._ColorAlpha = value; }
        }
    }
}
