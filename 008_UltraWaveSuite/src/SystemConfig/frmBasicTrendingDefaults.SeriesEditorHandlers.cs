/*
 * Copies edits from the chart-series controls into the StaticTrendGraphSettings object held in
 * each control's Tag, reloads field values for the chosen sensor group, and pastes the selected
 * schema's settings. Each editor handler casts the sender to its own control type and writes to
 * the settings object only when the Tag is set.
 */
using System;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    partial class frmBasicTrendingDefaults
    {
        
private void ucSchema_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
{
// With no schema selected there is nothing to paste; otherwise the list object is cast to Schema
// to read its code.
if (ucSchema.SelectedItem == null)
    return;
PasteSchemaSettings((ucSchema.SelectedItem.ListObject as Schema).SchemaCode);
}

        void ValueChanged()
{
// Dispatches on the group's data value as a string; a value matching no case loads nothing.
switch (uceSensorGroup.SelectedItem.DataValue.ToString())
{
case "Ultrasound":

#region "US Fields"
GetUSInfo();
#endregion
break;

case "Temperature":

#region "Temperature Fields"
GetTemperature();
#endregion
break;


case "RPM":

#region  "RPM Fields"
GetRPMInfo();
#endregion
break;

case "MFL":

#region "MFL Fields"
GetMFLInfo();
#endregion
break;

case "Humidity":

#region "Humidity Fields"
GetHumidityInfo();
#endregion
break;

case "Vibration":

#region "Accelerometer Fields"
GetAcceleroInfo();
#endregion
break;

case "LUBEsense":

#region "LUBEsense Fields"
GetLubeSenseInfo();
#endregion
break;

}

}

        
private void ucBtn_CheckedChanged(object sender, EventArgs e)
{
// A null Tag means no series settings are bound to this control, so the toggle is ignored.
if ((sender as Control).Tag != null)
 {
((sender as Control).Tag as StaticTrendGraphSettings).Show = ((sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked);
}
}


        private void ucLineStyle_ValueChanged(object sender, EventArgs e)
        {
        }

        private void ucPointStyle_ValueChanged(object sender, EventArgs e)
        {
        }

        private void nPointSize_ValueChanged(object sender, EventArgs e)
        {
if ((sender as Control).Tag != null)
 {
 ((sender as Control).Tag as StaticTrendGraphSettings).PointSize = System.Convert.ToInt32((sender as NumericUpDown).Value);
}
}

        private void ucMaxY_CheckedChanged(object sender, EventArgs e)
        {
if ((sender as Control).Tag != null)
 {
((sender as Control).Tag as StaticTrendGraphSettings).MaxY = ((sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked);
}
}
        
private void unMaxY_ValueChanged(object sender, EventArgs e)
 {
if ((sender as Control).Tag != null)
 {
((sender as Control).Tag as StaticTrendGraphSettings).MaxYValue = System.Convert.ToDouble((sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor).Value);
}
}
        
private void ucpColor_ValueChanged(object sender, EventArgs e)
{
if ((sender as Control).Tag != null)
 {
((sender as Control).Tag as StaticTrendGraphSettings).LineColor = (sender as Infragistics.Win.UltraWinEditors.UltraColorPicker).Color;
}
}
        

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, before the base
            // form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
