using System.Windows.Forms;

namespace nortaLix.Forms
{
    /// <summary>
    /// Tells the user to allow access to the VBA project object model when the project cannot be
    /// read.
    /// </summary>
    public partial class FrmMacroSettings : Form
    {
        public FrmMacroSettings()
        {
            InitializeComponent();
            picIcon.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
        }
    }
}
