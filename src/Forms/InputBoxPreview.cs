/*
 * Builds a fixed mock-up of an input box inside the shared preview frame: a prompt label, a text
 * field and a Cancel/OK row. SetPrompt and SetDefaultValue change only the shown text.
 */
using System.Windows.Forms;
using nortaLix.UserCtrl;

namespace nortaLix.Forms
{
    /// <summary>
    /// Looks like the input box that the generated Application.InputBox call shows.
    /// </summary>
    public class InputBoxPreview : DialogPreview
    {
        private Label lblPrompt = new Label();
        private TextBox txtValue = new TextBox();

        public InputBoxPreview()
            : base(320, 170, "Input")
        {
            lblPrompt.Dock = DockStyle.Fill;

            txtValue.Dock = DockStyle.Bottom;
            txtValue.TabStop = false;

            pnlBody.Padding = new Padding(10, 8, 10, 4);
            // The row added last docks first at the very bottom, the text box sits above it, and
            // the prompt fills what is left.
            pnlBody.Controls.Add(lblPrompt);
            pnlBody.Controls.Add(txtValue);
            pnlBody.Controls.Add(NewButtonRow(34, new Padding(0, 6, 0, 0), "Cancel", "OK"));
        }

        public void SetPrompt(string prompt)
        {
            lblPrompt.Text = prompt;
        }

        public void SetDefaultValue(string value)
        {
            txtValue.Text = value;
        }
    }
}
