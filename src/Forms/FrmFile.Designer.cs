namespace nortaLix.Forms
{
    partial class FrmFile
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
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.chkSubFolders = new System.Windows.Forms.CheckBox();
            this.lblFiles = new System.Windows.Forms.Label();
            this.cbxFiles = new System.Windows.Forms.ComboBox();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.cbxCriteria = new System.Windows.Forms.ComboBox();
            this.txtCriteria = new System.Windows.Forms.TextBox();
            this.chkExcludeThisWorkbook = new System.Windows.Forms.CheckBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.btnTarget = new System.Windows.Forms.Button();
            this.lblOpenAction = new System.Windows.Forms.Label();
            this.cbxOpenAction = new System.Windows.Forms.ComboBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Procedure Name";
            this.lblName.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.Text = "LoopThroughFiles";
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 42);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Text = "Folder";
            this.lblFolder.TabIndex = 2;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(130, 39);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(330, 20);
            this.txtFolder.TabIndex = 3;
            this.txtFolder.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(466, 38);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(30, 22);
            this.btnFolder.Text = "...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.TabIndex = 4;
            this.btnFolder.Click += new System.EventHandler(this.BtnFolder_Click);
            // 
            // chkSubFolders
            // 
            this.chkSubFolders.AutoSize = true;
            this.chkSubFolders.Location = new System.Drawing.Point(130, 65);
            this.chkSubFolders.Name = "chkSubFolders";
            this.chkSubFolders.Text = "Include Subfolders";
            this.chkSubFolders.UseVisualStyleBackColor = true;
            this.chkSubFolders.TabIndex = 5;
            this.chkSubFolders.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(12, 92);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Text = "Files";
            this.lblFiles.TabIndex = 6;
            // 
            // cbxFiles
            // 
            this.cbxFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFiles.Items.AddRange(new object[] { "All Files", "Excel Files", "Excel and CSV Files" });
            this.cbxFiles.Location = new System.Drawing.Point(130, 89);
            this.cbxFiles.Name = "cbxFiles";
            this.cbxFiles.Size = new System.Drawing.Size(200, 21);
            this.cbxFiles.TabIndex = 7;
            this.cbxFiles.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblCriteria
            // 
            this.lblCriteria.AutoSize = true;
            this.lblCriteria.Location = new System.Drawing.Point(12, 119);
            this.lblCriteria.Name = "lblCriteria";
            this.lblCriteria.Text = "File Name";
            this.lblCriteria.TabIndex = 8;
            // 
            // cbxCriteria
            // 
            this.cbxCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCriteria.Items.AddRange(new object[] { "Any Name", "Starts With", "Contains", "Ends With" });
            this.cbxCriteria.Location = new System.Drawing.Point(130, 116);
            this.cbxCriteria.Name = "cbxCriteria";
            this.cbxCriteria.Size = new System.Drawing.Size(120, 21);
            this.cbxCriteria.TabIndex = 9;
            this.cbxCriteria.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // txtCriteria
            // 
            this.txtCriteria.Enabled = false;
            this.txtCriteria.Location = new System.Drawing.Point(256, 116);
            this.txtCriteria.Name = "txtCriteria";
            this.txtCriteria.Size = new System.Drawing.Size(204, 20);
            this.txtCriteria.TabIndex = 10;
            this.txtCriteria.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // chkExcludeThisWorkbook
            // 
            this.chkExcludeThisWorkbook.AutoSize = true;
            this.chkExcludeThisWorkbook.Checked = true;
            this.chkExcludeThisWorkbook.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcludeThisWorkbook.Location = new System.Drawing.Point(130, 143);
            this.chkExcludeThisWorkbook.Name = "chkExcludeThisWorkbook";
            this.chkExcludeThisWorkbook.Text = "Exclude ThisWorkbook";
            this.chkExcludeThisWorkbook.UseVisualStyleBackColor = true;
            this.chkExcludeThisWorkbook.TabIndex = 11;
            this.chkExcludeThisWorkbook.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.AutoSize = true;
            this.chkIgnoreCase.Location = new System.Drawing.Point(300, 143);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            this.chkIgnoreCase.Text = "Ignore Case";
            this.chkIgnoreCase.UseVisualStyleBackColor = true;
            this.chkIgnoreCase.TabIndex = 12;
            this.chkIgnoreCase.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(12, 172);
            this.lblAction.Name = "lblAction";
            this.lblAction.Text = "Action";
            this.lblAction.TabIndex = 13;
            // 
            // cbxAction
            // 
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.Items.AddRange(new object[] { "List Files", "Delete Files", "Move Files", "Copy Files", "Open Files", "Merge Files", "Merge Files (Match Headers)" });
            this.cbxAction.Location = new System.Drawing.Point(130, 169);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(200, 21);
            this.cbxAction.TabIndex = 14;
            this.cbxAction.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Enabled = false;
            this.lblTarget.Location = new System.Drawing.Point(12, 199);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Text = "Target Folder";
            this.lblTarget.TabIndex = 15;
            // 
            // txtTarget
            // 
            this.txtTarget.Enabled = false;
            this.txtTarget.Location = new System.Drawing.Point(130, 196);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(330, 20);
            this.txtTarget.TabIndex = 16;
            this.txtTarget.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // btnTarget
            // 
            this.btnTarget.Enabled = false;
            this.btnTarget.Location = new System.Drawing.Point(466, 195);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(30, 22);
            this.btnTarget.Text = "...";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.TabIndex = 17;
            this.btnTarget.Click += new System.EventHandler(this.BtnFolder_Click);
            // 
            // lblOpenAction
            // 
            this.lblOpenAction.AutoSize = true;
            this.lblOpenAction.Enabled = false;
            this.lblOpenAction.Location = new System.Drawing.Point(12, 226);
            this.lblOpenAction.Name = "lblOpenAction";
            this.lblOpenAction.Text = "Each Workbook";
            this.lblOpenAction.TabIndex = 18;
            // 
            // cbxOpenAction
            // 
            this.cbxOpenAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpenAction.Enabled = false;
            this.cbxOpenAction.Items.AddRange(new object[] { "Keep Open", "Close and Save", "Close without Saving" });
            this.cbxOpenAction.Location = new System.Drawing.Point(130, 223);
            this.cbxOpenAction.Name = "cbxOpenAction";
            this.cbxOpenAction.Size = new System.Drawing.Size(200, 21);
            this.cbxOpenAction.TabIndex = 19;
            this.cbxOpenAction.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtCode.Location = new System.Drawing.Point(12, 252);
            this.txtCode.Name = "txtCode";
            this.txtCode.Multiline = true;
            this.txtCode.ReadOnly = true;
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCode.Size = new System.Drawing.Size(484, 220);
            this.txtCode.WordWrap = false;
            this.txtCode.TabIndex = 20;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(340, 480);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 25);
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.TabIndex = 21;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(421, 480);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.TabIndex = 22;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmFile
            // 
            this.AcceptButton = this.btnInsert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(508, 517);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.cbxOpenAction);
            this.Controls.Add(this.lblOpenAction);
            this.Controls.Add(this.btnTarget);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.cbxAction);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.chkIgnoreCase);
            this.Controls.Add(this.chkExcludeThisWorkbook);
            this.Controls.Add(this.txtCriteria);
            this.Controls.Add(this.cbxCriteria);
            this.Controls.Add(this.lblCriteria);
            this.Controls.Add(this.cbxFiles);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.chkSubFolders);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Processing";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFile_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.CheckBox chkSubFolders;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.ComboBox cbxFiles;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.ComboBox cbxCriteria;
        private System.Windows.Forms.TextBox txtCriteria;
        private System.Windows.Forms.CheckBox chkExcludeThisWorkbook;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox cbxAction;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.TextBox txtTarget;
        private System.Windows.Forms.Button btnTarget;
        private System.Windows.Forms.Label lblOpenAction;
        private System.Windows.Forms.ComboBox cbxOpenAction;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
