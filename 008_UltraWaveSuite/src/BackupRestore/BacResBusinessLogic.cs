using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.BackupRestore
{
    /// <summary>
    /// Backup and restore of data folders (PostgreSQL schemas) with the server's own tools
    /// (pg_dump, pg_restore, psql, found on the PATH), and the XML
    /// backup of the readings of measurement points.
    /// A backup is a custom-format archive, or a plain SQL script when asked (the UAS Lite import
    /// renames the schema in it before restoring it with psql).
    /// </summary>
    public class BacResBusinessLogic
    {
        public enum OperationModes { None, Backup, Restore }

        /// <summary>What the last XML backup or restore did.</summary>
        public string Statistics { get; private set; } = string.Empty;

        #region Checks

        /// <summary>A backup file path: not empty, and its folder exists.</summary>
        public bool ValidateData(string filePath)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(filePath)) return false;
                string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
                return Directory.Exists(folder);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Invalid backup path " + filePath + ": " + ex.Message, Log.Level.Error);
                return false;
            }
        }

        /// <summary>The schemas a backup file holds (archive: its table of contents; script: its CREATE SCHEMA lines).</summary>
        public List<string> GetShemaListFromBackupFile(string filePath, out string anyError)
        {
            anyError = string.Empty;
            List<string> schemas = new List<string>();
            try
            {
                if (IsPlainScript(filePath))
                {
                    foreach (string line in File.ReadLines(filePath))
                    {
                        Match m = Regex.Match(line, @"^CREATE SCHEMA (?:IF NOT EXISTS )?""?([^"";\s]+)""?;");
                        if (m.Success && !schemas.Contains(m.Groups[1].Value)) schemas.Add(m.Groups[1].Value);
                    }
                    return schemas;
                }
                List<string> toc = ReadTableOfContents(filePath);
                foreach (string line in toc)
                {
                    // e.g. "5; 2615 16385 SCHEMA - 123_default postgres"
                    Match m = Regex.Match(line, @"^\d+;\s+\d+\s+\d+\s+SCHEMA\s+-\s+(\S+)\s");
                    if (m.Success && !schemas.Contains(m.Groups[1].Value)) schemas.Add(m.Groups[1].Value);
                }
                if (toc.Count == 0) anyError = "No backup archive: " + filePath;
            }
            catch (Exception ex)
            {
                anyError = ex.Message;
                Log.Instance.LogMsg("Error reading backup file " + filePath + ": " + ex.Message, Log.Level.Error);
            }
            return schemas;
        }

        #endregion

        #region Backup / restore of data folders

        /// <summary>
        /// Backs up one schema (all when schemaName is empty) of the program's database; returns when the tool has ended
        /// (the process's Exited event reports how).
        /// A plain script holds the tables only: it is the UAS Lite template, whose rows ConvertUASLite copies afterwards.
        /// </summary>
        public void CreateEntireDatabaseBackup(string filePath, string schemaName, Process process, bool plainScript)
        {
            CreateEntireDatabaseBackupAsync(filePath, schemaName, process, CancellationToken.None, plainScript).Wait();
        }

        public Task CreateEntireDatabaseBackupAsync(string filePath, string schemaName, Process process, CancellationToken token, bool plainScript)
        {
            string arguments = (plainScript ? "-F p -s" : "-F c") + " -f " + Quote(filePath);
            if (!string.IsNullOrEmpty(schemaName)) arguments += " -n " + Quote(schemaName);
            Start(process, "pg_dump", arguments, true);
            return WaitAsync(process, token);
        }

        /// <summary>Restores a whole backup (a script through psql, an archive through pg_restore).</summary>
        public void RestoreEntireDatabase(string filePath, Process process, bool plainScript)
        {
            if (plainScript)
                Start(process, "psql", "-v ON_ERROR_STOP=1 -q -f " + Quote(filePath), true);
            else
                Start(process, "pg_restore", "--no-owner " + Quote(filePath), true);
            process.WaitForExit();
        }

        /// <summary>
        /// Restores the schemas of an archive, but those listed: their entries (the schema itself
        /// included) are left out of the archive's table of contents handed to pg_restore.
        /// </summary>
        public Task RestoreSchemasAsync(string filePath, Process process, CancellationToken token, List<string> excludeSchemas)
        {
            string arguments = "--no-owner";
            if (excludeSchemas != null && excludeSchemas.Count > 0)
            {
                string listFile = Path.Combine(Path.GetTempPath(), "uas_restore_" + Guid.NewGuid().ToString("N") + ".list");
                List<string> entries = new List<string>();
                foreach (string line in ReadTableOfContents(filePath))
                {
                    if (!excludeSchemas.Exists(schema => Regex.IsMatch(line, @"^\d+;\s+\d+\s+\d+\s+(?:[A-Z]+\s)+(?:-\s)?" + Regex.Escape(schema) + @"\s")))
                        entries.Add(line);
                }
                File.WriteAllLines(listFile, entries);
                arguments += " -L " + Quote(listFile);
                process.Exited += (s, e) => File.Delete(listFile);
            }
            Start(process, "pg_restore", arguments + " " + Quote(filePath), true);
            return WaitAsync(process, token);
        }

        private static List<string> ReadTableOfContents(string filePath)
        {
            List<string> lines = new List<string>();
            using (Process process = new Process())
            {
                Prepare(process, "pg_restore", "-l " + Quote(filePath), false);
                process.StartInfo.RedirectStandardOutput = true;
                process.Start();
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                process.WaitForExit();
            }
            return lines;
        }

        /// <summary>Restores the schemas of an archive, but those listed; returns when the tool has ended.</summary>
        public void RestoreSchemas(string filePath, Process process, List<string> excludeSchemas)
        {
            RestoreSchemasAsync(filePath, process, CancellationToken.None, excludeSchemas).Wait();
        }

        private static bool IsPlainScript(string filePath)
        {
            byte[] head = new byte[5];
            using (FileStream stream = File.OpenRead(filePath))
            {
                int read = stream.Read(head, 0, head.Length);
                return !(read == 5 && System.Text.Encoding.ASCII.GetString(head) == "PGDMP");
            }
        }

        private static void Start(Process process, string tool, string arguments, bool withDatabase)
        {
            Prepare(process, tool, arguments, withDatabase);
            Log.Instance.LogMsg("Starting " + tool + " " + arguments, Log.Level.Verbose);
            process.Start();
            if (process.StartInfo.RedirectStandardOutput) process.BeginOutputReadLine();
            if (process.StartInfo.RedirectStandardError) process.BeginErrorReadLine();
        }

        /// <summary>The tool and its connection: host, port, user and database of the settings, the password in PGPASSWORD.</summary>
        private static void Prepare(Process process, string tool, string arguments, bool withDatabase)
        {
            DBConnection connection = DAShared.ConnectionSettings;
            process.StartInfo.FileName = ToolPath(tool);
            if (withDatabase)
            {
                arguments = "-h " + Quote(connection.ServerHost) + " -p " + connection.ServerPort + " -U " + Quote(connection.UserName) +
                            " -d " + Quote(connection.Database) + " " + arguments;
            }
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.EnvironmentVariables["PGPASSWORD"] = connection.Password ?? string.Empty;
            process.EnableRaisingEvents = true;
        }

        private static string ToolPath(string tool)
        {
            string exe = Path.DirectorySeparatorChar == '\\' ? tool + ".exe" : tool;
            string folders = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            foreach (string folder in folders.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                string candidate = Path.Combine(folder.Trim('"'), exe);
                if (File.Exists(candidate)) return candidate;
            }
            return exe;
        }

        private static string Quote(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\\\"") + "\"";
        }

        /// <summary>Waits for the process; a cancel ends it.</summary>
        private static Task WaitAsync(Process process, CancellationToken token)
        {
            return Task.Run(() =>
            {
                while (!process.WaitForExit(200))
                {
                    if (token.IsCancellationRequested)
                    {
                        try { process.Kill(); } catch (InvalidOperationException) { }
                    }
                }
                process.WaitForExit();
            });
        }

        #endregion

        #region Demo data

        /// <summary>
        /// Makes the Demo data folder anew from the demo data shipped with the program (a UAS4
        /// export, Properties/Data/DemoData.xml): an earlier Demo database node is deleted first.
        /// </summary>
        public bool RestoreDemodataTreeStructureBackup()
        {
            string file = Path.Combine(Path.GetTempPath(), "uas_demodata.xml");
            using (Stream resource = typeof(BacResBusinessLogic).Assembly.GetManifestResourceStream("UltraWave_Suite.Properties.Data.DemoData.xml"))
            {
                if (resource == null) return false;
                using (FileStream output = File.Create(file))
                {
                    resource.CopyTo(output);
                }
            }
            try
            {
                NodeBusinessLogic nodeManager = new NodeBusinessLogic();
                DatabaseNode demo = nodeManager.RetrieveDatabase(BLShared.DemoDatabaseName);
                if (demo != null && demo.NodeID.HasValue)
                {
                    // the user has confirmed already (F12): no second question
                    nodeManager.DeleteNode(demo.NodeID.Value);
                }
                UAS4.ImportUAS4 import = new UAS4.ImportUAS4(file, current => { });
                import.Open();
                import.ValidateUAS4Data();
                if (!import.ValidateXML) return false;
                import.Start(Path.GetTempPath());
                Statistics = "Demo data: " + import.NbEntities + " nodes";
                // the tree caches (in trial mode the current database is the demo one) as the start loads them
                nodeManager.LoadDefaultDatabase(null);
                return true;
            }
            finally
            {
                File.Delete(file);
            }
        }

        #endregion

        #region XML backup of readings

        /// <summary>The readings of every measurement point of a database node between two dates, to an XML file.</summary>
        public bool CreateXMLDataBackup(int databaseID, string filePath, DateTime from, DateTime to)
        {
            return CreateXMLDataBackup(databaseID, null, filePath, from, to);
        }

        /// <summary>The readings of the given measurement points (all of the database node when null) between two dates.</summary>
        public bool CreateXMLDataBackup(int databaseID, List<MeasurementNode> categories, string filePath, DateTime from, DateTime to)
        {
            List<CategoryView> views = NodeBusinessLogic.RetrieveCategories(databaseID)
                .Where(c => c.NodeID.HasValue && c.CategorySensor != null)
                .Where(c => categories == null || categories.Exists(n => n != null && n.NodeID == c.NodeID))
                .ToList();
            Dictionary<int, SensorBusinessLogic.SensorGroups> groups = views.ToDictionary(c => c.NodeID.Value, c => c.CategorySensor.SensorGroupType);
            List<string> softIDs = views.Select(c => c.CategorySensor.SoftID).Distinct().ToList();

            MeasureList list = new MeasureList();
            int count = 0;
            foreach (MeasurementBase m in MeasurementBusinessLogic.RetrieveMeasurements(softIDs, from, to))
            {
                SensorBusinessLogic.SensorGroups group;
                if (!m.CategoryID.HasValue || !groups.TryGetValue(m.CategoryID.Value, out group)) continue;
                if (Add(list, group, m)) count++;
            }

            XMLData data = new XMLData { MeasureList = list };
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                new XmlSerializer(typeof(XMLData)).Serialize(writer, data);
            }
            Statistics = "Readings saved: " + count;
            return true;
        }

        /// <summary>The tree of a database node (with all its readings when asked), to an XML file.</summary>
        public bool CreateXMLTreeStructureBackup(int databaseID, string filePath, bool withMeasurements)
        {
            TreeStructure tree = new NodeBusinessLogic().RetrieveEntireDatabaseForBackup(databaseID, true, withMeasurements);
            if (tree == null) return false;
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                new XmlSerializer(typeof(XMLData)).Serialize(writer, new XMLData { TreeStructure = tree });
            }
            Statistics = "Nodes saved: " + (tree.TreeNodeList.Count + tree.CategoryList.Count);
            return true;
        }

        /// <summary>
        /// Restores an XML backup: a tree (XMLData.TreeStructure) as a new database node with the
        /// readings it holds; readings alone are saved again to the points they were read from.
        /// </summary>
        public bool RestoreMeasurementsBackup(string filePath)
        {
            XMLData data;
            using (StreamReader reader = new StreamReader(filePath))
            {
                data = (XMLData)new XmlSerializer(typeof(XMLData)).Deserialize(reader);
            }
            MeasureList list = data.MeasureList ?? data.TreeStructure?.Measurements ?? new MeasureList();
            List<MeasurementBase> readings = new List<MeasurementBase>();
            readings.AddRange(list.UltrasoundBasicMeasurements);
            readings.AddRange(list.AccelerometerStaticMeasurements);
            readings.AddRange(list.AccelerometerDynamicMeasurements);
            readings.AddRange(list.UltrasoundExtendedMeasurements);
            readings.AddRange(list.AcousticBasicMeasurements);
            readings.AddRange(list.AcousticExtendedMeasurements);
            readings.AddRange(list.HumidityMeasurements);
            readings.AddRange(list.RPMMeasurements);
            readings.AddRange(list.TempretureMeasurements);
            readings.AddRange(list.MassFlowMeasurements);
            if (data.TreeStructure?.DatabaseNode != null)
            {
                return RestoreTreeStructure(data.TreeStructure, readings.Count);
            }

            MeasurementBusinessLogic manager = new MeasurementBusinessLogic();
            int saved = 0, failed = 0;
            foreach (MeasurementBase m in readings)
            {
                if (manager.SaveMeasurement(m)) saved++; else failed++;
            }
            Statistics = "Readings restored: " + saved + (failed > 0 ? "\nReadings not restored: " + failed : string.Empty);
            return failed == 0;
        }

        /// <summary>The file holds the tree as flat lists: each node goes under the node its ParentID names.</summary>
        private bool RestoreTreeStructure(TreeStructure tree, int readingCount)
        {
            List<NodeBase> nodes = new List<NodeBase> { tree.DatabaseNode };
            nodes.AddRange(tree.TreeNodeList);
            nodes.AddRange(tree.CategoryList);
            foreach (NodeBase node in nodes)
            {
                nodes.Find(parent => parent.NodeID == node.ParentID)?.ChildNodes.Add(node);
            }
            bool restored = new NodeBusinessLogic().RestoreDatabaseBackup(tree.DatabaseNode, false, true, tree.Measurements, new Base_Classes.Statistics());
            Statistics = "Nodes restored: " + (nodes.Count - 1) + "\nReadings restored: " + readingCount;
            return restored;
        }

        private static bool Add(MeasureList list, SensorBusinessLogic.SensorGroups group, MeasurementBase m)
        {
            switch (group)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic when m is BasicMeasurement b: list.UltrasoundBasicMeasurements.Add(b); return true;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic when m is BasicMeasurement b: list.AcousticBasicMeasurements.Add(b); return true;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended when m is ExtendedMeasurement e: list.UltrasoundExtendedMeasurements.Add(e); return true;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended when m is ExtendedMeasurement e: list.AcousticExtendedMeasurements.Add(e); return true;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic when m is AcceleroStaticMeasurement a: list.AccelerometerStaticMeasurements.Add(a); return true;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended when m is AcceleroDynamicMeasurement d: list.AccelerometerDynamicMeasurements.Add(d); return true;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature when m is HumidityMeasurement h: list.HumidityMeasurements.Add(h); return true;
                case SensorBusinessLogic.SensorGroups.RPM when m is RPMMeasurement r: list.RPMMeasurements.Add(r); return true;
                case SensorBusinessLogic.SensorGroups.Tempreture when m is TemperatureMeasurement t: list.TempretureMeasurements.Add(t); return true;
                case SensorBusinessLogic.SensorGroups.MassFlow when m is MFLMeasurement f: list.MassFlowMeasurements.Add(f); return true;
                default: return false;
            }
        }

        #endregion
    }
}
