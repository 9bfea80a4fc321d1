/*
 * Reads the cells of a worksheet range, turns each non-empty value into a QR code PNG, and can
 * also place those images on the sheet from a start cell. ShowModeless stores the add-in object,
 * shows the window and calls Init, which captures the active workbook and sheet and fills the
 * fields from the selection and from RegEdit. The range buttons, CheckParam and BtnGenerate_Click
 * all resolve addresses against that captured sheet, so Init has to run before them. Generation
 * validates first, then writes every image into a new folder, then makes a second pass over the
 * same cells to insert those files as pictures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using QRCoder;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    public partial class FrmQRCode : Form
    {
        /// <summary>
        /// Add-in object used for form placement, the active workbook, the selection and the range
        /// picker; it stays null until ShowModeless, which is why FormClosing reaches it through
        /// "?.".
        /// </summary>
        private AddinModule connect = null;
        /// <summary>
        /// Captured by Init on each show; the range buttons pass it to the picker along with the
        /// sheet name.
        /// </summary>
        private Workbook wb;
        /// <summary>
        /// Every address typed in the form is resolved on this sheet, even if another sheet becomes
        /// active while the form stays open.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet sht;

        /// <summary>
        /// Set only by ForceClose. Without it, closing the window just hides it, so the same
        /// instance is reused on the next ShowModeless.
        /// </summary>
        private bool bForceClose = false;

        /// <summary>
        /// Only builds the controls; the Excel objects and field values arrive later through
        /// ShowModeless and Init.
        /// </summary>
        public FrmQRCode()
        {
            InitializeComponent();
        }

        public void ShowModeless(AddinModule connect)
        {
            // Must be set before Init, which reads the workbook and selection through it.
            this.connect = connect;
            connect.RestoreFormLocation(this);
            Show();
            Activate();

            // Runs on every show, so a hidden instance reused later picks up the current workbook,
            // sheet and selection instead of the old ones.
            Init();
        }
        private void Init()
        {
            wb = connect.GetActiveWorkbook();
            sht = wb.ActiveSheet;
            // The returned address text is shown as the input range and then resolved on the
            // captured sheet.
            string address = connect.GetRangeSelection(true);
            txtInputRange.Text = address;
            
            Microsoft.Office.Interop.Excel.Range rgSelect = sht.get_Range(address);
            // The default output start is the cell just right of the selection's first row, e.g.
            // B2:C5 has 2 columns, so B2 offset by (0, 2) gives D2.
            Microsoft.Office.Interop.Excel.Range rgStart = rgSelect.Cells[1, 1].get_Offset(0, rgSelect.Columns.Count);
            
            // With xlA1 the address comes back as "$D$2"; removing "$" leaves "D2" for the text
            // box.
            txtOutputRange.Text = rgStart.get_AddressLocal(System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing).Replace("$", "");
            // By default the names of the files come from the input cells themselves, as their
            // address or their value.
            txtFileRange.Text = txtInputRange.Text;
            chkToSheet.Checked=RegEdit.IsQRCodeToSheet();
            chkToFile.Checked = RegEdit.IsQRCodeToFile();

            txtOutputPath.Text=RegEdit.GetQRCodeOutputFolder();
            // Called directly because assigning a Checked value equal to the current one raises no
            // CheckedChanged, so the group boxes would otherwise keep their old enabled state.
            SetQRCodeToSheet(chkToSheet.Checked);
            SetQRCodeToFile(chkToFile.Checked);
            int size=RegEdit.GetQRCodeSize();
            int eccLevel = RegEdit.GetQRCodeECCLevel();
            // NumericUpDown throws if the stored size is outside 20 to 400; a changed value also
            // fires NumSize_ValueChanged, which writes the size back and updates the label.
            numSize.Value = size;
            // The index must be -1 to 3 for the four items; a change fires
            // CbxECCLevel_SelectedIndexChanged, which saves it again.
            cbxECCLevel.SelectedIndex = eccLevel;
            // Index 0 is "By Cell Address"; this choice is not stored, so each show starts with
            // address-based names.
            cbxFileMethod.SelectedIndex = 0;
        }
        /// <summary>
        /// Disabling the group box disables its child controls too; gbxFile.Enabled is also read
        /// when choosing between address and value names.
        /// </summary>
        private void SetQRCodeToSheet(bool bToRange)
        {
            gbxSheet.Enabled = bToRange;
        }
        private void SetQRCodeToFile(bool bToFile)
        {
            gbxFile.Enabled = bToFile;
        }

        /// <summary>
        /// The flag has to be set before Close so FormClosing lets the close go through instead of
        /// hiding the window.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }
        /// <summary>
        /// Hide the form unless ForceClose asked for a real close. The window location and the To
        /// Sheet / To File choices are saved in both cases.
        /// </summary>
        private void FrmQRCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect?.SaveFormLocation(this);
            RegEdit.SetQRCodeToSheet(chkToSheet.Checked);
            RegEdit.SetQRCodeToFile(chkToFile.Checked);

            if (!bForceClose)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Unchecking To Sheet checks To File, and the handler below does the reverse, so a user
        /// click can't turn both outputs off.
        /// </summary>
        private void ChkToSheet_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkToSheet.Checked)
            {
                chkToFile.Checked = true;
            }
            SetQRCodeToSheet(chkToSheet.Checked);
        }
        private void ChkToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkToFile.Checked)
            {
                chkToSheet.Checked = true;
            }
            SetQRCodeToFile(chkToFile.Checked);
        }

        /// <summary>
        /// The current text is resolved on the captured sheet before the picker opens, so it must
        /// be a valid address there; a null result from the picker leaves the text as it was.
        /// </summary>
        private void BtnInputRange_Click(object sender, EventArgs e)
        {
            string sheetName = sht.Name;
            string addr = txtInputRange.Text.Trim();
            Microsoft.Office.Interop.Excel.Range rgCur = sht.get_Range(addr);
            Microsoft.Office.Interop.Excel.Range rgInput = connect.SelectRange(wb, sheetName, rgCur);
            if (rgInput != null)
            {
                txtInputRange.Text = rgInput.get_AddressLocal(System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing).Replace("$", "");
            }

            // Brings the form back to the front after the range picker.
            Activate();
        }
        /// <summary>
        /// Same steps as the input picker, but for the output start cell.
        /// </summary>
        private void BtnOutputRange_Click(object sender, EventArgs e)
        {
            string sheetName = sht.Name;
            string addr = txtOutputRange.Text.Trim();
            Microsoft.Office.Interop.Excel.Range rgCur = sht.get_Range(addr);
            Microsoft.Office.Interop.Excel.Range rgInput = connect.SelectRange(wb, sheetName, rgCur);
            if (rgInput != null)
            {
                txtOutputRange.Text = rgInput.get_AddressLocal(System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing).Replace("$", "");
            }

            Activate();
        }
        /// <summary>
        /// Only a folder picked here is saved to RegEdit at once; a path typed into the box is used
        /// for this run but not stored by this handler.
        /// </summary>
        private void BtnOutputPath_Click(object sender, EventArgs e) 
        {
            using (FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog())
            {
                if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
                {
                    txtOutputPath.Text=folderBrowserDlg.SelectedPath;
                    RegEdit.SetQRCodeOutputFolder(folderBrowserDlg.SelectedPath);
                }
            }
        }
        /// <summary>
        /// Same steps as the input picker, but for the range the names of the files come from.
        /// </summary>
        private void BtnFileRange_Click(object sender, EventArgs e)
        {
            string sheetName = sht.Name;
            string addr = txtFileRange.Text.Trim();
            Microsoft.Office.Interop.Excel.Range rgCur = sht.get_Range(addr);
            Microsoft.Office.Interop.Excel.Range rgInput = connect.SelectRange(wb, sheetName, rgCur);
            if (rgInput != null)
            {
                txtFileRange.Text = rgInput.get_AddressLocal(System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing).Replace("$", "");
            }

            Activate();
        }
        /// <summary>
        /// The new Bitmap is scaled to exactly the given size and belongs to the caller, who
        /// disposes it.
        /// </summary>
        public Image ResizeImage(Image imgToResize, Size size)
        {
            return new Bitmap(imgToResize, size);
        }
        /// <summary>
        /// Renders at 20 pixels per module, then scales to an nSize square, e.g. a version 1 code
        /// with its quiet zone is 29 modules, so 580 px scaled to 100 px.
        /// </summary>
        private Image GetQRCode(string str, int nSize, QRCodeGenerator.ECCLevel eccLevel)
        {
            Image imgResult = null;
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            {
                using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(str, eccLevel))
                {
                    using (QRCode qrCode = new QRCode(qrCodeData))
                    {
                        using (Image imgLarge = qrCode.GetGraphic(20))
                        {
                            // The scaled copy is a separate Bitmap, so it outlives imgLarge, which
                            // is disposed when its using block ends.
                            imgResult = ResizeImage(imgLarge, new Size(nSize, nSize));
                        }
                        return imgResult;
                    }
                }
            }
        }
        /// <summary>
        /// Convert.ToString returns an empty string for null, so an empty cell's Value2 gives ""
        /// and is skipped by the generate loops; Value2 returns dates as serial numbers, so a date
        /// becomes digits.
        /// </summary>
        private string ConvToString(object obj)
        {
            string str = "";
            try
            {
                str = Convert.ToString(obj);
            }
            catch (Exception e)
            {
                str = "";
            }
            return str;
        }
        /// <summary>
        /// Checks every input that generation uses, shows a message and returns false on the first
        /// problem, before any folder or file is made.
        /// </summary>
        private bool CheckParam()
        {
            string addr = txtInputRange.Text.Trim();
            Microsoft.Office.Interop.Excel.Range rgInput = null;
            Microsoft.Office.Interop.Excel.Range rgFile = null;
            try
            {
                rgInput = sht.get_Range(addr);
            }
            catch
            {
                MessageBox.Show("Incorrect input range!");
                txtInputRange.Focus();
                return false;
            }
            if (chkToSheet.Checked)
            {
                string addrOutput = txtOutputRange.Text.Trim();
                try
                {
                    // Only checks that the output address parses; the result is not kept.
                    Microsoft.Office.Interop.Excel.Range rgOutput = sht.get_Range(addrOutput);
                }
                catch
                {
                    MessageBox.Show("Incorrect output range!");
                    txtOutputRange.Focus();
                    return false;
                }
            }
            if (chkToFile.Checked)
            {
                string strPath = txtOutputPath.Text.Trim();
                try
                {
                    // Directory.Exists returns false instead of throwing for empty or malformed
                    // paths, and the catch covers any exception that still escapes.
                    if (!Directory.Exists(strPath))
                    {
                        MessageBox.Show("Incorrect output path!");
                        txtOutputPath.Focus();
                        return false;
                    }
                }
                catch
                {
                    MessageBox.Show("Incorrect output path!");
                    return false;
                }
                string addrFile = txtFileRange.Text.Trim();
                try
                {
                    rgFile = sht.get_Range(addrFile);
                }
                catch
                {
                    MessageBox.Show("Incorrect range for file!");
                    txtFileRange.Focus();
                    return false;
                }
                //By Cell Value
                if (gbxFile.Enabled && cbxFileMethod.SelectedIndex != 0) 
                {
                    int rowStart = rgInput.Row;
                    int colStart = rgInput.Column;
                    // End bounds are exclusive, e.g. B2:C5 gives rows 2 to 5 (rowEnd 6) and
                    // columns 2 to 3 (colEnd 4).
                    int rowEnd = rowStart + rgInput.Rows.Count;
                    int colEnd = colStart + rgInput.Columns.Count;

                    // Only the top-left cell of the file range matters: input B2:B5 with file
                    // range D2 gives offset (0, 2), so B3's name comes from D3.
                    int offsetRow = rgFile.Row - rowStart;
                    int offsetCol = rgFile.Column - colStart;

                    List<string> lstCheck = new List<string>();

                    for (int i = rowStart; i < rowEnd; i++)
                    {
                        for (int j = colStart; j < colEnd; j++)
                        {
                            Microsoft.Office.Interop.Excel.Range rg = sht.Cells[i, j].get_Offset(offsetRow, offsetCol);
                            string str=ConvToString(rg.Value2);
                            // Trimmed and lower-cased, so " Abc" and "abc" count as duplicates;
                            // cells are checked whether or not their input cell is blank, so two
                            // empty name cells also fail.
                            str=str.Trim().ToLower();
                            if (lstCheck.Contains(str))
                            {
                                MessageBox.Show("Duplicates exist in Range for file!");
                                return false;
                            }
                            else
                            {
                                lstCheck.Add(str);
                            }
                        }
                    }
                }
            }

            return true;
        }
        private void BtnGenerate_Click(object sender, EventArgs e)
        {
            if (!CheckParam()) 
            {
                return;
            }
            // The output choices are saved here as well as when the form closes.
            RegEdit.SetQRCodeToSheet(chkToSheet.Checked);
            RegEdit.SetQRCodeToFile(chkToFile.Checked);
            string addr = txtInputRange.Text.Trim();
            // Resolved again because CheckParam keeps its ranges only as locals.
            Microsoft.Office.Interop.Excel.Range rgInput = sht.get_Range(addr);
            int rowStart = rgInput.Row;
            int colStart = rgInput.Column;
            int rowEnd = rowStart + rgInput.Rows.Count;
            int colEnd = colStart + rgInput.Columns.Count;

            string strOutputPath = "";
            if (chkToFile.Checked)
            {
                strOutputPath = txtOutputPath.Text.Trim();
            }
            else
            {
                // CodeBase is a file URI; its unescaped path turns "%20" back into spaces before
                // the folder of the assembly is taken.
                string strCurPath=Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path));
                string strTempPath = strCurPath+"\\Temp";
                if(Directory.Exists(strOutputPath))
                {
                    Directory.CreateDirectory(strTempPath);
                }
                // Without To File the images still have to exist on disk for AddPicture, so they
                // go under a Temp folder next to the assembly.
                strOutputPath = strTempPath;
            }
            // Each run writes into a new folder named sheet name plus the time to the second, so
            // earlier runs are not overwritten. "HH" is a 24-hour clock.
            string fileDir= string.Format("{0}_{1}", sht.Name, DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"));
            string fileDirFullName= string.Format("{0}\\{1}", strOutputPath, fileDir);
            if(!Directory.Exists(fileDirFullName))
            {
                Directory.CreateDirectory(fileDirFullName);
            }
            string addrFile= txtFileRange.Text.Trim();
            Microsoft.Office.Interop.Excel.Range rgFile=sht.get_Range(addrFile);
            // Only the top-left cell of the file range is used, giving the same offset rule as in
            // CheckParam.
            Microsoft.Office.Interop.Excel.Range rgFileStart = sht.Cells[rgFile.Row, rgFile.Column]; 
            int offsetFileRow=rgFileStart.Row-rowStart;
            int offsetFileCol= rgFileStart.Column - colStart;

            int nSize = (int)numSize.Value;
            // The cast depends on the list order L, M, Q, H matching QRCoder's ECCLevel values 0
            // to 3.
            QRCodeGenerator.ECCLevel eccLevel=(QRCodeGenerator.ECCLevel)cbxECCLevel.SelectedIndex;
            for (int i = rowStart; i < rowEnd; i++)
            {
                for (int j = colStart; j < colEnd; j++)
                {
                    Microsoft.Office.Interop.Excel.Range rg = sht.Cells[i, j];
                    Microsoft.Office.Interop.Excel.Range rgFileQR = rg.get_Offset(offsetFileRow, offsetFileCol);
                    // Blank input cells produce no file and, in the sheet pass, no picture.
                    string strQRValue = ConvToString(rg.Value2);
                    if (strQRValue != "") 
                    {
                        // Address names such as "D3" can't repeat within one run, because each
                        // input cell maps to a different cell.
                        string strFileName = rgFileQR.get_Address(System.Type.Missing, System.Type.Missing, XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing).Replace("$", "");
                        if (gbxFile.Enabled && cbxFileMethod.SelectedIndex != 0)
                        {
                            // A value such as "a/b" becomes "a_b".
                            strFileName = string.Join("_", ConvToString(rgFileQR.Value2).Split(Path.GetInvalidFileNameChars().Concat("\\/").ToArray()));
                        }
                        // The file name is the cell address or the cell value, with each character
                        // not allowed in a file name (path separators too) made "_" and ".png"
                        // appended, so every file stays in the run's folder.
                        string strImageFile = string.Format("{0}\\{1}.png", fileDirFullName, strFileName);
                        // Saved through a FileStream: Mono maps "\" paths (MONO_IOMAP) for managed
                        // file access only, and AddPicture below reads the file that way.
                        using (Image imgQR = GetQRCode(strQRValue, nSize, eccLevel))
                        using (FileStream stream = File.Create(strImageFile))
                        {
                            imgQR.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }
                }
            }
            // This pass rebuilds each file name with the same rules as the first pass, so both
            // must be changed together or AddPicture will look for files that were never written.
            if (chkToSheet.Checked)
            {
                string addrOutput = txtOutputRange.Text.Trim();
                Microsoft.Office.Interop.Excel.Range rgOutput = sht.get_Range(addrOutput);
                // The output keeps the layout of the input, e.g. input B2:C3 with start E2 puts
                // B3's picture at E3 and C2's at F2.
                Microsoft.Office.Interop.Excel.Range rgOutStart = sht.Cells[rgOutput.Row, rgOutput.Column];
                int rowOut = 0;
                int colOut = 0;
                for (int i = rowStart; i < rowEnd; i++)
                {
                    rowOut = i - rowStart;
                    for (int j = colStart; j < colEnd; j++)
                    {
                        colOut = j - colStart;
                        Microsoft.Office.Interop.Excel.Range rg = sht.Cells[i, j];
                        Microsoft.Office.Interop.Excel.Range rgFileQR = rg.get_Offset(offsetFileRow, offsetFileCol);
                        string strQRValue = ConvToString(rg.Value2);
                        if (strQRValue != "") 
                        {
                            string strFileName = rgFileQR.get_Address(System.Type.Missing, System.Type.Missing, XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing).Replace("$", "");
                            if (gbxFile.Enabled && cbxFileMethod.SelectedIndex != 0)
                            {
                                strFileName = string.Join("_", ConvToString(rgFileQR.Value2).Split(Path.GetInvalidFileNameChars().Concat("\\/").ToArray()));
                            }
                            string strImageFile = string.Format("{0}\\{1}.png", fileDirFullName, strFileName);
                            Microsoft.Office.Interop.Excel.Range rgOutCur = rgOutStart.get_Offset(rowOut, colOut);
                            // Left and Top are in points, so each picture sits at the top-left
                            // corner of its target cell.
                            float x = Convert.ToSingle((double)rgOutCur.Left);
                            float y = Convert.ToSingle((double)rgOutCur.Top);
                            float w = nSize;
                            // The picture is embedded rather than linked, and nSize is used as its
                            // width and height in points, e.g. 100 gives a 100 by 100 point shape.
                            Microsoft.Office.Interop.Excel.Shape oPicture = sht.Shapes.AddPicture(strImageFile, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, x, y, w, w);
                            oPicture.Width = w;
                            oPicture.Height = w;
                            // Only the row height changes, to fit the picture; the 400 maximum of
                            // numSize stays under Excel's 409-point row height limit, and column
                            // widths stay as they are.
                            rgOutCur.RowHeight = w;
                        }
                    }
                }
            }

            // Process.Start on a folder path opens it in the shell's file browser; it is offered
            // only when files were written to the chosen folder.
            if (chkToFile.Checked && MessageBox.Show("Would you open the output folder?", "Alert", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(fileDirFullName); 
            }
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Swallowing keys stops typing into the combo boxes, so SelectedIndex only changes by
        /// choosing an item from the list.
        /// </summary>
        private void Cbx_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        private void Cbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The size is saved on every change, and the label shows it as "(100px X 100px)" for 100.
        /// </summary>
        private void NumSize_ValueChanged(object sender, EventArgs e)
        {
            int size = (int)numSize.Value;
            RegEdit.SetQRCodeSize(size);
            lblSize.Text = string.Format("({0}px X {1}px)", size, size);
        }

        /// <summary>
        /// This saved index is what Init restores on the next show.
        /// </summary>
        private void CbxECCLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegEdit.SetQRCodeECCLevel(cbxECCLevel.SelectedIndex);
        }
    }
}
