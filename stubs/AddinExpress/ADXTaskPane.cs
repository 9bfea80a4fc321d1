// Stand-in for the Add-in Express task pane (AddinExpress.MSO.ADXTaskPane): when Visible turns true it
// creates the control ControlProgID names from the loaded assemblies and shows it in a window.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public class ADXTaskPane : Component
    {
        private Form window;
        private bool visible;

        public ADXTaskPane(IContainer container)
        {
            container?.Add(this);
        }

        public string ControlProgID { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public string Title { get; set; }

        public int Width { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                {
                    Show();
                }
                else
                {
                    window?.Hide();
                }
            }
        }

        private void Show()
        {
            if (window == null)
            {
                // Add-in Express has Office create the registered COM control with this ProgID
                // inside an Office task pane in the host window; this stub instead creates the
                // .NET type FindControlType finds, through its parameterless constructor, and
                // shows it in a separate form 600 pixels tall.
                var control = (Control)Activator.CreateInstance(FindControlType());
                control.Dock = DockStyle.Fill;
                window = new Form { Text = Title, Width = Width, Height = 600 };
                window.Controls.Add(control);
                window.FormClosing += Window_FormClosing;
            }
            window.Show();
            window.Activate();
        }

        /// <summary>The type whose full name is ControlProgID, or else whose ProgIdAttribute is.</summary>
        private Type FindControlType()
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly assembly in assemblies)
            {
                Type type = assembly.GetType(ControlProgID);
                if (type != null)
                {
                    return type;
                }
            }
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types;
                }
                foreach (Type type in types)
                {
                    if (type != null && ((ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute)))?.Value == ControlProgID)
                    {
                        return type;
                    }
                }
            }
            throw new InvalidOperationException("No control with ProgID " + ControlProgID);
        }

        private void Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                window?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
