/*
 * Checks that the Email Sender ribbon button adds a protected form sheet with its controls and
 * sheet-module code, numbers the sheet when the name is taken, and restores screen updating when
 * writing the code fails.
 */
using System.Runtime.InteropServices;
using Microsoft.Vbe.Interop;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class EmailSenderTests
    {
        static Excel.Worksheet ClickEmailSender(Host host)
        {
            host.Click("button_email_sender");
            return host.Sheet;
        }

        [Fact]
        public void EmailSender_AddsProtectedFormSheetWithControlsAndSheetModule()
        {
            using (Host host = new Host())
            {
                // After the click, host.Sheet is the new sheet, read below for merged D4:G4 input,
                // hidden column H and rows from 25, and panes frozen below row 2.
                Excel.Worksheet ws = ClickEmailSender(host);

                Assert.Equal("Email Sender", ws.Name);
                Assert.True(ws.ProtectContents);
                Assert.Equal("To", ((Excel.Range)ws.Cells[4, 2]).Value);
                Assert.Equal("Body", ((Excel.Range)ws.Cells[8, 2]).Value);
                Assert.Equal("$D$4:$G$4", ((Excel.Range)ws.Cells[4, 4]).MergeArea.get_Address());
                Assert.True((bool)((Excel.Range)ws.Columns[8]).Hidden);
                Assert.True((bool)((Excel.Range)ws.Rows[25]).Hidden);
                Assert.False((bool)((Excel.Range)ws.Rows[24]).Hidden);
                Assert.True(host.App.ActiveWindow.FreezePanes);
                Assert.Equal(2, host.App.ActiveWindow.SplitRow);
                Assert.Equal(true, ((Excel.OptionButton)ws.Shapes.Item("optSendEmailWithOutlook").OLEFormat.Object).Value);
                Assert.Equal("Run", ((Excel.OLEObject.ActiveXControl)ws.Shapes.Item("btnSendEmail").OLEFormat.Object).Caption);
                VBComponent module = host.Component(ws.CodeName);
                string code = module.CodeModule.Lines[1, module.CodeModule.CountOfLines];
                Assert.Contains("Private Sub btnSendEmail_Click()", code);
                Assert.Contains("Private Sub btnAddSendTo_Click()", code);

                // A project that refuses the sheet's code still gets screen updating back.
                host.App.VBE.Changed += (s, e) => { if (s is CodeModule) throw new COMException("Programmatic access to Visual Basic Project is not trusted"); };
                // The handler throws the error Excel gives when VBA project access is not trusted
                // as soon as a CodeModule changes, so the click fails while writing the sheet's
                // code; it stays attached for the rest of this test.
                Assert.Throws<COMException>(() => ClickEmailSender(host));
                Assert.True(host.App.ScreenUpdating);
            }
        }

        [Fact]
        public void EmailSender_NameTakenInAnyCase_NumbersTheNewSheet()
        {
            using (Host host = new Host())
            {
                // Only the case differs from the name the button uses, yet the new sheet is
                // numbered (2), and a second click goes on to (3).
                host.Sheet.Name = "EMAIL SENDER";

                Assert.Equal("Email Sender (2)", ClickEmailSender(host).Name);
                Assert.Equal("Email Sender (3)", ClickEmailSender(host).Name);
            }
        }
    }
}
