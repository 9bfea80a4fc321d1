/*
 * Sends the user's description to CsWebRequest.AskAI as a "formula" request and puts the answer's
 * "formula" field in the formula box, where it can still be edited. The Insert button follows that
 * box through TextChanged: it is enabled only while the box holds non-blank text. Insert writes
 * the trimmed text to Excel's active cell, reaching the add-in through
 * ADXAddinModule.CurrentInstance.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using Newtonsoft.Json.Linq;
using nortaLix.Utils;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// The AI Formula Generator task pane: a description, the formula that comes back, and its
    /// insertion into the active cell.
    /// </summary>
    [ComVisible(true)]
    [ProgId("nortaLix.UserCtrl.UserControlFxGenerator")]
    public partial class UserControlFxGenerator : UserControl
    {
        public UserControlFxGenerator()
        {
            InitializeComponent();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // A prompt of only spaces or line breaks counts as empty, so no request is sent.
            if (txtPrompt.Text.Trim() == "")
            {
                MessageBox.Show("Please describe the formula you want.", "AI Formula Generator");
                return;
            }

            JObject answer;
            // A non-null return is an error message to show, and answer is then not read.
            string error = CsWebRequest.AskAI("formula", txtPrompt.Text, out answer);
            if (error != null)
            {
                MessageBox.Show(error, "AI Formula Generator");
                return;
            }
            // A missing "formula" key gives null, which leaves the box empty, and TextChanged then
            // disables Insert.
            txtFormula.Text = (string)answer["formula"];
        }

        private void txtFormula_TextChanged(object sender, EventArgs e)
        {
            btnInsert.Enabled = txtFormula.Text.Trim() != "";
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            ((AddinModule)ADXAddinModule.CurrentInstance).ExcelApp.ActiveCell.Value = txtFormula.Text.Trim();
        }
    }
}
