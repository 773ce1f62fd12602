#pragma warning disable 1591

namespace UltraWave_Suite
{
    partial class MainForm
    {

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Event", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NodeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventStatus", 0);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.ugAlarmList.DisplayLayout.Override.RowAppearance = appearance6;
            this.ugAlarmList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugAlarmList.DisplayLayout.Override.TemplateAddRowAppearance = appearance5;
            this.ugAlarmList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAlarmList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugAlarmList, "ugAlarmList");
            this.ugAlarmList.Name = "ugAlarmList";
            this.ugAlarmList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ugAlarmList_MouseClick);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ugEventList);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ugEventList
            // 
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugEventList.DisplayLayout.Appearance = appearance9;
            this.ugEventList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 112;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 110;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption164");
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 132;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.Caption = resources.GetString("resource.Caption165");
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 165;
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 85;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugEventList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugEventList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugEventList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugEventList.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugEventList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.ugEventList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugEventList.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.ugEventList.DisplayLayout.MaxColScrollRegions = 1;
            this.ugEventList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugEventList.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugEventList.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.ugEventList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugEventList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugEventList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugEventList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.ugEventList.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugEventList.DisplayLayout.Override.CellAppearance = appearance18;
            this.ugEventList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugEventList.DisplayLayout.Override.CellPadding = 0;
            this.ugEventList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugEventList.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            this.ugEventList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.ugEventList.DisplayLayout.Override.RowAppearance = appearance20;
            this.ugEventList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ugEventList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugEventList.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.ugEventList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugEventList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugEventList, "ugEventList");
            this.ugEventList.Name = "ugEventList";
            this.ugEventList.SyncWithCurrencyManager = false;
            this.ugEventList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ugEventList_MouseClick);
            // 
            // utabTopPane
            // 
            this.utabTopPane.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utabTopPane.Controls.Add(this.utpTree);
            this.utabTopPane.Controls.Add(this.utpSDT270);
            this.utabTopPane.Controls.Add(this.utpSDT170);
            resources.ApplyResources(this.utabTopPane, "utabTopPane");
            this.utabTopPane.Name = "utabTopPane";
            this.utabTopPane.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utabTopPane.ShowButtonSeparators = true;
            this.utabTopPane.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab1.AllowClosing = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.Key = "NTree";
            ultraTab1.TabPage = this.utpTree;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab10.Key = "SDT270";
            ultraTab10.TabPage = this.utpSDT270;
            resources.ApplyResources(ultraTab10, "ultraTab2");
            ultraTab10.ForceApplyResources = "";
            ultraTab11.Key = "SDT170";
            ultraTab11.TabPage = this.utpSDT170;
            resources.ApplyResources(ultraTab11, "ultraTab3");
            ultraTab11.Visible = false;
            ultraTab11.ForceApplyResources = "";
            this.utabTopPane.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab10,
            ultraTab11});
            this.utabTopPane.TabSize = new System.Drawing.Size(0, 32);
            this.utabTopPane.TabsPerRow = 2;
            this.utabTopPane.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utabTopPane.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.utabTopPane_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // pBottomPane
            // 
            this.pBottomPane.Controls.Add(this.utBottomPane);
            this.pBottomPane.Controls.Add(this.pDavFilter);
            this.pBottomPane.Controls.Add(this.ueBottomPaneGroup);
            this.pBottomPane.Controls.Add(this.ueAlarmTotal);
            resources.ApplyResources(this.pBottomPane, "pBottomPane");
            this.pBottomPane.Name = "pBottomPane";
            // 
            // utBottomPane
            // 
            this.utBottomPane.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utBottomPane.Controls.Add(this.ultraTabPageControl1);
            this.utBottomPane.Controls.Add(this.ultraTabPageControl2);
            this.utBottomPane.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.utBottomPane, "utBottomPane");
            this.utBottomPane.Name = "utBottomPane";
            this.utBottomPane.SharedControlsPage = this.ultraTabSharedControlsPage2;
            ultraTab4.Key = "tpMeasurements";
            ultraTab4.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab2.Key = "tpAlarms";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab5");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "tpEvents";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab6");
            ultraTab3.ForceApplyResources = "";
            this.utBottomPane.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab2,
            ultraTab3});
            this.utBottomPane.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utBottomPane_KeyDown);
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // pDavFilter
            // 
            this.pDavFilter.Controls.Add(this.txtDavFilter);
            this.pDavFilter.Controls.Add(this.cmdCloseFilter);
            resources.ApplyResources(this.pDavFilter, "pDavFilter");
            this.pDavFilter.Name = "pDavFilter";
            // 
            // txtDavFilter
            // 
            resources.ApplyResources(this.txtDavFilter, "txtDavFilter");
            appearance21.BackColor = System.Drawing.Color.White;
            this.txtDavFilter.Appearance = appearance21;
            this.txtDavFilter.BackColor = System.Drawing.Color.White;
            this.txtDavFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded6;
            this.txtDavFilter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.txtDavFilter.MaxLength = 50;
            this.txtDavFilter.Name = "txtDavFilter";
            this.txtDavFilter.TextChanged += new System.EventHandler(this.txtDavFilter_TextChanged);
            // 
            // cmdCloseFilter
            // 
            appearance27.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            this.cmdCloseFilter.Appearance = appearance27;
            resources.ApplyResources(this.cmdCloseFilter, "cmdCloseFilter");
            this.cmdCloseFilter.Name = "cmdCloseFilter";
            this.cmdCloseFilter.Click += new System.EventHandler(this.cmdCloseFilter_Click);
            // 
            // ueBottomPaneGroup
            // 
            resources.ApplyResources(this.ueBottomPaneGroup, "ueBottomPaneGroup");
            ultraExplorerBarGroup1.Expanded = false;
            ultraExplorerBarItem1.Key = "kFilter";
            appearance25.Image = "Filter.bmp";
            ultraExplorerBarItem1.Settings.AppearancesLarge.Appearance = appearance25;
            appearance216.Image = global::UltraWave_Suite.Properties.Resources.filter_icon;
            appearance216.ImageBackgroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            ultraExplorerBarItem1.Settings.AppearancesSmall.Appearance = appearance216;
            resources.ApplyResources(ultraExplorerBarItem1, "ultraExplorerBarItem1");
            ultraExplorerBarItem1.ForceApplyResources = "";
            ultraExplorerBarItem2.Key = "kParameters";
            appearance215.Image = "Check options.bmp";
            ultraExplorerBarItem2.Settings.AppearancesLarge.Appearance = appearance215;
            appearance24.Image = global::UltraWave_Suite.Properties.Resources.settings_icon;
            ultraExplorerBarItem2.Settings.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(ultraExplorerBarItem2, "ultraExplorerBarItem2");
            ultraExplorerBarItem2.ForceApplyResources = "";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarGroup1.Key = "kSelection";
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarItem3.Key = "kPointsonAlarm";
            appearance26.Image = global::UltraWave_Suite.Properties.Resources.warning_icon;
            ultraExplorerBarItem3.Settings.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(ultraExplorerBarItem3, "ultraExplorerBarItem3");
            ultraExplorerBarItem3.ForceApplyResources = "";
            ultraExplorerBarItem4.Key = "kAttachwithExisting";
            appearance48.Image = global::UltraWave_Suite.Properties.Resources.bell_alarm_icon;
            ultraExplorerBarItem4.Settings.AppearancesSmall.Appearance = appearance48;
            resources.ApplyResources(ultraExplorerBarItem4, "ultraExplorerBarItem4");
            ultraExplorerBarItem4.ForceApplyResources = "";
            ultraExplorerBarItem5.Key = "kAttachwithNew";
            appearance54.Image = global::UltraWave_Suite.Properties.Resources.bell_new_alarm_icon;
            ultraExplorerBarItem5.Settings.AppearancesSmall.Appearance = appearance54;
            resources.ApplyResources(ultraExplorerBarItem5, "ultraExplorerBarItem5");
            ultraExplorerBarItem5.ForceApplyResources = "";
            ultraExplorerBarItem6.Key = "kDetachAll";
            appearance65.Image = global::UltraWave_Suite.Properties.Resources.bell_delete_alarm_icon;
            ultraExplorerBarItem6.Settings.AppearancesSmall.Appearance = appearance65;
            resources.ApplyResources(ultraExplorerBarItem6, "ultraExplorerBarItem6");
            ultraExplorerBarItem6.ForceApplyResources = "";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6});
            ultraExplorerBarGroup2.Key = "kAlarms";
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarItem7.Key = "kAttachwithExistingList";
            appearance84.Image = global::UltraWave_Suite.Properties.Resources.checklist_icon;
            ultraExplorerBarItem7.Settings.AppearancesSmall.Appearance = appearance84;
            resources.ApplyResources(ultraExplorerBarItem7, "ultraExplorerBarItem7");
            ultraExplorerBarItem7.ForceApplyResources = "";
            ultraExplorerBarItem8.Key = "kAttachwithNewList";
            appearance85.Image = global::UltraWave_Suite.Properties.Resources.checklist_new_icon;
            ultraExplorerBarItem8.Settings.AppearancesSmall.Appearance = appearance85;
            resources.ApplyResources(ultraExplorerBarItem8, "ultraExplorerBarItem8");
            ultraExplorerBarItem8.ForceApplyResources = "";
            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem7,
            ultraExplorerBarItem8});
            ultraExplorerBarGroup3.Key = "kSurveys";
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarItem9.Key = "kSetInterval";
            appearance111.Image = global::UltraWave_Suite.Properties.Resources.interval_icon;
            ultraExplorerBarItem9.Settings.AppearancesSmall.Appearance = appearance111;
            resources.ApplyResources(ultraExplorerBarItem9, "ultraExplorerBarItem9");
            ultraExplorerBarItem9.ForceApplyResources = "";
            ultraExplorerBarItem10.Key = "kSetAcquisitionTime";
            appearance107.Image = global::UltraWave_Suite.Properties.Resources.day_f2;
            ultraExplorerBarItem10.Settings.AppearancesSmall.Appearance = appearance107;
            resources.ApplyResources(ultraExplorerBarItem10, "ultraExplorerBarItem10");
            ultraExplorerBarItem10.ForceApplyResources = "";
            ultraExplorerBarItem11.Key = "kDataCompliance";
            appearance114.Image = global::UltraWave_Suite.Properties.Resources.IconClock7;
            ultraExplorerBarItem11.Settings.AppearancesSmall.Appearance = appearance114;
            resources.ApplyResources(ultraExplorerBarItem11, "ultraExplorerBarItem11");
            ultraExplorerBarItem11.ForceApplyResources = "";
            ultraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem9,
            ultraExplorerBarItem10,
            ultraExplorerBarItem11});
            ultraExplorerBarGroup4.Key = "kInterval";
            resources.ApplyResources(ultraExplorerBarGroup4, "ultraExplorerBarGroup4");
            ultraExplorerBarGroup4.ForceApplyResources = "";
            this.ueBottomPaneGroup.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
            this.ueBottomPaneGroup.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.ueBottomPaneGroup.ImageSizeSmall = new System.Drawing.Size(32, 32);
            this.ueBottomPaneGroup.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ueBottomPaneGroup.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ueBottomPaneGroup.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ueBottomPaneGroup.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded6;
            this.ueBottomPaneGroup.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HotTrackOutlook;
            this.ueBottomPaneGroup.Name = "ueBottomPaneGroup";
            this.ueBottomPaneGroup.SettingsKey = "MainForm.ueBottomPaneGroup";
            this.ueBottomPaneGroup.ShowDefaultContextMenu = false;
            this.ueBottomPaneGroup.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ueBottomPaneGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ueBottomPaneGroup.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ueBottomPaneGroup_ItemClick);
            // 
            // ueAlarmTotal
            // 
            resources.ApplyResources(this.ueAlarmTotal, "ueAlarmTotal");
            ultraExplorerBarGroup5.Key = "kTotal";
            resources.ApplyResources(ultraExplorerBarGroup5, "ultraExplorerBarGroup5");
            ultraExplorerBarGroup5.ForceApplyResources = "";
            this.ueAlarmTotal.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup5});
            this.ueAlarmTotal.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ueAlarmTotal.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.ueAlarmTotal.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.ueAlarmTotal.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.ueAlarmTotal.ImageSizeSmall = new System.Drawing.Size(26, 20);
            this.ueAlarmTotal.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ueAlarmTotal.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ueAlarmTotal.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ueAlarmTotal.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded6;
            this.ueAlarmTotal.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HotTrackOutlook;
            this.ueAlarmTotal.Name = "ueAlarmTotal";
            this.ueAlarmTotal.ShowDefaultContextMenu = false;
            this.ueAlarmTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ueAlarmTotal.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ueAlarmTotal_ItemClick);
            // 
            // pNavMaster
            // 
            this.pNavMaster.Controls.Add(this.pNavigation);
            this.pNavMaster.Controls.Add(this.pFullPath);
            this.pNavMaster.Controls.Add(this.pGotoParent);
            resources.ApplyResources(this.pNavMaster, "pNavMaster");
            this.pNavMaster.Name = "pNavMaster";
            // 
            // pNavigation
            // 
            this.pNavigation.BackColor = System.Drawing.SystemColors.Window;
            this.pNavigation.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources(this.pNavigation, "pNavigation");
            this.pNavigation.ForeColor = System.Drawing.SystemColors.Window;
            this.pNavigation.Name = "pNavigation";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.AllowDrop = true;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // pFullPath
            // 
            this.pFullPath.AllowDrop = true;
            resources.ApplyResources(this.pFullPath, "pFullPath");
            this.pFullPath.BackColor = System.Drawing.SystemColors.Window;
            this.pFullPath.ContextMenuStrip = this.cntNavigationPanel;
            this.pFullPath.ForeColor = System.Drawing.SystemColors.Window;
            this.pFullPath.Name = "pFullPath";
            // 
            // cntNavigationPanel
            // 
            this.cntNavigationPanel.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cntNavigationPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadAllPointToolStripMenuItem,
            this.toolStripMenuItem11,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem18,
            this.moveHereToolStripMenuItem,
            this.toolStripMenuItem20,
            this.selectParentToolStripMenuItem,
            this.toolStripMenuItem32,
            this.refreshToolStripMenuItem});
            this.cntNavigationPanel.Name = "cntNavigationPanel";
            resources.ApplyResources(this.cntNavigationPanel, "cntNavigationPanel");
            // 
            // loadAllPointToolStripMenuItem
            // 
            this.loadAllPointToolStripMenuItem.Name = "loadAllPointToolStripMenuItem";
            resources.ApplyResources(this.loadAllPointToolStripMenuItem, "loadAllPointToolStripMenuItem");
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.toolStripMenuItem13});
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            resources.ApplyResources(this.allToolStripMenuItem, "allToolStripMenuItem");
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
            // 
            // moveHereToolStripMenuItem
            // 
            this.moveHereToolStripMenuItem.Name = "moveHereToolStripMenuItem";
            resources.ApplyResources(this.moveHereToolStripMenuItem, "moveHereToolStripMenuItem");
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            resources.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");
            // 
            // selectParentToolStripMenuItem
            // 
            this.selectParentToolStripMenuItem.Name = "selectParentToolStripMenuItem";
            resources.ApplyResources(this.selectParentToolStripMenuItem, "selectParentToolStripMenuItem");
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            resources.ApplyResources(this.toolStripMenuItem32, "toolStripMenuItem32");
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            // 
            // pGotoParent
            // 
            this.pGotoParent.AllowDrop = true;
            resources.ApplyResources(this.pGotoParent, "pGotoParent");
            this.pGotoParent.BackColor = System.Drawing.SystemColors.Window;
            this.pGotoParent.ContextMenuStrip = this.cntNavigationPanel;
            this.pGotoParent.ForeColor = System.Drawing.SystemColors.Window;
            this.pGotoParent.Name = "pGotoParent";
            // 
            // cntMeasure
            // 
            this.cntMeasure.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cntMeasure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cntMeasureEdit,
            this.cntMeasureDelete,
            this.toolStripMenuItem34,
            this.markAsReferenceValueToolStripMenuItem,
            this.unMarkAsReferenceValueToolStripMenuItem,
            this.toolStripSeparatorHideMeasure,
            this.cntMeasureHide,
            this.graphsToolStripMenuItem});
            this.cntMeasure.Name = "cntMeasure";
            resources.ApplyResources(this.cntMeasure, "cntMeasure");
            this.cntMeasure.Opening += new System.ComponentModel.CancelEventHandler(this.cntMeasure_Opening);
            // 
            // cntMeasureEdit
            // 
            this.cntMeasureEdit.Name = "cntMeasureEdit";
            resources.ApplyResources(this.cntMeasureEdit, "cntMeasureEdit");
            this.cntMeasureEdit.Click += new System.EventHandler(this.cntMeasureEdit_Click);
            // 
            // cntMeasureDelete
            // 
            this.cntMeasureDelete.Name = "cntMeasureDelete";
            resources.ApplyResources(this.cntMeasureDelete, "cntMeasureDelete");
            this.cntMeasureDelete.Click += new System.EventHandler(this.cntMeasureDelete_Click);
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            resources.ApplyResources(this.toolStripMenuItem34, "toolStripMenuItem34");
            // 
            // markAsReferenceValueToolStripMenuItem
            // 
            this.markAsReferenceValueToolStripMenuItem.Name = "markAsReferenceValueToolStripMenuItem";
            resources.ApplyResources(this.markAsReferenceValueToolStripMenuItem, "markAsReferenceValueToolStripMenuItem");
            this.markAsReferenceValueToolStripMenuItem.Click += new System.EventHandler(this.markAsReferenceValueToolStripMenuItem_Click);
            // 
            // unMarkAsReferenceValueToolStripMenuItem
            // 
            this.unMarkAsReferenceValueToolStripMenuItem.Name = "unMarkAsReferenceValueToolStripMenuItem";
            resources.ApplyResources(this.unMarkAsReferenceValueToolStripMenuItem, "unMarkAsReferenceValueToolStripMenuItem");
            this.unMarkAsReferenceValueToolStripMenuItem.Click += new System.EventHandler(this.unMarkAsReferenceValueToolStripMenuItem_Click);
            // 
            // toolStripSeparatorHideMeasure
            // 
            this.toolStripSeparatorHideMeasure.Name = "toolStripSeparatorHideMeasure";
            resources.ApplyResources(this.toolStripSeparatorHideMeasure, "toolStripSeparatorHideMeasure");
            // 
            // cntMeasureHide
            // 
            this.cntMeasureHide.Name = "cntMeasureHide";
            resources.ApplyResources(this.cntMeasureHide, "cntMeasureHide");
            this.cntMeasureHide.Click += new System.EventHandler(this.removeFromStaticTrentoolStripMenuItem_Click);
            // 
            // graphsToolStripMenuItem
            // 
            this.graphsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeDomainToolStripMenuItem,
            this.frequencyDomainToolStripMenuItem});
            this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
            resources.ApplyResources(this.graphsToolStripMenuItem, "graphsToolStripMenuItem");
            // 
            // timeDomainToolStripMenuItem
            // 
            this.timeDomainToolStripMenuItem.Name = "timeDomainToolStripMenuItem";
            resources.ApplyResources(this.timeDomainToolStripMenuItem, "timeDomainToolStripMenuItem");
            this.timeDomainToolStripMenuItem.Click += new System.EventHandler(this.timeDomainToolStripMenuItem_Click);
            // 
            // frequencyDomainToolStripMenuItem
            // 
            this.frequencyDomainToolStripMenuItem.Name = "frequencyDomainToolStripMenuItem";
            resources.ApplyResources(this.frequencyDomainToolStripMenuItem, "frequencyDomainToolStripMenuItem");
            this.frequencyDomainToolStripMenuItem.Click += new System.EventHandler(this.frequencyDomainToolStripMenuItem_Click);
            // 
            // cntMesAlarms
            // 
            this.cntMesAlarms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cntMesAlarms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dettachAlarmToolStripMenuItem});
            this.cntMesAlarms.Name = "cntMesAlarms";
            resources.ApplyResources(this.cntMesAlarms, "cntMesAlarms");
            // 
            // dettachAlarmToolStripMenuItem
            // 
            this.dettachAlarmToolStripMenuItem.Name = "dettachAlarmToolStripMenuItem";
            resources.ApplyResources(this.dettachAlarmToolStripMenuItem, "dettachAlarmToolStripMenuItem");
            this.dettachAlarmToolStripMenuItem.Click += new System.EventHandler(this.dettachAlarmToolStripMenuItem_Click);
            // 
            // cntEvents
            // 
            this.cntEvents.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cntEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem1});
            this.cntEvents.Name = "cntEvents";
            resources.ApplyResources(this.cntEvents, "cntEvents");
            this.cntEvents.Opening += new System.ComponentModel.CancelEventHandler(this.cntEvents_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            resources.ApplyResources(this.deleteToolStripMenuItem1, "deleteToolStripMenuItem1");
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mnuMain.GripMargin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.mnuMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDatabase,
            this.toolStripMenuItem28,
            this.mnuTreeNode,
            this.mnuListItem,
            this.mnuReports,
            this.mnuUtilities,
            this.OptionsToolStripMenuItem,
            this.mnuMessages,
            this.mnuDevice,
            this.mnuHelp});
            this.mnuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuDatabase
            // 
            this.mnuDatabase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDbNew,
            this.mnuGenerateDemoData,
            this.toolStripSeparator29,
            this.importUAS4DataToolStripMenuItem,
            this.importUASLiteDataToolStripMenuItem,
            this.mnuExportToISeeJSON,
            this.toolStripSeparatorAfterImportUASLite,
            this.importDataManagerDataToolStripMenuItem,
            this.toolStripSeparator13,
            this.mnuSysLogout,
            this.mnuSysExit});
            this.mnuDatabase.Name = "mnuDatabase";
            resources.ApplyResources(this.mnuDatabase, "mnuDatabase");
            // 
            // mnuDbNew
            // 
            this.mnuDbNew.Image = global::UltraWave_Suite.Properties.Resources.database_green;
            this.mnuDbNew.Name = "mnuDbNew";
            resources.ApplyResources(this.mnuDbNew, "mnuDbNew");
            this.mnuDbNew.Click += new System.EventHandler(this.mnuCreateNew_Click);
            // 
            // mnuGenerateDemoData
            // 
            this.mnuGenerateDemoData.Name = "mnuGenerateDemoData";
            resources.ApplyResources(this.mnuGenerateDemoData, "mnuGenerateDemoData");
            this.mnuGenerateDemoData.Click += new System.EventHandler(this.mnuGenerateDemoData_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // importUAS4DataToolStripMenuItem
            // 
            this.importUAS4DataToolStripMenuItem.Name = "importUAS4DataToolStripMenuItem";
            resources.ApplyResources(this.importUAS4DataToolStripMenuItem, "importUAS4DataToolStripMenuItem");
            this.importUAS4DataToolStripMenuItem.Click += new System.EventHandler(this.ImportUAS4_Click);
            // 
            // importUASLiteDataToolStripMenuItem
            // 
            this.importUASLiteDataToolStripMenuItem.Name = "importUASLiteDataToolStripMenuItem";
            resources.ApplyResources(this.importUASLiteDataToolStripMenuItem, "importUASLiteDataToolStripMenuItem");
            this.importUASLiteDataToolStripMenuItem.Click += new System.EventHandler(this.importUASLiteDataToolStripMenuItem_Click);
            // 
            // mnuExportToISeeJSON
            // 
            this.mnuExportToISeeJSON.Name = "mnuExportToISeeJSON";
            resources.ApplyResources(this.mnuExportToISeeJSON, "mnuExportToISeeJSON");
            this.mnuExportToISeeJSON.Click += new System.EventHandler(this.mnuExportToISeeJSON_Click);
            // 
            // toolStripSeparatorAfterImportUASLite
            // 
            this.toolStripSeparatorAfterImportUASLite.Name = "toolStripSeparatorAfterImportUASLite";
            resources.ApplyResources(this.toolStripSeparatorAfterImportUASLite, "toolStripSeparatorAfterImportUASLite");
            // 
            // importDataManagerDataToolStripMenuItem
            // 
            this.importDataManagerDataToolStripMenuItem.Name = "importDataManagerDataToolStripMenuItem";
            resources.ApplyResources(this.importDataManagerDataToolStripMenuItem, "importDataManagerDataToolStripMenuItem");
            this.importDataManagerDataToolStripMenuItem.Click += new System.EventHandler(this.importDataManagerDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // mnuSysLogout
            // 
            this.mnuSysLogout.Name = "mnuSysLogout";
            resources.ApplyResources(this.mnuSysLogout, "mnuSysLogout");
            this.mnuSysLogout.Click += new System.EventHandler(this.mnuSysLogout_Click);
            // 
            // mnuSysExit
            // 
            this.mnuSysExit.Name = "mnuSysExit";
            resources.ApplyResources(this.mnuSysExit, "mnuSysExit");
            this.mnuSysExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topPaneToolStripMenuItem,
            this.bottomPaneToolStripMenuItem,
            this.rightPaneToolStripMenuItem});
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            resources.ApplyResources(this.toolStripMenuItem28, "toolStripMenuItem28");
            // 
            // topPaneToolStripMenuItem
            // 
            this.topPaneToolStripMenuItem.Checked = true;
            this.topPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.topPaneToolStripMenuItem.Name = "topPaneToolStripMenuItem";
            resources.ApplyResources(this.topPaneToolStripMenuItem, "topPaneToolStripMenuItem");
            this.topPaneToolStripMenuItem.Click += new System.EventHandler(this.topPaneToolStripMenuItem_Click);
            // 
            // bottomPaneToolStripMenuItem
            // 
            this.bottomPaneToolStripMenuItem.Checked = true;
            this.bottomPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bottomPaneToolStripMenuItem.Name = "bottomPaneToolStripMenuItem";
            resources.ApplyResources(this.bottomPaneToolStripMenuItem, "bottomPaneToolStripMenuItem");
            this.bottomPaneToolStripMenuItem.Click += new System.EventHandler(this.bottomPaneToolStripMenuItem_Click);
            // 
            // rightPaneToolStripMenuItem
            // 
            this.rightPaneToolStripMenuItem.Checked = true;
            this.rightPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rightPaneToolStripMenuItem.Name = "rightPaneToolStripMenuItem";
            resources.ApplyResources(this.rightPaneToolStripMenuItem, "rightPaneToolStripMenuItem");
            this.rightPaneToolStripMenuItem.Click += new System.EventHandler(this.rightPaneToolStripMenuItem_Click);
            // 
            // mnuTreeNode
            // 
            this.mnuTreeNode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTvCreateNode,
            this.mnuTvEdit,
            this.mnuTvSeparator1,
            this.mnuTvCut,
            this.mnuTvCopy,
            this.mnuTvPaste,
            this.mnuTvDelete,
            this.mnuTvSeparator2,
            this.mnuTvSetAlarm,
            this.mnuTvSetNodeAlarm,
            this.mnuTvSeparator3,
            this.mnuTvAddToList});
            this.mnuTreeNode.Name = "mnuTreeNode";
            resources.ApplyResources(this.mnuTreeNode, "mnuTreeNode");
            // 
            // mnuTvCreateNode
            // 
            this.mnuTvCreateNode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTvNewNode,
            this.mnuTvNewAsset,
            this.mnuTvNewMeasurementPoint,
            this.mnuTvNewMeasurementNode,
            this.mnuTvNewMes});
            this.mnuTvCreateNode.Name = "mnuTvCreateNode";
            resources.ApplyResources(this.mnuTvCreateNode, "mnuTvCreateNode");
            // 
            // mnuTvNewNode
            // 
            this.mnuTvNewNode.Name = "mnuTvNewNode";
            resources.ApplyResources(this.mnuTvNewNode, "mnuTvNewNode");
            this.mnuTvNewNode.Click += new System.EventHandler(this.CreateTreeNode);
            // 
            // mnuTvNewAsset
            // 
            this.mnuTvNewAsset.Name = "mnuTvNewAsset";
            resources.ApplyResources(this.mnuTvNewAsset, "mnuTvNewAsset");
            this.mnuTvNewAsset.Click += new System.EventHandler(this.CreateAsset);
            // 
            // mnuTvNewMeasurementPoint
            // 
            this.mnuTvNewMeasurementPoint.Name = "mnuTvNewMeasurementPoint";
            resources.ApplyResources(this.mnuTvNewMeasurementPoint, "mnuTvNewMeasurementPoint");
            this.mnuTvNewMeasurementPoint.Click += new System.EventHandler(this.CreatePointOfMeasure);
            // 
            // mnuTvNewMeasurementNode
            // 
            this.mnuTvNewMeasurementNode.Name = "mnuTvNewMeasurementNode";
            resources.ApplyResources(this.mnuTvNewMeasurementNode, "mnuTvNewMeasurementNode");
            this.mnuTvNewMeasurementNode.Click += new System.EventHandler(this.CreateMesCategory);
            // 
            // mnuTvNewMes
            // 
            this.mnuTvNewMes.Name = "mnuTvNewMes";
            resources.ApplyResources(this.mnuTvNewMes, "mnuTvNewMes");
            this.mnuTvNewMes.Click += new System.EventHandler(this.AddMeasurement);
            // 
            // mnuTvEdit
            // 
            this.mnuTvEdit.Name = "mnuTvEdit";
            resources.ApplyResources(this.mnuTvEdit, "mnuTvEdit");
            this.mnuTvEdit.Click += new System.EventHandler(this.EditTreeNode);
            // 
            // mnuTvSeparator1
            // 
            this.mnuTvSeparator1.Name = "mnuTvSeparator1";
            resources.ApplyResources(this.mnuTvSeparator1, "mnuTvSeparator1");
            // 
            // mnuTvCut
            // 
            this.mnuTvCut.Image = global::UltraWave_Suite.Properties.Resources.cut_32;
            this.mnuTvCut.Name = "mnuTvCut";
            resources.ApplyResources(this.mnuTvCut, "mnuTvCut");
            this.mnuTvCut.Click += new System.EventHandler(this.CutTreeNode);
            // 
            // mnuTvCopy
            // 
            this.mnuTvCopy.Image = global::UltraWave_Suite.Properties.Resources.copy_32;
            this.mnuTvCopy.Name = "mnuTvCopy";
            resources.ApplyResources(this.mnuTvCopy, "mnuTvCopy");
            this.mnuTvCopy.Click += new System.EventHandler(this.CopyTreeNode);
            // 
            // mnuTvPaste
            // 
            this.mnuTvPaste.Image = global::UltraWave_Suite.Properties.Resources.paste;
            this.mnuTvPaste.Name = "mnuTvPaste";
            resources.ApplyResources(this.mnuTvPaste, "mnuTvPaste");
            this.mnuTvPaste.Click += new System.EventHandler(this.PasteTreeNode);
            // 
            // mnuTvDelete
            // 
            this.mnuTvDelete.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            this.mnuTvDelete.Name = "mnuTvDelete";
            resources.ApplyResources(this.mnuTvDelete, "mnuTvDelete");
            this.mnuTvDelete.Click += new System.EventHandler(this.DeleteTreeNode);
            // 
            // mnuTvSeparator2
            // 
            this.mnuTvSeparator2.Name = "mnuTvSeparator2";
            resources.ApplyResources(this.mnuTvSeparator2, "mnuTvSeparator2");
            // 
            // mnuTvSetAlarm
            // 
            this.mnuTvSetAlarm.Image = global::UltraWave_Suite.Properties.Resources.bell_alarm_icon;
            this.mnuTvSetAlarm.Name = "mnuTvSetAlarm";
            resources.ApplyResources(this.mnuTvSetAlarm, "mnuTvSetAlarm");
            this.mnuTvSetAlarm.Click += new System.EventHandler(this.cntSetAlarm_Click);
            // 
            // mnuTvSetNodeAlarm
            // 
            this.mnuTvSetNodeAlarm.Name = "mnuTvSetNodeAlarm";
            resources.ApplyResources(this.mnuTvSetNodeAlarm, "mnuTvSetNodeAlarm");
            this.mnuTvSetNodeAlarm.Click += new System.EventHandler(this.cntSetNodeAlarm_Click);
            // 
            // mnuTvSeparator3
            // 
            this.mnuTvSeparator3.Name = "mnuTvSeparator3";
            resources.ApplyResources(this.mnuTvSeparator3, "mnuTvSeparator3");
            // 
            // mnuTvAddToList
            // 
            this.mnuTvAddToList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToDevice,
            this.mnuToSDT170});
            this.mnuTvAddToList.Image = global::UltraWave_Suite.Properties.Resources.sections;
            this.mnuTvAddToList.Name = "mnuTvAddToList";
            resources.ApplyResources(this.mnuTvAddToList, "mnuTvAddToList");
            // 
            // mnuToDevice
            // 
            this.mnuToDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newListToolStripMenuItem,
            this.toolStripSeparator20});
            this.mnuToDevice.Name = "mnuToDevice";
            resources.ApplyResources(this.mnuToDevice, "mnuToDevice");
            // 
            // newListToolStripMenuItem
            // 
            this.newListToolStripMenuItem.Name = "newListToolStripMenuItem";
            resources.ApplyResources(this.newListToolStripMenuItem, "newListToolStripMenuItem");
            this.newListToolStripMenuItem.Tag = "SDT270";
            this.newListToolStripMenuItem.Click += new System.EventHandler(this.CreateNewList_AddToList);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // mnuToSDT170
            // 
            this.mnuToSDT170.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newListToolStripMenuItem1,
            this.toolStripMenuItem37});
            this.mnuToSDT170.Name = "mnuToSDT170";
            resources.ApplyResources(this.mnuToSDT170, "mnuToSDT170");
            // 
            // newListToolStripMenuItem1
            // 
            this.newListToolStripMenuItem1.Name = "newListToolStripMenuItem1";
            resources.ApplyResources(this.newListToolStripMenuItem1, "newListToolStripMenuItem1");
            this.newListToolStripMenuItem1.Tag = "SDT170";
            this.newListToolStripMenuItem1.Click += new System.EventHandler(this.CreateNewList_AddToList);
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            resources.ApplyResources(this.toolStripMenuItem37, "toolStripMenuItem37");
            // 
            // mnuListItem
            // 
            this.mnuListItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListCreateList,
            this.mnuListEdit,
            this.mnuListDelete,
            this.toolStripSeparator19,
            this.toolStripMenuItem25,
            this.toolStripMenuItem27,
            this.toolStripMenuItem9,
            this.listItemsToolStripMenuItem,
            this.toolStripSeparator12,
            this.toDoToolStripMenuItem});
            this.mnuListItem.Name = "mnuListItem";
            resources.ApplyResources(this.mnuListItem, "mnuListItem");
            // 
            // mnuListCreateList
            // 
            this.mnuListCreateList.Image = global::UltraWave_Suite.Properties.Resources.checklist_icon;
            this.mnuListCreateList.Name = "mnuListCreateList";
            resources.ApplyResources(this.mnuListCreateList, "mnuListCreateList");
            this.mnuListCreateList.Click += new System.EventHandler(this.CreateList);
            // 
            // mnuListEdit
            // 
            this.mnuListEdit.Name = "mnuListEdit";
            resources.ApplyResources(this.mnuListEdit, "mnuListEdit");
            this.mnuListEdit.Click += new System.EventHandler(this.EditList);
            // 
            // mnuListDelete
            // 
            this.mnuListDelete.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            this.mnuListDelete.Name = "mnuListDelete";
            resources.ApplyResources(this.mnuListDelete, "mnuListDelete");
            this.mnuListDelete.Click += new System.EventHandler(this.DeleteList);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            resources.ApplyResources(this.toolStripMenuItem25, "toolStripMenuItem25");
            this.toolStripMenuItem25.Click += new System.EventHandler(this.ExpandList);
            // 
            // toolStripMenuItem27
            // 
            resources.ApplyResources(this.toolStripMenuItem27, "toolStripMenuItem27");
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.CollapseList);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // listItemsToolStripMenuItem
            // 
            this.listItemsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListItemCut,
            this.mnuListItemCopy,
            this.mnuListItemPaste,
            this.mnuListItemDelete});
            this.listItemsToolStripMenuItem.Image = global::UltraWave_Suite.Properties.Resources.checklist_icon;
            this.listItemsToolStripMenuItem.Name = "listItemsToolStripMenuItem";
            resources.ApplyResources(this.listItemsToolStripMenuItem, "listItemsToolStripMenuItem");
            // 
            // mnuListItemCut
            // 
            this.mnuListItemCut.Image = global::UltraWave_Suite.Properties.Resources.cut_32;
            this.mnuListItemCut.Name = "mnuListItemCut";
            resources.ApplyResources(this.mnuListItemCut, "mnuListItemCut");
            this.mnuListItemCut.Click += new System.EventHandler(this.CutListItem);
            // 
            // mnuListItemCopy
            // 
            this.mnuListItemCopy.Image = global::UltraWave_Suite.Properties.Resources.copy_32;
            this.mnuListItemCopy.Name = "mnuListItemCopy";
            resources.ApplyResources(this.mnuListItemCopy, "mnuListItemCopy");
            this.mnuListItemCopy.Click += new System.EventHandler(this.CopyListItem);
            // 
            // mnuListItemPaste
            // 
            this.mnuListItemPaste.Image = global::UltraWave_Suite.Properties.Resources.paste;
            this.mnuListItemPaste.Name = "mnuListItemPaste";
            resources.ApplyResources(this.mnuListItemPaste, "mnuListItemPaste");
            this.mnuListItemPaste.Click += new System.EventHandler(this.PasteListItem);
            // 
            // mnuListItemDelete
            // 
            this.mnuListItemDelete.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            this.mnuListItemDelete.Name = "mnuListItemDelete";
            resources.ApplyResources(this.mnuListItemDelete, "mnuListItemDelete");
            this.mnuListItemDelete.Click += new System.EventHandler(this.DeleteList);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // toDoToolStripMenuItem
            // 
            this.toDoToolStripMenuItem.Name = "toDoToolStripMenuItem";
            resources.ApplyResources(this.toDoToolStripMenuItem, "toDoToolStripMenuItem");
            this.toDoToolStripMenuItem.Click += new System.EventHandler(this.toDoToolStripMenuItem_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeListToolStripMenuItem,
            this.alarmsToolStripMenuItem,
            this.surveysToolStripMenuItem,
            this.missedMeasurementsToolStripMenuItem,
            this.measurementDetailsToolStripMenuItem,
            this.eventsToolStripMenuItem,
            this.lubeToolStripMenuItem,
            this.assetConditionReportToolStripMenuItem,
            this.shortCut1ToolStripMenuItem});
        }
    }
}
#pragma warning restore 1591
