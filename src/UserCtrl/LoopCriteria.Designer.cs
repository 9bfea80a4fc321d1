namespace nortaLix.UserCtrl
{
    partial class LoopCriteria
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoopCriteria));
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.cbxComparison = new System.Windows.Forms.ComboBox();
            this.lblComparison = new System.Windows.Forms.Label();
            this.cbxCriteria = new System.Windows.Forms.ComboBox();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSelectSheets = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtNth = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblNth = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tblMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // cbxComparison
            // 
            resources.ApplyResources(this.cbxComparison, "cbxComparison");
            this.cbxComparison.FormattingEnabled = true;
            this.cbxComparison.Items.AddRange(new object[] {
            resources.GetString("cbxComparison.Items"),
            resources.GetString("cbxComparison.Items1"),
            resources.GetString("cbxComparison.Items2"),
            resources.GetString("cbxComparison.Items3"),
            resources.GetString("cbxComparison.Items4"),
            resources.GetString("cbxComparison.Items5"),
            resources.GetString("cbxComparison.Items6"),
            resources.GetString("cbxComparison.Items7"),
            resources.GetString("cbxComparison.Items8")});
            this.cbxComparison.Name = "cbxComparison";
            this.cbxComparison.SelectedIndexChanged += new System.EventHandler(this.CbxComparison_SelectedIndexChanged);
            this.cbxComparison.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxComparison_KeyPress);
            // 
            // lblComparison
            // 
            resources.ApplyResources(this.lblComparison, "lblComparison");
            this.lblComparison.Name = "lblComparison";
            // 
            // cbxCriteria
            // 
            resources.ApplyResources(this.cbxCriteria, "cbxCriteria");
            this.cbxCriteria.FormattingEnabled = true;
            this.cbxCriteria.Items.AddRange(new object[] {
            resources.GetString("cbxCriteria.Items"),
            resources.GetString("cbxCriteria.Items1")});
            this.cbxCriteria.Name = "cbxCriteria";
            this.cbxCriteria.SelectedIndexChanged += new System.EventHandler(this.CbxCriteria_SelectedIndexChanged);
            this.cbxCriteria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteria_KeyPress);
            // 
            // lblCriteria
            // 
            resources.ApplyResources(this.lblCriteria, "lblCriteria");
            this.lblCriteria.Name = "lblCriteria";
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 208F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblMain.Controls.Add(this.panel1, 0, 0);
            this.tblMain.Controls.Add(this.panel8, 3, 1);
            this.tblMain.Controls.Add(this.panel5, 2, 0);
            this.tblMain.Controls.Add(this.panel7, 3, 0);
            this.tblMain.Controls.Add(this.panel6, 2, 1);
            this.tblMain.Controls.Add(this.panel4, 1, 1);
            this.tblMain.Controls.Add(this.panel3, 1, 0);
            this.tblMain.Controls.Add(this.panel2, 0, 1);
            this.tblMain.Name = "tblMain";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCriteria);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnSelectSheets);
            this.panel8.Controls.Add(this.txtValue);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // btnSelectSheets
            // 
            resources.ApplyResources(this.btnSelectSheets, "btnSelectSheets");
            this.btnSelectSheets.Name = "btnSelectSheets";
            this.btnSelectSheets.UseVisualStyleBackColor = true;
            this.btnSelectSheets.Click += new System.EventHandler(this.BtnSelectSheets_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblComparison);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblValue);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cbxComparison);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtNth);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // txtNth
            // 
            resources.ApplyResources(this.txtNth, "txtNth");
            this.txtNth.Name = "txtNth";
            this.txtNth.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblNth);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblNth
            // 
            resources.ApplyResources(this.lblNth, "lblNth");
            this.lblNth.Name = "lblNth";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbxCriteria);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // LoopCriteria
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "LoopCriteria";
            this.tblMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cbxComparison;
        private System.Windows.Forms.Label lblComparison;
        private System.Windows.Forms.ComboBox cbxCriteria;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblNth;
        private System.Windows.Forms.TextBox txtNth;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnSelectSheets;
    }
}
