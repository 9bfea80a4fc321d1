namespace nortaLix.Forms
{
    partial class FrmSheet2Html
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
            this.lblSheet = new System.Windows.Forms.Label();
            this.cbxWorksheet = new System.Windows.Forms.ComboBox();
            this.btnGenHtml = new System.Windows.Forms.Button();
            this.rtxHtml = new System.Windows.Forms.RichTextBox();
            this.btnView = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSheet
            // 
            this.lblSheet.AutoSize = true;
            this.lblSheet.Location = new System.Drawing.Point(14, 19);
            this.lblSheet.Name = "lblSheet";
            this.lblSheet.Size = new System.Drawing.Size(35, 13);
            this.lblSheet.TabIndex = 0;
            this.lblSheet.Text = "Sheet";
            // 
            // cbxWorksheet
            // 
            this.cbxWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWorksheet.FormattingEnabled = true;
            this.cbxWorksheet.Location = new System.Drawing.Point(53, 15);
            this.cbxWorksheet.Name = "cbxWorksheet";
            this.cbxWorksheet.Size = new System.Drawing.Size(133, 21);
            this.cbxWorksheet.TabIndex = 1;
            this.cbxWorksheet.SelectedIndexChanged += new System.EventHandler(this.CbxWorksheet_SelectedIndexChanged);
            // 
            // btnGenHtml
            // 
            this.btnGenHtml.Location = new System.Drawing.Point(196, 14);
            this.btnGenHtml.Name = "btnGenHtml";
            this.btnGenHtml.Size = new System.Drawing.Size(80, 24);
            this.btnGenHtml.TabIndex = 2;
            this.btnGenHtml.Text = "Convert";
            this.btnGenHtml.UseVisualStyleBackColor = true;
            this.btnGenHtml.Click += new System.EventHandler(this.BtnGenHtml_Click);
            // 
            // rtxHtml
            // 
            this.rtxHtml.Location = new System.Drawing.Point(12, 45);
            this.rtxHtml.Name = "rtxHtml";
            this.rtxHtml.ReadOnly = true;
            this.rtxHtml.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtxHtml.Size = new System.Drawing.Size(513, 355);
            this.rtxHtml.TabIndex = 3;
            this.rtxHtml.Text = "";
            this.rtxHtml.TextChanged += new System.EventHandler(this.RtxHtml_TextChanged);
            // 
            // btnView
            // 
            this.btnView.Enabled = false;
            this.btnView.Location = new System.Drawing.Point(346, 15);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(97, 24);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "View in Chrome";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.BtnView_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(450, 15);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Copy Html";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // FrmSheet2Html
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 411);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.rtxHtml);
            this.Controls.Add(this.btnGenHtml);
            this.Controls.Add(this.cbxWorksheet);
            this.Controls.Add(this.lblSheet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSheet2Html";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sheet To Html";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSheet2Html_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.ComboBox cbxWorksheet;
        private System.Windows.Forms.Button btnGenHtml;
        private System.Windows.Forms.RichTextBox rtxHtml;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnCopy;
    }
}
