/*
 * Turns one worksheet of the active workbook into HTML text shown in a tool window. ShowModeless
 * binds the add-in and lists the sheets. Convert saves a copy of the workbook, has Excel export
 * that copy as a web page, and loads the chosen sheet's page into the text box. Whether the text
 * box is empty decides whether View and Copy are enabled, and View writes the text next to the
 * exported files before opening it. Closing only hides the window so it can be shown again, and
 * ForceClose lets a close go through.
 */
using System;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Forms
{
    public partial class FrmSheet2Html : Form
    {
        private AddinModule connect;
        private Excel.Workbook workbook;
        /// <summary>
        /// Set only by ForceClose; while it is false, FrmSheet2Html_FormClosing turns a close into
        /// a hide.
        /// </summary>
        bool bForceClose = false;
        /// <summary>
        /// Holds the _files folder of the latest conversion, where BtnView_Click writes its page.
        /// </summary>
        string strCurPath = "";

        public FrmSheet2Html()
        {
            InitializeComponent();
        }

        public void ShowModeless(AddinModule connect)
        {
            this.connect = connect;
            rtxHtml.Text = "";
            // The window is shown before the combo is filled. Setting SelectedIndex below raises
            // CbxWorksheet_SelectedIndexChanged, which clears the text and so disables View and
            // Copy.
            Show();

            workbook = connect.GetActiveWorkbook();
            cbxWorksheet.Items.Clear();
            foreach (Excel.Worksheet worksheet in workbook.Worksheets)
            {
                cbxWorksheet.Items.Add(worksheet.Name);
            }
            // The combo lists worksheets only, so the active sheet is found by name; an active
            // chart sheet, which is not listed, selects the first worksheet.
            cbxWorksheet.SelectedIndex = Math.Max(0, cbxWorksheet.Items.IndexOf((string)workbook.ActiveSheet.Name));
        }

        private void BtnGenHtml_Click(object sender, EventArgs e)
        {
            Excel._Application excelApp = connect.ExcelApp;
            // The current value is kept so it can be restored afterwards; updating stays off while
            // the copy is opened, saved as HTML and closed.
            bool saveUpdating = excelApp.ScreenUpdating;
            excelApp.ScreenUpdating = false;

            string basePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\xtemp";
            if (!System.IO.Directory.Exists(basePath))
            {
                System.IO.Directory.CreateDirectory(basePath);
            }
            Excel.XlFileFormat fileFormat = Excel.XlFileFormat.xlHtml;

            // A fresh id for each conversion keeps every run's copy, page and _files folder apart
            // in xtemp.
            string uuid = Utils.CsUtils.GenUniqueId();
            // Names the per-sheet page Excel writes into the _files folder, numbered by the sheet's
            // place among all sheets (chart sheets too), e.g. the third sheet gives "sheet003".
            string sheet = string.Format("sheet{0:000}", ((Excel.Worksheet)workbook.Worksheets[cbxWorksheet.Text]).Index);

            string xlsxPath = string.Format(@"{0}\{1}.xlsx", basePath, uuid);
            string htmPath = string.Format(@"{0}\{1}.htm", basePath, uuid);
            string filesPath = string.Format(@"{0}\{1}_files", basePath, uuid);
            strCurPath = filesPath;
            string htmlPath = string.Format(@"{0}\{1}.htm", filesPath, sheet);
            try
            {
                // The export runs on a saved copy, so the open workbook keeps its own name, path
                // and format.
                workbook.SaveCopyAs(xlsxPath);

                Excel.Workbook currentWorkbook = excelApp.Workbooks.Open(xlsxPath);
                currentWorkbook.SaveAs(htmPath, fileFormat, AccessMode: Excel.XlSaveAsAccessMode.xlNoChange);
                currentWorkbook.Close();
            }
            finally
            {
                // Restored whether or not the copy, open, save or close failed.
                excelApp.ScreenUpdating = saveUpdating;
            }

            // Reached only after the export succeeded; a failure above leaves the text box
            // unchanged.
            string content = System.IO.File.ReadAllText(htmlPath);
            content = Utils.CsUtils.AdjustHtml(content, filesPath);
            rtxHtml.Text = content;
            Activate();
        }

        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        private void FrmSheet2Html_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                e.Cancel = true;
                Visible = false;
            }
        }

        private void BtnView_Click(object sender, EventArgs e)
        {
            string content = rtxHtml.Text;
            if (content != "")
            {
                // Each click writes a new file, so pages from earlier views stay on disk.
                string id = Utils.CsUtils.GenUniqueId();
                string htmlPath = string.Format(@"{0}\{1}.html", strCurPath, id);
                System.IO.File.WriteAllText(htmlPath, content);
                string chromePath = Utils.CsUtils.GetChromeExePath();
                if (string.IsNullOrEmpty(chromePath))
                {
                    MessageBox.Show("Chrome was not found. The page is saved as " + htmlPath);
                    return;
                }
                System.Diagnostics.Process.Start(chromePath, "\"" + htmlPath + "\"");
            }
        }

        private void RtxHtml_TextChanged(object sender, EventArgs e)
        {
            btnView.Enabled = rtxHtml.Text != "";
            btnCopy.Enabled = btnView.Enabled;
        }

        private void CbxWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtxHtml.Text = "";
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(rtxHtml.Text.Trim());
        }
    }
}
