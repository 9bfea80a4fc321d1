/*
 * Drives the add-in's message-box builder dialogs through a Host and checks the VBA text they
 * produce. Each test opens a builder from a ribbon entry and fills its inputs. It then either
 * inserts the snippet straight into the code at the cursor (btnInsert) or goes through btnCopy and
 * the custom-procedure dialog. That dialog wraps the snippet in a Sub and can attach the macro to
 * a new button or to a selected shape. The helpers at the top flatten control trees into
 * pipe-joined text and normalise VBE line breaks to "\n", so the assertions can compare plain
 * strings.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Vbe.Interop;
using nortaLix.Forms;
using Xunit;
using static nortaLix.Tests.Reflect;
using Excel = Microsoft.Office.Interop.Excel;

namespace nortaLix.Tests
{
    public class MsgBoxBuilderTests
    {
        /// <summary>
        /// Flattens depth-first: the control itself comes first, then each child's whole subtree in
        /// order. A panel holding a label and a button gives [panel, label, button].
        /// </summary>
        static Control[] All(Control ctrl)
        {
            return new[] { ctrl }.Concat(ctrl.Controls.Cast<Control>().SelectMany(All)).ToArray();
        }

        /// <summary>
        /// Wraps the joined texts in pipes so that Contains("|Confirm|") matches a whole control
        /// text and not a fragment. Texts "Confirm" and "OK" give "|Confirm|OK|", and a control
        /// with empty text adds "||".
        /// </summary>
        static string Texts(Control ctrl)
        {
            return "|" + string.Join("|", All(ctrl).Select(c => c.Text)) + "|";
        }

        /// <summary>
        /// The click must leave the builder form in place, because the form is fetched by name
        /// right after it.
        /// </summary>
        static FrmMsgBoxBuilder Open(Host host, string idOrCaption)
        {
            host.Click(idOrCaption);
            return Get<FrmMsgBoxBuilder>(host.Addin, "dlgMsgboxBuilder");
        }

        /// <summary>
        /// Only works after btnCopy has opened the custom-procedure dialog. The option picks where
        /// the wrapped macro goes before Insert is pressed.
        /// </summary>
        static void Finish(Host host, string option)
        {
            FrmCustomProc proc = Get<FrmCustomProc>(host.Addin, "dlgCustomProc");
            Get<RadioButton>(proc, option).Checked = true;
            Get<Button>(proc, "btnInsert").PerformClick();
        }

        /// <summary>
        /// Reads every line from 1 to CountOfLines and turns CRLF into LF, so the expected strings
        /// below can use "\n".
        /// </summary>
        static string Text(VBComponent comp)
        {
            return comp.CodeModule.Lines[1, comp.CodeModule.CountOfLines].Replace("\r\n", "\n");
        }

        [Fact]
        public void FileDialogBox_InsertsAtCursor_ThenAsButtonMacro()
        {
            using (Host host = new Host())
            {
                FrmMsgBoxBuilder frm = Open(host, "ui_filedialogbox");
                Get<Button>(frm, "btnInsert").PerformClick();
                Assert.StartsWith("Dim FilePath As String\n\nWith Application.FileDialog(msoFileDialogOpen)\n", host.Code);

                Get<TextBox>(frm, "txtFileDialogBoxTitle").Text = "Pick a file";
                Get<CheckBox>(frm, "chkAddFilter").Checked = true;
                Get<TextBox>(frm, "txtFilterName").Text = "Excel";
                Get<TextBox>(frm, "txtFilterCriteria").Text = "*.xlsx";
                Get<Button>(frm, "btnAddFilter").PerformClick();
                Assert.Contains("|Pick a file|", Texts(Get<Control>(frm, "fileDialogBoxPreview")));
                // The preview shows the filter as "Name (criteria)", while the generated code
                // passes name and criteria as two separate Filters.Add arguments.
                Assert.Contains("|Excel (*.xlsx)|", Texts(Get<Control>(frm, "fileDialogBoxPreview")));
                Get<Button>(frm, "btnCopy").PerformClick();
                Finish(host, "optButton");

                // Inside the Sub, blank snippet lines become four-space lines, and the settings
                // lines come before the snippet body.
                Assert.StartsWith("Sub ShowFileDialog_1()\n    Application.ScreenUpdating = False\n    Application.Calculation = xlManual\n    \n"
                    + "    Dim FilePath As String\n    \n    With Application.FileDialog(msoFileDialogOpen)\n        .Title = \"Pick a file\"\n"
                    + "        .AllowMultiSelect = False\n        .Filters.Add \"Excel\", \"*.xlsx\"\n", host.Code);
                // Item(1) is the first shape on the sheet, so this relies on the new button being
                // the only shape there.
                Excel.Shape shp = host.Sheet.Shapes.Item(1);
                Assert.Equal("Show FileDialog", shp.TextFrame.Characters().Text);
                // OnAction qualifies the macro with the workbook and module names.
                Assert.Equal("'Book1'!Module1.ShowFileDialog_1", shp.OnAction);
            }
        }

        [Fact]
        public void MessageAndInputBoxTabs_PreviewFollowsInputs_InsertAtCursor()
        {
            using (Host host = new Host())
            {
                FrmMsgBoxBuilder frm = Open(host, "ui_filedialogbox");
                // The form is opened from the file-dialog entry and then switched to the
                // message-box tab by index.
                frm.TabControlIndex = 0;
                Get<TextBox>(frm, "txtMsgBoxTitle").Text = "Confirm";
                Get<TextBox>(frm, "txtMsgBoxText").Text = "Delete rows?";
                Get<Button>(frm, "btnQuestion").PerformClick();
                Get<Button>(frm, "btnNoAtYesNo").PerformClick();
                Control preview = Get<Control>(frm, "msgboxPreview");
                Assert.Contains("|Confirm|", Texts(preview));
                Assert.Contains("|Delete rows?|", Texts(preview));
                Assert.Equal(new[] { "No", "Yes" }, All(preview).OfType<Button>().Select(b => b.Text));
                // The No button was picked as the default, and it is the one drawn with a border
                // size of 2. The same choice shows up below as vbDefaultButton2.
                Assert.Equal(2, All(preview).OfType<Button>().First().FlatAppearance.BorderSize);
                Get<Button>(frm, "btnInsert").PerformClick();
                // Icon, button set and default are joined with "+", and the Select Case gets one
                // empty Case per button.
                Assert.StartsWith("Dim answer As Integer\n\nanswer = MsgBox(\"Delete rows?\", vbQuestion + vbYesNo + vbDefaultButton2, \"Confirm\")\n\n"
                    + "Select Case answer\n    Case vbYes\n    Case vbNo\nEnd Select", host.Code);

                frm.TabControlIndex = 1;
                Get<TextBox>(frm, "txtInputBoxTitle").Text = "Qty";
                Get<TextBox>(frm, "txtInputBoxText").Text = "How many?";
                Get<TextBox>(frm, "txtDefaultValue").Text = "1";
                Get<RadioButton>(frm, "radNumber").PerformClick();
                Assert.Contains("|Qty|", Texts(Get<Control>(frm, "inputboxPreview")));
                Assert.Contains("|How many?|", Texts(Get<Control>(frm, "inputboxPreview")));
                Get<Button>(frm, "btnInsert").PerformClick();
                // Choosing Number changes the declared type to Double and adds Type:=1 with an
                // explanatory comment line.
                Assert.StartsWith("Dim answer As Double\n\n' Type:1 - Number\nanswer = Application.InputBox(\"How many?\", \"Qty\", \"1\", Type:=1)\n", host.Code);
            }
        }

        [Fact]
        public void SelectBox_CommaList_CreatesUserFormAndButtonMacro()
        {
            using (Host host = new Host())
            {
                host.Sheet.get_Range("A1").Value = "Tea";
                host.Sheet.get_Range("A2").Value = "Milk";
                // The selected range gives the range source its items, Tea and Milk.
                host.Sheet.get_Range("A1:A2").Select();
                FrmMsgBoxBuilder frm = Open(host, "ui_selectbox");
                // A value excluded from the range source stays excluded after a look at the other sources.
                Get<RadioButton>(frm, "optFromRange").Checked = true;
                Get<CheckBox>(frm, "chkExcludeList").Checked = true;
                Get<ListBox>(frm, "lstSelectBox").SelectedItem = "Tea";
                // btnDown moves the selected item into lstExcludeList.
                Get<Button>(frm, "btnDown").PerformClick();
                Get<RadioButton>(frm, "optListWorksheets").Checked = true;
                Get<RadioButton>(frm, "optCommaSeparatedList").Checked = true;
                Get<RadioButton>(frm, "optFromRange").Checked = true;
                Assert.Equal(new[] { "Tea" }, Get<ListBox>(frm, "lstExcludeList").Items.Cast<string>());
                Get<RadioButton>(frm, "optCommaSeparatedList").Checked = true;
                Get<TextBox>(frm, "txtSelectBoxTitle").Text = "Pick a colour";
                Get<TextBox>(frm, "txtSelectBoxText").Text = "Choose one";
                Get<TextBox>(frm, "txtCommaSeparatedList").Text = "Red, Green, Blue";
                Get<ComboBox>(frm, "cbxDefault1").Text = "Green";
                ListBox preview = All(Get<Control>(frm, "selectboxPreview")).OfType<ListBox>().Single();
                Assert.Equal(new[] { "Red", "Green", "Blue" }, preview.Items.Cast<string>());
                Assert.Equal("Green", preview.SelectedItem);
                Get<Button>(frm, "btnCopy").PerformClick();
                TextBox name = Get<TextBox>(Get<FrmCustomProc>(host.Addin, "dlgCustomProc"), "txtMacroName");
                // A leading digit makes the macro name invalid. Exactly one error box appears, and
                // no UserForm1 is left behind, so the name check runs before any form is built.
                name.Text = "1" + name.Text;
                Assert.Single(Host.Boxes(() => Finish(host, "optButton")), "Error: For 'Macro Name', You must use a letter as the first character.");
                Assert.DoesNotContain(host.App.ActiveWorkbook.VBProject.VBComponents.Cast<VBComponent>(), c => c.Name == "UserForm1");
                // A name of the new form's own procedures passed the check before the form existed.
                name.Text = "btnOK_Click";
                // No message box appears this time.
                Assert.Empty(Host.Boxes(() => Finish(host, "optButton")));

                VBComponent form = host.Component("UserForm1");
                Assert.Equal("Pick a colour", form.Properties.Item("Caption").Value);
                Assert.Equal(new[] { "lblPrompt", "lstItem", "btnOK", "btnCancel" },
                    ((Microsoft.Vbe.Interop.Forms.UserForm)form.Designer).Controls.Cast<Microsoft.Vbe.Interop.Forms.Control>().Select(c => c.Name));
                // Items from the comma list are trimmed of their surrounding spaces, and the form
                // code selects the item named in cbxDefault1.
                Assert.Contains("    For Each item In Array(\"Red\", \"Green\", \"Blue\")\n        lstItem.AddItem item\n        If item = \"Green\" Then\n", Text(form));
                // When a form is made, the button macro does nothing except show it.
                Assert.Equal("Sub btnOK_Click()\n    Application.ScreenUpdating = False\n    Application.Calculation = xlManual\n    \n"
                    + "    UserForm1.Show\n    \n    Application.ScreenUpdating = True\n    Application.Calculation = xlAutomatic\nEnd Sub", host.Code.TrimEnd());

                // A shape insert with no shape selected creates nothing; the retry on a shape makes one form.
                Get<Button>(Open(host, "ui_selectbox"), "btnCopy").PerformClick();
                FrmCustomProc proc = Get<FrmCustomProc>(host.Addin, "dlgCustomProc");
                Get<RadioButton>(proc, "optShape").Checked = true;
                Get<TextBox>(proc, "txtMacroName").Text = "PickShape";
                // The missing shape is reported in a single box, and the dialog stays visible so
                // the same Insert can be retried.
                Assert.Single(Host.Boxes(() => Get<Button>(proc, "btnInsert").PerformClick()), "Error: Please select a shape.");
                Assert.True(proc.Visible);
                Excel.Shape shape = host.Sheet.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 300, 200, 80, 40);
                shape.Select();
                Assert.Empty(Host.Boxes(() => Get<Button>(proc, "btnInsert").PerformClick()));
                // Only UserForm1 and UserForm2 exist, so the failed shape attempt created no form.
                Assert.Equal(new[] { "UserForm1", "UserForm2" }, host.App.ActiveWorkbook.VBProject.VBComponents.Cast<VBComponent>()
                    .Where(c => c.Type == vbext_ComponentType.vbext_ct_MSForm).Select(c => c.Name));
                // The selected shape, not a new button, receives the macro.
                Assert.Equal("'Book1'!Module1.PickShape", shape.OnAction);
                Assert.Contains("Sub PickShape()\n    Application.ScreenUpdating = False\n    Application.Calculation = xlManual\n    \n    UserForm2.Show\n", host.Code);
            }
        }

        [Theory]
        [InlineData("Hide Sheets", "            ws.Visible = False\n", false)]
        [InlineData("Delete Sheets", "            Application.DisplayAlerts = False\n            ws.Delete\n            Application.DisplayAlerts = True\n", false)]
        [InlineData("Save Sheets as PDF & Email", "            Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _\n", true)]
        public void SelectBoxMenuEntry_ListsSheetsWithAction_HelpersOnlyInForm(string entry, string action, bool helpers)
        {
            using (Host host = new Host())
            {
                host.Addin.ShowCustomProcForLoop(host.Addin, "", Enum_Loops.Cells, "Run", "Run", 0, 0, true, true, true);
                FrmMsgBoxBuilder frm = Open(host, entry);
                Get<CheckBox>(frm, "chkExcludeList").Checked = true;
                Get<ListBox>(frm, "lstSelectBox").SelectedItem = "Sheet2";
                Get<Button>(frm, "btnDown").PerformClick();
                Get<ComboBox>(frm, "cbxDefaultWorksheet").Text = "Sheet3";
                Get<Button>(frm, "btnCopy").PerformClick();
                Finish(host, "optButton");

                string form = Text(host.Component("UserForm1"));
                // The excluded sheet becomes an If ws.Name <> guard, and the default sheet becomes
                // the preselected item.
                Assert.Contains("        If ws.Name <> \"Sheet2\" Then\n            lstItem.AddItem ws.Name\n            If ws.Name = \"Sheet3\" Then\n", form);
                // The entry's action runs once for each sheet taken from the list, indented twelve
                // spaces inside the loop.
                Assert.Contains("            Set ws = ThisWorkbook.Worksheets(lstItem.List(i))\n" + action, form);
                // Both helpers must be present when helpers is true. For the other entries, at
                // least one of them is absent.
                Assert.Equal(helpers, form.Contains("\nFunction SaveSheet(") && form.Contains("\nSub Send_Email("));
                Assert.Contains("UserForm1.Show", host.Code);
                Assert.DoesNotContain("SaveSheet", host.Code);
                // The macro in the main module only shows the form and never references the
                // helpers.
                Assert.DoesNotContain("Send_Email", host.Code);
            }
        }

        [Theory]
        [InlineData(false, true, false, "Application.EnableEvents = False\n\nDim FilePath", "End With\n\n\nApplication.EnableEvents = True")]
        [InlineData(true, true, true, "Application.DisplayAlerts = False\nApplication.EnableEvents = False\nApplication.ScreenUpdating = False\n\nDim",
            "\nApplication.DisplayAlerts = True\nApplication.EnableEvents = True\nApplication.ScreenUpdating = True")]
        public void FinishingDialog_SwitchesOffAndRestoresEachChosenSetting(bool alerts, bool events, bool screen, string start, string end)
        {
            using (Host host = new Host())
            {
                FrmMsgBoxBuilder frm = Open(host, "ui_filedialogbox");
                Get<Button>(frm, "btnCopy").PerformClick();
                FrmCustomProc proc = Get<FrmCustomProc>(host.Addin, "dlgCustomProc");
                Get<RadioButton>(proc, "optEvent").Checked = true;
                Get<CheckBox>(proc, "chkDisableAlerts").Checked = alerts;
                Get<CheckBox>(proc, "chkDisableEvents").Checked = events;
                Get<CheckBox>(proc, "chkDisableScreenUpdating").Checked = screen;
                // Calculation is left unchecked, so neither expected string contains a Calculation
                // line.
                Get<CheckBox>(proc, "chkDisableAutomaticCalculations").Checked = false;
                Get<Button>(proc, "btnInsert").PerformClick();

                // Every line is trimmed so that the start and end strings can ignore indentation.
                string code = string.Join("\n", Text(host.Component("Sheet1")).Split('\n').Select(l => l.Trim()));
                Assert.StartsWith("Private Sub Worksheet_Change(ByVal Target As Range)\n" + start, code);
                Assert.EndsWith(end + "\nEnd Sub", code.TrimEnd());
            }
        }
    }
}
