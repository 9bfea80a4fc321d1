/*
 * Builds a selection dialog as a VBA UserForm in the active VBA project, laying out a prompt
 * label, a list box and OK and Cancel buttons through the form designer.
 */
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using AddinExpress.MSO;
using Microsoft.Vbe.Interop;
using System.Windows.Forms;

namespace nortaLix
{
    public partial class AddinModule : ADXAddinModule
    {
        
        /// <summary>
        /// Returns null when there is no active VBA project; otherwise the form has already been
        /// added to that project under formname.
        /// </summary>
        private VBComponent CreateUserFormForSelectBox(string formname, string title, string prompt, bool bIsMultipleSelection)
        {
            VBProject objProject = GetActiveVBProject();

            if(objProject == null)
            {
                return null;
            }

            VBComponent objVBComp = objProject.VBComponents.Add(vbext_ComponentType.vbext_ct_MSForm);
            objVBComp.Name = formname;
            // An empty title falls back to "Select Item".
            SetUserFormProperty(objVBComp, "Caption", title == "" ? "Select Item" : title);

            dynamic objCustForm = objVBComp.Designer;
            dynamic objCusControl = objCustForm.Controls.Add("Forms.Label.1");

            objCusControl.Left = 6;
            objCusControl.Top = 6;
            objCusControl.Width = 222;
            objCusControl.Height = 30;
            objCusControl.Caption = prompt == "" ? "Prompt" : prompt;
            objCusControl.Name = "lblPrompt";

            // The list box starts at 42, six below the label's bottom edge of 6 + 30 = 36.
            objCusControl = objCustForm.Controls.Add("Forms.ListBox.1");

            objCusControl.Left = 6;
            objCusControl.Top = 42;
            objCusControl.Width = 222;
            objCusControl.Height = 72;
            // A value of 2 gives extended multi-selection, and 0 gives single selection.
            objCusControl.MultiSelect = (bIsMultipleSelection) ? 2 : 0;
            objCusControl.Name = "lstItem";

            objCusControl = objCustForm.Controls.Add("Forms.CommandButton.1");

            objCusControl.Left = 72;
            objCusControl.Top = 126;
            objCusControl.Width = 72;
            objCusControl.Height = 24;
            objCusControl.Caption = "OK";
            objCusControl.Name = "btnOK";

            objCusControl = objCustForm.Controls.Add("Forms.CommandButton.1");

            // Cancel ends at 156 + 72 = 228, which matches the right edge of the label and list
            // box at 6 + 222.
            objCusControl.Left = 156;
            objCusControl.Top = 126;
            objCusControl.Width = 72;
            objCusControl.Height = 24;
            objCusControl.Caption = "Cancel";
            objCusControl.Name = "btnCancel";

            return objVBComp;
        }
    }
}
