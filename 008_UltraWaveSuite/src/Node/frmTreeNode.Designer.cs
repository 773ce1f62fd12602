using System;
using System.Windows.Forms;
using Infragistics.Win;
using GARRALIA;

namespace UltraWave_Suite.Node
{
    partial class frmTreeNode
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTreeNode));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.comboAttributes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.AttributesLbl = new System.Windows.Forms.Label();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdRemoveImage = new Infragistics.Win.Misc.UltraButton();
            this.cmdAddImage = new Infragistics.Win.Misc.UltraButton();
            this.picNavigationImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmdRemoveIcon = new Infragistics.Win.Misc.UltraButton();
            this.cmdAddIcon = new Infragistics.Win.Misc.UltraButton();
            this.pImages = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNodeName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdSave = new Infragistics.Win.Misc.UltraButton();
            this.uflmImages = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNodeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uflmImages)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.comboAttributes);
            this.ultraGroupBox1.Controls.Add(this.AttributesLbl);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.cmdRemoveImage);
            this.ultraGroupBox1.Controls.Add(this.cmdAddImage);
            this.ultraGroupBox1.Controls.Add(this.picNavigationImage);
            this.ultraGroupBox1.Controls.Add(this.cmdRemoveIcon);
            this.ultraGroupBox1.Controls.Add(this.cmdAddIcon);
            this.ultraGroupBox1.Controls.Add(this.pImages);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.txtNodeName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // comboAttributes
            // 
            appearance7.Image = global::UltraWave_Suite.Properties.Resources.Add_32x32;
            editorButton1.Appearance = appearance7;
            editorButton1.Tag = "1";
            appearance8.Image = global::UltraWave_Suite.Properties.Resources.Delete_32x32;
            editorButton2.Appearance = appearance8;
            editorButton2.Tag = "0";
            this.comboAttributes.ButtonsRight.Add(editorButton1);
            this.comboAttributes.ButtonsRight.Add(editorButton2);
            this.comboAttributes.DropDownButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
            this.comboAttributes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.comboAttributes, "comboAttributes");
            this.comboAttributes.Name = "comboAttributes";
            this.comboAttributes.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.comboAttributes_EditorButtonClick);
            // 
            // AttributesLbl
            // 
            resources.ApplyResources(this.AttributesLbl, "AttributesLbl");
            this.AttributesLbl.Name = "AttributesLbl";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // cmdRemoveImage
            // 
            resources.ApplyResources(this.cmdRemoveImage, "cmdRemoveImage");
            this.cmdRemoveImage.Name = "cmdRemoveImage";
            this.cmdRemoveImage.Click += new System.EventHandler(this.cmdRemoveImage_Click);
            // 
            // cmdAddImage
            // 
            resources.ApplyResources(this.cmdAddImage, "cmdAddImage");
            this.cmdAddImage.Name = "cmdAddImage";
            this.cmdAddImage.Click += new System.EventHandler(this.cmdAddImage_Click);
            // 
            // picNavigationImage
            // 
            this.picNavigationImage.BackColor = System.Drawing.SystemColors.Window;
            this.picNavigationImage.BackColorInternal = System.Drawing.SystemColors.Window;
            this.picNavigationImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.picNavigationImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.picNavigationImage, "picNavigationImage");
            this.picNavigationImage.Name = "picNavigationImage";
            // 
            // cmdRemoveIcon
            // 
            resources.ApplyResources(this.cmdRemoveIcon, "cmdRemoveIcon");
            this.cmdRemoveIcon.Name = "cmdRemoveIcon";
            this.cmdRemoveIcon.Click += new System.EventHandler(this.cmdRemoveIcon_Click);
            // 
            // cmdAddIcon
            // 
            resources.ApplyResources(this.cmdAddIcon, "cmdAddIcon");
            this.cmdAddIcon.Name = "cmdAddIcon";
            this.cmdAddIcon.Click += new System.EventHandler(this.cmdAddIcon_Click);
            // 
            // pImages
            // 
            resources.ApplyResources(this.pImages, "pImages");
            this.pImages.BackColor = System.Drawing.SystemColors.Window;
            this.pImages.Name = "pImages";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // txtNodeName
            // 
            resources.ApplyResources(this.txtNodeName, "txtNodeName");
            this.txtNodeName.MaxLength = 50;
            this.txtNodeName.Name = "txtNodeName";
            this.txtNodeName.ValueChanged += new System.EventHandler(this.txtNodeName_ValueChanged);
            this.txtNodeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNodeName_KeyPress);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // cmdSave
            // 
            resources.ApplyResources(this.cmdSave, "cmdSave");
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // uflmImages
            // 
            this.uflmImages.ContainerControl = this.pImages;
            this.uflmImages.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Left;
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // frmTreeNode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.ultraGroupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTreeNode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTreeNode_FormClosing);
            this.Load += new System.EventHandler(this.frmTreeNode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTreeNode_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNodeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uflmImages)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
