using System.Windows.Forms;

namespace UltraWave_Suite.Alarm
{
    partial class frmAlarmList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AlarmNameList", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlarmList));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmDisplayName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TriggerField");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmSensor");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Create a New Alarm [Ctrl+N]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Modify the Selected Alarm [Ctrl+U]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete the Selected Alarm [Delete]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ugAlarmList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmdNew = new Infragistics.Win.Misc.UltraButton();
            this.cmdUpdate = new Infragistics.Win.Misc.UltraButton();
            this.cmdDelete = new Infragistics.Win.Misc.UltraButton();
            this.uTooTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ugAlarmList)).BeginInit();
            this.SuspendLayout();
            // 
            // ugAlarmList
            // 
            appearance1.BackColor = global::System.Drawing.SystemColors.Window;
            this.ugAlarmList.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 401;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 112;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugAlarmList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugAlarmList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugAlarmList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = global::System.Drawing.SystemColors.Window;
            this.ugAlarmList.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.ugAlarmList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugAlarmList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = global::System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.ugAlarmList.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugAlarmList.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAlarmList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = global::System.Drawing.SystemColors.Window;
            appearance5.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.ugAlarmList.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = global::System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.ugAlarmList.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugAlarmList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugAlarmList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugAlarmList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugAlarmList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = global::System.Drawing.SystemColors.Window;
            this.ugAlarmList.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = global::System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugAlarmList.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugAlarmList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugAlarmList.DisplayLayout.Override.CellPadding = 0;
            this.ugAlarmList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = global::System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = global::System.Drawing.SystemColors.Window;
            this.ugAlarmList.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ugAlarmList.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugAlarmList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugAlarmList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = global::System.Drawing.SystemColors.Window;
            appearance11.BorderColor = global::System.Drawing.Color.Silver;
            this.ugAlarmList.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugAlarmList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance12.BackColor = global::System.Drawing.SystemColors.ControlLight;
            this.ugAlarmList.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugAlarmList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAlarmList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugAlarmList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ugAlarmList, "ugAlarmList");
            this.ugAlarmList.Name = "ugAlarmList";
            this.ugAlarmList.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ugAlarmList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugAlarmList_DoubleClickRow);
            // 
            // cmdNew
            // 
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.Name = "cmdNew";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo3");
            this.uTooTip.SetUltraToolTip(this.cmdNew, ultraToolTipInfo1);
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdUpdate
            // 
            resources.ApplyResources(this.cmdUpdate, "cmdUpdate");
            this.cmdUpdate.Name = "cmdUpdate";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.uTooTip.SetUltraToolTip(this.cmdUpdate, ultraToolTipInfo2);
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo1");
            this.uTooTip.SetUltraToolTip(this.cmdDelete, ultraToolTipInfo3);
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // uTooTip
            // 
            appearance13.FontData.Name = resources.GetString("resource.Name");
            this.uTooTip.Appearance = appearance13;
            this.uTooTip.ContainingControl = this;
            appearance14.FontData.Name = resources.GetString("resource.Name1");
            this.uTooTip.ToolTipTitleAppearance = appearance14;
            // 
            // frmAlarmList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.ugAlarmList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarmList";
            this.Load += new System.EventHandler(this.frmAlarmList_Load);
            this.Shown += new System.EventHandler(this.frmAlarmList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAlarmList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ugAlarmList)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ugAlarmList;
        private Infragistics.Win.Misc.UltraButton cmdNew;
        private Infragistics.Win.Misc.UltraButton cmdUpdate;
        private Infragistics.Win.Misc.UltraButton cmdDelete;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uTooTip;
    }
}
