/*
 * Models alarm definitions as string-valued records. Each raw value is kept as text, and typed
 * getters turn it into a nullable int or double through the ParseInt and ParseDouble helpers
 * inherited from UAS4Entity. The abstract Alarm holds the id, detection type and name.
 * AlarmDynamic and AlarmStatic add a point-of-measure reference and a linked node, and each has
 * Absolute, Relative and Safe variants carrying their own threshold strings. The typed getters
 * reparse their string on every read, so they always reflect the current text. Asset is a tree
 * node that adds nothing to TreeNode.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
    /// <summary>
    /// All fields default to null. Subclasses decide what GetIndicatorName reports, and GetId
    /// converts the id text on demand rather than storing a number.
    /// </summary>
    public abstract class Alarm : UAS4Entity
    {
        protected Alarm() { }

        protected string _id = null;
        protected string _typedetection = null;
        protected string _name = null;

        /// <summary>
        /// Dynamic alarms return their pomdynparam text. Static alarms return an empty string, so
        /// callers cannot rely on a non-empty name.
        /// </summary>
        public abstract string GetIndicatorName();

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string typedetection
        {
            get { return _typedetection; }
            set { _typedetection = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Reparses _id each time it is read. Whatever ParseInt yields for null or non-numeric text
        /// is passed through unchanged.
        /// </summary>
        public int? GetId
        {
            get { return ParseInt(_id); }
        }


    }

    /// <summary>
    /// Keeps three pieces of text about the measuring point. Only pointofmeasuredynamic has a typed
    /// getter; pointofmeasuredynparam and pomdynparam stay as raw strings.
    /// </summary>
    public class AlarmDynamic : Alarm
    {
        protected string _pointofmeasuredynamic = null;
        protected string _pointofmeasuredynparam = null;
        protected string _pomdynparam = null;

        /// <summary>
        /// The node object and the pointofmeasuredynamic id are set separately, and nothing in this
        /// class checks that they refer to the same point.
        /// </summary>
        protected PointOfMeasureDynamic _Node;

        public string pointofmeasuredynamic
        {
            get { return _pointofmeasuredynamic; }
            set { _pointofmeasuredynamic = value; }
        }

        public string pointofmeasuredynparam
        {
            get { return _pointofmeasuredynparam; }
            set { _pointofmeasuredynparam = value; }
        }

        public string pomdynparam
        {
            get { return _pomdynparam; }
            set { _pomdynparam = value; }
        }
        public int? GetPointOfMeasureDynamic
        {
            get { return ParseInt(_pointofmeasuredynamic); }
        }

        public PointOfMeasureDynamic Node
        {
            get { return _Node; }
            set { _Node = value; }
        }

        /// <summary>
        /// Returns the raw pomdynparam, which is null until it is assigned.
        /// </summary>
        public override string GetIndicatorName()
        {
            return this.pomdynparam;
        }
    }

    /// <summary>
    /// Holds three fixed threshold levels (warning, alert, danger) as text. Each is converted to
    /// double? only when its getter is read, and nothing checks their order against each other.
    /// </summary>
    public class AlarmDynamicAbsolute : AlarmDynamic
    {
        private string _warningval = null;
        private string _alertval = null;
        private string _dangerval = null;

        public string warningval
        {
            get { return _warningval; }
            set { _warningval = value; }
        }

        public string alertval
        {
            get { return _alertval; }
            set { _alertval = value; }
        }

        public string dangerval
        {
            get { return _dangerval; }
            set { _dangerval = value; }
        }

        public double? GetWarningval
        {
            get { return ParseDouble(_warningval); }
        }

        public double? GetAlertval
        {
            get { return ParseDouble(_alertval); }
        }

        public double? GetDangerval
        {
            get { return ParseDouble(_dangerval); }
        }



    }

    /// <summary>
    /// Holds a relative alarm with increase and decrease limits for each of the warning, danger and
    /// alert levels, six values in all, plus a relative-type code. The getters parse these limits
    /// as doubles and the type code as an int.
    /// </summary>
    public class AlarmDynamicRelative : AlarmDynamic
    {
        private string _typealarmrelative = null;
        private string _readingpointofmeasuredynamic = null;
        private string _incwarning = null;
        private string _decwarning = null;
        private string _incdanger = null;
        private string _decdanger = null;
        private string _incalert = null;
        private string _decalert = null;

        public string typealarmrelative
        {
            get { return _typealarmrelative; }
            set { _typealarmrelative = value; }
        }

        /// <summary>
        /// There is no typed getter for this reference, so it is only ever handled as raw text
        /// here.
        /// </summary>
        public string readingpointofmeasuredynamic
        {
            get { return _readingpointofmeasuredynamic; }
            set { _readingpointofmeasuredynamic = value; }
        }

        public string incwarning
        {
            get { return _incwarning; }
            set { _incwarning = value; }
        }

        public string decwarning
        {
            get { return _decwarning; }
            set { _decwarning = value; }
        }

        public string incdanger
        {
            get { return _incdanger; }
            set { _incdanger = value; }
        }

        public string decdanger
        {
            get { return _decdanger; }
            set { _decdanger = value; }
        }

        public string incalert
        {
            get { return _incalert; }
            set { _incalert = value; }
        }

        public string decalert
        {
            get { return _decalert; }
            set { _decalert = value; }
        }

        /// <summary>
        /// The relative type is read as an integer code. Its meaning is not defined in this class.
        /// </summary>
        public int? Gettypealarmrelative
        {
            get { return ParseInt(_typealarmrelative); }
        }

        public double? Getincwarning
        {
            get { return ParseDouble(_incwarning); }
        }

        public double? Getdecwarning
        {
            get { return ParseDouble(_decwarning); }
        }

        public double? Getincdanger
        {
            get { return ParseDouble(_incdanger); }
        }

        public double? Getdecdanger
        {
            get { return ParseDouble(_decdanger); }
        }

        public double? Getincalert
        {
            get { return ParseDouble(_incalert); }
        }

        public double? Getdecalert
        {
            get { return ParseDouble(_decalert); }
        }


    }

    /// <summary>
    /// Holds a min/max band as two strings. Nothing checks that the parsed minimum is below the
    /// parsed maximum.
    /// </summary>
    public class AlarmDynamicSafe : AlarmDynamic
    {
        private string _minval = null;
        private string _maxval = null;

        public string minval
        {
            get { return _minval; }
            set { _minval = value; }
        }

        public string maxval
        {
            get { return _maxval; }
            set { _maxval = value; }
        }

        public double? GetMinval
        {
            get { return ParseDouble(_minval); }
        }

        public double? GetMaxval
        {
            get { return ParseDouble(_maxval); }
        }


    }

    /// <summary>
    /// The static counterpart of AlarmDynamic: it links to a PointOfMeasureStatic through a raw id
    /// and a separately set node, and it has no parameter-name field.
    /// </summary>
    public class AlarmStatic : Alarm
    {
        protected string _pointofmeasurestatic = null;

        protected PointOfMeasureStatic _Node;

        public string pointofmeasurestatic
        {
            get { return _pointofmeasurestatic; }
            set { _pointofmeasurestatic = value; }
        }

        public int? GetPointOfMeasureStatic
        {
            get { return ParseInt(_pointofmeasurestatic); }
        }

        public PointOfMeasureStatic Node
        {
            get { return _Node; }
            set { _Node = value; }
        }
        /// <summary>
        /// Static alarms carry no indicator parameter, so this always returns the empty string
        /// rather than null.
        /// </summary>
        public override string GetIndicatorName()
        {
            return "";
        }
    }

    public class AlarmStaticAbsolute : AlarmStatic
    {
        private string _warningval = null;
        private string _alertval = null;
        private string _dangerval = null;

        public string warningval
        {
            get { return _warningval; }
            set { _warningval = value; }
        }

        public string alertval
        {
            get { return _alertval; }
            set { _alertval = value; }
        }

        public string dangerval
        {
            get { return _dangerval; }
            set { _dangerval = value; }
        }

        public double? GetWarningval
        {
            get { return ParseDouble(_warningval); }
        }

        public double? GetAlertval
        {
            get { return ParseDouble(_alertval); }
        }

        public double? GetDangerval
        {
            get { return ParseDouble(_dangerval); }
        }

    }

    /// <summary>
    /// Mirrors AlarmDynamicRelative field for field, but its reading reference points at a static
    /// measuring point.
    /// </summary>
    public class AlarmStaticRelative : AlarmStatic
    {
        private string _typealarmrelative = null;
        private string _readingpointofmeasurestatic = null;
        private string _incwarning = null;
        private string _decwarning = null;
        private string _incdanger = null;
        private string _decdanger = null;
        private string _incalert = null;
        private string _decalert = null;

        public string typealarmrelative
        {
            get { return _typealarmrelative; }
            set { _typealarmrelative = value; }
        }

        public string readingpointofmeasurestatic
        {
            get { return _readingpointofmeasurestatic; }
            set { _readingpointofmeasurestatic = value; }
        }

        public string incwarning
        {
            get { return _incwarning; }
            set { _incwarning = value; }
        }

        public string decwarning
        {
            get { return _decwarning; }
            set { _decwarning = value; }
        }

        public string incdanger
        {
            get { return _incdanger; }
            set { _incdanger = value; }
        }

        public string decdanger
        {
            get { return _decdanger; }
            set { _decdanger = value; }
        }

        public string incalert
        {
            get { return _incalert; }
            set { _incalert = value; }
        }

        public string decalert
        {
            get { return _decalert; }
            set { _decalert = value; }
        }

        public int? Gettypealarmrelative
        {
            get { return ParseInt(_typealarmrelative); }
        }

        public double? Getincwarning
        {
            get { return ParseDouble(_incwarning); }
        }

        public double? Getdecwarning
        {
            get { return ParseDouble(_decwarning); }
        }

        public double? Getincdanger
        {
            get { return ParseDouble(_incdanger); }
        }

        public double? Getdecdanger
        {
            get { return ParseDouble(_decdanger); }
        }

        public double? Getincalert
        {
            get { return ParseDouble(_incalert); }
        }

        public double? Getdecalert
        {
            get { return ParseDouble(_decalert); }
        }

    }

    /// <summary>
    /// Mirrors AlarmDynamicSafe for static points: min and max are kept as text and parsed on each
    /// read.
    /// </summary>
    public class AlarmStaticSafe : AlarmStatic
    {
        private string _minval = null;
        private string _maxval = null;

        public string minval
        {
            get { return _minval; }
            set { _minval = value; }
        }

        public string maxval
        {
            get { return _maxval; }
            set { _maxval = value; }
        }

        public double? GetMinval
        {
            get { return ParseDouble(_minval); }
        }

        public double? GetMaxval
        {
            get { return ParseDouble(_maxval); }
        }

    }

    /// <summary>
    /// Adds no members of its own, so an Asset behaves exactly as a TreeNode does.
    /// </summary>
    public class Asset : TreeNode
    {
        public Asset() { }
    }
}
