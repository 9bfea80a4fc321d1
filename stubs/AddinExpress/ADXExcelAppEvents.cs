// Stand-in for the Add-in Express Excel events component (AddinExpress.MSO.ADXExcelAppEvents): passes
// on the Excel stand-in's application events once the module's HostApplication is set.
using System.ComponentModel;
using Microsoft.Office.Interop.Excel;

namespace AddinExpress.MSO
{
    public delegate void ADXExcelSheet_EventHandler(object sender, object sheet, object range);

    public delegate void ADXHostActiveObject_EventHandler(object sender, object hostObj);

    public delegate void ADXHostWindow_EventHandler(object sender, object hostObj, object window);

    /// <summary>
    /// Passes on only four application events, and only after Connect is called; the Add-in Express
    /// component offers many more, such as SheetChange and WorkbookBeforeClose, and connects to the
    /// host application by itself.
    /// </summary>
    public class ADXExcelAppEvents : Component
    {
        private _Application application;

        public ADXExcelAppEvents(IContainer container)
        {
            container?.Add(this);
        }

        public event ADXExcelSheet_EventHandler SheetSelectionChange;

        public event ADXHostActiveObject_EventHandler SheetActivate;

        public event ADXHostActiveObject_EventHandler WorkbookActivate;

        public event ADXHostWindow_EventHandler WindowResize;

        /// <summary>Moves the subscriptions to the given host application (the Excel stand-in's).</summary>
        internal void Connect(object hostApplication)
        {
            if (application != null)
            {
                application.SheetSelectionChange -= Application_SheetSelectionChange;
                application.SheetActivate -= Application_SheetActivate;
                application.WorkbookActivate -= Application_WorkbookActivate;
                application.WindowResize -= Application_WindowResize;
            }
            application = hostApplication as _Application;
            if (application != null)
            {
                application.SheetSelectionChange += Application_SheetSelectionChange;
                application.SheetActivate += Application_SheetActivate;
                application.WorkbookActivate += Application_WorkbookActivate;
                application.WindowResize += Application_WindowResize;
            }
        }

        private void Application_SheetSelectionChange(object sheet, Range target)
        {
            SheetSelectionChange?.Invoke(this, sheet, target);
        }

        private void Application_SheetActivate(object sheet)
        {
            SheetActivate?.Invoke(this, sheet);
        }

        private void Application_WorkbookActivate(Workbook workbook)
        {
            WorkbookActivate?.Invoke(this, workbook);
        }

        private void Application_WindowResize(Workbook workbook, Window window)
        {
            WindowResize?.Invoke(this, workbook, window);
        }
    }
}
