using System;
using System.Text;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Bearing
{
	public class frmBearingFaultFreqEdit : System.Windows.Forms.Form
	{
		private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Bearing.BearingStrings", System.Reflection.Assembly.GetExecutingAssembly());
		private Bearing _EditedBearing;

		public frmBearingFaultFreqEdit()
		{
			InitializeComponent();
			unBPFI.Value = null;
			unBPFO.Value = null;
			unBSF.Value = null;
			unFTF.Value = null;

		}

		public frmBearingFaultFreqEdit(Bearing bearing)
		{
			InitializeComponent();
			_EditedBearing = bearing;

			this.cbManufacturer.Text = bearing.Manufacturer;
			this.ReferenceTxt.Text = bearing.Reference;
			this.unBPFI.Value = bearing.BPFI;
			this.unBPFO.Value = bearing.BPFO;
			this.unBSF.Value = bearing.BSF;
			this.unFTF.Value = bearing.FTF;
		}

		private void frmBearing_FFEdit_Load(object sender, EventArgs e)
		{
			Icon = Properties.Resources.GARRALIAIcon;
			cbManufacturer.DataSource = BearingBusinessLogic.Manufacturers;
			if (_EditedBearing != null)
				cbManufacturer.Text = _EditedBearing.Manufacturer;
		}

		public Bearing GetBearing()
		{
			Bearing b = _EditedBearing;
			if (b == null)
			{
				b = new Bearing(BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btFaultFrequency);
			}
			b.Manufacturer = this.cbManufacturer.Text;
			b.Reference = this.ReferenceTxt.Text;
			b.BPFI = Convert.ToDouble((unBPFI.Value).ToString());
			b.BPFO = Convert.ToDouble((unBPFO.Value).ToString());
			b.BSF = Convert.ToDouble((unBSF.Value).ToString());
			b.FTF = Convert.ToDouble((unFTF.Value).ToString());
			return b;
		}

		private void bntCalculator_Click(object sender, EventArgs e)
		{
			frmBearingCalculator frm = new frmBearingCalculator();
			if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.unBPFI.Value = frm.BPFI;
				this.unBPFO.Value = frm.BPFO;
				this.unBSF.Value = frm.BSF;
				this.unFTF.Value = frm.FTF;
			}
		}

		private void frmBearingFaultFreqEdit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				int i = 0;
				if (cbManufacturer.Text == string.Empty)
				{
					MessageBox.Show(_ResManager.GetString("String6", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					cbManufacturer.Focus();
					e.Cancel = true;
				}
				else if (ReferenceTxt.Text == string.Empty)
				{
					MessageBox.Show(_ResManager.GetString("String14", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					ReferenceTxt.Focus();
					e.Cancel = true;
				}
				else if (unBPFI.Value == null)
				{
					MessageBox.Show(_ResManager.GetString("String7", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					unBPFI.Focus();
					e.Cancel = true;
				}
				else if (unBPFO.Value == null)
				{
					MessageBox.Show(_ResManager.GetString("String8", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					unBPFO.Focus();
					e.Cancel = true;
				}
				else if (unBSF.Value == null)
				{
					MessageBox.Show(_ResManager.GetString("String10", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					unBSF.Focus();
					e.Cancel = true;
				}
				else if (unFTF.Value == null)
				{
					MessageBox.Show(_ResManager.GetString("String18", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					unFTF.Focus();
					e.Cancel = true;
				}
				else if (!Bearing.IsValid(Convert.ToDouble(unBPFI.Value), Convert.ToDouble(unBSF.Value), Convert.ToDouble(unFTF.Value), out i))
				{
					string s = string.Empty;
					if (i == 1 || i == 3)
					{
						s = s + _ResManager.GetString("String19", BLShared.CurrentUICulture) + Environment.NewLine;
						unFTF.Focus();
					}
					if (i == 2 || i == 3)
					{
						s = s + _ResManager.GetString("String20", BLShared.CurrentUICulture) + Environment.NewLine;
						unBPFI.Focus();
					}
					MessageBox.Show(s, _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.Cancel = true;
				}
				else
				{
					Bearing existing = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btFaultFrequency, this.cbManufacturer.Text, this.ReferenceTxt.Text);
					if ((existing != null) && (_EditedBearing == null || _EditedBearing.BearingID != existing.BearingID))
					{
						MessageBox.Show(_ResManager.GetString("String4", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						ReferenceTxt.Focus();
						e.Cancel = true;
					}
				}
			}
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearingFaultFreqEdit));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ReferenceTxt = new System.Windows.Forms.TextBox();
			this.cbManufacturer = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.unBPFI = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.unBPFO = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.unBSF = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.unFTF = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.closeBtn = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.bntCalculator = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.unBPFI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unBPFO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unBSF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unFTF)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ReferenceTxt
			// 
			resources.ApplyResources(this.ReferenceTxt, "ReferenceTxt");
			this.ReferenceTxt.Name = "ReferenceTxt";
			// 
			// cbManufacturer
			// 
			this.cbManufacturer.FormattingEnabled = true;
			resources.ApplyResources(this.cbManufacturer, "cbManufacturer");
			this.cbManufacturer.Name = "cbManufacturer";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// unBPFI
			// 
			resources.ApplyResources(this.unBPFI, "unBPFI");
			this.unBPFI.MaskInput = "{double:6.2}";
			this.unBPFI.Name = "unBPFI";
			this.unBPFI.Nullable = true;
			this.unBPFI.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unBPFI.PromptChar = ' ';
			// 
			// unBPFO
			// 
			resources.ApplyResources(this.unBPFO, "unBPFO");
			this.unBPFO.MaskInput = "{double:6.2}";
			this.unBPFO.Name = "unBPFO";
			this.unBPFO.Nullable = true;
			this.unBPFO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unBPFO.PromptChar = ' ';
			// 
			// unBSF
			// 
			resources.ApplyResources(this.unBSF, "unBSF");
			this.unBSF.MaskInput = "{double:6.2}";
			this.unBSF.Name = "unBSF";
			this.unBSF.Nullable = true;
			this.unBSF.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unBSF.PromptChar = ' ';
			// 
			// unFTF
			// 
			resources.ApplyResources(this.unFTF, "unFTF");
			this.unFTF.MaskInput = "{double:6.2}";
			this.unFTF.Name = "unFTF";
			this.unFTF.Nullable = true;
			this.unFTF.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unFTF.PromptChar = ' ';
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// closeBtn
			// 
			resources.ApplyResources(this.closeBtn, "closeBtn");
			this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor = System.Drawing.Color.RoyalBlue;
			this.label7.Name = "label7";
			// 
			// bntCalculator
			// 
			resources.ApplyResources(this.bntCalculator, "bntCalculator");
			this.bntCalculator.Name = "bntCalculator";
			this.bntCalculator.UseVisualStyleBackColor = true;
			this.bntCalculator.Click += new System.EventHandler(this.bntCalculator_Click);
			// 
			// frmBearingFaultFreqEdit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bntCalculator);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.closeBtn);
			this.Controls.Add(this.unFTF);
			this.Controls.Add(this.unBSF);
			this.Controls.Add(this.unBPFO);
			this.Controls.Add(this.unBPFI);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbManufacturer);
			this.Controls.Add(this.ReferenceTxt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBearingFaultFreqEdit";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBearingFaultFreqEdit_FormClosing);
			this.Load += new System.EventHandler(this.frmBearing_FFEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.unBPFI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unBPFO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unBSF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unFTF)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ReferenceTxt;
		private System.Windows.Forms.ComboBox cbManufacturer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor unBPFI;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor unBPFO;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor unBSF;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor unFTF;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button closeBtn;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button bntCalculator;
	}
}
