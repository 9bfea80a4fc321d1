using System;
using System.Reflection;
using System.Windows.Forms;
using nortaLix.Utils;

namespace nortaLix.Forms
{
    /// <summary>
    /// The About box: product name and version, the notice of a newer version, the website link.
    /// </summary>
    public partial class FrmHelp : Form
    {
        public FrmHelp(AddinModule connect)
        {
            InitializeComponent();
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            lblProduct.Text = name.Name;
            lblVersion.Text = "Version " + name.Version;
            NewVersion = "";
        }

        /// <summary>
        /// A newer version found on the version server; empty hides the notice.
        /// </summary>
        public string NewVersion
        {
            get { return lnkDownload.Tag as string; }
            set
            {
                lnkDownload.Tag = value;
                lnkDownload.Text = "Version " + value + " is available. Download it here.";
                lnkDownload.Visible = !string.IsNullOrEmpty(value);
            }
        }

        private void LnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Download);
        }

        private void LnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Website);
        }
    }
}
