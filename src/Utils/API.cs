using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace nortaLix.Utils
{
    /// <summary>
    /// The window calls of the cross cursor and the range picker, done through Windows Forms on the
    /// windows of this process.
    /// </summary>
    public static class API
    {
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_LAYERED = 0x80000;
        public const int WS_EX_TRANSPARENT = 0x20;
        public const LayeredWindowFlags LWA_ALPHA = LayeredWindowFlags.LWA_ALPHA;

        static readonly Dictionary<IntPtr, int> dicExStyle = new Dictionary<IntPtr, int>();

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
            System.Drawing.Rectangle rc = ctl.Parent == null ? ctl.Bounds : ctl.RectangleToScreen(ctl.ClientRectangle);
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
            ctl.Bounds = new System.Drawing.Rectangle(x, y, Math.Max(width, 0), Math.Max(height, 0));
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
            int style;
            return dicExStyle.TryGetValue(hWnd, out style) ? style : 0;
        }

        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            int old = GetWindowLong(hWnd, nIndex);
            dicExStyle[hWnd] = dwNewLong;
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm != null && (dwNewLong & WS_EX_TRANSPARENT) != 0)
                frm.Enabled = false;
            return old;
        }

        public static bool SetLayeredWindowAttributes(IntPtr hWnd, uint crKey, byte bAlpha, LayeredWindowFlags dwFlags)
        {
            Form frm = Control.FromHandle(hWnd) as Form;
            if (frm == null || (GetWindowLong(hWnd, GWL_EXSTYLE) & WS_EX_LAYERED) == 0)
                return false;
            if ((dwFlags & LayeredWindowFlags.LWA_ALPHA) != 0)
                frm.Opacity = bAlpha / 255.0;
            return true;
        }
    }
}
