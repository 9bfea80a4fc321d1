// Stand-in for Microsoft.Vbe.Interop (the VBA editor's object model): the editor, its projects and
// their components, kept in memory. A host builds a project with `new VBProject(vbe)` and
// `VBComponents.Add`, sets `VBE.ActiveCodePane`, and redraws on `VBE.Changed`.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Vbe.Interop.Forms;

namespace Microsoft.Vbe.Interop
{
    public enum vbext_ComponentType
    {
        vbext_ct_StdModule = 1,
        vbext_ct_MSForm = 3,
        vbext_ct_Document = 100
    }

    public class VBE
    {
        private CodePane activeCodePane;

        /// <summary>Raised after module text, the components of a project or the active pane change; sender is what changed.</summary>
        public event EventHandler Changed;

        /// <summary>The VBA version, as named in the editor's registry key (VBA\7.1\Common).</summary>
        public string Version => "7.1";

        public VBProject ActiveVBProject { get; set; }

        public VBComponent SelectedVBComponent { get; private set; }

        public CodePane ActiveCodePane
        {
            get { return activeCodePane; }
            set
            {
                activeCodePane = value;
                if (value != null)
                {
                    ActiveVBProject = value.CodeModule.Parent.Collection.Parent;
                }
                OnChanged(this);
            }
        }

        internal void Select(VBComponent component)
        {
            SelectedVBComponent = component;
            OnChanged(component);
        }

        /// <summary>
        /// Handlers of Changed run inside the setter, Add, Remove or Name change that raised it, so
        /// an exception they throw comes out of that call; the editor's own VBE object has no such
        /// event.
        /// </summary>
        internal void OnChanged(object sender)
        {
            Changed?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class VBProject
    {
        public VBProject(VBE vbe, string name = "VBAProject")
        {
            VBE = vbe;
            Name = name;
            VBComponents = new VBComponents(this);
        }

        public VBE VBE { get; }

        public string Name { get; set; }

        public VBComponents VBComponents { get; }
    }

    public class VBComponents : IEnumerable
    {
        private readonly List<VBComponent> items = new List<VBComponent>();

        internal VBComponents(VBProject parent)
        {
            Parent = parent;
        }

        public VBProject Parent { get; }

        public int Count => items.Count;

        /// <summary>Adds a component with the next free default name (Module1, UserForm1, Sheet1...).</summary>
        public VBComponent Add(vbext_ComponentType ComponentType)
        {
            string prefix = ComponentType == vbext_ComponentType.vbext_ct_StdModule ? "Module"
                : ComponentType == vbext_ComponentType.vbext_ct_MSForm ? "UserForm" : "Sheet";
            int n = 1;
            while (items.Exists(c => string.Equals(c.Name, prefix + n, StringComparison.OrdinalIgnoreCase)))
            {
                n++;
            }
            var component = new VBComponent(this, ComponentType, prefix + n);
            items.Add(component);
            OnChanged(this);
            return component;
        }

        public void Remove(VBComponent VBComponent)
        {
            if (!items.Remove(VBComponent))
            {
                return;
            }
            VBE vbe = Parent.VBE;
            if (vbe != null && vbe.ActiveCodePane == VBComponent.CodeModule.CodePane)
            {
                vbe.ActiveCodePane = null;
            }
            OnChanged(this);
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal void OnChanged(object sender)
        {
            Parent.VBE?.OnChanged(sender);
        }
    }

    public interface _VBComponent
    {
        CodeModule CodeModule { get; }
    }

    public class VBComponent : _VBComponent
    {
        private string name;

        internal VBComponent(VBComponents collection, vbext_ComponentType type, string name)
        {
            Collection = collection;
            Type = type;
            this.name = name;
            CodeModule = new CodeModule(this);
            Properties = new Properties();
            if (type == vbext_ComponentType.vbext_ct_MSForm)
            {
                Designer = new UserForm();
                Properties.Item("Caption").Value = name;
            }
        }

        public VBComponents Collection { get; }

        /// <summary>Refuses a name another component has (any case) or that is not a VBA identifier.</summary>
        public string Name
        {
            get { return name; }
            set
            {
                bool taken = Collection.Cast<VBComponent>().Any(c => c != this && string.Equals(c.Name, value, StringComparison.OrdinalIgnoreCase));
                if (taken || !Regex.IsMatch(value, "^[A-Za-z][A-Za-z0-9_]{0,30}$"))
                {
                    throw new ArgumentException("The name '" + value + "' is taken or is not a valid name.");
                }
                name = value;
                Collection.OnChanged(this);
            }
        }

        public vbext_ComponentType Type { get; }

        public CodeModule CodeModule { get; }

        public Properties Properties { get; }

        /// <summary>The form designer (a <see cref="UserForm"/>) of an MSForm component; null otherwise.</summary>
        public object Designer { get; }

        public void Activate()
        {
            Collection.Parent.VBE?.Select(this);
        }
    }

    public class Properties
    {
        private readonly Dictionary<string, Property> items = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// An unknown name here makes and keeps a new Property with a null Value, where the
        /// editor's Properties collection raises an error for a name the component does not have.
        /// </summary>
        public Property Item(string index)
        {
            if (!items.TryGetValue(index, out Property property))
            {
                property = new Property(index);
                items.Add(index, property);
            }
            return property;
        }
    }

    public class Property
    {
        internal Property(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public object Value { get; set; }
    }
}
