/*
 * Delivers the program's window messages inside the process. PostMessage and SendMessage find
 * target controls by handle, or take every open form with a handle for HWND_BROADCAST. They then
 * call each control's WndProc through reflection, with a Message built from the arguments. Posting
 * queues the call with BeginInvoke, while sending runs it on the control's thread and waits for
 * it. PostMessageToMainWindow finds the MainForm first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace UltraWave_Suite
{
    /// <summary>
    /// The program's window messages. They are delivered to the program's own windows, through
    /// their WndProc: posted ones later on the UI thread, sent ones at once.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Targets treats this handle as every open form whose handle has been created.
        /// </summary>
        public static readonly IntPtr HWND_BROADCAST = (IntPtr)0xFFFF;
        private const int WM_APP = 0x8000;

        /// <summary>
        /// Custom message numbers start above WM_APP: 0x8001 to 0x8003.
        /// </summary>
        public const int WM_SHOW_DEVICE_UPDATE_FORM = WM_APP + 1;
        public const int WM_CHECK_NETWORK_DEVICE_CONNECTION = WM_APP + 2;
        public const int WM_REFRESH_SURVEY_LIST = WM_APP + 3;

        /// <summary>
        /// The non-public Control.WndProc, so a delivered message goes through the same handler
        /// overrides as a real one.
        /// </summary>
        private static readonly MethodInfo _WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>Queues the message for the window (every open window for HWND_BROADCAST).</summary>
        public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            bool posted = false;
            foreach (Control target in Targets(hWnd))
            {
                Control window = target;
                // Returns at once and the message is handled later on the window's thread, so
                // posted stays true even if Deliver then finds the window disposed.
                window.BeginInvoke((MethodInvoker)(() => Deliver(window, msg, wParam, lParam)));
                posted = true;
            }
            return posted;
        }

        /// <summary>Hands the message to the window now and returns its result.</summary>
        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            IntPtr result = IntPtr.Zero;
            foreach (Control window in Targets(hWnd))
            {
                // With several targets, only the last window's result is returned; the calling
                // thread waits for each one.
                result = window.InvokeRequired
                    ? (IntPtr)window.Invoke((Func<IntPtr>)(() => Deliver(window, msg, wParam, lParam)))
                    : Deliver(window, msg, wParam, lParam);
            }
            return result;
        }

        public static bool PostMessageToMainWindow(int msg, IntPtr wParam, IntPtr lParam)
        {
            foreach (Form form in Application.OpenForms)
            {
                // Only the first MainForm whose handle exists gets the message; false when none is
                // open.
                if (form is MainForm && form.IsHandleCreated)
                {
                    return PostMessage(form.Handle, msg, wParam, lParam);
                }
            }
            return false;
        }

        private static Control[] Targets(IntPtr hWnd)
        {
            if (hWnd == HWND_BROADCAST)
            {
                System.Collections.Generic.List<Control> forms = new System.Collections.Generic.List<Control>();
                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsHandleCreated) forms.Add(form);
                }
                return forms.ToArray();
            }
            // A handle that belongs to no control of this program gives no target, so PostMessage
            // returns false and SendMessage returns zero.
            Control control = Control.FromHandle(hWnd);
            return control == null ? new Control[0] : new[] { control };
        }

        private static IntPtr Deliver(Control window, int msg, IntPtr wParam, IntPtr lParam)
        {
            // A window closed between posting and delivery is skipped with a zero result.
            if (window.IsDisposed) return IntPtr.Zero;
            object[] args = { Message.Create(window.Handle, msg, wParam, lParam) };
            _WndProc.Invoke(window, args);
            // WndProc takes the Message by reference and reflection writes the changed value back
            // into args, so the result is read from there.
            return ((Message)args[0]).Result;
        }
    }
}
