/*
 * Wraps an Infragistics combo box that lists RPM values, each paired with a timestamp or a label,
 * and lets the user type or spin an RPM between MinRPMValue and MaxRPMValue. SetMeasurement fills
 * a private item list from measurements plus optional reference and measurement bearing speeds.
 * Every change to that list is followed by ResetDataSource so the grid is rebound. Key presses are
 * filtered by predicting the resulting text with NextTextValue and rejecting it when it will not
 * parse or is out of range. RPMValueChanged is raised on Enter with parseable text and on spin
 * clicks.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.CustomUIControls
{
    public class RPMComboBox : UltraCombo
    {
        private UltraGridColumn colDate;
        private UltraGridColumn colRPM;
        private string m_referenceStr;
        private string m_measurementStr;

        /// <summary>
        /// Backing list for the drop-down rows, in display order. The grid is bound to a copy made
        /// by ResetDataSource, so changes here show only after that call. The row whose Tag is
        /// non-null is the measurement bearing speed.
        /// </summary>
        private List<RPMComboBoxItem> m_items = new List<RPMComboBoxItem>();
        
        /// <summary>
        /// Maximum RPM Value
        /// </summary>
        public double MaxRPMValue = 100000; //Set to something "nonsensically high"
        /// <summary>
        /// Minimum RPM Value
        /// </summary>
        public double MinRPMValue;

        /// <summary>
        /// Adds four band columns. Timestamp and Value are shown, while Tag and ValueStr are
        /// hidden. ValueStr is the display member, so the edit text shows the two-decimal string
        /// and Value holds the raw double. referenceStr and measurementStr become the Timestamp
        /// labels of the bearing speed rows.
        /// </summary>
        public RPMComboBox(string dateHeaderStr,  string referenceStr, string measurementStr, string null_Text)
        {
            this.AutoSize = true;
            this.Width = 150;
            
            DropDownWidth = 200;

            m_referenceStr = referenceStr;
            m_measurementStr = measurementStr;

            
            DisplayMember = "ValueStr";
            ValueMember = "Value";
            
            colDate = DisplayLayout.Bands[0].Columns.Add("Timestamp", dateHeaderStr);
            colRPM = DisplayLayout.Bands[0].Columns.Add("Value", "RPM");         
            DisplayLayout.Bands[0].Columns.Add("Tag").Hidden = true;
            DisplayLayout.Bands[0].Columns.Add("ValueStr").Hidden = true;
            DisplayLayout.Bands[0].ColHeadersVisible = false;

            // Column sizing is applied in the InitializeLayout handler, which runs when the layout
            // is initialized.
            InitializeLayout += new InitializeLayoutEventHandler(RPMComboBox_InitializeLayout);

            this.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.NullText = null_Text;

            this.KeyPress += new KeyPressEventHandler(RPM_KeyPress);

            // The spin button on the right edge is handled by RPMComboBox_EditorSpinButtonClick.
            SpinEditorButton spinButton = new SpinEditorButton();
            this.ButtonsRight.Add(spinButton);
            this.EditorSpinButtonClick += RPMComboBox_EditorSpinButtonClick;
        }

        /// <summary>
        /// Steps the text by one RPM per click. Next acts only when the text parses and stops
        /// increasing once the value reaches MaxRPMValue. For example, "99999.5" becomes "100000.5"
        /// because 99999.5 is still below 100000. RPMValueChanged is raised even when a bound
        /// blocks the step.
        /// </summary>
        private void RPMComboBox_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            double d;
            if(double.TryParse(this.Text, out d) && e.ButtonType == SpinButtonItem.Next)
            {
                if(d < MaxRPMValue)
                    this.Text = (d + 1).ToString();
                if (this.RPMValueChanged != null)
                {
                    this.RPMValueChanged(this, new EventArgs());
                }
            }
            if(e.ButtonType == SpinButtonItem.Previous)
            {
                if(d > MinRPMValue)
                    this.Text=(d-1).ToString();
                if (this.RPMValueChanged != null)
                {
                    this.RPMValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Builds the next value for the textbox
        /// </summary>
        /// <param name="originalValue">The current text in the textbox</param>
        /// <param name="selectStart">The start position of the cursor</param>
        /// <param name="selectLength">The length of the current selection</param>
        /// <param name="keyChar">The key stroke</param>
        /// <returns>The new value for the textbox</returns>
        private string NextTextValue(string originalValue, int selectStart, int selectLength, char keyChar)
        {
            // Predicts the text once the key is applied. A selection is removed first and the key
            // is inserted at its start. Otherwise the key is inserted at the caret, or appended
            // when the caret is at the end. For example, "1234" with start 1, length 2 and '9'
            // becomes "14" and then "194".
            if (originalValue.Length > selectStart)
            {
                if (selectLength > 0)
                {
                    originalValue = originalValue.Remove(selectStart, selectLength);
                    return NextTextValue(originalValue, selectStart, 0, keyChar);

                }
                else
                {
                    return originalValue.Insert(selectStart, keyChar.ToString());
                }
            }
            else
            {
                return originalValue + keyChar.ToString();
            }

        }

        private void RPM_KeyPress(object sender, KeyPressEventArgs e)
        {
            double rpmValue;
            // Enter with parseable text commits the value by raising RPMValueChanged. The checks
            // below leave control characters unhandled, so the key still reaches the editor.
            if (e.KeyChar == Convert.ToChar(Keys.Return) && double.TryParse((sender as RPMComboBox).Text, out rpmValue))
            {
                if (this.RPMValueChanged != null)
                {
                    this.RPMValueChanged(this, new EventArgs());
                }
            }

            // Only digits, control keys and the current culture's decimal separator get through.
            // With a comma-separator culture, '.' is rejected.
            char decimalSeparator = Convert.ToChar(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != decimalSeparator))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((e.KeyChar == decimalSeparator) && (((sender as RPMComboBox).Text.IndexOf(decimalSeparator) > -1)))
            {
                e.Handled = true;
            }

            // Blocks the key when the predicted text fails to parse or lies outside MinRPMValue to
            // MaxRPMValue. For example, typing '0' after "10000" gives 100000, which is still
            // allowed, but one more '0' gives 1000000 and is blocked.
            if (!char.IsControl(e.KeyChar)) //Can't compare the value of a control character.
            {
                string nextTxt = NextTextValue(this.Text, this.SelectionStart, this.SelectionLength, e.KeyChar);

                if (nextTxt.Length > 0)
                {
                    if (double.TryParse(nextTxt, out rpmValue))
                    {
                        if (rpmValue > MaxRPMValue)
                        {
                            e.Handled = true;
                            return;
                        }
                        if (rpmValue < MinRPMValue)
                        {
                            e.Handled = true;
                            return;
                        }

                    }
                    else
                    {
                        e.Handled = true;
                    }
                }

            }
        }

        /// <summary>
        /// Acts only on this control's own layout. The last column is extended to fill the width
        /// and the date column is sized to fit all rows.
        /// </summary>
        private void RPMComboBox_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (e.Layout == this.DisplayLayout)
            {
                DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                colDate.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            }
        }

        /// <summary>
        /// Raised only by user input through Enter or the spin button. SetMeasurement and the
        /// bearing speed methods never raise it.
        /// </summary>
        public event EventHandler RPMValueChanged;

        /// <summary>
        /// Sets {TimeStamp, RPM} Measurements in the ComboBox
        /// </summary>
        /// <param name="RPMNodeId">Node whose RPM measurements are retrieved</param>
        /// <param name="measurement_date">Date around which measurements are retrieved</param>
        public void SetMeasurement(int? RPMNodeId, DateTime measurement_date, 
            double? reference_bearing_speed, double? measurement_bearing_speed)
        {
            // A null RPMNodeId becomes 0 through Convert.ToInt32.
            MeasurementBusinessLogic mBusinessLogic = new MeasurementBusinessLogic(Convert.ToInt32(RPMNodeId), SensorBusinessLogic.SensorGroups.RPM);
            List<MeasurementBase> measList = mBusinessLogic.RetrieveRPMMeasurementsAroundDate(Convert.ToInt32(RPMNodeId), measurement_date);

            SetMeasurement(measList, reference_bearing_speed, measurement_bearing_speed);
        }
        /// <summary>
        /// Rebuilds all rows. Each measurement gets a row with a culture-formatted short date and
        /// time, followed by the measurement bearing speed row and the reference bearing speed row,
        /// each only when given. Values display rounded to two places away from zero, so 1500.125
        /// shows as 1500.13. The first row is then selected.
        /// </summary>
        public void SetMeasurement(List<MeasurementBase> measList, double? reference_bearing_speed, double? measurement_bearing_speed)
        {
            m_items.Clear();
            
            foreach (var meas in measList)
            {
                RPMComboBoxItem rComboItem = new RPMComboBoxItem();
                rComboItem.Value = Convert.ToDouble(meas.MeasuredPrimeValue);
                rComboItem.Timestamp = string.Format(BLShared.PCCulture, "{0:d}", meas.MeasuredDateTime) + " " + string.Format(BLShared.PCCulture, "{0:t}", meas.MeasuredDateTime);
                rComboItem.ValueStr = decimal.Round((decimal)rComboItem.Value, 2, MidpointRounding.AwayFromZero).ToString();
                m_items.Add(rComboItem);
            }

            if (measurement_bearing_speed != null)
            {
                RPMComboBoxItem rComboItem = new RPMComboBoxItem();

                rComboItem.Value = Convert.ToDouble(measurement_bearing_speed);
                rComboItem.Timestamp = m_measurementStr;
                rComboItem.ValueStr = decimal.Round((decimal)rComboItem.Value, 2, MidpointRounding.AwayFromZero).ToString();
                // The Tag marks this row as the one SetMeasurementBearingSpeed and
                // RemoveMeasurementBearingSpeed look up.
                rComboItem.Tag = 1;
                m_items.Add(rComboItem);
            }
            

            if (reference_bearing_speed != null)
            {
                RPMComboBoxItem rComboItem = new RPMComboBoxItem();
                  rComboItem = new RPMComboBoxItem();
                rComboItem.Value = Convert.ToDouble(reference_bearing_speed);
                rComboItem.Timestamp = m_referenceStr;
                rComboItem.ValueStr = decimal.Round((decimal)rComboItem.Value, 2, MidpointRounding.AwayFromZero).ToString();
                m_items.Add(rComboItem);
            }

            ResetDataSource();

            if (this.Rows.Count > 0)
            {
                this.SelectedRow = this.Rows[0];
            }
        }
        /// <summary>
        /// Binds a fresh list copy on each call, so the grid rebinds to the current contents of
        /// m_items.
        /// </summary>
        private void ResetDataSource()
        {
            List<RPMComboBoxItem> temp = new List<RPMComboBoxItem>();
            temp.AddRange(m_items);
            this.DataSource = temp;
        }
        /// <summary>
        /// Updates the tagged row in place, or appends a new tagged row when none exists, and then
        /// rebinds. Unlike SetMeasurement, it does not select a row.
        /// </summary>
        public void SetMeasurementBearingSpeed(double measurement_bearing_speed)
        {
            RPMComboBoxItem measurementItem = m_items.Find(i => i.Tag != null);
            if (measurementItem == null)
            {
                measurementItem = new RPMComboBoxItem();
                measurementItem.Timestamp = m_measurementStr;
                measurementItem.Tag = 1;
                measurementItem.Value = Convert.ToDouble(measurement_bearing_speed);
                measurementItem.ValueStr = decimal.Round((decimal)measurementItem.Value, 2, MidpointRounding.AwayFromZero).ToString();
                m_items.Add(measurementItem);
            }
            else
            {
                measurementItem.Value = Convert.ToDouble(measurement_bearing_speed);
                measurementItem.ValueStr = decimal.Round((decimal)measurementItem.Value,2,MidpointRounding.AwayFromZero).ToString();
            }
            ResetDataSource();
        }
        public void RemoveMeasurementBearingSpeed()
        {

            // When no tagged row exists, nothing changes and no rebind happens.
            RPMComboBoxItem measurementItem = m_items.Find(i => i.Tag != null);

            if (measurementItem != null)
            {
                m_items.Remove(measurementItem);
                ResetDataSource();
            }


        }
    }

    /// <summary>
    /// One drop-down row. Its property names match the column keys added by the combo, so data
    /// binding fills Timestamp, Value, Tag and ValueStr by name.
    /// </summary>
    public class RPMComboBoxItem
    {
        /// <summary>
        /// Initiializes
        /// </summary>
        public RPMComboBoxItem()
        {
            Tag = null;
        }

        /// <summary>
        /// Value of Measurement
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// String value of measurement
        /// </summary>
        public string ValueStr { get; set; }
        /// <summary>
        /// Timestamp of the measurement
        /// </summary>
        public string Timestamp { get; set; }
        /// <summary>
        /// Whether the Item semantically is a Bearing Speed anchor
        /// </summary>
        public object Tag { get; set; }
    }
}
