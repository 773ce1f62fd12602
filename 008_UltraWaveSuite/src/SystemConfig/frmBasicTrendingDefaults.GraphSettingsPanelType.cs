using System.Windows.Forms;


namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        /// <summary>
        /// Selects which group of default graph settings the form shows; All is zero, so
        /// default(GraphSettingsPanelType) means every group.
        /// </summary>
        public enum GraphSettingsPanelType
        {
            All = 0,
            General = 1,
            StaticTrendPanel = 2,
            TimeDomainPanel = 3,
            FrequencyDomainPanel = 4,
            InitialBaseLinePanel = 5,
            ExportImagePanel = 6,
            // the static trend's main graph, which the form starts on
            SGMain = StaticTrendPanel,
        }
    }
}
