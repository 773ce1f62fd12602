using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        //Check whether there is changes default settings: each default the form saves against the stored one
        private bool GraphSettingsChanged()
        {
            List<SysConfig> current = new List<SysConfig>();
            AddDefaultSettings(current);
            return current.Any(s => s.ConfigValue != SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(s.SysConfigTypeID.Value, s.SysConfigSettingID.Value));
        }
    }
}
