using System.Windows.Forms;

namespace UltraWave_Suite.DomainGraphs
{
    public partial class FormFrequencyDomain : Form
    {
        CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel m_FrequencyDomainPanel;              
        public FormFrequencyDomain(LiveTileView.LiveTileViewForm liveTileViewForm)
        {
            InitializeComponent(liveTileViewForm);
        }

        public CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel FrequencyDomainPanel
        {
            get { return m_FrequencyDomainPanel; }            
        }

        private void InitializeComponent(LiveTileView.LiveTileViewForm liveTileViewForm)
        {            
            m_FrequencyDomainPanel = new CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel(liveTileViewForm);
        } 
    }
}
