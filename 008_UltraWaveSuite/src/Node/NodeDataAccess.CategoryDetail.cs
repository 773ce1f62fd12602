/*
 * Writes a measurement point's settings row in tbl_mast_categorydetail, keyed by node_id.
 * CategoryDetailValues flattens a CategoryDetail into values in the order of
 * _CategoryDetailColumns. RunCategoryDetail pairs each column with its value, adds node_id, and
 * runs the parameterized command inside the caller's transaction when one is given.
 * UpdateCategoryDetail runs an update and, when no row matched, falls back to SaveCategoryDetail,
 * which inserts the row and then reads det_id back into Detail.DetailID.
 */
using System;
using System.Data;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Writing a measurement point's settings (CategoryDetail) to tbl_mast_categorydetail.
    /// </summary>
    public partial class NodeDataAccess
    {
        /// <summary>
        /// Column names in the exact order of the values CategoryDetailValues returns, 26 in each.
        /// RunCategoryDetail pairs them by index, so adding, removing or moving a column here needs
        /// the same change there, or values land in the wrong columns.
        /// </summary>
        private static readonly string[] _CategoryDetailColumns =
        {
            "cat_intervel", "intervel_type", "soft_id", "emissivity", "filter_mk1", "mixer_mk1", "filter_mk2", "mixer_mk2",
            "recordtime", "samplerate", "sensivity", "volume", "grease_id", "max_grease_qty", "max_grease_shot",
            "bearing_lube_id", "bearing_rotating_speed", "replenishment", "nb_shot_step1", "nb_shot_step2",
            "nb_shot_other_step", "churning_time", "greasegun_id", "bearing_ff_id", "open_end", "lube_save_signal_mode"
        };

        private static object[] CategoryDetailValues(CategoryDetail Detail)
        {
            // The interval type is written only alongside an interval: with CategoryIntervel null,
            // both columns get null. soft_id is null when no sensor is attached, and the lube save
            // signal mode is stored as a short.
            return new object[]
            {
                Detail.CategoryIntervel, Detail.CategoryIntervel.HasValue ? (object)(int)Detail.IntervelType : null,
                Detail.CategorySensor == null ? null : Detail.CategorySensor.SoftID,
                Detail.Emissivity, Detail.Filter_mk1, Detail.Mixer_mk1, Detail.Filter_mk2, Detail.Mixer_mk2,
                Detail.Recordtime, Detail.Samplerate, Detail.Sensivity, Detail.Volume, Detail.GreaseId,
                Detail.MaxGreaseQty, Detail.MaxGreaseShot, Detail.BearingID, Detail.BearingRotatingSpeed,
                Detail.Replenishment, Detail.NbShotStep1, Detail.NbShotStep2, Detail.NbShotOtherStep,
                Detail.ChurningTime, Detail.GreaseGunId, Detail.BearingFaultFreqID, Detail.OpenEnd, (short)Detail.LubeSaveSignalMode
            };
        }

        /// <summary>
        /// Runs the given insert or update with every column of the detail plus node_id as named
        /// parameters, and returns the number of rows affected.
        /// </summary>
        private int RunCategoryDetail(string Sql, CategoryDetail Detail, IDbTransaction Trans)
        {
            object[] values = CategoryDetailValues(Detail);
            // One name slot and one value slot per column, plus a pair for node_id: (26 + 1) * 2 =
            // 54 entries. Names sit at even indexes with their values right after, e.g. [0] =
            // "cat_intervel", [1] = the interval, [52] = "node_id", [53] = CategoryID.
            object[] nameValues = new object[(values.Length + 1) * 2];
            for (int i = 0; i < values.Length; i++)
            {
                nameValues[2 * i] = _CategoryDetailColumns[i];
                nameValues[2 * i + 1] = values[i];
            }
            nameValues[2 * values.Length] = "node_id";
            nameValues[2 * values.Length + 1] = Detail.CategoryID;

            using (IDbCommand cmd = _Database.Command(Sql, nameValues))
            {
                // The command joins the caller's transaction only when one is given.
                if (Trans != null)
                    cmd.Transaction = Trans;
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts the detail row of the point Detail.CategoryID and reads back its det_id.
        /// </summary>
        public bool SaveCategoryDetail(CategoryDetail Detail, IDbTransaction Trans)
        {
            // node_id comes first in both lists, followed by the columns in _CategoryDetailColumns
            // order, each bound to the parameter of the same name.
            string sql = string.Format("insert into tbl_mast_categorydetail (node_id, {0}) values ({1}, {2});",
                string.Join(", ", _CategoryDetailColumns), _Database.P("node_id"),
                string.Join(", ", Array.ConvertAll(_CategoryDetailColumns, c => _Database.P(c))));
            // True only when exactly one row was inserted.
            bool saved = RunCategoryDetail(sql, Detail, Trans) == 1;

            // Inside the given transaction this lookup sees the row just inserted before the
            // caller commits. It runs even when the insert reported no row, and if the point has
            // several detail rows, ExecuteScalar takes the first one returned.
            using (IDbCommand cmd = _Database.Command("select det_id from tbl_mast_categorydetail where node_id=" + _Database.P("node_id") + ";", "node_id", Detail.CategoryID))
            {
                if (Trans != null)
                    cmd.Transaction = Trans;
                Detail.DetailID = DbParams.ToInt(cmd.ExecuteScalar());
            }
            Log.Instance.LogMsg("categorydetail saved to DB " + _Database.DbType.ToString() + " info " + Detail.ToString(), Log.Level.Verbose);
            return saved;
        }

        /// <summary>
        /// Writes every setting of the point Detail.CategoryID; inserts the row when the point
        /// has none yet.
        /// </summary>
        public bool UpdateCategoryDetail(CategoryDetail Detail, IDbTransaction Trans)
        {
            string sql = string.Format("update tbl_mast_categorydetail set {0} where node_id={1};",
                string.Join(", ", Array.ConvertAll(_CategoryDetailColumns, c => c + "=" + _Database.P(c))), _Database.P("node_id"));
            // An update touching no row means the point has no detail row yet, so the insert runs
            // instead and its result is returned; the update path itself leaves Detail.DetailID
            // unchanged.
            if (RunCategoryDetail(sql, Detail, Trans) == 0)
                return SaveCategoryDetail(Detail, Trans);
            Log.Instance.LogMsg("categorydetail updated to DB " + _Database.DbType.ToString() + " info " + Detail.ToString(), Log.Level.Verbose);
            // Any count above zero counts as success.
            return true;
        }
    }
}
