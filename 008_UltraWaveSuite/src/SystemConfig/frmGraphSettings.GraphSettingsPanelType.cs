/*
 * Declares, inside the partial frmGraphSettings form, the enum that names its settings panels. All
 * is member 0, so a default-valued field of this type means All.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.UltraWinTree;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        #region Public Enums
        public enum GraphSettingsPanelType
        {
            All,
            General,
            StaticTrendPanel,
            TimeDomainPanel,
            FrequencyDomainPanel,
            InitialBaseLinePanel,
            ExportImagePanel
        }
        #endregion
    }
}
