using System;
using System.Windows.Forms;

namespace nortaLix.Forms
{
    public class FrmCrossVL : System.Windows.Forms.Form
    {
        #region Designer Generated Code
        private System.ComponentModel.IContainer components;

        public FrmCrossVL()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            //FrmCrossVL
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (128)))), ((int) (((byte) (255)))),
                ((int) (((byte) (128)))));
            ClientSize = new System.Drawing.Size(383, 149);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmCrossVL";
            ShowInTaskbar = false;
            Text = "frmCrossV";
            ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Shows this form as a click-through overlay. Control.FromHandle finds only windows
        /// created by Windows Forms, so for any other handle it gives null and the form opens
        /// without an owner.
        /// </summary>
        public void ShowDlg(IntPtr hwnd)
        {
            BackColor = Utils.CrossSetting.color;
            IWin32Window owner = Control.FromHandle(hwnd);
            this.Show(owner);

            // XOR flips both bits, so this expects a window that has neither style set yet.
            Utils.API.SetWindowLong(this.Handle, Utils.API.GWL_EXSTYLE,
                Utils.API.GetWindowLong(this.Handle, Utils.API.GWL_EXSTYLE) ^
                Utils.API.WS_EX_LAYERED ^ Utils.API.WS_EX_TRANSPARENT);

            // Alpha is a percent of 255: a transparency of 20 gives 51, and 100 gives 255.
            Utils.API.SetLayeredWindowAttributes(this.Handle,
                0, (byte)(Utils.CrossSetting.transparency * 0.01 * 255), Utils.API.LWA_ALPHA);
        }
    }
}
