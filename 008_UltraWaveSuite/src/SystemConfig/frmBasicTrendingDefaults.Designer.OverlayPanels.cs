/*
 * Lays out overlay settings panels, filling group boxes with toggle, line-style, thickness, color
 * and numeric editors whose text and layout come from resources.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Appearance = Infragistics.Win.Appearance;

namespace UltraWave_Suite.SystemConfig
{
  public partial class frmBasicTrendingDefaults : Form
  {
    /// <summary>
    /// Every thickness spinner here allows 1 to 5 and starts at 1.
    /// </summary>
    private void InitializeComponentPart5()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (frmBasicTrendingDefaults));
      ValueListItem valueListItem1 = new ValueListItem();
      ValueListItem valueListItem2 = new ValueListItem();
      ValueListItem valueListItem3 = new ValueListItem();
      Appearance appearance1 = new Appearance();
      ValueListItem valueListItem4 = new ValueListItem();
      ValueListItem valueListItem5 = new ValueListItem();
      ValueListItem valueListItem6 = new ValueListItem();
      Appearance appearance2 = new Appearance();
      ValueListItem valueListItem7 = new ValueListItem();
      ValueListItem valueListItem8 = new ValueListItem();
      ValueListItem valueListItem9 = new ValueListItem();
      Appearance appearance3 = new Appearance();
      ValueListItem valueListItem10 = new ValueListItem();
      ValueListItem valueListItem11 = new ValueListItem();
      ValueListItem valueListItem12 = new ValueListItem();
      Appearance appearance4 = new Appearance();
      ValueListItem valueListItem13 = new ValueListItem();
      ValueListItem valueListItem14 = new ValueListItem();
      ValueListItem valueListItem15 = new ValueListItem();
      Appearance appearance5 = new Appearance();
      ValueListItem valueListItem16 = new ValueListItem();
      ValueListItem valueListItem17 = new ValueListItem();
      ValueListItem valueListItem18 = new ValueListItem();
      Appearance appearance6 = new Appearance();
      ValueListItem valueListItem19 = new ValueListItem();
      ValueListItem valueListItem20 = new ValueListItem();
      ValueListItem valueListItem21 = new ValueListItem();
      Appearance appearance7 = new Appearance();
      ValueListItem valueListItem22 = new ValueListItem();
      ValueListItem valueListItem23 = new ValueListItem();
      ValueListItem valueListItem24 = new ValueListItem();
      Appearance appearance8 = new Appearance();
      ValueListItem valueListItem25 = new ValueListItem();
      ValueListItem valueListItem26 = new ValueListItem();
      ValueListItem valueListItem27 = new ValueListItem();
      Appearance appearance9 = new Appearance();
      ValueListItem valueListItem28 = new ValueListItem();
      ValueListItem valueListItem29 = new ValueListItem();
      ValueListItem valueListItem30 = new ValueListItem();
      Appearance appearance10 = new Appearance();
      ValueListItem valueListItem31 = new ValueListItem();
      ValueListItem valueListItem32 = new ValueListItem();
      ValueListItem valueListItem33 = new ValueListItem();
      Appearance appearance11 = new Appearance();
      ValueListItem valueListItem34 = new ValueListItem();
      ValueListItem valueListItem35 = new ValueListItem();
      ValueListItem valueListItem36 = new ValueListItem();
      Appearance appearance12 = new Appearance();
      ValueListItem valueListItem37 = new ValueListItem();
      ValueListItem valueListItem38 = new ValueListItem();
      ValueListItem valueListItem39 = new ValueListItem();
      Appearance appearance13 = new Appearance();
      componentResourceManager.ApplyResources((object) this.ucpOverLubeSensePeakColor, "ucpOverLubeSensePeakColor");
      ((Control) this.ucpOverLubeSensePeakColor).Name = "ucpOverLubeSensePeakColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel109, "ultraLabel109");
      ((Control) this.ultraLabel109).Name = "ultraLabel109";
      this.groupBox37.Controls.Add((Control) this.unOverLubeSenseGreaseQtyY);
      this.groupBox37.Controls.Add((Control) this.ucOverLubeSenseGreaseQtyY);
      this.groupBox37.Controls.Add((Control) this.ucOverLubeSenseGreaseQtyLineStyle);
      this.groupBox37.Controls.Add((Control) this.ucShowOverLubeSenseGreaseQty);
      this.groupBox37.Controls.Add((Control) this.ultraLabel113);
      this.groupBox37.Controls.Add((Control) this.nOverLubeSenseGreaseQtyThikness);
      this.groupBox37.Controls.Add((Control) this.ultraLabel114);
      this.groupBox37.Controls.Add((Control) this.ucpOverLubeSenseGreaseQtyColor);
      this.groupBox37.Controls.Add((Control) this.ultraLabel115);
      this.groupBox37.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox37, "groupBox37");
      this.groupBox37.Name = "groupBox37";
      this.groupBox37.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverLubeSenseGreaseQtyY, "unOverLubeSenseGreaseQtyY");
      this.unOverLubeSenseGreaseQtyY.MinValue = (object) 0;
      ((Control) this.unOverLubeSenseGreaseQtyY).Name = "unOverLubeSenseGreaseQtyY";
      ((UltraNumericEditorBase) this.unOverLubeSenseGreaseQtyY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverLubeSenseGreaseQtyY, "ucOverLubeSenseGreaseQtyY");
      ((Control) this.ucOverLubeSenseGreaseQtyY).Name = "ucOverLubeSenseGreaseQtyY";
      this.ucOverLubeSenseGreaseQtyLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem1.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem1, "valueListItem10");
      valueListItem1.ForceApplyResources = "";
      valueListItem2.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem2, "valueListItem11");
      valueListItem2.ForceApplyResources = "";
      valueListItem3.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem3, "valueListItem12");
      valueListItem3.ForceApplyResources = "";
      this.ucOverLubeSenseGreaseQtyLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem1,
        valueListItem2,
        valueListItem3
      });
      componentResourceManager.ApplyResources((object) this.ucOverLubeSenseGreaseQtyLineStyle, "ucOverLubeSenseGreaseQtyLineStyle");
      ((Control) this.ucOverLubeSenseGreaseQtyLineStyle).Name = "ucOverLubeSenseGreaseQtyLineStyle";
      appearance1.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString21");
      ((UltraToggleEditorBase) this.ucShowOverLubeSenseGreaseQty).Appearance = appearance1;
      componentResourceManager.ApplyResources((object) this.ucShowOverLubeSenseGreaseQty, "ucShowOverLubeSenseGreaseQty");
      ((Control) this.ucShowOverLubeSenseGreaseQty).Name = "ucShowOverLubeSenseGreaseQty";
      componentResourceManager.ApplyResources((object) this.ultraLabel113, "ultraLabel113");
      ((Control) this.ultraLabel113).Name = "ultraLabel113";
      componentResourceManager.ApplyResources((object) this.nOverLubeSenseGreaseQtyThikness, "nOverLubeSenseGreaseQtyThikness");
      this.nOverLubeSenseGreaseQtyThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverLubeSenseGreaseQtyThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverLubeSenseGreaseQtyThikness.Name = "nOverLubeSenseGreaseQtyThikness";
      this.nOverLubeSenseGreaseQtyThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel114, "ultraLabel114");
      ((Control) this.ultraLabel114).Name = "ultraLabel114";
      this.ucpOverLubeSenseGreaseQtyColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverLubeSenseGreaseQtyColor, "ucpOverLubeSenseGreaseQtyColor");
      ((Control) this.ucpOverLubeSenseGreaseQtyColor).Name = "ucpOverLubeSenseGreaseQtyColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel115, "ultraLabel115");
      ((Control) this.ultraLabel115).Name = "ultraLabel115";
      this.groupBox36.Controls.Add((Control) this.unOverLubeSenseRMSY);
      this.groupBox36.Controls.Add((Control) this.ucOverLubeSenseRMSY);
      this.groupBox36.Controls.Add((Control) this.ucOverLubeSenseRMSLineStyle);
      this.groupBox36.Controls.Add((Control) this.ucShowOverLubeSenseRMS);
      this.groupBox36.Controls.Add((Control) this.ultraLabel110);
      this.groupBox36.Controls.Add((Control) this.nOverLubeSenseRMSThikness);
      this.groupBox36.Controls.Add((Control) this.ultraLabel111);
      this.groupBox36.Controls.Add((Control) this.ucpOverLubeSenseRMSColor);
      this.groupBox36.Controls.Add((Control) this.ultraLabel112);
      this.groupBox36.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox36, "groupBox36");
      this.groupBox36.Name = "groupBox36";
      this.groupBox36.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverLubeSenseRMSY, "unOverLubeSenseRMSY");
      this.unOverLubeSenseRMSY.MinValue = (object) 0;
      ((Control) this.unOverLubeSenseRMSY).Name = "unOverLubeSenseRMSY";
      ((UltraNumericEditorBase) this.unOverLubeSenseRMSY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverLubeSenseRMSY, "ucOverLubeSenseRMSY");
      ((Control) this.ucOverLubeSenseRMSY).Name = "ucOverLubeSenseRMSY";
      this.ucOverLubeSenseRMSLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem4.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem4, "valueListItem112");
      valueListItem4.ForceApplyResources = "";
      valueListItem5.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem5, "valueListItem113");
      valueListItem5.ForceApplyResources = "";
      valueListItem6.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem6, "valueListItem114");
      valueListItem6.ForceApplyResources = "";
      this.ucOverLubeSenseRMSLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem4,
        valueListItem5,
        valueListItem6
      });
      componentResourceManager.ApplyResources((object) this.ucOverLubeSenseRMSLineStyle, "ucOverLubeSenseRMSLineStyle");
      ((Control) this.ucOverLubeSenseRMSLineStyle).Name = "ucOverLubeSenseRMSLineStyle";
      appearance2.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString22");
      ((UltraToggleEditorBase) this.ucShowOverLubeSenseRMS).Appearance = appearance2;
      componentResourceManager.ApplyResources((object) this.ucShowOverLubeSenseRMS, "ucShowOverLubeSenseRMS");
      ((Control) this.ucShowOverLubeSenseRMS).Name = "ucShowOverLubeSenseRMS";
      componentResourceManager.ApplyResources((object) this.ultraLabel110, "ultraLabel110");
      ((Control) this.ultraLabel110).Name = "ultraLabel110";
      componentResourceManager.ApplyResources((object) this.nOverLubeSenseRMSThikness, "nOverLubeSenseRMSThikness");
      this.nOverLubeSenseRMSThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverLubeSenseRMSThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverLubeSenseRMSThikness.Name = "nOverLubeSenseRMSThikness";
      this.nOverLubeSenseRMSThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel111, "ultraLabel111");
      ((Control) this.ultraLabel111).Name = "ultraLabel111";
      this.ucpOverLubeSenseRMSColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverLubeSenseRMSColor, "ucpOverLubeSenseRMSColor");
      ((Control) this.ucpOverLubeSenseRMSColor).Name = "ucpOverLubeSenseRMSColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel112, "ultraLabel112");
      ((Control) this.ultraLabel112).Name = "ultraLabel112";
      ((Control) this.ultraPanelOverlayUS.ClientArea).Controls.Add((Control) this.groupBox18);
      ((Control) this.ultraPanelOverlayUS.ClientArea).Controls.Add((Control) this.groupBox5);
      ((Control) this.ultraPanelOverlayUS.ClientArea).Controls.Add((Control) this.groupBox6);
      ((Control) this.ultraPanelOverlayUS.ClientArea).Controls.Add((Control) this.groupBox7);
      componentResourceManager.ApplyResources((object) this.ultraPanelOverlayUS, "ultraPanelOverlayUS");
      ((Control) this.ultraPanelOverlayUS).Name = "ultraPanelOverlayUS";
      this.groupBox18.Controls.Add((Control) this.unOverUSMaxRMSY);
      this.groupBox18.Controls.Add((Control) this.ucOverUSMaxRMSY);
      this.groupBox18.Controls.Add((Control) this.ucOverUSMaxRMSLineStyle);
      this.groupBox18.Controls.Add((Control) this.ucShowOverUSMaxRMS);
      this.groupBox18.Controls.Add((Control) this.ultraLabel56);
      this.groupBox18.Controls.Add((Control) this.nOverUSMaxRMSThikness);
      this.groupBox18.Controls.Add((Control) this.ultraLabel57);
      this.groupBox18.Controls.Add((Control) this.ucpOverUSMaxRMSColor);
      this.groupBox18.Controls.Add((Control) this.ultraLabel58);
      this.groupBox18.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox18, "groupBox18");
      this.groupBox18.Name = "groupBox18";
      this.groupBox18.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverUSMaxRMSY, "unOverUSMaxRMSY");
      this.unOverUSMaxRMSY.MinValue = (object) 0;
      ((Control) this.unOverUSMaxRMSY).Name = "unOverUSMaxRMSY";
      ((UltraNumericEditorBase) this.unOverUSMaxRMSY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverUSMaxRMSY, "ucOverUSMaxRMSY");
      ((Control) this.ucOverUSMaxRMSY).Name = "ucOverUSMaxRMSY";
      this.ucOverUSMaxRMSLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem7.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem7, "valueListItem100");
      valueListItem7.ForceApplyResources = "";
      valueListItem8.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem8, "valueListItem101");
      valueListItem8.ForceApplyResources = "";
      valueListItem9.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem9, "valueListItem102");
      valueListItem9.ForceApplyResources = "";
      this.ucOverUSMaxRMSLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem7,
        valueListItem8,
        valueListItem9
      });
      componentResourceManager.ApplyResources((object) this.ucOverUSMaxRMSLineStyle, "ucOverUSMaxRMSLineStyle");
      ((Control) this.ucOverUSMaxRMSLineStyle).Name = "ucOverUSMaxRMSLineStyle";
      appearance3.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString23");
      ((UltraToggleEditorBase) this.ucShowOverUSMaxRMS).Appearance = appearance3;
      componentResourceManager.ApplyResources((object) this.ucShowOverUSMaxRMS, "ucShowOverUSMaxRMS");
      ((Control) this.ucShowOverUSMaxRMS).Name = "ucShowOverUSMaxRMS";
      componentResourceManager.ApplyResources((object) this.ultraLabel56, "ultraLabel56");
      ((Control) this.ultraLabel56).Name = "ultraLabel56";
      componentResourceManager.ApplyResources((object) this.nOverUSMaxRMSThikness, "nOverUSMaxRMSThikness");
      this.nOverUSMaxRMSThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverUSMaxRMSThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverUSMaxRMSThikness.Name = "nOverUSMaxRMSThikness";
      this.nOverUSMaxRMSThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel57, "ultraLabel57");
      ((Control) this.ultraLabel57).Name = "ultraLabel57";
      this.ucpOverUSMaxRMSColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverUSMaxRMSColor, "ucpOverUSMaxRMSColor");
      ((Control) this.ucpOverUSMaxRMSColor).Name = "ucpOverUSMaxRMSColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel58, "ultraLabel58");
      ((Control) this.ultraLabel58).Name = "ultraLabel58";
      this.groupBox5.Controls.Add((Control) this.unOverUSCFY);
      this.groupBox5.Controls.Add((Control) this.ucOverUSCFY);
      this.groupBox5.Controls.Add((Control) this.ucOverUSCrestLineStyle);
      this.groupBox5.Controls.Add((Control) this.ucShowOverUSCrest);
      this.groupBox5.Controls.Add((Control) this.ultraLabel14);
      this.groupBox5.Controls.Add((Control) this.nOverUSCrestThikness);
      this.groupBox5.Controls.Add((Control) this.ultraLabel15);
      this.groupBox5.Controls.Add((Control) this.ucpOverUSCrestColor);
      this.groupBox5.Controls.Add((Control) this.ultraLabel16);
      this.groupBox5.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox5, "groupBox5");
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverUSCFY, "unOverUSCFY");
      this.unOverUSCFY.MinValue = (object) 0;
      ((Control) this.unOverUSCFY).Name = "unOverUSCFY";
      ((UltraNumericEditorBase) this.unOverUSCFY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverUSCFY, "ucOverUSCFY");
      ((Control) this.ucOverUSCFY).Name = "ucOverUSCFY";
      this.ucOverUSCrestLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem10.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem10, "valueListItem103");
      valueListItem10.ForceApplyResources = "";
      valueListItem11.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem11, "valueListItem104");
      valueListItem11.ForceApplyResources = "";
      valueListItem12.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem12, "valueListItem105");
      valueListItem12.ForceApplyResources = "";
      this.ucOverUSCrestLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem10,
        valueListItem11,
        valueListItem12
      });
      componentResourceManager.ApplyResources((object) this.ucOverUSCrestLineStyle, "ucOverUSCrestLineStyle");
      ((Control) this.ucOverUSCrestLineStyle).Name = "ucOverUSCrestLineStyle";
      appearance4.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString24");
      ((UltraToggleEditorBase) this.ucShowOverUSCrest).Appearance = appearance4;
      componentResourceManager.ApplyResources((object) this.ucShowOverUSCrest, "ucShowOverUSCrest");
      ((Control) this.ucShowOverUSCrest).Name = "ucShowOverUSCrest";
      componentResourceManager.ApplyResources((object) this.ultraLabel14, "ultraLabel14");
      ((Control) this.ultraLabel14).Name = "ultraLabel14";
      componentResourceManager.ApplyResources((object) this.nOverUSCrestThikness, "nOverUSCrestThikness");
      this.nOverUSCrestThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverUSCrestThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverUSCrestThikness.Name = "nOverUSCrestThikness";
      this.nOverUSCrestThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel15, "ultraLabel15");
      ((Control) this.ultraLabel15).Name = "ultraLabel15";
      this.ucpOverUSCrestColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverUSCrestColor, "ucpOverUSCrestColor");
      ((Control) this.ucpOverUSCrestColor).Name = "ucpOverUSCrestColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel16, "ultraLabel16");
      ((Control) this.ultraLabel16).Name = "ultraLabel16";
      this.groupBox6.Controls.Add((Control) this.unOverUSPeakY);
      this.groupBox6.Controls.Add((Control) this.ucOverUSPeakY);
      this.groupBox6.Controls.Add((Control) this.ucOverUSPeakLineStyle);
      this.groupBox6.Controls.Add((Control) this.ucShowOverUSPeak);
      this.groupBox6.Controls.Add((Control) this.ultraLabel17);
      this.groupBox6.Controls.Add((Control) this.nOverUSPeakThikness);
      this.groupBox6.Controls.Add((Control) this.ultraLabel18);
      this.groupBox6.Controls.Add((Control) this.ucpOverUSPeakColor);
      this.groupBox6.Controls.Add((Control) this.ultraLabel19);
      this.groupBox6.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox6, "groupBox6");
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverUSPeakY, "unOverUSPeakY");
      this.unOverUSPeakY.MinValue = (object) 0;
      ((Control) this.unOverUSPeakY).Name = "unOverUSPeakY";
      ((UltraNumericEditorBase) this.unOverUSPeakY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverUSPeakY, "ucOverUSPeakY");
      ((Control) this.ucOverUSPeakY).Name = "ucOverUSPeakY";
      this.ucOverUSPeakLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem13.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem13, "valueListItem106");
      valueListItem13.ForceApplyResources = "";
      valueListItem14.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem14, "valueListItem107");
      valueListItem14.ForceApplyResources = "";
      valueListItem15.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem15, "valueListItem108");
      valueListItem15.ForceApplyResources = "";
      this.ucOverUSPeakLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem13,
        valueListItem14,
        valueListItem15
      });
      componentResourceManager.ApplyResources((object) this.ucOverUSPeakLineStyle, "ucOverUSPeakLineStyle");
      ((Control) this.ucOverUSPeakLineStyle).Name = "ucOverUSPeakLineStyle";
      appearance5.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString25");
      ((UltraToggleEditorBase) this.ucShowOverUSPeak).Appearance = appearance5;
      componentResourceManager.ApplyResources((object) this.ucShowOverUSPeak, "ucShowOverUSPeak");
      ((Control) this.ucShowOverUSPeak).Name = "ucShowOverUSPeak";
      componentResourceManager.ApplyResources((object) this.ultraLabel17, "ultraLabel17");
      ((Control) this.ultraLabel17).Name = "ultraLabel17";
      componentResourceManager.ApplyResources((object) this.nOverUSPeakThikness, "nOverUSPeakThikness");
      this.nOverUSPeakThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverUSPeakThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverUSPeakThikness.Name = "nOverUSPeakThikness";
      this.nOverUSPeakThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel18, "ultraLabel18");
      ((Control) this.ultraLabel18).Name = "ultraLabel18";
      this.ucpOverUSPeakColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverUSPeakColor, "ucpOverUSPeakColor");
      ((Control) this.ucpOverUSPeakColor).Name = "ucpOverUSPeakColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel19, "ultraLabel19");
      ((Control) this.ultraLabel19).Name = "ultraLabel19";
      this.groupBox7.Controls.Add((Control) this.unOverUSRMSY);
      this.groupBox7.Controls.Add((Control) this.ucOverUSRMSY);
      this.groupBox7.Controls.Add((Control) this.ucOverlayUSRMSLineStyle);
      this.groupBox7.Controls.Add((Control) this.ucShowOverUSRMS);
      this.groupBox7.Controls.Add((Control) this.ultraLabel20);
      this.groupBox7.Controls.Add((Control) this.nOverUSRMSThikness);
      this.groupBox7.Controls.Add((Control) this.ultraLabel21);
      this.groupBox7.Controls.Add((Control) this.ucpOverUSRMSColor);
      this.groupBox7.Controls.Add((Control) this.ultraLabel22);
      this.groupBox7.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox7, "groupBox7");
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverUSRMSY, "unOverUSRMSY");
      this.unOverUSRMSY.MinValue = (object) 0;
      ((Control) this.unOverUSRMSY).Name = "unOverUSRMSY";
      ((UltraNumericEditorBase) this.unOverUSRMSY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverUSRMSY, "ucOverUSRMSY");
      ((Control) this.ucOverUSRMSY).Name = "ucOverUSRMSY";
      this.ucOverlayUSRMSLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem16.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem16, "valueListItem109");
      valueListItem16.ForceApplyResources = "";
      valueListItem17.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem17, "valueListItem110");
      valueListItem17.ForceApplyResources = "";
      valueListItem18.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem18, "valueListItem111");
      valueListItem18.ForceApplyResources = "";
      this.ucOverlayUSRMSLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem16,
        valueListItem17,
        valueListItem18
      });
      componentResourceManager.ApplyResources((object) this.ucOverlayUSRMSLineStyle, "ucOverlayUSRMSLineStyle");
      ((Control) this.ucOverlayUSRMSLineStyle).Name = "ucOverlayUSRMSLineStyle";
      appearance6.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString26");
      ((UltraToggleEditorBase) this.ucShowOverUSRMS).Appearance = appearance6;
      componentResourceManager.ApplyResources((object) this.ucShowOverUSRMS, "ucShowOverUSRMS");
      ((Control) this.ucShowOverUSRMS).Name = "ucShowOverUSRMS";
      componentResourceManager.ApplyResources((object) this.ultraLabel20, "ultraLabel20");
      ((Control) this.ultraLabel20).Name = "ultraLabel20";
      componentResourceManager.ApplyResources((object) this.nOverUSRMSThikness, "nOverUSRMSThikness");
      this.nOverUSRMSThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverUSRMSThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverUSRMSThikness.Name = "nOverUSRMSThikness";
      this.nOverUSRMSThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel21, "ultraLabel21");
      ((Control) this.ultraLabel21).Name = "ultraLabel21";
      this.ucpOverUSRMSColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverUSRMSColor, "ucpOverUSRMSColor");
      ((Control) this.ucpOverUSRMSColor).Name = "ucpOverUSRMSColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel22, "ultraLabel22");
      ((Control) this.ultraLabel22).Name = "ultraLabel22";
      ((Control) this.ultraPanelOverAccelero.ClientArea).Controls.Add((Control) this.groupBox19);
      ((Control) this.ultraPanelOverAccelero.ClientArea).Controls.Add((Control) this.groupBox20);
      ((Control) this.ultraPanelOverAccelero.ClientArea).Controls.Add((Control) this.groupBox21);
      ((Control) this.ultraPanelOverAccelero.ClientArea).Controls.Add((Control) this.groupBox22);
      componentResourceManager.ApplyResources((object) this.ultraPanelOverAccelero, "ultraPanelOverAccelero");
      ((Control) this.ultraPanelOverAccelero).Name = "ultraPanelOverAccelero";
      this.groupBox19.Controls.Add((Control) this.unOverVibAccPeakY);
      this.groupBox19.Controls.Add((Control) this.ucOverVibAccPeakY);
      this.groupBox19.Controls.Add((Control) this.ucOverVibAccPeakLineStyle);
      this.groupBox19.Controls.Add((Control) this.ucShowOverVibAccPeak);
      this.groupBox19.Controls.Add((Control) this.ultraLabel59);
      this.groupBox19.Controls.Add((Control) this.nOverVibAccPeakThikness);
      this.groupBox19.Controls.Add((Control) this.ultraLabel60);
      this.groupBox19.Controls.Add((Control) this.ucpOverVibAccPeakColor);
      this.groupBox19.Controls.Add((Control) this.ultraLabel61);
      this.groupBox19.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox19, "groupBox19");
      this.groupBox19.Name = "groupBox19";
      this.groupBox19.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverVibAccPeakY, "unOverVibAccPeakY");
      this.unOverVibAccPeakY.MinValue = (object) 0;
      ((Control) this.unOverVibAccPeakY).Name = "unOverVibAccPeakY";
      ((UltraNumericEditorBase) this.unOverVibAccPeakY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverVibAccPeakY, "ucOverVibAccPeakY");
      ((Control) this.ucOverVibAccPeakY).Name = "ucOverVibAccPeakY";
      this.ucOverVibAccPeakLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem19.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem19, "valueListItem19");
      valueListItem19.ForceApplyResources = "";
      valueListItem20.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem20, "valueListItem20");
      valueListItem20.ForceApplyResources = "";
      valueListItem21.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem21, "valueListItem21");
      valueListItem21.ForceApplyResources = "";
      this.ucOverVibAccPeakLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem19,
        valueListItem20,
        valueListItem21
      });
      componentResourceManager.ApplyResources((object) this.ucOverVibAccPeakLineStyle, "ucOverVibAccPeakLineStyle");
      ((Control) this.ucOverVibAccPeakLineStyle).Name = "ucOverVibAccPeakLineStyle";
      appearance7.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString27");
      ((UltraToggleEditorBase) this.ucShowOverVibAccPeak).Appearance = appearance7;
      componentResourceManager.ApplyResources((object) this.ucShowOverVibAccPeak, "ucShowOverVibAccPeak");
      ((Control) this.ucShowOverVibAccPeak).Name = "ucShowOverVibAccPeak";
      componentResourceManager.ApplyResources((object) this.ultraLabel59, "ultraLabel59");
      ((Control) this.ultraLabel59).Name = "ultraLabel59";
      componentResourceManager.ApplyResources((object) this.nOverVibAccPeakThikness, "nOverVibAccPeakThikness");
      this.nOverVibAccPeakThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverVibAccPeakThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverVibAccPeakThikness.Name = "nOverVibAccPeakThikness";
      this.nOverVibAccPeakThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel60, "ultraLabel60");
      ((Control) this.ultraLabel60).Name = "ultraLabel60";
      this.ucpOverVibAccPeakColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverVibAccPeakColor, "ucpOverVibAccPeakColor");
      ((Control) this.ucpOverVibAccPeakColor).Name = "ucpOverVibAccPeakColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel61, "ultraLabel61");
      ((Control) this.ultraLabel61).Name = "ultraLabel61";
      this.groupBox20.Controls.Add((Control) this.unOverVibAccCrestY);
      this.groupBox20.Controls.Add((Control) this.ucOverVibAccCrestY);
      this.groupBox20.Controls.Add((Control) this.ucOverVibAccCFLineStyle);
      this.groupBox20.Controls.Add((Control) this.ucShowOverVibAccCrest);
      this.groupBox20.Controls.Add((Control) this.ultraLabel62);
      this.groupBox20.Controls.Add((Control) this.nOverVibAccCFThikness);
      this.groupBox20.Controls.Add((Control) this.ultraLabel63);
      this.groupBox20.Controls.Add((Control) this.ucpOverVibAccCrestColor);
      this.groupBox20.Controls.Add((Control) this.ultraLabel64);
      this.groupBox20.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox20, "groupBox20");
      this.groupBox20.Name = "groupBox20";
      this.groupBox20.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverVibAccCrestY, "unOverVibAccCrestY");
      this.unOverVibAccCrestY.MinValue = (object) 0;
      ((Control) this.unOverVibAccCrestY).Name = "unOverVibAccCrestY";
      ((UltraNumericEditorBase) this.unOverVibAccCrestY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverVibAccCrestY, "ucOverVibAccCrestY");
      ((Control) this.ucOverVibAccCrestY).Name = "ucOverVibAccCrestY";
      this.ucOverVibAccCFLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem22.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem22, "valueListItem25");
      valueListItem22.ForceApplyResources = "";
      valueListItem23.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem23, "valueListItem26");
      valueListItem23.ForceApplyResources = "";
      valueListItem24.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem24, "valueListItem27");
      valueListItem24.ForceApplyResources = "";
      this.ucOverVibAccCFLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem22,
        valueListItem23,
        valueListItem24
      });
      componentResourceManager.ApplyResources((object) this.ucOverVibAccCFLineStyle, "ucOverVibAccCFLineStyle");
      ((Control) this.ucOverVibAccCFLineStyle).Name = "ucOverVibAccCFLineStyle";
      appearance8.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString28");
      ((UltraToggleEditorBase) this.ucShowOverVibAccCrest).Appearance = appearance8;
      componentResourceManager.ApplyResources((object) this.ucShowOverVibAccCrest, "ucShowOverVibAccCrest");
      ((Control) this.ucShowOverVibAccCrest).Name = "ucShowOverVibAccCrest";
      componentResourceManager.ApplyResources((object) this.ultraLabel62, "ultraLabel62");
      ((Control) this.ultraLabel62).Name = "ultraLabel62";
      componentResourceManager.ApplyResources((object) this.nOverVibAccCFThikness, "nOverVibAccCFThikness");
      this.nOverVibAccCFThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverVibAccCFThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverVibAccCFThikness.Name = "nOverVibAccCFThikness";
      this.nOverVibAccCFThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel63, "ultraLabel63");
      ((Control) this.ultraLabel63).Name = "ultraLabel63";
      this.ucpOverVibAccCrestColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverVibAccCrestColor, "ucpOverVibAccCrestColor");
      ((Control) this.ucpOverVibAccCrestColor).Name = "ucpOverVibAccCrestColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel64, "ultraLabel64");
      ((Control) this.ultraLabel64).Name = "ultraLabel64";
      this.groupBox21.Controls.Add((Control) this.unOverVibVeloRMSY);
      this.groupBox21.Controls.Add((Control) this.ucOverVibVeloRMSY);
      this.groupBox21.Controls.Add((Control) this.ucOverVibVeloRMSLineStyle);
      this.groupBox21.Controls.Add((Control) this.ucShowOverVibVeloRMS);
      this.groupBox21.Controls.Add((Control) this.ultraLabel65);
      this.groupBox21.Controls.Add((Control) this.nOverVibVeloRMSThikness);
      this.groupBox21.Controls.Add((Control) this.ultraLabel66);
      this.groupBox21.Controls.Add((Control) this.ucpOverVibVeloRMSColor);
      this.groupBox21.Controls.Add((Control) this.ultraLabel67);
      this.groupBox21.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox21, "groupBox21");
      this.groupBox21.Name = "groupBox21";
      this.groupBox21.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverVibVeloRMSY, "unOverVibVeloRMSY");
      this.unOverVibVeloRMSY.MinValue = (object) 0;
      ((Control) this.unOverVibVeloRMSY).Name = "unOverVibVeloRMSY";
      ((UltraNumericEditorBase) this.unOverVibVeloRMSY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverVibVeloRMSY, "ucOverVibVeloRMSY");
      ((Control) this.ucOverVibVeloRMSY).Name = "ucOverVibVeloRMSY";
      this.ucOverVibVeloRMSLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem25.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem25, "valueListItem13");
      valueListItem25.ForceApplyResources = "";
      valueListItem26.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem26, "valueListItem14");
      valueListItem26.ForceApplyResources = "";
      valueListItem27.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem27, "valueListItem15");
      valueListItem27.ForceApplyResources = "";
      this.ucOverVibVeloRMSLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem25,
        valueListItem26,
        valueListItem27
      });
      componentResourceManager.ApplyResources((object) this.ucOverVibVeloRMSLineStyle, "ucOverVibVeloRMSLineStyle");
      ((Control) this.ucOverVibVeloRMSLineStyle).Name = "ucOverVibVeloRMSLineStyle";
      appearance9.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString29");
      ((UltraToggleEditorBase) this.ucShowOverVibVeloRMS).Appearance = appearance9;
      componentResourceManager.ApplyResources((object) this.ucShowOverVibVeloRMS, "ucShowOverVibVeloRMS");
      ((Control) this.ucShowOverVibVeloRMS).Name = "ucShowOverVibVeloRMS";
      componentResourceManager.ApplyResources((object) this.ultraLabel65, "ultraLabel65");
      ((Control) this.ultraLabel65).Name = "ultraLabel65";
      componentResourceManager.ApplyResources((object) this.nOverVibVeloRMSThikness, "nOverVibVeloRMSThikness");
      this.nOverVibVeloRMSThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverVibVeloRMSThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverVibVeloRMSThikness.Name = "nOverVibVeloRMSThikness";
      this.nOverVibVeloRMSThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel66, "ultraLabel66");
      ((Control) this.ultraLabel66).Name = "ultraLabel66";
      this.ucpOverVibVeloRMSColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverVibVeloRMSColor, "ucpOverVibVeloRMSColor");
      ((Control) this.ucpOverVibVeloRMSColor).Name = "ucpOverVibVeloRMSColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel67, "ultraLabel67");
      ((Control) this.ultraLabel67).Name = "ultraLabel67";
      this.groupBox22.Controls.Add((Control) this.unOverVibAccRMSY);
      this.groupBox22.Controls.Add((Control) this.ucOverVibAccRMSY);
      this.groupBox22.Controls.Add((Control) this.ucOverVibRMSAccLineStyle);
      this.groupBox22.Controls.Add((Control) this.ucShowOverVibAccRMS);
      this.groupBox22.Controls.Add((Control) this.ultraLabel68);
      this.groupBox22.Controls.Add((Control) this.nOverVibRMSAccThikness);
      this.groupBox22.Controls.Add((Control) this.ultraLabel69);
      this.groupBox22.Controls.Add((Control) this.ucpOverVibAccRMSColor);
      this.groupBox22.Controls.Add((Control) this.ultraLabel70);
      this.groupBox22.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox22, "groupBox22");
      this.groupBox22.Name = "groupBox22";
      this.groupBox22.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverVibAccRMSY, "unOverVibAccRMSY");
      this.unOverVibAccRMSY.MinValue = (object) 0;
      ((Control) this.unOverVibAccRMSY).Name = "unOverVibAccRMSY";
      ((UltraNumericEditorBase) this.unOverVibAccRMSY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverVibAccRMSY, "ucOverVibAccRMSY");
      ((Control) this.ucOverVibAccRMSY).Name = "ucOverVibAccRMSY";
      this.ucOverVibRMSAccLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem28.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem28, "valueListItem43");
      valueListItem28.ForceApplyResources = "";
      valueListItem29.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem29, "valueListItem44");
      valueListItem29.ForceApplyResources = "";
      valueListItem30.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem30, "valueListItem45");
      valueListItem30.ForceApplyResources = "";
      this.ucOverVibRMSAccLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem28,
        valueListItem29,
        valueListItem30
      });
      componentResourceManager.ApplyResources((object) this.ucOverVibRMSAccLineStyle, "ucOverVibRMSAccLineStyle");
      ((Control) this.ucOverVibRMSAccLineStyle).Name = "ucOverVibRMSAccLineStyle";
      appearance10.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString30");
      ((UltraToggleEditorBase) this.ucShowOverVibAccRMS).Appearance = appearance10;
      componentResourceManager.ApplyResources((object) this.ucShowOverVibAccRMS, "ucShowOverVibAccRMS");
      ((Control) this.ucShowOverVibAccRMS).Name = "ucShowOverVibAccRMS";
      componentResourceManager.ApplyResources((object) this.ultraLabel68, "ultraLabel68");
      ((Control) this.ultraLabel68).Name = "ultraLabel68";
      componentResourceManager.ApplyResources((object) this.nOverVibRMSAccThikness, "nOverVibRMSAccThikness");
      this.nOverVibRMSAccThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverVibRMSAccThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverVibRMSAccThikness.Name = "nOverVibRMSAccThikness";
      this.nOverVibRMSAccThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel69, "ultraLabel69");
      ((Control) this.ultraLabel69).Name = "ultraLabel69";
      this.ucpOverVibAccRMSColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverVibAccRMSColor, "ucpOverVibAccRMSColor");
      ((Control) this.ucpOverVibAccRMSColor).Name = "ucpOverVibAccRMSColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel70, "ultraLabel70");
      ((Control) this.ultraLabel70).Name = "ultraLabel70";
      ((Control) this.ultraPanelOverMFL.ClientArea).Controls.Add((Control) this.groupBox23);
      componentResourceManager.ApplyResources((object) this.ultraPanelOverMFL, "ultraPanelOverMFL");
      ((Control) this.ultraPanelOverMFL).Name = "ultraPanelOverMFL";
      this.groupBox23.Controls.Add((Control) this.unOverMFLY);
      this.groupBox23.Controls.Add((Control) this.ucOverMFLY);
      this.groupBox23.Controls.Add((Control) this.ucOverMFLLineStyle);
      this.groupBox23.Controls.Add((Control) this.ucShowOverMFL);
      this.groupBox23.Controls.Add((Control) this.ultraLabel71);
      this.groupBox23.Controls.Add((Control) this.nOverMFLThikness);
      this.groupBox23.Controls.Add((Control) this.ultraLabel72);
      this.groupBox23.Controls.Add((Control) this.ucpOverMFLColor);
      this.groupBox23.Controls.Add((Control) this.ultraLabel73);
      this.groupBox23.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox23, "groupBox23");
      this.groupBox23.Name = "groupBox23";
      this.groupBox23.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverMFLY, "unOverMFLY");
      this.unOverMFLY.MinValue = (object) 0;
      ((Control) this.unOverMFLY).Name = "unOverMFLY";
      ((UltraNumericEditorBase) this.unOverMFLY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverMFLY, "ucOverMFLY");
      ((Control) this.ucOverMFLY).Name = "ucOverMFLY";
      this.ucOverMFLLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem31.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem31, "valueListItem40");
      valueListItem31.ForceApplyResources = "";
      valueListItem32.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem32, "valueListItem41");
      valueListItem32.ForceApplyResources = "";
      valueListItem33.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem33, "valueListItem42");
      valueListItem33.ForceApplyResources = "";
      this.ucOverMFLLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem31,
        valueListItem32,
        valueListItem33
      });
      componentResourceManager.ApplyResources((object) this.ucOverMFLLineStyle, "ucOverMFLLineStyle");
      ((Control) this.ucOverMFLLineStyle).Name = "ucOverMFLLineStyle";
      appearance11.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString31");
      ((UltraToggleEditorBase) this.ucShowOverMFL).Appearance = appearance11;
      componentResourceManager.ApplyResources((object) this.ucShowOverMFL, "ucShowOverMFL");
      ((Control) this.ucShowOverMFL).Name = "ucShowOverMFL";
      componentResourceManager.ApplyResources((object) this.ultraLabel71, "ultraLabel71");
      ((Control) this.ultraLabel71).Name = "ultraLabel71";
      componentResourceManager.ApplyResources((object) this.nOverMFLThikness, "nOverMFLThikness");
      this.nOverMFLThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverMFLThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverMFLThikness.Name = "nOverMFLThikness";
      this.nOverMFLThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel72, "ultraLabel72");
      ((Control) this.ultraLabel72).Name = "ultraLabel72";
      this.ucpOverMFLColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverMFLColor, "ucpOverMFLColor");
      ((Control) this.ucpOverMFLColor).Name = "ucpOverMFLColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel73, "ultraLabel73");
      ((Control) this.ultraLabel73).Name = "ultraLabel73";
      ((Control) this.ultraPanelOverRPM.ClientArea).Controls.Add((Control) this.groupBox24);
      componentResourceManager.ApplyResources((object) this.ultraPanelOverRPM, "ultraPanelOverRPM");
      ((Control) this.ultraPanelOverRPM).Name = "ultraPanelOverRPM";
      this.groupBox24.Controls.Add((Control) this.unOverRPMY);
      this.groupBox24.Controls.Add((Control) this.ucOverRPMY);
      this.groupBox24.Controls.Add((Control) this.ucOverRPMLineStyle);
      this.groupBox24.Controls.Add((Control) this.ucShowOverRPM);
      this.groupBox24.Controls.Add((Control) this.ultraLabel74);
      this.groupBox24.Controls.Add((Control) this.nOverRPMThikness);
      this.groupBox24.Controls.Add((Control) this.ultraLabel75);
      this.groupBox24.Controls.Add((Control) this.ucpOverRPMColor);
      this.groupBox24.Controls.Add((Control) this.ultraLabel76);
      this.groupBox24.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox24, "groupBox24");
      this.groupBox24.Name = "groupBox24";
      this.groupBox24.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverRPMY, "unOverRPMY");
      this.unOverRPMY.MinValue = (object) 0;
      ((Control) this.unOverRPMY).Name = "unOverRPMY";
      ((UltraNumericEditorBase) this.unOverRPMY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverRPMY, "ucOverRPMY");
      ((Control) this.ucOverRPMY).Name = "ucOverRPMY";
      this.ucOverRPMLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem34.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem34, "valueListItem52");
      valueListItem34.ForceApplyResources = "";
      valueListItem35.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem35, "valueListItem53");
      valueListItem35.ForceApplyResources = "";
      valueListItem36.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem36, "valueListItem54");
      valueListItem36.ForceApplyResources = "";
      this.ucOverRPMLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem34,
        valueListItem35,
        valueListItem36
      });
      componentResourceManager.ApplyResources((object) this.ucOverRPMLineStyle, "ucOverRPMLineStyle");
      ((Control) this.ucOverRPMLineStyle).Name = "ucOverRPMLineStyle";
      appearance12.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString32");
      ((UltraToggleEditorBase) this.ucShowOverRPM).Appearance = appearance12;
      componentResourceManager.ApplyResources((object) this.ucShowOverRPM, "ucShowOverRPM");
      ((Control) this.ucShowOverRPM).Name = "ucShowOverRPM";
      componentResourceManager.ApplyResources((object) this.ultraLabel74, "ultraLabel74");
      ((Control) this.ultraLabel74).Name = "ultraLabel74";
      componentResourceManager.ApplyResources((object) this.nOverRPMThikness, "nOverRPMThikness");
      this.nOverRPMThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverRPMThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverRPMThikness.Name = "nOverRPMThikness";
      this.nOverRPMThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel75, "ultraLabel75");
      ((Control) this.ultraLabel75).Name = "ultraLabel75";
      this.ucpOverRPMColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverRPMColor, "ucpOverRPMColor");
      ((Control) this.ucpOverRPMColor).Name = "ucpOverRPMColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel76, "ultraLabel76");
      ((Control) this.ultraLabel76).Name = "ultraLabel76";
      ((Control) this.ultraPanelOverTemperature.ClientArea).Controls.Add((Control) this.groupBox25);
      componentResourceManager.ApplyResources((object) this.ultraPanelOverTemperature, "ultraPanelOverTemperature");
      ((Control) this.ultraPanelOverTemperature).Name = "ultraPanelOverTemperature";
      this.groupBox25.Controls.Add((Control) this.unOverTempValueY);
      this.groupBox25.Controls.Add((Control) this.ucOverTempValueY);
      this.groupBox25.Controls.Add((Control) this.ucOverTempLineStyle);
      this.groupBox25.Controls.Add((Control) this.ucShowOverTempValue);
      this.groupBox25.Controls.Add((Control) this.ultraLabel77);
      this.groupBox25.Controls.Add((Control) this.nOverTempThikness);
      this.groupBox25.Controls.Add((Control) this.ultraLabel78);
      this.groupBox25.Controls.Add((Control) this.ucpOverTempValueColor);
      this.groupBox25.Controls.Add((Control) this.ultraLabel79);
      this.groupBox25.FlatStyle = FlatStyle.System;
      componentResourceManager.ApplyResources((object) this.groupBox25, "groupBox25");
      this.groupBox25.Name = "groupBox25";
      this.groupBox25.TabStop = false;
      componentResourceManager.ApplyResources((object) this.unOverTempValueY, "unOverTempValueY");
      this.unOverTempValueY.MinValue = (object) 0;
      ((Control) this.unOverTempValueY).Name = "unOverTempValueY";
      ((UltraNumericEditorBase) this.unOverTempValueY).PromptChar = ' ';
      componentResourceManager.ApplyResources((object) this.ucOverTempValueY, "ucOverTempValueY");
      ((Control) this.ucOverTempValueY).Name = "ucOverTempValueY";
      this.ucOverTempLineStyle.DropDownStyle = DropDownStyle.DropDown;
      valueListItem37.DataValue = (object) "ValueListItem0";
      componentResourceManager.ApplyResources((object) valueListItem37, "valueListItem49");
      valueListItem37.ForceApplyResources = "";
      valueListItem38.DataValue = (object) "ValueListItem1";
      componentResourceManager.ApplyResources((object) valueListItem38, "valueListItem50");
      valueListItem38.ForceApplyResources = "";
      valueListItem39.DataValue = (object) "ValueListItem2";
      componentResourceManager.ApplyResources((object) valueListItem39, "valueListItem51");
      valueListItem39.ForceApplyResources = "";
      this.ucOverTempLineStyle.Items.AddRange(new ValueListItem[3]
      {
        valueListItem37,
        valueListItem38,
        valueListItem39
      });
      componentResourceManager.ApplyResources((object) this.ucOverTempLineStyle, "ucOverTempLineStyle");
      ((Control) this.ucOverTempLineStyle).Name = "ucOverTempLineStyle";
      appearance13.FontData.BoldAsString = componentResourceManager.GetString("resource.BoldAsString33");
      ((UltraToggleEditorBase) this.ucShowOverTempValue).Appearance = appearance13;
      componentResourceManager.ApplyResources((object) this.ucShowOverTempValue, "ucShowOverTempValue");
      ((Control) this.ucShowOverTempValue).Name = "ucShowOverTempValue";
      componentResourceManager.ApplyResources((object) this.ultraLabel77, "ultraLabel77");
      ((Control) this.ultraLabel77).Name = "ultraLabel77";
      componentResourceManager.ApplyResources((object) this.nOverTempThikness, "nOverTempThikness");
      this.nOverTempThikness.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
      this.nOverTempThikness.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nOverTempThikness.Name = "nOverTempThikness";
      this.nOverTempThikness.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      componentResourceManager.ApplyResources((object) this.ultraLabel78, "ultraLabel78");
      ((Control) this.ultraLabel78).Name = "ultraLabel78";
      this.ucpOverTempValueColor.DefaultColor = Color.Black;
      componentResourceManager.ApplyResources((object) this.ucpOverTempValueColor, "ucpOverTempValueColor");
      ((Control) this.ucpOverTempValueColor).Name = "ucpOverTempValueColor";
      componentResourceManager.ApplyResources((object) this.ultraLabel79, "ultraLabel79");
      ((Control) this.ultraLabel79).Name = "ultraLabel79";
      ((Control) this.ultraPanelOverHumidity.ClientArea).Controls.Add((Control) this.groupBox26);
      ((Control) this.ultraPanelOverHumidity.ClientArea).Controls.Add((Control) this.groupBox27);
      componentResourceManager.ApplyResources((object) this.ultraPanelOverHumidity, "ultraPanelOverHumidity");
      ((Control) this.ultraPanelOverHumidity).Name = "ultraPanelOverHumidity";
      this.groupBox26.Controls.Add((Control) this.unOverHumDryTempY);
      this.groupBox26.Controls.Add((Control) this.ucOverHumDryTempY);
      this.groupBox26.Controls.Add((Control) this.ucOverHumDryTempLineStyle);
      this.groupBox26.Controls.Add((Control) this.ucShowOverHumDryTemp);
      this.groupBox26.Controls.Add((Control) this.ultraLabel80);
      this.groupBox26.Controls.Add((Control) this.nOverHumDryTempThikness);
      this.groupBox26.Controls.Add((Control) this.ultraLabel81);
    }
  }
}
