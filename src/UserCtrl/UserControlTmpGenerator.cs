using System.Windows.Forms;

namespace nortaLix.UserCtrl
{
    /// <summary>
    /// The AI Table Generator: a description, the table that comes back, and its insertion.
    /// </summary>
    public partial class UserControlTmpGenerator : UserControl
    {
        private AddinModule connect;

        public void SetAddinModule(AddinModule connect)
        {
            this.connect = connect;
        }
    }
}
