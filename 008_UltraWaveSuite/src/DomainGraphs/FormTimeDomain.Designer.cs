using System.Windows.Forms;


namespace UltraWave_Suite.DomainGraphs
{
    public partial class FormTimeDomain : Form
    {
        CustomUIControls.TimeDomainPanel.TimeDomainPanel m_TimeDomainPanel;              
        public FormTimeDomain(LiveTileView.LiveTileViewForm liveTileViewForm)
        {
            InitializeComponent(liveTileViewForm);
        }

        public CustomUIControls.TimeDomainPanel.TimeDomainPanel TimeDomainPanel
        {
            get { return m_TimeDomainPanel; }            
        }

        private void InitializeComponent(LiveTileView.LiveTileViewForm liveTileViewForm)
        {            
            m_TimeDomainPanel = new CustomUIControls.TimeDomainPanel.TimeDomainPanel(liveTileViewForm);
        } 
    }
}
