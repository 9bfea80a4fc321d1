namespace nortaLix.Forms
{
    partial class FrmSelectSheets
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

        private void InitializeComponent()
        {
            this.lblWorkbook = new System.Windows.Forms.Label();
            this.cbxWorkbook = new System.Windows.Forms.ComboBox();
            this.lstSheet = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWorkbook
            // 
            this.lblWorkbook.AutoSize = true;
            this.lblWorkbook.Location = new System.Drawing.Point(13, 24);
            this.lblWorkbook.Name = "lblWorkbook";
            this.lblWorkbook.Size = new System.Drawing.Size(57, 13);
            this.lblWorkbook.TabIndex = 0;
            this.lblWorkbook.Text = "Workbook";
            // 
            // cbxWorkbook
            // 
            this.cbxWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWorkbook.FormattingEnabled = true;
            this.cbxWorkbook.Location = new System.Drawing.Point(77, 20);
            this.cbxWorkbook.Name = "cbxWorkbook";
            this.cbxWorkbook.Size = new System.Drawing.Size(193, 21);
            this.cbxWorkbook.TabIndex = 1;
            this.cbxWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxWorkbook_SelectedIndexChanged);
            // 
            // lstSheet
            // 
            this.lstSheet.FormattingEnabled = true;
            this.lstSheet.Location = new System.Drawing.Point(16, 60);
            this.lstSheet.Name = "lstSheet";
            this.lstSheet.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSheet.Size = new System.Drawing.Size(254, 134);
            this.lstSheet.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(105, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmSelectSheets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(282, 236);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstSheet);
            this.Controls.Add(this.cbxWorkbook);
            this.Controls.Add(this.lblWorkbook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectSheets";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 7, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Worksheets";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWorkbook;
        private System.Windows.Forms.ComboBox cbxWorkbook;
        private System.Windows.Forms.ListBox lstSheet;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
