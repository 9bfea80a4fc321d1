/*
 * Shows a small topmost window with a caption and a shortcut near the bottom-right of the primary
 * screen and hides it three seconds after the latest call. ShowShortcut fills both labels, places
 * and shows the window, then restarts the timer. Timer_Tick stops the timer and hides the window,
 * so one form is reused instead of being closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nortaLix.Forms
{
    /// <summary>
    /// The shortcut coach: the caption and shortcut of the built-in command just used, shown for a
    /// few seconds at the bottom right of the screen without taking the focus.
    /// </summary>
    public class FrmShortcutCoach : Form
    {
        private readonly Label lblCaption = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label lblShortcut = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// Interval is in milliseconds, so the window stays up for 3 seconds.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 3000 };

        public FrmShortcutCoach()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(260, 70);
            BackColor = Color.LightYellow;
            lblShortcut.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
            // Docking runs from the back of the z-order, so the caption, added last, takes the top
            // 24 pixels and the shortcut fills the rest.
            Controls.Add(lblShortcut);
            Controls.Add(lblCaption);
            timer.Tick += Timer_Tick;
            // The timer belongs to no container, so it is disposed together with the form here.
            Disposed += (sender, e) => timer.Dispose();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void ShowShortcut(string caption, string shortcut)
        {
            lblCaption.Text = caption;
            lblShortcut.Text = shortcut;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // With a working area ending at x=1920 and a form 266 pixels wide, Left is 1634.
            Location = new Point(area.Right - Width - 20, area.Bottom - Height - 20);
            Show();
            // Stop before Start restarts the countdown, so a second call within 3 seconds keeps
            // the window up for 3 seconds from the new call.
            timer.Stop();
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            Hide();
        }
    }
}
