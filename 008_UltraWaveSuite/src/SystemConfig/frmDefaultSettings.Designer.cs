using System;

namespace UltraWave_Suite.SystemConfig
{
    partial class frmDefaultSettings
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void listViewGreaseGun_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewGreaseGun.SelectedItems.Count == 1)
            {
                if (listViewGreaseGun.SelectedItems[0].Tag != null)
                {
                    GreaseGun.GreaseGun greaseGun = listViewGreaseGun.SelectedItems[0].Tag as GreaseGun.GreaseGun;
                    if (greaseGun != null)
                    {
                        tbGreaseGunName.Text = greaseGun.GreaseGunName;
                        tfAmountGreaseHalfStrokeForGun.Value = ConvertGreaseValue(Convert.ToDouble(greaseGun.AmountOfGreaseHalfStroke), false, false);
                        if (greaseGun.GreaseGunStatus == GreaseGun.GreaseGun.GreaseGunStatusEnum.gsDefault)
                        {
                            btn_deleteGreaseGun.Enabled = false;
                            btn_editGreaseGun.Enabled = false;
                            btn_moveDownGreaseGun.Enabled = false;
                            btn_moveUpGreaseGun.Enabled = false;
                        }
                        else
                        {
                            btn_deleteGreaseGun.Enabled = true;
                            btn_editGreaseGun.Enabled = true;
                            btn_moveDownGreaseGun.Enabled = true;
                            btn_moveUpGreaseGun.Enabled = (greaseGun.GreaseGunOrder??0) > 1;
                        }
                    }
                }
            }
        }
    }
}
