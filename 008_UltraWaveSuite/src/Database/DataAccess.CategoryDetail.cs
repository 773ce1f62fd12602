/*
 * Loads a measurement point's settings rows from tbl_mast_categorydetail into CategoryDetail
 * objects and attaches each one's sensor. ReadCategoryDetails reads every row first and keeps each
 * row's soft_id in a list parallel to the details. It resolves the sensors only after the reader
 * is disposed, pairing them by index. GetCategoryDetail(int) queries by node_id and takes the
 * first row. The overload taking a preloaded list searches that list instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// The settings of a measurement point (its row in tbl_mast_categorydetail) as the data
    /// access classes load them with the point.
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>The settings of the point with its sensor, or null when it has none.</summary>
        public CategoryDetail GetCategoryDetail(int CategoryID)
        {
            // The id is bound as a parameter, not pasted into the SQL. If several rows share the
            // node_id, only the first is returned.
            return ReadCategoryDetails("SELECT * FROM tbl_mast_categorydetail WHERE node_id = " + _Database.P("id") + ";", "id", CategoryID).FirstOrDefault();
        }

        /// <summary>
        /// The settings rows the query returns (any columns of tbl_mast_categorydetail, older
        /// tables without the newer columns too), each with its sensor.
        /// </summary>
        protected List<CategoryDetail> ReadCategoryDetails(string Sql, params object[] NameValues)
        {
            List<CategoryDetail> details = new List<CategoryDetail>();
            // Holds exactly one entry per row, so index i always matches details[i].
            List<string> softIDs = new List<string>();
            using (IDataReader dr = _Database.Reader(Sql, NameValues))
            {
                // Column names are collected once so that a table without the newer columns reads
                // them as null instead of throwing.
                HashSet<string> columns = new HashSet<string>(Enumerable.Range(0, dr.FieldCount).Select(i => dr.GetName(i)));
                Func<string, object> value = c => columns.Contains(c) && dr[c] != DBNull.Value ? dr[c] : null;
                Func<string, int?> number = c => DbParams.ToInt(value(c));
                while (dr.Read())
                {
                    CategoryDetail detail = new CategoryDetail();
                    detail.CategoryID = number("node_id");
                    detail.DetailID = number("det_id");
                    detail.CategoryIntervel = number("cat_intervel");
                    // The interval type is set only when both the interval and its type are
                    // present; otherwise IntervelType keeps CategoryDetail's default.
                    if (detail.CategoryIntervel != null && number("intervel_type") != null)
                        detail.IntervelType = (NodeBusinessLogic.CategoryIntervels)number("intervel_type").Value;
                    // A null, missing or non-string soft_id becomes an empty string, which keeps
                    // the list aligned.
                    softIDs.Add(value("soft_id") as string ?? string.Empty);
                    detail.Emissivity = DbParams.ToDouble(value("emissivity"));
                    detail.Filter_mk1 = number("filter_mk1");
                    detail.Mixer_mk1 = number("mixer_mk1");
                    detail.Filter_mk2 = number("filter_mk2");
                    detail.Mixer_mk2 = number("mixer_mk2");
                    detail.Recordtime = number("recordtime");
                    detail.Samplerate = number("samplerate");
                    detail.Sensivity = number("sensivity");
                    detail.Volume = number("volume");
                    detail.GreaseId = number("grease_id");
                    detail.MaxGreaseQty = number("max_grease_qty");
                    detail.MaxGreaseShot = number("max_grease_shot");
                    // bearing_lube_id wins when present. For example, lube 5 and bearing 3 give 5,
                    // while lube null and bearing 3 give 3.
                    detail.BearingID = number("bearing_lube_id") ?? number("bearing_id");
                    detail.BearingRotatingSpeed = DbParams.ToDouble(value("bearing_rotating_speed"));
                    detail.Replenishment = number("replenishment");
                    detail.NbShotStep1 = number("nb_shot_step1");
                    detail.NbShotStep2 = number("nb_shot_step2");
                    detail.NbShotOtherStep = number("nb_shot_other_step");
                    detail.ChurningTime = number("churning_time");
                    detail.GreaseGunId = number("greasegun_id");
                    detail.BearingFaultFreqID = number("bearing_ff_id");
                    // A missing or null column gives false; otherwise Convert.ToBoolean applies,
                    // so 1 gives true.
                    detail.OpenEnd = value("open_end") != null && Convert.ToBoolean(value("open_end"));
                    // A missing or null value defaults to mode 0.
                    detail.LubeSaveSignalMode = number("lube_save_signal_mode") ?? 0;
                    details.Add(detail);
                }
            }
            // The sensors come from the sensor cache, once the reader is closed.
            SensorBusinessLogic sensors = new SensorBusinessLogic();
            // Runs after the using block has closed the reader.
            for (int i = 0; i < details.Count; i++)
                details[i].CategorySensor = sensors.RetrieveSensor(softIDs[i]);
            return details;
        }

        /// <summary>The point's settings among those read beforehand for the whole tree.</summary>
        public CategoryDetail GetCategoryDetail(int CategoryID, List<CategoryDetail> AllCategoryDetails)
        {
            // Only a null list triggers a database query. A list that lacks the point makes Find
            // return null.
            return AllCategoryDetails == null ? GetCategoryDetail(CategoryID) : AllCategoryDetails.Find(d => d.CategoryID == CategoryID);
        }
    }
}
