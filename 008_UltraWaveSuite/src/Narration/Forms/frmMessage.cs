using System.Windows.Forms;

namespace UltraWave_Suite.Narration.Forms
{
    /// <summary>
    /// Asks for the text of a new event message, or changes the text of an existing one.
    /// </summary>
    public class frmMessage : Form
    {
        private readonly TextBox txtMessage = new TextBox();

        public frmMessage() : this(string.Empty) { }

        public frmMessage(string Message)
        {
            Text = "Message";
            frmFolder.BuildTextDialog(this, txtMessage, "Message:", Message, 256, true);
        }

        /// <summary>The text typed, without surrounding blanks; empty when none.</summary>
        public string GetMessgetext()
        {
            return txtMessage.Text.Trim();
        }
    }
}
