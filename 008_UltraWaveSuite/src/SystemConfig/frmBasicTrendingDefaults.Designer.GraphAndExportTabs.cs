namespace UltraWave_Suite.SystemConfig
{
    partial class frmBasicTrendingDefaults
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBasicTrendingDefaults));
            Infragistics.Win.ValueListItem valueListItem115 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem116 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem117 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem124 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem125 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem126 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem127 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem128 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem129 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem130 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem118 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem119 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem120 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem121 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem122 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem123 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Save Overlay Settings [Ctrl+S]", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem55 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem56 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem57 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            resources.ApplyResources(this.ucpTimeDomainGraphForeground, "ucpTimeDomainGraphForeground");
            this.ucpTimeDomainGraphForeground.Name = "ucpTimeDomainGraphForeground";
            resources.ApplyResources(this.chkTimeDomainMainTitleBold, "chkTimeDomainMainTitleBold");
            this.chkTimeDomainMainTitleBold.Name = "chkTimeDomainMainTitleBold";
            this.chkTimeDomainMainTitleBold.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ultraLabel127, "ultraLabel127");
            this.ultraLabel127.Name = "ultraLabel127";
            resources.ApplyResources(this.ultraLabel118, "ultraLabel118");
            this.ultraLabel118.Name = "ultraLabel118";
            this.cbTimeDomainLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTimeDomainLabelFont, "cbTimeDomainLabelFont");
            this.cbTimeDomainLabelFont.Name = "cbTimeDomainLabelFont";
            resources.ApplyResources(this.ultraLabel126, "ultraLabel126");
            this.ultraLabel126.Name = "ultraLabel126";
            this.ucpTimeDomainDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainDeskBackground, "ucpTimeDomainDeskBackground");
            this.ucpTimeDomainDeskBackground.Name = "ucpTimeDomainDeskBackground";
            this.cbTimeDomainMainTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbTimeDomainMainTitleFont, "cbTimeDomainMainTitleFont");
            this.cbTimeDomainMainTitleFont.Name = "cbTimeDomainMainTitleFont";
            this.ucpTimeDomainGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainGraphBackground, "ucpTimeDomainGraphBackground");
            this.ucpTimeDomainGraphBackground.Name = "ucpTimeDomainGraphBackground";
            resources.ApplyResources(this.ultraLabel120, "ultraLabel120");
            this.ultraLabel120.Name = "ultraLabel120";
            this.ucpTimeDomainCurveColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpTimeDomainCurveColor, "ucpTimeDomainCurveColor");
            this.ucpTimeDomainCurveColor.Name = "ucpTimeDomainCurveColor";
            resources.ApplyResources(this.ultraLabel119, "ultraLabel119");
            this.ultraLabel119.Name = "ultraLabel119";
            this.ultraPanelDomainTop.ClientArea.Controls.Add(this.ultraLabel131);
            this.ultraPanelDomainTop.ClientArea.Controls.Add(this.ultraOptionSetDomain);
            resources.ApplyResources(this.ultraPanelDomainTop, "ultraPanelDomainTop");
            this.ultraPanelDomainTop.Name = "ultraPanelDomainTop";
            resources.ApplyResources(this.ultraLabel131, "ultraLabel131");
            this.ultraLabel131.Name = "ultraLabel131";
            this.ultraOptionSetDomain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetDomain.CheckedIndex = 0;
            this.ultraOptionSetDomain.ItemOrigin = new System.Drawing.Point(4, 0);
            valueListItem115.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem115.DataValue = ((byte)(0));
            resources.ApplyResources(valueListItem115, "valueListItem115");
            valueListItem115.ForceApplyResources = "";
            valueListItem116.DataValue = ((byte)(1));
            resources.ApplyResources(valueListItem116, "valueListItem116");
            valueListItem116.ForceApplyResources = "";
            valueListItem117.DataValue = ((byte)(2));
            resources.ApplyResources(valueListItem117, "valueListItem117");
            valueListItem117.ForceApplyResources = "";
            this.ultraOptionSetDomain.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem115,
            valueListItem116,
            valueListItem117});
            this.ultraOptionSetDomain.ItemSpacingVertical = 12;
            resources.ApplyResources(this.ultraOptionSetDomain, "ultraOptionSetDomain");
            this.ultraOptionSetDomain.Name = "ultraOptionSetDomain";
            this.ultraOptionSetDomain.ValueChanged += new System.EventHandler(this.ultraOptionSetDomain_ValueChanged);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucFreqDomainPointStyle);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucFreqDomainLineStyle);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel143);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.nFreqDomainPointThikness);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel144);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.unFreqDomainY);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainLabelUnderline);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucFreqDomainY);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel121);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainLabelItalic);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainLabelBold);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainDeskForeground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainMainTitleUnderline);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainMainTitleItalic);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel122);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.chkFreqDomainMainTitleBold);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainGraphForeground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel128);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel125);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.cbFreqDomainLabelFont);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel123);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel129);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.cbFreqDomainMainTitleFont);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainDeskBackground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainGraphBackground);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ultraLabel124);
            this.ultraPanelFreqDomain.ClientArea.Controls.Add(this.ucpFreqDomainCurveColor);
            resources.ApplyResources(this.ultraPanelFreqDomain, "ultraPanelFreqDomain");
            this.ultraPanelFreqDomain.Name = "ultraPanelFreqDomain";
            this.ucFreqDomainPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucFreqDomainPointStyle, "ucFreqDomainPointStyle");
            this.ucFreqDomainPointStyle.Name = "ucFreqDomainPointStyle";
            this.ucFreqDomainPointStyle.TabStop = false;
            this.ucFreqDomainLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucFreqDomainLineStyle, "ucFreqDomainLineStyle");
            this.ucFreqDomainLineStyle.Name = "ucFreqDomainLineStyle";
            this.ucFreqDomainLineStyle.TabStop = false;
            resources.ApplyResources(this.ultraLabel143, "ultraLabel143");
            this.ultraLabel143.Name = "ultraLabel143";
            resources.ApplyResources(this.nFreqDomainPointThikness, "nFreqDomainPointThikness");
            this.nFreqDomainPointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nFreqDomainPointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nFreqDomainPointThikness.Name = "nFreqDomainPointThikness";
            this.nFreqDomainPointThikness.TabStop = false;
            this.nFreqDomainPointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel144, "ultraLabel144");
            this.ultraLabel144.Name = "ultraLabel144";
            resources.ApplyResources(this.unFreqDomainY, "unFreqDomainY");
            this.unFreqDomainY.MinValue = 0;
            this.unFreqDomainY.Name = "unFreqDomainY";
            this.unFreqDomainY.PromptChar = ' ';
            resources.ApplyResources(this.chkFreqDomainLabelUnderline, "chkFreqDomainLabelUnderline");
            this.chkFreqDomainLabelUnderline.Name = "chkFreqDomainLabelUnderline";
            this.chkFreqDomainLabelUnderline.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ucFreqDomainY, "ucFreqDomainY");
            this.ucFreqDomainY.Name = "ucFreqDomainY";
            resources.ApplyResources(this.ultraLabel121, "ultraLabel121");
            this.ultraLabel121.Name = "ultraLabel121";
            resources.ApplyResources(this.chkFreqDomainLabelItalic, "chkFreqDomainLabelItalic");
            this.chkFreqDomainLabelItalic.Name = "chkFreqDomainLabelItalic";
            this.chkFreqDomainLabelItalic.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkFreqDomainLabelBold, "chkFreqDomainLabelBold");
            this.chkFreqDomainLabelBold.Name = "chkFreqDomainLabelBold";
            this.chkFreqDomainLabelBold.UseVisualStyleBackColor = true;
            this.ucpFreqDomainDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainDeskForeground, "ucpFreqDomainDeskForeground");
            this.ucpFreqDomainDeskForeground.Name = "ucpFreqDomainDeskForeground";
            resources.ApplyResources(this.chkFreqDomainMainTitleUnderline, "chkFreqDomainMainTitleUnderline");
            this.chkFreqDomainMainTitleUnderline.Name = "chkFreqDomainMainTitleUnderline";
            this.chkFreqDomainMainTitleUnderline.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkFreqDomainMainTitleItalic, "chkFreqDomainMainTitleItalic");
            this.chkFreqDomainMainTitleItalic.Name = "chkFreqDomainMainTitleItalic";
            this.chkFreqDomainMainTitleItalic.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ultraLabel122, "ultraLabel122");
            this.ultraLabel122.Name = "ultraLabel122";
            resources.ApplyResources(this.chkFreqDomainMainTitleBold, "chkFreqDomainMainTitleBold");
            this.chkFreqDomainMainTitleBold.Name = "chkFreqDomainMainTitleBold";
            this.chkFreqDomainMainTitleBold.UseVisualStyleBackColor = true;
            this.ucpFreqDomainGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainGraphForeground, "ucpFreqDomainGraphForeground");
            this.ucpFreqDomainGraphForeground.Name = "ucpFreqDomainGraphForeground";
            resources.ApplyResources(this.ultraLabel128, "ultraLabel128");
            this.ultraLabel128.Name = "ultraLabel128";
            resources.ApplyResources(this.ultraLabel125, "ultraLabel125");
            this.ultraLabel125.Name = "ultraLabel125";
            this.cbFreqDomainLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFreqDomainLabelFont, "cbFreqDomainLabelFont");
            this.cbFreqDomainLabelFont.Name = "cbFreqDomainLabelFont";
            resources.ApplyResources(this.ultraLabel123, "ultraLabel123");
            this.ultraLabel123.Name = "ultraLabel123";
            resources.ApplyResources(this.ultraLabel129, "ultraLabel129");
            this.ultraLabel129.Name = "ultraLabel129";
            this.cbFreqDomainMainTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFreqDomainMainTitleFont, "cbFreqDomainMainTitleFont");
            this.cbFreqDomainMainTitleFont.Name = "cbFreqDomainMainTitleFont";
            this.ucpFreqDomainDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainDeskBackground, "ucpFreqDomainDeskBackground");
            this.ucpFreqDomainDeskBackground.Name = "ucpFreqDomainDeskBackground";
            this.ucpFreqDomainGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpFreqDomainGraphBackground, "ucpFreqDomainGraphBackground");
            this.ucpFreqDomainGraphBackground.Name = "ucpFreqDomainGraphBackground";
            resources.ApplyResources(this.ultraLabel124, "ultraLabel124");
            this.ultraLabel124.Name = "ultraLabel124";
            this.ucpFreqDomainCurveColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpFreqDomainCurveColor, "ucpFreqDomainCurveColor");
            this.ucpFreqDomainCurveColor.Name = "ucpFreqDomainCurveColor";
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucBasePointStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucInitialPointStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucBaseLineStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel149);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.nBasePointThikness);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel150);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucInitialLineStyle);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel147);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.nInitialPointThikness);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel148);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpBaseLineColor);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel139);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.unInitialBaseLineY);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.chkInitialBaseLineLabelUnderline);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucInitialBaseLineY);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel132);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.chkInitialBaseLineLabelItalic);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineDeskForeground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.chkInitialBaseLineLabelBold);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.checkBox4);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel133);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.checkBox5);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineGraphForeground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.checkBox6);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel134);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel135);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.cbInitialBaseLineLabelFont);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel136);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineDeskBackground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.comboBox2);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialBaseLineGraphBackground);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel137);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ucpInitialLineColor);
            this.ultraPanelInitialBaseLine.ClientArea.Controls.Add(this.ultraLabel138);
            resources.ApplyResources(this.ultraPanelInitialBaseLine, "ultraPanelInitialBaseLine");
            this.ultraPanelInitialBaseLine.Name = "ultraPanelInitialBaseLine";
            this.ucBasePointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucBasePointStyle, "ucBasePointStyle");
            this.ucBasePointStyle.Name = "ucBasePointStyle";
            this.ucBasePointStyle.TabStop = false;
            this.ucInitialPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucInitialPointStyle, "ucInitialPointStyle");
            this.ucInitialPointStyle.Name = "ucInitialPointStyle";
            this.ucInitialPointStyle.TabStop = false;
            this.ucBaseLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucBaseLineStyle, "ucBaseLineStyle");
            this.ucBaseLineStyle.Name = "ucBaseLineStyle";
            this.ucBaseLineStyle.TabStop = false;
            resources.ApplyResources(this.ultraLabel149, "ultraLabel149");
            this.ultraLabel149.Name = "ultraLabel149";
            resources.ApplyResources(this.nBasePointThikness, "nBasePointThikness");
            this.nBasePointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nBasePointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nBasePointThikness.Name = "nBasePointThikness";
            this.nBasePointThikness.TabStop = false;
            this.nBasePointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel150, "ultraLabel150");
            this.ultraLabel150.Name = "ultraLabel150";
            this.ucInitialLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ucInitialLineStyle, "ucInitialLineStyle");
            this.ucInitialLineStyle.Name = "ucInitialLineStyle";
            this.ucInitialLineStyle.TabStop = false;
            resources.ApplyResources(this.ultraLabel147, "ultraLabel147");
            this.ultraLabel147.Name = "ultraLabel147";
            resources.ApplyResources(this.nInitialPointThikness, "nInitialPointThikness");
            this.nInitialPointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nInitialPointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nInitialPointThikness.Name = "nInitialPointThikness";
            this.nInitialPointThikness.TabStop = false;
            this.nInitialPointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel148, "ultraLabel148");
            this.ultraLabel148.Name = "ultraLabel148";
            this.ucpBaseLineColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpBaseLineColor, "ucpBaseLineColor");
            this.ucpBaseLineColor.Name = "ucpBaseLineColor";
            resources.ApplyResources(this.ultraLabel139, "ultraLabel139");
            this.ultraLabel139.Name = "ultraLabel139";
            resources.ApplyResources(this.unInitialBaseLineY, "unInitialBaseLineY");
            this.unInitialBaseLineY.MinValue = 0;
            this.unInitialBaseLineY.Name = "unInitialBaseLineY";
            this.unInitialBaseLineY.PromptChar = ' ';
            resources.ApplyResources(this.chkInitialBaseLineLabelUnderline, "chkInitialBaseLineLabelUnderline");
            this.chkInitialBaseLineLabelUnderline.Name = "chkInitialBaseLineLabelUnderline";
            this.chkInitialBaseLineLabelUnderline.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ucInitialBaseLineY, "ucInitialBaseLineY");
            this.ucInitialBaseLineY.Name = "ucInitialBaseLineY";
            resources.ApplyResources(this.ultraLabel132, "ultraLabel132");
            this.ultraLabel132.Name = "ultraLabel132";
            resources.ApplyResources(this.chkInitialBaseLineLabelItalic, "chkInitialBaseLineLabelItalic");
            this.chkInitialBaseLineLabelItalic.Name = "chkInitialBaseLineLabelItalic";
            this.chkInitialBaseLineLabelItalic.UseVisualStyleBackColor = true;
            this.ucpInitialBaseLineDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineDeskForeground, "ucpInitialBaseLineDeskForeground");
            this.ucpInitialBaseLineDeskForeground.Name = "ucpInitialBaseLineDeskForeground";
            resources.ApplyResources(this.chkInitialBaseLineLabelBold, "chkInitialBaseLineLabelBold");
            this.chkInitialBaseLineLabelBold.Name = "chkInitialBaseLineLabelBold";
            this.chkInitialBaseLineLabelBold.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ultraLabel133, "ultraLabel133");
            this.ultraLabel133.Name = "ultraLabel133";
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.ucpInitialBaseLineGraphForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineGraphForeground, "ucpInitialBaseLineGraphForeground");
            this.ucpInitialBaseLineGraphForeground.Name = "ucpInitialBaseLineGraphForeground";
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ultraLabel134, "ultraLabel134");
            this.ultraLabel134.Name = "ultraLabel134";
            resources.ApplyResources(this.ultraLabel135, "ultraLabel135");
            this.ultraLabel135.Name = "ultraLabel135";
            this.cbInitialBaseLineLabelFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbInitialBaseLineLabelFont, "cbInitialBaseLineLabelFont");
            this.cbInitialBaseLineLabelFont.Name = "cbInitialBaseLineLabelFont";
            resources.ApplyResources(this.ultraLabel136, "ultraLabel136");
            this.ultraLabel136.Name = "ultraLabel136";
            this.ucpInitialBaseLineDeskBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineDeskBackground, "ucpInitialBaseLineDeskBackground");
            this.ucpInitialBaseLineDeskBackground.Name = "ucpInitialBaseLineDeskBackground";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            this.ucpInitialBaseLineGraphBackground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpInitialBaseLineGraphBackground, "ucpInitialBaseLineGraphBackground");
            this.ucpInitialBaseLineGraphBackground.Name = "ucpInitialBaseLineGraphBackground";
            resources.ApplyResources(this.ultraLabel137, "ultraLabel137");
            this.ultraLabel137.Name = "ultraLabel137";
            this.ucpInitialLineColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpInitialLineColor, "ucpInitialLineColor");
            this.ucpInitialLineColor.Name = "ucpInitialLineColor";
            resources.ApplyResources(this.ultraLabel138, "ultraLabel138");
            this.ultraLabel138.Name = "ultraLabel138";
            this.ultraTabPageControl5.Controls.Add(this.ultraPanelEportImage);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraPanelEportImage.ClientArea.Controls.Add(this.groupBox40);
            this.ultraPanelEportImage.ClientArea.Controls.Add(this.groupBox38);
            this.ultraPanelEportImage.ClientArea.Controls.Add(this.groupBox39);
            resources.ApplyResources(this.ultraPanelEportImage, "ultraPanelEportImage");
            this.ultraPanelEportImage.Name = "ultraPanelEportImage";
            this.groupBox40.Controls.Add(this.ultraOptionExportUnit);
            this.groupBox40.Controls.Add(this.ucExportImageLargeFont);
            this.groupBox40.Controls.Add(this.unExportImageDPI);
            this.groupBox40.Controls.Add(this.ultraLabel142);
            this.groupBox40.Controls.Add(this.ultraLabel141);
            this.groupBox40.Controls.Add(this.unExportImageHeight);
            this.groupBox40.Controls.Add(this.unExportImageWidth);
            this.groupBox40.Controls.Add(this.ultraLabel140);
            resources.ApplyResources(this.groupBox40, "groupBox40");
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.TabStop = false;
            this.ultraOptionExportUnit.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionExportUnit.CheckedIndex = 0;
            valueListItem124.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem124.DataValue = "Pixels";
            resources.ApplyResources(valueListItem124, "valueListItem124");
            valueListItem124.ForceApplyResources = "";
            valueListItem125.DataValue = "Millimeters";
            resources.ApplyResources(valueListItem125, "valueListItem125");
            valueListItem125.ForceApplyResources = "";
            valueListItem126.DataValue = "Inches";
            resources.ApplyResources(valueListItem126, "valueListItem126");
            valueListItem126.ForceApplyResources = "";
            valueListItem127.DataValue = "Points";
            resources.ApplyResources(valueListItem127, "valueListItem127");
            valueListItem127.ForceApplyResources = "";
            this.ultraOptionExportUnit.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem124,
            valueListItem125,
            valueListItem126,
            valueListItem127});
            this.ultraOptionExportUnit.ItemSpacingHorizontal = 64;
            this.ultraOptionExportUnit.ItemSpacingVertical = 4;
            resources.ApplyResources(this.ultraOptionExportUnit, "ultraOptionExportUnit");
            this.ultraOptionExportUnit.Name = "ultraOptionExportUnit";
            this.ultraOptionExportUnit.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            resources.ApplyResources(this.ucExportImageLargeFont, "ucExportImageLargeFont");
            this.ucExportImageLargeFont.Name = "ucExportImageLargeFont";
            this.ucExportImageLargeFont.CheckedChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            resources.ApplyResources(this.unExportImageDPI, "unExportImageDPI");
            this.unExportImageDPI.MinValue = 0;
            this.unExportImageDPI.Name = "unExportImageDPI";
            this.unExportImageDPI.PromptChar = ' ';
            this.unExportImageDPI.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            resources.ApplyResources(this.ultraLabel142, "ultraLabel142");
            this.ultraLabel142.Name = "ultraLabel142";
            resources.ApplyResources(this.ultraLabel141, "ultraLabel141");
            this.ultraLabel141.Name = "ultraLabel141";
            resources.ApplyResources(this.unExportImageHeight, "unExportImageHeight");
            this.unExportImageHeight.MinValue = 0;
            this.unExportImageHeight.Name = "unExportImageHeight";
            this.unExportImageHeight.PromptChar = ' ';
            this.unExportImageHeight.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            resources.ApplyResources(this.unExportImageWidth, "unExportImageWidth");
            this.unExportImageWidth.MinValue = 0;
            this.unExportImageWidth.Name = "unExportImageWidth";
            this.unExportImageWidth.PromptChar = ' ';
            this.unExportImageWidth.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            resources.ApplyResources(this.ultraLabel140, "ultraLabel140");
            this.ultraLabel140.Name = "ultraLabel140";
            this.groupBox38.Controls.Add(this.ultraOptionExportDest);
            this.groupBox38.Controls.Add(this.ExportImageFilePath);
            this.groupBox38.Controls.Add(this.ExportImageBrowseBtn);
            resources.ApplyResources(this.groupBox38, "groupBox38");
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.TabStop = false;
            this.ultraOptionExportDest.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionExportDest.CheckedIndex = 0;
            valueListItem128.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem128.DataValue = "ClipBoard";
            resources.ApplyResources(valueListItem128, "valueListItem128");
            valueListItem128.ForceApplyResources = "";
            valueListItem129.DataValue = "File";
            resources.ApplyResources(valueListItem129, "valueListItem129");
            valueListItem129.ForceApplyResources = "";
            valueListItem130.DataValue = "Printer";
            resources.ApplyResources(valueListItem130, "valueListItem130");
            valueListItem130.ForceApplyResources = "";
            this.ultraOptionExportDest.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem128,
            valueListItem129,
            valueListItem130});
            this.ultraOptionExportDest.ItemSpacingHorizontal = 64;
            this.ultraOptionExportDest.ItemSpacingVertical = 4;
            resources.ApplyResources(this.ultraOptionExportDest, "ultraOptionExportDest");
            this.ultraOptionExportDest.Name = "ultraOptionExportDest";
            this.ultraOptionExportDest.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            resources.ApplyResources(this.ExportImageFilePath, "ExportImageFilePath");
            this.ExportImageFilePath.Name = "ExportImageFilePath";
            this.ExportImageFilePath.ReadOnly = true;
            resources.ApplyResources(this.ExportImageBrowseBtn, "ExportImageBrowseBtn");
            this.ExportImageBrowseBtn.Name = "ExportImageBrowseBtn";
            this.ExportImageBrowseBtn.UseVisualStyleBackColor = true;
            this.ExportImageBrowseBtn.Click += new System.EventHandler(this.ExportImageBrowseBtn_Click);
            this.groupBox39.Controls.Add(this.ultraOptionExportType);
            resources.ApplyResources(this.groupBox39, "groupBox39");
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.TabStop = false;
            this.ultraOptionExportType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionExportType.CheckedIndex = 4;
            this.ultraOptionExportType.ItemOrigin = new System.Drawing.Point(8, 0);
            valueListItem118.DataValue = "EMF";
            resources.ApplyResources(valueListItem118, "valueListItem118");
            valueListItem118.ForceApplyResources = "";
            valueListItem119.DataValue = "WMF";
            resources.ApplyResources(valueListItem119, "valueListItem119");
            valueListItem119.ForceApplyResources = "";
            valueListItem120.DataValue = "BMP";
            resources.ApplyResources(valueListItem120, "valueListItem120");
            valueListItem120.ForceApplyResources = "";
            valueListItem121.DataValue = "JPG";
            resources.ApplyResources(valueListItem121, "valueListItem121");
            valueListItem121.ForceApplyResources = "";
            valueListItem122.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem122.DataValue = "PNG";
            resources.ApplyResources(valueListItem122, "valueListItem122");
            valueListItem122.ForceApplyResources = "";
            valueListItem123.DataValue = "TextData";
            resources.ApplyResources(valueListItem123, "valueListItem123");
            valueListItem123.ForceApplyResources = "";
            this.ultraOptionExportType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem118,
            valueListItem119,
            valueListItem120,
            valueListItem121,
            valueListItem122,
            valueListItem123});
            this.ultraOptionExportType.ItemSpacingHorizontal = 22;
            this.ultraOptionExportType.ItemSpacingVertical = 4;
            resources.ApplyResources(this.ultraOptionExportType, "ultraOptionExportType");
            this.ultraOptionExportType.Name = "ultraOptionExportType";
            this.ultraOptionExportType.ValueChanged += new System.EventHandler(this.ExportSettings_ValueChanged);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel4);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverlayLubeSense);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverlayUS);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverAccelero);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverMFL);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverRPM);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverTemperature);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanelOverHumidity);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraPanel4.ClientArea.Controls.Add(this.gFullPath);
            this.ultraPanel4.ClientArea.Controls.Add(this.cmdSaveOlay);
            this.ultraPanel4.ClientArea.Controls.Add(this.ucOverShowEvents);
            this.ultraPanel4.ClientArea.Controls.Add(this.ucOverShowAlarm);
            resources.ApplyResources(this.ultraPanel4, "ultraPanel4");
            this.ultraPanel4.Name = "ultraPanel4";
            this.gFullPath.Controls.Add(this.txtFullPath);
            resources.ApplyResources(this.gFullPath, "gFullPath");
            this.gFullPath.Name = "gFullPath";
            this.gFullPath.TabStop = false;
            this.txtFullPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtFullPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtFullPath, "txtFullPath");
            this.txtFullPath.Name = "txtFullPath";
            this.txtFullPath.ReadOnly = true;
            this.cmdSaveOlay.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            resources.ApplyResources(this.cmdSaveOlay, "cmdSaveOlay");
            this.cmdSaveOlay.Name = "cmdSaveOlay";
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.uTooTip.SetUltraToolTip(this.cmdSaveOlay, ultraToolTipInfo4);
            this.cmdSaveOlay.Click += new System.EventHandler(this.cmdSaveOlay_Click);
            resources.ApplyResources(this.ucOverShowEvents, "ucOverShowEvents");
            this.ucOverShowEvents.Name = "ucOverShowEvents";
            resources.ApplyResources(this.ucOverShowAlarm, "ucOverShowAlarm");
            this.ucOverShowAlarm.Name = "ucOverShowAlarm";
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel3.ClientArea.Controls.Add(this.ucOverlayList);
            this.ultraPanel3.ClientArea.Controls.Add(this.uceOverSensorGroup);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel55);
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            this.ucOverlayList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = "3";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = "4";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = "5";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            this.ucOverlayList.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            resources.ApplyResources(this.ucOverlayList, "ucOverlayList");
            this.ucOverlayList.Name = "ucOverlayList";
            this.ucOverlayList.ValueChanged += new System.EventHandler(this.ucOverlayList_ValueChanged);
            this.uceOverSensorGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.uceOverSensorGroup, "uceOverSensorGroup");
            this.uceOverSensorGroup.Name = "uceOverSensorGroup";
            this.uceOverSensorGroup.ValueChanged += new System.EventHandler(this.uceOverSensorGroup_ValueChanged);
            resources.ApplyResources(this.ultraLabel55, "ultraLabel55");
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraPanelOverlayLubeSense.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox33);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox34);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox35);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox37);
            this.ultraPanelOverlayLubeSense.ClientArea.Controls.Add(this.groupBox36);
            resources.ApplyResources(this.ultraPanelOverlayLubeSense, "ultraPanelOverlayLubeSense");
            this.ultraPanelOverlayLubeSense.Name = "ultraPanelOverlayLubeSense";
            this.groupBox33.Controls.Add(this.unOverLubeSenseMaxRMSY);
            this.groupBox33.Controls.Add(this.ucOverLubeSenseMaxRMSY);
            this.groupBox33.Controls.Add(this.ucOverLubeSenseMaxRMSLineStyle);
            this.groupBox33.Controls.Add(this.ucShowOverLubeSenseMaxRMS);
            this.groupBox33.Controls.Add(this.ultraLabel101);
            this.groupBox33.Controls.Add(this.nOverLubeSenseMaxRMSThikness);
            this.groupBox33.Controls.Add(this.ultraLabel102);
            this.groupBox33.Controls.Add(this.ucpOverLubeSenseMaxRMSColor);
            this.groupBox33.Controls.Add(this.ultraLabel103);
            this.groupBox33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox33, "groupBox33");
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.TabStop = false;
            resources.ApplyResources(this.unOverLubeSenseMaxRMSY, "unOverLubeSenseMaxRMSY");
            this.unOverLubeSenseMaxRMSY.MinValue = 0;
            this.unOverLubeSenseMaxRMSY.Name = "unOverLubeSenseMaxRMSY";
            this.unOverLubeSenseMaxRMSY.PromptChar = ' ';
            resources.ApplyResources(this.ucOverLubeSenseMaxRMSY, "ucOverLubeSenseMaxRMSY");
            this.ucOverLubeSenseMaxRMSY.Name = "ucOverLubeSenseMaxRMSY";
            this.ucOverLubeSenseMaxRMSLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem7.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            this.ucOverLubeSenseMaxRMSLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            resources.ApplyResources(this.ucOverLubeSenseMaxRMSLineStyle, "ucOverLubeSenseMaxRMSLineStyle");
            this.ucOverLubeSenseMaxRMSLineStyle.Name = "ucOverLubeSenseMaxRMSLineStyle";
            appearance11.FontData.BoldAsString = resources.GetString("resource.BoldAsString18");
            this.ucShowOverLubeSenseMaxRMS.Appearance = appearance11;
            resources.ApplyResources(this.ucShowOverLubeSenseMaxRMS, "ucShowOverLubeSenseMaxRMS");
            this.ucShowOverLubeSenseMaxRMS.Name = "ucShowOverLubeSenseMaxRMS";
            resources.ApplyResources(this.ultraLabel101, "ultraLabel101");
            this.ultraLabel101.Name = "ultraLabel101";
            resources.ApplyResources(this.nOverLubeSenseMaxRMSThikness, "nOverLubeSenseMaxRMSThikness");
            this.nOverLubeSenseMaxRMSThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSenseMaxRMSThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSenseMaxRMSThikness.Name = "nOverLubeSenseMaxRMSThikness";
            this.nOverLubeSenseMaxRMSThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel102, "ultraLabel102");
            this.ultraLabel102.Name = "ultraLabel102";
            this.ucpOverLubeSenseMaxRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSenseMaxRMSColor, "ucpOverLubeSenseMaxRMSColor");
            this.ucpOverLubeSenseMaxRMSColor.Name = "ucpOverLubeSenseMaxRMSColor";
            resources.ApplyResources(this.ultraLabel103, "ultraLabel103");
            this.ultraLabel103.Name = "ultraLabel103";
            this.groupBox34.Controls.Add(this.unOverLubeSenseCFY);
            this.groupBox34.Controls.Add(this.ucOverLubeSenseCFY);
            this.groupBox34.Controls.Add(this.ucOverLubeSenseCrestLineStyle);
            this.groupBox34.Controls.Add(this.ucShowOverLubeSenseCrest);
            this.groupBox34.Controls.Add(this.ultraLabel104);
            this.groupBox34.Controls.Add(this.nOverLubeSenseCrestThikness);
            this.groupBox34.Controls.Add(this.ultraLabel105);
            this.groupBox34.Controls.Add(this.ucpOverLubeSenseCrestColor);
            this.groupBox34.Controls.Add(this.ultraLabel106);
            this.groupBox34.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox34, "groupBox34");
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.TabStop = false;
            resources.ApplyResources(this.unOverLubeSenseCFY, "unOverLubeSenseCFY");
            this.unOverLubeSenseCFY.MinValue = 0;
            this.unOverLubeSenseCFY.Name = "unOverLubeSenseCFY";
            this.unOverLubeSenseCFY.PromptChar = ' ';
            resources.ApplyResources(this.ucOverLubeSenseCFY, "ucOverLubeSenseCFY");
            this.ucOverLubeSenseCFY.Name = "ucOverLubeSenseCFY";
            this.ucOverLubeSenseCrestLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.ucOverLubeSenseCrestLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            resources.ApplyResources(this.ucOverLubeSenseCrestLineStyle, "ucOverLubeSenseCrestLineStyle");
            this.ucOverLubeSenseCrestLineStyle.Name = "ucOverLubeSenseCrestLineStyle";
            appearance12.FontData.BoldAsString = resources.GetString("resource.BoldAsString19");
            this.ucShowOverLubeSenseCrest.Appearance = appearance12;
            resources.ApplyResources(this.ucShowOverLubeSenseCrest, "ucShowOverLubeSenseCrest");
            this.ucShowOverLubeSenseCrest.Name = "ucShowOverLubeSenseCrest";
            resources.ApplyResources(this.ultraLabel104, "ultraLabel104");
            this.ultraLabel104.Name = "ultraLabel104";
            resources.ApplyResources(this.nOverLubeSenseCrestThikness, "nOverLubeSenseCrestThikness");
            this.nOverLubeSenseCrestThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSenseCrestThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSenseCrestThikness.Name = "nOverLubeSenseCrestThikness";
            this.nOverLubeSenseCrestThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel105, "ultraLabel105");
            this.ultraLabel105.Name = "ultraLabel105";
            this.ucpOverLubeSenseCrestColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpOverLubeSenseCrestColor, "ucpOverLubeSenseCrestColor");
            this.ucpOverLubeSenseCrestColor.Name = "ucpOverLubeSenseCrestColor";
            resources.ApplyResources(this.ultraLabel106, "ultraLabel106");
            this.ultraLabel106.Name = "ultraLabel106";
            this.groupBox35.Controls.Add(this.unOverLubeSensePeakY);
            this.groupBox35.Controls.Add(this.ucOverLubeSensePeakY);
            this.groupBox35.Controls.Add(this.ucOverLubeSensePeakLineStyle);
            this.groupBox35.Controls.Add(this.ucShowOverLubeSensePeak);
            this.groupBox35.Controls.Add(this.ultraLabel107);
            this.groupBox35.Controls.Add(this.nOverLubeSensePeakThikness);
            this.groupBox35.Controls.Add(this.ultraLabel108);
            this.groupBox35.Controls.Add(this.ucpOverLubeSensePeakColor);
            this.groupBox35.Controls.Add(this.ultraLabel109);
            this.groupBox35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox35, "groupBox35");
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.TabStop = false;
            resources.ApplyResources(this.unOverLubeSensePeakY, "unOverLubeSensePeakY");
            this.unOverLubeSensePeakY.MinValue = 0;
            this.unOverLubeSensePeakY.Name = "unOverLubeSensePeakY";
            this.unOverLubeSensePeakY.PromptChar = ' ';
            resources.ApplyResources(this.ucOverLubeSensePeakY, "ucOverLubeSensePeakY");
            this.ucOverLubeSensePeakY.Name = "ucOverLubeSensePeakY";
            this.ucOverLubeSensePeakLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem55.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem55, "valueListItem55");
            valueListItem55.ForceApplyResources = "";
            valueListItem56.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem56, "valueListItem56");
            valueListItem56.ForceApplyResources = "";
            valueListItem57.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem57, "valueListItem57");
            valueListItem57.ForceApplyResources = "";
            this.ucOverLubeSensePeakLineStyle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem55,
            valueListItem56,
            valueListItem57});
            resources.ApplyResources(this.ucOverLubeSensePeakLineStyle, "ucOverLubeSensePeakLineStyle");
            this.ucOverLubeSensePeakLineStyle.Name = "ucOverLubeSensePeakLineStyle";
            appearance13.FontData.BoldAsString = resources.GetString("resource.BoldAsString20");
            this.ucShowOverLubeSensePeak.Appearance = appearance13;
            resources.ApplyResources(this.ucShowOverLubeSensePeak, "ucShowOverLubeSensePeak");
            this.ucShowOverLubeSensePeak.Name = "ucShowOverLubeSensePeak";
            resources.ApplyResources(this.ultraLabel107, "ultraLabel107");
            this.ultraLabel107.Name = "ultraLabel107";
            resources.ApplyResources(this.nOverLubeSensePeakThikness, "nOverLubeSensePeakThikness");
            this.nOverLubeSensePeakThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nOverLubeSensePeakThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOverLubeSensePeakThikness.Name = "nOverLubeSensePeakThikness";
            this.nOverLubeSensePeakThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel108, "ultraLabel108");
            this.ultraLabel108.Name = "ultraLabel108";
            this.ucpOverLubeSensePeakColor.DefaultColor = System.Drawing.Color.Black;
        }
    }
}
