/*
 * Loads the saved trending defaults into this form: measurement-limit choice, event and graph
 * colours, and label font for static trending; colour, Y-limit, font and line styles for the
 * time-domain, frequency-domain and initial/baseline graphs; export-image options; and per-series
 * static trending graph settings. Every value comes from _ConfigManager as a string, looked up by
 * a member of one of the SysConfigBusinessLogic setting enums. Blocks run strictly top to bottom
 * and do not depend on each other. An empty result leaves the target as it was. Series settings go
 * into the in-memory settings arrays rather than straight into controls. Nothing is written back
 * to storage here.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.Properties;

namespace UltraWave_Suite.SystemConfig
{
	public partial class frmBasicTrendingDefaults : Form
	{
        /// <summary>
        /// Only reads stored values into controls and settings arrays. Preconditions:
        /// _ConfigManager must be set, and the series arrays must already hold enough elements.
        /// That means at least 4 for _USSettings and _AcceleroSettings, 5 for _LubeSenseSettings, 2
        /// for _HumiditySettings, and 1 each for the temperature, RPM and MFL arrays; a shorter
        /// array throws IndexOutOfRangeException. Any conversion exception ends the method at that
        /// point. Settings before it are then applied and settings after it are not.
        /// </summary>
        private void LoadSystemSettings()
        {
            // Single scratch string shared by every block. Each block assigns it a fresh retrieval
            // before testing it, so a block only ever sees the value stored under its own key.
            string valueidname = string.Empty;
            // The measurement limit is stored as up to four separate keys, one per option. A
            // non-empty value under a key marks that option as chosen. The "all" option carries no
            // payload, so any non-empty text selects it.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All);
            // Comparing against string.Empty is the only presence test used throughout. A key with
            // no stored value keeps the control at whatever state it had before this method ran.
            if (valueidname != string.Empty)
            {
                optAllMes.Checked = true;
                valueidname = string.Empty;
            }
            // The "most recent" option carries a count as its payload, so the same string both
            // selects the option and supplies the number.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent);
            if (valueidname != string.Empty)
            {
                optMostRecent.Checked = true;
                // Convert.ToInt32 parses the stored text, so "25" gives 25. Text such as "25.0" or
                // "abc" throws FormatException, and a value beyond the int range throws
                // OverflowException.
                txtMostResNumber.Value = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            // The four option blocks run in the fixed order all, recent, date range, event. If
            // several keys are stored, each later one's Checked assignment happens after the
            // earlier ones.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange);
            if (valueidname != string.Empty)
            {
                optDateRange.Checked = true;
                // The payload is "from,to", split at the first comma, and each half must match the
                // exact format. With a three-letter month the format is 20 characters long, so the
                // comma sits at index 20. Substring(0, 20) then yields the From text, and
                // Substring(21) yields the To text. Without a comma, IndexOf returns -1 and
                // Substring(0, -1) throws ArgumentOutOfRangeException before either picker
                // changes.
                dtpMesFrom.Value = DateTime.ParseExact(valueidname.Substring(0, valueidname.IndexOf(",")), "dd/MMM/yyyy HH:mm:ss", null);
                // A null format provider means the current culture supplies the MMM month
                // abbreviations, so the text must match that culture's names. HH reads a 24-hour
                // clock, so 17 means five in the afternoon.
                dtpMesTo.Value = DateTime.ParseExact(valueidname.Substring(valueidname.IndexOf(",") + 1), "dd/MMM/yyyy HH:mm:ss", null);
                valueidname = string.Empty;
            }
            // The event option's payload is an integer, handed to ucEvents as a number rather than
            // as text.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent);
            if (valueidname != string.Empty)
            {
                optMesEvent.Checked = true;
                // Non-numeric text here throws FormatException, which ends the whole load with
                // only the settings above it applied.
                ucEvents.Value = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            // Colours are stored by name and rebuilt with Color.FromName. A known name such as
            // "Red" gives that colour. An unrecognised name gives a colour that carries the name
            // but has all ARGB components zero, so it is fully transparent rather than failing.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.EventColor);
            if (valueidname != string.Empty)
            {
                ucpEventColor.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            // Graph colours and desk colours are four independent keys (graph background, graph
            // foreground, desk background, desk foreground), each going to its own picker. A
            // missing one leaves only that picker unchanged.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpGraphBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpGraphForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpDeskBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpDeskForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            // The font is stored as plain text and assigned to the combo box Text without
            // conversion. Unlike the neighbouring blocks, this one assigns no new value to
            // valueidname afterwards, but the next retrieval overwrites it anyway.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont);
            if (valueidname != string.Empty)
            {
                cbStaticTrendLabelFont.Text = valueidname;
            }
            // Style flags are stored as integers and turned into bool through Convert.ToInt32 then
            // Convert.ToBoolean. "0" gives false, and "1" or any other non-zero number gives true.
            // Stored text like "True" throws FormatException because it is first parsed as an
            // integer.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold);
            if (valueidname != string.Empty)
            {
                chkStaticTrendLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // Italic and underline follow the same 0/non-zero rule. They are read independently of
            // bold, so any combination of the three check boxes can be restored.
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic);
            if (valueidname != string.Empty)
            {
                chkStaticTrendLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline);
            if (valueidname != string.Empty)
            {
                chkStaticTrendLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // The time-domain, frequency-domain and initial/baseline sections share the
            // GraphDomainDefaults keys. The retrieval method chooses the section and the enum
            // member chooses the field within it, so the same member, for example Line1Color, maps
            // to a different control in each section.
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Color);
            if (valueidname != string.Empty)
            {
                ucpTimeDomainCurveColor.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            // Background and foreground for graph and desk follow the same name-to-colour rule as
            // the static trending pickers above.
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpTimeDomainGraphBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpTimeDomainGraphForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpTimeDomainDeskBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpTimeDomainDeskForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            // A stored maximum Y both ticks ucTimeDomainY and fills unTimeDomainY. No stored
            // maximum leaves the check box as it was; it is never cleared here.
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue);
            if (valueidname != string.Empty)
            {
                ucTimeDomainY.Checked = true;
                unTimeDomainY.Value = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // The label font and its bold, italic and underline flags mirror the static trending
            // font handling, using the time-domain keys.
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelFont);
            if (valueidname != string.Empty)
            {
                cbTimeDomainLabelFont.Text = valueidname;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelBold);
            if (valueidname != string.Empty)
            {
                chkTimeDomainLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic);
            if (valueidname != string.Empty)
            {
                chkTimeDomainLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline);
            if (valueidname != string.Empty)
            {
                chkTimeDomainLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // Point style and line style are stored as text and handed to the controls' Value
            // unchanged. Whatever the control does with text it does not list is up to the
            // control.
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle);
            if (valueidname != string.Empty)
            {
                ucTimeDomainPointStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Style);
            if (valueidname != string.Empty)
            {
                ucTimeDomainLineStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            // The frequency-domain blocks repeat the time-domain sequence key for key, reading
            // through RetrieveFrequencyDomainDefaultSetting and writing to the ucpFreqDomain,
            // unFreqDomain, cbFreqDomain and chkFreqDomain controls.
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Color);
            if (valueidname != string.Empty)
            {
                ucpFreqDomainCurveColor.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpFreqDomainGraphBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpFreqDomainGraphForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpFreqDomainDeskBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpFreqDomainDeskForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            // Same rule as the time-domain maximum: presence ticks ucFreqDomainY and sets the
            // number; absence changes neither.
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue);
            if (valueidname != string.Empty)
            {
                ucFreqDomainY.Checked = true;
                unFreqDomainY.Value = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // The font name goes in as text; the three style flags below use the 0/non-zero
            // integer rule.
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelFont);
            if (valueidname != string.Empty)
            {
                cbFreqDomainLabelFont.Text = valueidname;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelBold);
            if (valueidname != string.Empty)
            {
                chkFreqDomainLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic);
            if (valueidname != string.Empty)
            {
                chkFreqDomainLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline);
            if (valueidname != string.Empty)
            {
                chkFreqDomainLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // Line1PointStyle and Line1Style are the only line keys used for the frequency domain;
            // no Line2 key is read for it.
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle);
            if (valueidname != string.Empty)
            {
                ucFreqDomainPointStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Style);
            if (valueidname != string.Empty)
            {
                ucFreqDomainLineStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            // The initial/baseline graph has two curves. Line1 keys feed the "initial" controls
            // and Line2 keys feed the "baseline" controls, so this block and the next read the
            // same retriever with different enum members.
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Color);
            if (valueidname != string.Empty)
            {
                ucpInitialLineColor.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line2Color);
            if (valueidname != string.Empty)
            {
                ucpBaseLineColor.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            // The graph and desk colours for this section follow the same four-key pattern as the
            // two domains above.
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpInitialBaseLineGraphBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpInitialBaseLineGraphForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor);
            if (valueidname != string.Empty)
            {
                ucpInitialBaseLineDeskBackground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor);
            if (valueidname != string.Empty)
            {
                ucpInitialBaseLineDeskForeground.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue);
            if (valueidname != string.Empty)
            {
                ucInitialBaseLineY.Checked = true;
                unInitialBaseLineY.Value = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Label font and style flags for this section use the initial/baseline retriever with
            // the shared GraphDomainDefaults members.
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelFont);
            if (valueidname != string.Empty)
            {
                cbInitialBaseLineLabelFont.Text = valueidname;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelBold);
            if (valueidname != string.Empty)
            {
                chkInitialBaseLineLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic);
            if (valueidname != string.Empty)
            {
                chkInitialBaseLineLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline);
            if (valueidname != string.Empty)
            {
                chkInitialBaseLineLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // Line1 point and line styles go to the ucInitial controls.
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle);
            if (valueidname != string.Empty)
            {
                ucInitialPointStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Style);
            if (valueidname != string.Empty)
            {
                ucInitialLineStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            // Line2 point and line styles go to the ucBase controls, keeping the two curves'
            // styles separate.
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyle);
            if (valueidname != string.Empty)
            {
                ucBasePointStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line2Style);
            if (valueidname != string.Empty)
            {
                ucBaseLineStyle.Value = valueidname;
                valueidname = string.Empty;
            }
            // Export type, destination and size unit skip the emptiness test. The retrieved
            // string, empty or not, goes straight to the SetSelectedExportImage helper, and that
            // helper decides what an empty value means.
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportType);
            SetSelectedExportImageType(valueidname);
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination);
            SetSelectedExportImageDest(valueidname);
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef);
            SetSelectedExportImageUnit(valueidname);
            // The file path is also assigned without a presence test, so whatever string comes
            // back replaces the text box contents, including an empty one.
            ExportImageFilePath.Text = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef);
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth);
            if (valueidname != string.Empty)
            {
                unExportImageWidth.Value = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight);
            if (valueidname != string.Empty)
            {
                unExportImageHeight.Value = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // DPI is parsed as an integer. A fractional stored value such as "96.5" throws
            // FormatException rather than being rounded.
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi);
            if (valueidname != string.Empty)
            {
                unExportImageDPI.Value = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            // The large-font flag uses the 0/non-zero integer rule, like the label style check
            // boxes.
            valueidname = _ConfigManager.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont);
            if (valueidname != string.Empty)
            {
                ucExportImageLargeFont.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // The remaining settings come from the static trending graph section through
            // RetrieveStaticTrendingGraphSetting, starting with the axis line colour picker.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.AxisLineColor);
            if (valueidname != string.Empty)
            {
                ucpXLineColor.Value = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisThikness_PointType);
            if (valueidname != string.Empty)
            {
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisStyle);
            if (valueidname != string.Empty)
            {
                valueidname = string.Empty;
            }
            // Grid-line flags use the 0/non-zero rule. XAxisShowGridLines drives ucXMajorGrid and
            // YAxisShowGridLines drives ucXMinorGrid.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisShowGridLines);
            if (valueidname != string.Empty)
            {
                ucXMajorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.YAxisShowGridLines);
            if (valueidname != string.Empty)
            {
                ucXMinorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // From here each series has six keys (show flag, line colour, point style, point size,
            // line style, maximum Y) written to one element of a settings array. The array index
            // identifies the series: for _USSettings, 0 is RMS, 1 MaxRMS, 2 RealPeak and 3
            // CrestFact.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSRMS);
            if (valueidname != string.Empty)
            {
                // The show flag uses the 0/non-zero integer rule and is written to the array
                // element, not to a check box.
                _USSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor);
            if (valueidname != string.Empty)
            {
                // The colour name becomes a Color on the series element. An unknown name stores a
                // transparent zero-ARGB colour there.
                _USSettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyle);
            if (valueidname != string.Empty)
            {
                // PointType keeps the stored text as is, so the element holds exactly the string
                // that was saved.
                _USSettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyleSize);
            if (valueidname != string.Empty)
            {
                // The point size must be integer text. "4" gives 4, while "4.0" throws
                // FormatException and stops the remaining series from loading.
                _USSettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineStyle);
            if (valueidname != string.Empty)
            {
                // LineType, like PointType, is kept as the raw stored string.
                _USSettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            // A stored maximum sets both MaxY and MaxYValue on the element. With no stored
            // maximum, MaxY keeps its previous value rather than being forced to false.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSMaxYValue);
            if (valueidname != string.Empty)
            {
                _USSettings[0].MaxY = true;
                _USSettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 1 of _USSettings takes the MaxRMS series, using the same six-key pattern.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSMaxRMS);
            if (valueidname != string.Empty)
            {
                _USSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineColor);
            if (valueidname != string.Empty)
            {
                _USSettings[1].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyle);
            if (valueidname != string.Empty)
            {
                _USSettings[1].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyleSize);
            if (valueidname != string.Empty)
            {
                _USSettings[1].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineStyle);
            if (valueidname != string.Empty)
            {
                _USSettings[1].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSMaxYValue);
            if (valueidname != string.Empty)
            {
                _USSettings[1].MaxY = true;
                _USSettings[1].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 2 of _USSettings takes the RealPeak series.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSRealPeak);
            if (valueidname != string.Empty)
            {
                _USSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineColor);
            if (valueidname != string.Empty)
            {
                _USSettings[2].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyle);
            if (valueidname != string.Empty)
            {
                _USSettings[2].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyleSize);
            if (valueidname != string.Empty)
            {
                _USSettings[2].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineStyle);
            if (valueidname != string.Empty)
            {
                _USSettings[2].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakMaxYValue);
            if (valueidname != string.Empty)
            {
                _USSettings[2].MaxY = true;
                _USSettings[2].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 3 of _USSettings takes the CrestFact series. Its maximum key is spelled
            // USCrestFacMaxYValue, not CrestFact, which matters when searching for it.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSCrestFact);
            if (valueidname != string.Empty)
            {
                _USSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineColor);
            if (valueidname != string.Empty)
            {
                _USSettings[3].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyle);
            if (valueidname != string.Empty)
            {
                _USSettings[3].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyleSize);
            if (valueidname != string.Empty)
            {
                _USSettings[3].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineStyle);
            if (valueidname != string.Empty)
            {
                _USSettings[3].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFacMaxYValue);
            if (valueidname != string.Empty)
            {
                _USSettings[3].MaxY = true;
                _USSettings[3].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // The LubeSense series use five indices of _LubeSenseSettings: 0 RMS, 1 MaxRMS, 2
            // RealPeak, 3 CrestFact and 4 GreaseQty. The first four follow the same index order as
            // the US series.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseRMS);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineColor);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSMaxYValue);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[0].MaxY = true;
                _LubeSenseSettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 1 takes the LubeSense MaxRMS series.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseMaxRMS);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[1].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[1].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[1].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[1].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[1].MaxY = true;
                _LubeSenseSettings[1].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 2 takes the LubeSense RealPeak series.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseRealPeak);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineColor);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[2].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[2].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[2].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[2].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[2].MaxY = true;
                _LubeSenseSettings[2].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 3 takes the LubeSense CrestFact series; its maximum key again uses the
            // CrestFac spelling.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseCrestFact);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineColor);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[3].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[3].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[3].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[3].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[3].MaxY = true;
                _LubeSenseSettings[3].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 4 is the fifth LubeSense series, GreaseQty. Because it exists only in this
            // array, _LubeSenseSettings must hold at least five elements.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseGreaseQty);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[4].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[4].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[4].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[4].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            // This is the only series setting also pushed into a control. The GreaseQty line style
            // is written both to ucLineStyleGrp5 and to element 4 of the array.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle);
            if (valueidname != string.Empty)
            {
                ucLineStyleGrp5.Value = valueidname;
                _LubeSenseSettings[4].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue);
            if (valueidname != string.Empty)
            {
                _LubeSenseSettings[4].MaxY = true;
                _LubeSenseSettings[4].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // _AcceleroSettings mixes acceleration and velocity series: 0 AccRMS, 1 Peak, 2
            // CrestFact and 3 VeloRMS. Its keys use the Vib prefix rather than the array's name.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibAccRMS);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineColor);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyleSize);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSMaxYValue);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[0].MaxY = true;
                _AcceleroSettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 1 takes the Peak series.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibPeak);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineColor);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[1].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[1].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyleSize);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[1].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[1].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakMaxYValue);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[1].MaxY = true;
                _AcceleroSettings[1].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 2 takes the CrestFact series, with the VibCrestFacMaxYValue spelling for its
            // maximum key.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibCrestFact);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineColor);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[2].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[2].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyleSize);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[2].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[2].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFacMaxYValue);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[2].MaxY = true;
                _AcceleroSettings[2].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 3 takes the velocity RMS series, so velocity settings live in the same array
            // as the acceleration ones.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibVeloRMS);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineColor);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[3].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[3].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyleSize);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[3].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineStyle);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[3].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSMaxYValue);
            if (valueidname != string.Empty)
            {
                _AcceleroSettings[3].MaxY = true;
                _AcceleroSettings[3].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // _HumiditySettings has two series: 0 is relative humidity and 1 is dry temperature.
            // Dry temperature is stored here, separately from _TemperatureSettings.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowHumidityRelValue);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineColor);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyle);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyleSize);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineStyle);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueMaxYValue);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[0].MaxY = true;
                _HumiditySettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Index 1 holds the dry-temperature series, using the same six-key pattern as relative
            // humidity.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowHumidityDryTempValue);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[1].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineColor);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[1].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyle);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[1].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[1].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineStyle);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[1].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue);
            if (valueidname != string.Empty)
            {
                _HumiditySettings[1].MaxY = true;
                _HumiditySettings[1].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // _TemperatureSettings is only indexed at 0, so a one-element array is enough for it.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowTempValue);
            if (valueidname != string.Empty)
            {
                _TemperatureSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineColor);
            if (valueidname != string.Empty)
            {
                _TemperatureSettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyle);
            if (valueidname != string.Empty)
            {
                _TemperatureSettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyleSize);
            if (valueidname != string.Empty)
            {
                _TemperatureSettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineStyle);
            if (valueidname != string.Empty)
            {
                _TemperatureSettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueMaxYValue);
            if (valueidname != string.Empty)
            {
                _TemperatureSettings[0].MaxY = true;
                _TemperatureSettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // _RPMSettings, like the temperature array, has one series at index 0.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowRPMValue);
            if (valueidname != string.Empty)
            {
                _RPMSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineColor);
            if (valueidname != string.Empty)
            {
                _RPMSettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyle);
            if (valueidname != string.Empty)
            {
                _RPMSettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyleSize);
            if (valueidname != string.Empty)
            {
                _RPMSettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineStyle);
            if (valueidname != string.Empty)
            {
                _RPMSettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueMaxYValue);
            if (valueidname != string.Empty)
            {
                _RPMSettings[0].MaxY = true;
                _RPMSettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // _MFLSettings has one series at index 0. This is the last of the series blocks.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowMFLValue);
            if (valueidname != string.Empty)
            {
                _MFLSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineColor);
            if (valueidname != string.Empty)
            {
                _MFLSettings[0].LineColor = Color.FromName(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyle);
            if (valueidname != string.Empty)
            {
                _MFLSettings[0].PointType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyleSize);
            if (valueidname != string.Empty)
            {
                _MFLSettings[0].PointSize = Convert.ToInt32(valueidname);
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineStyle);
            if (valueidname != string.Empty)
            {
                _MFLSettings[0].LineType = valueidname;
                valueidname = string.Empty;
            }
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueMaxYValue);
            if (valueidname != string.Empty)
            {
                _MFLSettings[0].MaxY = true;
                _MFLSettings[0].MaxYValue = Convert.ToDouble(valueidname);
                valueidname = string.Empty;
            }
            // Alarm and event display flags go straight to check boxes and use the 0/non-zero
            // rule. They are the last values loaded, so any exception earlier in the method leaves
            // them unchanged.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowAlarms);
            if (valueidname != string.Empty)
            {
                ucShowAlarm.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
            // A stored "0" unticks ucShowEvents and any non-zero integer ticks it. No stored value
            // leaves it as it was.
            valueidname = _ConfigManager.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowEvents);
            if (valueidname != string.Empty)
            {
                ucShowEvents.Checked = Convert.ToBoolean(Convert.ToInt32(valueidname));
                valueidname = string.Empty;
            }
        }
    }
}
