// Stand-in for the Add-in Express add-in module (AddinExpress.MSO.ADXAddinModule): the component the
// host program creates and connects: it sets HostApplication, then calls RaiseAddinStartupComplete,
// and RaiseAddinBeginShutdown before disposing it.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public enum ADXOfficeHostApp
    {
        ohaExcel = 1
    }

    public class ADXAddinModule : Component
    {
        private IContainer container;
        private object hostApplication;

        public ADXAddinModule()
        {
            CurrentInstance = this;
        }

        /// <summary>The module created last; how a task pane's control reaches the add-in.</summary>
        public static ADXAddinModule CurrentInstance { get; private set; }

        public event EventHandler AddinStartupComplete;

        public event EventHandler AddinBeginShutdown;

        /// <summary>The host's application object; setting it connects the module's ADXExcelAppEvents to it.</summary>
        public object HostApplication
        {
            get { return hostApplication; }
            set
            {
                hostApplication = value;
                foreach (object component in GetContainer().Components)
                {
                    (component as ADXExcelAppEvents)?.Connect(value);
                }
            }
        }

        public string AddinName { get; set; }

        public bool HandleShortcuts { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public List<ADXTaskPane> TaskPanes { get; } = new List<ADXTaskPane>();

        /// <summary>The container the ribbon controls and other components of the module are added to.</summary>
        public virtual IContainer GetContainer()
        {
            return container ?? (container = new Container());
        }

        public void RaiseAddinStartupComplete()
        {
            AddinStartupComplete?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseAddinBeginShutdown()
        {
            AddinBeginShutdown?.Invoke(this, EventArgs.Empty);
        }
    }
}
