/*
 * An empty fixed dialog whose constructor only builds its layout.
 */
using System.Windows.Forms;

namespace UltraWave_Suite.Node
{
    public partial class frmSelectNodeImage : Form
    {
        public frmSelectNodeImage()
        {
            this.InitializeComponent();
        }
    }
}
