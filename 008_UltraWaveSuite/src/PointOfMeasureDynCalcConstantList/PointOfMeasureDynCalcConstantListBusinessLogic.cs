/*
 * Stores six calculation constants for one dynamic point of measure as rows of
 * pointofmeasuredyncalcconstantlist. The business-logic class forwards to the data-access class,
 * whose public method clears a shared StringBuilder, appends one insert statement per constant
 * through BuildPointOfMeasureDynCalcConstantList, and then runs the whole batch as a single
 * command in one transaction. Because the statements accumulate in an instance field, calls on the
 * same instance must not overlap, and the build steps must come before the private save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.PointOfMeasureDynCalcConstantList
{
    public class PointOfMeasureDynCalcConstantListBusinessLogic
    {
        #region Members
        /// <summary>
        /// The numeric value of each member is what lands in the typecalcconstant column; None is
        /// not among the six rows saved below.
        /// </summary>
        public enum TypeCalcConstant
        {
            None = 0,
            SampleRate = 1,
            Sensivity = 2,
            Volume = 3,
            RecorTime = 4,
            Mixer = 5,
            Filter = 6
        }
        #endregion

        private PointOfMeasureDynCalcConstantListDataAccess _pointOfMeasureDynCalcConstantListDataAccess = new PointOfMeasureDynCalcConstantListDataAccess();
        public bool SavePointOfMeasureDynCalcConstantList(Node.CategoryDetail categoryDetail, int pointOfMeasureDynamic, Measurement.MeasurementBase _LastMeasure)
        {
            return _pointOfMeasureDynCalcConstantListDataAccess.SavePointOfMeasureDynCalcConstantList(categoryDetail, pointOfMeasureDynamic, _LastMeasure);
        }
    }

    public class PointOfMeasureDynCalcConstantListDataAccess : DataAccess
    {
        /// <summary>
        /// Holds the batch of insert statements between the build calls and the final save; it is
        /// cleared at the start of each public save.
        /// </summary>
        private System.Text.StringBuilder _sql = new StringBuilder();

        /// <summary>
        /// Save the Point of Mesurement dynamic var list
        /// </summary>
        public bool SavePointOfMeasureDynCalcConstantList(Node.CategoryDetail categoryDetail, int pointOfMeasureDynamic, Measurement.MeasurementBase _LastMeasure)
        {
            // Clearing first keeps statements from an earlier call, including one that threw, out
            // of this batch.
            _sql.Clear();
            // GetHashCode on an enum yields its underlying value, so SampleRate is stored as 1; a
            // null Samplerate becomes SQL NULL. Rows are built in the order SampleRate,
            // RecordTime, Mixer, Filter, Sensivity, Volume.
            BuildPointOfMeasureDynCalcConstantList(
                pointOfMeasureDynamic,
                "SampleRate",
                PointOfMeasureDynCalcConstantListBusinessLogic.TypeCalcConstant.SampleRate.GetHashCode(),
                categoryDetail.Samplerate != null ? (double)categoryDetail.Samplerate.GetValueOrDefault() : (double?)null);
            BuildPointOfMeasureDynCalcConstantList(
                pointOfMeasureDynamic,
                "RecordTime",
                PointOfMeasureDynCalcConstantListBusinessLogic.TypeCalcConstant.RecorTime.GetHashCode(),
                categoryDetail.Recordtime != null ? (double)categoryDetail.Recordtime.GetValueOrDefault() : (double?)null);
            BuildPointOfMeasureDynCalcConstantList(
                pointOfMeasureDynamic,
                "Mixer",
                PointOfMeasureDynCalcConstantListBusinessLogic.TypeCalcConstant.Mixer.GetHashCode(),
                categoryDetail.Mixer_mk2 != null ? (double)categoryDetail.Mixer_mk2.GetValueOrDefault() : (double?)null);
            BuildPointOfMeasureDynCalcConstantList(
                pointOfMeasureDynamic,
                "Filter",
                PointOfMeasureDynCalcConstantListBusinessLogic.TypeCalcConstant.Filter.GetHashCode(),
                categoryDetail.Filter_mk2 != null ? (double)categoryDetail.Filter_mk2.GetValueOrDefault() : (double?)null);
            // Without a last measurement the sensitivity is stored as 30 and, below, the volume as
            // 70; with one, its values are converted to double.
            BuildPointOfMeasureDynCalcConstantList(
                pointOfMeasureDynamic,
                "Sensivity",
                PointOfMeasureDynCalcConstantListBusinessLogic.TypeCalcConstant.Sensivity.GetHashCode(),
                _LastMeasure != null ? Convert.ToDouble(_LastMeasure.Sensitivity) : 30);
            BuildPointOfMeasureDynCalcConstantList(
                pointOfMeasureDynamic,
                "Volume",
                PointOfMeasureDynCalcConstantListBusinessLogic.TypeCalcConstant.Volume.GetHashCode(),
                _LastMeasure != null ? Convert.ToDouble(_LastMeasure.Volume) : 70);

            // Returns true whenever it returns at all; a database failure comes back as an
            // exception instead.
            return SavePointOfMeasureDynCalcConstantList();
        }

        /// <summary>
        /// The value is formatted with the invariant culture, so a culture that uses a comma as the
        /// decimal separator does not split the number into two SQL values.
        /// </summary>
        private void BuildPointOfMeasureDynCalcConstantList(int pointOfMeasureDynamic, string name, int typecalcconstant, double? value)
        {
            // For pointOfMeasureDynamic 7, name "Volume", type 3 and value 70 the appended line
            // reads values (7, 'Volume', 3, 70); the name is quoted straight into the text.
            string sql = "insert into pointofmeasuredyncalcconstantlist (pointofmeasuredynamic, name, typecalcconstant, value) " +
                    "values ({0}, '{1}', {2}, {3});";
            _sql.Append(string.Format(
                sql,
                pointOfMeasureDynamic.ToString(),
                name,
                typecalcconstant,
                value == null ? "null" : value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ));
            // The semicolon ends each statement; the newline only separates them in the batch
            // text.
            _sql.Append(Environment.NewLine);
        }

        /// <summary>
        /// Runs the accumulated batch in one transaction, so on failure none of the six rows is
        /// kept; result starts true and no path changes it, including a non-SQLite database or an
        /// empty batch where nothing runs.
        /// </summary>
        private bool SavePointOfMeasureDynCalcConstantList()
        {
            bool result = true;
            if (_Database.DbType == DAShared.DbTypes.SQLite)
            {
                #region Query

                if (_sql.Length > 0)
                {
                    IDbTransaction trans = null;
                    IDbCommand cmd = _Database.GetCommand();
                    cmd.CommandText = _sql.ToString();
                    cmd.Connection = _Database.GetConnection();
                    _Database.OpenConnection();

                    trans = _Database.GetTransaction();
                    cmd.Transaction = trans;
                    try
                    {

                        // The whole multi-statement text goes to one ExecuteNonQuery call; the
                        // returned row count is ignored.
                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                    catch (Exception exc)
                    {
                        // Did not succeed, rollback
                        trans.Rollback();
                        // Throw the exception to the BL
                        throw new Exception("Error Occured while trying to save pointOfMeasureDynCalcConstantList into the Database", exc);
                    }
                    finally
                    {
                        // Dispose of the transaction
                        if (trans != null) trans.Dispose();
                        // Closes the connection after commit and after rollback alike.
                        _Database.CloseConnection();
                    }
                }
                #endregion
            }
            return result;
        }        
    }
}
