/*
 * Holds measurement data and the tree layout it belongs to, as plain objects with public
 * read-write properties over backing fields, which is the shape the imported
 * System.Xml.Serialization works with. MeasureList keeps ten separate typed lists, one per kind of
 * measurement, and can gather the distinct operator IDs found across all of them. TreeStructure
 * groups a database node, lists of tree and category nodes, and its own MeasureList. XMLData holds
 * a TreeStructure and a MeasureList side by side. No state is shared between instances beyond the
 * list objects that callers pass in through the setters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Npgsql;
using UltraWave_Suite.Database;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.BackupRestore
{
    /// <summary>
    /// Each list starts empty, and the getters hand out the live list instance, so callers add or
    /// remove measurements directly on it. A setter replaces the whole list.
    /// </summary>
    public class MeasureList
    {
        /// <summary>
        /// Field names do not always match their properties: this one backs
        /// UltrasoundBasicMeasurements, and _Tempreture backs TempretureMeasurements.
        /// </summary>
        private List<BasicMeasurement> _UltrsoundBasic = new List<BasicMeasurement>();
        public List<BasicMeasurement> UltrasoundBasicMeasurements
        {
            get { return _UltrsoundBasic; }
            set { _UltrsoundBasic = value; }
        }

        private List<AcceleroStaticMeasurement> _AcceleroBasic = new List<AcceleroStaticMeasurement>();
        public List<AcceleroStaticMeasurement> AccelerometerStaticMeasurements
        {
            get { return _AcceleroBasic; }
            set { _AcceleroBasic = value; }
        }

        /// <summary>
        /// _AcceleroExtended backs AccelerometerDynamicMeasurements and _UltrasoundExtended backs
        /// UltrasoundExtendedMeasurements. Both properties are declared after GetOperators.
        /// </summary>
        private List<AcceleroDynamicMeasurement> _AcceleroExtended = new List<AcceleroDynamicMeasurement>();
        private List<ExtendedMeasurement> _UltrasoundExtended = new List<ExtendedMeasurement>();

        /// <summary>
        /// Acoustic and ultrasound basic readings share the BasicMeasurement type. Within this
        /// class, the list an item sits in is the only thing that tells them apart; the same holds
        /// for the two ExtendedMeasurement lists.
        /// </summary>
        private List<BasicMeasurement> _AcousticBasic = new List<BasicMeasurement>();

        private List<HumidityMeasurement> _Humidity = new List<HumidityMeasurement>();

        private List<ExtendedMeasurement> _AcousticExtended = new List<ExtendedMeasurement>();

        private List<RPMMeasurement> _RPM = new List<RPMMeasurement>();

        private List<TemperatureMeasurement> _Tempreture = new List<TemperatureMeasurement>();

        private List<MFLMeasurement> _MassFlow = new List<MFLMeasurement>();

        public MeasureList()
        {
        }

        /// <summary>
        /// Walks all ten lists in a fixed order and skips measurements without an Operator. It
        /// converts each OperatorID to int and keeps only the first occurrence of each, then
        /// returns them as strings in first-seen order. For example, ultrasound basic operators 3,
        /// 5 and RPM operators 5, 7 give "3", "5", "7". Every list must be non-null here, since a
        /// setter given null would make its foreach throw.
        /// </summary>
        public string[] GetOperators()
        {
            // A List with Contains keeps insertion order but makes each check linear, so the cost
            // grows with measurements times distinct operators.
            List<int> operatorIDs = new List<int>();
            foreach (var m in _UltrsoundBasic)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _AcceleroBasic)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _AcceleroExtended)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));
                        
            foreach (var m in _UltrasoundExtended)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _AcousticBasic)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _Humidity)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _AcousticExtended)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _RPM)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _Tempreture)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            foreach (var m in _MassFlow)
                if (m.Operator != null)
                    if (!operatorIDs.Contains(Convert.ToInt32(m.Operator.OperatorID)))
                        operatorIDs.Add(Convert.ToInt32(m.Operator.OperatorID));

            // IDs pass through int, so the strings come out in plain integer form; for example, an
            // ID stored as "007" would come back as "7".
            return operatorIDs.Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Like the other properties, this returns the backing list itself rather than a copy.
        /// </summary>
        public List<RPMMeasurement> RPMMeasurements
        {
            get { return _RPM; }
            set { _RPM = value; }
        }

        public List<TemperatureMeasurement> TempretureMeasurements
        {
            get { return _Tempreture; }
            set { _Tempreture = value; }
        }

        public List<MFLMeasurement> MassFlowMeasurements
        {
            get { return _MassFlow; }
            set { _MassFlow = value; }
        }

        public List<AcceleroDynamicMeasurement> AccelerometerDynamicMeasurements
        {
            get { return _AcceleroExtended; }
            set { _AcceleroExtended = value; }
        }

        public List<ExtendedMeasurement> UltrasoundExtendedMeasurements
        {
            get { return _UltrasoundExtended; }
            set { _UltrasoundExtended = value; }
        }
        public List<BasicMeasurement> AcousticBasicMeasurements
        {
            get { return _AcousticBasic; }
            set { _AcousticBasic = value; }
        }

        public List<HumidityMeasurement> HumidityMeasurements
        {
            get { return _Humidity; }
            set { _Humidity = value; }
        }

        public List<ExtendedMeasurement> AcousticExtendedMeasurements
        {
            get { return _AcousticExtended; }
            set { _AcousticExtended = value; }
        }
    }

    /// <summary>
    /// The two node lists and Measurements start empty, but DatabaseNode stays null until it is
    /// set.
    /// </summary>
    public class TreeStructure
    {
        private DatabaseNode _Database;
        private List<TreeNode> _TreeNodeList = new List<TreeNode>();

        private List<MeasurementNode> _CategoryList = new List<MeasurementNode>();

        /// <summary>
        /// This MeasureList is independent of XMLData.MeasureList; nothing here keeps the two in
        /// step.
        /// </summary>
        private MeasureList _Measurements = new MeasureList();

        public TreeStructure()
        {
        }

        public DatabaseNode DatabaseNode
        {
            get { return _Database; }
            set { _Database = value; }
        }

        public List<TreeNode> TreeNodeList
        {
            get { return _TreeNodeList; }
            set { _TreeNodeList = value; }
        }

        public List<MeasurementNode> CategoryList
        {
            get { return _CategoryList; }
            set { _CategoryList = value; }
        }

        public MeasureList Measurements
        {
            get { return _Measurements; }
            set { _Measurements = value; }
        }

    }

    /// <summary>
    /// Unlike TreeStructure, both members start null, so readers must set or check them before use.
    /// </summary>
    public class XMLData
    {

        public XMLData()
        {
        }

        private TreeStructure treeStructure;

        public TreeStructure TreeStructure
        {
            get { return treeStructure; }
            set { treeStructure = value; }
        }

        private MeasureList measureList;

        public MeasureList MeasureList
        {
            get { return measureList; }
            set { measureList = value; }
        }
    }
}
