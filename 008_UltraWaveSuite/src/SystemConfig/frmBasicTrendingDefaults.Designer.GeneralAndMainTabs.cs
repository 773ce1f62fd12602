/*
 * Builds the event filter tab and graph style groups, each line thickness limited to 1 to 5.
 */
namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended first so adding children doesn't re-lay out each control.
        /// </summary>
        private void InitializeComponentPart2()
        {

            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand23 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Events", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBasicTrendingDefaults));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn231 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn232 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NodeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn233 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn234 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDescription");
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            this.ultraPanelTimeDomain.ClientArea.SuspendLayout();
            this.ultraPanelTimeDomain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ucTimeDomainPointStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucTimeDomainLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nTimeDomainPointThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.unTimeDomainY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucTimeDomainY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpTimeDomainDeskForeground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpTimeDomainGraphForeground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpTimeDomainDeskBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpTimeDomainGraphBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpTimeDomainCurveColor).BeginInit();
            this.ultraPanelDomainTop.ClientArea.SuspendLayout();
            this.ultraPanelDomainTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ultraOptionSetDomain).BeginInit();
            this.ultraPanelFreqDomain.ClientArea.SuspendLayout();
            this.ultraPanelFreqDomain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ucFreqDomainPointStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucFreqDomainLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nFreqDomainPointThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.unFreqDomainY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucFreqDomainY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpFreqDomainDeskForeground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpFreqDomainGraphForeground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpFreqDomainDeskBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpFreqDomainGraphBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpFreqDomainCurveColor).BeginInit();
            this.ultraPanelInitialBaseLine.ClientArea.SuspendLayout();
            this.ultraPanelInitialBaseLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ucBasePointStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucInitialPointStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucBaseLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nBasePointThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucInitialLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nInitialPointThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpBaseLineColor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.unInitialBaseLineY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucInitialBaseLineY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpInitialBaseLineDeskForeground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpInitialBaseLineGraphForeground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpInitialBaseLineDeskBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpInitialBaseLineGraphBackground).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpInitialLineColor).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraPanelEportImage.ClientArea.SuspendLayout();
            this.ultraPanelEportImage.SuspendLayout();
            this.groupBox40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ultraOptionExportUnit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucExportImageLargeFont).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.unExportImageDPI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.unExportImageHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.unExportImageWidth).BeginInit();
            this.groupBox38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ultraOptionExportDest).BeginInit();
            this.groupBox39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ultraOptionExportType).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.gFullPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ucOverShowEvents).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverShowAlarm).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ucOverlayList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.uceOverSensorGroup).BeginInit();
            this.ultraPanelOverlayLubeSense.ClientArea.SuspendLayout();
            this.ultraPanelOverlayLubeSense.SuspendLayout();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverLubeSenseMaxRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseMaxRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseMaxRMSLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverLubeSenseMaxRMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverLubeSenseMaxRMSThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverLubeSenseMaxRMSColor).BeginInit();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverLubeSenseCFY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseCFY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseCrestLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverLubeSenseCrest).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverLubeSenseCrestThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverLubeSenseCrestColor).BeginInit();
            this.groupBox35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverLubeSensePeakY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSensePeakY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSensePeakLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverLubeSensePeak).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverLubeSensePeakThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverLubeSensePeakColor).BeginInit();
            this.groupBox37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverLubeSenseGreaseQtyY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseGreaseQtyY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseGreaseQtyLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverLubeSenseGreaseQty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverLubeSenseGreaseQtyThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverLubeSenseGreaseQtyColor).BeginInit();
            this.groupBox36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverLubeSenseRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverLubeSenseRMSLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverLubeSenseRMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverLubeSenseRMSThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverLubeSenseRMSColor).BeginInit();
            this.ultraPanelOverlayUS.ClientArea.SuspendLayout();
            this.ultraPanelOverlayUS.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverUSMaxRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSMaxRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSMaxRMSLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverUSMaxRMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverUSMaxRMSThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverUSMaxRMSColor).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverUSCFY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSCFY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSCrestLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverUSCrest).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverUSCrestThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverUSCrestColor).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverUSPeakY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSPeakY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSPeakLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverUSPeak).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverUSPeakThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverUSPeakColor).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverUSRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverUSRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverlayUSRMSLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverUSRMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverUSRMSThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverUSRMSColor).BeginInit();
            this.ultraPanelOverAccelero.ClientArea.SuspendLayout();
            this.ultraPanelOverAccelero.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverVibAccPeakY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibAccPeakY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibAccPeakLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverVibAccPeak).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverVibAccPeakThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverVibAccPeakColor).BeginInit();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverVibAccCrestY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibAccCrestY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibAccCFLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverVibAccCrest).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverVibAccCFThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverVibAccCrestColor).BeginInit();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverVibVeloRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibVeloRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibVeloRMSLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverVibVeloRMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverVibVeloRMSThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverVibVeloRMSColor).BeginInit();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverVibAccRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibAccRMSY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverVibRMSAccLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverVibAccRMS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverVibRMSAccThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverVibAccRMSColor).BeginInit();
            this.ultraPanelOverMFL.ClientArea.SuspendLayout();
            this.ultraPanelOverMFL.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverMFLY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverMFLY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverMFLLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverMFL).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverMFLThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverMFLColor).BeginInit();
            this.ultraPanelOverRPM.ClientArea.SuspendLayout();
            this.ultraPanelOverRPM.SuspendLayout();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverRPMY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverRPMY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverRPMLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverRPM).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverRPMThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverRPMColor).BeginInit();
            this.ultraPanelOverTemperature.ClientArea.SuspendLayout();
            this.ultraPanelOverTemperature.SuspendLayout();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverTempValueY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverTempValueY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverTempLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverTempValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverTempThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverTempValueColor).BeginInit();
            this.ultraPanelOverHumidity.ClientArea.SuspendLayout();
            this.ultraPanelOverHumidity.SuspendLayout();
            this.groupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverHumDryTempY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverHumDryTempY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverHumDryTempLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverHumDryTemp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverHumDryTempThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverHumDryTempColor).BeginInit();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.unOverHumRelHumY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverHumRelHumY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucOverHumRelHumLineStyle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucShowOverHumRelHum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nOverHumRelHumThikness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ucpOverHumRelHumColor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.utabGraphOptions).BeginInit();
            this.utabGraphOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ucSchema).BeginInit();
            this.ultraPanelBottom.ClientArea.SuspendLayout();
            this.ultraPanelBottom.SuspendLayout();
            this.SuspendLayout();
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraGroupBox2.Controls.Add(this.ucEvents);
            this.ultraGroupBox2.Controls.Add(this.dtpMesTo);
            this.ultraGroupBox2.Controls.Add(this.dtpMesFrom);
            this.ultraGroupBox2.Controls.Add(this.txtMostResNumber);
            this.ultraGroupBox2.Controls.Add(this.label1);
            this.ultraGroupBox2.Controls.Add(this.optMesEvent);
            this.ultraGroupBox2.Controls.Add(this.optAllMes);
            this.ultraGroupBox2.Controls.Add(this.label24);
            this.ultraGroupBox2.Controls.Add(this.label23);
            this.ultraGroupBox2.Controls.Add(this.label22);
            this.ultraGroupBox2.Controls.Add(this.optDateRange);
            this.ultraGroupBox2.Controls.Add(this.optMostRecent);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            appearance118.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucEvents.DisplayLayout.Appearance = appearance118;
            ultraGridColumn231.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn231.Header.VisiblePosition = 0;
            ultraGridColumn231.Hidden = true;
            ultraGridColumn232.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn232.Header.VisiblePosition = 1;
            ultraGridColumn232.Hidden = true;
            ultraGridColumn233.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn233.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn233.Header.VisiblePosition = 2;
            ultraGridColumn234.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn234.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn234.Header.VisiblePosition = 3;
            ultraGridColumn234.Width = 190;
            ultraGridBand23.Columns.AddRange(new object[] {
            ultraGridColumn231,
            ultraGridColumn232,
            ultraGridColumn233,
            ultraGridColumn234});
            this.ucEvents.DisplayLayout.BandsSerializer.Add(ultraGridBand23);
            this.ucEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucEvents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance119.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance119.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance119.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance119.BorderColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.GroupByBox.Appearance = appearance119;
            appearance120.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucEvents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance120;
            this.ucEvents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance121.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance121.BackColor2 = System.Drawing.SystemColors.Control;
            appearance121.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance121.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucEvents.DisplayLayout.GroupByBox.PromptAppearance = appearance121;
            this.ucEvents.DisplayLayout.MaxColScrollRegions = 1;
            this.ucEvents.DisplayLayout.MaxRowScrollRegions = 1;
            appearance122.BackColor = System.Drawing.SystemColors.Window;
            appearance122.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucEvents.DisplayLayout.Override.ActiveCellAppearance = appearance122;
            appearance123.BackColor = System.Drawing.SystemColors.Highlight;
            appearance123.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucEvents.DisplayLayout.Override.ActiveRowAppearance = appearance123;
            this.ucEvents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucEvents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance124.BackColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.Override.CardAreaAppearance = appearance124;
            appearance125.BorderColor = System.Drawing.Color.Silver;
            appearance125.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucEvents.DisplayLayout.Override.CellAppearance = appearance125;
            this.ucEvents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucEvents.DisplayLayout.Override.CellPadding = 0;
            appearance126.BackColor = System.Drawing.SystemColors.Control;
            appearance126.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance126.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance126.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance126.BorderColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.Override.GroupByRowAppearance = appearance126;
            resources.ApplyResources(appearance127, "appearance10");
            this.ucEvents.DisplayLayout.Override.HeaderAppearance = appearance127;
            this.ucEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucEvents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance128.BackColor = System.Drawing.SystemColors.Window;
            appearance128.BorderColor = System.Drawing.Color.Silver;
            this.ucEvents.DisplayLayout.Override.RowAppearance = appearance128;
            this.ucEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance129.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucEvents.DisplayLayout.Override.TemplateAddRowAppearance = appearance129;
            this.ucEvents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucEvents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucEvents.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucEvents.DisplayMember = "EventDescription";
            this.ucEvents.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucEvents.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucEvents, "ucEvents");
            this.ucEvents.Name = "ucEvents";
            this.ucEvents.ValueMember = "EventID";
            this.dtpMesTo.DateTime = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.dtpMesTo, "dtpMesTo");
            this.dtpMesTo.Name = "dtpMesTo";
            this.dtpMesTo.Value = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            this.dtpMesFrom.DateTime = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.dtpMesFrom, "dtpMesFrom");
            this.dtpMesFrom.Name = "dtpMesFrom";
            this.dtpMesFrom.Value = new System.DateTime(2012, 3, 13, 0, 0, 0, 0);
            this.dtpMesFrom.ValueChanged += new System.EventHandler(this.dtpMesFrom_ValueChanged);
            resources.ApplyResources(this.txtMostResNumber, "txtMostResNumber");
            this.txtMostResNumber.MinValue = 0;
            this.txtMostResNumber.Name = "txtMostResNumber";
            this.txtMostResNumber.PromptChar = ' ';
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.optMesEvent, "optMesEvent");
            this.optMesEvent.Name = "optMesEvent";
            this.optMesEvent.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.optAllMes, "optAllMes");
            this.optAllMes.Name = "optAllMes";
            this.optAllMes.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            resources.ApplyResources(this.optDateRange, "optDateRange");
            this.optDateRange.Name = "optDateRange";
            this.optDateRange.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.optMostRecent, "optMostRecent");
            this.optMostRecent.Name = "optMostRecent";
            this.optMostRecent.UseVisualStyleBackColor = true;
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelTop);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelAll);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelHumidity);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelRPM);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelMFL);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelTemperature);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelMainGraph);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelUS);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanelAccelero);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraPanelTop.ClientArea.Controls.Add(this.chkStaticTrendLabelUnderline);
            this.ultraPanelTop.ClientArea.Controls.Add(this.chkStaticTrendLabelItalic);
            this.ultraPanelTop.ClientArea.Controls.Add(this.chkStaticTrendLabelBold);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel130);
            this.ultraPanelTop.ClientArea.Controls.Add(this.cbStaticTrendLabelFont);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulDeskForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpDeskForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulGraphForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpGraphForeground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulGraphBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpGraphBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpEventColor);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel23);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ulDeskBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ucpDeskBackground);
            this.ultraPanelTop.ClientArea.Controls.Add(this.uceSensorGroup);
            this.ultraPanelTop.ClientArea.Controls.Add(this.ultraLabel54);
            resources.ApplyResources(this.ultraPanelTop, "ultraPanelTop");
            this.ultraPanelTop.Name = "ultraPanelTop";
            resources.ApplyResources(this.chkStaticTrendLabelUnderline, "chkStaticTrendLabelUnderline");
            this.chkStaticTrendLabelUnderline.Name = "chkStaticTrendLabelUnderline";
            this.chkStaticTrendLabelUnderline.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkStaticTrendLabelItalic, "chkStaticTrendLabelItalic");
            this.chkStaticTrendLabelItalic.Name = "chkStaticTrendLabelItalic";
            this.chkStaticTrendLabelItalic.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkStaticTrendLabelBold, "chkStaticTrendLabelBold");
            this.chkStaticTrendLabelBold.Name = "chkStaticTrendLabelBold";
            this.chkStaticTrendLabelBold.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ultraLabel130, "ultraLabel130");
            this.ultraLabel130.Name = "ultraLabel130";
            this.cbStaticTrendLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStaticTrendLabelFont, "cbStaticTrendLabelFont");
            this.cbStaticTrendLabelFont.Name = "cbStaticTrendLabelFont";
            resources.ApplyResources(this.ulDeskForeground, "ulDeskForeground");
            this.ulDeskForeground.Name = "ulDeskForeground";
            this.ucpDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpDeskForeground, "ucpDeskForeground");
            this.ucpDeskForeground.Name = "ucpDeskForeground";
            resources.ApplyResources(this.ulGraphForeground, "ulGraphForeground");
            this.ulGraphForeground.Name = "ulGraphForeground";
            this.ucpGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpGraphForeground, "ucpGraphForeground");
            this.ucpGraphForeground.Name = "ucpGraphForeground";
            resources.ApplyResources(this.ulGraphBackground, "ulGraphBackground");
            this.ulGraphBackground.Name = "ulGraphBackground";
            this.ucpGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpGraphBackground, "ucpGraphBackground");
            this.ucpGraphBackground.Name = "ucpGraphBackground";
            this.ucpEventColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpEventColor, "ucpEventColor");
            this.ucpEventColor.Name = "ucpEventColor";
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            resources.ApplyResources(this.ulDeskBackground, "ulDeskBackground");
            this.ulDeskBackground.Name = "ulDeskBackground";
            this.ucpDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpDeskBackground, "ucpDeskBackground");
            this.ucpDeskBackground.Name = "ucpDeskBackground";
            this.uceSensorGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceSensorGroup, "uceSensorGroup");
            this.uceSensorGroup.Name = "uceSensorGroup";
            this.uceSensorGroup.SelectionChanged += new System.EventHandler(this.uceSensorGroup_SelectionChanged);
            resources.ApplyResources(this.ultraLabel54, "ultraLabel54");
            this.ultraLabel54.Name = "ultraLabel54";
            this.ultraPanelAll.ClientArea.Controls.Add(this.groupBox1);
            this.ultraPanelAll.ClientArea.Controls.Add(this.ucShowAlarm);
            this.ultraPanelAll.ClientArea.Controls.Add(this.ucShowEvents);
            resources.ApplyResources(this.ultraPanelAll, "ultraPanelAll");
            this.ultraPanelAll.Name = "ultraPanelAll";
            this.groupBox1.Controls.Add(this.ucXLineStyle);
            this.groupBox1.Controls.Add(this.ucXMinorGrid);
            this.groupBox1.Controls.Add(this.ucXMajorGrid);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.nXThikness);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ucpXLineColor);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.ucXLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem16.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            valueListItem17.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.ucXLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem16,
            valueListItem17,
            valueListItem18});
            resources.ApplyResources(this.ucXLineStyle, "ucXLineStyle");
            this.ucXLineStyle.Name = "ucXLineStyle";
            this.ucXLineStyle.TabStop = false;
            resources.ApplyResources(this.ucXMinorGrid, "ucXMinorGrid");
            this.ucXMinorGrid.Name = "ucXMinorGrid";
            resources.ApplyResources(this.ucXMajorGrid, "ucXMajorGrid");
            this.ucXMajorGrid.Name = "ucXMajorGrid";
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            resources.ApplyResources(this.nXThikness, "nXThikness");
            this.nXThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nXThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nXThikness.Name = "nXThikness";
            this.nXThikness.TabStop = false;
            this.nXThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.ucpXLineColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpXLineColor, "ucpXLineColor");
            this.ucpXLineColor.Name = "ucpXLineColor";
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            resources.ApplyResources(this.ucShowAlarm, "ucShowAlarm");
            this.ucShowAlarm.Name = "ucShowAlarm";
            resources.ApplyResources(this.ucShowEvents, "ucShowEvents");
            this.ucShowEvents.Name = "ucShowEvents";
            this.ultraPanelHumidity.ClientArea.Controls.Add(this.groupBox14);
            this.ultraPanelHumidity.ClientArea.Controls.Add(this.groupBox13);
            resources.ApplyResources(this.ultraPanelHumidity, "ultraPanelHumidity");
            this.ultraPanelHumidity.Name = "ultraPanelHumidity";
            this.groupBox14.Controls.Add(this.ucHumDryTempPointStyle);
            this.groupBox14.Controls.Add(this.unMainHumDryTempY);
            this.groupBox14.Controls.Add(this.ucMainHumDryTempY);
            this.groupBox14.Controls.Add(this.ucHumDryTempLineStyle);
            this.groupBox14.Controls.Add(this.ucShowHumDryTemp);
            this.groupBox14.Controls.Add(this.ultraLabel42);
            this.groupBox14.Controls.Add(this.nHumDryTempThikness);
            this.groupBox14.Controls.Add(this.ultraLabel43);
            this.groupBox14.Controls.Add(this.ucpHumDryTempColor);
            this.groupBox14.Controls.Add(this.ultraLabel44);
            this.groupBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            this.ucHumDryTempPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucHumDryTempPointStyle, "ucHumDryTempPointStyle");
            this.ucHumDryTempPointStyle.Name = "ucHumDryTempPointStyle";
            resources.ApplyResources(this.unMainHumDryTempY, "unMainHumDryTempY");
            this.unMainHumDryTempY.MinValue = 0;
            this.unMainHumDryTempY.Name = "unMainHumDryTempY";
            this.unMainHumDryTempY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainHumDryTempY, "ucMainHumDryTempY");
            this.ucMainHumDryTempY.Name = "ucMainHumDryTempY";
            this.ucHumDryTempLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucHumDryTempLineStyle, "ucHumDryTempLineStyle");
            this.ucHumDryTempLineStyle.Name = "ucHumDryTempLineStyle";
            appearance130.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this.ucShowHumDryTemp.Appearance = appearance130;
            resources.ApplyResources(this.ucShowHumDryTemp, "ucShowHumDryTemp");
            this.ucShowHumDryTemp.Name = "ucShowHumDryTemp";
            resources.ApplyResources(this.ultraLabel42, "ultraLabel42");
            this.ultraLabel42.Name = "ultraLabel42";
            resources.ApplyResources(this.nHumDryTempThikness, "nHumDryTempThikness");
            this.nHumDryTempThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nHumDryTempThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nHumDryTempThikness.Name = "nHumDryTempThikness";
            this.nHumDryTempThikness.TabStop = false;
            this.nHumDryTempThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel43, "ultraLabel43");
            this.ultraLabel43.Name = "ultraLabel43";
            this.ucpHumDryTempColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpHumDryTempColor, "ucpHumDryTempColor");
            this.ucpHumDryTempColor.Name = "ucpHumDryTempColor";
            resources.ApplyResources(this.ultraLabel44, "ultraLabel44");
            this.ultraLabel44.Name = "ultraLabel44";
            this.groupBox13.Controls.Add(this.ucHumRelHumPointStyle);
            this.groupBox13.Controls.Add(this.unMainHumRelHumY);
            this.groupBox13.Controls.Add(this.ucMainHumRelHumY);
            this.groupBox13.Controls.Add(this.ucHumRelHumLineStyle);
            this.groupBox13.Controls.Add(this.ucShowHumRelHum);
            this.groupBox13.Controls.Add(this.ultraLabel39);
            this.groupBox13.Controls.Add(this.nHumRelHumThikness);
            this.groupBox13.Controls.Add(this.ultraLabel40);
            this.groupBox13.Controls.Add(this.ucpHumRelHumColor);
            this.groupBox13.Controls.Add(this.ultraLabel41);
            this.groupBox13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            this.ucHumRelHumPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucHumRelHumPointStyle, "ucHumRelHumPointStyle");
            this.ucHumRelHumPointStyle.Name = "ucHumRelHumPointStyle";
            resources.ApplyResources(this.unMainHumRelHumY, "unMainHumRelHumY");
            this.unMainHumRelHumY.MinValue = 0;
            this.unMainHumRelHumY.Name = "unMainHumRelHumY";
            this.unMainHumRelHumY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainHumRelHumY, "ucMainHumRelHumY");
            this.ucMainHumRelHumY.Name = "ucMainHumRelHumY";
            this.ucHumRelHumLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucHumRelHumLineStyle, "ucHumRelHumLineStyle");
            this.ucHumRelHumLineStyle.Name = "ucHumRelHumLineStyle";
            appearance131.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            this.ucShowHumRelHum.Appearance = appearance131;
            resources.ApplyResources(this.ucShowHumRelHum, "ucShowHumRelHum");
            this.ucShowHumRelHum.Name = "ucShowHumRelHum";
            resources.ApplyResources(this.ultraLabel39, "ultraLabel39");
            this.ultraLabel39.Name = "ultraLabel39";
            resources.ApplyResources(this.nHumRelHumThikness, "nHumRelHumThikness");
            this.nHumRelHumThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nHumRelHumThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nHumRelHumThikness.Name = "nHumRelHumThikness";
            this.nHumRelHumThikness.TabStop = false;
            this.nHumRelHumThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel40, "ultraLabel40");
            this.ultraLabel40.Name = "ultraLabel40";
            this.ucpHumRelHumColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpHumRelHumColor, "ucpHumRelHumColor");
            this.ucpHumRelHumColor.Name = "ucpHumRelHumColor";
            resources.ApplyResources(this.ultraLabel41, "ultraLabel41");
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraPanelRPM.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanelRPM.ClientArea.Controls.Add(this.groupBox16);
            resources.ApplyResources(this.ultraPanelRPM, "ultraPanelRPM");
            this.ultraPanelRPM.Name = "ultraPanelRPM";
            this.groupBox16.Controls.Add(this.ucRPMPointStyle);
            this.groupBox16.Controls.Add(this.unMainRPMValueY);
            this.groupBox16.Controls.Add(this.ucMainRPMValueY);
            this.groupBox16.Controls.Add(this.ucRPMLineStyle);
            this.groupBox16.Controls.Add(this.ucShowRPMValue);
            this.groupBox16.Controls.Add(this.ultraLabel48);
            this.groupBox16.Controls.Add(this.nRPMThikness);
            this.groupBox16.Controls.Add(this.ultraLabel49);
            this.groupBox16.Controls.Add(this.ucpRPMValueColor);
            this.groupBox16.Controls.Add(this.ultraLabel50);
            this.groupBox16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            this.ucRPMPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucRPMPointStyle, "ucRPMPointStyle");
            this.ucRPMPointStyle.Name = "ucRPMPointStyle";
            resources.ApplyResources(this.unMainRPMValueY, "unMainRPMValueY");
            this.unMainRPMValueY.MinValue = 0;
            this.unMainRPMValueY.Name = "unMainRPMValueY";
            this.unMainRPMValueY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainRPMValueY, "ucMainRPMValueY");
            this.ucMainRPMValueY.Name = "ucMainRPMValueY";
            this.ucRPMLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucRPMLineStyle, "ucRPMLineStyle");
            this.ucRPMLineStyle.Name = "ucRPMLineStyle";
            appearance132.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            this.ucShowRPMValue.Appearance = appearance132;
            resources.ApplyResources(this.ucShowRPMValue, "ucShowRPMValue");
            this.ucShowRPMValue.Name = "ucShowRPMValue";
            resources.ApplyResources(this.ultraLabel48, "ultraLabel48");
            this.ultraLabel48.Name = "ultraLabel48";
            resources.ApplyResources(this.nRPMThikness, "nRPMThikness");
            this.nRPMThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nRPMThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nRPMThikness.Name = "nRPMThikness";
            this.nRPMThikness.TabStop = false;
            this.nRPMThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel49, "ultraLabel49");
            this.ultraLabel49.Name = "ultraLabel49";
            this.ucpRPMValueColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpRPMValueColor, "ucpRPMValueColor");
            this.ucpRPMValueColor.Name = "ucpRPMValueColor";
            resources.ApplyResources(this.ultraLabel50, "ultraLabel50");
            this.ultraLabel50.Name = "ultraLabel50";
            this.ultraPanelMFL.ClientArea.Controls.Add(this.groupBox17);
            resources.ApplyResources(this.ultraPanelMFL, "ultraPanelMFL");
            this.ultraPanelMFL.Name = "ultraPanelMFL";
            this.groupBox17.Controls.Add(this.ucMFLPointStyle);
            this.groupBox17.Controls.Add(this.unMainMFLValueY);
            this.groupBox17.Controls.Add(this.ucMainMFLValueY);
            this.groupBox17.Controls.Add(this.ucMFLLineStyle);
            this.groupBox17.Controls.Add(this.ucShowMFLValue);
            this.groupBox17.Controls.Add(this.ultraLabel51);
            this.groupBox17.Controls.Add(this.nMFLThikness);
            this.groupBox17.Controls.Add(this.ultraLabel52);
            this.groupBox17.Controls.Add(this.ucpMFLValueColor);
            this.groupBox17.Controls.Add(this.ultraLabel53);
            this.groupBox17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox17, "groupBox17");
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.TabStop = false;
            this.ucMFLPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucMFLPointStyle, "ucMFLPointStyle");
            this.ucMFLPointStyle.Name = "ucMFLPointStyle";
            resources.ApplyResources(this.unMainMFLValueY, "unMainMFLValueY");
            this.unMainMFLValueY.MinValue = 0;
            this.unMainMFLValueY.Name = "unMainMFLValueY";
            this.unMainMFLValueY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainMFLValueY, "ucMainMFLValueY");
            this.ucMainMFLValueY.Name = "ucMainMFLValueY";
            this.ucMFLLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucMFLLineStyle, "ucMFLLineStyle");
            this.ucMFLLineStyle.Name = "ucMFLLineStyle";
            appearance133.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            this.ucShowMFLValue.Appearance = appearance133;
            resources.ApplyResources(this.ucShowMFLValue, "ucShowMFLValue");
            this.ucShowMFLValue.Name = "ucShowMFLValue";
            resources.ApplyResources(this.ultraLabel51, "ultraLabel51");
            this.ultraLabel51.Name = "ultraLabel51";
            resources.ApplyResources(this.nMFLThikness, "nMFLThikness");
            this.nMFLThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nMFLThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nMFLThikness.Name = "nMFLThikness";
            this.nMFLThikness.TabStop = false;
            this.nMFLThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel52, "ultraLabel52");
            this.ultraLabel52.Name = "ultraLabel52";
            this.ucpMFLValueColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpMFLValueColor, "ucpMFLValueColor");
            this.ucpMFLValueColor.Name = "ucpMFLValueColor";
            resources.ApplyResources(this.ultraLabel53, "ultraLabel53");
            this.ultraLabel53.Name = "ultraLabel53";
            this.ultraPanelTemperature.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanelTemperature.ClientArea.Controls.Add(this.groupBox15);
            resources.ApplyResources(this.ultraPanelTemperature, "ultraPanelTemperature");
            this.ultraPanelTemperature.Name = "ultraPanelTemperature";
            this.groupBox15.Controls.Add(this.ucTempPointStyle);
            this.groupBox15.Controls.Add(this.unMainTempValueY);
            this.groupBox15.Controls.Add(this.ucMainTempValueY);
            this.groupBox15.Controls.Add(this.ucTempLineStyle);
            this.groupBox15.Controls.Add(this.ucShowTempValue);
            this.groupBox15.Controls.Add(this.ultraLabel45);
            this.groupBox15.Controls.Add(this.nTempThikness);

        }
    }
}
