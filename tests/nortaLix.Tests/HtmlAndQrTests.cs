/*
 * Tests FrmSheet2Html, which turns a chosen worksheet into HTML with its styles inline, and
 * CsUtils.AdjustHtml, which cleans up the exported HTML. It also tests FrmQRCode, which writes one
 * PNG per selected cell and can place matching pictures on the sheet. Each dialog opens from its
 * ribbon button through Host.Open and is driven through its controls. The QR test works in a
 * unique temporary folder and deletes it at the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nortaLix.Forms;
using nortaLix.Utils;
using Xunit;
using static nortaLix.Tests.Reflect;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class HtmlAndQrTests
    {
        [Fact]
        public void SheetToHtml_ConvertsTheChosenSheetWithItsStylesInline()
        {
            using (Host host = new Host())
            {
                var sheet1 = (Excel.Worksheet)host.App.ActiveWorkbook.Worksheets[1];
                var sheet2 = (Excel.Worksheet)host.App.ActiveWorkbook.Worksheets[2];
                sheet1.get_Range("A1").Value = "First";
                sheet2.get_Range("A1").Value = "Price";
                sheet2.get_Range("B1").Value = 12.5;
                sheet2.get_Range("B1").Interior.Color = 65535;
                sheet2.Activate();

                FrmSheet2Html frm = host.Open<FrmSheet2Html>("button_sht2html_ribbon");
                // The worksheet list starts on the active sheet, Sheet2 at index 1. Copy stays
                // disabled until HTML has been generated.
                Assert.Equal(1, Get<ComboBox>(frm, "cbxWorksheet").SelectedIndex);
                Assert.False(Get<Button>(frm, "btnCopy").Enabled);
                Get<Button>(frm, "btnGenHtml").PerformClick();
                string html = Get<RichTextBox>(frm, "rtxHtml").Text;
                Assert.Contains("<title>Sheet2</title>", html);
                Assert.Contains("<td>Price</td>", html);
                // B1's fill becomes the class xl65. Its rule appears inside the page's own style,
                // and no stylesheet link is left.
                Assert.Contains("<td class=\"xl65\">12.5</td>", html);
                Assert.Contains(".xl65 {background:#FFFF00}", html);
                Assert.DoesNotContain("<link", html);

                Get<ComboBox>(frm, "cbxWorksheet").SelectedIndex = 0;
                Get<Button>(frm, "btnGenHtml").PerformClick();
                Assert.Contains("<td>First</td>", Get<RichTextBox>(frm, "rtxHtml").Text);
                // A style rule with an empty body is dropped, leaving an empty style element.
                Assert.Equal("<html><head><style></style></head><body></body></html>",
                    CsUtils.AdjustHtml("<html><head><style>td {}</style></head><body></body></html>", Path.GetTempPath()));
            }
        }

        [Fact]
        public void QRCode_WritesPngsAndPlacesPicturesForThreeCells()
        {
            // A unique root keeps PNGs from earlier runs out of the file counts below.
            string root = Path.Combine(Path.GetTempPath(), "qrtest" + Guid.NewGuid().ToString("N"));
            string folder = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
            using (Host host = new Host())
            {
                var sheet = host.Sheet;
                sheet.get_Range("A1").Value = "https://a";
                sheet.get_Range("A2").Value = "https://b";
                sheet.get_Range("A3").Value = 3;
                sheet.get_Range("A1:A3").Select();

                FrmQRCode frm = host.Open<FrmQRCode>("button_qrcode_ribbon");
                // For the selection A1:A3 the output range defaults to B1, the next column over.
                Assert.Equal("B1", Get<TextBox>(frm, "txtOutputRange").Text);
                Get<CheckBox>(frm, "chkToSheet").Checked = true;
                Get<CheckBox>(frm, "chkToFile").Checked = true;
                Get<TextBox>(frm, "txtOutputPath").Text = folder;
                Get<NumericUpDown>(frm, "numSize").Value = 40;
                // Host.Boxes closes any message box the run shows, so the click does not block.
                Host.Boxes(() => Get<Button>(frm, "btnGenerate").PerformClick());

                // Without MONO_IOMAP the code's "\" separators stay in the names, so look for them too.
                string[] files = Directory.GetFiles(root, "*.png", SearchOption.AllDirectories)
                    .OrderBy(f => f).ToArray();
                // Each cell gives one file named after its address, A1 to A3.
                Assert.Equal(new[] { "A1.png", "A2.png", "A3.png" }, files.Select(f => f.Substring(f.LastIndexOfAny(new[] { '/', '\\' }) + 1)));
                using (var png = new Bitmap(files[0]))
                {
                    Assert.Equal(40, png.Width);
                }
                Excel.Shape[] pictures = sheet.Shapes.Cast<Excel.Shape>().ToArray();
                Assert.Equal(3, pictures.Length);
                // The third picture's top lines up with B3, beside its cell A3.
                Assert.Equal((double)sheet.get_Range("B3").Top, pictures[2].Top, 3);
                Assert.Equal(40.0, (double)sheet.get_Range("B2").RowHeight, 3);

                // Names taken from cells stay inside the run's folder, separators and all.
                sheet.get_Range("C1").Value = "../../up";
                sheet.get_Range("C2").Value = "b/c";
                sheet.get_Range("C3").Value = "d";
                Get<TextBox>(frm, "txtFileRange").Text = "C1:C3";
                Get<ComboBox>(frm, "cbxFileMethod").SelectedIndex = 1;
                Host.Boxes(() => Get<Button>(frm, "btnGenerate").PerformClick());
                files = Directory.GetFiles(root, "*.png", SearchOption.AllDirectories).Select(f => f.Replace('\\', '/')).ToArray();
                // There are six files: the three from the first run plus three named from C1:C3.
                // Every one lands in the output folder with the Sheet1_ prefix, whatever ".." or
                // "/" the cell holds.
                Assert.Equal(6, files.Length);
                Assert.All(files, f => Assert.StartsWith(folder + "/Sheet1_", f));

                Get<CheckBox>(frm, "chkToSheet").Checked = false;
                Get<Button>(frm, "btnClose").PerformClick();
                // Closing the dialog stores the To Sheet choice, and RegEdit.IsQRCodeToSheet reads
                // it back as off.
                Assert.False(RegEdit.IsQRCodeToSheet());
                Get<CheckBox>(frm, "chkToSheet").Checked = true;
            }
            Directory.Delete(root, true);
        }

        [Fact]
        public void AdjustHtml_DropsNoiseAndPutsTheStylesheetInline()
        {
            string dir = Path.Combine(Path.GetTempPath(), "adjust" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Writes the stylesheet that the test page's link names, so AdjustHtml can read it
            // from dir.
            File.WriteAllText(dir + "\\stylesheet.css", ".xl65 {color:red}");
            string html = "<html>\r\n<head>\r\n<meta http-equiv=Content-Type content=\"text/html\">\r\n<meta name=ProgId content=Excel.Sheet>\r\n"
                + "<link rel=Main-File href=\"../a.htm\">\r\n<link rel=Stylesheet href=stylesheet.css>\r\n<script>x()</script>\r\n"
                + "<style>\r\n<!--old-->\r\n</style>\r\n</head>\r\n<body>\r\n<!--note-->\r\n<table>\r\n<tr><td class=xl65>1</td></tr>\r\n</table>\r\n</body>\r\n</html>\r\n";
            // Line breaks, comments, the ProgId meta, both links and the script are removed. The
            // old style contents are replaced by the stylesheet's text, and attribute values gain
            // quotes.
            Assert.Equal("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html\"><style>.xl65 {color:red}</style></head>"
                + "<body><table><tr><td class=\"xl65\">1</td></tr></table></body></html>", CsUtils.AdjustHtml(html, dir));
            File.Delete(dir + "\\stylesheet.css");
            Directory.Delete(dir);
        }
    }
}
