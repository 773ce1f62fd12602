// Stand-in for the Infragistics control library (status bar, explorer bar, tool tips, dock and form managers, data
// source, progress bar, formatted link label): written from the program's calls only, on plain Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>
    /// Status bar panels, explorer bar groups and items, and docked panes are kept as plain objects
    /// that drive ordinary Windows Forms controls. Each status panel wraps one
    /// ToolStripStatusLabel; the bar's Tick rewrites date, time and caps-lock panels and leaves its
    /// one-second timer on only while such a panel exists and the bar is not in design mode. The
    /// explorer bar throws away and rebuilds all its child controls whenever a group, an item or
    /// the selection changes, except between BeginInit and EndInit. The dock manager finds its
    /// panes through the panes held in its dock areas; closing a pane hides the nearest enclosing
    /// WindowDockingArea and raises PaneHidden. The data source holds only columns, which ApplyTo
    /// copies into a grid band.
    /// </summary>
    public enum PanelStyle { Default, Button, Date, Time, KeyState }
    public enum PanelSizingMode { Automatic, Spring }
    public enum KeyState { CapsLock }

    public class KeyStateInfo { public KeyState Key { get; set; } }
    public class ProgressBarInfo { public bool ShowLabel { get; set; } = true; public int Value { get; set; } }

    /// <summary>A panel of the status bar, shown as a status label (or button).</summary>
    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel View = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft, AutoSize = false, Width = 100 };
        Appearance app; PanelStyle style; PanelSizingMode sizing;
        internal UltraStatusBar Owner;
        public UltraStatusPanel() { Appearance = new Appearance(); }
        public string Key { get; set; }
        public object Tag { get; set; }
        public string Text { get => View.Text; set => View.Text = value; }
        public string ToolTipText { get => View.ToolTipText; set => View.ToolTipText = value; }
        public int Width { get => View.Width; set => View.Width = value; }
        public int MinWidth { get; set; }
        public Size Padding { get; set; }
        public bool Visible { get => View.Visible; set => View.Visible = value; }
        public bool Enabled { get => View.Enabled; set => View.Enabled = value; }
        public DefaultableBoolean WrapText { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public string ForceApplyResources { get; set; }
        public KeyStateInfo KeyStateInfo { get; } = new KeyStateInfo();
        public ProgressBarInfo ProgressBarInfo { get; } = new ProgressBarInfo();
        public PanelSizingMode SizingMode { get => sizing; set { sizing = value; View.Spring = value == PanelSizingMode.Spring; View.AutoSize = value == PanelSizingMode.Automatic; } }
        public PanelStyle Style { get => style; set { style = value; View.IsLink = value == PanelStyle.Button; Owner?.Tick(); } }
        public Appearance Appearance
        {
            get => app;
            set
            {
                if (app != null) app.Changed -= Apply;
                app = value ?? new Appearance(); app.Changed += Apply; Apply(null, null);
            }
        }
        void Apply(object s, EventArgs e)
        {
            View.ForeColor = app.ForeColor.IsEmpty ? SystemColors.ControlText : app.ForeColor;
            View.LinkColor = View.ForeColor;
            View.BackColor = app.BackColor.IsEmpty ? Color.Transparent : app.BackColor;
            View.Image = app.Image as Image;
            if (!app.FontData.IsDefault) View.Font = app.FontData.ToFont(View.Font);
        }
    }

    public class PanelsCollection : IEnumerable<UltraStatusPanel>
    {
        readonly UltraStatusBar owner; readonly List<UltraStatusPanel> list = new List<UltraStatusPanel>();
        internal PanelsCollection(UltraStatusBar o) { owner = o; }
        public int Count => list.Count;
        public UltraStatusPanel this[string key] => list.FirstOrDefault(p => p.Key == key);
        public void AddRange(UltraStatusPanel[] panels) { foreach (var p in panels) { p.Owner = owner; list.Add(p); owner.Items.Add(p.View); } owner.Tick(); }
        public IEnumerator<UltraStatusPanel> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(UltraStatusPanel p) { Panel = p; }
        public UltraStatusPanel Panel { get; }
    }
    public delegate void PanelEventHandler(object sender, PanelEventArgs e);
    public class PanelClickEventArgs : PanelEventArgs
    {
        public PanelClickEventArgs(UltraStatusPanel p, MouseButtons b) : base(p) { Button = b; }
        public MouseButtons Button { get; }
    }
    public delegate void PanelClickEventHandler(object sender, PanelClickEventArgs e);

    /// <summary>A status strip of keyed panels; date, time and key-state panels keep themselves up to date.</summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly Timer timer = new Timer { Interval = 1000 };
        public UltraStatusBar()
        {
            // one line high: the panels are stretched to the bar, so an auto-sized bar would keep any height it once had
            AutoSize = false; Height = 28;
            Panels = new PanelsCollection(this);
            timer.Tick += (s, e) => Tick();
            ItemClicked += (s, e) =>
            {
                var p = Panels.FirstOrDefault(x => x.View == e.ClickedItem); if (p == null) return;
                if (p.Style == PanelStyle.Button) ButtonClick?.Invoke(this, new PanelEventArgs(p));
                PanelClick?.Invoke(this, new PanelClickEventArgs(p, MouseButtons.Left));
            };
        }
        public PanelsCollection Panels { get; }
        public Size ScaledImageSize { get => ImageScalingSize; set => ImageScalingSize = value; }
        public event PanelEventHandler ButtonClick;
        public event PanelClickEventHandler PanelClick;
        internal void Tick()
        {
            bool any = false;
            foreach (var p in Panels)
            {
                if (p.Style == PanelStyle.Date) { p.Text = DateTime.Now.ToShortDateString(); any = true; }
                else if (p.Style == PanelStyle.Time) { p.Text = DateTime.Now.ToShortTimeString(); any = true; }
                else if (p.Style == PanelStyle.KeyState)
                {
                    any = true;
                    p.Text = "CAPS";
                    p.View.Enabled = Control.IsKeyLocked(Keys.CapsLock);
                }
            }
            timer.Enabled = any && !DesignMode;
        }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { OutlookNavigationPane }
    public enum UltraExplorerBarViewStyle { Office2003 }
    public enum ItemDragStyle { None }
    public enum ItemHotTrackStyle { ColorAndBorder, HotTrackOutlook }

    public class AppearancesHolder { public Appearance Appearance { get; set; } = new Appearance(); }
    public class UltraExplorerBarItemSettings
    {
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public ItemDragStyle AllowDragCopy { get; set; }
        public ItemDragStyle AllowDragMove { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public UIElementBorderStyle HotTrackBorderStyle { get; set; }
        public ItemHotTrackStyle HotTrackStyle { get; set; }
    }
    public class UltraExplorerBarGroupSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
    }

    public class UltraExplorerBarItem
    {
        string text;
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get => text; set { text = value; Group?.Bar?.Redraw(); } }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public string ForceApplyResources { get; set; }
        public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();
        public UltraExplorerBarGroup Group { get; internal set; }
    }
    public class UltraExplorerBarItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        readonly UltraExplorerBarGroup group; readonly List<UltraExplorerBarItem> list = new List<UltraExplorerBarItem>();
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup g) { group = g; }
        public int Count => list.Count;
        public UltraExplorerBarItem this[string key] => list.FirstOrDefault(x => x.Key == key);
        public UltraExplorerBarItem Add(UltraExplorerBarItem item) { item.Group = group; list.Add(item); group.Bar?.Redraw(); return item; }
        public void AddRange(UltraExplorerBarItem[] items) { foreach (var i in items) { i.Group = group; list.Add(i); } group.Bar?.Redraw(); }
        public void Clear() { list.Clear(); group.Bar?.Redraw(); }
        public IEnumerator<UltraExplorerBarItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
    public class UltraExplorerBarGroup
    {
        string text; bool expanded = true;
        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
        public string Key { get; set; }
        public string Text { get => text; set { text = value; Bar?.Redraw(); } }
        public bool Expanded { get => expanded; set { expanded = value; Bar?.Redraw(); } }
        public bool Visible { get; set; } = true;
        public string ForceApplyResources { get; set; }
        public UltraExplorerBarItemsCollection Items { get; }
        internal UltraExplorerBar Bar;
    }
    public class UltraExplorerBarGroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        readonly UltraExplorerBar bar; readonly List<UltraExplorerBarGroup> list = new List<UltraExplorerBarGroup>();
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar b) { bar = b; }
        public int Count => list.Count;
        public UltraExplorerBarGroup this[int i] => list[i];
        public UltraExplorerBarGroup this[string key] => list.FirstOrDefault(g => g.Key == key);
        public void AddRange(UltraExplorerBarGroup[] groups) { foreach (var g in groups) { g.Bar = bar; list.Add(g); } bar.Redraw(); }
        public void Remove(UltraExplorerBarGroup g, bool disposeItems) { list.Remove(g); bar.Redraw(); }
        public IEnumerator<UltraExplorerBarGroup> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    /// <summary>Groups of clickable items: each group a header button, its items link labels below it.</summary>
    public class UltraExplorerBar : FlowLayoutPanel, ISupportInitialize
    {
        UltraExplorerBarGroup selected; int init;
        public UltraExplorerBar() { Groups = new UltraExplorerBarGroupsCollection(this); FlowDirection = FlowDirection.TopDown; WrapContents = false; AutoScroll = true; }
        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public Size ImageSizeSmall { get; set; }
        public string SettingsKey { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraExplorerBarGroup SelectedGroup { get => selected ?? Groups.FirstOrDefault(); set { selected = value; Redraw(); } }
        public event ItemClickEventHandler ItemClick;
        public void BeginInit() => init++;
        public void EndInit() { init--; Redraw(); }
        internal void Redraw()
        {
            if (init > 0) return;
            SuspendLayout();
            Controls.Clear();
            int w = Math.Max(60, ClientSize.Width - 6);
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                var head = new Button { Text = g.Text ?? g.Key, Width = w, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
                head.Click += (s, e) => { if (Style == UltraExplorerBarStyle.OutlookNavigationPane) SelectedGroup = g; else g.Expanded = !g.Expanded; };
                Controls.Add(head);
                bool open = Style == UltraExplorerBarStyle.OutlookNavigationPane ? g == SelectedGroup : g.Expanded;
                if (!open) continue;
                foreach (var item in g.Items)
                {
                    if (!item.Visible) continue;
                    // one row: the item's image, then its link (Mono's LinkLabel cuts its text under a left padding)
                    var img = item.Settings.AppearancesSmall.Appearance.Image as Image;
                    var row = new Panel { Width = w, Height = 22 };
                    var l = new LinkLabel { Text = item.Text ?? item.Key, AutoSize = true, Location = new Point(img == null ? 12 : 16 + img.Width, 4) };
                    if (img != null) row.Controls.Add(new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(12, (22 - img.Height) / 2) });
                    new ToolTip().SetToolTip(l, item.ToolTipText);
                    l.LinkClicked += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs(item));
                    row.Controls.Add(l);
                    Controls.Add(row);
                }
            }
            ResumeLayout();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); foreach (Control c in Controls) c.Width = Math.Max(60, ClientSize.Width - 6); }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo(string text, ToolTipImage image, string title, DefaultableBoolean enabled) { ToolTipText = text; ToolTipImage = image; ToolTipTitle = title; Enabled = enabled; }
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    /// <summary>Tool tips per control, through a Windows Forms ToolTip.</summary>
    public class UltraToolTipManager : Component
    {
        readonly ToolTip tip = new ToolTip(); readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        Control shown;
        public UltraToolTipManager(IContainer c) { c?.Add(this); }
        public Control ContainingControl { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ToolTipTitleAppearance { get; set; } = new Appearance();
        /// <summary>
        /// Only stored; tips always show in the plain Windows Forms style here, whereas the library
        /// control changes how its tips are drawn according to this setting.
        /// </summary>
        public ToolTipDisplayStyle DisplayStyle { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public void SetUltraToolTip(Control c, UltraToolTipInfo info)
        {
            if (info == null) { infos.Remove(c); tip.SetToolTip(c, null); return; }
            infos[c] = info;
            tip.SetToolTip(c, info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
            if (!string.IsNullOrEmpty(info.ToolTipTitle)) tip.ToolTipTitle = info.ToolTipTitle;
        }
        public void ShowToolTip(Control c)
        {
            if (!infos.TryGetValue(c, out var i) || string.IsNullOrEmpty(i.ToolTipText)) return;
            shown = c;
            var p = c.PointToClient(Control.MousePosition);
            tip.Show(i.ToolTipText, c, p.X + 12, p.Y + 16, tip.AutoPopDelay > 0 ? tip.AutoPopDelay : 5000);
        }
        public void HideToolTip() { if (shown != null) tip.Hide(shown); shown = null; }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; set; }
        public Type DataType { get; set; } = typeof(string);
    }
    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        public void AddRange(object[] cols) { foreach (UltraDataColumn c in cols) Add(c); }
    }
    public class UltraDataBand
    {
        public UltraDataBand(string key) { Key = key; }
        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
        public UltraDataBandsCollection ChildBands { get; } = new UltraDataBandsCollection();
    }
    public class UltraDataBandsCollection : List<UltraDataBand>
    {
        public void AddRange(object[] bands) { foreach (UltraDataBand b in bands) Add(b); }
    }
    /// <summary>A data schema without rows: a grid bound to it takes its columns.</summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer c) { c?.Add(this); }
        public UltraDataBand Band { get; } = new UltraDataBand("Band 0");
        public void BeginInit() { }
        public void EndInit() { }
        internal void ApplyTo(UltraWinGrid.UltraGridBand band)
        {
            foreach (var c in Band.Columns) { var gc = band.Columns[c.Key] ?? band.Columns.Add(c.Key); gc.DataType = c.DataType; }
        }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
        public new int Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        /// <summary>
        /// Stored but never applied to the drawn bar, unlike the library control, which paints with
        /// its appearance settings.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef) { LinkRef = linkRef; }
        public string LinkRef { get; }
    }
    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    /// <summary>Shows formatted text (simple markup) with its links as a LinkLabel.</summary>
    public class UltraFormattedLinkLabel : LinkLabel
    {
        object value; readonly List<string> refs = new List<string>();
        public UltraFormattedLinkLabel() { base.LinkClicked += (s, e) => { var r = e.Link.LinkData as string; LinkClicked?.Invoke(this, new LinkClickedEventArgs(r)); }; }
        /// <summary>The markup: &lt;a href="…"&gt;text&lt;/a&gt; becomes a link, &lt;br/&gt; a new line, other tags are dropped.</summary>
        public object Value
        {
            get => value;
            set
            {
                this.value = value;
                string s = Regex.Replace(value?.ToString() ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
                Links.Clear(); var text = new System.Text.StringBuilder(); var links = new List<Tuple<int, int, string>>();
                int pos = 0;
                foreach (Match m in Regex.Matches(s, "<a\\s+href=[\"']([^\"']*)[\"'][^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                {
                    text.Append(Strip(s.Substring(pos, m.Index - pos)));
                    string t = Strip(m.Groups[2].Value); links.Add(Tuple.Create(text.Length, t.Length, m.Groups[1].Value)); text.Append(t);
                    pos = m.Index + m.Length;
                }
                text.Append(Strip(s.Substring(pos)));
                Text = System.Net.WebUtility.HtmlDecode(text.ToString());
                foreach (var l in links) Links.Add(l.Item1, l.Item2, l.Item3);
            }
        }
        static string Strip(string s) => Regex.Replace(s, "<[^>]+>", "");
        public new event LinkClickedEventHandler LinkClicked;
        public Appearance Appearance { get; set; } = new Appearance();
    }
}

namespace Infragistics.Win.UltraWinForm
{
    public enum DockedPosition { Top, Bottom, Left, Right }
    public class FormStyleSettings
    {
        public string Caption { get; set; }
        public UltraWinToolbars.FormDisplayStyle FormDisplayStyle { get; set; }
    }
    /// <summary>Keeps the form's caption settings; the form keeps its own window frame.</summary>
    public class UltraFormManager : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public UltraFormManager(IContainer c) { c?.Add(this); }
        public Form Form { get; set; }
        public FormStyleSettings FormStyleSettings { get; } = new FormStyleSettings();
    }
    /// <summary>The frame strips of a managed form: empty, zero-size panels here.</summary>
    public class UltraFormDockArea : Panel
    {
        DockedPosition pos;
        public UltraFormDockArea() { Size = Size.Empty; }
        public DockedPosition DockedPosition { get => pos; set { pos = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right; Size = Size.Empty; } }
        public UltraFormManager FormManager { get; set; }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionStyle { StatusBarStyle }
    public enum DefaultableOrientation { Horizontal }
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum DragWindowStyle { SelectedContent }
    public enum Location { Bottom }
    public enum WindowStyle { SidePanel }

    public class PaneSettings
    {
        public Appearance ActiveCaptionAppearance { get; set; } = new Appearance();
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        /// <summary>
        /// None of these appearances or border styles reach any control in this stub, whereas the
        /// library paints pane captions and borders with them.
        /// </summary>
        public UIElementBorderStyle BorderStylePane { get; set; }
    }
    public class DockablePaneBase
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public Size Size { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();
        public Size MaximumSize { get; set; }
        public void ResetMaximumSize() => MaximumSize = Size.Empty;
    }
    /// <summary>A pane around one control: Close hides the docking area that holds it, Show brings it back.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int index, Guid floatingParentId, int floatingIndex) { }
        public Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public bool Closed { get; private set; }
        internal UltraDockManager Manager;
        Control Holder { get { Control c = Control; while (c?.Parent != null && !(c is WindowDockingArea)) c = c.Parent; return c is WindowDockingArea ? c : Control; } }
        public void Close()
        {
            if (Closed) return;
            if (Holder != null) Holder.Visible = false;
            Closed = true; Manager?.RaiseHidden(this);
        }
        public void Show() { if (Holder != null) Holder.Visible = true; Closed = false; }
    }
    public class DockablePanesCollection : List<DockablePaneBase>
    {
        public void AddRange(DockablePaneBase[] panes) => base.AddRange(panes);
    }
    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }
        public Guid DockedBefore { get; set; }
        public Point FloatingLocation { get; set; }
        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
    }
    public class DockAreasCollection : List<DockAreaPane>
    {
        internal UltraDockManager Manager;
        public new void AddRange(IEnumerable<DockAreaPane> areas)
        {
            base.AddRange(areas);
            foreach (var a in areas) foreach (var p in a.Panes.OfType<DockableControlPane>()) p.Manager = Manager;
        }
    }
    public class ControlPanesCollection
    {
        readonly UltraDockManager m;
        internal ControlPanesCollection(UltraDockManager m) { this.m = m; }
        IEnumerable<DockableControlPane> All => m.DockAreas.SelectMany(a => a.Panes.OfType<DockableControlPane>());
        public DockableControlPane this[string key] => All.FirstOrDefault(p => p.Key == key);
        public int Count => All.Count();
    }
    public class DefaultGroupSettings
    {
        public DefaultableOrientation SlidingGroupOrientation { get; set; }
        public Location TabLocation { get; set; }
    }
    public class PaneEventArgs : EventArgs
    {
        public PaneEventArgs(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; }
    }
    public delegate void PaneEventHandler(object sender, PaneEventArgs e);
    public class PaneHiddenEventArgs : EventArgs
    {
        public PaneHiddenEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; }
    }
    public delegate void PaneHiddenEventHandler(object sender, PaneHiddenEventArgs e);

    /// <summary>Keeps the docked panes of a form; the designer has already put each pane's control in its docking area.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager(IContainer c) { DockAreas = new DockAreasCollection { Manager = this }; ControlPanes = new ControlPanesCollection(this); c?.Add(this); }
        public DockAreasCollection DockAreas { get; }
        public ControlPanesCollection ControlPanes { get; }
        public DefaultGroupSettings DefaultGroupSettings { get; } = new DefaultGroupSettings();
        public Control HostControl { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public string SettingsKey { get; set; }
        public bool ShowDisabledButtons { get; set; }
        public bool ShowPinButton { get; set; }
        public int SplitterBarWidth { get; set; }
        public UltraWinTabs.TabStyle UnpinnedTabStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public event PaneEventHandler AfterDockChange;
        public event PaneHiddenEventHandler PaneHidden;
        internal void RaiseHidden(DockableControlPane p) => PaneHidden?.Invoke(this, new PaneHiddenEventArgs(p));
        /// <summary>Reads a saved layout file: each Pane element (Key, Closed) closes or shows its pane.</summary>
        public void LoadFromXML(string file)
        {
            // Only the Key and Closed attributes of Pane elements are read, and no sizes,
            // positions or dock locations are restored, unlike the library, which rebuilds the
            // whole saved layout.
            foreach (var e in System.Xml.Linq.XDocument.Load(file).Descendants("Pane"))
            {
                var p = ControlPanes[(string)e.Attribute("Key")]; if (p == null) continue;
                if ((bool?)e.Attribute("Closed") == true) p.Close(); else p.Show();
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class UnpinnedTabArea : Panel { public UnpinnedTabArea() { Size = Size.Empty; } public UltraDockManager Owner { get; set; } }
    public class AutoHideControl : Panel { public AutoHideControl() { Visible = false; } public UltraDockManager Owner { get; set; } }
    public class WindowDockingArea : Panel { public UltraDockManager Owner { get; set; } }
    public class DockableWindow : Panel { public DockableWindow() { Dock = DockStyle.Fill; } public UltraDockManager Owner { get; set; } }
}
