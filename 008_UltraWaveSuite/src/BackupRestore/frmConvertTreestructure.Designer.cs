namespace UltraWave_Suite.BackupRestore
{
    using System;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;
    using UltraWave_Suite.Base_Classes;
    using UltraWave_Suite.Bearing;
    using UltraWave_Suite.Grease;
    using UltraWave_Suite.GreaseGun;
    using UltraWave_Suite.Node;

    partial class frmConvertTreestructure
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvertTreestructure));
            Infragistics.Win.UltraWinTree.Override _Override = new Infragistics.Win.UltraWinTree.Override();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.utMainTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pTree = new System.Windows.Forms.TabPage();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utMainTree)).BeginInit();
            this.tabControl.SuspendLayout();
            this.pTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnSave);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // utMainTree
            // 
            this.utMainTree.AllowDrop = true;
            this.utMainTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.utMainTree.ColumnSettings.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Hide;
            resources.ApplyResources(this.utMainTree, "utMainTree");
            this.utMainTree.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            this.utMainTree.HideSelection = false;
            this.utMainTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utMainTree.Name = "utMainTree";
            this.utMainTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.utMainTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Solid;
            _Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.utMainTree.Override = _Override;
            this.utMainTree.UpdateMode = Infragistics.Win.UltraWinTree.UpdateMode.OnCellChange;
            this.utMainTree.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utMainTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utMainTree_AfterSelect);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.pTree);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // pTree
            // 
            this.pTree.BackColor = System.Drawing.Color.White;
            this.pTree.Controls.Add(this.utMainTree);
            resources.ApplyResources(this.pTree, "pTree");
            this.pTree.Name = "pTree";
            // 
            // frmConvertTreestructure
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertTreestructure";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConvertTreestructure_FormClosing);
            this.Load += new System.EventHandler(this.frmConvertTreestructure_Load);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utMainTree)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.pTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBottom;
        internal UltraTree utMainTree;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage pTree;
        private Infragistics.Win.Misc.UltraButton btnSave;
    }
}
