using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UltraWave_Suite.CustomUIControls
{
    /// <summary>
    /// Dialog listing items with a check box each; OK keeps the checked items.
    /// </summary>
    public class CheckedSelectionForm : Form
    {
        private readonly CheckedListBox m_list = new CheckedListBox();

        public CheckedSelectionForm(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 330);
            m_list.CheckOnClick = true;
            m_list.SetBounds(10, 10, 400, 275);
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnOk.SetBounds(254, 295, 75, 25);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(335, 295, 75, 25);
            Controls.AddRange(new Control[] { m_list, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Adds an item shown as text, carrying key.</summary>
        protected void AddItem<T>(string text, T key, bool isChecked)
        {
            m_list.Items.Add(new Item { Text = text, Key = key }, isChecked);
        }

        /// <summary>The keys of the checked items (empty unless the dialog ended with OK).</summary>
        protected List<T> CheckedKeys<T>()
        {
            if (DialogResult != DialogResult.OK)
                return new List<T>();
            return m_list.CheckedItems.Cast<Item>().Select(item => (T)item.Key).ToList();
        }

        private class Item
        {
            public string Text;
            public object Key;
            public override string ToString() { return Text; }
        }
    }
}
