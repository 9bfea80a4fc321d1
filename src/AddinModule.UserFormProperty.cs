/*
 * Sets one named property on a VBA project component, such as a user form, through its Properties
 * collection.
 */
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;
using LogicNP.CryptoLicensing;
using AddinExpress.MSO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;

namespace nortaLix
{
    public partial class AddinModule : ADXAddinModule
    {
        private void SetUserFormProperty(Microsoft.Vbe.Interop.VBComponent frm, string property, object value)
        {
            try
            {
                // An unknown property name or a rejected value throws here; the empty catch
                // swallows it, so callers never learn the property was left unchanged.
                frm.Properties.Item(property).Value = value;
            }
            catch
            {
            }
        }
    }
}
