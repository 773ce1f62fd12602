/*
 * Shows a borderless, topmost pop-up at the bottom right of the primary screen's working area. It
 * is painted from a background bitmap, a close bitmap with side-by-side states, and title and
 * content text in rectangles set by the caller. A 50 ms timer walks it through Appearing (opacity
 * rising), Visible (waiting) and Disappearing (opacity falling), then closes it. The mouse can
 * keep it visible or bring it back while it fades. Mouse moves record the pointer for hover
 * painting and the hand cursor. A left-button release on the close, title or content area raises
 * the matching event, and for close and content the form is closed first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UltraWave_Suite.CustomUIControls
{
    /// <summary>
    /// A small pop-up at the bottom right of the screen: a title and a text on a background
    /// bitmap, a close button; it fades in, stays, fades out. Title, text and close are clickable.
    /// </summary>
    public class TaskbarNotifier : Form
    {
        /// <summary>
        /// Hidden is only the starting value; StartPhase moves through the other three.
        /// </summary>
        private enum Phases { Hidden, Appearing, Visible, Disappearing }

        /// <summary>
        /// The timer interval in ms, the amount added to _Elapsed on each tick, and the floor for
        /// each phase duration.
        /// </summary>
        private const int Step = 50;
        private readonly Timer _Timer = new Timer();
        private Bitmap _Background;
        private Bitmap _Close;
        private Point _ClosePosition;
        private string _Title = string.Empty;
        private string _Content = string.Empty;
        /// <summary>
        /// _Elapsed counts ms spent in the current phase and is reset by StartPhase.
        /// </summary>
        private int _ShowTime, _StayTime, _HideTime, _Elapsed;
        private Phases _Phase = Phases.Hidden;
        private bool _MouseOver;
        private Point _Mouse;

        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }
        public bool CloseClickable { get; set; } = true;
        public bool TitleClickable { get; set; }
        public bool ContentClickable { get; set; } = true;
        public bool EnableSelectionRectangle { get; set; }
        /// <summary>
        /// While the mouse is over the pop-up in the Visible phase, the stay time restarts on every
        /// tick.
        /// </summary>
        public bool KeepVisibleOnMousOver { get; set; }
        /// <summary>
        /// While fading out, a mouse over the pop-up restores full opacity and returns it to
        /// Visible.
        /// </summary>
        public bool ReShowOnMouseOver { get; set; }

        public event EventHandler TitleClick;
        public event EventHandler ContentClick;
        public event EventHandler CloseClick;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            DoubleBuffered = true;
            // Matches the 300 x 140 default skin; SetBackgroundBitmap replaces it with the
            // bitmap's size.
            Size = new Size(300, 140);
            _Timer.Interval = Step;
            _Timer.Tick += Timer_Tick;
        }

        public void SetBackgroundBitmap(Image Image, Color TransparencyColor)
        {
            // Works on a copy, so MakeTransparent leaves the caller's image unchanged and the
            // caller may dispose it.
            _Background = new Bitmap(Image);
            _Background.MakeTransparent(TransparencyColor);
            Size = _Background.Size;
        }

        /// <summary>The close bitmap holds its states side by side (normal, hover, pressed).</summary>
        public void SetCloseBitmap(Image Image, Color TransparencyColor, Point Position)
        {
            _Close = new Bitmap(Image);
            _Close.MakeTransparent(TransparencyColor);
            // Position is the close button's top-left corner in form coordinates.
            _ClosePosition = Position;
        }

        /// <summary>Shows the pop-up: fades in for TimeToShow ms, stays TimeToStay ms, fades out for TimeToHide ms.</summary>
        public void Show(string Title, string Content, int TimeToShow, int TimeToStay, int TimeToHide)
        {
            _Title = Title ?? string.Empty;
            _Content = Content ?? string.Empty;
            _ShowTime = Math.Max(Step, TimeToShow);
            _StayTime = Math.Max(Step, TimeToStay);
            _HideTime = Math.Max(Step, TimeToHide);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The working area excludes the taskbar, so the pop-up sits just above it.
            Location = new Point(area.Right - Width, area.Bottom - Height);
            StartPhase(Phases.Appearing);
            // The first frame is faint. With _ShowTime 500, the first tick sets opacity 50/500 =
            // 0.1 as well.
            Opacity = 0.1;
            base.Show();
            Invalidate();
        }

        private Rectangle CloseRectangle
        {
            // One state is a third of the bitmap's width: a 48 x 16 bitmap gives a 16 x 16 button
            // at _ClosePosition.
            get { return _Close == null ? Rectangle.Empty : new Rectangle(_ClosePosition, new Size(_Close.Width / 3, _Close.Height)); }
        }

        private void StartPhase(Phases Phase)
        {
            _Phase = Phase;
            _Elapsed = 0;
            _Timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Elapsed time is counted in ticks of Step, not measured.
            _Elapsed += Step;
            switch (_Phase)
            {
                case Phases.Appearing:
                    // With _ShowTime 500, tick 5 gives 0.5. Tick 10 gives 1.0 and switches to
                    // Visible.
                    Opacity = Math.Min(1.0, (double)_Elapsed / _ShowTime);
                    if (_Elapsed >= _ShowTime) StartPhase(Phases.Visible);
                    break;
                case Phases.Visible:
                    // Because _Elapsed is reset, the full stay time runs again after the mouse
                    // leaves.
                    if (_MouseOver && KeepVisibleOnMousOver) _Elapsed = 0;
                    else if (_Elapsed >= _StayTime) StartPhase(Phases.Disappearing);
                    break;
                case Phases.Disappearing:
                    if (_MouseOver && ReShowOnMouseOver)
                    {
                        Opacity = 1.0;
                        StartPhase(Phases.Visible);
                    }
                    else
                    {
                        // With _HideTime 1000, after 400 ms the opacity is 0.6. Close on a form
                        // shown modelessly also disposes it, which disposes the timer.
                        Opacity = Math.Max(0.0, 1.0 - (double)_Elapsed / _HideTime);
                        if (_Elapsed >= _HideTime) Close();
                    }
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_Background != null) e.Graphics.DrawImage(_Background, 0, 0);
            if (_Close != null)
            {
                // State 1 (hover) is used while the pointer is over the button, otherwise state 0.
                // The source rectangle picks that slice: for 16-pixel states, hover is x 16 to 31.
                int state = CloseRectangle.Contains(_Mouse) && _MouseOver ? 1 : 0;
                e.Graphics.DrawImage(_Close, CloseRectangle, new Rectangle(state * CloseRectangle.Width, 0, CloseRectangle.Width, CloseRectangle.Height), GraphicsUnit.Pixel);
            }
            // Fonts are created for each paint and disposed right after.
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _Title, bold, TitleRectangle, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            // Hovered, clickable content is drawn underlined in blue, and can get a focus
            // rectangle.
            bool overContent = _MouseOver && ContentClickable && ContentRectangle.Contains(_Mouse);
            using (Font content = new Font(Font, overContent ? FontStyle.Underline : FontStyle.Regular))
            {
                TextRenderer.DrawText(e.Graphics, _Content, content, ContentRectangle, overContent ? Color.Blue : ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            if (overContent && EnableSelectionRectangle) ControlPaint.DrawFocusRectangle(e.Graphics, ContentRectangle);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _MouseOver = true;
            _Mouse = e.Location;
            // The hand cursor shows over any area whose click is enabled.
            Cursor = (CloseClickable && CloseRectangle.Contains(_Mouse)) || (TitleClickable && TitleRectangle.Contains(_Mouse)) || (ContentClickable && ContentRectangle.Contains(_Mouse)) ? Cursors.Hand : Cursors.Default;
            Invalidate();
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _MouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            // Close is tested first, so a close button overlapping the title or content takes the
            // click.
            if (CloseClickable && CloseRectangle.Contains(e.Location))
            {
                // The form closes before CloseClick is raised, so handlers run after it is closed;
                // the same holds for ContentClick.
                Close();
                CloseClick?.Invoke(this, EventArgs.Empty);
            }
            else if (TitleClickable && TitleRectangle.Contains(e.Location))
            {
                // A title click raises its event but leaves the pop-up open.
                TitleClick?.Invoke(this, EventArgs.Empty);
            }
            else if (ContentClickable && ContentRectangle.Contains(e.Location))
            {
                Close();
                ContentClick?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Timer.Dispose();
                // Both bitmaps are copies made by this form, so it disposes them.
                _Background?.Dispose();
                _Close?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
