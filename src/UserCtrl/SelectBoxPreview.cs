using System.Collections.Generic;
using System.Windows.Forms;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// Looks like the select box UserForm that the builder creates (AddinModule.SelectBoxForm.cs): a prompt, a
    /// list and OK / Cancel.
    /// </summary>
    public class SelectBoxPreview : DialogPreview
    {
        private Label lblPrompt = new Label();
        private ListBox lstItem = new ListBox();

        public SelectBoxPreview()
            : base(300, 230, "Select Item")
        {
            lblPrompt.Dock = DockStyle.Top;
            lblPrompt.Height = 36;
            lblPrompt.Text = "Prompt";

            lstItem.Dock = DockStyle.Fill;
            lstItem.IntegralHeight = false;
            lstItem.TabStop = false;

            pnlBody.Padding = new Padding(8);
            pnlBody.Controls.Add(lstItem);
            pnlBody.Controls.Add(NewButtonRow(36, new Padding(0, 8, 0, 0), "Cancel", "OK"));
            pnlBody.Controls.Add(lblPrompt);
        }

        // An empty title or prompt shows what the generated UserForm shows for it.
        public void SetPrompt(string prompt)
        {
            lblPrompt.Text = (prompt == "") ? "Prompt" : prompt;
        }

        /// <summary>
        /// Lists the combo's items without the excluded ones (excluded may be null) and selects
        /// the combo's text as the default.
        /// </summary>
        public void SetList(ComboBox cbx, List<string> excluded)
        {
            lstItem.Items.Clear();
            foreach (object item in cbx.Items)
            {
                if (excluded == null || !excluded.Contains(item.ToString()))
                {
                    lstItem.Items.Add(item);
                }
            }
            if (cbx.Text != "")
            {
                lstItem.SelectedIndex = lstItem.Items.IndexOf(cbx.Text);
            }
        }
    }
}
