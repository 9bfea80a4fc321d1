using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace nortaLix.Utils
{
    /// <summary>
    /// The window calls of the cross cursor and the range picker, done through Windows Forms on the
    /// windows of this process. Under Mono, whose X11 windows have no alpha without a compositor, a
    /// layered window is shaped to a mesh whose density follows the alpha, and a transparent one gets
    /// an empty input shape, so both show and pass the mouse to what lies under them.
    /// </summary>
    public static class API
    {
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_LAYERED = 0x80000;
        public const int WS_EX_TRANSPARENT = 0x20;
        public const LayeredWindowFlags LWA_ALPHA = LayeredWindowFlags.LWA_ALPHA;

        private const int WM_NCHITTEST = 0x84, HTTRANSPARENT = -1, ShapeBounding = 0, ShapeInput = 2, ShapeSet = 0;

        static readonly Dictionary<IntPtr, LayeredWindow> dicLayered = new Dictionary<IntPtr, LayeredWindow>();

        /// <summary>The extended style and alpha set on a window; on Windows it answers the mouse's hit test
        /// with HTTRANSPARENT while WS_EX_TRANSPARENT is set, so clicks go to the window under it.</summary>
        private class LayeredWindow : NativeWindow
        {
            public int ExStyle;
            public byte Alpha = 255;

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == WM_NCHITTEST && (ExStyle & WS_EX_TRANSPARENT) != 0)
                    m.Result = (IntPtr)HTTRANSPARENT;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct XRectangle { public short X, Y; public ushort Width, Height; }

        [DllImport("libX11.so.6")]
        private static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        [DllImport("libX11.so.6")]
        private static extern int XFree(IntPtr data);

        [DllImport("libXext.so.6")]
        private static extern void XShapeCombineRectangles(IntPtr display, IntPtr w, int kind, int x, int y, XRectangle[] rects, int count, int op, int ordering);

        /// <summary>Mono's X11 display connection; zero where Windows Forms runs on Windows.</summary>
        internal static IntPtr XDisplay
        {
            get
            {
                FieldInfo handle = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")?.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static);
                return handle == null ? IntPtr.Zero : (IntPtr)handle.GetValue(null);
            }
        }

        public static bool ShowWindow(string caption)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Text == caption)
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;
                    frm.Show();
                    frm.Activate();
                    return true;
                }
            }
            return false;
        }

        public static bool GetWindowRect(IntPtr hWnd, out RECT rect)
        {
            rect = new RECT();
            Control ctl = Control.FromHandle(hWnd);
            if (ctl == null)
                return false;
            Rectangle rc = ctl.Parent == null ? ctl.Bounds : ctl.RectangleToScreen(ctl.ClientRectangle);
            rect.Left = rc.Left;
            rect.Top = rc.Top;
            rect.Right = rc.Right;
            rect.Bottom = rc.Bottom;
            return true;
        }

        public static bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint)
        {
            Control ctl = Control.FromHandle(hWnd);
            if (ctl == null)
                return false;
            var size = new Size(Math.Max(width, 0), Math.Max(height, 0));
            ctl.Bounds = new Rectangle(new Point(x, y), size);
            LayeredWindow layered;
            if (dicLayered.TryGetValue(hWnd, out layered))
                Shape(ctl, layered, size);
            if (repaint)
                ctl.Refresh();
            return true;
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm == null)
                return false;
            frm.Activate();
            return true;
        }

        public static int GetWindowLong(IntPtr hWnd, int nIndex)
        {
            LayeredWindow layered;
            return dicLayered.TryGetValue(hWnd, out layered) ? layered.ExStyle : 0;
        }

        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm == null)
                return 0;
            LayeredWindow layered;
            if (!dicLayered.TryGetValue(hWnd, out layered))
            {
                layered = new LayeredWindow();
                if (XDisplay == IntPtr.Zero)
                    layered.AssignHandle(hWnd);
                dicLayered[hWnd] = layered;
                frm.HandleDestroyed += (sender, e) =>
                {
                    if (layered.Handle != IntPtr.Zero)
                        layered.ReleaseHandle();
                    dicLayered.Remove(hWnd);
                };
            }
            int old = layered.ExStyle;
            layered.ExStyle = dwNewLong;
            Shape(frm, layered, frm.Size);
            return old;
        }

        public static bool SetLayeredWindowAttributes(IntPtr hWnd, uint crKey, byte bAlpha, LayeredWindowFlags dwFlags)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            LayeredWindow layered;
            if (frm == null || !dicLayered.TryGetValue(hWnd, out layered) || (layered.ExStyle & WS_EX_LAYERED) == 0)
                return false;
            if ((dwFlags & LayeredWindowFlags.LWA_ALPHA) != 0)
            {
                layered.Alpha = bAlpha;
                if (XDisplay == IntPtr.Zero)
                    frm.Opacity = bAlpha / 255.0;
                else
                    Shape(frm, layered, frm.Size);
            }
            return true;
        }

        /// <summary>Under X11: an empty input shape for a transparent window, and for a layered one a
        /// bounding shape of one-pixel lines across and down, every 510 / alpha - 1 pixels (solid at 255),
        /// over the given size (Mono keeps a window at least 2 pixels wide and high).</summary>
        private static void Shape(Control ctl, LayeredWindow layered, Size size)
        {
            IntPtr display = XDisplay, root, parent, children;
            int count;
            if (display == IntPtr.Zero || XQueryTree(display, ctl.Handle, out root, out parent, out children, out count) == 0)
                return;
            XFree(children);
            IntPtr window = parent == root ? ctl.Handle : parent;
            if ((layered.ExStyle & WS_EX_TRANSPARENT) != 0)
                XShapeCombineRectangles(display, window, ShapeInput, 0, 0, new XRectangle[0], 0, ShapeSet, 0);
            if ((layered.ExStyle & WS_EX_LAYERED) == 0)
                return;
            var rects = new List<XRectangle>();
            int step = layered.Alpha == 0 ? 0 : (int)Math.Round(510.0 / layered.Alpha) - 1;
            for (int x = 0; step > 0 && x < size.Width; x += step)
                rects.Add(new XRectangle { X = (short)x, Width = 1, Height = (ushort)size.Height });
            for (int y = 0; step > 0 && y < size.Height; y += step)
                rects.Add(new XRectangle { Y = (short)y, Width = (ushort)size.Width, Height = 1 });
            XShapeCombineRectangles(display, window, ShapeBounding, 0, 0, rects.ToArray(), rects.Count, ShapeSet, 0);
        }
    }
}
