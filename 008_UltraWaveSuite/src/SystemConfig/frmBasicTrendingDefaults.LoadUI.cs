/*
 * Puts the trending-defaults form into a starting state. Each of the two methods disables the
 * overlay checkboxes, a fixed list of group boxes, gFullPath and the overlay save button, selects
 * optAllMes and hides all six ultraPanel sensor panels. Both set identical values and read no
 * data, so calling either, or both in any order, leaves the controls the same.
 */
using System.Windows.Forms;

using Npgsql;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
    {
        /// <summary>
        /// Nothing in any listed group box or gFullPath can be edited after this, until other code
        /// re-enables it.
        /// </summary>
        private void LoadSystemUI()
        {	
            ucOverShowAlarm.Enabled = false;
            ucOverShowEvents.Enabled = false;
            groupBox5.Enabled = false;
            groupBox18.Enabled = false;
            groupBox6.Enabled = false;
            groupBox7.Enabled = false;
            groupBox27.Enabled = false;
            groupBox26.Enabled = false;
            groupBox25.Enabled = false;
            groupBox24.Enabled = false;
            groupBox23.Enabled = false;
            groupBox19.Enabled = false;
            groupBox20.Enabled = false;
            groupBox21.Enabled = false;
            groupBox22.Enabled = false;
            groupBox33.Enabled = false;
            groupBox34.Enabled = false;
            groupBox35.Enabled = false;
            groupBox37.Enabled = false;
            groupBox36.Enabled = false;
            gFullPath.Enabled = false;
            // Disabling the groups above does not reset their contents; this option is the only
            // selection set here.
            optAllMes.Checked = true;
            cmdSaveOlay.Enabled = false;
            // Hiding removes these panels from the layout, not just from input, so no sensor panel
            // shows until one is made visible again.
            ultraPanelUS.Visible = false;
            ultraPanelAccelero.Visible = false;
            ultraPanelHumidity.Visible = false;
            ultraPanelRPM.Visible = false;
            ultraPanelTemperature.Visible = false;
            ultraPanelMFL.Visible = false;
            return;
        }

        /// <summary>
        /// Sets exactly the same controls to the same values as LoadSystemUI. Its missing return
        /// changes nothing, since both methods return void.
        /// </summary>
        private void LoadGraphUI()
        {
            ucOverShowAlarm.Enabled = false;
            ucOverShowEvents.Enabled = false;
            groupBox5.Enabled = false;
            groupBox18.Enabled = false;
            groupBox6.Enabled = false;
            groupBox7.Enabled = false;
            groupBox27.Enabled = false;
            groupBox26.Enabled = false;
            groupBox25.Enabled = false;
            groupBox24.Enabled = false;
            groupBox23.Enabled = false;
            groupBox19.Enabled = false;
            groupBox20.Enabled = false;
            groupBox21.Enabled = false;
            groupBox22.Enabled = false;
            groupBox33.Enabled = false;
            groupBox34.Enabled = false;
            groupBox35.Enabled = false;
            groupBox37.Enabled = false;
            groupBox36.Enabled = false;
            gFullPath.Enabled = false;
            optAllMes.Checked = true;
            cmdSaveOlay.Enabled = false;
            ultraPanelUS.Visible = false;
            ultraPanelAccelero.Visible = false;
            ultraPanelHumidity.Visible = false;
            ultraPanelRPM.Visible = false;
            ultraPanelTemperature.Visible = false;
            ultraPanelMFL.Visible = false;
        }
    }
}
