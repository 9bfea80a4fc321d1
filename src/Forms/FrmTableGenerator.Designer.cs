namespace nortaLix.Forms
{
    partial class FrmTableGenerator
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableGenerator));
            this.ucTableGenerator = new nortaLix.UserCtrl.UserControlTmpGenerator();
            this.SuspendLayout();
            //
            // ucTableGenerator
            //
            this.ucTableGenerator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableGenerator.Location = new System.Drawing.Point(0, 0);
            this.ucTableGenerator.Name = "ucTableGenerator";
            this.ucTableGenerator.Padding = new System.Windows.Forms.Padding(3);
            this.ucTableGenerator.Size = new System.Drawing.Size(415, 458);
            this.ucTableGenerator.TabIndex = 0;
            //
            // FrmTableGenerator
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 465);
            this.Controls.Add(this.ucTableGenerator);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmTableGenerator";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AI Table Generator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTableGenerator_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private UserCtrl.UserControlTmpGenerator ucTableGenerator;
    }
}
