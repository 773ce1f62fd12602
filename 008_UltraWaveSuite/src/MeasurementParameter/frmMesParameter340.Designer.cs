namespace UltraWave_Suite.MeasurementParameter
{
    partial class frmMesParameter340
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Events", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMesParameter340));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NodeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDescriptionToDisplay", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NarrativeId", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", 2);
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
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Soft ID", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Date", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Manual Input", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem7 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem8 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Wave File Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem9 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sample Rate", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem10 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Length In Seconds", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem11 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Bits Per Sample", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem12 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Operator", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem13 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensitivity", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem14 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem15 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem16 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Resonant Frequency", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem17 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Mixer Frequency", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem18 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Icon", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem19 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Level Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem20 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Lube Alarm Icon", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem21 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Lube Alarm Level Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem22 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Grease Type", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem23 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Nb. Grease Shot", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem24 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Grease Qty", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem25 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Soft ID", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem26 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem27 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Date", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem28 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem29 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Manual Input", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem30 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem31 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem32 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Wave File Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem33 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sample Rate", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem34 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Length In Seconds", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem35 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Bits Per Sample", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem36 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Operator", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem37 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensitivity", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem38 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem39 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem40 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Resonant Frequency", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem41 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Mixer Frequency", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem42 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Icon", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem43 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Level Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem44 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Soft ID", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem45 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem46 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Date", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem47 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem48 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Manual Input", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem49 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem50 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem51 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Wave File Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem52 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sample Rate", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem53 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Length In Seconds", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem54 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Bits Per Sample", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem55 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Operator", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem56 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensitivity", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem57 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem58 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem59 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Resonant Frequency", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem60 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Mixer Frequency", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem61 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Icon", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem62 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Level Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem63 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Icon", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem64 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Level Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem65 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Soft ID", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem66 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem67 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Value", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem68 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Emissivity", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem69 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Date", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem70 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem71 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Manual Input", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem72 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem73 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem74 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Operator", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem75 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem76 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem77 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Icon", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem78 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Alarm Level Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem79 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Soft ID", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem80 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Name", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem81 = new Infragistics.Win.UltraWinListView.UltraListViewItem("RPM", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem82 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Date", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem83 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem84 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Manual Input", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem85 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem86 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument Serial", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem87 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Operator", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem88 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Sensor LC Date Time", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem89 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Instrument LC Date Time", null, null);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucEvents = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMostRecent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uoptMesOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.radLube = new System.Windows.Forms.RadioButton();
            this.radVibration = new System.Windows.Forms.RadioButton();
            this.radTemperature = new System.Windows.Forms.RadioButton();
            this.radUS = new System.Windows.Forms.RadioButton();
            this.radRPM = new System.Windows.Forms.RadioButton();
            this.uvlDynamicLubeColmuns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.uvlDynamicUSColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.uvlDynamicVibrationColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.uvlTemperatureColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.uvlRPMColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uvlSensors = new Infragistics.Win.UltraWinListView.UltraListView();
            this.utParameters = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMostRecent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptMesOptions)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvlDynamicLubeColmuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlDynamicUSColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlDynamicVibrationColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlTemperatureColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlRPMColumns)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvlSensors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utParameters)).BeginInit();
            this.utParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ucEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.dtpToDate);
            this.ultraTabPageControl1.Controls.Add(this.dtpFromDate);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Controls.Add(this.txtMostRecent);
            this.ultraTabPageControl1.Controls.Add(this.uoptMesOptions);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ucEvents
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucEvents.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 190;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ucEvents.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucEvents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucEvents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ucEvents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucEvents.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ucEvents.DisplayLayout.MaxColScrollRegions = 1;
            this.ucEvents.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucEvents.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucEvents.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ucEvents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucEvents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucEvents.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucEvents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucEvents.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ucEvents.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ucEvents.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ucEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucEvents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucEvents.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucEvents.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ucEvents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucEvents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucEvents.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucEvents.DisplayMember = "EventDescription";
            this.ucEvents.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ucEvents, "ucEvents");
            this.ucEvents.Name = "ucEvents";
            this.ucEvents.ValueMember = "EventID";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // dtpToDate
            // 
            this.dtpToDate.DateTime = new System.DateTime(2012, 2, 2, 0, 0, 0, 0);
            this.dtpToDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpToDate, "dtpToDate");
            this.dtpToDate.MaskInput = "{date}";
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Value = new System.DateTime(2012, 2, 2, 0, 0, 0, 0);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.DateTime = new System.DateTime(2012, 2, 2, 0, 0, 0, 0);
            this.dtpFromDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpFromDate, "dtpFromDate");
            this.dtpFromDate.MaskInput = "{date}";
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Value = new System.DateTime(2012, 2, 2, 0, 0, 0, 0);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // txtMostRecent
            // 
            resources.ApplyResources(this.txtMostRecent, "txtMostRecent");
            this.txtMostRecent.Name = "txtMostRecent";
            this.txtMostRecent.PromptChar = ' ';
            // 
            // uoptMesOptions
            // 
            this.uoptMesOptions.BackColor = System.Drawing.Color.Transparent;
            this.uoptMesOptions.BackColorInternal = System.Drawing.Color.Transparent;
            this.uoptMesOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem2.DataValue = "Default Item";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = "a";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this.uoptMesOptions.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.uoptMesOptions.ItemSpacingVertical = 20;
            resources.ApplyResources(this.uoptMesOptions, "uoptMesOptions");
            this.uoptMesOptions.Name = "uoptMesOptions";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.radLube);
            this.ultraTabPageControl2.Controls.Add(this.radVibration);
            this.ultraTabPageControl2.Controls.Add(this.radTemperature);
            this.ultraTabPageControl2.Controls.Add(this.radUS);
            this.ultraTabPageControl2.Controls.Add(this.radRPM);
            this.ultraTabPageControl2.Controls.Add(this.uvlDynamicUSColumns);
            this.ultraTabPageControl2.Controls.Add(this.uvlDynamicVibrationColumns);
            this.ultraTabPageControl2.Controls.Add(this.uvlTemperatureColumns);
            this.ultraTabPageControl2.Controls.Add(this.uvlRPMColumns);
            this.ultraTabPageControl2.Controls.Add(this.uvlDynamicLubeColmuns);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // radLube
            // 
            resources.ApplyResources(this.radLube, "radLube");
            this.radLube.BackColor = System.Drawing.Color.Transparent;
            this.radLube.Name = "radLube";
            this.radLube.UseVisualStyleBackColor = false;
            this.radLube.CheckedChanged += new System.EventHandler(this.radLube_CheckedChanged);
            // 
            // radVibration
            // 
            resources.ApplyResources(this.radVibration, "radVibration");
            this.radVibration.BackColor = System.Drawing.Color.Transparent;
            this.radVibration.Name = "radVibration";
            this.radVibration.UseVisualStyleBackColor = false;
            this.radVibration.CheckedChanged += new System.EventHandler(this.radDynamicVib_CheckedChanged);
            // 
            // radTemperature
            // 
            resources.ApplyResources(this.radTemperature, "radTemperature");
            this.radTemperature.BackColor = System.Drawing.Color.Transparent;
            this.radTemperature.Name = "radTemperature";
            this.radTemperature.UseVisualStyleBackColor = false;
            this.radTemperature.CheckedChanged += new System.EventHandler(this.radTemperature_CheckedChanged);
            // 
            // radUS
            // 
            resources.ApplyResources(this.radUS, "radUS");
            this.radUS.BackColor = System.Drawing.Color.Transparent;
            this.radUS.Checked = true;
            this.radUS.Name = "radUS";
            this.radUS.TabStop = true;
            this.radUS.UseVisualStyleBackColor = false;
            this.radUS.CheckedChanged += new System.EventHandler(this.radDynamicUS_CheckedChanged);
            // 
            // radRPM
            // 
            resources.ApplyResources(this.radRPM, "radRPM");
            this.radRPM.BackColor = System.Drawing.Color.Transparent;
            this.radRPM.Name = "radRPM";
            this.radRPM.UseVisualStyleBackColor = false;
            this.radRPM.CheckedChanged += new System.EventHandler(this.radRPM_CheckedChanged);
            // 
            // uvlDynamicLubeColmuns
            // 
            this.uvlDynamicLubeColmuns.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            ultraListViewItem1.Key = "SoftID";
            ultraListViewItem2.Key = "SensorName";
            ultraListViewItem3.Key = "MeasurementDate";
            ultraListViewItem4.Key = "MeasurementTime";
            ultraListViewItem5.Key = "IsMannual";
            ultraListViewItem6.Key = "SensorSerial";
            ultraListViewItem7.Key = "InstrumentSerial";
            ultraListViewItem8.Key = "WaveFileName";
            ultraListViewItem9.Key = "SampleRate";
            ultraListViewItem10.Key = "LengthInSeconds";
            ultraListViewItem11.Key = "BitsPerSample";
            ultraListViewItem12.Key = "OperatorName";
            ultraListViewItem13.Key = "Sensitivity";
            ultraListViewItem14.Key = "SensorLCDateTime";
            ultraListViewItem15.Key = "InstrumentLCDateTime";
            ultraListViewItem16.Key = "ResonantFrequency";
            ultraListViewItem17.Key = "MixerFrequency";
            ultraListViewItem18.Key = "AlarmIcon";
            ultraListViewItem19.Key = "AlarmLevelName";
            ultraListViewItem20.Key = "LubeAlarmIcon";
            ultraListViewItem21.Key = "LubeAlarmLevelName";
            ultraListViewItem22.Key = "GreaseType";
            ultraListViewItem23.Key = "NbGreaseShot";
            ultraListViewItem24.Key = "GreaseQty";
            this.uvlDynamicLubeColmuns.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6,
            ultraListViewItem7,
            ultraListViewItem8,
            ultraListViewItem9,
            ultraListViewItem10,
            ultraListViewItem11,
            ultraListViewItem12,
            ultraListViewItem13,
            ultraListViewItem14,
            ultraListViewItem15,
            ultraListViewItem16,
            ultraListViewItem17,
            ultraListViewItem18,
            ultraListViewItem19,
            ultraListViewItem20,
            ultraListViewItem21,
            ultraListViewItem22,
            ultraListViewItem23,
            ultraListViewItem24});
            this.uvlDynamicLubeColmuns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.uvlDynamicLubeColmuns, "uvlDynamicLubeColmuns");
            this.uvlDynamicLubeColmuns.Name = "uvlDynamicLubeColmuns";
            this.uvlDynamicLubeColmuns.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlDynamicLubeColmuns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlDynamicLubeColmuns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlDynamicLubeColmuns.ViewSettingsList.ColumnWidth = 200;
            this.uvlDynamicLubeColmuns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // uvlDynamicUSColumns
            // 
            this.uvlDynamicUSColumns.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            ultraListViewItem25.Key = "SoftID";
            ultraListViewItem26.Key = "SensorName";
            ultraListViewItem27.Key = "MeasurementDate";
            ultraListViewItem28.Key = "MeasurementTime";
            ultraListViewItem29.Key = "IsMannual";
            ultraListViewItem30.Key = "SensorSerial";
            ultraListViewItem31.Key = "InstrumentSerial";
            ultraListViewItem32.Key = "WaveFileName";
            ultraListViewItem33.Key = "SampleRate";
            ultraListViewItem34.Key = "LengthInSeconds";
            ultraListViewItem35.Key = "BitsPerSample";
            ultraListViewItem36.Key = "OperatorName";
            ultraListViewItem37.Key = "Sensitivity";
            ultraListViewItem38.Key = "SensorLCDateTime";
            ultraListViewItem39.Key = "InstrumentLCDateTime";
            ultraListViewItem40.Key = "ResonantFrequency";
            ultraListViewItem41.Key = "MixerFrequency";
            ultraListViewItem42.Key = "AlarmIcon";
            ultraListViewItem43.Key = "AlarmLevelName";
            this.uvlDynamicUSColumns.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem25,
            ultraListViewItem26,
            ultraListViewItem27,
            ultraListViewItem28,
            ultraListViewItem29,
            ultraListViewItem30,
            ultraListViewItem31,
            ultraListViewItem32,
            ultraListViewItem33,
            ultraListViewItem34,
            ultraListViewItem35,
            ultraListViewItem36,
            ultraListViewItem37,
            ultraListViewItem38,
            ultraListViewItem39,
            ultraListViewItem40,
            ultraListViewItem41,
            ultraListViewItem42,
            ultraListViewItem43});
            this.uvlDynamicUSColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.uvlDynamicUSColumns, "uvlDynamicUSColumns");
            this.uvlDynamicUSColumns.Name = "uvlDynamicUSColumns";
            this.uvlDynamicUSColumns.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlDynamicUSColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlDynamicUSColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlDynamicUSColumns.ViewSettingsList.ColumnWidth = 200;
            this.uvlDynamicUSColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // uvlDynamicVibrationColumns
            // 
            this.uvlDynamicVibrationColumns.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            ultraListViewItem44.Key = "SoftID";
            ultraListViewItem45.Key = "SensorName";
            ultraListViewItem46.Key = "MeasurementDate";
            ultraListViewItem47.Key = "MeasurementTime";
            ultraListViewItem48.Key = "IsMannual";
            ultraListViewItem49.Key = "SensorSerial";
            ultraListViewItem50.Key = "InstrumentSerial";
            ultraListViewItem51.Key = "WaveFileName";
            ultraListViewItem52.Key = "SampleRate";
            ultraListViewItem53.Key = "LengthInSeconds";
            ultraListViewItem54.Key = "BitsPerSample";
            ultraListViewItem55.Key = "OperatorName";
            ultraListViewItem56.Key = "Sensitivity";
            ultraListViewItem57.Key = "SensorLCDateTime";
            ultraListViewItem58.Key = "InstrumentLCDateTime";
            ultraListViewItem59.Key = "ResonantFrequency";
            ultraListViewItem60.Key = "MixerFrequency";
            ultraListViewItem61.Key = "AlarmIcon";
            ultraListViewItem62.Key = "AlarmLevelName";
            this.uvlDynamicVibrationColumns.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem44,
            ultraListViewItem45,
            ultraListViewItem46,
            ultraListViewItem47,
            ultraListViewItem48,
            ultraListViewItem49,
            ultraListViewItem50,
            ultraListViewItem51,
            ultraListViewItem52,
            ultraListViewItem53,
            ultraListViewItem54,
            ultraListViewItem55,
            ultraListViewItem56,
            ultraListViewItem57,
            ultraListViewItem58,
            ultraListViewItem59,
            ultraListViewItem60,
            ultraListViewItem61,
            ultraListViewItem62});
            this.uvlDynamicVibrationColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.uvlDynamicVibrationColumns, "uvlDynamicVibrationColumns");
            this.uvlDynamicVibrationColumns.Name = "uvlDynamicVibrationColumns";
            this.uvlDynamicVibrationColumns.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlDynamicVibrationColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlDynamicVibrationColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlDynamicVibrationColumns.ViewSettingsList.ColumnWidth = 200;
            this.uvlDynamicVibrationColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // uvlTemperatureColumns
            // 
            this.uvlTemperatureColumns.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.uvlTemperatureColumns.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewItem63.Key = "AlarmIcon";
            ultraListViewItem64.Key = "AlarmLevelName";
            ultraListViewItem65.Key = "SoftID";
            ultraListViewItem66.Key = "SensorName";
            ultraListViewItem67.Key = "MeasuredPrimeValue";
            ultraListViewItem68.Key = "Emissivity";
            ultraListViewItem69.Key = "MeasurementDate";
            ultraListViewItem70.Key = "MeasurementTime";
            ultraListViewItem71.Key = "IsMannual";
            ultraListViewItem72.Key = "SensorSerial";
            ultraListViewItem73.Key = "InstrumentSerial";
            ultraListViewItem74.Key = "OperatorName";
            ultraListViewItem75.Key = "SensorLCDateTime";
            ultraListViewItem76.Key = "InstrumentLCDateTime";
            this.uvlTemperatureColumns.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem63,
            ultraListViewItem64,
            ultraListViewItem65,
            ultraListViewItem66,
            ultraListViewItem67,
            ultraListViewItem68,
            ultraListViewItem69,
            ultraListViewItem70,
            ultraListViewItem71,
            ultraListViewItem72,
            ultraListViewItem73,
            ultraListViewItem74,
            ultraListViewItem75,
            ultraListViewItem76});
            this.uvlTemperatureColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.uvlTemperatureColumns, "uvlTemperatureColumns");
            this.uvlTemperatureColumns.Name = "uvlTemperatureColumns";
            this.uvlTemperatureColumns.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlTemperatureColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlTemperatureColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlTemperatureColumns.ViewSettingsList.ColumnWidth = 200;
            this.uvlTemperatureColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // uvlRPMColumns
            // 
            this.uvlRPMColumns.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.uvlRPMColumns.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewItem77.Key = "AlarmIcon";
            ultraListViewItem78.Key = "AlarmLevelName";
            ultraListViewItem79.Key = "SoftID";
            ultraListViewItem80.Key = "SensorName";
            ultraListViewItem81.Key = "MeasuredPrimeValue";
            ultraListViewItem82.Key = "MeasurementDate";
            ultraListViewItem83.Key = "MeasurementTime";
            ultraListViewItem84.Key = "IsMannual";
            ultraListViewItem85.Key = "SensorSerial";
            ultraListViewItem86.Key = "InstrumentSerial";
            ultraListViewItem87.Key = "OperatorName";
            ultraListViewItem88.Key = "SensorLCDateTime";
            ultraListViewItem89.Key = "InstrumentLCDateTime";
            this.uvlRPMColumns.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem77,
            ultraListViewItem78,
            ultraListViewItem79,
            ultraListViewItem80,
            ultraListViewItem81,
            ultraListViewItem82,
            ultraListViewItem83,
            ultraListViewItem84,
            ultraListViewItem85,
            ultraListViewItem86,
            ultraListViewItem87,
            ultraListViewItem88,
            ultraListViewItem89});
            this.uvlRPMColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.uvlRPMColumns, "uvlRPMColumns");
            this.uvlRPMColumns.Name = "uvlRPMColumns";
            this.uvlRPMColumns.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlRPMColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlRPMColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlRPMColumns.ViewSettingsList.ColumnWidth = 200;
            this.uvlRPMColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl3.Controls.Add(this.uvlSensors);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ultraLabel4
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance13;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // uvlSensors
            // 
            this.uvlSensors.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.uvlSensors.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.uvlSensors.ItemSettings.DefaultImage = global::UltraWave_Suite.Properties.Resources.rename_f2;
            resources.ApplyResources(this.uvlSensors, "uvlSensors");
            this.uvlSensors.Name = "uvlSensors";
            this.uvlSensors.ScrollBarLook.ShowMinMaxButtons = Infragistics.Win.DefaultableBoolean.True;
            this.uvlSensors.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlSensors.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlSensors.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlSensors.ViewSettingsList.ColumnWidth = 160;
            this.uvlSensors.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.uvlSensors.ViewSettingsList.MultiColumn = false;
            // 
            // utParameters
            // 
            this.utParameters.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utParameters.Controls.Add(this.ultraTabPageControl1);
            this.utParameters.Controls.Add(this.ultraTabPageControl2);
            this.utParameters.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.utParameters, "utParameters");
            this.utParameters.Name = "utParameters";
            this.utParameters.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utParameters.ShowButtonSeparators = true;
            this.utParameters.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.utParameters.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab1.Key = "kMeasurements";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "kColumns";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "kSensors";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.utParameters.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.utParameters.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.utParameters.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // frmMesParameter340
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.utParameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMesParameter340";
            this.Load += new System.EventHandler(this.frmMesParameter340_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMesParameter_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMostRecent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uoptMesOptions)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvlDynamicLubeColmuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlDynamicUSColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlDynamicVibrationColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlTemperatureColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlRPMColumns)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uvlSensors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utParameters)).EndInit();
            this.utParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utParameters;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMostRecent;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uoptMesOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.RadioButton radTemperature;
        private System.Windows.Forms.RadioButton radUS;
        private System.Windows.Forms.RadioButton radRPM;
        private Infragistics.Win.UltraWinListView.UltraListView uvlTemperatureColumns;
        private Infragistics.Win.UltraWinListView.UltraListView uvlRPMColumns;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinListView.UltraListView uvlSensors;
        private System.Windows.Forms.RadioButton radVibration;
        private Infragistics.Win.Misc.UltraButton cmdSave;
        private Infragistics.Win.UltraWinListView.UltraListView uvlDynamicVibrationColumns;
        private Infragistics.Win.UltraWinListView.UltraListView uvlDynamicUSColumns;
        private Infragistics.Win.UltraWinListView.UltraListView uvlDynamicLubeColmuns;
        private System.Windows.Forms.RadioButton radLube;
    }
}
