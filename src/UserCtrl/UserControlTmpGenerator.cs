/*
 * Sends the description to CsWebRequest.AskAI as a "table" request and rebuilds the grid from the
 * answer: one column per entry of "columns", one row per entry of "rows". The user can edit the
 * cells before Insert passes the whole grid to AddinModule.InsertTable. SetAddinModule must run
 * before Insert is clicked, because connect is set nowhere else.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using nortaLix.Utils;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// The AI Table Generator: a description, the table that comes back, and its insertion.
    /// Formulas come back relative to A1 with the headers in row 1; InsertTable shifts them.
    /// </summary>
    public partial class UserControlTmpGenerator : UserControl
    {
        /// <summary>
        /// Null until SetAddinModule is called.
        /// </summary>
        private AddinModule connect;

        public UserControlTmpGenerator()
        {
            InitializeComponent();
        }

        public void SetAddinModule(AddinModule connect)
        {
            this.connect = connect;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (txtPrompt.Text.Trim() == "")
            {
                MessageBox.Show("Please describe the table you want.", "AI Table Generator");
                return;
            }

            JObject answer;
            string error = CsWebRequest.AskAI("table", txtPrompt.Text, out answer);
            if (error != null)
            {
                MessageBox.Show(error, "AI Table Generator");
                return;
            }

            // Rows are cleared before columns, and the grid starts fresh for each answer, so
            // nothing from an earlier table is kept.
            dgvTable.Rows.Clear();
            dgvTable.Columns.Clear();
            foreach (JToken column in answer["columns"])
            {
                // The header text serves as both the column's name and its header.
                dgvTable.Columns.Add((string)column, (string)column);
            }
            foreach (JToken row in answer["rows"])
            {
                // Each cell is read as a string, so numbers and formulas reach the grid as text.
                dgvTable.Rows.Add(row.Select(cell => (object)(string)cell).ToArray());
            }
            // AllowUserToAddRows is off, so the count holds only rows from the answer, and an
            // answer with no rows leaves Insert disabled.
            btnInsert.Enabled = dgvTable.Rows.Count > 0;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so InsertTable reads the typed value.
            dgvTable.EndEdit();
            connect.InsertTable(dgvTable);
        }
    }
}
