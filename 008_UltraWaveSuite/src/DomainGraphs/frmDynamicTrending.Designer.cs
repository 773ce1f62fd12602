using System.Drawing.Printing;

namespace UltraWave_Suite.DomainGraphs
{
    partial class frmDynamicTrending
    {
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDynamicTrending));
            this.toolStripBtn = new System.Windows.Forms.ToolStrip();
            this.tbTDPlayWave = new System.Windows.Forms.ToolStripButton();
            this.tpWaveStop = new System.Windows.Forms.ToolStripButton();
            this.tbTDExportWave = new System.Windows.Forms.ToolStripButton();
            this.tsFreqDomainFromTimeDomain = new System.Windows.Forms.ToolStripButton();
            this.tsVibrationVelocityFromTimeDomain = new System.Windows.Forms.ToolStripButton();
            this.tsShowTimeDomain = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddMarker = new System.Windows.Forms.ToolStripButton();
            this.tsDeltaCursor = new System.Windows.Forms.ToolStripButton();
            this.tsPeriodicCursor = new System.Windows.Forms.ToolStripButton();
            this.tsPointComment = new System.Windows.Forms.ToolStripButton();
            this.tsYAxisValues = new System.Windows.Forms.ToolStripButton();
            this.tsSaveCursors = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.removeMarkerOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeMarkerTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeDeltaCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.removePeriodicCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pGraph = new System.Windows.Forms.Panel();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.tsTimeDomain = new System.Windows.Forms.ToolStrip();
            this.lblMTimeOne = new System.Windows.Forms.ToolStripLabel();
            this.txtMOneTime = new System.Windows.Forms.ToolStripTextBox();
            this.lblM1XUnit = new System.Windows.Forms.ToolStripLabel();
            this.txtMOneValue = new System.Windows.Forms.ToolStripTextBox();
            this.lblM1YUnit = new System.Windows.Forms.ToolStripLabel();
            this.lblMTimeTwo = new System.Windows.Forms.ToolStripLabel();
            this.txtMTwoTime = new System.Windows.Forms.ToolStripTextBox();
            this.lblM2XUnit = new System.Windows.Forms.ToolStripLabel();
            this.txtMTwoValue = new System.Windows.Forms.ToolStripTextBox();
            this.lblM2YUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lblPOne = new System.Windows.Forms.ToolStripLabel();
            this.txtPOne = new System.Windows.Forms.ToolStripTextBox();
            this.txtPOneVal = new System.Windows.Forms.ToolStripTextBox();
            this.lblPTwo = new System.Windows.Forms.ToolStripLabel();
            this.txtPTwo = new System.Windows.Forms.ToolStripTextBox();
            this.txtPTwoVal = new System.Windows.Forms.ToolStripTextBox();
            this.lblPThree = new System.Windows.Forms.ToolStripLabel();
            this.txtPThree = new System.Windows.Forms.ToolStripTextBox();
            this.txtPThreeVal = new System.Windows.Forms.ToolStripTextBox();
            this.lblPFour = new System.Windows.Forms.ToolStripLabel();
            this.txtPFour = new System.Windows.Forms.ToolStripTextBox();
            this.txtPFourVal = new System.Windows.Forms.ToolStripTextBox();
            this.lblPFive = new System.Windows.Forms.ToolStripLabel();
            this.txtPFive = new System.Windows.Forms.ToolStripTextBox();
            this.txtPFiveVal = new System.Windows.Forms.ToolStripTextBox();
            this.lblPSix = new System.Windows.Forms.ToolStripLabel();
            this.txtPSix = new System.Windows.Forms.ToolStripTextBox();
            this.txtPSixVal = new System.Windows.Forms.ToolStripTextBox();
            this.lblPSec = new System.Windows.Forms.ToolStripLabel();
            this.lblPDt = new System.Windows.Forms.ToolStripLabel();
            this.txtPDt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblDeltaTimeOne = new System.Windows.Forms.ToolStripLabel();
            this.txtDeltaTimeOne = new System.Windows.Forms.ToolStripTextBox();
            this.lblD1timeUnit = new System.Windows.Forms.ToolStripLabel();
            this.txtDeltaValueOne = new System.Windows.Forms.ToolStripTextBox();
            this.lblD1valueUnit = new System.Windows.Forms.ToolStripLabel();
            this.lblDeltaTimeTwo = new System.Windows.Forms.ToolStripLabel();
            this.txtDeltaTimeTwo = new System.Windows.Forms.ToolStripTextBox();
            this.lblD2timeUnit = new System.Windows.Forms.ToolStripLabel();
            this.txtDeltaValueTwo = new System.Windows.Forms.ToolStripTextBox();
            this.lblD2valueUnit = new System.Windows.Forms.ToolStripLabel();
            this.lblDeltaGap = new System.Windows.Forms.ToolStripLabel();
            this.txtDeltaGap = new System.Windows.Forms.ToolStripTextBox();
            this.lblDeltaOneUnit = new System.Windows.Forms.ToolStripLabel();
            this.lbldelta2 = new System.Windows.Forms.ToolStripLabel();
            this.txtdelta2 = new System.Windows.Forms.ToolStripTextBox();
            this.lblFrequencyUnit = new System.Windows.Forms.ToolStripLabel();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printGraph = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();

            this.toolStripBtn.SuspendLayout();
            this.pGraph.SuspendLayout();
            this.tsTimeDomain.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.toolStripBtn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBtn.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripBtn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tbTDPlayWave,
                this.tpWaveStop,
                this.tbTDExportWave,
                this.tsFreqDomainFromTimeDomain,
                this.tsVibrationVelocityFromTimeDomain,
                this.tsShowTimeDomain,
                this.toolStripSeparator1,
                this.tsAddMarker,
                this.tsDeltaCursor,
                this.tsPeriodicCursor,
                this.tsPointComment,
                this.tsYAxisValues,
                this.tsSaveCursors,
                this.toolStripSplitButton1});
            this.toolStripBtn.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStripBtn, "toolStripBtn");
            this.toolStripBtn.Name = "toolStripBtn";
            this.tbTDPlayWave.BackColor = System.Drawing.SystemColors.Control;
            this.tbTDPlayWave.Image = global::UltraWave_Suite.Properties.Resources.Play_click_btn;
            resources.ApplyResources(this.tbTDPlayWave, "tbTDPlayWave");
            this.tbTDPlayWave.Name = "tbTDPlayWave";
            this.tbTDPlayWave.Click += new System.EventHandler(this.tbTDPlayWave_Click);
            this.tbTDPlayWave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbTDPlayWave_MouseDown);
            this.tbTDPlayWave.MouseEnter += new System.EventHandler(this.tbTDPlayWave_MouseEnter);
            this.tbTDPlayWave.MouseLeave += new System.EventHandler(this.tbTDPlayWave_MouseLeave);
            this.tbTDPlayWave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbTDPlayWave_MouseUp);
            this.tpWaveStop.Image = global::UltraWave_Suite.Properties.Resources.Stop_click_btn;
            resources.ApplyResources(this.tpWaveStop, "tpWaveStop");
            this.tpWaveStop.Name = "tpWaveStop";
            this.tpWaveStop.Click += new System.EventHandler(this.tpWaveStop_Click);
            this.tpWaveStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tpWaveStop_MouseDown);
            this.tpWaveStop.MouseEnter += new System.EventHandler(this.tpWaveStop_MouseEnter);
            this.tpWaveStop.MouseLeave += new System.EventHandler(this.tpWaveStop_MouseLeave);
            this.tpWaveStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tpWaveStop_MouseUp);
            this.tbTDExportWave.Image = global::UltraWave_Suite.Properties.Resources.SDT_sound_Icon_2_32x32x32;
            resources.ApplyResources(this.tbTDExportWave, "tbTDExportWave");
            this.tbTDExportWave.Name = "tbTDExportWave";
            this.tbTDExportWave.Click += new System.EventHandler(this.tbTDExportWave_Click);
            this.tbTDExportWave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbTDExportWave_MouseDown);
            this.tbTDExportWave.MouseEnter += new System.EventHandler(this.tbTDExportWave_MouseEnter);
            this.tbTDExportWave.MouseLeave += new System.EventHandler(this.tbTDExportWave_MouseLeave);
            this.tbTDExportWave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbTDExportWave_MouseUp);
            this.tsFreqDomainFromTimeDomain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFreqDomainFromTimeDomain.Image = global::UltraWave_Suite.Properties.Resources.SDT_Time_domain_AccFFT_Icon_32x32x32;
            resources.ApplyResources(this.tsFreqDomainFromTimeDomain, "tsFreqDomainFromTimeDomain");
            this.tsFreqDomainFromTimeDomain.Name = "tsFreqDomainFromTimeDomain";
            this.tsFreqDomainFromTimeDomain.Click += new System.EventHandler(this.tsFreqDomainFromTimeDomain_Click);
            this.tsFreqDomainFromTimeDomain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsFreqDomainFromTimeDomain_MouseDown);
            this.tsFreqDomainFromTimeDomain.MouseEnter += new System.EventHandler(this.tsFreqDomainFromTimeDomain_MouseEnter);
            this.tsFreqDomainFromTimeDomain.MouseLeave += new System.EventHandler(this.tsFreqDomainFromTimeDomain_MouseLeave);
            this.tsFreqDomainFromTimeDomain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsFreqDomainFromTimeDomain_MouseUp);
            this.tsVibrationVelocityFromTimeDomain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsVibrationVelocityFromTimeDomain.Image = global::UltraWave_Suite.Properties.Resources.SDT_Time_domain_VelFFT_Icon_32x32x32;
            resources.ApplyResources(this.tsVibrationVelocityFromTimeDomain, "tsVibrationVelocityFromTimeDomain");
            this.tsVibrationVelocityFromTimeDomain.Name = "tsVibrationVelocityFromTimeDomain";
            this.tsVibrationVelocityFromTimeDomain.Click += new System.EventHandler(this.tsVibrationVelocityFromTimeDomain_Click);
            this.tsShowTimeDomain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShowTimeDomain.Image = global::UltraWave_Suite.Properties.Resources.SDT_Time_domain_Icon3_32x32x32;
            resources.ApplyResources(this.tsShowTimeDomain, "tsShowTimeDomain");
            this.tsShowTimeDomain.Name = "tsShowTimeDomain";
            this.tsShowTimeDomain.Click += new System.EventHandler(this.tsShowTimeDomain_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.tsAddMarker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddMarker.Image = global::UltraWave_Suite.Properties.Resources.SDT_Marker_Icon_32x32x32;
            resources.ApplyResources(this.tsAddMarker, "tsAddMarker");
            this.tsAddMarker.Name = "tsAddMarker";
            this.tsAddMarker.Click += new System.EventHandler(this.tsAddMarker_Click);
            this.tsAddMarker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsAddMarker_MouseDown);
            this.tsAddMarker.MouseEnter += new System.EventHandler(this.tsAddMarker_MouseEnter);
            this.tsAddMarker.MouseLeave += new System.EventHandler(this.tsAddMarker_MouseLeave);
            this.tsAddMarker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsAddMarker_MouseUp);
            this.tsDeltaCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDeltaCursor.Image = global::UltraWave_Suite.Properties.Resources.SDT_Delta_cursor_Icon_32x32x32;
            resources.ApplyResources(this.tsDeltaCursor, "tsDeltaCursor");
            this.tsDeltaCursor.Name = "tsDeltaCursor";
            this.tsDeltaCursor.Click += new System.EventHandler(this.tsDeltaCursor_Click);
            this.tsDeltaCursor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDeltaCursor_MouseDown);
            this.tsDeltaCursor.MouseEnter += new System.EventHandler(this.tsDeltaCursor_MouseEnter);
            this.tsDeltaCursor.MouseLeave += new System.EventHandler(this.tsDeltaCursor_MouseLeave);
            this.tsDeltaCursor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDeltaCursor_MouseUp);
            this.tsPeriodicCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPeriodicCursor.Image = global::UltraWave_Suite.Properties.Resources.SDT_Periodic_cursor_Icon_32x32x32;
            resources.ApplyResources(this.tsPeriodicCursor, "tsPeriodicCursor");
            this.tsPeriodicCursor.Name = "tsPeriodicCursor";
            this.tsPeriodicCursor.Click += new System.EventHandler(this.tsPeriodicCursor_Click);
            this.tsPeriodicCursor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsPeriodicCursor_MouseDown);
            this.tsPeriodicCursor.MouseEnter += new System.EventHandler(this.tsPeriodicCursor_MouseEnter);
            this.tsPeriodicCursor.MouseLeave += new System.EventHandler(this.tsPeriodicCursor_MouseLeave);
            this.tsPeriodicCursor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsPeriodicCursor_MouseUp);
            this.tsPointComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPointComment.Image = global::UltraWave_Suite.Properties.Resources.SDT_Txt_Icon_2_32x32x32;
            resources.ApplyResources(this.tsPointComment, "tsPointComment");
            this.tsPointComment.Name = "tsPointComment";
            this.tsPointComment.Click += new System.EventHandler(this.tsPointComment_Click);
            this.tsYAxisValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsYAxisValues.Image = global::UltraWave_Suite.Properties.Resources.SDT_Rescale_Icon1_32x32x32;
            resources.ApplyResources(this.tsYAxisValues, "tsYAxisValues");
            this.tsYAxisValues.Name = "tsYAxisValues";
            this.tsYAxisValues.Click += new System.EventHandler(this.tsYAxisValues_Click);
            this.tsYAxisValues.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsYAxisValues_MouseDown);
            this.tsYAxisValues.MouseEnter += new System.EventHandler(this.tsYAxisValues_MouseEnter);
            this.tsYAxisValues.MouseLeave += new System.EventHandler(this.tsYAxisValues_MouseLeave);
            this.tsYAxisValues.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsYAxisValues_MouseUp);
            this.tsSaveCursors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSaveCursors.Image = global::UltraWave_Suite.Properties.Resources.SDT_Save_Marker_Icon2_32x32x32;
            resources.ApplyResources(this.tsSaveCursors, "tsSaveCursors");
            this.tsSaveCursors.Name = "tsSaveCursors";
            this.tsSaveCursors.Click += new System.EventHandler(this.tsSaveCursors_Click);
            this.tsSaveCursors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsSaveCursors_MouseDown);
            this.tsSaveCursors.MouseEnter += new System.EventHandler(this.tsSaveCursors_MouseEnter);
            this.tsSaveCursors.MouseLeave += new System.EventHandler(this.tsSaveCursors_MouseLeave);
            this.tsSaveCursors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsSaveCursors_MouseUp);
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem3,
                this.toolStripMenuItem5,
                this.toolStripMenuItem4,
                this.removeMarkerOneToolStripMenuItem,
                this.removeMarkerTwoToolStripMenuItem,
                this.toolStripMenuItem1,
                this.removeDeltaCursorToolStripMenuItem,
                this.toolStripMenuItem2,
                this.removePeriodicCursorToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::UltraWave_Suite.Properties.Resources.SDT_Remove_Marker_128x128;
            resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            this.toolStripSplitButton1.DropDownClosed += new System.EventHandler(this.toolStripSplitButton1_DropDownClosed);
            this.toolStripSplitButton1.DropDownOpened += new System.EventHandler(this.toolStripSplitButton1_DropDownOpened);
            this.toolStripSplitButton1.MouseEnter += new System.EventHandler(this.toolStripSplitButton1_MouseEnter);
            this.toolStripSplitButton1.MouseLeave += new System.EventHandler(this.toolStripSplitButton1_MouseLeave);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.removeMarkerOneToolStripMenuItem.Name = "removeMarkerOneToolStripMenuItem";
            resources.ApplyResources(this.removeMarkerOneToolStripMenuItem, "removeMarkerOneToolStripMenuItem");
            this.removeMarkerOneToolStripMenuItem.Click += new System.EventHandler(this.removeMarkerOneToolStripMenuItem_Click);
            this.removeMarkerTwoToolStripMenuItem.Name = "removeMarkerTwoToolStripMenuItem";
            resources.ApplyResources(this.removeMarkerTwoToolStripMenuItem, "removeMarkerTwoToolStripMenuItem");
            this.removeMarkerTwoToolStripMenuItem.Click += new System.EventHandler(this.removeMarkerTwoToolStripMenuItem_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.removeDeltaCursorToolStripMenuItem.Name = "removeDeltaCursorToolStripMenuItem";
            resources.ApplyResources(this.removeDeltaCursorToolStripMenuItem, "removeDeltaCursorToolStripMenuItem");
            this.removeDeltaCursorToolStripMenuItem.Click += new System.EventHandler(this.removeDeltaCursorToolStripMenuItem_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.removePeriodicCursorToolStripMenuItem.Name = "removePeriodicCursorToolStripMenuItem";
            resources.ApplyResources(this.removePeriodicCursorToolStripMenuItem, "removePeriodicCursorToolStripMenuItem");
            this.removePeriodicCursorToolStripMenuItem.Click += new System.EventHandler(this.removePeriodicCursorToolStripMenuItem_Click);
            this.pGraph.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pGraph.Controls.Add(this.zedGraphControl);
            this.pGraph.Controls.Add(this.tsTimeDomain);
            this.pGraph.Controls.Add(this.toolStrip2);
            this.pGraph.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.pGraph, "pGraph");
            this.pGraph.Name = "pGraph";
            resources.ApplyResources(this.zedGraphControl, "zedGraphControl");
            this.zedGraphControl.IsShowPointValues = true;
            this.zedGraphControl.Name = "zedGraphControl";
            this.zedGraphControl.ScrollGrace = 0D;
            this.zedGraphControl.ScrollMaxX = 0D;
            this.zedGraphControl.ScrollMaxY = 0D;
            this.zedGraphControl.ScrollMaxY2 = 0D;
            this.zedGraphControl.ScrollMinX = 0D;
            this.zedGraphControl.ScrollMinY = 0D;
            this.zedGraphControl.ScrollMinY2 = 0D;
            this.zedGraphControl.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zedGraphControl_ZoomEvent);
            this.tsTimeDomain.BackColor = System.Drawing.Color.AliceBlue;
            this.tsTimeDomain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.lblMTimeOne,
                this.txtMOneTime,
                this.lblM1XUnit,
                this.txtMOneValue,
                this.lblM1YUnit,
                this.lblMTimeTwo,
                this.txtMTwoTime,
                this.lblM2XUnit,
                this.txtMTwoValue,
                this.lblM2YUnit});
            this.tsTimeDomain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.tsTimeDomain, "tsTimeDomain");
            this.tsTimeDomain.Name = "tsTimeDomain";
            this.tsTimeDomain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.lblMTimeOne.Name = "lblMTimeOne";
            resources.ApplyResources(this.lblMTimeOne, "lblMTimeOne");
            this.txtMOneTime.BackColor = System.Drawing.Color.AliceBlue;
            this.txtMOneTime.Name = "txtMOneTime";
            resources.ApplyResources(this.txtMOneTime, "txtMOneTime");
            this.txtMOneTime.Tag = "M1";
            this.txtMOneTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_KeyDown);
            this.lblM1XUnit.Name = "lblM1XUnit";
            resources.ApplyResources(this.lblM1XUnit, "lblM1XUnit");
            this.txtMOneValue.BackColor = System.Drawing.Color.AliceBlue;
            this.txtMOneValue.Name = "txtMOneValue";
            this.txtMOneValue.ReadOnly = true;
            resources.ApplyResources(this.txtMOneValue, "txtMOneValue");
            this.lblM1YUnit.Name = "lblM1YUnit";
            resources.ApplyResources(this.lblM1YUnit, "lblM1YUnit");
            this.lblMTimeTwo.Name = "lblMTimeTwo";
            resources.ApplyResources(this.lblMTimeTwo, "lblMTimeTwo");
            this.txtMTwoTime.BackColor = System.Drawing.Color.AliceBlue;
            this.txtMTwoTime.Name = "txtMTwoTime";
            resources.ApplyResources(this.txtMTwoTime, "txtMTwoTime");
            this.txtMTwoTime.Tag = "M2";
            this.txtMTwoTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Marker_KeyDown);
            this.lblM2XUnit.Name = "lblM2XUnit";
            resources.ApplyResources(this.lblM2XUnit, "lblM2XUnit");
            this.txtMTwoValue.BackColor = System.Drawing.Color.AliceBlue;
            this.txtMTwoValue.Name = "txtMTwoValue";
            this.txtMTwoValue.ReadOnly = true;
            resources.ApplyResources(this.txtMTwoValue, "txtMTwoValue");
            this.lblM2YUnit.Name = "lblM2YUnit";
            resources.ApplyResources(this.lblM2YUnit, "lblM2YUnit");
            this.toolStrip2.BackColor = System.Drawing.Color.AliceBlue;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.lblPOne,
                this.txtPOne,
                this.txtPOneVal,
                this.lblPTwo,
                this.txtPTwo,
                this.txtPTwoVal,
                this.lblPThree,
                this.txtPThree,
                this.txtPThreeVal,
                this.lblPFour,
                this.txtPFour,
                this.txtPFourVal,
                this.lblPFive,
                this.txtPFive,
                this.txtPFiveVal,
                this.lblPSix,
                this.txtPSix,
                this.txtPSixVal,
                this.lblPSec,
                this.lblPDt,
                this.txtPDt});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.lblPOne.Name = "lblPOne";
            resources.ApplyResources(this.lblPOne, "lblPOne");
            this.txtPOne.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPOne.Name = "txtPOne";
            resources.ApplyResources(this.txtPOne, "txtPOne");
            this.txtPOne.Tag = "P1";
            this.txtPOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Periodic_KeyDown);
            this.txtPOneVal.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPOneVal.Name = "txtPOneVal";
            this.txtPOneVal.ReadOnly = true;
            resources.ApplyResources(this.txtPOneVal, "txtPOneVal");
            this.lblPTwo.Name = "lblPTwo";
            resources.ApplyResources(this.lblPTwo, "lblPTwo");
            this.txtPTwo.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPTwo.Name = "txtPTwo";
            this.txtPTwo.ReadOnly = true;
            resources.ApplyResources(this.txtPTwo, "txtPTwo");
            this.txtPTwoVal.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPTwoVal.Name = "txtPTwoVal";
            this.txtPTwoVal.ReadOnly = true;
            resources.ApplyResources(this.txtPTwoVal, "txtPTwoVal");
            this.lblPThree.Name = "lblPThree";
            resources.ApplyResources(this.lblPThree, "lblPThree");
            this.txtPThree.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPThree.Name = "txtPThree";
            this.txtPThree.ReadOnly = true;
            resources.ApplyResources(this.txtPThree, "txtPThree");
            this.txtPThree.Tag = "";
            this.txtPThreeVal.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPThreeVal.Name = "txtPThreeVal";
            this.txtPThreeVal.ReadOnly = true;
            resources.ApplyResources(this.txtPThreeVal, "txtPThreeVal");
            this.lblPFour.Name = "lblPFour";
            resources.ApplyResources(this.lblPFour, "lblPFour");
            this.txtPFour.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPFour.Name = "txtPFour";
            this.txtPFour.ReadOnly = true;
            resources.ApplyResources(this.txtPFour, "txtPFour");
            this.txtPFourVal.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPFourVal.Name = "txtPFourVal";
            this.txtPFourVal.ReadOnly = true;
            resources.ApplyResources(this.txtPFourVal, "txtPFourVal");
            this.lblPFive.Name = "lblPFive";
            resources.ApplyResources(this.lblPFive, "lblPFive");
            this.txtPFive.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPFive.Name = "txtPFive";
            this.txtPFive.ReadOnly = true;
            resources.ApplyResources(this.txtPFive, "txtPFive");
            this.txtPFive.Tag = "";
            this.txtPFiveVal.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPFiveVal.Name = "txtPFiveVal";
            this.txtPFiveVal.ReadOnly = true;
            resources.ApplyResources(this.txtPFiveVal, "txtPFiveVal");
            this.lblPSix.Name = "lblPSix";
            resources.ApplyResources(this.lblPSix, "lblPSix");
            this.txtPSix.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPSix.Name = "txtPSix";
            this.txtPSix.ReadOnly = true;
            resources.ApplyResources(this.txtPSix, "txtPSix");
            this.txtPSixVal.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPSixVal.Name = "txtPSixVal";
            this.txtPSixVal.ReadOnly = true;
            resources.ApplyResources(this.txtPSixVal, "txtPSixVal");
            this.lblPSec.Name = "lblPSec";
            resources.ApplyResources(this.lblPSec, "lblPSec");
            this.lblPDt.Name = "lblPDt";
            resources.ApplyResources(this.lblPDt, "lblPDt");
            this.txtPDt.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPDt.Name = "txtPDt";
            resources.ApplyResources(this.txtPDt, "txtPDt");
            this.txtPDt.Tag = "P2";
            this.txtPDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Periodic_KeyDown);
            this.toolStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.lblDeltaTimeOne,
                this.txtDeltaTimeOne,
                this.lblD1timeUnit,
                this.txtDeltaValueOne,
                this.lblD1valueUnit,
                this.lblDeltaTimeTwo,
                this.txtDeltaTimeTwo,
                this.lblD2timeUnit,
                this.txtDeltaValueTwo,
                this.lblD2valueUnit,
                this.lblDeltaGap,
                this.txtDeltaGap,
                this.lblDeltaOneUnit,
                this.lbldelta2,
                this.txtdelta2,
                this.lblFrequencyUnit});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.lblDeltaTimeOne.Name = "lblDeltaTimeOne";
            resources.ApplyResources(this.lblDeltaTimeOne, "lblDeltaTimeOne");
            this.txtDeltaTimeOne.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDeltaTimeOne.Name = "txtDeltaTimeOne";
            resources.ApplyResources(this.txtDeltaTimeOne, "txtDeltaTimeOne");
            this.txtDeltaTimeOne.Tag = "D1";
            this.txtDeltaTimeOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Delta_KeyDown);
            this.lblD1timeUnit.Name = "lblD1timeUnit";
            resources.ApplyResources(this.lblD1timeUnit, "lblD1timeUnit");
            this.txtDeltaValueOne.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDeltaValueOne.Name = "txtDeltaValueOne";
            this.txtDeltaValueOne.ReadOnly = true;
            resources.ApplyResources(this.txtDeltaValueOne, "txtDeltaValueOne");
            this.lblD1valueUnit.Name = "lblD1valueUnit";
            resources.ApplyResources(this.lblD1valueUnit, "lblD1valueUnit");
            this.lblDeltaTimeTwo.Name = "lblDeltaTimeTwo";
            resources.ApplyResources(this.lblDeltaTimeTwo, "lblDeltaTimeTwo");
            this.txtDeltaTimeTwo.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDeltaTimeTwo.Name = "txtDeltaTimeTwo";
            resources.ApplyResources(this.txtDeltaTimeTwo, "txtDeltaTimeTwo");
            this.txtDeltaTimeTwo.Tag = "D2";
            this.txtDeltaTimeTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Delta_KeyDown);
            this.lblD2timeUnit.Name = "lblD2timeUnit";
            resources.ApplyResources(this.lblD2timeUnit, "lblD2timeUnit");
            this.txtDeltaValueTwo.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDeltaValueTwo.Name = "txtDeltaValueTwo";
            this.txtDeltaValueTwo.ReadOnly = true;
            resources.ApplyResources(this.txtDeltaValueTwo, "txtDeltaValueTwo");
            this.lblD2valueUnit.Name = "lblD2valueUnit";
            resources.ApplyResources(this.lblD2valueUnit, "lblD2valueUnit");
            this.lblDeltaGap.Name = "lblDeltaGap";
            resources.ApplyResources(this.lblDeltaGap, "lblDeltaGap");
            this.txtDeltaGap.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDeltaGap.Name = "txtDeltaGap";
            resources.ApplyResources(this.txtDeltaGap, "txtDeltaGap");
            this.txtDeltaGap.Tag = "D3";
            this.txtDeltaGap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Delta_KeyDown);
            this.lblDeltaOneUnit.Name = "lblDeltaOneUnit";
            resources.ApplyResources(this.lblDeltaOneUnit, "lblDeltaOneUnit");
            this.lbldelta2.Name = "lbldelta2";
            resources.ApplyResources(this.lbldelta2, "lbldelta2");
            this.txtdelta2.BackColor = System.Drawing.Color.AliceBlue;
            this.txtdelta2.Name = "txtdelta2";
            this.txtdelta2.ReadOnly = true;
            resources.ApplyResources(this.txtdelta2, "txtdelta2");
            this.lblFrequencyUnit.Name = "lblFrequencyUnit";
            resources.ApplyResources(this.lblFrequencyUnit, "lblFrequencyUnit");
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printDialog1.UseEXDialog = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGraph);
            this.Controls.Add(this.toolStripBtn);
            this.DoubleBuffered = true;
            this.Name = "frmDynamicTrending";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDynamicTrending_FormClosed);
            this.Load += new System.EventHandler(this.frmDynamicTrending_Load);
            this.toolStripBtn.ResumeLayout(false);
            this.toolStripBtn.PerformLayout();
            this.pGraph.ResumeLayout(false);
            this.pGraph.PerformLayout();
            this.tsTimeDomain.ResumeLayout(false);
            this.tsTimeDomain.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
