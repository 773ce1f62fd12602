/*
 * Handles the frequency-domain panel's custom chart menu, its toolbar buttons and its numeric
 * entry boxes, and places text annotations on the pesgo1 chart. AddCustomMenu fills eight menu
 * slots. pesgo1_PeCustomMenu branches on those slot numbers to toggle the cursor or the peak
 * labels, or to open the overlay and settings dialogs. The velocity and acceleration paths hide
 * the calculation controls and call LoadFrequencyDomain again with the stored inputs and a
 * different SpecialFFTFunction. The marker, cursor and comment buttons only set shared flags such
 * as m_addingMarker and the text in m_markerTxt. Each KeyDown handler stores its key in the shared
 * m_keyPressed field, and the matching KeyPress handler reads that field to decide which control
 * characters get through.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Node;
using Gigasoft.ProEssentials.EventArg;
using static UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Login;
using UltraWave_Suite.FFT;
using System.Reflection;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public partial class FrequencyDomainPanel : UserControl
    {
        #region Methods

        /// <summary>
        /// Fills slots 0 to 7 of the chart's custom menu and places all eight at the bottom. Slots
        /// 0, 3 and 6 hold "|" entries, and the other slots hold localized text from _ResManager.
        /// These slot numbers are the MenuIndex values that pesgo1_PeCustomMenu tests, so
        /// reordering or inserting entries here means changing that handler too. The menu's own
        /// check state is the only record of the two toggles: slot 1 starts unchecked and slot 2
        /// starts checked.
        /// </summary>
        private void AddCustomMenu()
        {

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[0] = "|";
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[1] = _ResManager.GetString("String11", BLShared.CurrentUICulture); // "Add Marker";
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[2] = _ResManager.GetString("String23", BLShared.CurrentUICulture); // "Add Highest Peaks Annotation"
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[3] = "|";
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[4] = _ResManager.GetString("String12", BLShared.CurrentUICulture); // "Overlay Measurements from Database";
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[5] = _ResManager.GetString("String13", BLShared.CurrentUICulture); // "Overlay Measurements from other Location"
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[6] = "|";
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuText[7] = _ResManager.GetString("String35", BLShared.CurrentUICulture); // "Change Amin frequency Graph Settings"

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[0] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[1] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[2] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[3] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[4] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[5] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[6] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuLocation[7] = CustomMenuLocation.Bottom;

            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[1, 0] = CustomMenuState.Unchecked;
            ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[2, 0] = CustomMenuState.Checked;

        }

        /// <summary>
        /// Runs when a custom menu slot is clicked and branches on e.MenuIndex. Slot 1 toggles the
        /// data cross cursor, slot 2 toggles the highest-peak labels, slots 4 and 5 build overlay
        /// panels from chosen measurements, and slot 7 opens the graph settings. The "|" slots 0, 3
        /// and 6 match no branch and do nothing. The slot 1 branch falls through the later tests
        /// instead of returning, but none of them can match once MenuIndex is 1.
        /// </summary>
        private void pesgo1_PeCustomMenu(object sender, CustomMenuEventArgs e)
        {

            // Used only by the slot 1 branch, which overwrites this starting value before storing
            // it back into the menu.
            CustomMenuState state = CustomMenuState.Unchecked;

            // "Add Marker";
            if (e.MenuIndex == 1)
            {
                // The toggle reads the check state kept in the menu, flips it in the branch below
                // and writes it back after both cases. Nothing else in this file records whether
                // the cursor is on.
                state = ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[e.MenuIndex, 0];
                if (state == CustomMenuState.Checked)
                {
                    // Turning the item off removes the cursor. ReinitializeResetImage followed by
                    // Refresh makes the chart redraw with the new mode.
                    state = CustomMenuState.Unchecked;
                    ((BaseGraphCursorUIItems)this.pesgo1.PeUserInterface.Cursor).Mode = Gigasoft.ProEssentials.Enums.CursorMode.NoCursor;

                    ((FunctionItems)this.pesgo1.PeFunction).ReinitializeResetImage();
                    this.pesgo1.Refresh();
                }
                else
                {
                    // Turning the item on switches to the DataCross cursor, with the same
                    // reinitialize and refresh so the change shows at once.
                    state = CustomMenuState.Checked;
                    ((BaseGraphCursorUIItems)this.pesgo1.PeUserInterface.Cursor).Mode = Gigasoft.ProEssentials.Enums.CursorMode.DataCross;
                    ((FunctionItems)this.pesgo1.PeFunction).ReinitializeResetImage();
                    this.pesgo1.Refresh();
                }
                ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[e.MenuIndex, 0] = state;
            }
            if (e.MenuIndex == 2) //Highest peak
            {
                state = ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[e.MenuIndex, 0];
                // Unchecking calls ShowHighPeakAnnotation(true), which makes the peak labels
                // transparent with type 0. Checking calls it with false, which restores red labels
                // of type 18. So a checked item means the labels are visible, which matches slot 2
                // starting checked.
                if (((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[(int)e.MenuIndex, 0] == CustomMenuState.Checked)
                {

                    ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[(int)e.MenuIndex, 0] = CustomMenuState.Unchecked;
                    ShowHighPeakAnnotation(true);
                }
                else
                {
                    ((MenuUIItems)this.pesgo1.PeUserInterface.Menu).CustomMenuState[(int)e.MenuIndex, 0] = CustomMenuState.Checked;
                    ShowHighPeakAnnotation(false);
                }
                ((FunctionItems)this.pesgo1.PeFunction).ReinitializeResetImage();
                // The redraw happens in both cases, after the annotation slots have been changed.
                this.pesgo1.Refresh();
                return;
            }
            // Slot 4 builds a GraphOptions dialog from the current node and measurement id. After
            // the dialog closes, its SelectedMeasurementIdList drives the overlay; an empty list
            // leaves the chart as it is.
            if (e.MenuIndex == 4)
            {
                GraphOptions go = new GraphOptions(this.m_dynamicMeasurementNode, this.m_measurementId);
                go.ShowDialog();
                List<int> measurementIDList = go.SelectedMeasurementIdList;
                if (measurementIDList.Count > 0)
                {
                    List<WaveFile> listWaveFiles = new List<WaveFile>();
                    for (int i = 0; i < measurementIDList.Count; i++)
                    {
                        // A new MeasurementBusinessLogic is created for each selected id, and each
                        // wave file it returns is appended in selection order.
                        MeasurementBusinessLogic mjb = new MeasurementBusinessLogic(this.m_dynamicMeasurementNode);
                        WaveFile m = mjb.RetrieveMeasurementWaveFile(Convert.ToInt32(measurementIDList[i]));
                        listWaveFiles.Add(m);
                    }
                    // The overlay panel is handed to m_lifeTileViewForm before CreateOverlayChart
                    // is called. It receives this panel's current spectrum (MyXData and MyYData),
                    // the loaded wave files, samplerate, node, measurement id, the FFT function in
                    // use and m_maxY.
                    CustomUIControls.OverlayFrequencyDomainPanel.OverlayFrequencyDomainPanel ofdpp = new CustomUIControls.OverlayFrequencyDomainPanel.OverlayFrequencyDomainPanel(m_lifeTileViewForm);
                    m_lifeTileViewForm.AddOverlayFFTPanel(ofdpp);
                    ofdpp.CreateOverlayChart(this.MyXData, this.MyYData, listWaveFiles, this.samplerate, this.m_dynamicMeasurementNode,
                        this.m_measurementId, this.m_SpecialFFTFunction, this.m_maxY);
                }
                return;
            }
            if (e.MenuIndex == 5) //"Overlay other Locations";
            {
                // Slot 5 follows the same steps as slot 4 but takes the ids from the
                // OverlayOtherLocation dialog.
                OverlayOtherLocation oto = new OverlayOtherLocation(this.m_dynamicMeasurementNode);
                oto.ShowDialog();
                List<int> measurementIDList = oto.SelectedMeasurementIdList;
                if (measurementIDList.Count > 0)
                {
                    List<WaveFile> listWaveFiles = new List<WaveFile>();
                    for (int i = 0; i < measurementIDList.Count; i++)
                    {
                        // The wave files are fetched differently here. Each selected id goes into
                        // the MeasurementBusinessLogic constructor together with the sensor group
                        // type of the current node's category, and RetrieveLastMeasurementWaveFile
                        // then returns the last wave file for it.
                        MeasurementBusinessLogic mjb = new MeasurementBusinessLogic(measurementIDList[i], this.m_dynamicMeasurementNode.CategoryDetail.CategorySensor.SensorGroupType);
                        WaveFile m = mjb.RetrieveLastMeasurementWaveFile();
                        listWaveFiles.Add(m);
                    }
                    CustomUIControls.OverlayFrequencyDomainPanel.OverlayFrequencyDomainPanel ofdpp = new CustomUIControls.OverlayFrequencyDomainPanel.OverlayFrequencyDomainPanel(m_lifeTileViewForm);
                    m_lifeTileViewForm.AddOverlayFFTPanel(ofdpp);
                    // The overlay panel is registered and filled exactly as in slot 4, with this
                    // panel's spectrum and settings as its base.
                    ofdpp.CreateOverlayChart(this.MyXData, this.MyYData, listWaveFiles, this.samplerate, this.m_dynamicMeasurementNode, this.m_measurementId, this.m_SpecialFFTFunction, this.m_maxY);
                }
                return;
            }
            if (e.MenuIndex == 7) //Amin frequency Plot Settings 
            {
                // Slot 7 needs write rights. When AllowToProceed refuses, the handler returns
                // before changing the cursor or opening anything.
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;
                this.Cursor = Cursors.WaitCursor;

                // The wait cursor set just above is restored in the finally block, even when
                // building or showing the settings form throws.
                try
                {
                    // The form is opened for the frequency-domain panel type with a null
                    // CategoryDetail.
                    var form = new UltraWave_Suite.SystemConfig.frmGraphSettings(UltraWave_Suite.SystemConfig.frmGraphSettings.GraphSettingsPanelType.FrequencyDomainPanel, (CategoryDetail)null);
                    // ApplyGraphSetting is subscribed to the form's m_ApplySettings event and is
                    // also called directly below. It therefore runs each time the form raises that
                    // event, and once more when the dialog returns OK.
                    form.m_ApplySettings += new ApplyGraphSetting(ApplyGraphSetting);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        ApplyGraphSetting(form);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                return;
            }
        }

        private void Overlay()
        {
        }

        /// <summary>
        /// btn velocity fft click
        /// </summary>
        private void btn_VelocityFFT_Click(object sender, EventArgs e)
        {
            // Shares its path with tsbtn_FreqDomainVelocity_Click, so both buttons behave the
            // same.
            LoadFrequencyDomainVibVelocity();
        }
        /// <summary>
        /// btn acceleration click
        /// </summary>
        private void btn_AccFFT_Click(object sender, EventArgs e)
        {
            LoadFrequencyDomainVibAcceleration();
        }
        /// <summary>
        /// afficher graph en vitesse
        /// </summary>
        public void LoadFrequencyDomainVibVelocity()
        {
            // Does nothing when the panel already shows velocity, so a repeated click doesn't
            // reload the spectrum or hide the controls again.
            if (this.m_SpecialFFTFunction != SpecialFFTFunction.VibrationVelocity)
            {
                // hide calculations in panel
                foreach (Control co in this.ultraExpandableGroupBoxPanel4.Controls)
                {
                    try
                    {
                        // The try-catch statements are necessary because in slow computers or when something could go wrong, the dyna graph window could be opened
                        // when the thread is trying to access the Controls of the GUI, when this happens an exception is produced:
                        // - Access the Control, but not in the thread of the UI control.
                        // then, this lines modify or eliminate such control but since the control do not exist anymore because the dyna graph has been closed,
                        // an exception is produced again:
                        // - Cannot access a disposed object
                        // to solve this two exceptions the try - catch sentences are required to catch the exceptions
                        // when an exception is produced then the code simple continue his job since the graph has been closed already.
                        if (!co.IsDisposed)
                        {
                            // BeginInvoke only queues the hide on the control's UI thread and
                            // returns at once. The controls may therefore still be visible when
                            // LoadFrequencyDomain starts below. Controls already disposed are
                            // skipped by the check above.
                            co.BeginInvoke(new MethodInvoker(() =>
                            {
                                co.Visible = false;
                            }));
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }

                // Reloads with the stored fs, m_fftData, node, measurement id, sample count and
                // wave file id. Only the function changes, to VibrationVelocity.
                this.LoadFrequencyDomain(fs, m_fftData, this.m_dynamicMeasurementNode, this.m_measurementId, this.m_numberOfSamples,
                    SpecialFFTFunction.VibrationVelocity, this.m_wavefileId);
            }
        }
        /// <summary>
        /// affiche le graphe en acceleration 
        /// </summary>
        public void LoadFrequencyDomainVibAcceleration()
        {
            // Acceleration is the view with no special function, so the guard tests for
            // SpecialFFTFunction.None, and a repeated click does nothing.
            if (this.m_SpecialFFTFunction != SpecialFFTFunction.None)
            {
                // hide calculations in panel
                foreach (Control co in this.ultraExpandableGroupBoxPanel4.Controls)
                {
                    try
                    {
                        // The try-catch statements are necessary because in slow computers or when something could go wrong, the dyna graph window could be opened
                        // when the thread is trying to access the Controls of the GUI, when this happens an exception is produced:
                        // - Access the Control, but not in the thread of the UI control.
                        // then, this lines modify or eliminate such control but since the control do not exist anymore because the dyna graph has been closed,
                        // an exception is produced again:
                        // - Cannot access a disposed object
                        // to solve this two exceptions the try - catch sentences are required to catch the exceptions
                        // when an exception is produced then the code simple continue his job since the graph has been closed already.
                        if (!co.IsDisposed)
                        {
                            // Hides the control in the same asynchronous way as the velocity path.
                            co.BeginInvoke(new MethodInvoker(() =>
                            {
                                co.Visible = false;
                            }));
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }

                // Uses the same stored inputs as the velocity path, with SpecialFFTFunction.None.
                this.LoadFrequencyDomain(fs, m_fftData, this.m_dynamicMeasurementNode, this.m_measurementId, this.m_numberOfSamples,
                    SpecialFFTFunction.None, this.m_wavefileId);
            }
        }
        #endregion

        #region Events
        private void tsbtn_BackToLiveTileView_Click(object sender, EventArgs e)
        {
            // Returning to the tile view is left entirely to m_lifeTileViewForm.
            m_lifeTileViewForm.BackToLiveTileView();
        }
        private void tsbtn_TimeDomainFromFreqDomain_Click(object sender, EventArgs e)
        {
            // The switch to the time domain is also done by m_lifeTileViewForm, not by this panel.
            m_lifeTileViewForm.SwitchFromFrequencyDomainToTimeDomain();
        }
        /// <summary>
        /// acceleration
        /// </summary>
        private void tsbtn_FreqDomainAcceleration_Click(object sender, EventArgs e)
        {
            // Same loader as btn_AccFFT_Click.
            LoadFrequencyDomainVibAcceleration();
        }
        /// <summary>
        /// Export wav
        /// </summary>
        private void tsbtn_ExportWav_Click(object sender, EventArgs e)
        {
            try
            {
                // Write rights are required before anything is exported; without them the handler
                // returns quietly.
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;
                // With no fs there is nothing to export, so the handler stops before the save
                // dialog opens.
                if (fs == null)
                {
                    return;
                }
                if (fs != null)
                {
                    saveFileDialog1.Filter = "Wave Files (*.wav)|*.wav";
                    // The dialog result isn't read here. The write depends only on FileName being
                    // non-empty once the dialog closes.
                    saveFileDialog1.ShowDialog();
                    if (saveFileDialog1.FileName != string.Empty)
                    {
                        String filename = saveFileDialog1.FileName.ToString();

                        // Rewinding to 0 makes the copy start at the first byte, whatever position
                        // earlier reads left fs at.
                        fs.Position = 0;
                        // The buffer is sized from fs.Length cast to int and filled by one Read
                        // call from position 0.
                        Byte[] bytes = new Byte[(int)fs.Length];
                        fs.Read(bytes, 0, ((int)fs.Length));

                        // FileMode.Create replaces any existing file of that name. The bytes are
                        // written unchanged, with no conversion.
                        System.IO.FileStream fsexport = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        fsexport.Write(bytes, 0, ((int)fs.Length));
                        fsexport.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an I/O error, is rethrown as a GARRALIAException carrying
                // the message, the class name and the handler name.
                throw new GARRALIAException(ex.Message, "FrequencyDomainPanel", "tstbn_ExportWav_Click(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Velocity
        /// </summary>
        private void tsbtn_FreqDomainVelocity_Click(object sender, EventArgs e)
        {
            LoadFrequencyDomainVibVelocity();
        }
        /// <summary>
        /// Add Marker
        /// </summary>
        private void tsbtn_AddMarker_Click(object sender, EventArgs e)
        {

            // At most two markers are allowed. Once m_markerCounter reaches 2, a localized message
            // is shown and any pending add is cancelled by clearing m_addingMarker.
            if (m_markerCounter == 2)
            {
                MessageBox.Show(_ResManager.GetString("String14", BLShared.CurrentUICulture), _ResManager.GetString("String15", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_addingMarker = false;
                return;
            }
            frmMarkerComments form = new frmMarkerComments();
            form.ShowDialog();
            if (form.CommentAdded == true)
            {
                // The label is M1 while marker one isn't shown, and M2 otherwise. For example,
                // with marker one shown and the comment "shaft", m_markerTxt becomes "M2", a
                // newline, then "shaft".
                if (!m_markerOneShowed)
                    m_markerTxt = "M1";
                else
                    m_markerTxt = "M2";

                if (form.Comment != string.Empty)
                    m_markerTxt += "\n" + form.Comment;
                // Only arms m_addingMarker, with the label waiting in m_markerTxt. This handler
                // draws nothing.
                m_addingMarker = true;
            }

            // The form is disposed whether or not a comment was added.
            form.Dispose();
        }
        /// <summary>
        /// Add delta cursor
        /// </summary>
        private void tsbtn_AddDeltaCursor_Click(object sender, EventArgs e)
        {
            // Arms the delta cursor only while none is shown, so a second click with one already
            // on the chart does nothing.
            if (!m_deltaCursorShowed)
                m_addingDeltaCursor = true;
        }
        /// <summary>
        /// Add periodic cursor
        /// </summary>
        private void tsbtn_AddPeriodicCursor_Click(object sender, EventArgs e)
        {
            // Same rule for the periodic cursor: it is armed only while m_periodicCursorShowed is
            // false.
            if (!m_periodicCursorShowed)
                m_addingPeriodicCursor = true;
        }
        private void tsbtn_AddPointComment_Click(object sender, EventArgs e)
        {
            frmMarkerComments form = new frmMarkerComments();
            form.ShowDialog();
            if (form.CommentAdded == true)
            {
                // Unlike a marker, the text is the comment alone, with no M1 or M2 prefix, and
                // m_addingAnnotation is set instead of m_addingMarker.
                m_markerTxt = form.Comment;
                m_addingAnnotation = true;
            }
        }
        private void ultraExpandableGroupBox_highestPeaks_ExpandedStateChanged(object sender, EventArgs e)
        {
            // When collapsed, the panel shrinks to the group box's own height. When expanded, it
            // goes back to the height stored in m_panelHighestPeaksHeigth.
            if (!ultraExpandableGroupBox_highestPeaks.Expanded)
            {
                this.panel_highestPeaks.Height = ultraExpandableGroupBox_highestPeaks.Height;
            }
            else
            {
                this.panel_highestPeaks.Height = m_panelHighestPeaksHeigth;
            }
        }
        private void textBox_periodicCursor_deltaF_value_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPress supplies only the character, so each KeyDown stores the key code in this
            // one field shared by all the boxes. The KeyPress for the same keystroke, which
            // WinForms raises after KeyDown, reads it back.
            m_keyPressed = e.KeyCode;
        }
        private void textBox_periodicCursor1_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            // Same as the handler above, for the first periodic cursor X box.
            m_keyPressed = e.KeyCode;
        }
        private void textBox_deltaCursor_deltaF_value_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key recording, for the delta cursor deltaF box.
            m_keyPressed = e.KeyCode;
        }
        private void textBox_delta1_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key recording, for the first delta cursor X box.
            m_keyPressed = e.KeyCode;
        }
        private void textBox_marker3_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            // The three marker boxes record their keys the same way.
            m_keyPressed = e.KeyCode;
        }
        private void textBox_marker2_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            m_keyPressed = e.KeyCode;
        }
        private void textBox_marker1_valueX_KeyDown(object sender, KeyEventArgs e)
        {
            m_keyPressed = e.KeyCode;
        }
        /// <summary>
        /// Accepts digits and one decimal separator, either '.' or ','. Control characters pass
        /// only when the last KeyDown was Backspace, Enter or Escape. A minus sign or a letter is
        /// rejected, so only non-negative values can be typed. For example, with the text "12.5",
        /// typing ',' is refused and typing 7 gives "12.57".
        /// </summary>
        private void textBox_periodicCursor_deltaF_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                // Any other control character, such as the one produced by Ctrl with a letter, is
                // marked handled, because its key code is none of these three.
                if (m_keyPressed != Keys.Back && m_keyPressed != Keys.Return && m_keyPressed != Keys.Escape)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    // The whole current text is searched for both separators, so "12,5" refuses a
                    // later '.', and "12.5" refuses a later ','.
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Uses the same digit and single-separator rule as the deltaF box, but Backspace is the
        /// only control character let through. Enter and Escape are therefore swallowed in this
        /// box.
        /// </summary>
        private void textBox_periodicCursor1_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                if (m_keyPressed != Keys.Back)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same rule as textBox_periodicCursor_deltaF_value_KeyPress: Backspace, Enter and Escape
        /// pass, and other control characters are blocked.
        /// </summary>
        private void textBox_deltaCursor_deltaF_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                if (m_keyPressed != Keys.Back && m_keyPressed != Keys.Return && m_keyPressed != Keys.Escape)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Backspace-only variant, like the periodicCursor1 box.
        /// </summary>
        private void textBox_delta1_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                if (m_keyPressed != Keys.Back)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Backspace-only variant again, with the same single-separator check on the whole text.
        /// </summary>
        private void textBox_marker3_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                if (m_keyPressed != Keys.Back)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same Backspace-only rule as the other marker X boxes.
        /// </summary>
        private void textBox_marker2_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                if (m_keyPressed != Keys.Back)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same Backspace-only rule as the other marker X boxes.
        /// </summary>
        private void textBox_marker1_valueX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for a naughty character in the KeyDown event.
            if (Char.IsControl(e.KeyChar))
            {
                if (m_keyPressed != Keys.Back)
                {
                    // Stop the character from being entered into the control since it is illegal.
                    e.Handled = true;
                }
            }
            else
            {
                //check if the point
                if ((e.KeyChar == '.' || e.KeyChar == ','))
                {
                    if ((((System.Windows.Forms.TextBox)sender).Text.Contains('.')) || (((System.Windows.Forms.TextBox)sender).Text.Contains(',')))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Pixel overload. It converts posX and posY to graph units through ConvPixelToGraph for
        /// graph index 0, clamps the result to the manual X and Y axis limits, fills annotation
        /// slot annotationIndex and redraws the chart. For example, with ManualMaxX at 500, a point
        /// that converts to 523 is stored at X 500, so the label stays inside the configured range.
        /// </summary>
        private void DrawAnnotation(string label, int posX, int posY, int annotationIndex)
        {
            int GraphIndex;
            int x, y;
            double graphValueX = 0;
            double graphValueY = 0;
            int newPosY = posY;
            GraphIndex = 0; x = posX; y = newPosY;
            ((GraphFunctionItems)this.pesgo1.PeFunction).ConvPixelToGraph(ref GraphIndex, ref x, ref y,
                                            ref graphValueX, ref graphValueY, false, false, false);
            if (graphValueX <= this.pesgo1.PeGrid.Configure.ManualMinX)
                graphValueX = this.pesgo1.PeGrid.Configure.ManualMinX;
            else if (graphValueX >= this.pesgo1.PeGrid.Configure.ManualMaxX)
                graphValueX = this.pesgo1.PeGrid.Configure.ManualMaxX;
            if (graphValueY <= ((ConfigureGridItems)this.pesgo1.PeGrid.Configure).ManualMinY)
                graphValueY = ((ConfigureGridItems)this.pesgo1.PeGrid.Configure).ManualMinY;
            else if (graphValueY >= ((ConfigureGridItems)this.pesgo1.PeGrid.Configure).ManualMaxY)
                graphValueY = ((ConfigureGridItems)this.pesgo1.PeGrid.Configure).ManualMaxY;

            // Moveable isn't indexed, so it applies to all graph annotations, not just this slot.
            // DrawHighPeakAnnotation sets it to false, and whichever call runs last decides.
            this.pesgo1.PeAnnotation.Graph.Moveable = true;
            ((BaseGraphHotSpotUIItems)this.pesgo1.PeUserInterface.HotSpot).GraphAnnotation = AnnotationHotSpot.Marker;
            ((BaseGraphFontItems)this.pesgo1.PeFont).GraphAnnotationTextSize = 115;
            this.pesgo1.PeAnnotation.Graph.X[annotationIndex] = graphValueX;
            this.pesgo1.PeAnnotation.Graph.Y[annotationIndex] = graphValueY;
            // 18 is the type value used by every annotation method here. ShowHighPeakAnnotation
            // swaps it with 0 and back.
            this.pesgo1.PeAnnotation.Graph.Type[annotationIndex] = 18;
            this.pesgo1.PeAnnotation.Graph.Color[annotationIndex] = Color.Red;
            this.pesgo1.PeAnnotation.Graph.Text[annotationIndex] = label;
            this.pesgo1.PeAnnotation.Graph.Bold[annotationIndex] = false;
            // Show isn't indexed either; it turns on the display of graph annotations as a whole.
            this.pesgo1.PeAnnotation.Graph.Show = true;
            ((FunctionItems)this.pesgo1.PeFunction).ReinitializeResetImage();
            this.pesgo1.Refresh();
        }
        /// <summary>
        /// Graph-unit overload. It stores posX and posY as given, with no pixel conversion or
        /// clamping, and calls neither ReinitializeResetImage nor Refresh. The caller must redraw
        /// before the label appears.
        /// </summary>
        private void DrawAnnotation(string label, double posX, double posY, int annotationIndex)
        {
            this.pesgo1.PeAnnotation.Graph.Moveable = true;
            ((BaseGraphHotSpotUIItems)this.pesgo1.PeUserInterface.HotSpot).GraphAnnotation = AnnotationHotSpot.Marker;
            ((BaseGraphFontItems)this.pesgo1.PeFont).GraphAnnotationTextSize = 115;
            this.pesgo1.PeAnnotation.Graph.X[annotationIndex] = posX;
            this.pesgo1.PeAnnotation.Graph.Y[annotationIndex] = posY;
            this.pesgo1.PeAnnotation.Graph.Type[annotationIndex] = 18;
            this.pesgo1.PeAnnotation.Graph.Color[annotationIndex] = Color.Red;
            this.pesgo1.PeAnnotation.Graph.Text[annotationIndex] = label;
            this.pesgo1.PeAnnotation.Graph.Bold[annotationIndex] = false;
            this.pesgo1.PeAnnotation.Graph.Show = true;
        }
        /// <summary>
        /// Changes only the colour and type of slots from m_highestPeakIndex up to the element
        /// count of m_highestPeaksInAllSamplesArray minus one; text and position stay. true makes
        /// them transparent with type 0, and false restores red and type 18 as
        /// DrawHighPeakAnnotation set them. With m_highestPeakIndex 3 and 8 elements, slots 3 to 7
        /// change; if the index isn't below the count, nothing changes.
        /// </summary>
        private void ShowHighPeakAnnotation(bool show)
        {
            for (int i = m_highestPeakIndex; i < m_highestPeaksInAllSamplesArray.Count(); i++)
            {
                if (show)
                {
                    this.pesgo1.PeAnnotation.Graph.Color[i] = Color.Transparent;
                    this.pesgo1.PeAnnotation.Graph.Type[i] = 0;
                }
                else
                {
                    this.pesgo1.PeAnnotation.Graph.Color[i] = Color.Red;
                    this.pesgo1.PeAnnotation.Graph.Type[i] = 18;
                }
            }
        }
        /// <summary>
        /// Fills one slot like the graph-unit DrawAnnotation, but sets the shared Moveable flag to
        /// false. It doesn't set Show or redraw, leaving both to the caller.
        /// </summary>
        private void DrawHighPeakAnnotation(string label, double posX, double posY, int annotationIndex)
        {
            this.pesgo1.PeAnnotation.Graph.Moveable = false;
            ((BaseGraphHotSpotUIItems)this.pesgo1.PeUserInterface.HotSpot).GraphAnnotation = AnnotationHotSpot.Marker;
            ((BaseGraphFontItems)this.pesgo1.PeFont).GraphAnnotationTextSize = 115;
            this.pesgo1.PeAnnotation.Graph.X[annotationIndex] = posX;
            this.pesgo1.PeAnnotation.Graph.Y[annotationIndex] = posY;
            this.pesgo1.PeAnnotation.Graph.Type[annotationIndex] = 18;
            this.pesgo1.PeAnnotation.Graph.Color[annotationIndex] = Color.Red;
            this.pesgo1.PeAnnotation.Graph.Text[annotationIndex] = label;
            this.pesgo1.PeAnnotation.Graph.Bold[annotationIndex] = false;
        }

        #endregion
    }
}
