// Stand-in for the MSForms designer a UserForm component exposes (VBComponent.Designer): its
// Controls.Add(progId) makes controls whose properties (Left, Top, Caption, ...) are kept by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;

namespace Microsoft.Vbe.Interop.Forms
{
    public class UserForm
    {
        public Controls Controls { get; } = new Controls();
    }

    public class Controls : IEnumerable
    {
        private readonly List<Control> items = new List<Control>();

        public int Count => items.Count;

        /// <summary>Adds a control for a ProgID such as "Forms.Label.1", named Label1, Label2... unless a name is given.</summary>
        public Control Add(string bstrProgID, string bstrName = null, bool fVisible = true)
        {
            string[] parts = bstrProgID.Split('.');
            string prefix = parts.Length > 1 ? parts[1] : bstrProgID;
            int n = 1;
            while (bstrName == null)
            {
                string candidate = prefix + n++;
                if (!items.Exists(c => string.Equals(c.Name, candidate, StringComparison.OrdinalIgnoreCase)))
                {
                    bstrName = candidate;
                }
            }
            var control = new Control(bstrProgID) { Name = bstrName, Visible = fVisible };
            items.Add(control);
            return control;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>A designer control; any property set on it late bound is kept in <see cref="Values"/>.</summary>
    public class Control : DynamicObject
    {
        internal Control(string progId)
        {
            ProgID = progId;
        }

        public string ProgID { get; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            return Values.TryGetValue(binder.Name, out result);
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            Values[binder.Name] = value;
            return true;
        }
    }
}
