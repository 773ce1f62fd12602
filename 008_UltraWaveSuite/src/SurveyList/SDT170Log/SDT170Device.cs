// Stand-in for the SDT170 instrument (a serial-port device): a folder, <UAS folder>/Emulator/SDT170,
// that holds what the instrument holds: its serial number (serial.txt), the survey routes sent to
// it (routes.xml) and the readings taken on those routes (readings.xml).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.SurveyList.SDT170Log
{
    public static class SDT170Device
    {
        public class RoutePoint
        {
            public int ListItemID { get; set; }
            public int TreeNodeID { get; set; }
            public string Name { get; set; }
        }

        public class Route
        {
            public int ListID { get; set; }
            public string Name { get; set; }
            public List<RoutePoint> Points { get; set; } = new List<RoutePoint>();
        }

        /// <summary>A reading taken by the instrument on a point of a route.</summary>
        public class Reading
        {
            public int TreeNodeID { get; set; }
            public DateTime MeasuredDateTime { get; set; }
            public double Value { get; set; }
        }

        public static string Folder
        {
            get
            {
                string folder = Path.Combine(BLShared.GetDeviceEmulatorPath(), "SDT170");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>The serial number of the connected instrument, or null when none answers.</summary>
        public static string ReadSerial()
        {
            string file = Path.Combine(Folder, "serial.txt");
            return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
        }

        /// <summary>Replaces the routes held by the instrument.</summary>
        public static void WriteRoutes(List<SurveyList> Lists)
        {
            List<Route> routes = Lists.Where(l => l.SurverListID.HasValue).Select(l => new Route
            {
                ListID = l.SurverListID.Value,
                Name = l.SurverListName,
                Points = l.SurveyListItems.Where(i => i.SurveyListItemID.HasValue && i.TreeNodeID.HasValue).OrderBy(i => i.ListItemOrder)
                    .Select(i => new RoutePoint { ListItemID = i.SurveyListItemID.Value, TreeNodeID = i.TreeNodeID.Value, Name = i.TreeNodeName }).ToList()
            }).ToList();
            using (FileStream stream = File.Create(Path.Combine(Folder, "routes.xml")))
                new XmlSerializer(typeof(List<Route>)).Serialize(stream, routes);
        }

        /// <summary>The readings the instrument holds.</summary>
        public static List<Reading> ReadReadings()
        {
            string file = Path.Combine(Folder, "readings.xml");
            if (!File.Exists(file))
                return new List<Reading>();
            using (FileStream stream = File.OpenRead(file))
                return (List<Reading>)new XmlSerializer(typeof(List<Reading>)).Deserialize(stream);
        }

        /// <summary>
        /// Saves the readings to their points: a reading of a route point (the node that holds
        /// the measurement points) goes to its first measurement point. A reading already stored
        /// is not stored twice. Returns the number saved; skipped counts those of unknown points.
        /// </summary>
        public static int SaveReadings(List<Reading> Readings, string Serial, out int Skipped)
        {
            int saved = 0, serial;
            int? instSerial = int.TryParse(Serial, out serial) ? serial : (int?)null;
            NodeBusinessLogic nodeManager = new NodeBusinessLogic();
            Skipped = 0;
            foreach (Reading reading in Readings)
            {
                MeasurementNode category = nodeManager.RetrieveCategory(reading.TreeNodeID) ?? nodeManager.RetrieveAllCategories(reading.TreeNodeID).FirstOrDefault();
                if (category != null && new MeasurementBusinessLogic(category).SaveMeasurement(reading.MeasuredDateTime, reading.Value, false, false, instSerial))
                    saved++;
                else
                    Skipped++;
            }
            return saved;
        }

        /// <summary>Empties the instrument's reading memory once the readings are on the PC.</summary>
        public static void ClearReadings()
        {
            File.Delete(Path.Combine(Folder, "readings.xml"));
        }
    }

    /// <summary>
    /// Writes and reads the upload log (tbl_mast_sdt170_log): which list items were sent to which
    /// instrument, and when.
    /// </summary>
    public class SDT170UploadLog : DataAccess
    {
        public class UploadLine
        {
            public string SurveyName { get; set; }
            public string PointName { get; set; }
            public DateTime UploadDate { get; set; }
        }

        public void Save(string DeviceSerial, int SurveyListID, int? SurveyListItemID)
        {
            _Database.Run("INSERT INTO tbl_mast_sdt170_log (device_serial, survey_id, survey_item_id) VALUES (@serial, @survey, @item);",
                "serial", DeviceSerial, "survey", SurveyListID, "item", SurveyListItemID);
        }

        /// <summary>The lists and points sent to the instrument, newest first.</summary>
        public List<UploadLine> Retrieve(string DeviceSerial)
        {
            SurveyListBusinessLogic listManager = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
            List<UploadLine> lines = new List<UploadLine>();
            List<KeyValuePair<int[], DateTime>> rows = new List<KeyValuePair<int[], DateTime>>();
            using (IDataReader dr = _Database.Reader("SELECT survey_id, survey_item_id, upload_date FROM tbl_mast_sdt170_log WHERE device_serial = @serial ORDER BY upload_date DESC, log_id;", "serial", DeviceSerial))
            {
                while (dr.Read())
                    rows.Add(new KeyValuePair<int[], DateTime>(new[] { Convert.ToInt32(dr["survey_id"]), dr["survey_item_id"] == DBNull.Value ? 0 : Convert.ToInt32(dr["survey_item_id"]) }, Convert.ToDateTime(dr["upload_date"])));
            }
            foreach (KeyValuePair<int[], DateTime> row in rows)
            {
                SurveyList list = listManager.RetrieveSurveyList(row.Key[0]);
                SurveyListItem item = row.Key[1] > 0 ? listManager.RetrieveSurveyListItem(row.Key[1]) : null;
                lines.Add(new UploadLine { SurveyName = list != null ? list.SurverListName : string.Empty, PointName = item != null ? item.TreeNodeName : string.Empty, UploadDate = row.Value });
            }
            return lines;
        }
    }
}
