/*
 * Builds a mock-up of a message box inside the shared preview frame: a white body holding the
 * prompt, an icon inside the prompt's left padding, and a grey button row. SetButtons rebuilds
 * that row from a style name. It splits the name into button captions and marks the default button
 * with a thicker blue border.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using nortaLix.UserCtrl;

namespace nortaLix.Forms
{
    /// <summary>
    /// Looks like the message box that the generated MsgBox call shows.
    /// </summary>
    public class MsgBoxPreview : DialogPreview
    {
        private PictureBox picIcon = new PictureBox();
        private Label lblPrompt = new Label();
        private FlowLayoutPanel pnlButton = NewButtonRow(42, new Padding(0, 8, 8, 0));

        public MsgBoxPreview()
            : base(320, 170, "Microsoft Excel")
        {
            picIcon.Location = new Point(16, 16);
            picIcon.Size = new Size(32, 32);
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;

            lblPrompt.Dock = DockStyle.Fill;
            // The 60-pixel left padding keeps the text clear of the icon, which sits at x=16 and
            // is 32 pixels wide.
            lblPrompt.Padding = new Padding(60, 24, 12, 0);
            lblPrompt.Controls.Add(picIcon);

            pnlButton.BackColor = Color.FromArgb(240, 240, 240);
            // With wrapping off, every button stays on one row even if the row overflows.
            pnlButton.WrapContents = false;

            pnlBody.BackColor = Color.White;
            pnlBody.Controls.Add(lblPrompt);
            pnlBody.Controls.Add(pnlButton);
        }

        public void SetPrompt(string prompt)
        {
            lblPrompt.Text = prompt;
        }

        public void SetIcon(Bitmap icon)
        {
            picIcon.Image = icon;
        }

        /// <summary>
        /// style is a MsgBox style name without its "vb" prefix, such as "YesNoCancel";
        /// defaultButton is 1-based.
        /// </summary>
        public void SetButtons(string style, int defaultButton)
        {
            // Disposing a control removes it from its parent, so the panel's count drops on each
            // pass until it is empty.
            while (pnlButton.Controls.Count > 0)
            {
                pnlButton.Controls[0].Dispose();
            }

            // "OKOnly" becomes "OK", which gives one button. "YesNoCancel" gives Yes, No and
            // Cancel. "OK" needs its own alternative because "[A-Z][a-z]+" needs a lowercase
            // letter after the capital.
            MatchCollection names = Regex.Matches(style.Replace("Only", ""), "OK|[A-Z][a-z]+");
            // The panel flows right to left, so the last button goes in first.
            for (int i = names.Count - 1; i >= 0; i--)
            {
                // With "YesNoCancel" and defaultButton 2, "No" is marked. A value outside 1 to the
                // button count marks no button.
                bool bDefault = (i == defaultButton - 1);
                Button btn = NewButton(names[i].Value);
                btn.Size = new Size(70, 23);
                btn.Margin = new Padding(3);
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = Color.FromArgb(225, 225, 225);
                btn.FlatAppearance.BorderColor = bDefault ? Color.FromArgb(0, 120, 215) : Color.FromArgb(173, 173, 173);
                btn.FlatAppearance.BorderSize = bDefault ? 2 : 1;
                pnlButton.Controls.Add(btn);
            }
        }
    }
}
