/*
 * Event handlers copy edits from the max-Y checkbox, max-Y number and line-colour editors into the
 * graph-settings object held in each control's Tag, and Dispose releases the form's component
 * container.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        private void ucMaxY_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag carries the settings object the control edits; a control with no Tag is
            // skipped, so the change is not stored anywhere.
            if ((sender as Control).Tag != null)
            {
                ((sender as Control).Tag as global::StaticTrendGraphSettings).MaxY = (sender as UltraCheckEditor).Checked;
            }
        }

        private void unMaxY_ValueChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Tag != null)
            {
                ((sender as Control).Tag as global::StaticTrendGraphSettings).MaxYValue = Convert.ToDouble((sender as UltraNumericEditor).Value);
            }
        }

        private void ucpColor_ValueChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Tag != null)
            {
                ((sender as Control).Tag as global::StaticTrendGraphSettings).LineColor = (sender as UltraColorPicker).Color;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not when called from a
            // finaliser.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
