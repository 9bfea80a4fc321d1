/*
 * Dialog for choosing one open workbook and any number of its worksheets. The constructor fills
 * the workbook combo from the add-in and preselects the active workbook. Each change of that
 * selection refills the sheet list from the chosen workbook. After the dialog closes with OK,
 * GetSelection reads the chosen sheet names as one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Forms
{
    public partial class FrmSelectSheets : Form
    {
        private AddinModule connect;

        public FrmSelectSheets()
        {
            InitializeComponent();
        }

        public FrmSelectSheets(AddinModule connect)
        {
            // connect must be stored before a workbook is selected below, because setting
            // SelectedIndex raises CbxWorkbook_SelectedIndexChanged, which looks the workbook up
            // through this field.
            this.connect = connect;

            InitializeComponent();

            cbxWorkbook.Items.Clear();
            List<string> workbooks = connect.GetListOfWorkbooks();
            cbxWorkbook.Items.AddRange(workbooks.ToArray());
            Excel.Workbook activeWorkbook = connect.GetActiveWorkbook();
            if (activeWorkbook != null)
            {
                int idx = 0;
                foreach (string name in cbxWorkbook.Items)
                {
                    // Names must match exactly and the first match wins; e.g. with an active
                    // "Book2" and items "Book1", "Book2", idx ends at 1.
                    if (name == activeWorkbook.Name)
                    {
                        cbxWorkbook.SelectedIndex = idx;
                        break;
                    }
                    idx += 1;
                }
            }
            // Fallback when there is no active workbook or its name is not listed; an empty list
            // (no workbook open) is left with nothing selected.
            if (cbxWorkbook.SelectedIndex == -1 && cbxWorkbook.Items.Count > 0)
            {
                cbxWorkbook.SelectedIndex = 0;
            }
        }

        private void CbxWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = cbxWorkbook.Text;
            Excel.Workbook workbook = connect.GetWorkbookByName(name);
            // Cleared first so the sheets of the previously chosen workbook do not remain in the
            // list.
            lstSheet.Items.Clear();
            foreach (Excel.Worksheet worksheet in workbook.Worksheets)
            {
                lstSheet.Items.Add(worksheet.Name);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Joins the selected names in list order; e.g. selecting Sheet1 and Sheet3 gives "Sheet1,
        /// Sheet3", and selecting nothing gives an empty string.
        /// </summary>
        public string GetSelection()
        {
            string str = "";
            foreach (string sheetName in lstSheet.SelectedItems)
            {
                if (str != "")
                {
                    str += ", ";
                }
                str += sheetName;
            }
            return str;
        }
    }
}
