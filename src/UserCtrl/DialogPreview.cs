using System.Drawing;
using System.Windows.Forms;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// The window frame the dialog previews share: a bordered window with a title bar and its close
    /// glyph. Subclasses put their content into pnlBody.
    /// </summary>
    public class DialogPreview : UserControl
    {
        protected Panel pnlBody = new Panel();
        private Label lblTitle = new Label();
        private string title = "";
        private string defaultTitle;

        protected DialogPreview(int width, int height, string defaultTitle)
        {
            Padding = new Padding(12);
            Size = new Size(width, height);

            Label lblClose = new Label();
            lblClose.Dock = DockStyle.Right;
            lblClose.Width = 28;
            lblClose.Text = "\u00D7";
            lblClose.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Controls.Add(lblClose);
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 28;
            lblTitle.Padding = new Padding(6, 0, 0, 0);
            lblTitle.BackColor = Color.White;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            SetDefaultTitle(defaultTitle);

            pnlBody.Dock = DockStyle.Fill;
            Panel pnlWindow = new Panel();
            pnlWindow.Dock = DockStyle.Fill;
            pnlWindow.BackColor = SystemColors.Control;
            pnlWindow.BorderStyle = BorderStyle.FixedSingle;
            pnlWindow.Controls.Add(pnlBody);
            pnlWindow.Controls.Add(lblTitle);
            Controls.Add(pnlWindow);
        }

        public void SetTitle(string title)
        {
            this.title = title;
            lblTitle.Text = (title == "") ? defaultTitle : title;
        }

        // What the title bar shows while the title is empty.
        protected void SetDefaultTitle(string defaultTitle)
        {
            this.defaultTitle = defaultTitle;
            SetTitle(title);
        }

        protected static Button NewButton(string text)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Size = new Size(75, 23);
            btn.TabStop = false;
            return btn;
        }

        // A row docked at the bottom whose buttons flow from the right; names go right to left.
        protected static FlowLayoutPanel NewButtonRow(int height, Padding padding, params string[] names)
        {
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = height;
            pnl.FlowDirection = FlowDirection.RightToLeft;
            pnl.Padding = padding;
            foreach (string name in names)
            {
                pnl.Controls.Add(NewButton(name));
            }
            return pnl;
        }
    }
}
