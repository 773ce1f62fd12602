using System.Collections.Generic;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        /// <summary>
        /// Runs whenever the overlay selection changes. Enables the option groups so they can be
        /// edited, but keeps gFullPath disabled. It then loads the chosen overlay's values from the
        /// source that matches the current mode.
        /// </summary>
        private void ucOverlayList_ValueChanged(object sender, System.EventArgs e)
        {
            this.groupBox5.Enabled = true;
            this.groupBox18.Enabled = true;
            this.groupBox6.Enabled = true;
            this.groupBox7.Enabled = true;
            this.groupBox27.Enabled = true;
            this.groupBox26.Enabled = true;
            this.groupBox25.Enabled = true;
            this.groupBox24.Enabled = true;
            this.groupBox23.Enabled = true;
            this.groupBox19.Enabled = true;
            this.groupBox20.Enabled = true;
            this.groupBox21.Enabled = true;
            this.groupBox22.Enabled = true;
            this.groupBox33.Enabled = true;
            this.groupBox34.Enabled = true;
            this.groupBox35.Enabled = true;
            this.groupBox37.Enabled = true;
            this.groupBox36.Enabled = true;
            this.gFullPath.Enabled = false;
            this.ucOverShowAlarm.Enabled = true;
            this.ucOverShowEvents.Enabled = true;
            this.cmdSaveOlay.Enabled = true;

            if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.SystemSetting)
            {
                // The list value is turned into text, parsed as an int and cast to SysConfigTypes.
                // A value that is not numeric makes Convert.ToInt32 throw.
                this.LoadOverlaySystemSettings(((SysConfigBusinessLogic.SysConfigTypes)System.Convert.ToInt32(this.ucOverlayList.Value.ToString())));
            }
            else if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.GraphSetting)
            {
                // In graph mode only the three overlay types are handled. Any other value loads
                // nothing, so the controls keep the values they already show.
                switch (((SysConfigBusinessLogic.SysConfigTypes)System.Convert.ToInt32(this.ucOverlayList.Value.ToString())))
                {
                    case SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne:
                        this.LoadOverlayGraphSettings(_OverlayOneSettings);
                        break;
                    case SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo:
                        this.LoadOverlayGraphSettings(_OverlayTwoSettings);
                        break;
                    case SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree:
                        this.LoadOverlayGraphSettings(_OverlayThreeSettings);
                        break;
                }
            }
            // Runs after loading, so the labels reflect the overlay that has just been loaded.
            this.SetLabelInfo();

        }

        /// <summary>
        /// Only the SystemSetting and GraphSetting modes save. In any other mode this method does
        /// nothing.
        /// </summary>
        private void SaveOverlay()
        {
            if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.SystemSetting)
            {
                this.SaveOverlaySystemSettings();
            }
            else if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.GraphSetting)
            {
                this.SaveOverlayGraphSettings();
            }
        }

        private void cmdSaveOlay_Click(object sender, System.EventArgs e)
        {
            this.SaveOverlay();
        }

        private void SaveOverlaySystemSettings()
        {
            List<SysConfig> _SystemSettings = new List<SysConfig>();
            this.AddOverlaySettings(((SysConfigBusinessLogic.SysConfigTypes)System.Convert.ToInt32(this.ucOverlayList.Value.ToString())), _SystemSettings);
            // Reloads only after the update reports success. After a failed save, the cached
            // defaults stay as they were.
            if (_ConfigManager.UpdateSystemSettings(_SystemSettings))
            {
                _ConfigManager.ReloadStaticTrendingOverlaySettings(((SysConfigBusinessLogic.SysConfigTypes)System.Convert.ToInt32(this.ucOverlayList.Value.ToString())));
            }
        }

        private void SaveOverlayGraphSettings()
        {
            switch (((SysConfigBusinessLogic.SysConfigTypes)System.Convert.ToInt32(this.ucOverlayList.Value.ToString())))
            {
                case SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne:
                    {
                        // The list is cleared first so that AddOverlaySettings replaces the stored
                        // entries instead of appending duplicates. These lists are the same ones
                        // that the ValueChanged handler reads back when this overlay is chosen
                        // again.
                        _OverlayOneSettings.Clear();
                        this.AddOverlaySettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayOne, _OverlayOneSettings);
                        break;
                    }
                case SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo:
                    {
                        _OverlayTwoSettings.Clear();
                        this.AddOverlaySettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayTwo, _OverlayTwoSettings);
                        break;
                    }
                case SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree:
                    {
                        _OverlayThreeSettings.Clear();
                        this.AddOverlaySettings(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_OverlayThree, _OverlayThreeSettings);
                        break;
                    }
            }
        }
    }
}
