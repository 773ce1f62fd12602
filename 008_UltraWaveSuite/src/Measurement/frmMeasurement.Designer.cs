namespace UltraWave_Suite.Measurement
{
    partial class frmMeasurement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeasurement));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Remove Attached Wave file from the Measurement", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ugMeasurements = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblVal4Unit = new Infragistics.Win.Misc.UltraLabel();
            this.txtVal4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblVal4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblVal3Unit = new Infragistics.Win.Misc.UltraLabel();
            this.txtVal3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblVal3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtVal1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblVal2Unit = new Infragistics.Win.Misc.UltraLabel();
            this.lblVal1Unit = new Infragistics.Win.Misc.UltraLabel();
            this.txtVal2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblVal2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblVal1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpMeasureDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ugParameters = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtFilterFreq = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMixerFreq = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblLP = new Infragistics.Win.Misc.UltraLabel();
            this.txtSensitivity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblMixer = new Infragistics.Win.Misc.UltraLabel();
            this.lblSensitivity = new Infragistics.Win.Misc.UltraLabel();
            this.ugInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpInsCal = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpSenCal = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtInstSerial = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSenSerial = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ugExtended = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdRemoveWaveFile = new Infragistics.Win.Misc.UltraButton();
            this.cmdBrowse = new Infragistics.Win.Misc.UltraButton();
            this.txtWaveFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSampleRate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNoSamples = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRPM = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.fdWaveFile = new System.Windows.Forms.OpenFileDialog();
            this.txtSensorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.lblSensorSensitivity = new Infragistics.Win.Misc.UltraLabel();
            this.txtSensorSensitivity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblSensorSensitivityUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugMeasurements)).BeginInit();
            this.ugMeasurements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMeasureDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugParameters)).BeginInit();
            this.ugParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMixerFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugInfo)).BeginInit();
            this.ugInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInsCal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSenCal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugExtended)).BeginInit();
            this.ugExtended.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSampleRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensorSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // ugMeasurements
            // 
            this.ugMeasurements.Controls.Add(this.lblVal4Unit);
            this.ugMeasurements.Controls.Add(this.txtVal4);
            this.ugMeasurements.Controls.Add(this.lblVal4);
            this.ugMeasurements.Controls.Add(this.lblVal3Unit);
            this.ugMeasurements.Controls.Add(this.txtVal3);
            this.ugMeasurements.Controls.Add(this.lblVal3);
            this.ugMeasurements.Controls.Add(this.txtVal1);
            this.ugMeasurements.Controls.Add(this.lblVal2Unit);
            this.ugMeasurements.Controls.Add(this.lblVal1Unit);
            this.ugMeasurements.Controls.Add(this.txtVal2);
            this.ugMeasurements.Controls.Add(this.lblVal2);
            this.ugMeasurements.Controls.Add(this.lblVal1);
            resources.ApplyResources(this.ugMeasurements, "ugMeasurements");
            this.ugMeasurements.Name = "ugMeasurements";
            this.ugMeasurements.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblVal4Unit
            // 
            resources.ApplyResources(this.lblVal4Unit, "lblVal4Unit");
            this.lblVal4Unit.Name = "lblVal4Unit";
            // 
            // txtVal4
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.txtVal4.Appearance = appearance1;
            this.txtVal4.BackColor = System.Drawing.Color.White;
            this.txtVal4.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtVal4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtVal4, "txtVal4");
            this.txtVal4.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtVal4.Name = "txtVal4";
            this.txtVal4.Nullable = true;
            this.txtVal4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVal4.PromptChar = ' ';
            this.txtVal4.ReadOnly = true;
            this.txtVal4.Value = null;
            this.txtVal4.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // lblVal4
            // 
            resources.ApplyResources(this.lblVal4, "lblVal4");
            this.lblVal4.Name = "lblVal4";
            // 
            // lblVal3Unit
            // 
            resources.ApplyResources(this.lblVal3Unit, "lblVal3Unit");
            this.lblVal3Unit.Name = "lblVal3Unit";
            // 
            // txtVal3
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.txtVal3.Appearance = appearance2;
            this.txtVal3.BackColor = System.Drawing.Color.White;
            this.txtVal3.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtVal3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtVal3, "txtVal3");
            this.txtVal3.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtVal3.Name = "txtVal3";
            this.txtVal3.Nullable = true;
            this.txtVal3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVal3.PromptChar = ' ';
            this.txtVal3.ReadOnly = true;
            this.txtVal3.Value = null;
            this.txtVal3.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // lblVal3
            // 
            resources.ApplyResources(this.lblVal3, "lblVal3");
            this.lblVal3.Name = "lblVal3";
            // 
            // txtVal1
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.txtVal1.Appearance = appearance3;
            this.txtVal1.BackColor = System.Drawing.Color.White;
            this.txtVal1.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtVal1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtVal1, "txtVal1");
            this.txtVal1.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtVal1.Name = "txtVal1";
            this.txtVal1.Nullable = true;
            this.txtVal1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVal1.PromptChar = ' ';
            this.txtVal1.ReadOnly = true;
            this.txtVal1.Value = null;
            this.txtVal1.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // lblVal2Unit
            // 
            resources.ApplyResources(this.lblVal2Unit, "lblVal2Unit");
            this.lblVal2Unit.Name = "lblVal2Unit";
            // 
            // lblVal1Unit
            // 
            resources.ApplyResources(this.lblVal1Unit, "lblVal1Unit");
            this.lblVal1Unit.Name = "lblVal1Unit";
            // 
            // txtVal2
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.txtVal2.Appearance = appearance4;
            this.txtVal2.BackColor = System.Drawing.Color.White;
            this.txtVal2.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtVal2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtVal2, "txtVal2");
            this.txtVal2.MaskInput = "-nnn,nnn,nnn.nn";
            this.txtVal2.Name = "txtVal2";
            this.txtVal2.Nullable = true;
            this.txtVal2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVal2.PromptChar = ' ';
            this.txtVal2.ReadOnly = true;
            this.txtVal2.Value = null;
            this.txtVal2.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // lblVal2
            // 
            resources.ApplyResources(this.lblVal2, "lblVal2");
            this.lblVal2.Name = "lblVal2";
            // 
            // lblVal1
            // 
            resources.ApplyResources(this.lblVal1, "lblVal1");
            this.lblVal1.Name = "lblVal1";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // dtpMeasureDate
            // 
            this.dtpMeasureDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpMeasureDate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.dtpMeasureDate.DateTime = new System.DateTime(2012, 3, 19, 0, 0, 0, 0);
            this.dtpMeasureDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpMeasureDate, "dtpMeasureDate");
            this.dtpMeasureDate.MaskInput = "{date} {time}";
            this.dtpMeasureDate.Name = "dtpMeasureDate";
            this.dtpMeasureDate.Nullable = false;
            this.dtpMeasureDate.Value = new System.DateTime(2012, 3, 19, 0, 0, 0, 0);
            this.dtpMeasureDate.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ugParameters
            // 
            this.ugParameters.Controls.Add(this.lblSensorSensitivityUnit);
            this.ugParameters.Controls.Add(this.txtSensorSensitivity);
            this.ugParameters.Controls.Add(this.lblSensorSensitivity);
            this.ugParameters.Controls.Add(this.txtFilterFreq);
            this.ugParameters.Controls.Add(this.txtMixerFreq);
            this.ugParameters.Controls.Add(this.lblLP);
            this.ugParameters.Controls.Add(this.txtSensitivity);
            this.ugParameters.Controls.Add(this.lblMixer);
            this.ugParameters.Controls.Add(this.lblSensitivity);
            resources.ApplyResources(this.ugParameters, "ugParameters");
            this.ugParameters.Name = "ugParameters";
            this.ugParameters.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // txtFilterFreq
            // 
            resources.ApplyResources(this.txtFilterFreq, "txtFilterFreq");
            this.txtFilterFreq.Name = "txtFilterFreq";
            this.txtFilterFreq.ReadOnly = true;
            // 
            // txtMixerFreq
            // 
            this.txtMixerFreq.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtMixerFreq.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtMixerFreq, "txtMixerFreq");
            this.txtMixerFreq.Name = "txtMixerFreq";
            this.txtMixerFreq.Nullable = true;
            this.txtMixerFreq.PromptChar = ' ';
            this.txtMixerFreq.Value = null;
            this.txtMixerFreq.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // lblLP
            // 
            resources.ApplyResources(this.lblLP, "lblLP");
            this.lblLP.Name = "lblLP";
            // 
            // txtSensitivity
            // 
            this.txtSensitivity.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtSensitivity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtSensitivity, "txtSensitivity");
            this.txtSensitivity.MaxValue = 90;
            this.txtSensitivity.MinValue = 0;
            this.txtSensitivity.Name = "txtSensitivity";
            this.txtSensitivity.Nullable = true;
            this.txtSensitivity.PromptChar = ' ';
            this.txtSensitivity.Value = null;
            this.txtSensitivity.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // lblMixer
            // 
            resources.ApplyResources(this.lblMixer, "lblMixer");
            this.lblMixer.Name = "lblMixer";
            // 
            // lblSensitivity
            // 
            resources.ApplyResources(this.lblSensitivity, "lblSensitivity");
            this.lblSensitivity.Name = "lblSensitivity";
            // 
            // ugInfo
            // 
            this.ugInfo.Controls.Add(this.ultraLabel9);
            this.ugInfo.Controls.Add(this.ultraLabel8);
            this.ugInfo.Controls.Add(this.dtpInsCal);
            this.ugInfo.Controls.Add(this.dtpSenCal);
            this.ugInfo.Controls.Add(this.ultraLabel7);
            this.ugInfo.Controls.Add(this.txtInstSerial);
            this.ugInfo.Controls.Add(this.txtSenSerial);
            this.ugInfo.Controls.Add(this.ultraLabel10);
            resources.ApplyResources(this.ugInfo, "ugInfo");
            this.ugInfo.Name = "ugInfo";
            this.ugInfo.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // dtpInsCal
            // 
            this.dtpInsCal.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpInsCal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.dtpInsCal.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpInsCal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpInsCal, "dtpInsCal");
            this.dtpInsCal.MaskInput = "{date} {time}";
            this.dtpInsCal.Name = "dtpInsCal";
            this.dtpInsCal.Value = null;
            this.dtpInsCal.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // dtpSenCal
            // 
            this.dtpSenCal.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpSenCal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.dtpSenCal.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtpSenCal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpSenCal, "dtpSenCal");
            this.dtpSenCal.MaskInput = "{date} {time}";
            this.dtpSenCal.Name = "dtpSenCal";
            this.dtpSenCal.Value = null;
            this.dtpSenCal.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // txtInstSerial
            // 
            this.txtInstSerial.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtInstSerial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtInstSerial, "txtInstSerial");
            this.txtInstSerial.Name = "txtInstSerial";
            this.txtInstSerial.Nullable = true;
            this.txtInstSerial.PromptChar = ' ';
            this.txtInstSerial.Value = null;
            this.txtInstSerial.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // txtSenSerial
            // 
            this.txtSenSerial.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtSenSerial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtSenSerial, "txtSenSerial");
            this.txtSenSerial.Name = "txtSenSerial";
            this.txtSenSerial.Nullable = true;
            this.txtSenSerial.PromptChar = ' ';
            this.txtSenSerial.Value = null;
            this.txtSenSerial.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ugExtended
            // 
            this.ugExtended.Controls.Add(this.cmdRemoveWaveFile);
            this.ugExtended.Controls.Add(this.cmdBrowse);
            this.ugExtended.Controls.Add(this.txtWaveFileName);
            this.ugExtended.Controls.Add(this.txtSampleRate);
            this.ugExtended.Controls.Add(this.ultraLabel11);
            this.ugExtended.Controls.Add(this.ultraLabel12);
            this.ugExtended.Controls.Add(this.ultraLabel13);
            this.ugExtended.Controls.Add(this.txtNoSamples);
            this.ugExtended.Controls.Add(this.txtRPM);
            this.ugExtended.Controls.Add(this.ultraLabel14);
            resources.ApplyResources(this.ugExtended, "ugExtended");
            this.ugExtended.Name = "ugExtended";
            this.ugExtended.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // cmdRemoveWaveFile
            // 
            appearance5.Image = global::UltraWave_Suite.Properties.Resources.cancel_f2;
            this.cmdRemoveWaveFile.Appearance = appearance5;
            this.cmdRemoveWaveFile.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdRemoveWaveFile.ImageSize = new System.Drawing.Size(12, 12);
            resources.ApplyResources(this.cmdRemoveWaveFile, "cmdRemoveWaveFile");
            this.cmdRemoveWaveFile.Name = "cmdRemoveWaveFile";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.uToolTips.SetUltraToolTip(this.cmdRemoveWaveFile, ultraToolTipInfo1);
            this.cmdRemoveWaveFile.Click += new System.EventHandler(this.cmdRemoveWaveFile_Click);
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            resources.ApplyResources(this.cmdBrowse, "cmdBrowse");
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtWaveFileName
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.txtWaveFileName.Appearance = appearance6;
            this.txtWaveFileName.BackColor = System.Drawing.Color.White;
            this.txtWaveFileName.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtWaveFileName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtWaveFileName, "txtWaveFileName");
            this.txtWaveFileName.Name = "txtWaveFileName";
            this.txtWaveFileName.ReadOnly = true;
            this.txtWaveFileName.TabStop = false;
            // 
            // txtSampleRate
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.txtSampleRate.Appearance = appearance7;
            this.txtSampleRate.BackColor = System.Drawing.Color.White;
            this.txtSampleRate.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtSampleRate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtSampleRate, "txtSampleRate");
            this.txtSampleRate.Name = "txtSampleRate";
            this.txtSampleRate.Nullable = true;
            this.txtSampleRate.PromptChar = ' ';
            this.txtSampleRate.ReadOnly = true;
            this.txtSampleRate.Value = null;
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // txtNoSamples
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.txtNoSamples.Appearance = appearance8;
            this.txtNoSamples.BackColor = System.Drawing.Color.White;
            this.txtNoSamples.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtNoSamples.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtNoSamples, "txtNoSamples");
            this.txtNoSamples.Name = "txtNoSamples";
            this.txtNoSamples.Nullable = true;
            this.txtNoSamples.PromptChar = ' ';
            this.txtNoSamples.ReadOnly = true;
            this.txtNoSamples.Value = null;
            // 
            // txtRPM
            // 
            this.txtRPM.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtRPM.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtRPM, "txtRPM");
            this.txtRPM.Name = "txtRPM";
            this.txtRPM.Nullable = true;
            this.txtRPM.PromptChar = ' ';
            this.txtRPM.Value = null;
            this.txtRPM.ValueChanged += new System.EventHandler(this.NumericText_ValueChanged);
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // cmdSave
            // 
            this.cmdSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // txtSensorName
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.txtSensorName.Appearance = appearance9;
            this.txtSensorName.BackColor = System.Drawing.Color.White;
            this.txtSensorName.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtSensorName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtSensorName, "txtSensorName");
            this.txtSensorName.Name = "txtSensorName";
            this.txtSensorName.ReadOnly = true;
            this.txtSensorName.TabStop = false;
            // 
            // uToolTips
            // 
            appearance10.FontData.Name = resources.GetString("resource.Name");
            this.uToolTips.Appearance = appearance10;
            this.uToolTips.ContainingControl = this;
            this.uToolTips.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.WindowsVista;
            appearance11.FontData.Name = resources.GetString("resource.Name1");
            this.uToolTips.ToolTipTitleAppearance = appearance11;
            // 
            // lblSensorSensitivity
            // 
            resources.ApplyResources(this.lblSensorSensitivity, "lblSensorSensitivity");
            this.lblSensorSensitivity.Name = "lblSensorSensitivity";
            // 
            // txtSensorSensitivity
            // 
            this.txtSensorSensitivity.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.txtSensorSensitivity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.txtSensorSensitivity, "txtSensorSensitivity");
            this.txtSensorSensitivity.MaxValue = 1D;
            this.txtSensorSensitivity.MinValue = 0;
            this.txtSensorSensitivity.Name = "txtSensorSensitivity";
            this.txtSensorSensitivity.Nullable = true;
            this.txtSensorSensitivity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtSensorSensitivity.PromptChar = ' ';
            this.txtSensorSensitivity.Value = 0.1D;
            // 
            // lblSensorSensitivityUnit
            // 
            resources.ApplyResources(this.lblSensorSensitivityUnit, "lblSensorSensitivityUnit");
            this.lblSensorSensitivityUnit.Name = "lblSensorSensitivityUnit";
            // 
            // frmMeasurement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSensorName);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.ugExtended);
            this.Controls.Add(this.ugInfo);
            this.Controls.Add(this.ugParameters);
            this.Controls.Add(this.dtpMeasureDate);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ugMeasurements);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMeasurement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMeasurement_FormClosing);
            this.Load += new System.EventHandler(this.frmMeasurement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMeasurement_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ugMeasurements)).EndInit();
            this.ugMeasurements.ResumeLayout(false);
            this.ugMeasurements.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMeasureDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugParameters)).EndInit();
            this.ugParameters.ResumeLayout(false);
            this.ugParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMixerFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugInfo)).EndInit();
            this.ugInfo.ResumeLayout(false);
            this.ugInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInsCal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSenCal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugExtended)).EndInit();
            this.ugExtended.ResumeLayout(false);
            this.ugExtended.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSampleRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSensorSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ugMeasurements;
        private Infragistics.Win.Misc.UltraLabel lblVal2;
        private Infragistics.Win.Misc.UltraLabel lblVal1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVal2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpMeasureDate;
        private Infragistics.Win.Misc.UltraLabel lblVal2Unit;
        private Infragistics.Win.Misc.UltraLabel lblVal1Unit;
        private Infragistics.Win.Misc.UltraGroupBox ugParameters;
        private Infragistics.Win.Misc.UltraLabel lblLP;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSensitivity;
        private Infragistics.Win.Misc.UltraLabel lblMixer;
        private Infragistics.Win.Misc.UltraLabel lblSensitivity;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMixerFreq;
        private Infragistics.Win.Misc.UltraGroupBox ugInfo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtInstSerial;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSenSerial;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpInsCal;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpSenCal;
        private Infragistics.Win.Misc.UltraGroupBox ugExtended;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNoSamples;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRPM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraButton cmdSave;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSampleRate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtWaveFileName;
        private Infragistics.Win.Misc.UltraButton cmdBrowse;
        private System.Windows.Forms.OpenFileDialog fdWaveFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSensorName;
        private Infragistics.Win.Misc.UltraButton cmdRemoveWaveFile;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTips;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVal1;
        private Infragistics.Win.Misc.UltraLabel lblVal3Unit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVal3;
        private Infragistics.Win.Misc.UltraLabel lblVal3;
        private Infragistics.Win.Misc.UltraLabel lblVal4Unit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVal4;
        private Infragistics.Win.Misc.UltraLabel lblVal4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFilterFreq;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSensorSensitivity;
        private Infragistics.Win.Misc.UltraLabel lblSensorSensitivity;
        private Infragistics.Win.Misc.UltraLabel lblSensorSensitivityUnit;
    }
}
