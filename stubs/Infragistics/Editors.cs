// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinEditors): written from the program's calls only.
// Each editor is the matching Windows Forms control; editor buttons are small buttons inside it, its text beside them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Imitates the library's editor controls on plain Windows Forms controls: each editor
    /// subclasses the nearest standard control and maps its Value, appearance and event members
    /// onto it, while ButtonHost adds editor buttons as child controls and, for a text box, widens
    /// the text margins through Mono's internal document. Combo-box and option-set items are kept
    /// in a ValueListItemsCollection, whose Changed event rebuilds the control's own items or radio
    /// buttons.
    /// </summary>
    public enum NumericType { Integer, Double }
    public enum TrackBarViewStyle { Ticks }
    public enum SpinButtonItem { Previous, Next }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        bool visible = true, enabled = true;
        public bool Visible { get => visible; set { visible = value; if (View != null) View.Visible = value; } }
        public bool Enabled { get => enabled; set { enabled = value; if (View != null) View.Enabled = value; } }
        internal Control View;
    }
    public class SpinEditorButton : EditorButton { }

    public class EditorButtonsCollection : IEnumerable<EditorButton>
    {
        readonly List<EditorButton> list = new List<EditorButton>();
        internal event Action<EditorButton> Added;
        public int Count => list.Count;
        public EditorButton this[int i] => list[i];
        public EditorButton Add(EditorButton b) { list.Add(b); Added?.Invoke(b); return b; }
        public IEnumerator<EditorButton> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Shows the editor buttons of a collection inside their editor.</summary>
    internal static class ButtonHost
    {
        public static void Attach(Control owner, EditorButtonsCollection col, DockStyle dock, Action<EditorButton> click, Action<SpinButtonItem> spin)
        {
            col.Added += b =>
            {
                Control v;
                if (b is SpinEditorButton)
                {
                    var p = new Panel { Width = 16, Dock = dock };
                    var up = new Button { Text = "▲", Dock = DockStyle.Top, Height = 10, FlatStyle = FlatStyle.Flat, Font = new Font(FontFamily.GenericSansSerif, 5) };
                    var down = new Button { Text = "▼", Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, Font = up.Font };
                    up.Click += (s, e) => spin(SpinButtonItem.Next); down.Click += (s, e) => spin(SpinButtonItem.Previous);
                    p.Controls.Add(down); p.Controls.Add(up); v = p;
                }
                else
                {
                    string text = b.Text ?? (b.Appearance.Image == null ? "..." : "");
                    var btn = new Button { Dock = dock, Width = b.Width > 0 ? b.Width : 22, FlatStyle = FlatStyle.Flat, Image = b.Appearance.Image as Image, Cursor = Cursors.Default };
                    // Mono's button draws no text taller than its face less 4 px a side, so an editor's 16 px button stayed blank: the text goes on the whole face
                    btn.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, text, btn.Font, btn.ClientRectangle, btn.Enabled ? btn.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    btn.Click += (s, e) => click(b); v = btn;
                }
                v.Visible = b.Visible; v.Enabled = b.Enabled; b.View = v;
                owner.Controls.Add(v);
                if (owner is ComboBox c) { c.DrawMode = DrawMode.OwnerDrawFixed; if (dock == DockStyle.Right) v.Dock = DockStyle.None; } // UltraComboEditor.OnDrawItem keeps the text beside the buttons
            };
            if (owner is ComboBox && dock == DockStyle.Right) // a combo box's right buttons sit beside its drop-down arrow, not on it
                owner.Layout += (s, e) =>
                {
                    int x = owner.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
                    foreach (var b in col.Where(b => b.Visible && b.View != null)) b.View.SetBounds(x -= b.View.Width, 0, b.View.Width, owner.ClientSize.Height);
                    owner.Invalidate();
                };
            // a text box's text starts and ends beside the shown buttons: Mono's text box takes no margin message, its document keeps the margins
            var doc = owner is TextBoxBase ? typeof(TextBoxBase).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(owner) : null;
            var margin = doc?.GetType().GetField(dock == DockStyle.Left ? "left_margin" : "right_margin", BindingFlags.NonPublic | BindingFlags.Instance);
            if (margin == null) return;
            int own = (int)margin.GetValue(doc);
            owner.Layout += (s, e) =>
            {
                int m = own + Room(col);
                if ((int)margin.GetValue(doc) == m) return;
                margin.SetValue(doc, m);
                typeof(TextBoxBase).GetMethod("CalculateDocument", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(owner, null);
                owner.Invalidate();
            };
        }
        /// <summary>The width the shown buttons of a collection take.</summary>
        public static int Room(EditorButtonsCollection col) => col.Where(b => b.Visible && b.View != null).Sum(b => b.View.Width);
    }

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button, object context) { Button = button; Context = context; }
        public EditorButton Button { get; }
        public object Context { get; }
    }
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
    public class SpinButtonClickEventArgs : EventArgs
    {
        public SpinButtonClickEventArgs(SpinButtonItem item) { ButtonType = item; }
        public SpinButtonItem ButtonType { get; }
        public bool Handled { get; set; }
    }
    public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);

    /// <summary>Base of the text-box editors: text, appearance, border style and editor buttons.</summary>
    public class TextEditorBase : TextBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly AppearanceLink app;
        public TextEditorBase()
        {
            app = new AppearanceLink(this);
            ButtonHost.Attach(this, ButtonsRight, DockStyle.Right, b => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(b, this)), i => EditorSpinButtonClick?.Invoke(this, new SpinButtonClickEventArgs(i)));
            ButtonHost.Attach(this, ButtonsLeft, DockStyle.Left, b => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(b, this)), i => EditorSpinButtonClick?.Invoke(this, new SpinButtonClickEventArgs(i)));
        }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public Appearance NullTextAppearance { get; set; } = new Appearance();
        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
        public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// NullText is stored only, so an empty box shows no text here, unlike the library, which
        /// shows NullText while the editor's value is empty.
        /// </summary>
        public string NullText { get; set; }
        public ScrollBars Scrollbars { get => ScrollBars; set => ScrollBars = value; }
        public object BackColorInternal { get => BackColor; set { if (value is Color c) BackColor = c; } }
        public event EditorButtonEventHandler EditorButtonClick;
        public event SpinButtonClickEventHandler EditorSpinButtonClick;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler ValueChanged;
        /// <summary>
        /// The CancelEventArgs is not read after the handlers run, so setting Cancel does not keep
        /// the box from taking focus, unlike the library, where cancelling BeforeEnterEditMode
        /// keeps the editor out of edit mode.
        /// </summary>
        protected override void OnEnter(EventArgs e) { BeforeEnterEditMode?.Invoke(this, new CancelEventArgs()); base.OnEnter(e); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class UltraTextEditor : TextEditorBase
    {
        public object Value { get => Text; set => Text = value?.ToString() ?? ""; }
    }

    public class UltraNumericEditorBase : TextEditorBase
    {
        object min, max;
        public NumericType NumericType { get; set; }
        public string MaskInput { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        public char PromptChar { get; set; } = '_';
        public bool Nullable { get; set; }
        public object MinValue { get => min; set => min = value; }
        public object MaxValue { get => max; set => max = value; }
        // without a FormatProvider, the thread's UI culture: the start sets it to the language the program formats numbers in
        // (the thread's CurrentCulture is the data layer's en-US)
        CultureInfo Culture => FormatProvider as CultureInfo ?? CultureInfo.CurrentUICulture;

        /// <summary>The number in the box (int for Integer, else double), or null when it is empty and may be.</summary>
        public object Value
        {
            get
            {
                string t = Text.Trim();
                if (t.Length == 0) return Nullable ? null : (object)(NumericType == NumericType.Integer ? 0 : 0.0);
                if (!double.TryParse(t, NumberStyles.Any, Culture, out double d) && !double.TryParse(t, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) d = 0;
                d = Clamp(d);
                return NumericType == NumericType.Integer ? (object)(int)Math.Round(d) : d;
            }
            set
            {
                if (value == null || value is DBNull) { Text = ""; return; }
                double d = Clamp(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                Text = NumericType == NumericType.Integer ? ((long)Math.Round(d)).ToString(Culture) : d.ToString(Culture);
            }
        }
        double Clamp(double d)
        {
            try
            {
                if (min != null && d < Convert.ToDouble(min)) d = Convert.ToDouble(min);
                if (max != null && d > Convert.ToDouble(max)) d = Convert.ToDouble(max);
            }
            catch (FormatException) { }
            return d;
        }
        public void ResetValue() => Value = Nullable ? null : (object)0;
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string sep = Culture.NumberFormat.NumberDecimalSeparator;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && !(NumericType != NumericType.Integer && sep.IndexOf(e.KeyChar) >= 0)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
    public class UltraNumericEditor : UltraNumericEditorBase { }

    public class UltraToggleEditorBase : CheckBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly AppearanceLink app;
        public UltraToggleEditorBase() { app = new AppearanceLink(this); }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public EditCheckStyle Style { get; set; }
        public object BackColorInternal { get => BackColor; set { if (value is Color c) BackColor = c; } }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public object Value { get => Checked; set => Checked = value is bool b && b; }
    }
    public class UltraCheckEditor : UltraToggleEditorBase { }

    /// <summary>A list of value items in a ComboBox; Value is the selected item's DataValue.</summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly AppearanceLink app; object dataSource; bool filling; ValueListItem last;
        public UltraComboEditor()
        {
            app = new AppearanceLink(this);
            Items = new ValueListItemsCollection();
            Items.Changed += (s, e) => Fill();
            base.SelectedIndexChanged += (s, e) => { if (!filling) Changed(); };
            // Cancel is ignored here, so the list opens anyway, unlike the library, where
            // cancelling BeforeDropDown keeps the list closed.
            base.DropDown += (s, e) => BeforeDropDown?.Invoke(this, new CancelEventArgs());
            base.DropDownClosed += (s, e) => AfterCloseUp?.Invoke(this, EventArgs.Empty);
            ButtonHost.Attach(this, ButtonsRight, DockStyle.Right, b => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(b, this)), i => { });
            ButtonHost.Attach(this, ButtonsLeft, DockStyle.Left, b => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(b, this)), i => { });
        }
        public new ValueListItemsCollection Items { get; }
        public Appearance Appearance { get => app.Get(); set => app.Set(value); }
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
        public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public ButtonAlignment DropDownButtonAlignment { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        /// <summary>
        /// NullText is stored only; an empty combo shows no placeholder here, unlike the library,
        /// which shows NullText while no value is set.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>
        /// ReadOnly here disables the whole control, so it greys out and takes no focus, unlike the
        /// library, where a read-only editor stays enabled and only refuses changes.
        /// </summary>
        public bool ReadOnly { get => !Enabled; set => Enabled = !value; }
        public new DropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown;
            set => base.DropDownStyle = value == DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }
        string displayMember, valueMember;
        public new string DisplayMember { get => displayMember; set { displayMember = value; if (dataSource != null) DataSource = dataSource; } }
        public new string ValueMember { get => valueMember; set { valueMember = value; if (dataSource != null) DataSource = dataSource; } }
        IBindingList watched;
        /// <summary>Fills the items from a list: DisplayMember gives the text, ValueMember the data value (names matched regardless of case, as Windows Forms binding does).</summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                object old = Value;
                dataSource = value;
                var list = UltraWinGrid.GridBinder.Resolve(value, null);
                if (watched != null) watched.ListChanged -= OnListChanged;
                watched = list as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
                var props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
                object Prop(object o, string m) => string.IsNullOrEmpty(m) || props?.Find(m, true) == null ? o : props.Find(m, true).GetValue(o);
                var items = new List<ValueListItem>();
                if (list != null) foreach (var o in list) items.Add(new ValueListItem(Prop(o, ValueMember), Prop(o, DisplayMember)?.ToString()) { ListObject = o });
                Items.Clear(); Items.AddRange(items.ToArray());
                if (old != null && items.Any(i => Equals(i.DataValue, old))) Value = old;
            }
        }
        void OnListChanged(object s, ListChangedEventArgs e) => DataSource = dataSource;
        public new ValueListItem SelectedItem
        {
            get => base.SelectedIndex >= 0 && base.SelectedIndex < Items.Count ? Items[base.SelectedIndex] : null;
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }
        public new int SelectedIndex { get => base.SelectedIndex; set { if (value < Items.Count) { if (base.Items.Count != Items.Count) { int held = updating; updating = 0; Fill(); updating = held; } base.SelectedIndex = value; } } } // the list is filled first when held back by BeginUpdate; an index past the list (e.g. 0 on an empty list) changes nothing
        public object Value
        {
            get => SelectedItem != null ? SelectedItem.DataValue : (base.DropDownStyle == ComboBoxStyle.DropDownList || Text.Length == 0 ? null : Text);
            set
            {
                int i = -1;
                for (int k = 0; k < Items.Count && i < 0; k++) if (Equals(Items[k].DataValue, value)) i = k;
                for (int k = 0; k < Items.Count && i < 0 && value != null; k++) if (Equals(Items[k].DataValue?.ToString(), value.ToString())) i = k;
                base.SelectedIndex = i;
                if (i < 0 && value != null && base.DropDownStyle != ComboBoxStyle.DropDownList) Text = value.ToString();
                if (i < 0) Changed();
            }
        }
        public void Clear() { Items.Clear(); Text = ""; }
        public void RefreshList() => Fill();
        public void CloseUp() => DroppedDown = false;
        int updating;
        public new void BeginUpdate() { updating++; base.BeginUpdate(); }
        public new void EndUpdate() { if (updating > 0 && --updating == 0) Fill(); base.EndUpdate(); }
        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler AfterCloseUp;
        public event CancelEventHandler BeforeDropDown;
        /// <summary>Opens the list.</summary>
        public new void DropDown() { DroppedDown = true; }
        public event EditorButtonEventHandler EditorButtonClick;
        /// <summary>Drawn here once the box has editor buttons: the box's text keeps clear of the shown buttons.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            var r = (e.State & DrawItemState.ComboBoxEdit) == 0 ? e.Bounds : Rectangle.FromLTRB(e.Bounds.Left + ButtonHost.Room(ButtonsLeft), e.Bounds.Top, e.Bounds.Right - ButtonHost.Room(ButtonsRight), e.Bounds.Bottom);
            if (e.Index >= 0 && e.Index < base.Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(base.Items[e.Index]), e.Font, r, Enabled ? e.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            base.OnDrawItem(e);
        }
        void Changed()
        {
            var now = SelectedItem;
            if (now != null && now == last) return;
            last = now;
            ValueChanged?.Invoke(this, EventArgs.Empty);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!filling && base.DropDownStyle != ComboBoxStyle.DropDownList && base.SelectedIndex < 0) { last = null; ValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        void Fill()
        {
            if (updating > 0) return;
            filling = true;
            try
            {
                var sel = last; string text = Text;
                base.Items.Clear();
                foreach (var i in Items) base.Items.Add(i);
                int idx = sel == null ? -1 : Items.IndexOf(sel);
                base.SelectedIndex = idx;
                if (idx < 0) { last = null; if (base.DropDownStyle != ComboBoxStyle.DropDownList) Text = text; }
            }
            finally { filling = false; }
        }
    }

    /// <summary>A colour swatch: clicking it opens the colour dialog.</summary>
    public class UltraColorPicker : Label, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        Color color = Color.Black;
        public UltraColorPicker()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; AutoSize = false; Size = new Size(100, 21); Cursor = Cursors.Hand;
            Click += (s, e) => { if (ReadOnly) return; using (var d = new ColorDialog { Color = Color }) if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color; };
            ShowColor();
        }
        public Color Color { get => color; set { if (color == value) return; color = value; ShowColor(); ValueChanged?.Invoke(this, EventArgs.Empty); } }
        public object Value { get => color; set => Color = value is Color c ? c : value == null ? Color.Empty : ColorTranslator.FromHtml(value.ToString()); }
        public Color DefaultColor { get; set; }
        public UltraColorPalette.ColorPickerEditorStyle Style { get; set; }
        public bool ReadOnly { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public event EventHandler ValueChanged;
        void ShowColor() { BackColor = color.IsEmpty ? SystemColors.Window : color; Text = color.IsEmpty ? "" : color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color); ForeColor = color.GetBrightness() < 0.5f ? Color.White : Color.Black; }
    }

    /// <summary>A date/time picker whose Value may be null when Nullable.</summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        bool isNull;
        public UltraDateTimeEditor() { Format = DateTimePickerFormat.Short; FitCalendarFont(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitCalendarFont(); }
        /// <summary>Mono's drop-down calendar draws no day whose text is taller than its cell (the font's Height): it gets the nearest smaller size that fits.</summary>
        void FitCalendarFont()
        {
            var f = Font;
            while (f.Size > 6 && TextRenderer.MeasureText("30", f).Height > f.Height) f = new Font(f.FontFamily, f.Size - 0.25f, f.Style);
            CalendarFont = f;
        }
        public new object Value
        {
            get => isNull ? null : (object)base.Value;
            set
            {
                if (value == null || value is DBNull) { isNull = Nullable; if (!Nullable) base.Value = DateTime.Today; ValueChanged?.Invoke(this, EventArgs.Empty); return; }
                isNull = false; var d = Convert.ToDateTime(value);
                if (d < MinDate) d = MinDate; if (d > MaxDate) d = MaxDate;
                base.Value = d;
            }
        }
        public DateTime DateTime { get => base.Value; set => Value = value; }
        public bool Nullable { get; set; }
        /// <summary>
        /// NullText is stored only; a null value still shows the last date here, unlike the
        /// library, which shows NullText while the value is null.
        /// </summary>
        public string NullText { get; set; }
        public string MaskInput
        {
            get => mask;
            set
            {
                mask = value;
                // Only a mask containing "time" or "hh" has an effect, switching to the current
                // culture's short date plus HH:mm; any other mask is stored and ignored, unlike
                // the library, which edits by the mask's own placeholders.
                if (value != null && (value.Contains("time") || value.Contains("hh")))
                { Format = DateTimePickerFormat.Custom; CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm"; }
            }
        }
        string mask;
        public IFormatProvider FormatProvider { get; set; }
        /// <summary>
        /// As in the combo editor, ReadOnly disables the picker, so it greys out and cannot take
        /// focus, unlike the library's read-only editor, which stays enabled.
        /// </summary>
        public bool ReadOnly { get => !Enabled; set => Enabled = !value; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public new event EventHandler ValueChanged;
        protected override void OnValueChanged(EventArgs e) { isNull = false; base.OnValueChanged(e); ValueChanged?.Invoke(this, e); }
        public void ResetDateTime() => Value = DateTime.Today;
        public void ResetValue() => Value = null;
    }

    /// <summary>A set of radio buttons, one per item; CheckedIndex is the checked one.</summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        int checkedIndex = -1; bool filling;
        public UltraOptionSet() { Items = new ValueListItemsCollection(); Items.Changed += (s, e) => Fill(); Size = new Size(150, 60); }
        public ValueListItemsCollection Items { get; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Point ItemOrigin { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        public object BackColorInternal { get => BackColor; set { if (value is Color c) BackColor = c; } }
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public int CheckedIndex
        {
            get => checkedIndex;
            set
            {
                if (checkedIndex == value) return;
                checkedIndex = value;
                filling = true;
                try { for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value; }
                finally { filling = false; }
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public ValueListItem CheckedItem { get => checkedIndex >= 0 && checkedIndex < Items.Count ? Items[checkedIndex] : null; set => CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        public object Value
        {
            get => CheckedItem?.DataValue;
            set { for (int i = 0; i < Items.Count; i++) if (Equals(Items[i].DataValue, value)) { CheckedIndex = i; return; } CheckedIndex = -1; }
        }
        public event EventHandler ValueChanged;
        void Fill()
        {
            Controls.Clear();
            int y = ItemOrigin.Y + 2, x = ItemOrigin.X + 2;
            for (int i = 0; i < Items.Count; i++)
            {
                int k = i;
                var rb = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Location = new Point(x, y), Checked = i == checkedIndex };
                rb.CheckedChanged += (s, e) => { if (!filling && rb.Checked) CheckedIndex = k; };
                Controls.Add(rb);
                y += rb.PreferredSize.Height + ItemSpacingVertical;
            }
        }
    }

    public class UltraPictureBox : PictureBox
    {
        object image;
        public UltraPictureBox() { SizeMode = PictureBoxSizeMode.Zoom; }
        public new object Image { get => image; set { image = value; base.Image = value as Image ?? DefaultImage as Image; } }
        public object DefaultImage { get; set; }
        public Color BorderShadowColor { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ScaleImage ScaleImage { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public object BackColorInternal { get => BackColor; set { if (value is Color c) BackColor = c; } }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class TrackBarMidpointSettings { public int Value { get; set; } }
    public class UltraTrackBar : TrackBar
    {
        public TrackBarViewStyle ViewStyle { get; set; }
        public TrackBarMidpointSettings MidpointSettings { get; } = new TrackBarMidpointSettings();
        public int MinValue { get => Minimum; set => Minimum = value; }
        public int MaxValue { get => Maximum; set => Maximum = value; }
        public new int Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public object ValueObject { get => Value; set => Value = Convert.ToInt32(value); }
    }
}
