using System.Windows.Forms;

namespace nortaLix.Forms
{
    public partial class FrmTableGenerator : Form
    {
        private AddinModule connect;
        private bool bForceClose = false;

        public FrmTableGenerator()
        {
            InitializeComponent();
        }

        public void ShowModeless(AddinModule connect)
        {
            this.connect = connect;
            this.ucTableGenerator.SetAddinModule(connect);
            connect.RestoreFormLocation(this);
            this.Show();
            this.Activate();
        }

        public void ForceClose()
        {
            // The flag must be set before Close so the FormClosing handler lets the close go
            // through.
            bForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Saves the position on every close, including hides, so the next show restores it;
        /// connect is null if the form closes before ShowModeless ran.
        /// </summary>
        private void FrmTableGenerator_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect?.SaveFormLocation(this);
            
            // Unless ForceClose set the flag, the close is cancelled and the form only hides,
            // keeping its state for the next show.
            if (!bForceClose)
            {
                this.Hide();
                e.Cancel = true;
            }
        }
    }
}
