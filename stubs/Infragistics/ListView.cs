// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinListView): written from the program's calls only.
// UltraListView keeps keyed items (hidden ones included) and mirrors the visible ones into a ListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>
    /// Model collections and setters call the owner's Rebuild, which clears and refills the whole
    /// ListView with its columns, groups and visible items. While that happens, Syncing stops the
    /// view's check and selection events from echoing back into the model. Nested BeginUpdate calls
    /// are counted, and only the outermost EndUpdate rebuilds. Check and selection changes pass
    /// through cancelable Changing events before the model or the view takes them.
    /// </summary>
    public enum UltraListViewStyle { List, Details }
    public enum CheckBoxStyle { None, CheckBox }
    public enum AutoFitColumns { ResizeAllColumns }
    public enum SelectionType { Single, Extended }
    public enum ItemTipStyle { ShowCustom }
    public enum UltraListViewAction { FirstItem }

    public class UltraListViewColumnBase
    {
        string text; int width = 120;
        internal UltraListView Owner;
        public string Key { get; set; }
        public string Text { get => text ?? Key; set { text = value; Owner?.Rebuild(); } }
        public int Width { get => width; set { width = value; Owner?.Rebuild(); } }
        public Type DataType { get; set; } = typeof(string);
        public int VisiblePositionInDetailsView { get; set; } = -1;
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance SubItemAppearance { get; set; } = new Appearance();
        public string Format { get; set; }
    }
    public class UltraListViewMainColumn : UltraListViewColumnBase { }
    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        public UltraListViewSubItemColumn(string key) { Key = key; }
        public int Index => Owner == null ? -1 : Owner.SubItemColumns.IndexOf(this);
    }

    public class UltraListViewSubItemColumnsCollection : IEnumerable<UltraListViewSubItemColumn>
    {
        readonly UltraListView owner; readonly List<UltraListViewSubItemColumn> list = new List<UltraListViewSubItemColumn>();
        internal UltraListViewSubItemColumnsCollection(UltraListView o) { owner = o; }
        public int Count => list.Count;
        public UltraListViewSubItemColumn this[int i] => list[i];
        public UltraListViewSubItemColumn this[string key] => list.FirstOrDefault(c => c.Key == key);
        public void AddRange(UltraListViewSubItemColumn[] cols) { foreach (var c in cols) { c.Owner = owner; list.Add(c); } owner.Rebuild(); }
        internal int IndexOf(UltraListViewSubItemColumn c) => list.IndexOf(c);
        public IEnumerator<UltraListViewSubItemColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class UltraListViewSubItem
    {
        public UltraListViewSubItem() { }
        public object Value { get; set; }
        public string Text { get => Value?.ToString() ?? ""; set => Value = value; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraListViewSubItemsCollection : List<UltraListViewSubItem>
    {
        public object Tag { get; set; }
    }

    public class UltraListViewGroup
    {
        public UltraListViewGroup() { }
        public string Key { get; set; }
        public string Text { get; set; }
        internal ListViewGroup View;
    }
    public class UltraListViewGroupsCollection : List<UltraListViewGroup>
    {
        internal UltraListView Owner;
        public UltraListViewGroup this[string key] => Find(g => g.Key == key);
        public new UltraListViewGroup Add(UltraListViewGroup g) { base.Add(g); Owner?.Rebuild(); return g; }
        public bool Exists(string key) => this[key] != null;
    }

    /// <summary>A keyed item: Value is its text, SubItems fill the detail columns.</summary>
    public class UltraListViewItem
    {
        bool visible = true; CheckState checkState; object value;
        internal UltraListView Owner; internal ListViewItem View;
        public UltraListViewItem() { }
        public UltraListViewItem(object value, UltraListViewSubItem[] subItems) : this(null, value, subItems) { }
        public UltraListViewItem(object value, object[] subItemValues, object tag) { this.value = value; if (subItemValues != null) foreach (var v in subItemValues) SubItems.Add(v as UltraListViewSubItem ?? new UltraListViewSubItem { Value = v }); Tag = tag; }
        UltraListViewItem(string key, object value, UltraListViewSubItem[] subItems) { Key = key; this.value = value; if (subItems != null) SubItems.AddRange(subItems.Where(s => s != null)); }
        public string Key { get; set; }
        public object Value { get => value; set { this.value = value; Owner?.Refresh(this); } }
        public string Text => value?.ToString() ?? "";
        public object Tag { get; set; }
        public UltraListViewSubItemsCollection SubItems { get; } = new UltraListViewSubItemsCollection();
        public Appearance Appearance { get; set; } = new Appearance();
        public UltraListViewGroup Group { get; set; }
        public int Index => Owner == null ? -1 : Owner.Items.IndexOf(this);
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; Owner?.Rebuild(); } }
        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState == value) return;
                var c = new ItemCheckStateChangingEventArgs(this, value); Owner?.RaiseChecking(c); if (c.Cancel) return;
                checkState = value;
                if (View != null && View.Checked != (value == CheckState.Checked)) { Owner.Syncing = true; try { View.Checked = value == CheckState.Checked; } finally { Owner.Syncing = false; } }
                Owner?.RaiseChecked(this);
            }
        }
        public bool IsSelected => Owner != null && Owner.SelectedItems.Contains(this);
        public bool IsActive => Owner?.ActiveItem == this;
        public override string ToString() => Text;
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly UltraListView owner; readonly List<UltraListViewItem> list = new List<UltraListViewItem>();
        internal UltraListViewItemsCollection(UltraListView o) { owner = o; }
        public int Count => list.Count;
        public UltraListViewItem this[int i] => list[i];
        public UltraListViewItem this[string key] => list.FirstOrDefault(i => i.Key == key);
        public UltraListViewItem Add(string key, object value) => Add(new UltraListViewItem(value, null, null) { Key = key });
        public UltraListViewItem Add(UltraListViewItem item) { item.Owner = owner; list.Add(item); owner.Rebuild(); return item; }
        public void AddRange(UltraListViewItem[] items) { foreach (var i in items) { i.Owner = owner; list.Add(i); } owner.Rebuild(); }
        public bool Exists(string key) => this[key] != null;
        internal int IndexOf(UltraListViewItem i) => list.IndexOf(i);
        public int IndexOf(string key) => list.FindIndex(i => i.Key == key);
        public void Remove(UltraListViewItem i) { list.Remove(i); owner.SelectedItems.RemoveItem(i); i.Owner = null; owner.Rebuild(); }
        public void Clear() { list.Clear(); owner.SelectedItems.ClearItems(); owner.Rebuild(); }
        public IEnumerator<UltraListViewItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly UltraListView owner; readonly List<UltraListViewItem> list = new List<UltraListViewItem>();
        internal UltraListViewSelectedItemsCollection(UltraListView o) { owner = o; }
        public int Count => list.Count;
        public UltraListViewItem this[int i] => list[i];
        internal bool Contains(UltraListViewItem i) => list.Contains(i);
        public void Add(UltraListViewItem i) { if (!list.Contains(i)) { list.Add(i); owner.SelectionFromModel(); } }
        public void Clear() { list.Clear(); owner.SelectionFromModel(); }
        internal void RemoveItem(UltraListViewItem i) => list.Remove(i);
        internal void ClearItems() => list.Clear();
        internal void Set(IEnumerable<UltraListViewItem> items) { list.Clear(); list.AddRange(items); }
        internal UltraListViewSelectedItemsCollection Copy() { var c = new UltraListViewSelectedItemsCollection(owner); c.list.AddRange(list); return c; }
        public IEnumerator<UltraListViewItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class UltraListViewCheckedItemsCollection : List<UltraListViewItem> { }

    public class UltraListViewItemSettings
    {
        /// <summary>
        /// Stored only: items cannot be edited in place here even when this is True, because the
        /// ListView's LabelEdit stays off, whereas the real control lets the user edit item text.
        /// </summary>
        public DefaultableBoolean AllowEdit { get; set; }
        public object DefaultImage { get; set; }
        public bool HideSelection { get; set; }
        public bool HotTracking { get; set; }
        /// <summary>
        /// Stored only: the ListView keeps its default MultiSelect, so Single does not limit the
        /// selection to one item as it does in the real control.
        /// </summary>
        public SelectionType SelectionType { get; set; }
        public bool SubItemsVisibleInToolTipByDefault { get; set; }
        public ItemTipStyle TipStyle { get; set; }
    }
    public class ViewSettings
    {
        internal Action Changed;
        CheckBoxStyle checkBoxStyle;
        public CheckBoxStyle CheckBoxStyle { get => checkBoxStyle; set { checkBoxStyle = value; Changed?.Invoke(); } }
        public Size ImageSize { get; set; }
        public int ColumnWidth { get; set; }
        bool multiColumn = true;
        public bool MultiColumn { get => multiColumn; set { multiColumn = value; Changed?.Invoke(); } }
        public bool AllowColumnSizing { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public Size ColumnHeaderImageSize { get; set; }
        public HeaderStyle ColumnHeaderStyle { get; set; }
        public bool FullRowSelect { get; set; }
    }
    public class ScrollBarLook
    {
        public DefaultableBoolean ShowMinMaxButtons { get; set; }
        public UltraWinScrollBar.ScrollBarViewStyle ViewStyle { get; set; }
    }

    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }
    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection items) { SelectedItems = items; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
    }
    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
    public class ItemSelectionChangingEventArgs : CancelEventArgs
    {
        public ItemSelectionChangingEventArgs(UltraListViewSelectedItemsCollection items) { SelectedItems = items; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
    }
    public delegate void ItemSelectionChangingEventHandler(object sender, ItemSelectionChangingEventArgs e);
    public class ItemCheckStateChangedEventArgs : EventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }
    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);
    public class ItemCheckStateChangingEventArgs : CancelEventArgs
    {
        public ItemCheckStateChangingEventArgs(UltraListViewItem i, CheckState s) { Item = i; NewValue = s; }
        public UltraListViewItem Item { get; }
        public CheckState NewValue { get; set; }
    }
    public delegate void ItemCheckStateChangingEventHandler(object sender, ItemCheckStateChangingEventArgs e);
    public class ToolTipDisplayingEventArgs : CancelEventArgs
    {
        public ToolTipDisplayingEventArgs(UltraListViewItem i, string text) { Item = i; ToolTipText = text; }
        public UltraListViewItem Item { get; }
        public string ToolTipText { get; set; }
    }
    public delegate void ToolTipDisplayingEventHandler(object sender, ToolTipDisplayingEventArgs e);

    /// <summary>A list (or details) view of keyed items over a ListView.</summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        UltraListViewStyle view = UltraListViewStyle.List; int updating; internal bool Syncing;
        readonly ToolTip tip = new ToolTip(); ListViewItem tipItem;
        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
            Groups = new UltraListViewGroupsCollection { Owner = this };
            MainColumn = new UltraListViewMainColumn { Owner = this };
            ViewSettingsList.Changed = ViewSettingsDetails.Changed = () => View = view;
            base.View = System.Windows.Forms.View.List; HideSelection = false; FullRowSelect = true;
            SmallImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            base.SelectedIndexChanged += (s, e) => SelectionFromView();
            base.ItemCheck += (s, e) =>
            {
                if (Syncing || !(base.Items[e.Index].Tag is UltraListViewItem i)) return;
                var c = new ItemCheckStateChangingEventArgs(i, e.NewValue); RaiseChecking(c);
                if (c.Cancel) e.NewValue = e.CurrentValue;
            };
            base.ItemChecked += (s, e) =>
            {
                if (Syncing || !(e.Item.Tag is UltraListViewItem i)) return;
                var st = e.Item.Checked ? CheckState.Checked : CheckState.Unchecked;
                if (i.CheckState != st) { Syncing = true; try { i.CheckState = st; } finally { Syncing = false; } }
            };
            base.MouseDoubleClick += (s, e) => { if (GetItemAt(e.X, e.Y)?.Tag is UltraListViewItem i) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(i)); };
            base.MouseMove += (s, e) =>
            {
                var lvi = GetItemAt(e.X, e.Y); if (lvi == tipItem) return; tipItem = lvi;
                if (ToolTipDisplaying == null || !(lvi?.Tag is UltraListViewItem i)) { tip.Hide(this); return; }
                var a = new ToolTipDisplayingEventArgs(i, i.Text); ToolTipDisplaying(this, a);
                if (!a.Cancel) tip.Show(a.ToolTipText, this, e.X + 12, e.Y + 16, 4000);
            };
        }
        public new UltraListViewItemsCollection Items { get; }
        public new UltraListViewSelectedItemsCollection SelectedItems { get; }
        public UltraListViewCheckedItemsCollection CheckedItems { get { var c = new UltraListViewCheckedItemsCollection(); c.AddRange(Items.Where(i => i.CheckState == CheckState.Checked)); return c; } }
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
        public new UltraListViewGroupsCollection Groups { get; }
        public UltraListViewMainColumn MainColumn { get; }
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public ViewSettings ViewSettingsList { get; } = new ViewSettings();
        public ViewSettings ViewSettingsDetails { get; } = new ViewSettings();
        public ViewSettings ViewSettingsIcons { get; } = new ViewSettings();
        public ScrollBarLook ScrollBarLook { get; } = new ScrollBarLook();
        /// <summary>
        /// Stored but never called here, whereas the real control passes its UI elements through
        /// this filter as it creates them.
        /// </summary>
        public IUIElementCreationFilter CreationFilter { get; set; }
        /// <summary>
        /// Stored only: it hides the ListView's BorderStyle, so the border drawn stays the ListView
        /// default instead of the chosen style.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean GroupHeadersVisible { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        ViewSettings CurrentSettings => view == UltraListViewStyle.Details ? ViewSettingsDetails : ViewSettingsList;
        // A List without MultiColumn is one column of whole items under a vertical scroll bar: a details view without header.
        bool SingleColumn => view == UltraListViewStyle.List && !ViewSettingsList.MultiColumn;
        public new UltraListViewStyle View
        {
            get => view;
            set { view = value; HeaderStyle = SingleColumn ? ColumnHeaderStyle.None : ColumnHeaderStyle.Clickable; base.View = value == UltraListViewStyle.Details || SingleColumn ? System.Windows.Forms.View.Details : value == UltraListViewStyle.List ? System.Windows.Forms.View.List : System.Windows.Forms.View.SmallIcon; CheckBoxes = CurrentSettings.CheckBoxStyle != CheckBoxStyle.None; Rebuild(); }
        }
        public UltraListViewItem ActiveItem
        {
            get => FocusedItem?.Tag as UltraListViewItem ?? (SelectedItems.Count > 0 ? SelectedItems[0] : null);
            set { if (value?.View != null) { value.View.Focused = true; value.View.Selected = true; } }
        }
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;
        public event ItemSelectionChangingEventHandler ItemSelectionChanging;
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public event ItemCheckStateChangingEventHandler ItemCheckStateChanging;
        public event ToolTipDisplayingEventHandler ToolTipDisplaying;
        /// <summary>
        /// Both do nothing in this stub, so properties set between them take effect at once, while
        /// the real control holds back its initialization work until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public new void BeginUpdate() { updating++; base.BeginUpdate(); }
        public new void EndUpdate() { if (updating > 0 && --updating == 0) Rebuild(); base.EndUpdate(); }
        /// <summary>
        /// The action argument is ignored here: every call activates the first visible item, which
        /// matches only FirstItem in the real control, where each action performs its own move.
        /// </summary>
        public bool PerformAction(UltraListViewAction action)
        {
            var vis = Items.Where(i => i.Visible).ToList(); if (vis.Count == 0) return false;
            ActiveItem = vis[0]; return true;
        }
        internal void RaiseChecking(ItemCheckStateChangingEventArgs e) => ItemCheckStateChanging?.Invoke(this, e);
        internal void RaiseChecked(UltraListViewItem i) => ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(i));

        /// <summary>Builds the ListView from the model: columns, groups and the visible items.</summary>
        internal void Rebuild()
        {
            if (updating > 0) return;
            Syncing = true;
            base.BeginUpdate();
            try
            {
                Columns.Clear();
                // In List style the column's width is the width of each list column.
                Columns.Add(MainColumn.Text ?? "", view == UltraListViewStyle.List && ViewSettingsList.ColumnWidth > 0 ? ViewSettingsList.ColumnWidth : MainColumn.Width);
                if (view == UltraListViewStyle.Details) foreach (var c in SubItemColumns.OrderBy(c => c.VisiblePositionInDetailsView < 0 ? int.MaxValue : c.VisiblePositionInDetailsView)) Columns.Add(c.Text ?? "", c.Width);
                base.Groups.Clear();
                foreach (var g in Groups) { g.View = new ListViewGroup(g.Key, g.Text); base.Groups.Add(g.View); }
                ShowGroups = GroupHeadersVisible == DefaultableBoolean.True && Groups.Count > 0;
                base.Items.Clear();
                foreach (var i in Items)
                {
                    i.View = null;
                    if (!i.Visible) continue;
                    i.View = MakeView(i);
                    base.Items.Add(i.View);
                }
                // The single column is ColumnWidth wide, or wider where an item (check box and image included) needs it to be whole.
                if (SingleColumn) Columns[0].Width = Math.Max(ViewSettingsList.ColumnWidth, base.Items.Cast<ListViewItem>().Select(l => TextRenderer.MeasureText(l.Text, l.Font).Width).DefaultIfEmpty().Max() + (CheckBoxes ? 16 : 0) + SmallImageList.ImageSize.Width + 8);
            }
            finally { base.EndUpdate(); Syncing = false; }
        }
        ListViewItem MakeView(UltraListViewItem i)
        {
            var lvi = new ListViewItem(i.Text) { Tag = i, Checked = i.CheckState == CheckState.Checked, Selected = SelectedItems.Contains(i), Group = i.Group?.View };
            foreach (var c in SubItemColumns.OrderBy(c => c.VisiblePositionInDetailsView < 0 ? int.MaxValue : c.VisiblePositionInDetailsView)) lvi.SubItems.Add(c.Index < i.SubItems.Count ? i.SubItems[c.Index]?.Text ?? "" : "");
            if (!i.Appearance.ForeColor.IsEmpty) lvi.ForeColor = i.Appearance.ForeColor;
            if (!i.Appearance.BackColor.IsEmpty) lvi.BackColor = i.Appearance.BackColor;
            if (!i.Appearance.FontData.IsDefault) lvi.Font = i.Appearance.FontData.ToFont(Font);
            var img = (i.Appearance.Image ?? ItemSettings.DefaultImage) as Image;
            if (img != null) { string k = "i" + img.GetHashCode(); if (!SmallImageList.Images.ContainsKey(k)) SmallImageList.Images.Add(k, img); lvi.ImageKey = k; }
            return lvi;
        }
        internal void Refresh(UltraListViewItem i) { if (i.View != null && updating == 0) i.View.Text = i.Text; }
        void SelectionFromView()
        {
            if (Syncing) return;
            var now = base.SelectedItems.Cast<ListViewItem>().Select(l => l.Tag as UltraListViewItem).Where(x => x != null).ToList();
            var proposed = new UltraListViewSelectedItemsCollection(this); proposed.Set(now);
            var c = new ItemSelectionChangingEventArgs(proposed); ItemSelectionChanging?.Invoke(this, c);
            if (c.Cancel) { SelectionFromModel(); return; }
            SelectedItems.Set(now);
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems.Copy()));
        }
        internal void SelectionFromModel()
        {
            Syncing = true;
            try { foreach (var i in Items) if (i.View != null) i.View.Selected = SelectedItems.Contains(i); }
            finally { Syncing = false; }
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems.Copy()));
        }
    }
}
