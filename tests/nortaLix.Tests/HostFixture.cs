using System;
using System.Linq;
using AddinExpress.MSO;
using Microsoft.Vbe.Interop;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nortaLix.Tests
{
    /// <summary>
    /// Creates the Excel stand-in with Book1 and Module1 active, and connects the add-in to it as the
    /// host does.
    /// </summary>
    public sealed class Host : IDisposable
    {
        public Excel.Application App { get; } = new Excel.Application();
        public AddinModule Addin { get; }
        public VBComponent Module1 { get; }

        public Host()
        {
            Excel.Workbook wb = App.Workbooks.Add();
            Module1 = wb.VBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_StdModule);
            App.VBE.ActiveCodePane = Module1.CodeModule.CodePane;
            Addin = new AddinModule();
            Addin.HostApplication = App;
            Addin.RaiseAddinStartupComplete();
        }

        public ADXRibbonTab Tab
        {
            get { return Addin.GetContainer().Components.OfType<ADXRibbonTab>().First(); }
        }

        public string Code
        {
            get { return Module1.CodeModule.Lines[1, Module1.CodeModule.CountOfLines].Replace("\r\n", "\n"); }
        }

        public void Dispose()
        {
            Addin.RaiseAddinBeginShutdown();
            Addin.Dispose();
        }
    }
}
