// Stand-in for the Infragistics control library (Infragistics.Win.Misc): written from the program's calls only,
// each control a plain Windows Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, RoundedSolid, RoundedFlat, Rounded2 }
    public enum GroupBoxViewStyle { Office2003, Office2007 }
    public enum AnimationSpeed { Fast }
    public enum AnimationStyle { Scroll }
    public enum MultipleWindowDisplayStyle { Tiled }

    public class UltraLabel : Label
    {
        readonly AppearanceLink app;
        public UltraLabel() { app = new AppearanceLink(this); }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public bool WrapText { get; set; } = true;
        public TextRenderingMode TextRenderingMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraButton : Button
    {
        readonly AppearanceLink app;
        public UltraButton() { app = new AppearanceLink(this); }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
    }

    /// <summary>A panel whose children go in its <see cref="ClientArea"/>.</summary>
    public class UltraPanel : Panel
    {
        readonly AppearanceLink app;
        public UltraPanel()
        {
            app = new AppearanceLink(this);
            ClientArea = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(ClientArea);
        }
        public Panel ClientArea { get; }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        public new UIElementBorderStyle BorderStyle
        {
            get => border;
            set { border = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        UIElementBorderStyle border;
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly AppearanceLink app;
        public UltraGroupBox() { app = new AppearanceLink(this); }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        /// <summary>
        /// ContentAreaAppearance and HeaderAppearance, like BorderStyle and ViewStyle below, are
        /// only stored and never change drawing, so the box paints as a plain Windows Forms
        /// GroupBox rather than in the Infragistics styles.
        /// </summary>
        public Appearance ContentAreaAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
    }

    /// <summary>A group box that folds to its caption when <see cref="Expanded"/> is false.</summary>
    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        bool expanded = true; Size expandedSize;
        public UltraExpandableGroupBox() { MouseClick += (s, e) => { if (e.Y < Font.Height + 4) Expanded = !Expanded; }; }
        public event EventHandler ExpandedStateChanged;
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                if (!value) expandedSize = Size;
                expanded = value;
                foreach (Control ch in Controls) ch.Visible = value;
                Height = value ? (expandedSize.Height > 0 ? expandedSize.Height : Height) : Font.Height + 8;
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public Size ExpandedSize { get => expanded ? Size : expandedSize; set { expandedSize = value; if (expanded) Size = value; } }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
        public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; }
    }

    /// <summary>
    /// The event arguments carry nothing in this stub, unlike Infragistics, whose arguments tell
    /// which link was clicked.
    /// </summary>
    public class DesktopAlertLinkClickedEventArgs : EventArgs { }
    public delegate void DesktopAlertLinkClickedHandler(object sender, DesktopAlertLinkClickedEventArgs e);

    /// <summary>Small pop-up notes at the screen's corner.</summary>
    public class UltraDesktopAlert : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public UltraDesktopAlert(IContainer container) { container?.Add(this); }
        public DefaultableBoolean AllowMove { get; set; }
        /// <summary>
        /// AnimationSpeed and AnimationStyleShow are kept but never read, so alert windows appear
        /// at once with no animation, unlike Infragistics, which animates them.
        /// </summary>
        public AnimationSpeed AnimationSpeed { get; set; }
        public AnimationStyle AnimationStyleShow { get; set; }
        public DefaultableBoolean AutoClose { get; set; }
        public DefaultableBoolean CloseButtonVisible { get; set; }
        public MultipleWindowDisplayStyle MultipleWindowDisplayStyle { get; set; }
        /// <summary>
        /// TreatCaptionAsLink and TreatTextAsLink are ignored here: only the footer becomes a link,
        /// whereas Infragistics can make the caption and text clickable too.
        /// </summary>
        public DefaultableBoolean TreatCaptionAsLink { get; set; }
        public DefaultableBoolean TreatTextAsLink { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event DesktopAlertLinkClickedHandler DesktopAlertLinkClicked;

        /// <summary>
        /// Shows the note in a small window at the screen's bottom right (above the ones still open), not taking
        /// the focus: caption, text and the footer as a link; the link raises DesktopAlertLinkClicked and closes
        /// it. Unless AutoClose is False it closes by itself after 5 s.
        /// </summary>
        public void Show(UltraDesktopAlertShowWindowInfo info)
        {
            var window = new DesktopAlertWindow { Text = info.Caption, ControlBox = CloseButtonVisible != DefaultableBoolean.False };
            var text = new Label { Text = info.Text, Dock = DockStyle.Fill, Padding = new Padding(4) };
            var link = new LinkLabel { Text = info.FooterText, Dock = DockStyle.Bottom, Height = 24, Padding = new Padding(4), Visible = !string.IsNullOrEmpty(info.FooterText) };
            link.LinkClicked += (s, e) => { window.Close(); DesktopAlertLinkClicked?.Invoke(this, new DesktopAlertLinkClickedEventArgs()); };
            window.Controls.Add(text);
            window.Controls.Add(link);
            if (info.Image != null) window.Controls.Add(new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = info.Image.Width + 8, SizeMode = PictureBoxSizeMode.CenterImage });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            window.Location = new Point(area.Right - window.Width, area.Bottom - window.Height * (windows.Count + 1));
            windows.Add(window);
            window.FormClosed += (s, e) => windows.Remove(window);
            if (AutoClose != DefaultableBoolean.False)
            {
                var timer = new Timer { Interval = 5000 };
                timer.Tick += (s, e) => window.Close();
                window.FormClosed += (s, e) => timer.Dispose();
                timer.Start();
            }
            window.Show();
        }
        readonly System.Collections.Generic.List<Form> windows = new System.Collections.Generic.List<Form>();

        class DesktopAlertWindow : Form
        {
            public DesktopAlertWindow()
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                Size = new Size(320, 130);
            }
            protected override bool ShowWithoutActivation => true;
        }
    }

    /// <summary>What an alert window shows.</summary>
    public class UltraDesktopAlertShowWindowInfo
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public string FooterText { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>Lays the children of its container out left to right, wrapping.</summary>
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        Control container;
        public UltraFlowLayoutManager(IContainer c) { c?.Add(this); }
        /// <summary>
        /// HorizontalAlignment is stored but DoLayout never reads it, so each row always starts at
        /// the left edge; the Infragistics layout manager uses it to align rows.
        /// </summary>
        public Layout.DefaultableFlowLayoutAlignment HorizontalAlignment { get; set; }
        public Control ContainerControl
        {
            get => container;
            set
            {
                if (container != null) { container.Layout -= DoLayout; container.ControlAdded -= Added; }
                container = value;
                if (container != null) { container.Layout += DoLayout; container.ControlAdded += Added; }
            }
        }
        void Added(object s, ControlEventArgs e) => container.PerformLayout();
        void DoLayout(object s, LayoutEventArgs e)
        {
            int x = 3, y = 3, rowH = 0, w = container.ClientSize.Width;
            foreach (Control c in container.Controls)
            {
                if (!c.Visible) continue;
                if (x + c.Width > w && x > 3) { x = 3; y += rowH + 3; rowH = 0; }
                c.Location = new Point(x, y);
                x += c.Width + 3; rowH = Math.Max(rowH, c.Height);
            }
        }
    }

    /// <summary>A captioned tile holding one control.</summary>
    public class UltraTile : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18 };
        Control control;
        public UltraTile() { Size = new Size(280, 220); Controls.Add(caption); }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public Control Control
        {
            get => control;
            set { if (control != null) Controls.Remove(control); control = value; if (value != null) { value.Dock = DockStyle.Fill; Controls.Add(value); value.BringToFront(); } }
        }
    }

    public class UltraTilePanel : FlowLayoutPanel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public UltraTilePanel() { AutoScroll = true; Tiles = new TilesCollection(this); }
        public Size NormalModeDimensions { get; set; }
        public TilesCollection Tiles { get; }
        public class TilesCollection
        {
            readonly UltraTilePanel owner;
            internal TilesCollection(UltraTilePanel o) { owner = o; }
            /// <summary>
            /// Count counts every child control of the panel, not only the tiles added through Add.
            /// </summary>
            public int Count => owner.Controls.Count;
            public UltraTile Add(UltraTile t) { owner.Controls.Add(t); return t; }
        }
    }
}
