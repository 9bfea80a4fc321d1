/*
 * Shows the chosen colour as the button's BackColor. The Color setter raises ColorChanged only
 * when the value differs, whether code sets it or the user picks it in the dialog. A click opens a
 * colour dialog that starts at the current colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// A button filled with the chosen colour. A click opens the colour dialog.
    /// </summary>
    public class ColorPicker : Button
    {
        private Color color;

        public event EventHandler ColorChanged;

        public ColorPicker()
        {
            // Visual styles would paint over BackColor, so they are turned off to let the colour
            // show.
            UseVisualStyleBackColor = false;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = Color.Gray;
        }

        public Color Color
        {
            get { return color; }
            set
            {
                // Setting the same value returns early, so no event is raised.
                if (color == value)
                {
                    return;
                }
                color = value;
                BackColor = value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The dialog is disposed after each click. Cancelling leaves the colour and the event
            // untouched.
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = color;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Color = dlg.Color;
                }
            }
        }
    }
}
