using System;
using System.Data;

namespace UltraWave_Suite.Reports.AssetCondition
{
    /// <summary>
    /// The data of the asset condition report: the selected nodes (NodeTable), the measurement
    /// settings of their points (MeasSettingTable) and the readings and graphs of each setting
    /// (MeasurementTable, img_type 0 for a reading row).
    /// </summary>
    public class AssetConditionDataSet : DataSet
    {
        public DataTable NodeTable { get; }
        public DataTable MeasSettingTable { get; }
        public DataTable MeasurementTable { get; }

        public AssetConditionDataSet()
        {
            DataSetName = "AssetConditionDataSet";
            NodeTable = AddTable(this, "NodeTable",
                "UserID:int", "NodeID:int", "NodeName", "NodeNameLabel", "NodePath", "NodeType:int",
                "AlarmStatus:int", "AlarmStr", "LubeAlarmStatus:int", "LubeAlarmStr", "NodeImage:bytes",
                "Description", "Condition", "Criticality", "Situation", "Comments", "Recommendation", "Hide:bool");
            MeasSettingTable = AddTable(this, "MeasSettingTable",
                "NodeID:int", "ParentID:int", "NodeName", "NodePath", "SettingsTxt", "AlarmSettingsTxt",
                "StaticSensor:bool", "LubeSense:bool", "ExtendedSensor:bool", "Lubricant", "GreaseGun",
                "AlarmStatus:int", "AlarmStr", "LubeAlarmStatus:int", "LubeAlarmStr");
            MeasurementTable = AddTable(this, "MeasurementTable",
                "NodeID:int", "MesDate", "PrimeValue", "SecondValue", "ThirdValue", "FourthValue",
                "AlarmStatus:int", "GreaseQtyValue:double", "GreaseQty", "LubeAlarmStatus:int", "LubeStatusText",
                "SensorSerial", "DeviceSerial", "Operator", "Group", "img_type:int", "img_name", "img_data:bytes");
        }

        /// <summary>Adds a table whose columns are given as "name" (text) or "name:type".</summary>
        internal static DataTable AddTable(DataSet dataSet, string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                Type type = typeof(string);
                if (parts.Length > 1)
                {
                    switch (parts[1])
                    {
                        case "int": type = typeof(int); break;
                        case "bool": type = typeof(bool); break;
                        case "double": type = typeof(double); break;
                        case "bytes": type = typeof(byte[]); break;
                    }
                }
                table.Columns.Add(parts[0], type);
            }
            dataSet.Tables.Add(table);
            return table;
        }
    }

    /// <summary>The summary of the asset condition report: one row per selected database or asset.</summary>
    public class AssetSummary : DataSet
    {
        public DataTable SummaryTable { get; }

        public AssetSummary()
        {
            DataSetName = "AssetSummary";
            SummaryTable = AssetConditionDataSet.AddTable(this, "SummaryTable",
                "NodeID:int", "AlarmStatus:int", "AlarmStr", "NodeName", "NodeNameLabel", "NodePath", "Condition");
        }
    }
}
