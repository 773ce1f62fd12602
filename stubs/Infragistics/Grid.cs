// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinGrid): written from the program's calls only.
// The grid keeps a model (bands, columns, rows, cells) built from its DataSource and shows band 0 (and the rows
// of expanded child bands) in a DataGridView. UltraCombo is a ComboBox over the same model.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Changes to the model reach the control through IGridHost: a cell edit, a hidden or expanded
    /// row, or a layout change calls RowsChanged. The grid folds these calls into one Refill,
    /// posted after the current event and held while BeginUpdate is open; the combo instead refills
    /// its items at once. Selection and the active row pass both ways between the model and the
    /// DataGridView, and a filling flag stops each side from echoing the other. Text typed in the
    /// grid's filter line becomes the column's filter, and Refilter then hides every row whose cell
    /// text does not start with it. Many settings are only stored.
    /// </summary>
    public enum Activation { NoEdit, Disabled }
    public enum AllowAddNew { No }
    public enum AllowColSizing { Free }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { RowSelect, CellSelect, EditAndSelectText }
    public enum CellDisplayStyle { FormattedText }
    public enum ColumnAutoSizeMode { AllRowsInBand }
    public enum ColumnStyle { Image }
    public enum FilterUIType { FilterRow }
    public enum FilterOperandStyle { Disabled, Edit }
    public enum FilterOperatorLocation { Hidden }
    public enum HeaderClickAction { SortSingle, SortMulti }
    public enum ScrollBounds { ScrollToFill }
    public enum ScrollStyle { Immediate }
    public enum SelectType { None, Single, SingleAutoDrag }
    public enum SortIndicator { Ascending, Descending }
    public enum TabNavigation { NextControl }
    public enum ViewStyle { SingleBand }
    public enum ViewStyleBand { Horizontal, OutlookGroupBy }
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum ChildRow { First }
    public enum SiblingRow { Next }
    public enum UltraGridAction { EnterEditMode }

    public class ColScrollRegion
    {
        public ColScrollRegion(int width) { Width = width; }
        public int Width { get; set; }
    }
    public class ColScrollRegionsCollection : List<ColScrollRegion> { }

    public class RowScrollRegion
    {
        readonly UltraGrid grid;
        internal RowScrollRegion(UltraGrid g) { grid = g; }
        public void ScrollRowIntoView(UltraGridRow row) => grid.ShowRow(row);
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public string Prompt { get; set; }
    }

    /// <summary>
    /// The grid here reads only two settings, and only from the layout's override: RowSelectors and
    /// FilterUIType. The other settings, and each band's own Override, are stored but never
    /// applied. Infragistics, by contrast, applies appearances, borders, padding, select types and
    /// the Allow settings to the display and to editing.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance FilterRowSelectorAppearance { get; set; } = new Appearance();
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
    }

    /// <summary>The layout of a grid: its bands and the settings for all of them.</summary>
    public class UltraGridLayout
    {
        internal UltraGridLayout(Action changed) { Changed = changed; Bands = new BandsCollection(this); }
        internal readonly Action Changed;
        public BandsCollection Bands { get; }
        public BandsCollection BandsSerializer => Bands;
        public Appearance Appearance { get; set; } = new Appearance();
        /// <summary>
        /// Of the layout's own settings, only AutoFitStyle is read here. Any value but None only
        /// makes the last shown column fill the remaining width, whereas Infragistics resizes all
        /// columns for ResizeAllColumns. The other settings in this list are stored without effect,
        /// while Infragistics applies them.
        /// </summary>
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public ColScrollRegionsCollection ColScrollRegions { get; } = new ColScrollRegionsCollection();
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        readonly UltraGridLayout layout; readonly List<UltraGridBand> list = new List<UltraGridBand>();
        internal BandsCollection(UltraGridLayout l) { layout = l; }
        public int Count => Math.Max(1, list.Count);
        public UltraGridBand this[int i] { get { if (list.Count == 0) Add(new UltraGridBand("Band 0", -1)); return list[i]; } }
        /// <summary>Adds a band (the designer adds the laid-out bands in order); a band of the same key is replaced, and so
        /// is the "Band 0" made for a DataSource set before the designer's first band while it has no columns.</summary>
        public void Add(UltraGridBand band)
        {
            band.Layout = layout;
            int i = list.FindIndex(b => b.Key == band.Key || list.Count == 1 && b.Key == "Band 0" && b.Columns.Count == 0);
            if (i >= 0) list[i] = band; else list.Add(band);
        }
        internal UltraGridBand GetOrAdd(string key, UltraGridBand parent)
        {
            var b = list.FirstOrDefault(x => x.Key == key && (x.ParentBand == parent || x.ParentBand == null && list.IndexOf(x) > 0));
            if (b == null) { b = new UltraGridBand(key, parent == null ? -1 : parent.Index); Add(b); }
            b.ParentBand = parent;
            return b;
        }
        internal int IndexOf(UltraGridBand b) => list.IndexOf(b);
        public IEnumerator<UltraGridBand> GetEnumerator() { if (list.Count == 0) Add(new UltraGridBand("Band 0", -1)); return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridColumn c) { Column = c; FilterConditions = new FilterConditionsCollection(this); }
        public UltraGridColumn Column { get; }
        public FilterConditionsCollection FilterConditions { get; }
        internal string Text => FilterConditions.Count == 0 ? null : FilterConditions[0];
    }
    public class FilterConditionsCollection : List<string>
    {
        readonly ColumnFilter owner;
        internal FilterConditionsCollection(ColumnFilter f) { owner = f; }
        public new void Clear() { base.Clear(); owner.Column.Band?.FilterChanged(owner); }
        internal void Set(string text) { base.Clear(); if (!string.IsNullOrEmpty(text)) base.Add(text); owner.Column.Band?.FilterChanged(owner); }
    }
    public class ColumnFiltersCollection
    {
        readonly UltraGridBand band; readonly Dictionary<string, ColumnFilter> map = new Dictionary<string, ColumnFilter>();
        internal ColumnFiltersCollection(UltraGridBand b) { band = b; }
        public ColumnFilter this[string key] { get { if (!map.TryGetValue(key, out var f)) map[key] = f = new ColumnFilter(band.Columns[key]); return f; } }
        internal IEnumerable<ColumnFilter> All => map.Values;
    }

    public class SortedColumnsCollection : List<UltraGridColumn>
    {
        readonly UltraGridBand band;
        internal SortedColumnsCollection(UltraGridBand b) { band = b; }
        /// <summary>
        /// The groupBy argument is ignored, so the column is only added as a sort key. With groupBy
        /// true, Infragistics also groups the band's rows by that column under group-by rows.
        /// </summary>
        public void Add(string key, bool descending, bool groupBy)
        {
            var c = band.Columns[key]; if (c == null) return;
            c.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            Remove(c); base.Add(c); band.Layout?.Changed();
        }
    }

    /// <summary>One level of the data: its columns, and the settings for its rows.</summary>
    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); ColumnFilters = new ColumnFiltersCollection(this); SortedColumns = new SortedColumnsCollection(this); }
        public string Key { get; set; }
        public int Index => Layout == null ? 0 : Layout.Bands.IndexOf(this);
        internal UltraGridLayout Layout;
        internal UltraGridBand ParentBand;
        public ColumnsCollection Columns { get; }
        public ColumnFiltersCollection ColumnFilters { get; }
        public SortedColumnsCollection SortedColumns { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public bool ColHeadersVisible { get; set; } = true;
        public bool Hidden { get; set; }
        public string SpecialRowPromptField { get; set; }
        internal readonly List<PropertyDescriptor> ChildProps = new List<PropertyDescriptor>();
        internal event Action<ColumnFilter> Filtered;
        internal void FilterChanged(ColumnFilter f) { Filtered?.Invoke(f); Layout?.Changed(); }

        /// <summary>The properties of the items of a list type (List&lt;T&gt;, T[], or a typed indexer).</summary>
        static PropertyDescriptorCollection ItemProperties(Type listType)
        {
            var t = listType.GetInterfaces().Concat(new[] { listType }).FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))?.GetGenericArguments()[0]
                ?? listType.GetProperty("Item", new[] { typeof(int) })?.PropertyType ?? typeof(object);
            return TypeDescriptor.GetProperties(t);
        }
        /// <summary>Takes the columns and child lists of the bound items; laid-out columns keep their settings.</summary>
        internal void SetSchema(PropertyDescriptorCollection props, bool hideNew)
        {
            bool laidOut = Columns.Count > 0;
            foreach (var c in Columns) c.Property = null;
            ChildProps.Clear();
            foreach (PropertyDescriptor p in props)
            {
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && !p.PropertyType.IsArray)
                {
                    ChildProps.Add(p);
                    int depth = 0; for (var b = this; b != null; b = b.ParentBand) depth++;
                    if (Layout != null && depth < 6) Layout.Bands.GetOrAdd(p.Name, this).SetSchema(ItemProperties(p.PropertyType), hideNew);
                    continue;
                }
                var c = Columns[p.Name];
                if (c == null) { c = Columns.Add(p.Name); if (hideNew && laidOut) c.Hidden = true; }
                c.Property = p; c.DataType = p.PropertyType;
            }
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band; readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand b) { band = b; }
        public int Count => list.Count;
        public UltraGridColumn this[int i] => list[i];
        /// <summary>
        /// A key that matches no column gives null in this stub, unlike Infragistics, which throws.
        /// Callers that rely on null here would need Exists against the real library.
        /// </summary>
        public UltraGridColumn this[string key] => list.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        internal bool Exists(string key) => this[key] != null;
        internal int IndexOf(string key) => list.FindIndex(c => c.Key == key);
        public UltraGridColumn Add(string key) => Add(key, null);
        public UltraGridColumn Add(string key, string caption)
        {
            var c = new UltraGridColumn(key); if (caption != null) c.Header.Caption = caption;
            Insert(c); return c;
        }
        public void AddRange(object[] columns) { foreach (UltraGridColumn c in columns) Insert(c); }
        void Insert(UltraGridColumn c)
        {
            c.Band = band;
            if (c.Header.VisiblePosition < 0) c.Header.VisiblePosition = list.Count;
            list.Add(c);
        }
        public IEnumerator<UltraGridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class UltraGridColumnHeader
    {
        string caption; internal UltraGridColumn Column;
        public string Caption { get => caption ?? Column?.Key; set => caption = value; }
        public int VisiblePosition { get; set; } = -1;
        public string ToolTipText { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { Key = key; Header = new UltraGridColumnHeader { Column = this }; }
        public UltraGridColumn(string key, int index) : this(key) { }
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key) { SortIndicator = sortIndicator; Hidden = hidden; }
        public string Key { get; set; }
        public UltraGridColumnHeader Header { get; }
        public UltraGridBand Band { get; internal set; }
        internal PropertyDescriptor Property;
        public int Index => Band == null ? -1 : Band.Columns.IndexOf(Key);
        public bool Hidden { get; set; }
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public string Format { get; set; }
        public Type DataType { get; set; } = typeof(string);
        public object Tag { get; set; }
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public ColumnStyle Style { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean FilterClearButtonVisible { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public string ForceApplyResources { get; set; }
    }

    public class UltraGridCell
    {
        object stored;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn col) { Row = row; Column = col; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public object Value
        {
            get => Column.Property != null && Row.ListObject != null ? Column.Property.GetValue(Row.ListObject) : stored;
            set
            {
                if (Column.Property != null && Row.ListObject != null && !Column.Property.IsReadOnly) Column.Property.SetValue(Row.ListObject, value);
                else stored = value;
                Row.OnCellChanged(this);
            }
        }
        public string Text
        {
            get
            {
                var v = Value;
                if (v == null || v is DBNull) return "";
                return v is IFormattable f && !string.IsNullOrEmpty(Column.Format) ? f.ToString(Column.Format, null) : v.ToString();
            }
        }
        public Activation Activation { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Selected { get; set; }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        readonly UltraGridRow row; readonly Dictionary<UltraGridColumn, UltraGridCell> map = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow r) { row = r; }
        public int Count => row.Band.Columns.Count;
        public UltraGridCell this[string key] => Get(row.Band.Columns[key]);
        public UltraGridCell this[int i] => Get(row.Band.Columns[i]);
        internal UltraGridCell this[UltraGridColumn c] => Get(c);
        public bool Exists(string key) => row.Band.Columns.Exists(key);
        UltraGridCell Get(UltraGridColumn c)
        {
            if (c == null) return null;
            if (!map.TryGetValue(c, out var cell)) map[c] = cell = new UltraGridCell(row, c);
            return cell;
        }
        public IEnumerator<UltraGridCell> GetEnumerator() => row.Band.Columns.Select(Get).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridBand band, RowsCollection rows) { Band = band; Rows = rows; }
        public UltraGridBand Band { get; }
        public RowsCollection Rows { get; }
        public string Key => Band.Key;
    }

    public class ChildBandsCollection : List<UltraGridChildBand> { }

    /// <summary>A row of the grid: its list object, cells and child rows.</summary>
    public class UltraGridRow
    {
        bool selected, hidden, expanded; ChildBandsCollection children;
        internal UltraGridRow(RowsCollection parent, object listObject, int listIndex)
        {
            ParentCollection = parent; ListObject = listObject; ListIndex = listIndex; Cells = new CellsCollection(this);
        }
        internal readonly RowsCollection ParentCollection;
        internal IGridHost Host => ParentCollection.Host;
        public object ListObject { get; }
        internal int ListIndex { get; }
        public int Index => ParentCollection.IndexOf(this);
        public UltraGridBand Band => ParentCollection.Band;
        public CellsCollection Cells { get; }
        public UltraGridRow ParentRow => ParentCollection.ParentRow;
        /// <summary>
        /// This is always false here, because this stub never makes group-by rows. In Infragistics
        /// it is true for a group-by row.
        /// </summary>
        public bool IsGroupByRow => false;
        internal bool IsFilterRow; // also set on a child band's header line: neither is a data row
        public Activation Activation { get; set; }
        Appearance app, cellApp;
        public Appearance Appearance { get => app ?? (Appearance = new Appearance()); set { app = value; if (value != null) value.Changed += (s, e) => Host?.RowsChanged(); } }
        public Appearance CellAppearance { get => cellApp ?? (CellAppearance = new Appearance()); set { cellApp = value; if (value != null) value.Changed += (s, e) => Host?.RowsChanged(); } }
        public object Tag { get; set; }
        public bool Hidden { get => hidden; set { hidden = value; Host?.RowsChanged(); } }
        internal void SetHidden(bool h) => hidden = h;
        public bool Selected
        {
            get => selected;
            set { if (selected == value) return; selected = value; Host?.SelectionFromModel(this, value); }
        }
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                Host?.RowExpandedChanged(this);
            }
        }
        public ChildBandsCollection ChildBands
        {
            get
            {
                if (children != null) return children;
                children = new ChildBandsCollection();
                if (ListObject == null) return children;
                foreach (var p in Band.ChildProps)
                {
                    var band = Band.Layout.Bands.GetOrAdd(p.Name, Band);
                    var list = p.GetValue(ListObject) as IList;
                    if (band.Columns.Count == 0 && list != null) band.SetSchema(ListBindingHelper.GetListItemProperties(list), false);
                    children.Add(new UltraGridChildBand(band, new RowsCollection(Host, band, this, list)));
                }
                return children;
            }
        }
        public bool HasChild() => ChildBands.Any(c => c.Rows.Count > 0);
        public bool HasParent() => ParentRow != null;
        public UltraGridRow GetChild(ChildRow which)
        {
            var rows = ChildBands.SelectMany(c => c.Rows).ToList();
            return rows.Count == 0 ? null : which == ChildRow.First ? rows[0] : rows[rows.Count - 1];
        }
        public bool HasNextSibling() => Index >= 0 && Index < ParentCollection.Count - 1;
        public UltraGridRow GetSibling(SiblingRow which)
        {
            int i = Index, n = ParentCollection.Count;
            int j = which == SiblingRow.Next ? i + 1 : i - 1;
            return j >= 0 && j < n ? ParentCollection[j] : null;
        }
        public void ExpandAll() { Expanded = true; foreach (var c in ChildBands) c.Rows.ExpandAll(true); }
        public bool Delete(bool displayPrompt)
        {
            if (displayPrompt && MessageBox.Show("Delete the selected row?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return false;
            ParentCollection.RemoveRow(this); return true;
        }
        public void Refresh() => Host?.RowsChanged();
        /// <summary>Shows the row's values again; FireInitializeRow raises the grid's InitializeRow for it first.</summary>
        public void Refresh(RefreshRow action, bool recursive)
        {
            // The recursive argument is ignored, so only this row raises InitializeRow here. In
            // Infragistics, recursive true also refreshes the row's descendants.
            if (action == RefreshRow.FireInitializeRow) (Host as UltraGrid)?.FireInitializeRow(this);
            Refresh();
        }
        internal void OnCellChanged(UltraGridCell c) { if (IsFilterRow) ParentCollection.ApplyFilter(c); else Host?.RowsChanged(); }
        public override string ToString() => string.Join(" ", Cells.Where(c => !c.Column.Hidden).Select(c => c.Text));
    }

    /// <summary>The rows of a band (under a parent row for child bands), built from a bound list.</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly List<UltraGridRow> rows = new List<UltraGridRow>(); readonly IList source;
        internal readonly IGridHost Host;
        internal RowsCollection(IGridHost host, UltraGridBand band, UltraGridRow parentRow, IList list)
        {
            Host = host; Band = band; ParentRow = parentRow; source = list;
            if (list != null) for (int i = 0; i < list.Count; i++) rows.Add(new UltraGridRow(this, list[i], i));
            Sort();
        }
        public UltraGridBand Band { get; }
        internal UltraGridRow ParentRow { get; }
        public int Count => rows.Count;
        public UltraGridRow this[int i] => rows[i];
        internal int IndexOf(UltraGridRow r) => rows.IndexOf(r);
        public int VisibleRowCount => rows.Count(r => !r.Hidden);
        public UltraGridRow GetRowWithListIndex(int listIndex) =>
            rows.FirstOrDefault(r => r.ListIndex == listIndex) ?? rows.SelectMany(r => r.ChildBands.SelectMany(c => c.Rows)).FirstOrDefault(r => r.ListIndex == listIndex);
        public void ExpandAll(bool recursive) { foreach (var r in rows) { r.Expanded = true; if (recursive) foreach (var c in r.ChildBands) c.Rows.ExpandAll(true); } }
        public void Move(UltraGridRow row, int index) { rows.Remove(row); rows.Insert(Math.Min(index, rows.Count), row); Host?.RowsChanged(); }
        internal void RemoveRow(UltraGridRow r)
        {
            rows.Remove(r);
            if (source != null && !source.IsReadOnly && !source.IsFixedSize && source.Contains(r.ListObject)) source.Remove(r.ListObject);
            Host?.RowsChanged();
        }
        internal void Sort()
        {
            if (Band.SortedColumns.Count == 0) return;
            IOrderedEnumerable<UltraGridRow> q = null;
            foreach (var c in Band.SortedColumns)
            {
                Func<UltraGridRow, object> k = r => r.Cells[c]?.Value as IComparable == null ? (object)"" : r.Cells[c].Value;
                bool desc = c.SortIndicator == SortIndicator.Descending;
                q = q == null ? (desc ? rows.OrderByDescending(k, Comparer.Default2) : rows.OrderBy(k, Comparer.Default2)) : (desc ? q.ThenByDescending(k, Comparer.Default2) : q.ThenBy(k, Comparer.Default2));
            }
            var sorted = q.ToList(); rows.Clear(); rows.AddRange(sorted);
        }
        sealed class Comparer : IComparer<object>
        {
            public static readonly Comparer Default2 = new Comparer();
            public int Compare(object a, object b) { try { return System.Collections.Comparer.Default.Compare(a, b); } catch (ArgumentException) { return string.Compare(a?.ToString(), b?.ToString()); } }
        }

        UltraGridRow filterRow;
        /// <summary>The row whose cells hold the filter text of each column.</summary>
        public UltraGridRow FilterRow => filterRow ?? (filterRow = new UltraGridRow(this, null, -1) { IsFilterRow = true });
        internal void ApplyFilter(UltraGridCell c)
        {
            Band.ColumnFilters[c.Column.Key].FilterConditions.Set(c.Value?.ToString());
        }
        internal void Refilter()
        {
            var filters = Band.ColumnFilters.All.Where(f => f.Text != null).ToList();
            foreach (var r in rows)
                r.SetHidden(filters.Any(f => !(r.Cells[f.Column]?.Text ?? "").StartsWith(f.Text, StringComparison.CurrentCultureIgnoreCase)));
            Host?.RowsChanged();
        }
        public IEnumerator<UltraGridRow> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => rows.GetEnumerator();
    }

    public class SelectedRowsCollection : List<UltraGridRow>
    {
        internal IGridHost Host;
        public new void Add(UltraGridRow r) { if (!Contains(r)) r.Selected = true; }
        internal void ClearAll() { foreach (var r in ToArray()) r.Selected = false; }
        internal void Track(UltraGridRow r, bool on) { if (on) { if (!Contains(r)) base.Add(r); } else Remove(r); }
    }
    public class Selected
    {
        public SelectedRowsCollection Rows { get; } = new SelectedRowsCollection();
    }

    public enum RefreshRow { FireInitializeRow }

    internal interface IGridHost
    {
        UltraGridRow ActiveRowInternal { get; }
        void RowsChanged();
        void SelectionFromModel(UltraGridRow row, bool on);
        void RowExpandedChanged(UltraGridRow row);
    }

    /// <summary>Binds a data source to a layout: band 0 takes the item properties, rows the items.</summary>
    internal static class GridBinder
    {
        public static IList Resolve(object dataSource, string dataMember)
        {
            if (dataSource == null) return null;
            if (dataSource is UltraWinDataSource.UltraDataSource) return new object[0];
            if (dataSource is DataSet ds) return (dataMember != null ? ds.Tables[dataMember] : ds.Tables.Count > 0 ? ds.Tables[0] : null)?.DefaultView;
            if (dataSource is IListSource ls) return ls.GetList();
            if (dataSource is IList l) return l;
            if (dataSource is IEnumerable e) return e.Cast<object>().ToList();
            return new[] { dataSource };
        }
        public static RowsCollection Bind(IGridHost host, UltraGridLayout layout, object dataSource, string dataMember, bool hideNew)
        {
            var list = Resolve(dataSource, dataMember);
            var band = layout.Bands[0];
            if (dataSource is UltraWinDataSource.UltraDataSource uds) uds.ApplyTo(band);
            else if (list != null) band.SetSchema(ListBindingHelper.GetListItemProperties(list), hideNew);
            return new RowsCollection(host, band, null, list);
        }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public class InitializeGroupByRowEventArgs : EventArgs
    {
        public UltraGridRow Row { get; set; }
    }
    public delegate void InitializeGroupByRowEventHandler(object sender, InitializeGroupByRowEventArgs e);
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public class AfterRowFilterChangedEventArgs : EventArgs
    {
        public AfterRowFilterChangedEventArgs(ColumnFilter f) { NewColumnFilter = f; }
        public ColumnFilter NewColumnFilter { get; }
    }
    public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);
    public class HeaderUIElement : UIElement { public HeaderUIElement(UIElement parent) : base(parent) { } }
    public class CellUIElement : UIElement { public CellUIElement(UIElement parent) : base(parent) { } }

    /// <summary>The grid: a DataGridView that shows band 0 and the rows of expanded child bands.</summary>
    public class UltraGrid : UserControl, IGridHost, ISupportInitialize
    {
        readonly DataGridView view = new DataGridView();
        object dataSource; string dataMember; RowsCollection rows; UltraGridRow activeRow; int updating; bool filling;
        readonly List<UltraGridRow> shown = new List<UltraGridRow>();

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(() => { rows?.Sort(); RowsChanged(); });
            Selected = new Selected(); Selected.Rows.Host = this;
            ActiveRowScrollRegion = new RowScrollRegion(this);
            view.Dock = DockStyle.Fill; view.ReadOnly = true; view.AllowUserToAddRows = false; view.AllowUserToDeleteRows = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect; view.RowHeadersWidth = 24; view.BackgroundColor = SystemColors.Window;
            view.AutoGenerateColumns = false;
            view.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(view);
            view.SelectionChanged += (s, e) => SelectionFromView();
            view.CurrentCellChanged += (s, e) => { if (!filling) ActiveFromView(); };
            view.CellDoubleClick += (s, e) => { var r = RowAt(e.RowIndex); if (r != null && !r.IsFilterRow) DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(r)); };
            // Mono's grid raises no row-header click: the click on a row selector is found by its hit test
            view.MouseClick += (s, e) => { var h = view.HitTest(e.X, e.Y); var r = h.Type == DataGridViewHitTestType.RowHeader ? RowAt(h.RowIndex) : null; if (r != null && r.HasChild()) r.Expanded = !r.Expanded; };
            view.CellEndEdit += (s, e) => { var r = RowAt(e.RowIndex); if (r != null) r.Cells[(UltraGridColumn)view.Columns[e.ColumnIndex].Tag].Value = view[e.ColumnIndex, e.RowIndex].Value; };
            view.CellMouseEnter += (s, e) => MouseEnterElement?.Invoke(this, new UIElementEventArgs(e.RowIndex < 0 ? new TextUIElement(new HeaderUIElement(null), "") : (UIElement)new CellUIElement(null)));
            view.CellMouseDown += (s, e) => { if (e.RowIndex >= 0 && e.Button == MouseButtons.Left) dragStart = e.Location; };
            view.CellMouseMove += (s, e) =>
            {
                if (dragStart == null || e.Button != MouseButtons.Left) return;
                dragStart = null;
                var c = new CancelEventArgs(); SelectionDrag?.Invoke(this, c);
            };
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.MouseClick += (s, e) => OnMouseClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
        }
        Point? dragStart;
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); view.ContextMenuStrip = ContextMenuStrip; }
        IBindingList watched;
        /// <summary>Follows the changes of a bound IBindingList.</summary>
        void Watch(object ds)
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            watched = GridBinder.Resolve(ds, dataMember) as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
        }
        void OnListChanged(object s, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) Rebind(false); else RowsChanged(); }

        public UltraGridLayout DisplayLayout { get; }
        public Selected Selected { get; }
        public RowScrollRegion ActiveRowScrollRegion { get; }
        public bool SyncWithCurrencyManager { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>
        /// Setting ActiveCell only stores it here. PerformAction reads its column, but the view's
        /// current cell does not move, unlike Infragistics, where setting ActiveCell activates that
        /// cell.
        /// </summary>
        public UltraGridCell ActiveCell { get; set; }
        public RowsCollection Rows => rows ?? (rows = GridBinder.Bind(this, DisplayLayout, null, null, false));
        public object DataSource { get => dataSource; set { dataSource = value; Rebind(false); } }
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            this.dataSource = dataSource; this.dataMember = dataMember; Rebind(hideNewColumns);
        }
        void Rebind(bool hideNew)
        {
            activeRow = null; Selected.Rows.ClearAll();
            Watch(dataSource);
            rows = GridBinder.Bind(this, DisplayLayout, dataSource, dataMember, hideNew);
            DisplayLayout.Bands[0].Filtered -= OnFiltered; DisplayLayout.Bands[0].Filtered += OnFiltered;
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            foreach (var r in rows) InitializeRow?.Invoke(this, new InitializeRowEventArgs(r));
            RowsChanged();
        }
        internal void FireInitializeRow(UltraGridRow r) => InitializeRow?.Invoke(this, new InitializeRowEventArgs(r));
        void OnFiltered(ColumnFilter f) { Rows.Refilter(); AfterRowFilterChanged?.Invoke(this, new AfterRowFilterChangedEventArgs(f)); }

        public UltraGridRow ActiveRow
        {
            get => activeRow;
            set { activeRow = value; if (value != null) ShowRow(value); AfterRowActivate?.Invoke(this, EventArgs.Empty); }
        }
        UltraGridRow IGridHost.ActiveRowInternal => activeRow;

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (updating > 0 && --updating == 0) RowsChanged(); }
        public void SuspendRowSynchronization() => updating++;
        public void ResumeRowSynchronization() => EndUpdate();
        /// <summary>
        /// Only EnterEditMode is carried out here, and only in the filter line. Every other action,
        /// or that one with no filter line, returns false and does nothing, whereas Infragistics
        /// performs the action.
        /// </summary>
        public bool PerformAction(UltraGridAction action, bool shift, bool ctrl)
        {
            if (action == UltraGridAction.EnterEditMode && filterLine >= 0 && view.Rows.Count > 0 && view.Columns.Count > 0)
            {
                var col = ActiveCell?.Column == null ? 0 : view.Columns.Cast<DataGridViewColumn>().ToList().FindIndex(c => c.Tag == ActiveCell.Column);
                view.CurrentCell = view[Math.Max(0, col), 0]; view.BeginEdit(true); return true;
            }
            return false;
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event InitializeGroupByRowEventHandler InitializeGroupByRow;
        public event EventHandler AfterRowActivate;
        public event RowEventHandler AfterRowExpanded;
        public event RowEventHandler AfterRowCollapsed;
        public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event CancelEventHandler SelectionDrag;
        public event UIElementEventHandler MouseEnterElement;
        public void BeginInit() { }
        public void EndInit() { }

        int filterLine = -1; bool pending;
        /// <summary>Asks for one refill of the view: when the window is created, or when the current event is done.</summary>
        void IGridHost.RowsChanged() => RowsChanged();
        void RowsChanged()
        {
            if (updating > 0 || rows == null || pending) return;
            pending = true;
            if (IsHandleCreated) BeginInvoke(new Action(() => { if (pending) Refill(); }));
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (pending) Refill(); }
        /// <summary>Fills the DataGridView from the model: visible columns of band 0, visible rows and expanded children.</summary>
        void Refill()
        {
            pending = false;
            if (rows == null) return;
            filling = true;
            try
            {
                var band = DisplayLayout.Bands[0];
                var cols = band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
                // Mono's grid keeps its first shown column across the clear below: scrolled right, it'd paint past fewer new columns
                if (view.HorizontalScrollingOffset > 0 && view.Rows.Count > 0) view.CurrentCell = view[0, 0];
                view.Rows.Clear(); view.Columns.Clear(); shown.Clear();
                view.ColumnHeadersVisible = band.ColHeadersVisible;
                view.RowHeadersVisible = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False || band.ChildProps.Count > 0;
                foreach (var c in cols)
                {
                    DataGridViewColumn gc = c.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn() : typeof(Image).IsAssignableFrom(c.DataType) ? new DataGridViewImageColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    gc.HeaderText = c.Header.Caption; gc.Width = Math.Max(20, c.Width); gc.Tag = c; gc.ToolTipText = c.Header.ToolTipText;
                    gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (!string.IsNullOrEmpty(c.Format)) gc.DefaultCellStyle.Format = c.Format;
                    view.Columns.Add(gc);
                }
                if (DisplayLayout.AutoFitStyle != AutoFitStyle.None && view.Columns.Count > 0)
                    view.Columns[view.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                filterLine = -1;
                if (DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow && cols.Count > 0)
                {
                    filterLine = view.Rows.Add(cols.Select(c => c.DataType == typeof(bool) || typeof(Image).IsAssignableFrom(c.DataType) ? null : (object)Rows.FilterRow.Cells[c]?.Text).ToArray());
                    view.Rows[filterLine].DefaultCellStyle.BackColor = SystemColors.Info;
                    view.Rows[filterLine].ReadOnly = false; view.ReadOnly = false;
                    foreach (DataGridViewColumn gc in view.Columns) gc.ReadOnly = false;
                    shown.Add(Rows.FilterRow);
                }
                if (cols.Count > 0) foreach (var r in rows) AddRow(r, cols, 0);
                if (filterLine >= 0) for (int i = 1; i < view.Rows.Count; i++) view.Rows[i].ReadOnly = true;
                for (int i = 0; i < shown.Count; i++) view.Rows[i].Selected = shown[i].Selected;
            }
            finally { filling = false; }
        }
        void AddRow(UltraGridRow r, List<UltraGridColumn> cols, int depth)
        {
            if (r.Hidden || r.Band.Hidden) return;
            // a child band may have more columns than band 0
            while (view.Columns.Count < cols.Count) view.Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable });
            var values = cols.Select(c => { var cell = r.Cells[c.Key]; return cell == null ? null : cell.Value is DBNull ? null : cell.Value; }).ToArray();
            int i = view.Rows.Add(values);
            var gr = view.Rows[i];
            // a child row's values sit in band 0's columns: each value takes the cell band 0 gives a column of its type
            if (depth > 0) for (int k = 0; k < values.Length; k++)
            {
                var cell = values[k] is bool ? new DataGridViewCheckBoxCell() : values[k] is Image ? new DataGridViewImageCell() : (DataGridViewCell)new DataGridViewTextBoxCell();
                if (cell.GetType() != gr.Cells[k].GetType()) { cell.Value = values[k]; gr.Cells.RemoveAt(k); gr.Cells.Insert(k, cell); }
            }
            if (depth > 0) { gr.DefaultCellStyle.BackColor = Color.FromArgb(240, 244, 250); gr.DefaultCellStyle.Padding = new Padding(depth * 12, 0, 0, 0); }
            foreach (var a in new[] { r.CellAppearance, r.Appearance })
            {
                if (!a.BackColor.IsEmpty) gr.DefaultCellStyle.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) gr.DefaultCellStyle.ForeColor = a.ForeColor;
            }
            if (r.HasChild()) gr.HeaderCell.Value = r.Expanded ? "-" : "+";
            shown.Add(r);
            if (r.Expanded) foreach (var cb in r.ChildBands)
            {
                var ccols = cb.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
                if (cb.Band.ColHeadersVisible && !cb.Band.Hidden && cb.Rows.VisibleRowCount > 0) AddHeaderLine(cb, ccols, depth + 1);
                foreach (var ch in cb.Rows) AddRow(ch, ccols, depth + 1);
            }
        }
        /// <summary>A child band's column captions, as a line of text cells above its rows.</summary>
        void AddHeaderLine(UltraGridChildBand cb, List<UltraGridColumn> cols, int depth)
        {
            while (view.Columns.Count < cols.Count) view.Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable });
            var gr = view.Rows[view.Rows.Add()];
            for (int k = 0; k < cols.Count; k++) gr.Cells[k] = new DataGridViewTextBoxCell { Value = cols[k].Header.Caption };
            gr.DefaultCellStyle.BackColor = gr.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            gr.DefaultCellStyle.ForeColor = gr.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            gr.DefaultCellStyle.Padding = new Padding(depth * 12, 0, 0, 0);
            shown.Add(new UltraGridRow(cb.Rows, null, -1) { IsFilterRow = true });
        }
        UltraGridRow RowAt(int i) => i >= 0 && i < shown.Count ? shown[i] : null;
        internal void ShowRow(UltraGridRow row)
        {
            for (var p = row.ParentRow; p != null; p = p.ParentRow) if (!p.Expanded) p.Expanded = true;
            if (pending && updating == 0) Refill();
            int i = shown.IndexOf(row);
            if (i >= 0 && view.Columns.Count > 0) { filling = true; try { view.FirstDisplayedScrollingRowIndex = i; view.CurrentCell = view.Rows[i].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); } catch (InvalidOperationException) { } finally { filling = false; } }
        }
        void SelectionFromView()
        {
            if (filling) return;
            for (int i = 0; i < shown.Count; i++)
            {
                var r = shown[i]; if (r.IsFilterRow) continue;
                bool on = view.Rows[i].Selected;
                if (r.Selected != on) { filling = true; try { r.Selected = on; } finally { filling = false; } Selected.Rows.Track(r, on); }
            }
        }
        void ActiveFromView()
        {
            var r = view.CurrentCell == null ? null : RowAt(view.CurrentCell.RowIndex);
            if (r == null || r.IsFilterRow || r == activeRow) return;
            activeRow = r; AfterRowActivate?.Invoke(this, EventArgs.Empty);
        }
        void IGridHost.SelectionFromModel(UltraGridRow row, bool on)
        {
            Selected.Rows.Track(row, on);
            if (filling) return;
            int i = shown.IndexOf(row);
            if (i >= 0) { filling = true; try { view.Rows[i].Selected = on; } finally { filling = false; } }
        }
        void IGridHost.RowExpandedChanged(UltraGridRow row)
        {
            RowsChanged();
            (row.Expanded ? AfterRowExpanded : AfterRowCollapsed)?.Invoke(this, new RowEventArgs(row));
        }
    }

    public class SelectedItem
    {
        internal SelectedItem(UltraGridRow r) { Row = r; }
        public UltraGridRow Row { get; }
        public object ListObject => Row?.ListObject;
    }

    /// <summary>A drop-down of rows: a ComboBox listing the DisplayMember of each row, its Value the ValueMember.</summary>
    public class UltraCombo : ComboBox, IGridHost, ISupportInitialize
    {
        object dataSource; RowsCollection rows; UltraGridRow selectedRow; bool filling;
        public UltraCombo()
        {
            DisplayLayout = new UltraGridLayout(() => Fill());
            ButtonsRight = new UltraWinEditors.EditorButtonsCollection(); ButtonsLeft = new UltraWinEditors.EditorButtonsCollection();
            base.SelectedIndexChanged += (s, e) =>
            {
                if (filling) return;
                var r = IndexRow;
                if (r != null && r.Activation == Activation.Disabled) { filling = true; base.SelectedIndex = selectedRow == null ? -1 : visible.IndexOf(selectedRow); filling = false; return; }
                SetRow(r);
            };
            // Setting Cancel in BeforeDropDown has no effect here, so the list opens anyway. In
            // Infragistics, Cancel keeps the list closed.
            base.DropDown += (s, e) => BeforeDropDown?.Invoke(this, new CancelEventArgs());
            base.DropDownClosed += (s, e) => AfterCloseUp?.Invoke(this, EventArgs.Empty);
            base.KeyDown += (s, e) =>
            {
                if (EditorSpinButtonClick == null || !ButtonsRight.OfType<UltraWinEditors.SpinEditorButton>().Any()) return;
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    EditorSpinButtonClick(this, new UltraWinEditors.SpinButtonClickEventArgs(e.KeyCode == Keys.Up ? UltraWinEditors.SpinButtonItem.Next : UltraWinEditors.SpinButtonItem.Previous));
                    e.Handled = true;
                }
            };
        }
        readonly List<UltraGridRow> visible = new List<UltraGridRow>();
        /// <summary>The row at the list's selected index, if any.</summary>
        UltraGridRow IndexRow => base.SelectedIndex >= 0 && base.SelectedIndex < visible.Count ? visible[base.SelectedIndex] : null;
        /// <summary>Mono's ComboBox hands each key of its text box on to itself, and both passed the form's key preview,
        /// so a form saw every key twice (Enter in the folder box of New data folder saved twice). The combo's own pass
        /// previews it, once, as the real combo does.</summary>
        protected override bool ProcessKeyPreview(ref Message m) => false;
        public UltraGridLayout DisplayLayout { get; }
        public UltraWinEditors.EditorButtonsCollection ButtonsRight { get; }
        public UltraWinEditors.EditorButtonsCollection ButtonsLeft { get; }
        public DefaultableBoolean AllowNull { get; set; }
        public string NullText { get; set; }
        /// <summary>
        /// ReadOnly here disables the whole combo, so it greys out and cannot take focus.
        /// Infragistics keeps a read-only combo enabled and only stops its value from being
        /// changed.
        /// </summary>
        public bool ReadOnly { get => !Enabled; set => Enabled = !value; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public new UltraComboStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown;
            set => base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        string displayMember;
        public new string DisplayMember { get => displayMember; set { displayMember = value; Fill(); } }
        public new string ValueMember { get; set; }
        public new object DataSource { get => dataSource; set { dataSource = value; Rebind(false); } }
        IBindingList watched;
        void Watch()
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            watched = GridBinder.Resolve(dataSource, null) as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
        }
        void OnListChanged(object s, ListChangedEventArgs e) => Rebind(false);
        public void SetDataBinding(object ds, string member, bool hideNewColumns) { dataSource = ds; Rebind(hideNewColumns); }
        public RowsCollection Rows => rows ?? (rows = GridBinder.Bind(this, DisplayLayout, null, null, false));
        public new SelectedItem SelectedItem => selectedRow == null ? null : new SelectedItem(selectedRow);
        public new int SelectedIndex { get => selectedRow == null ? -1 : selectedRow.Index; set => SelectedRow = value >= 0 && value < Rows.Count ? Rows[value] : null; }
        public UltraGridRow ActiveRow { get => selectedRow; set => SelectedRow = value; }
        public UltraGridRow SelectedRow { get => selectedRow; set => SetRow(value); }
        public object Value
        {
            get => selectedRow == null ? (AllowNull == DefaultableBoolean.True || base.DropDownStyle == ComboBoxStyle.DropDownList ? null : (object)Text) : CellValue(selectedRow, ValueMember);
            set
            {
                var r = value == null ? null : Rows.FirstOrDefault(x => Equals(CellValue(x, ValueMember), value) || Equals(CellValue(x, ValueMember)?.ToString(), value.ToString()));
                if (r == null && value != null && base.DropDownStyle != ComboBoxStyle.DropDownList) { SetRow(null); Text = value.ToString(); return; }
                SetRow(r);
            }
        }
        public bool IsItemInList(string text) => Rows.Any(r => string.Equals(CellValue(r, DisplayMember)?.ToString(), text, StringComparison.CurrentCultureIgnoreCase));
        public void RefreshList() => Fill();
        public event EventHandler ValueChanged;
        public event RowSelectedEventHandler RowSelected;
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event UltraWinEditors.EditorButtonEventHandler EditorButtonClick;
        public event UltraWinEditors.SpinButtonClickEventHandler EditorSpinButtonClick;
        public void BeginInit() { }
        public void EndInit() { }
        internal void ClickButton(UltraWinEditors.EditorButton b) => EditorButtonClick?.Invoke(this, new UltraWinEditors.EditorButtonEventArgs(b, this));

        static object CellValue(UltraGridRow r, string member)
        {
            if (r == null) return null;
            if (string.IsNullOrEmpty(member)) return r.ListObject;
            return r.Cells[member]?.Value;
        }
        void Rebind(bool hideNew)
        {
            object old = selectedRow == null ? null : CellValue(selectedRow, ValueMember);
            selectedRow = null;
            Watch();
            rows = GridBinder.Bind(this, DisplayLayout, dataSource, null, hideNew);
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            foreach (var r in rows) InitializeRow?.Invoke(this, new InitializeRowEventArgs(r));
            Fill();
            if (old != null) { var r = rows.FirstOrDefault(x => Equals(CellValue(x, ValueMember), old)); if (r != null) SetRow(r); }
        }
        void Fill()
        {
            if (rows == null) return;
            filling = true;
            try
            {
                string text = Text;
                base.Items.Clear(); visible.Clear();
                foreach (var r in rows) if (!r.Hidden) { visible.Add(r); base.Items.Add(CellValue(r, DisplayMember)?.ToString() ?? ""); }
                int i = selectedRow == null ? -1 : visible.IndexOf(selectedRow);
                base.SelectedIndex = i;
                if (i < 0 && base.DropDownStyle != ComboBoxStyle.DropDownList) Text = text;
            }
            finally { filling = false; }
        }
        /// <summary>Text typed that is not the selected row's drops the row: Value is then the text. A row picked
        /// from the list is the selected row before TextChanged is raised (ComboBox sets the text before it raises
        /// SelectedIndexChanged), so that Value is the picked row's value, as in the real combo.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            var picked = filling ? null : IndexRow;
            if (picked != null && picked != selectedRow && picked.Activation != Activation.Disabled) SetRow(picked);
            if (!filling && selectedRow != null && base.SelectedIndex < 0 && !string.Equals(CellValue(selectedRow, DisplayMember)?.ToString(), Text, StringComparison.CurrentCultureIgnoreCase)) SetRow(null, false);
            base.OnTextChanged(e);
        }
        void SetRow(UltraGridRow r, bool clearText = true)
        {
            bool changed = r != selectedRow;
            selectedRow = r;
            filling = true;
            try { base.SelectedIndex = r == null ? -1 : visible.IndexOf(r); if (r == null && clearText && base.DropDownStyle != ComboBoxStyle.DropDownList && changed) Text = ""; }
            finally { filling = false; }
            if (!changed) return;
            RowSelected?.Invoke(this, new RowSelectedEventArgs(r));
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        UltraGridRow IGridHost.ActiveRowInternal => selectedRow;
        void IGridHost.RowsChanged() => Fill();
        void IGridHost.SelectionFromModel(UltraGridRow row, bool on) { if (on) SetRow(row); }
        void IGridHost.RowExpandedChanged(UltraGridRow row) { }
    }
    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);
}
