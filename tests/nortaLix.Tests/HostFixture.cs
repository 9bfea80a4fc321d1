using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        public Excel.Worksheet Sheet
        {
            get { return (Excel.Worksheet)App.ActiveSheet; }
        }

        /// <summary>The tab's control whose Id, Caption or Tag2 is key, looking at children before their parent.</summary>
        public ADXRibbonCustomControl Ribbon(string key)
        {
            return Find(Tab, key);
        }

        static ADXRibbonCustomControl Find(ADXRibbonCustomControl ctrl, string key)
        {
            ADXRibbonCustomControl found = ctrl.Controls.Select(c => Find(c, key)).FirstOrDefault(c => c != null);
            return found ?? (ctrl.Id == key || ctrl.Caption == key || (ctrl.Tag2 as string) == key ? ctrl : null);
        }

        public void Click(string key)
        {
            Ribbon(key).PerformClick(false);
        }

        /// <summary>Clicks the ribbon control and returns the one open form of type T.</summary>
        public T Open<T>(string key) where T : Form
        {
            Click(key);
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>Runs act, closing each message box it shows; returns them as "title: text".</summary>
        public static string[] Boxes(Action act)
        {
            var boxes = new System.Collections.Generic.List<string>();
            using (var timer = new Timer { Interval = 100, Enabled = true })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box != null)
                    {
                        boxes.Add(box.Text + ": " + Reflect.Get<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                act();
            }
            return boxes.ToArray();
        }

        public VBComponent Component(string name)
        {
            return App.ActiveWorkbook.VBProject.VBComponents.Cast<VBComponent>().Single(c => c.Name == name);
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

    public static class Reflect
    {
        /// <summary>The field called name, or else the control of that name anywhere inside owner.</summary>
        public static T Get<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return (T)(field != null ? field.GetValue(owner) : ((Control)owner).Controls.Find(name, true).Single());
        }
    }
}
