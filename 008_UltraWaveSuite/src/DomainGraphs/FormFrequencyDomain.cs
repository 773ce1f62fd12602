using System;
using System.Windows.Forms;

namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// Window of one frequency-domain graph: the frequency-domain panel fills it.
    /// </summary>
    public partial class FormFrequencyDomain
    {
        protected override void OnLoad(EventArgs e)
        {
            Text = "Frequency domain";
            Icon = Properties.Resources.GARRALIAIcon;
            m_FrequencyDomainPanel.Dock = DockStyle.Fill;
            Controls.Add(m_FrequencyDomainPanel);
            base.OnLoad(e);
        }
    }
}
