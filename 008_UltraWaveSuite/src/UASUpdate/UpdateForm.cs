/*
 * Lists the software updates the extranet offers and hands the chosen one to DownloadToolsForm to
 * download and start. GetInstance opens one modeless window at a time, kept in a static field that
 * FormClosed clears. When the window first loads, it sends the database size to the update
 * service, keeps the returned images in _Images and shows one grid row per image. The Download
 * button maps the active row's index back into _Images, so the grid rows and the list must stay in
 * the same order. If the request fails, the error is shown in the label and logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.SystemConfig;
using WebserviceInterface;

namespace UltraWave_Suite.UASUpdate
{
    /// <summary>
    /// Check for updates: lists the program updates the extranet offers and downloads and starts
    /// the chosen one (DownloadToolsForm). One window at a time (p_Instance).
    /// </summary>
    public class UpdateForm : Form
    {
        private static UpdateForm _Instance;

        /// <summary>
        /// Starts empty so that cmdDownload_Click finds no image before the request returns.
        /// </summary>
        private List<UpdateImage> _Images = new List<UpdateImage>();
        private readonly UltraLabel lblInfo = new UltraLabel();
        private readonly UltraGrid grdUpdates = new UltraGrid();
        private readonly UltraButton cmdDownload = new UltraButton();
        private readonly UltraButton cmdClose = new UltraButton();

        /// <summary>The open update window, or null.</summary>
        public static UpdateForm p_Instance
        {
            get { return _Instance; }
        }

        /// <summary>Opens the update window (or brings the open one forward).</summary>
        public static UpdateForm GetInstance(Form Owner)
        {
            if (_Instance == null)
            {
                _Instance = new UpdateForm();
                _Instance.FormClosed += delegate { _Instance = null; };
                _Instance.Show(Owner);
            }
            else
            {
                _Instance.WindowState = FormWindowState.Normal;
                _Instance.BringToFront();
            }
            return _Instance;
        }

        private UpdateForm()
        {
            Text = "Software update";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(460, 280);
            Icon = Properties.Resources.GARRALIAIcon;

            lblInfo.Text = "Looking for updates...";
            lblInfo.SetBounds(10, 10, 440, 20);
            grdUpdates.SetBounds(10, 35, 440, 200);
            grdUpdates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmdDownload.Text = "Download";
            // Stays off until the load finds at least one update.
            cmdDownload.Enabled = false;
            cmdDownload.SetBounds(290, 245, 75, 25);
            cmdDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdDownload.Click += cmdDownload_Click;
            cmdClose.Text = "Close";
            cmdClose.SetBounds(375, 245, 75, 25);
            cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblInfo, grdUpdates, cmdDownload, cmdClose });
            // The update query runs in the Load handler, once, when the window first loads rather
            // than in the constructor.
            Load += UpdateForm_Load;
        }

        private async void UpdateForm_Load(object sender, EventArgs e)
        {
            try
            {
                long dbSize = await SysConfigBusinessLogic.DatabaseSize();
                Base_Classes.ExtranetProxyClient client = new Base_Classes.ExtranetProxyClient("", "");
                UpdateRequestResponse response = client.CreateSoftwareUpdateRequest(GARRALIA.SharedClasses.Enums.Environment.LIVE, dbSize);
                _Images = response.updateImages;
                // Projects each image to File and Version properties, which become the grid's
                // column keys, so row i shows _Images[i].
                grdUpdates.DataSource = _Images.Select(i => new { File = i.fileName, Version = i.versionNo }).ToList();
                // Depends on the property name File in the projection above; renaming it breaks
                // this lookup.
                grdUpdates.DisplayLayout.Bands[0].Columns["File"].Width = 300;
                lblInfo.Text = response.updateImages.Count > 0 ? "Choose the update to download and install." : "No update is available.";
                cmdDownload.Enabled = response.updateImages.Count > 0;
            }
            catch (Exception ex)
            {
                // Any failure in the size query or the request ends up here, and since the
                // enabling line is never reached, Download stays off.
                lblInfo.Text = "The update server could not be asked: " + ex.Message;
                Log.Instance.LogMsg("Update request failed: " + ex.Message, Log.Level.Error);
            }
        }

        private void cmdDownload_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is active or when the row index does not match an entry in
            // _Images.
            if (grdUpdates.ActiveRow == null || grdUpdates.ActiveRow.Index < 0 || grdUpdates.ActiveRow.Index >= _Images.Count)
                return;
            UpdateImage image = _Images[grdUpdates.ActiveRow.Index];
            DownloadToolsForm download = DownloadToolsForm.GetInstance(image.fileName, image.location, true, false);
            // The download window is modal. Only an OK result also closes this window; any other
            // result leaves the list open for another choice.
            if (download.ShowDialog(this) == DialogResult.OK)
                Close();
        }
    }
}
