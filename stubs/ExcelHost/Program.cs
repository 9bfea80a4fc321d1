// The stand-in host for Excel (not Excel): a small Windows Forms program that does Excel's part. It
// creates the in-memory Excel stand-in with Book1 (Sheet1 to Sheet3, Module1's code pane active),
// loads nortaLix.AddinModule and connects it as Add-in Express would, and shows the add-in's ribbon
// tab, the active sheet and a VBA editor panel in one window.
using System;
using Microsoft.Vbe.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using WinForms = System.Windows.Forms;

namespace ExcelHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            WinForms.Application.EnableVisualStyles();
            WinForms.Application.SetCompatibleTextRenderingDefault(false);
            // As Windows Forms does on Windows, an exception in one of the add-in's windows is shown, not fatal.
            WinForms.Application.SetUnhandledExceptionMode(WinForms.UnhandledExceptionMode.CatchException);
            WinForms.Application.ThreadException += (sender, e) => Try("The add-in", () => throw e.Exception);
            // The AI generators ask the stand-in service (stubs/AiService/aiservice.py, port 8765).
            nortaLix.Utils.RegEdit.SetValue(nortaLix.Utils.RegEdit.AI_URL, "http://127.0.0.1:8765/");

            var app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Add();
            VBComponent module1 = wb.VBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_StdModule);
            app.VBE.ActiveCodePane = module1.CodeModule.CodePane;

            using (var form = new HostForm(app))
            {
                var addin = new nortaLix.AddinModule();
                addin.HostApplication = app;
                try
                {
                    addin.RaiseAddinStartupComplete();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("The add-in's start-up failed: " + ex);
                }
                form.ShowRibbon(addin);
                form.FormClosed += (sender, e) =>
                {
                    addin.RaiseAddinBeginShutdown();
                    addin.Dispose();
                };
                WinForms.Application.Run(form);
            }
        }

        /// <summary>Runs a user action; what it throws goes to the console and, unless quiet, to a message box.</summary>
        internal static void Try(string what, Action action, bool quiet = false)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.WriteLine(what + " failed: " + ex);
                if (!quiet)
                {
                    WinForms.MessageBox.Show(ex.Message, what, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Error);
                }
            }
        }
    }
}
