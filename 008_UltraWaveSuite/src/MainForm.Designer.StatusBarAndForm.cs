/*
 * Sets up status bar panels, docking areas, alerts and form chrome, then ends initialization and
 * resumes layout.
 */
namespace UltraWave_Suite
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel11 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel10 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel14 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel12 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel15 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel9 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearanceDataFolder = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel8 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearanceDBHostState = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel7 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearanceDevice = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            // 
            // usStateBar panels
            // 
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel1.Width = 200;
            ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            resources.ApplyResources(ultraStatusPanel1.KeyStateInfo, "ultraStatusPanel1.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel1.ProgressBarInfo, "ultraStatusPanel1.ProgressBarInfo");
            ultraStatusPanel1.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            appearance57.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            resources.ApplyResources(appearance57, "appearance57");
            ultraStatusPanel11.Appearance = appearance57;
            ultraStatusPanel11.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel11.Key = "kPrev";
            ultraStatusPanel11.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(ultraStatusPanel11, "ultraStatusPanel11");
            ultraStatusPanel11.Width = 20;
            resources.ApplyResources(ultraStatusPanel11.KeyStateInfo, "ultraStatusPanel11.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel11.ProgressBarInfo, "ultraStatusPanel11.ProgressBarInfo");
            ultraStatusPanel11.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            resources.ApplyResources(appearance58, "appearance58");
            ultraStatusPanel10.Appearance = appearance58;
            ultraStatusPanel10.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel10.Key = "kSystemDate";
            ultraStatusPanel10.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(ultraStatusPanel10, "ultraStatusPanel10");
            ultraStatusPanel10.Width = 120;
            resources.ApplyResources(ultraStatusPanel10.KeyStateInfo, "ultraStatusPanel10.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel10.ProgressBarInfo, "ultraStatusPanel10.ProgressBarInfo");
            ultraStatusPanel10.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            appearance59.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            resources.ApplyResources(appearance59, "appearance59");
            ultraStatusPanel14.Appearance = appearance59;
            ultraStatusPanel14.Key = "kSelectSystemDate";
            ultraStatusPanel14.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(ultraStatusPanel14, "ultraStatusPanel14");
            ultraStatusPanel14.Width = 25;
            resources.ApplyResources(ultraStatusPanel14.KeyStateInfo, "ultraStatusPanel14.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel14.ProgressBarInfo, "ultraStatusPanel14.ProgressBarInfo");
            ultraStatusPanel14.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            appearance60.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            resources.ApplyResources(appearance60, "appearance60");
            ultraStatusPanel12.Appearance = appearance60;
            ultraStatusPanel12.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel12.Key = "kNext";
            ultraStatusPanel12.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(ultraStatusPanel12, "ultraStatusPanel12");
            ultraStatusPanel12.Width = 20;
            resources.ApplyResources(ultraStatusPanel12.KeyStateInfo, "ultraStatusPanel12.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel12.ProgressBarInfo, "ultraStatusPanel12.ProgressBarInfo");
            ultraStatusPanel12.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            resources.ApplyResources(ultraStatusPanel15, "ultraStatusPanel15");
            resources.ApplyResources(ultraStatusPanel15.KeyStateInfo, "ultraStatusPanel15.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel15.ProgressBarInfo, "ultraStatusPanel15.ProgressBarInfo");
            ultraStatusPanel15.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            appearanceDataFolder.ImageHAlign = Infragistics.Win.HAlign.Right;
            ultraStatusPanel9.Appearance = appearanceDataFolder;
            ultraStatusPanel9.Key = "kDataFolder";
            ultraStatusPanel9.MinWidth = 200;
            ultraStatusPanel9.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ultraStatusPanel9, "ultraStatusPanel9");
            ultraStatusPanel9.Width = 200;
            ultraStatusPanel9.WrapText = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraStatusPanel9.KeyStateInfo, "ultraStatusPanel9.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel9.ProgressBarInfo, "ultraStatusPanel9.ProgressBarInfo");
            ultraStatusPanel9.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            ultraStatusPanel2.Key = "kDBHost";
            ultraStatusPanel2.MinWidth = 250;
            ultraStatusPanel2.Padding = new System.Drawing.Size(50, 0);
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel2.Width = 200;
            resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            resources.ApplyResources(ultraStatusPanel2.KeyStateInfo, "ultraStatusPanel2.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel2.ProgressBarInfo, "ultraStatusPanel2.ProgressBarInfo");
            ultraStatusPanel2.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            appearanceDBHostState.Image = UltraWave_Suite.Properties.Resources.cancel;
            appearanceDBHostState.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraStatusPanel8.Appearance = appearanceDBHostState;
            ultraStatusPanel8.Key = "kDBHostState";
            ultraStatusPanel8.Width = 30;
            resources.ApplyResources(ultraStatusPanel8, "ultraStatusPanel8");
            resources.ApplyResources(ultraStatusPanel8.KeyStateInfo, "ultraStatusPanel8.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel8.ProgressBarInfo, "ultraStatusPanel8.ProgressBarInfo");
            ultraStatusPanel8.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            appearanceDevice.ForeColor = System.Drawing.Color.RoyalBlue;
            appearanceDevice.Image = UltraWave_Suite.Properties.Resources.usb_32x32;
            appearanceDevice.ImageBackground = UltraWave_Suite.Properties.Resources.alarm_clock_icon;
            ultraStatusPanel7.Appearance = appearanceDevice;
            ultraStatusPanel7.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel7.Key = "kDevice";
            ultraStatusPanel7.ProgressBarInfo.ShowLabel = false;
            ultraStatusPanel7.Width = 150;
            ultraStatusPanel7.WrapText = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraStatusPanel7, "ultraStatusPanel7");
            resources.ApplyResources(ultraStatusPanel7.KeyStateInfo, "ultraStatusPanel7.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel7.ProgressBarInfo, "ultraStatusPanel7.ProgressBarInfo");
            ultraStatusPanel7.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            ultraStatusPanel3.Key = "kDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            ultraStatusPanel3.Width = 150;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            resources.ApplyResources(ultraStatusPanel3.KeyStateInfo, "ultraStatusPanel3.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel3.ProgressBarInfo, "ultraStatusPanel3.ProgressBarInfo");
            ultraStatusPanel3.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            ultraStatusPanel4.Key = "kTime";
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            ultraStatusPanel4.Width = 70;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            resources.ApplyResources(ultraStatusPanel4.KeyStateInfo, "ultraStatusPanel4.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel4.ProgressBarInfo, "ultraStatusPanel4.ProgressBarInfo");
            ultraStatusPanel4.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            ultraStatusPanel5.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel5.Width = 40;
            resources.ApplyResources(ultraStatusPanel5, "ultraStatusPanel5");
            resources.ApplyResources(ultraStatusPanel5.KeyStateInfo, "ultraStatusPanel5.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel5.ProgressBarInfo, "ultraStatusPanel5.ProgressBarInfo");
            ultraStatusPanel5.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            ultraStatusPanel6.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.CapsLock;
            ultraStatusPanel6.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyState;
            ultraStatusPanel6.Width = 50;
            resources.ApplyResources(ultraStatusPanel6, "ultraStatusPanel6");
            resources.ApplyResources(ultraStatusPanel6.KeyStateInfo, "ultraStatusPanel6.KeyStateInfo");
            resources.ApplyResources(ultraStatusPanel6.ProgressBarInfo, "ultraStatusPanel6.ProgressBarInfo");
            ultraStatusPanel6.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
            // 
            // usStateBar
            // 
            usStateBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
                ultraStatusPanel1,
                ultraStatusPanel11,
                ultraStatusPanel10,
                ultraStatusPanel14,
                ultraStatusPanel12,
                ultraStatusPanel15,
                ultraStatusPanel9,
                ultraStatusPanel2,
                ultraStatusPanel8,
                ultraStatusPanel7,
                ultraStatusPanel3,
                ultraStatusPanel4,
                ultraStatusPanel5,
                ultraStatusPanel6});
            usStateBar.ScaledImageSize = new System.Drawing.Size(24, 24);
            usStateBar.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(usStateBar_ButtonClick);
            usStateBar.PanelClick += new Infragistics.Win.UltraWinStatusBar.PanelClickEventHandler(usStateBar_PanelClick);
            // 
            // utmMidiManager
            // 
            utmMidiManager.AllowMaximize = true;
            utmMidiManager.AllowNestedTabGroups = Infragistics.Win.DefaultableBoolean.True;
            utmMidiManager.MdiParent = this;
            utmMidiManager.SettingsKey = "MainForm.utmMidiManager";
            utmMidiManager.ShowToolTips = false;
            utmMidiManager.TabGroupSettings.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            utmMidiManager.TabDisplaying += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(utmMidiManager_TabDisplaying);
            utmMidiManager.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(utmMidiManager_MouseEnterElement);
            utmMidiManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(utmMidiManager_MouseLeaveElement);
            // 
            // windowDockingArea6
            // 
            windowDockingArea6.Controls.Add(dockableWindow1);
            resources.ApplyResources(windowDockingArea6, "windowDockingArea6");
            windowDockingArea6.Name = "windowDockingArea6";
            windowDockingArea6.Owner = udmDocManager;
            // 
            // windowDockingArea9
            // 
            resources.ApplyResources(windowDockingArea9, "windowDockingArea9");
            windowDockingArea9.Name = "windowDockingArea9";
            windowDockingArea9.Owner = udmDocManager;
            // 
            // windowDockingArea10
            // 
            windowDockingArea10.Controls.Add(dockableWindow6);
            resources.ApplyResources(windowDockingArea10, "windowDockingArea10");
            windowDockingArea10.Name = "windowDockingArea10";
            windowDockingArea10.Owner = udmDocManager;
            // 
            // cntNavPoint
            // 
            cntNavPoint.ImageScalingSize = new System.Drawing.Size(20, 20);
            cntNavPoint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                moveToolStripMenuItem,
                toolStripMenuItem19,
                deleteToolStripMenuItem2});
            cntNavPoint.Name = "cntNavPoint";
            resources.ApplyResources(cntNavPoint, "cntNavPoint");
            // 
            // moveToolStripMenuItem
            // 
            moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            resources.ApplyResources(moveToolStripMenuItem, "moveToolStripMenuItem");
            // 
            // toolStripMenuItem19
            // 
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            resources.ApplyResources(toolStripMenuItem19, "toolStripMenuItem19");
            // 
            // deleteToolStripMenuItem2
            // 
            deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            resources.ApplyResources(deleteToolStripMenuItem2, "deleteToolStripMenuItem2");
            // 
            // windowDockingArea1
            // 
            windowDockingArea1.Controls.Add(dockableWindow2);
            resources.ApplyResources(windowDockingArea1, "windowDockingArea1");
            windowDockingArea1.Name = "windowDockingArea1";
            windowDockingArea1.Owner = udmDocManager;
            // 
            // dockableWindow2
            // 
            dockableWindow2.Controls.Add(pNavMaster);
            resources.ApplyResources(dockableWindow2, "dockableWindow2");
            dockableWindow2.Name = "dockableWindow2";
            dockableWindow2.Owner = udmDocManager;
            // 
            // ultraToolTipManager
            // 
            ultraToolTipManager.ContainingControl = this;
            // 
            // desktopAlert
            // 
            desktopAlert.AllowMove = Infragistics.Win.DefaultableBoolean.True;
            desktopAlert.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
            desktopAlert.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            desktopAlert.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            desktopAlert.TreatCaptionAsLink = Infragistics.Win.DefaultableBoolean.False;
            desktopAlert.TreatTextAsLink = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraFormManager1
            // 
            ultraFormManager1.Form = this;
            ultraFormManager1.FormStyleSettings.Caption = "Ultranalysis Suite 3";
            ultraFormManager1.FormStyleSettings.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard;
            // 
            // _MainForm_UltraFormManager_Dock_Area_Left
            // 
            _MainForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _MainForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            _MainForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            _MainForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _MainForm_UltraFormManager_Dock_Area_Left.FormManager = ultraFormManager1;
            resources.ApplyResources(_MainForm_UltraFormManager_Dock_Area_Left, "_MainForm_UltraFormManager_Dock_Area_Left");
            _MainForm_UltraFormManager_Dock_Area_Left.Name = "_MainForm_UltraFormManager_Dock_Area_Left";
            // 
            // _MainForm_UltraFormManager_Dock_Area_Right
            // 
            _MainForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _MainForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            _MainForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            _MainForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _MainForm_UltraFormManager_Dock_Area_Right.FormManager = ultraFormManager1;
            resources.ApplyResources(_MainForm_UltraFormManager_Dock_Area_Right, "_MainForm_UltraFormManager_Dock_Area_Right");
            _MainForm_UltraFormManager_Dock_Area_Right.Name = "_MainForm_UltraFormManager_Dock_Area_Right";
            // 
            // _MainForm_UltraFormManager_Dock_Area_Top
            // 
            _MainForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _MainForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            _MainForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            _MainForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _MainForm_UltraFormManager_Dock_Area_Top.FormManager = ultraFormManager1;
            resources.ApplyResources(_MainForm_UltraFormManager_Dock_Area_Top, "_MainForm_UltraFormManager_Dock_Area_Top");
            _MainForm_UltraFormManager_Dock_Area_Top.Name = "_MainForm_UltraFormManager_Dock_Area_Top";
            // 
            // _MainForm_UltraFormManager_Dock_Area_Bottom
            // 
            _MainForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _MainForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            _MainForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            _MainForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _MainForm_UltraFormManager_Dock_Area_Bottom.FormManager = ultraFormManager1;
            resources.ApplyResources(_MainForm_UltraFormManager_Dock_Area_Bottom, "_MainForm_UltraFormManager_Dock_Area_Bottom");
            _MainForm_UltraFormManager_Dock_Area_Bottom.Name = "_MainForm_UltraFormManager_Dock_Area_Bottom";
            // 
            // notificationAlert
            // 
            notificationAlert.AllowMove = Infragistics.Win.DefaultableBoolean.True;
            notificationAlert.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
            notificationAlert.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.Scroll;
            notificationAlert.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            notificationAlert.CloseButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            notificationAlert.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            notificationAlert.TreatCaptionAsLink = Infragistics.Win.DefaultableBoolean.False;
            notificationAlert.TreatTextAsLink = Infragistics.Win.DefaultableBoolean.False;
            notificationAlert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            notificationAlert.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            notificationAlert.DesktopAlertLinkClicked += new Infragistics.Win.Misc.DesktopAlertLinkClickedHandler(NotificationAlert_LinkClicked);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_MainFormAutoHideControl);
            this.Controls.Add(_MainFormUnpinnedTabAreaLeft);
            this.Controls.Add(_MainFormUnpinnedTabAreaTop);
            this.Controls.Add(_MainFormUnpinnedTabAreaBottom);
            this.Controls.Add(_MainFormUnpinnedTabAreaRight);
            this.Controls.Add(windowDockingArea1);
            this.Controls.Add(windowDockingArea10);
            this.Controls.Add(windowDockingArea6);
            this.Controls.Add(mnuMain);
            this.Controls.Add(_MainForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(_MainForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(_MainForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(_MainForm_UltraFormManager_Dock_Area_Bottom);
            this.Controls.Add(usStateBar);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = mnuMain;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
            this.Load += new System.EventHandler(MainForm_Load);
            this.Shown += new System.EventHandler(MainForm_Shown);
            utpTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)utMainTree).EndInit();
            utpSDT270.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)utSDT270).EndInit();
            utpSDT170.ResumeLayout(false);
            utpSDT170.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)utSDT170).EndInit();
            tsSDT170.ResumeLayout(false);
            tsSDT170.PerformLayout();
            ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ugMeasurementList).EndInit();
            ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ugAlarmList).EndInit();
            ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ugEventList).EndInit();
            ((System.ComponentModel.ISupportInitialize)utabTopPane).EndInit();
            utabTopPane.ResumeLayout(false);
            pBottomPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)utBottomPane).EndInit();
            utBottomPane.ResumeLayout(false);
            pDavFilter.ResumeLayout(false);
            pDavFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDavFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize)ueBottomPaneGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)ueAlarmTotal).EndInit();
            pNavMaster.ResumeLayout(false);
            pNavMaster.PerformLayout();
            pNavigation.ResumeLayout(false);
            pNavigation.PerformLayout();
            cntNavigationPanel.ResumeLayout(false);
            cntMeasure.ResumeLayout(false);
            cntMesAlarms.ResumeLayout(false);
            cntEvents.ResumeLayout(false);
            mnuMain.ResumeLayout(false);
            mnuMain.PerformLayout();
            cntTreeView.ResumeLayout(false);
            cntListView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)udmDocManager).EndInit();
            dockableWindow1.ResumeLayout(false);
            dockableWindow6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)usStateBar).EndInit();
            ((System.ComponentModel.ISupportInitialize)utmMidiManager).EndInit();
            windowDockingArea6.ResumeLayout(false);
            windowDockingArea10.ResumeLayout(false);
            cntNavPoint.ResumeLayout(false);
            windowDockingArea1.ResumeLayout(false);
            dockableWindow2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)desktopAlert).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraFormManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)notificationAlert).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
