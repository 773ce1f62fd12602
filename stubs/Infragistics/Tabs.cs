// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinTabControl, .UltraWinTabs, .UltraWinTabbedMdi):
// written from the program's calls only. The tab control is a strip of tab buttons over its pages; the MDI manager
// keeps the MDI children of its form as tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// Tabs here are ToolStripButtons in a strip docked above the pages or the MDI area, whereas
    /// the library draws its own tab elements. Most style and layout settings are only stored and
    /// change nothing on screen. The MDI manager puts each new child's tab into the first group,
    /// which it creates on the first activation, whereas the library can split tabs into several
    /// groups.
    /// </summary>
    public enum TabLayoutStyle { SingleRowFixed, SingleRowSizeToFit }
    public enum TabOrientation { LeftTop }
    public enum TabStyle { InActiveTab }
    public enum TextOrientation { Horizontal }

    /// <summary>The drawn element of one tab (used in the mouse events of the MDI tabs).</summary>
    public class TabItemUIElement : UIElement
    {
        public TabItemUIElement(UIElement parent, ITabItem tab) : base(parent) { TabItem = tab; }
        public ITabItem TabItem { get; }
    }
    public interface ITabItem
    {
        string Key { get; }
        string ToolTipText { get; }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    using Infragistics.Win.UltraWinTabs;

    public enum UltraTabControlStyle { WindowsVista }
    public enum ViewStyle { VisualStudio }

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }
    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTab : ITabItem
    {
        string text; bool visible = true, enabled = true;
        internal UltraTabControl Owner; internal ToolStripButton Button;
        public UltraTab() { }
        public UltraTab(bool designTime) { }
        public string Key { get; set; }
        public string Text { get => text; set { text = value; if (Button != null) Button.Text = value; } }
        public string ToolTipText { get => Button?.ToolTipText ?? tip; set { tip = value; if (Button != null) Button.ToolTipText = value; } }
        string tip;
        public object Tag { get; set; }
        public string ForceApplyResources { get; set; }
        public DefaultableBoolean AllowClosing { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public int Index => Owner == null ? -1 : Owner.Tabs.IndexOf(this);
        public bool Visible { get => visible; set { visible = value; if (Button != null) Button.Visible = value; if (!value && Selected) Owner?.SelectFirstVisible(); } }
        public bool Enabled { get => enabled; set { enabled = value; if (Button != null) Button.Enabled = value; } }
        public bool Active => Owner?.ActiveTab == this;
        public bool Selected { get => Owner?.SelectedTab == this; set { if (value && Owner != null) Owner.SelectedTab = this; } }
        UltraTabPageControl page;
        public UltraTabPageControl TabPage { get => page; set { page = value; if (value != null) value.Tab = this; } }
        public override string ToString() => Text;
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        readonly UltraTabControl owner; readonly List<UltraTab> list = new List<UltraTab>();
        internal UltraTabsCollection(UltraTabControl o) { owner = o; }
        public int Count => list.Count;
        public UltraTab this[int i] => list[i];
        public UltraTab this[string key] => list.FirstOrDefault(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
        internal int IndexOf(UltraTab t) => list.IndexOf(t);
        public void AddRange(UltraTab[] tabs) { foreach (var t in tabs) { list.Add(t); owner.AddButton(t); } if (owner.SelectedTab == null) owner.SelectFirstVisible(); }
        public IEnumerator<UltraTab> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab, UltraTab previous) { Tab = tab; PreviousActiveTab = previous; }
        public UltraTab Tab { get; }
        public UltraTab PreviousActiveTab { get; }
    }
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previous) { Tab = tab; PreviousSelectedTab = previous; }
        public UltraTab Tab { get; }
        public UltraTab PreviousSelectedTab { get; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>A row of tab buttons; the selected tab's page fills the rest.</summary>
    public class UltraTabControl : Panel, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
        UltraTab selected;
        public UltraTabControl() { Tabs = new UltraTabsCollection(this); Controls.Add(strip); }
        public UltraTabsCollection Tabs { get; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTab ActiveTab { get => selected; set => SelectedTab = value; }
        public UltraTab SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected || value == null || !value.Enabled) return;
                var prev = selected; selected = value;
                foreach (var t in Tabs) { if (t.Button != null) t.Button.Checked = t == value; if (t.TabPage != null) t.TabPage.Visible = t == value; }
                if (value.TabPage != null) { value.TabPage.Dock = DockStyle.Fill; value.TabPage.BringToFront(); }
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value, prev));
                ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(value, prev));
            }
        }
        /// <summary>
        /// These settings are only stored and nothing in the strip reads them. In the library they
        /// set the tabs' style, size, row layout and placement.
        /// </summary>
        public bool ShowButtonSeparators { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public TabLayoutStyle TabLayoutStyle { get; set; }
        public TabOrientation TabOrientation { get; set; }
        public Size TabSize { get; set; }
        public int TabsPerRow { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public void BeginInit() { }
        public void EndInit() { if (selected == null) SelectFirstVisible(); }
        internal void AddButton(UltraTab t)
        {
            t.Owner = this;
            t.Button = new ToolStripButton(t.Text) { CheckOnClick = false, Visible = t.Visible, Enabled = t.Enabled, ToolTipText = t.ToolTipText };
            t.Button.Click += (s, e) => SelectedTab = t;
            strip.Items.Add(t.Button);
            if (t.TabPage != null) t.TabPage.Visible = false;
        }
        internal void SelectFirstVisible() { var t = Tabs.FirstOrDefault(x => x.Visible && x.Enabled); if (t != null) SelectedTab = t; }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabPageControl p && p.Tab != selected) p.Visible = false;
            if (e.Control is UltraTabSharedControlsPage sp) sp.Visible = false;
            strip.SendToBack();
        }
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    using Infragistics.Win.UltraWinTabs;

    public enum MdiTabPosition { Next }

    public class MdiTab : ITabItem
    {
        internal MdiTab(Form f, UltraTabbedMdiManager m) { Form = f; manager = m; }
        readonly UltraTabbedMdiManager manager;
        public Form Form { get; }
        public string Key => Form.Name;
        public string Text => Form.Text;
        public string ToolTip { get; set; }
        string ITabItem.ToolTipText => ToolTip;
        public MdiTabGroup TabGroup => manager.TabGroups.FirstOrDefault(g => g.Tabs.Contains(this));
        /// <summary>Moves this tab beside another one (the tab order of the MDI manager).</summary>
        public void Reposition(MdiTab relative, MdiTabPosition pos)
        {
            var g = TabGroup; if (g == null || relative == null) return;
            g.Tabs.Remove(this);
            int i = g.Tabs.IndexOf(relative);
            g.Tabs.Insert(pos == MdiTabPosition.Next ? i + 1 : Math.Max(0, i), this);
        }
    }
    public class MdiTabGroup
    {
        internal readonly List<MdiTab> Tabs = new List<MdiTab>();
        internal UltraTabbedMdiManager Manager;
        public int Index => Manager.TabGroups.IndexOf(this);
        public MdiTab FirstDisplayedTab => Tabs.FirstOrDefault();
    }
    public class MdiTabGroupsCollection : List<MdiTabGroup> { }
    public class MdiTabGroupSettings
    {
        public TabOrientation TabOrientation { get; set; }
    }
    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; }
    }
    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);

    /// <summary>Shows each MDI child of its form as a tab in a strip above the MDI area.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        Form parent; ToolStrip strip; readonly Dictionary<Form, MdiTab> tabs = new Dictionary<Form, MdiTab>();
        readonly ToolTip tip = new ToolTip();
        public UltraTabbedMdiManager(IContainer c) { c?.Add(this); }
        public MdiTabGroupsCollection TabGroups { get; } = new MdiTabGroupsCollection();
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();
        public bool AllowMaximize { get; set; }
        /// <summary>
        /// Stored only: no nested or extra tab group is ever made here, and TabGroupSettings is not
        /// read either.
        /// </summary>
        public DefaultableBoolean AllowNestedTabGroups { get; set; }
        public string SettingsKey { get; set; }
        public bool ShowToolTips { get; set; }
        public event MdiTabEventHandler TabDisplaying;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;
        public Form MdiParent
        {
            get => parent;
            set
            {
                if (parent != null) parent.MdiChildActivate -= OnActivate;
                parent = value;
                if (parent == null) return;
                strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, ShowItemToolTips = false };
                parent.Controls.Add(strip);
                parent.MdiChildActivate += OnActivate;
            }
        }
        void OnActivate(object s, EventArgs e)
        {
            var f = parent.ActiveMdiChild;
            if (f != null && !tabs.ContainsKey(f))
            {
                if (TabGroups.Count == 0) TabGroups.Add(new MdiTabGroup { Manager = this });
                var t = new MdiTab(f, this); tabs[f] = t; TabGroups[0].Tabs.Add(t);
                f.FormClosed += (o, a) => { tabs.Remove(f); foreach (var g in TabGroups) g.Tabs.Remove(t); Redraw(); };
                f.TextChanged += (o, a) => Redraw();
                if (AllowMaximize) f.WindowState = FormWindowState.Maximized;
                TabDisplaying?.Invoke(this, new MdiTabEventArgs(t));
            }
            Redraw();
        }
        void Redraw()
        {
            if (strip == null) return;
            strip.Items.Clear();
            foreach (var g in TabGroups)
                foreach (var t in g.Tabs)
                {
                    var b = new ToolStripButton(t.Text) { Checked = parent.ActiveMdiChild == t.Form };
                    b.Click += (s, e) => t.Form.Activate();
                    // The element given to the mouse handlers has no parent and no bounds in this
                    // stub. In the library, tab elements sit inside the control's element tree and
                    // have their own rectangles.
                    b.MouseEnter += (s, e) => MouseEnterElement?.Invoke(this, new UIElementEventArgs(new TabItemUIElement(null, t)));
                    b.MouseLeave += (s, e) => MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new TabItemUIElement(null, t)));
                    if (ShowToolTips) b.ToolTipText = t.ToolTip;
                    strip.Items.Add(b);
                }
            strip.Visible = strip.Items.Count > 0;
        }
    }
}
