/*
 * Fills panels with repeated groups of series controls: a black default colour picker, a 1–5 size
 * spinner starting at 1, style drop-downs and a non-negative Y field.
 */
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinTree;  // for using ultraTree
using System.IO.Ports;
using System.Collections.Concurrent;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Security.Principal;
using Microsoft.Win32;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates none of the controls it configures, so they must already exist before this runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UltraWave_Suite.SystemConfig.frmBasicTrendingDefaults));
                        Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            groupBox15.Controls.Add(this.ultraLabel46);
            groupBox15.Controls.Add(this.ucpTempValueColor);
            groupBox15.Controls.Add(this.ultraLabel47);
            groupBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox15, "groupBox15");
            groupBox15.Name = "groupBox15";
            groupBox15.TabStop = false;
            this.ucTempPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucTempPointStyle, "ucTempPointStyle");
            this.ucTempPointStyle.Name = "ucTempPointStyle";
            resources.ApplyResources(this.unMainTempValueY, "unMainTempValueY");
            this.unMainTempValueY.MinValue = 0;
            this.unMainTempValueY.Name = "unMainTempValueY";
            this.unMainTempValueY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainTempValueY, "ucMainTempValueY");
            this.ucMainTempValueY.Name = "ucMainTempValueY";
            this.ucTempLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucTempLineStyle, "ucTempLineStyle");
            this.ucTempLineStyle.Name = "ucTempLineStyle";
            appearance19.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            this.ucShowTempValue.Appearance = appearance19;
            resources.ApplyResources(this.ucShowTempValue, "ucShowTempValue");
            this.ucShowTempValue.Name = "ucShowTempValue";
            resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
            this.ultraLabel45.Name = "ultraLabel45";
            resources.ApplyResources(this.nTempThikness, "nTempThikness");
            this.nTempThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nTempThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nTempThikness.Name = "nTempThikness";
            this.nTempThikness.TabStop = false;
            this.nTempThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel46, "ultraLabel46");
            this.ultraLabel46.Name = "ultraLabel46";
            this.ucpTempValueColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpTempValueColor, "ucpTempValueColor");
            this.ucpTempValueColor.Name = "ucpTempValueColor";
            resources.ApplyResources(this.ultraLabel47, "ultraLabel47");
            this.ultraLabel47.Name = "ultraLabel47";
            this.ultraPanelMainGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp3);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp4);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp2);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp1);
            this.ultraPanelMainGraph.ClientArea.Controls.Add(this.grp5);
            resources.ApplyResources(this.ultraPanelMainGraph, "ultraPanelMainGraph");
            this.ultraPanelMainGraph.Name = "ultraPanelMainGraph";
            grp3.Controls.Add(this.ucPointStyleGrp3);
            grp3.Controls.Add(this.unMaxYGrp3);
            grp3.Controls.Add(this.ucMaxYGrp3);
            grp3.Controls.Add(this.ucLineStyleGrp3);
            grp3.Controls.Add(this.ucBtnGrp3);
            grp3.Controls.Add(this.ultraLabel86);
            grp3.Controls.Add(this.nPointSizeGrp3);
            grp3.Controls.Add(this.ultraLabel87);
            grp3.Controls.Add(this.ucpColorGrp3);
            grp3.Controls.Add(this.ultraLabel88);
            grp3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(grp3, "grp3");
            grp3.Name = "grp3";
            grp3.TabStop = false;
            this.ucPointStyleGrp3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucPointStyleGrp3, "ucPointStyleGrp3");
            this.ucPointStyleGrp3.Name = "ucPointStyleGrp3";
            resources.ApplyResources(this.unMaxYGrp3, "unMaxYGrp3");
            this.unMaxYGrp3.MinValue = 0;
            this.unMaxYGrp3.Name = "unMaxYGrp3";
            this.unMaxYGrp3.PromptChar = ' ';
            resources.ApplyResources(this.ucMaxYGrp3, "ucMaxYGrp3");
            this.ucMaxYGrp3.Name = "ucMaxYGrp3";
            this.ucLineStyleGrp3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucLineStyleGrp3, "ucLineStyleGrp3");
            this.ucLineStyleGrp3.Name = "ucLineStyleGrp3";
            appearance20.FontData.BoldAsString = resources.GetString("resource.BoldAsString5");
            this.ucBtnGrp3.Appearance = appearance20;
            resources.ApplyResources(this.ucBtnGrp3, "ucBtnGrp3");
            this.ucBtnGrp3.Name = "ucBtnGrp3";
            resources.ApplyResources(this.ultraLabel86, "ultraLabel86");
            this.ultraLabel86.Name = "ultraLabel86";
            resources.ApplyResources(this.nPointSizeGrp3, "nPointSizeGrp3");
            this.nPointSizeGrp3.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp3.Name = "nPointSizeGrp3";
            this.nPointSizeGrp3.TabStop = false;
            this.nPointSizeGrp3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel87, "ultraLabel87");
            this.ultraLabel87.Name = "ultraLabel87";
            this.ucpColorGrp3.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp3, "ucpColorGrp3");
            this.ucpColorGrp3.Name = "ucpColorGrp3";
            resources.ApplyResources(this.ultraLabel88, "ultraLabel88");
            this.ultraLabel88.Name = "ultraLabel88";
            grp4.Controls.Add(this.ucPointStyleGrp4);
            grp4.Controls.Add(this.unMaxYGrp4);
            grp4.Controls.Add(this.ucMaxYGrp4);
            grp4.Controls.Add(this.ucLineStyleGrp4);
            grp4.Controls.Add(this.ucBtnGrp4);
            grp4.Controls.Add(this.ultraLabel89);
            grp4.Controls.Add(this.nPointSizeGrp4);
            grp4.Controls.Add(this.ultraLabel90);
            grp4.Controls.Add(this.ucpColorGrp4);
            grp4.Controls.Add(this.ultraLabel91);
            grp4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(grp4, "grp4");
            grp4.Name = "grp4";
            grp4.TabStop = false;
            this.ucPointStyleGrp4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucPointStyleGrp4, "ucPointStyleGrp4");
            this.ucPointStyleGrp4.Name = "ucPointStyleGrp4";
            resources.ApplyResources(this.unMaxYGrp4, "unMaxYGrp4");
            this.unMaxYGrp4.MinValue = 0;
            this.unMaxYGrp4.Name = "unMaxYGrp4";
            this.unMaxYGrp4.PromptChar = ' ';
            resources.ApplyResources(this.ucMaxYGrp4, "ucMaxYGrp4");
            this.ucMaxYGrp4.Name = "ucMaxYGrp4";
            this.ucLineStyleGrp4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucLineStyleGrp4, "ucLineStyleGrp4");
            this.ucLineStyleGrp4.Name = "ucLineStyleGrp4";
            appearance21.FontData.BoldAsString = resources.GetString("resource.BoldAsString6");
            this.ucBtnGrp4.Appearance = appearance21;
            resources.ApplyResources(this.ucBtnGrp4, "ucBtnGrp4");
            this.ucBtnGrp4.Name = "ucBtnGrp4";
            resources.ApplyResources(this.ultraLabel89, "ultraLabel89");
            this.ultraLabel89.Name = "ultraLabel89";
            resources.ApplyResources(this.nPointSizeGrp4, "nPointSizeGrp4");
            this.nPointSizeGrp4.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp4.Name = "nPointSizeGrp4";
            this.nPointSizeGrp4.TabStop = false;
            this.nPointSizeGrp4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel90, "ultraLabel90");
            this.ultraLabel90.Name = "ultraLabel90";
            this.ucpColorGrp4.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp4, "ucpColorGrp4");
            this.ucpColorGrp4.Name = "ucpColorGrp4";
            resources.ApplyResources(this.ultraLabel91, "ultraLabel91");
            this.ultraLabel91.Name = "ultraLabel91";
            grp2.Controls.Add(this.ucPointStyleGrp2);
            grp2.Controls.Add(this.unMaxYGrp2);
            grp2.Controls.Add(this.ucMaxYGrp2);
            grp2.Controls.Add(this.ucLineStyleGrp2);
            grp2.Controls.Add(this.ucBtnGrp2);
            grp2.Controls.Add(this.ultraLabel92);
            grp2.Controls.Add(this.nPointSizeGrp2);
            grp2.Controls.Add(this.ultraLabel93);
            grp2.Controls.Add(this.ucpColorGrp2);
            grp2.Controls.Add(this.ultraLabel94);
            grp2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(grp2, "grp2");
            grp2.Name = "grp2";
            grp2.TabStop = false;
            this.ucPointStyleGrp2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucPointStyleGrp2, "ucPointStyleGrp2");
            this.ucPointStyleGrp2.Name = "ucPointStyleGrp2";
            resources.ApplyResources(this.unMaxYGrp2, "unMaxYGrp2");
            this.unMaxYGrp2.MinValue = 0;
            this.unMaxYGrp2.Name = "unMaxYGrp2";
            this.unMaxYGrp2.PromptChar = ' ';
            resources.ApplyResources(this.ucMaxYGrp2, "ucMaxYGrp2");
            this.ucMaxYGrp2.Name = "ucMaxYGrp2";
            this.ucLineStyleGrp2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucLineStyleGrp2, "ucLineStyleGrp2");
            this.ucLineStyleGrp2.Name = "ucLineStyleGrp2";
            appearance22.FontData.BoldAsString = resources.GetString("resource.BoldAsString7");
            this.ucBtnGrp2.Appearance = appearance22;
            resources.ApplyResources(this.ucBtnGrp2, "ucBtnGrp2");
            this.ucBtnGrp2.Name = "ucBtnGrp2";
            resources.ApplyResources(this.ultraLabel92, "ultraLabel92");
            this.ultraLabel92.Name = "ultraLabel92";
            resources.ApplyResources(this.nPointSizeGrp2, "nPointSizeGrp2");
            this.nPointSizeGrp2.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp2.Name = "nPointSizeGrp2";
            this.nPointSizeGrp2.TabStop = false;
            this.nPointSizeGrp2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel93, "ultraLabel93");
            this.ultraLabel93.Name = "ultraLabel93";
            this.ucpColorGrp2.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp2, "ucpColorGrp2");
            this.ucpColorGrp2.Name = "ucpColorGrp2";
            resources.ApplyResources(this.ultraLabel94, "ultraLabel94");
            this.ultraLabel94.Name = "ultraLabel94";
            grp1.Controls.Add(this.ucPointStyleGrp1);
            grp1.Controls.Add(this.unMaxYGrp1);
            grp1.Controls.Add(this.ucMaxYGrp1);
            grp1.Controls.Add(this.ucLineStyleGrp1);
            grp1.Controls.Add(this.ucBtnGrp1);
            grp1.Controls.Add(this.ultraLabel95);
            grp1.Controls.Add(this.nPointSizeGrp1);
            grp1.Controls.Add(this.ultraLabel96);
            grp1.Controls.Add(this.ucpColorGrp1);
            grp1.Controls.Add(this.ultraLabel97);
            grp1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(grp1, "grp1");
            grp1.Name = "grp1";
            grp1.TabStop = false;
            this.ucPointStyleGrp1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucPointStyleGrp1, "ucPointStyleGrp1");
            this.ucPointStyleGrp1.Name = "ucPointStyleGrp1";
            resources.ApplyResources(this.unMaxYGrp1, "unMaxYGrp1");
            this.unMaxYGrp1.MinValue = 0;
            this.unMaxYGrp1.Name = "unMaxYGrp1";
            this.unMaxYGrp1.PromptChar = ' ';
            resources.ApplyResources(this.ucMaxYGrp1, "ucMaxYGrp1");
            this.ucMaxYGrp1.Name = "ucMaxYGrp1";
            this.ucLineStyleGrp1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucLineStyleGrp1, "ucLineStyleGrp1");
            this.ucLineStyleGrp1.Name = "ucLineStyleGrp1";
            appearance31.FontData.BoldAsString = resources.GetString("resource.BoldAsString8");
            this.ucBtnGrp1.Appearance = appearance31;
            resources.ApplyResources(this.ucBtnGrp1, "ucBtnGrp1");
            this.ucBtnGrp1.Name = "ucBtnGrp1";
            resources.ApplyResources(this.ultraLabel95, "ultraLabel95");
            this.ultraLabel95.Name = "ultraLabel95";
            resources.ApplyResources(this.nPointSizeGrp1, "nPointSizeGrp1");
            this.nPointSizeGrp1.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp1.Name = "nPointSizeGrp1";
            this.nPointSizeGrp1.TabStop = false;
            this.nPointSizeGrp1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel96, "ultraLabel96");
            this.ultraLabel96.Name = "ultraLabel96";
            this.ucpColorGrp1.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp1, "ucpColorGrp1");
            this.ucpColorGrp1.Name = "ucpColorGrp1";
            resources.ApplyResources(this.ultraLabel97, "ultraLabel97");
            this.ultraLabel97.Name = "ultraLabel97";
            grp5.Controls.Add(this.ucPointStyleGrp5);
            grp5.Controls.Add(this.unMaxYGrp5);
            grp5.Controls.Add(this.ucMaxYGrp5);
            grp5.Controls.Add(this.ucLineStyleGrp5);
            grp5.Controls.Add(this.ucBtnGrp5);
            grp5.Controls.Add(this.ultraLabel98);
            grp5.Controls.Add(this.nPointSizeGrp5);
            grp5.Controls.Add(this.ultraLabel99);
            grp5.Controls.Add(this.ucpColorGrp5);
            grp5.Controls.Add(this.ultraLabel100);
            grp5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(grp5, "grp5");
            grp5.Name = "grp5";
            grp5.TabStop = false;
            this.ucPointStyleGrp5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucPointStyleGrp5, "ucPointStyleGrp5");
            this.ucPointStyleGrp5.Name = "ucPointStyleGrp5";
            resources.ApplyResources(this.unMaxYGrp5, "unMaxYGrp5");
            this.unMaxYGrp5.MinValue = 0;
            this.unMaxYGrp5.Name = "unMaxYGrp5";
            this.unMaxYGrp5.PromptChar = ' ';
            resources.ApplyResources(this.ucMaxYGrp5, "ucMaxYGrp5");
            this.ucMaxYGrp5.Name = "ucMaxYGrp5";
            this.ucLineStyleGrp5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucLineStyleGrp5, "ucLineStyleGrp5");
            this.ucLineStyleGrp5.Name = "ucLineStyleGrp5";
            appearance32.FontData.BoldAsString = resources.GetString("resource.BoldAsString9");
            this.ucBtnGrp5.Appearance = appearance32;
            resources.ApplyResources(this.ucBtnGrp5, "ucBtnGrp5");
            this.ucBtnGrp5.Name = "ucBtnGrp5";
            resources.ApplyResources(this.ultraLabel98, "ultraLabel98");
            this.ultraLabel98.Name = "ultraLabel98";
            resources.ApplyResources(this.nPointSizeGrp5, "nPointSizeGrp5");
            this.nPointSizeGrp5.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nPointSizeGrp5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPointSizeGrp5.Name = "nPointSizeGrp5";
            this.nPointSizeGrp5.TabStop = false;
            this.nPointSizeGrp5.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel99, "ultraLabel99");
            this.ultraLabel99.Name = "ultraLabel99";
            this.ucpColorGrp5.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpColorGrp5, "ucpColorGrp5");
            this.ucpColorGrp5.Name = "ucpColorGrp5";
            resources.ApplyResources(this.ultraLabel100, "ultraLabel100");
            this.ultraLabel100.Name = "ultraLabel100";
            this.ultraPanelUS.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPanelUS.ClientArea.Controls.Add(this.groupBox8);
            this.ultraPanelUS.ClientArea.Controls.Add(this.groupBox3);
            this.ultraPanelUS.ClientArea.Controls.Add(this.groupBox2);
            this.ultraPanelUS.ClientArea.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.ultraPanelUS, "ultraPanelUS");
            this.ultraPanelUS.Name = "ultraPanelUS";
            groupBox8.Controls.Add(this.ucUSPeakPointStyle);
            groupBox8.Controls.Add(this.unMainUSPeakY);
            groupBox8.Controls.Add(this.ucMainUSPeakY);
            groupBox8.Controls.Add(this.ucUSPeakLineStyle);
            groupBox8.Controls.Add(this.ucShowUSPeak);
            groupBox8.Controls.Add(this.ultraLabel24);
            groupBox8.Controls.Add(this.nUSPeakThikness);
            groupBox8.Controls.Add(this.ultraLabel25);
            groupBox8.Controls.Add(this.ucpUSPeakColor);
            groupBox8.Controls.Add(this.ultraLabel26);
            groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            this.ucUSPeakPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSPeakPointStyle, "ucUSPeakPointStyle");
            this.ucUSPeakPointStyle.Name = "ucUSPeakPointStyle";
            resources.ApplyResources(this.unMainUSPeakY, "unMainUSPeakY");
            this.unMainUSPeakY.MinValue = 0;
            this.unMainUSPeakY.Name = "unMainUSPeakY";
            this.unMainUSPeakY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainUSPeakY, "ucMainUSPeakY");
            this.ucMainUSPeakY.Name = "ucMainUSPeakY";
            this.ucUSPeakLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSPeakLineStyle, "ucUSPeakLineStyle");
            this.ucUSPeakLineStyle.Name = "ucUSPeakLineStyle";
            appearance33.FontData.BoldAsString = resources.GetString("resource.BoldAsString10");
            this.ucShowUSPeak.Appearance = appearance33;
            resources.ApplyResources(this.ucShowUSPeak, "ucShowUSPeak");
            this.ucShowUSPeak.Name = "ucShowUSPeak";
            resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
            this.ultraLabel24.Name = "ultraLabel24";
            resources.ApplyResources(this.nUSPeakThikness, "nUSPeakThikness");
            this.nUSPeakThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUSPeakThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUSPeakThikness.Name = "nUSPeakThikness";
            this.nUSPeakThikness.TabStop = false;
            this.nUSPeakThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            this.ucpUSPeakColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpUSPeakColor, "ucpUSPeakColor");
            this.ucpUSPeakColor.Name = "ucpUSPeakColor";
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            groupBox3.Controls.Add(this.ucUSCrestPointStyle);
            groupBox3.Controls.Add(this.unMainUSCrestY);
            groupBox3.Controls.Add(this.ucMainUSCrestY);
            groupBox3.Controls.Add(this.ucUSCrestLineStyle);
            groupBox3.Controls.Add(this.ucShowUSCrest);
            groupBox3.Controls.Add(this.ultraLabel7);
            groupBox3.Controls.Add(this.nUSCrestThikness);
            groupBox3.Controls.Add(this.ultraLabel8);
            groupBox3.Controls.Add(this.ucpUSCrestColor);
            groupBox3.Controls.Add(this.ultraLabel9);
            groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            this.ucUSCrestPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSCrestPointStyle, "ucUSCrestPointStyle");
            this.ucUSCrestPointStyle.Name = "ucUSCrestPointStyle";
            resources.ApplyResources(this.unMainUSCrestY, "unMainUSCrestY");
            this.unMainUSCrestY.MinValue = 0;
            this.unMainUSCrestY.Name = "unMainUSCrestY";
            this.unMainUSCrestY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainUSCrestY, "ucMainUSCrestY");
            this.ucMainUSCrestY.Name = "ucMainUSCrestY";
            this.ucUSCrestLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSCrestLineStyle, "ucUSCrestLineStyle");
            this.ucUSCrestLineStyle.Name = "ucUSCrestLineStyle";
            appearance34.FontData.BoldAsString = resources.GetString("resource.BoldAsString11");
            this.ucShowUSCrest.Appearance = appearance34;
            resources.ApplyResources(this.ucShowUSCrest, "ucShowUSCrest");
            this.ucShowUSCrest.Name = "ucShowUSCrest";
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            resources.ApplyResources(this.nUSCrestThikness, "nUSCrestThikness");
            this.nUSCrestThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUSCrestThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUSCrestThikness.Name = "nUSCrestThikness";
            this.nUSCrestThikness.TabStop = false;
            this.nUSCrestThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            this.ucpUSCrestColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpUSCrestColor, "ucpUSCrestColor");
            this.ucpUSCrestColor.Name = "ucpUSCrestColor";
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            groupBox2.Controls.Add(this.ucUSMaxRMSPointStyle);
            groupBox2.Controls.Add(this.unMainUSMaxRMSY);
            groupBox2.Controls.Add(this.ucMainUSMaxRMSY);
            groupBox2.Controls.Add(this.ucUSMaxRMSLineStyle);
            groupBox2.Controls.Add(this.ucShowUSMaxRMS);
            groupBox2.Controls.Add(this.ultraLabel4);
            groupBox2.Controls.Add(this.nUSMaxRMSThikness);
            groupBox2.Controls.Add(this.ultraLabel5);
            groupBox2.Controls.Add(this.ucpUSMaxRMSColor);
            groupBox2.Controls.Add(this.ultraLabel6);
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            this.ucUSMaxRMSPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSMaxRMSPointStyle, "ucUSMaxRMSPointStyle");
            this.ucUSMaxRMSPointStyle.Name = "ucUSMaxRMSPointStyle";
            resources.ApplyResources(this.unMainUSMaxRMSY, "unMainUSMaxRMSY");
            this.unMainUSMaxRMSY.MinValue = 0;
            this.unMainUSMaxRMSY.Name = "unMainUSMaxRMSY";
            this.unMainUSMaxRMSY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainUSMaxRMSY, "ucMainUSMaxRMSY");
            this.ucMainUSMaxRMSY.Name = "ucMainUSMaxRMSY";
            this.ucUSMaxRMSLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSMaxRMSLineStyle, "ucUSMaxRMSLineStyle");
            this.ucUSMaxRMSLineStyle.Name = "ucUSMaxRMSLineStyle";
            appearance35.FontData.BoldAsString = resources.GetString("resource.BoldAsString12");
            this.ucShowUSMaxRMS.Appearance = appearance35;
            resources.ApplyResources(this.ucShowUSMaxRMS, "ucShowUSMaxRMS");
            this.ucShowUSMaxRMS.Name = "ucShowUSMaxRMS";
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            resources.ApplyResources(this.nUSMaxRMSThikness, "nUSMaxRMSThikness");
            this.nUSMaxRMSThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUSMaxRMSThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUSMaxRMSThikness.Name = "nUSMaxRMSThikness";
            this.nUSMaxRMSThikness.TabStop = false;
            this.nUSMaxRMSThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.ucpUSMaxRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpUSMaxRMSColor, "ucpUSMaxRMSColor");
            this.ucpUSMaxRMSColor.Name = "ucpUSMaxRMSColor";
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            groupBox4.Controls.Add(this.ucUSRMSPointStyle);
            groupBox4.Controls.Add(this.unMainUSRmsY);
            groupBox4.Controls.Add(this.ucMainUSRMSY);
            groupBox4.Controls.Add(this.ucUSRMSLineStyle);
            groupBox4.Controls.Add(this.ucShowUSRMS);
            groupBox4.Controls.Add(this.ultraLabel10);
            groupBox4.Controls.Add(this.nUSRMSThikness);
            groupBox4.Controls.Add(this.ultraLabel11);
            groupBox4.Controls.Add(this.ucpUSRMSColor);
            groupBox4.Controls.Add(this.ultraLabel12);
            groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            this.ucUSRMSPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSRMSPointStyle, "ucUSRMSPointStyle");
            this.ucUSRMSPointStyle.Name = "ucUSRMSPointStyle";
            resources.ApplyResources(this.unMainUSRmsY, "unMainUSRmsY");
            this.unMainUSRmsY.MinValue = 0;
            this.unMainUSRmsY.Name = "unMainUSRmsY";
            this.unMainUSRmsY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainUSRMSY, "ucMainUSRMSY");
            this.ucMainUSRMSY.Name = "ucMainUSRMSY";
            this.ucUSRMSLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucUSRMSLineStyle, "ucUSRMSLineStyle");
            this.ucUSRMSLineStyle.Name = "ucUSRMSLineStyle";
            appearance36.FontData.BoldAsString = resources.GetString("resource.BoldAsString13");
            this.ucShowUSRMS.Appearance = appearance36;
            resources.ApplyResources(this.ucShowUSRMS, "ucShowUSRMS");
            this.ucShowUSRMS.Name = "ucShowUSRMS";
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            resources.ApplyResources(this.nUSRMSThikness, "nUSRMSThikness");
            this.nUSRMSThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUSRMSThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUSRMSThikness.Name = "nUSRMSThikness";
            this.nUSRMSThikness.TabStop = false;
            this.nUSRMSThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            this.ucpUSRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpUSRMSColor, "ucpUSRMSColor");
            this.ucpUSRMSColor.Name = "ucpUSRMSColor";
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraPanelAccelero.ClientArea.Controls.Add(this.groupBox9);
            this.ultraPanelAccelero.ClientArea.Controls.Add(this.groupBox10);
            this.ultraPanelAccelero.ClientArea.Controls.Add(this.groupBox11);
            this.ultraPanelAccelero.ClientArea.Controls.Add(this.groupBox12);
            resources.ApplyResources(this.ultraPanelAccelero, "ultraPanelAccelero");
            this.ultraPanelAccelero.Name = "ultraPanelAccelero";
            groupBox9.Controls.Add(this.ucVibPeakAccPointStyle);
            groupBox9.Controls.Add(this.unMainVibAccPeakY);
            groupBox9.Controls.Add(this.ucMainVibAccPeakY);
            groupBox9.Controls.Add(this.ucVibPeakAccLineStyle);
            groupBox9.Controls.Add(this.ucShowVibAccPeak);
            groupBox9.Controls.Add(this.ultraLabel27);
            groupBox9.Controls.Add(this.nVibPeakAccThikness);
            groupBox9.Controls.Add(this.ultraLabel28);
            groupBox9.Controls.Add(this.ucpVibAccPeakColor);
            groupBox9.Controls.Add(this.ultraLabel29);
            groupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox9, "groupBox9");
            groupBox9.Name = "groupBox9";
            groupBox9.TabStop = false;
            this.ucVibPeakAccPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibPeakAccPointStyle, "ucVibPeakAccPointStyle");
            this.ucVibPeakAccPointStyle.Name = "ucVibPeakAccPointStyle";
            resources.ApplyResources(this.unMainVibAccPeakY, "unMainVibAccPeakY");
            this.unMainVibAccPeakY.MinValue = 0;
            this.unMainVibAccPeakY.Name = "unMainVibAccPeakY";
            this.unMainVibAccPeakY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainVibAccPeakY, "ucMainVibAccPeakY");
            this.ucMainVibAccPeakY.Name = "ucMainVibAccPeakY";
            this.ucVibPeakAccLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibPeakAccLineStyle, "ucVibPeakAccLineStyle");
            this.ucVibPeakAccLineStyle.Name = "ucVibPeakAccLineStyle";
            appearance37.FontData.BoldAsString = resources.GetString("resource.BoldAsString14");
            this.ucShowVibAccPeak.Appearance = appearance37;
            resources.ApplyResources(this.ucShowVibAccPeak, "ucShowVibAccPeak");
            this.ucShowVibAccPeak.Name = "ucShowVibAccPeak";
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            resources.ApplyResources(this.nVibPeakAccThikness, "nVibPeakAccThikness");
            this.nVibPeakAccThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nVibPeakAccThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nVibPeakAccThikness.Name = "nVibPeakAccThikness";
            this.nVibPeakAccThikness.TabStop = false;
            this.nVibPeakAccThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
            this.ultraLabel28.Name = "ultraLabel28";
            this.ucpVibAccPeakColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpVibAccPeakColor, "ucpVibAccPeakColor");
            this.ucpVibAccPeakColor.Name = "ucpVibAccPeakColor";
            resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
            this.ultraLabel29.Name = "ultraLabel29";
            groupBox10.Controls.Add(this.ucVibCFAccPointStyle);
            groupBox10.Controls.Add(this.unMainVibAccCrestY);
            groupBox10.Controls.Add(this.ucMainVibAccCrestY);
            groupBox10.Controls.Add(this.ucVibCFAccLineStyle);
            groupBox10.Controls.Add(this.ucShowVibAccCrest);
            groupBox10.Controls.Add(this.ultraLabel30);
            groupBox10.Controls.Add(this.nVibCFAccThikness);
            groupBox10.Controls.Add(this.ultraLabel31);
            groupBox10.Controls.Add(this.ucpVibAccCrestColor);
            groupBox10.Controls.Add(this.ultraLabel32);
            groupBox10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox10, "groupBox10");
            groupBox10.Name = "groupBox10";
            groupBox10.TabStop = false;
            this.ucVibCFAccPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibCFAccPointStyle, "ucVibCFAccPointStyle");
            this.ucVibCFAccPointStyle.Name = "ucVibCFAccPointStyle";
            resources.ApplyResources(this.unMainVibAccCrestY, "unMainVibAccCrestY");
            this.unMainVibAccCrestY.MinValue = 0;
            this.unMainVibAccCrestY.Name = "unMainVibAccCrestY";
            this.unMainVibAccCrestY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainVibAccCrestY, "ucMainVibAccCrestY");
            this.ucMainVibAccCrestY.Name = "ucMainVibAccCrestY";
            this.ucVibCFAccLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibCFAccLineStyle, "ucVibCFAccLineStyle");
            this.ucVibCFAccLineStyle.Name = "ucVibCFAccLineStyle";
            appearance38.FontData.BoldAsString = resources.GetString("resource.BoldAsString15");
            this.ucShowVibAccCrest.Appearance = appearance38;
            resources.ApplyResources(this.ucShowVibAccCrest, "ucShowVibAccCrest");
            this.ucShowVibAccCrest.Name = "ucShowVibAccCrest";
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.Name = "ultraLabel30";
            resources.ApplyResources(this.nVibCFAccThikness, "nVibCFAccThikness");
            this.nVibCFAccThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nVibCFAccThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nVibCFAccThikness.Name = "nVibCFAccThikness";
            this.nVibCFAccThikness.TabStop = false;
            this.nVibCFAccThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
            this.ultraLabel31.Name = "ultraLabel31";
            this.ucpVibAccCrestColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpVibAccCrestColor, "ucpVibAccCrestColor");
            this.ucpVibAccCrestColor.Name = "ucpVibAccCrestColor";
            resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
            this.ultraLabel32.Name = "ultraLabel32";
            groupBox11.Controls.Add(this.ucVibRMSVeloPointStyle);
            groupBox11.Controls.Add(this.unMainVibVeloRMSY);
            groupBox11.Controls.Add(this.ucMainVibVeloRMSY);
            groupBox11.Controls.Add(this.ucVibRMSVeloLineStyle);
            groupBox11.Controls.Add(this.ucShowVibVeloRMS);
            groupBox11.Controls.Add(this.ultraLabel33);
            groupBox11.Controls.Add(this.nVibRmsVeloThikness);
            groupBox11.Controls.Add(this.ultraLabel34);
            groupBox11.Controls.Add(this.ucpVibVeloRMSColor);
            groupBox11.Controls.Add(this.ultraLabel35);
            groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox11, "groupBox11");
            groupBox11.Name = "groupBox11";
            groupBox11.TabStop = false;
            this.ucVibRMSVeloPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibRMSVeloPointStyle, "ucVibRMSVeloPointStyle");
            this.ucVibRMSVeloPointStyle.Name = "ucVibRMSVeloPointStyle";
            resources.ApplyResources(this.unMainVibVeloRMSY, "unMainVibVeloRMSY");
            this.unMainVibVeloRMSY.MinValue = 0;
            this.unMainVibVeloRMSY.Name = "unMainVibVeloRMSY";
            this.unMainVibVeloRMSY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainVibVeloRMSY, "ucMainVibVeloRMSY");
            this.ucMainVibVeloRMSY.Name = "ucMainVibVeloRMSY";
            this.ucVibRMSVeloLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibRMSVeloLineStyle, "ucVibRMSVeloLineStyle");
            this.ucVibRMSVeloLineStyle.Name = "ucVibRMSVeloLineStyle";
            appearance39.FontData.BoldAsString = resources.GetString("resource.BoldAsString16");
            this.ucShowVibVeloRMS.Appearance = appearance39;
            resources.ApplyResources(this.ucShowVibVeloRMS, "ucShowVibVeloRMS");
            this.ucShowVibVeloRMS.Name = "ucShowVibVeloRMS";
            resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
            this.ultraLabel33.Name = "ultraLabel33";
            resources.ApplyResources(this.nVibRmsVeloThikness, "nVibRmsVeloThikness");
            this.nVibRmsVeloThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nVibRmsVeloThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nVibRmsVeloThikness.Name = "nVibRmsVeloThikness";
            this.nVibRmsVeloThikness.TabStop = false;
            this.nVibRmsVeloThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel34, "ultraLabel34");
            this.ultraLabel34.Name = "ultraLabel34";
            this.ucpVibVeloRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpVibVeloRMSColor, "ucpVibVeloRMSColor");
            this.ucpVibVeloRMSColor.Name = "ucpVibVeloRMSColor";
            resources.ApplyResources(this.ultraLabel35, "ultraLabel35");
            this.ultraLabel35.Name = "ultraLabel35";
            groupBox12.Controls.Add(this.ucVibRMSAccPointStyle);
            groupBox12.Controls.Add(this.unMainVibAccRMSY);
            groupBox12.Controls.Add(this.ucMainVibAccRMSY);
            groupBox12.Controls.Add(this.ucVibRMSAccLineStyle);
            groupBox12.Controls.Add(this.ucShowVibAccRMS);
            groupBox12.Controls.Add(this.ultraLabel36);
            groupBox12.Controls.Add(this.nVibRMSAccThikness);
            groupBox12.Controls.Add(this.ultraLabel37);
            groupBox12.Controls.Add(this.ucpVibAccRMSColor);
            groupBox12.Controls.Add(this.ultraLabel38);
            groupBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox12, "groupBox12");
            groupBox12.Name = "groupBox12";
            groupBox12.TabStop = false;
            this.ucVibRMSAccPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibRMSAccPointStyle, "ucVibRMSAccPointStyle");
            this.ucVibRMSAccPointStyle.Name = "ucVibRMSAccPointStyle";
            resources.ApplyResources(this.unMainVibAccRMSY, "unMainVibAccRMSY");
            this.unMainVibAccRMSY.MinValue = 0;
            this.unMainVibAccRMSY.Name = "unMainVibAccRMSY";
            this.unMainVibAccRMSY.PromptChar = ' ';
            resources.ApplyResources(this.ucMainVibAccRMSY, "ucMainVibAccRMSY");
            this.ucMainVibAccRMSY.Name = "ucMainVibAccRMSY";
            this.ucVibRMSAccLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucVibRMSAccLineStyle, "ucVibRMSAccLineStyle");
            this.ucVibRMSAccLineStyle.Name = "ucVibRMSAccLineStyle";
            appearance40.FontData.BoldAsString = resources.GetString("resource.BoldAsString17");
            this.ucShowVibAccRMS.Appearance = appearance40;
            resources.ApplyResources(this.ucShowVibAccRMS, "ucShowVibAccRMS");
            this.ucShowVibAccRMS.Name = "ucShowVibAccRMS";
            resources.ApplyResources(this.ultraLabel36, "ultraLabel36");
            this.ultraLabel36.Name = "ultraLabel36";
            resources.ApplyResources(this.nVibRMSAccThikness, "nVibRMSAccThikness");
            this.nVibRMSAccThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nVibRMSAccThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nVibRMSAccThikness.Name = "nVibRMSAccThikness";
            this.nVibRMSAccThikness.TabStop = false;
            this.nVibRMSAccThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel37, "ultraLabel37");
            this.ultraLabel37.Name = "ultraLabel37";
            this.ucpVibAccRMSColor.DefaultColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ucpVibAccRMSColor, "ucpVibAccRMSColor");
            this.ucpVibAccRMSColor.Name = "ucpVibAccRMSColor";
            resources.ApplyResources(this.ultraLabel38, "ultraLabel38");
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraTabPageControl4.Controls.Add(this.ultraPanelTimeDomain);
            this.ultraTabPageControl4.Controls.Add(this.ultraPanelDomainTop);
            this.ultraTabPageControl4.Controls.Add(this.ultraPanelFreqDomain);
            this.ultraTabPageControl4.Controls.Add(this.ultraPanelInitialBaseLine);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucTimeDomainPointStyle);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucTimeDomainLineStyle);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel145);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.nTimeDomainPointThikness);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel146);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.unTimeDomainY);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainLabelUnderline);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucTimeDomainY);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel116);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainLabelItalic);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainDeskForeground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainLabelBold);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainMainTitleUnderline);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel117);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainMainTitleItalic);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainGraphForeground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.chkTimeDomainMainTitleBold);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel127);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel118);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.cbTimeDomainLabelFont);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel126);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainDeskBackground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.cbTimeDomainMainTitleFont);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainGraphBackground);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel120);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ucpTimeDomainCurveColor);
            this.ultraPanelTimeDomain.ClientArea.Controls.Add(this.ultraLabel119);
            resources.ApplyResources(this.ultraPanelTimeDomain, "ultraPanelTimeDomain");
            this.ultraPanelTimeDomain.Name = "ultraPanelTimeDomain";
            this.ucTimeDomainPointStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucTimeDomainPointStyle, "ucTimeDomainPointStyle");
            this.ucTimeDomainPointStyle.Name = "ucTimeDomainPointStyle";
            this.ucTimeDomainPointStyle.TabStop = false;
            this.ucTimeDomainLineStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ucTimeDomainLineStyle, "ucTimeDomainLineStyle");
            this.ucTimeDomainLineStyle.Name = "ucTimeDomainLineStyle";
            this.ucTimeDomainLineStyle.TabStop = false;
            resources.ApplyResources(this.ultraLabel145, "ultraLabel145");
            this.ultraLabel145.Name = "ultraLabel145";
            resources.ApplyResources(this.nTimeDomainPointThikness, "nTimeDomainPointThikness");
            this.nTimeDomainPointThikness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nTimeDomainPointThikness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nTimeDomainPointThikness.Name = "nTimeDomainPointThikness";
            this.nTimeDomainPointThikness.TabStop = false;
            this.nTimeDomainPointThikness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.ultraLabel146, "ultraLabel146");
            this.ultraLabel146.Name = "ultraLabel146";
            resources.ApplyResources(this.unTimeDomainY, "unTimeDomainY");
            this.unTimeDomainY.MinValue = 0;
            this.unTimeDomainY.Name = "unTimeDomainY";
            this.unTimeDomainY.PromptChar = ' ';
            resources.ApplyResources(this.chkTimeDomainLabelUnderline, "chkTimeDomainLabelUnderline");
            this.chkTimeDomainLabelUnderline.Name = "chkTimeDomainLabelUnderline";
            this.chkTimeDomainLabelUnderline.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ucTimeDomainY, "ucTimeDomainY");
            this.ucTimeDomainY.Name = "ucTimeDomainY";
            this.ucTimeDomainY.TabStop = false;
            resources.ApplyResources(this.ultraLabel116, "ultraLabel116");
            this.ultraLabel116.Name = "ultraLabel116";
            resources.ApplyResources(this.chkTimeDomainLabelItalic, "chkTimeDomainLabelItalic");
            this.chkTimeDomainLabelItalic.Name = "chkTimeDomainLabelItalic";
            this.chkTimeDomainLabelItalic.UseVisualStyleBackColor = true;
            this.ucpTimeDomainDeskForeground.DefaultColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucpTimeDomainDeskForeground, "ucpTimeDomainDeskForeground");
            this.ucpTimeDomainDeskForeground.Name = "ucpTimeDomainDeskForeground";
            resources.ApplyResources(this.chkTimeDomainLabelBold, "chkTimeDomainLabelBold");
            this.chkTimeDomainLabelBold.Name = "chkTimeDomainLabelBold";
            this.chkTimeDomainLabelBold.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkTimeDomainMainTitleUnderline, "chkTimeDomainMainTitleUnderline");
            this.chkTimeDomainMainTitleUnderline.Name = "chkTimeDomainMainTitleUnderline";
            this.chkTimeDomainMainTitleUnderline.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ultraLabel117, "ultraLabel117");
            this.ultraLabel117.Name = "ultraLabel117";
            resources.ApplyResources(this.chkTimeDomainMainTitleItalic, "chkTimeDomainMainTitleItalic");
            this.chkTimeDomainMainTitleItalic.Name = "chkTimeDomainMainTitleItalic";
            this.chkTimeDomainMainTitleItalic.UseVisualStyleBackColor = true;
            this.ucpTimeDomainGraphForeground.DefaultColor = System.Drawing.Color.White;
        }

        #endregion
    }
}
