using System;
using System.Windows.Forms;

namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// Window of one time-domain graph: the time-domain panel fills it.
    /// </summary>
    public partial class FormTimeDomain
    {
        protected override void OnLoad(EventArgs e)
        {
            Text = "Time domain";
            Icon = Properties.Resources.GARRALIAIcon;
            m_TimeDomainPanel.Dock = DockStyle.Fill;
            Controls.Add(m_TimeDomainPanel);
            base.OnLoad(e);
        }
    }
}
