namespace UltraWave_Suite.LiveTileView
{
    partial class frmSelectRPMMeasurementPoint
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectRPMMeasurementPoint));
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.selectBtn = new System.Windows.Forms.Button();
            this.utMainTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utMainTree)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.CancelBtn);
            this.panelBottom.Controls.Add(this.selectBtn);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // selectBtn
            // 
            resources.ApplyResources(this.selectBtn, "selectBtn");
            this.selectBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.UseVisualStyleBackColor = true;
            // 
            // utMainTree
            // 
            this.utMainTree.ColumnSettings.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Hide;
            resources.ApplyResources(this.utMainTree, "utMainTree");
            this.utMainTree.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            this.utMainTree.HideSelection = false;
            this.utMainTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utMainTree.Name = "utMainTree";
            this.utMainTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.utMainTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.utMainTree.Override = _override1;
            this.utMainTree.UpdateMode = Infragistics.Win.UltraWinTree.UpdateMode.OnActiveNodeChange;
            this.utMainTree.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utMainTree.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.utMainTree_BeforeSelect);
            this.utMainTree.DoubleClick += new System.EventHandler(this.utMainTree_DoubleClick);
            // 
            // frmSelectRPMMeasurementPoint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utMainTree);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "frmSelectRPMMeasurementPoint";
            this.ShowInTaskbar = false;
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utMainTree)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button selectBtn;
        internal Infragistics.Win.UltraWinTree.UltraTree utMainTree;
    }
}
