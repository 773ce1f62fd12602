// Stand-in for the Infragistics control library (Infragistics.Win): written from the program's calls only,
// on top of plain Windows Forms. Appearance settings are kept and, where simple, applied to the host control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Dotted, Dashed, Solid, Raised, RaisedSoft, Etched, Rounded4, Rounded4Thick, Rounded6, TwoColor, WindowsVista }
    public enum UIElementButtonStyle { Borderless, Button, Button3D, ButtonSoft, Click, Flat, FlatBorderless, Office2007CommandButton, Office2010Button, Office2013Button, VisualStudio2005Button, WindowsVista, WindowsVistaButton, WindowsXPCommandButton }
    public enum GradientStyle { Vertical, Horizontal, ForwardDiagonal, Elliptical, VerticalBump }
    public enum GradientAlignment { Element }
    /// <summary>
    /// Holds only the members the program uses; the Infragistics HAlign also has Default and Left,
    /// and its VAlign also has Default, Top and Bottom.
    /// </summary>
    public enum HAlign { Center, Right }
    public enum VAlign { Middle }
    public enum HeaderStyle { WindowsXPCommand, WindowsVista }
    public enum TextTrimming { EllipsisCharacter }
    public enum TextRenderingMode { GDI, GDIPlus }
    public enum ImageBackgroundStyle { Centered, Stretched }
    public enum ScaleImage { OnlyWhenNeeded }
    public enum ToolTipDisplayStyle { WindowsVista, Borland2010 }
    public enum ToolTipImage { Default, Warning }
    public enum AutoCompleteMode { None, Append, Suggest }
    public enum ButtonAlignment { Left }
    public enum DropDownStyle { DropDown, DropDownList }
    public enum EditCheckStyle { Button }
    public enum EmbeddableElementDisplayStyle { Office2003, Office2007, StandardWithNoFocusCues, WindowsVista }
    public enum Alpha { UseAlphaLevel }

    /// <summary>Font settings of an <see cref="Appearance"/>.</summary>
    public class FontData
    {
        internal Appearance Owner;
        DefaultableBoolean bold, italic, underline, strikeout; string name; float size;
        public DefaultableBoolean Bold { get => bold; set { bold = value; Owner?.OnChanged(); } }
        public DefaultableBoolean Italic { get => italic; set { italic = value; Owner?.OnChanged(); } }
        public DefaultableBoolean Underline { get => underline; set { underline = value; Owner?.OnChanged(); } }
        public DefaultableBoolean Strikeout { get => strikeout; set { strikeout = value; Owner?.OnChanged(); } }
        public string BoldAsString { get => bold.ToString(); set => Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        public string Name { get => name; set { name = value; Owner?.OnChanged(); } }
        public float SizeInPoints { get => size; set { size = value; Owner?.OnChanged(); } }

        /// <summary>The font these settings make from <paramref name="baseFont"/>.</summary>
        internal Font ToFont(Font baseFont)
        {
            if (baseFont == null) return null;
            FontStyle st = baseFont.Style;
            st = Flag(st, FontStyle.Bold, bold); st = Flag(st, FontStyle.Italic, italic);
            st = Flag(st, FontStyle.Underline, underline); st = Flag(st, FontStyle.Strikeout, strikeout);
            return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name, size > 0 ? size : baseFont.SizeInPoints, st);
        }
        static FontStyle Flag(FontStyle st, FontStyle f, DefaultableBoolean b) =>
            b == DefaultableBoolean.True ? st | f : b == DefaultableBoolean.False ? st & ~f : st;
        internal bool IsDefault => bold == 0 && italic == 0 && underline == 0 && strikeout == 0 && name == null && size == 0;
    }

    /// <summary>Colours, font and image of an element; owners listen to <see cref="Changed"/>.</summary>
    public class Appearance
    {
        Color backColor, backColor2, foreColor, borderColor; object image;
        public Appearance() { FontData = new FontData { Owner = this }; }
        public event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public object Image { get => image; set { image = value; OnChanged(); } }
        public FontData FontData { get; }
        /// <summary>
        /// This property and the ones down to TextTrimming are only stored: setting them raises no
        /// Changed and ApplyTo never draws them, whereas Infragistics elements paint gradients,
        /// background images and text trimming from them.
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Image ImageBackground { get; set; }
        public Alpha ImageBackgroundAlpha { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public void ResetBackColor() => BackColor = Color.Empty;
        public void ResetForeColor() => ForeColor = Color.Empty;
        public void ResetBorderColor() => BorderColor = Color.Empty;
        /// <summary>
        /// Clears only the four colours and Image, so FontData and the other stored settings keep
        /// their values, while the Infragistics Reset returns every appearance property to its
        /// default.
        /// </summary>
        public void Reset() { backColor = backColor2 = foreColor = borderColor = Color.Empty; image = null; OnChanged(); }

        /// <summary>Puts the set colours, font and image on a Windows Forms control.</summary>
        internal void ApplyTo(Control c, Color defBack, Color defFore, Font defFont)
        {
            if (c == null) return;
            // The control gets only the back colour, fore colour, font and, on labels and buttons,
            // Image; BackColor2 and BorderColor raise Changed but are never drawn here, unlike
            // Infragistics elements, which paint them.
            try { c.BackColor = backColor.IsEmpty ? defBack : backColor; } catch (ArgumentException) { }
            c.ForeColor = foreColor.IsEmpty ? defFore : foreColor;
            if (!FontData.IsDefault && defFont != null) c.Font = FontData.ToFont(defFont);
            if (image is Image img)
            {
                if (c is Label l) l.Image = img; else if (c is ButtonBase b) b.Image = img;
            }
        }
    }

    /// <summary>Keeps a control's own colours and re-applies an assigned <see cref="Appearance"/>.</summary>
    internal sealed class AppearanceLink
    {
        readonly Control c; Appearance app; Color back, fore; Font font;
        public AppearanceLink(Control c) { this.c = c; }
        public Appearance Get() { if (app == null) Set(new Appearance()); return app; }
        public void Set(Appearance a)
        {
            if (app != null) app.Changed -= OnChange;
            if (app == null) { back = c.BackColor; fore = c.ForeColor; font = c.Font; }
            app = a;
            if (app != null) { app.Changed += OnChange; OnChange(null, null); }
        }
        void OnChange(object s, EventArgs e) => app.ApplyTo(c, back, fore, font);
    }

    /// <summary>One entry of a value list: a data value and the text shown for it.</summary>
    public class ValueListItem
    {
        public ValueListItem() { }
        internal ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        string text;
        public object DataValue { get; set; }
        public string DisplayText { get => text ?? DataValue?.ToString() ?? ""; set => text = value; }
        public object ListObject { get; set; }
        public object Tag { get; set; }
        public CheckState CheckState { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public int Index => List == null ? -1 : List.IndexOf(this);
        internal ValueListItemsCollection List;
        public string ForceApplyResources { get; set; }
        public override string ToString() => DisplayText;
    }

    /// <summary>The items of a value list; owners are told of every change.</summary>
    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;
        void Touch() => Changed?.Invoke(this, EventArgs.Empty);
        public int Count => items.Count;
        public ValueListItem this[int i] => items[i];
        public ValueListItem Add(ValueListItem item) { item.List = this; items.Add(item); Touch(); return item; }
        public ValueListItem Add(object dataValue) => Add(new ValueListItem(dataValue, null));
        public ValueListItem Add(object dataValue, string displayText) => Add(new ValueListItem(dataValue, displayText));
        public void AddRange(ValueListItem[] list) { foreach (var i in list) { i.List = this; items.Add(i); } Touch(); }
        public void Clear() { items.Clear(); Touch(); }
        internal int IndexOf(ValueListItem item) => items.IndexOf(item);
        public IEnumerator<ValueListItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A piece of a control's drawn surface (the stand-in has a few of them, for the events).</summary>
    public class UIElement
    {
        /// <summary>
        /// This class carries only Parent and Rect; the Infragistics UIElement also holds child
        /// elements and draws itself.
        /// </summary>
        public UIElement(UIElement parent) { Parent = parent; }
        public UIElement Parent { get; }
        public Rectangle Rect { get; set; }
    }
    public class TextUIElement : UIElement
    {
        public TextUIElement(UIElement parent, string text) : base(parent) { Text = text; }
        public string Text { get; set; }
    }
    /// <summary>
    /// Declares only BeforeCreateChildElements; the Infragistics interface also has
    /// AfterCreateChildElements, which classes here need not implement.
    /// </summary>
    public interface IUIElementCreationFilter
    {
        bool BeforeCreateChildElements(UIElement parent);
    }
    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}

namespace Infragistics.Win.Layout
{
    public enum DefaultableFlowLayoutAlignment { Left }
}

namespace Infragistics.Win.UltraColorPalette
{
    public enum ColorPickerEditorStyle { Popup }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Office2007, Office2013 }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum FormDisplayStyle { Standard }
}

