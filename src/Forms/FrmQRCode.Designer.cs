namespace nortaLix.Forms
{
    partial class FrmQRCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQRCode));
            this.lblInputRange = new System.Windows.Forms.Label();
            this.txtInputRange = new System.Windows.Forms.TextBox();
            this.gbxInput = new System.Windows.Forms.GroupBox();
            this.btnInputRange = new System.Windows.Forms.Button();
            this.gbxOutput = new System.Windows.Forms.GroupBox();
            this.gbxFile = new System.Windows.Forms.GroupBox();
            this.cbxFileMethod = new System.Windows.Forms.ComboBox();
            this.txtFileRange = new System.Windows.Forms.TextBox();
            this.btnFileRange = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.btnOutputPath = new System.Windows.Forms.Button();
            this.gbxSheet = new System.Windows.Forms.GroupBox();
            this.lblOutputRange = new System.Windows.Forms.Label();
            this.txtOutputRange = new System.Windows.Forms.TextBox();
            this.btnOutputRange = new System.Windows.Forms.Button();
            this.chkToFile = new System.Windows.Forms.CheckBox();
            this.chkToSheet = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxSize = new System.Windows.Forms.GroupBox();
            this.cbxECCLevel = new System.Windows.Forms.ComboBox();
            this.lblECCLevel = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.numSize = new System.Windows.Forms.NumericUpDown();
            this.lblSizeMark = new System.Windows.Forms.Label();
            this.gbxInput.SuspendLayout();
            this.gbxOutput.SuspendLayout();
            this.gbxFile.SuspendLayout();
            this.gbxSheet.SuspendLayout();
            this.gbxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputRange
            // 
            this.lblInputRange.AutoSize = true;
            this.lblInputRange.Location = new System.Drawing.Point(13, 26);
            this.lblInputRange.Name = "lblInputRange";
            this.lblInputRange.Size = new System.Drawing.Size(39, 13);
            this.lblInputRange.TabIndex = 0;
            this.lblInputRange.Text = "Range";
            // 
            // txtInputRange
            // 
            this.txtInputRange.Location = new System.Drawing.Point(59, 24);
            this.txtInputRange.Name = "txtInputRange";
            this.txtInputRange.Size = new System.Drawing.Size(87, 20);
            this.txtInputRange.TabIndex = 1;
            // 
            // gbxInput
            // 
            this.gbxInput.Controls.Add(this.btnInputRange);
            this.gbxInput.Controls.Add(this.txtInputRange);
            this.gbxInput.Controls.Add(this.lblInputRange);
            this.gbxInput.Location = new System.Drawing.Point(13, 13);
            this.gbxInput.Name = "gbxInput";
            this.gbxInput.Size = new System.Drawing.Size(192, 60);
            this.gbxInput.TabIndex = 0;
            this.gbxInput.TabStop = false;
            this.gbxInput.Text = "Input";
            // 
            // btnInputRange
            // 
            this.btnInputRange.Location = new System.Drawing.Point(152, 23);
            this.btnInputRange.Name = "btnInputRange";
            this.btnInputRange.Size = new System.Drawing.Size(28, 23);
            this.btnInputRange.TabIndex = 2;
            this.btnInputRange.Text = "...";
            this.btnInputRange.UseVisualStyleBackColor = true;
            this.btnInputRange.Click += new System.EventHandler(this.BtnInputRange_Click);
            // 
            // gbxOutput
            // 
            this.gbxOutput.Controls.Add(this.gbxFile);
            this.gbxOutput.Controls.Add(this.gbxSheet);
            this.gbxOutput.Controls.Add(this.chkToFile);
            this.gbxOutput.Controls.Add(this.chkToSheet);
            this.gbxOutput.Location = new System.Drawing.Point(13, 117);
            this.gbxOutput.Name = "gbxOutput";
            this.gbxOutput.Size = new System.Drawing.Size(430, 167);
            this.gbxOutput.TabIndex = 2;
            this.gbxOutput.TabStop = false;
            this.gbxOutput.Text = "Output";
            // 
            // gbxFile
            // 
            this.gbxFile.Controls.Add(this.cbxFileMethod);
            this.gbxFile.Controls.Add(this.txtFileRange);
            this.gbxFile.Controls.Add(this.btnFileRange);
            this.gbxFile.Controls.Add(this.lblFileName);
            this.gbxFile.Controls.Add(this.lblOutputPath);
            this.gbxFile.Controls.Add(this.txtOutputPath);
            this.gbxFile.Controls.Add(this.btnOutputPath);
            this.gbxFile.Location = new System.Drawing.Point(90, 73);
            this.gbxFile.Name = "gbxFile";
            this.gbxFile.Size = new System.Drawing.Size(326, 80);
            this.gbxFile.TabIndex = 3;
            this.gbxFile.TabStop = false;
            // 
            // cbxFileMethod
            // 
            this.cbxFileMethod.FormattingEnabled = true;
            this.cbxFileMethod.Items.AddRange(new object[] {
            "By Cell Address",
            "By Cell Value"});
            this.cbxFileMethod.Location = new System.Drawing.Point(180, 49);
            this.cbxFileMethod.Name = "cbxFileMethod";
            this.cbxFileMethod.Size = new System.Drawing.Size(133, 21);
            this.cbxFileMethod.TabIndex = 6;
            this.cbxFileMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cbx_KeyDown);
            this.cbxFileMethod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cbx_KeyPress);
            // 
            // txtFileRange
            // 
            this.txtFileRange.Location = new System.Drawing.Point(80, 49);
            this.txtFileRange.Name = "txtFileRange";
            this.txtFileRange.Size = new System.Drawing.Size(54, 20);
            this.txtFileRange.TabIndex = 4;
            // 
            // btnFileRange
            // 
            this.btnFileRange.Location = new System.Drawing.Point(141, 47);
            this.btnFileRange.Name = "btnFileRange";
            this.btnFileRange.Size = new System.Drawing.Size(28, 23);
            this.btnFileRange.TabIndex = 5;
            this.btnFileRange.Text = "...";
            this.btnFileRange.UseVisualStyleBackColor = true;
            this.btnFileRange.Click += new System.EventHandler(this.BtnFileRange_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 52);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 3;
            this.lblFileName.Text = "File Name";
            // 
            // lblOutputPath
            // 
            this.lblOutputPath.AutoSize = true;
            this.lblOutputPath.Location = new System.Drawing.Point(9, 21);
            this.lblOutputPath.Name = "lblOutputPath";
            this.lblOutputPath.Size = new System.Drawing.Size(64, 13);
            this.lblOutputPath.TabIndex = 0;
            this.lblOutputPath.Text = "Output Path";
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.Location = new System.Drawing.Point(80, 18);
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Size = new System.Drawing.Size(199, 20);
            this.txtOutputPath.TabIndex = 1;
            // 
            // btnOutputPath
            // 
            this.btnOutputPath.Location = new System.Drawing.Point(285, 16);
            this.btnOutputPath.Name = "btnOutputPath";
            this.btnOutputPath.Size = new System.Drawing.Size(28, 23);
            this.btnOutputPath.TabIndex = 2;
            this.btnOutputPath.Text = "...";
            this.btnOutputPath.UseVisualStyleBackColor = true;
            this.btnOutputPath.Click += new System.EventHandler(this.BtnOutputPath_Click);
            // 
            // gbxSheet
            // 
            this.gbxSheet.Controls.Add(this.lblOutputRange);
            this.gbxSheet.Controls.Add(this.txtOutputRange);
            this.gbxSheet.Controls.Add(this.btnOutputRange);
            this.gbxSheet.Location = new System.Drawing.Point(90, 13);
            this.gbxSheet.Name = "gbxSheet";
            this.gbxSheet.Size = new System.Drawing.Size(326, 49);
            this.gbxSheet.TabIndex = 1;
            this.gbxSheet.TabStop = false;
            // 
            // lblOutputRange
            // 
            this.lblOutputRange.AutoSize = true;
            this.lblOutputRange.Location = new System.Drawing.Point(11, 18);
            this.lblOutputRange.Name = "lblOutputRange";
            this.lblOutputRange.Size = new System.Drawing.Size(64, 13);
            this.lblOutputRange.TabIndex = 0;
            this.lblOutputRange.Text = "Start Range";
            // 
            // txtOutputRange
            // 
            this.txtOutputRange.Location = new System.Drawing.Point(82, 16);
            this.txtOutputRange.Name = "txtOutputRange";
            this.txtOutputRange.Size = new System.Drawing.Size(87, 20);
            this.txtOutputRange.TabIndex = 1;
            // 
            // btnOutputRange
            // 
            this.btnOutputRange.Location = new System.Drawing.Point(175, 15);
            this.btnOutputRange.Name = "btnOutputRange";
            this.btnOutputRange.Size = new System.Drawing.Size(28, 23);
            this.btnOutputRange.TabIndex = 2;
            this.btnOutputRange.Text = "...";
            this.btnOutputRange.UseVisualStyleBackColor = true;
            this.btnOutputRange.Click += new System.EventHandler(this.BtnOutputRange_Click);
            // 
            // chkToFile
            // 
            this.chkToFile.AutoSize = true;
            this.chkToFile.Location = new System.Drawing.Point(16, 87);
            this.chkToFile.Name = "chkToFile";
            this.chkToFile.Size = new System.Drawing.Size(58, 17);
            this.chkToFile.TabIndex = 2;
            this.chkToFile.Text = "To File";
            this.chkToFile.UseVisualStyleBackColor = true;
            this.chkToFile.CheckedChanged += new System.EventHandler(this.ChkToFile_CheckedChanged);
            // 
            // chkToSheet
            // 
            this.chkToSheet.AutoSize = true;
            this.chkToSheet.Location = new System.Drawing.Point(16, 30);
            this.chkToSheet.Name = "chkToSheet";
            this.chkToSheet.Size = new System.Drawing.Size(70, 17);
            this.chkToSheet.TabIndex = 0;
            this.chkToSheet.Text = "To Sheet";
            this.chkToSheet.UseVisualStyleBackColor = true;
            this.chkToSheet.CheckedChanged += new System.EventHandler(this.ChkToSheet_CheckedChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(234, 293);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(94, 23);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.BtnGenerate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(339, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // gbxSize
            // 
            this.gbxSize.Controls.Add(this.cbxECCLevel);
            this.gbxSize.Controls.Add(this.lblECCLevel);
            this.gbxSize.Controls.Add(this.lblSize);
            this.gbxSize.Controls.Add(this.numSize);
            this.gbxSize.Controls.Add(this.lblSizeMark);
            this.gbxSize.Location = new System.Drawing.Point(231, 13);
            this.gbxSize.Name = "gbxSize";
            this.gbxSize.Size = new System.Drawing.Size(212, 93);
            this.gbxSize.TabIndex = 1;
            this.gbxSize.TabStop = false;
            this.gbxSize.Text = "QR Code Size && ECC Level";
            // 
            // cbxECCLevel
            // 
            this.cbxECCLevel.FormattingEnabled = true;
            this.cbxECCLevel.Items.AddRange(new object[] {
            "L (7%)",
            "M (15%)",
            "Q (25%)",
            "H (30%)"});
            this.cbxECCLevel.Location = new System.Drawing.Point(80, 56);
            this.cbxECCLevel.Name = "cbxECCLevel";
            this.cbxECCLevel.Size = new System.Drawing.Size(105, 21);
            this.cbxECCLevel.TabIndex = 0;
            this.cbxECCLevel.SelectedIndexChanged += new System.EventHandler(this.CbxECCLevel_SelectedIndexChanged);
            this.cbxECCLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cbx_KeyDown);
            this.cbxECCLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Cbx_KeyPress);
            // 
            // lblECCLevel
            // 
            this.lblECCLevel.AutoSize = true;
            this.lblECCLevel.Location = new System.Drawing.Point(17, 59);
            this.lblECCLevel.Name = "lblECCLevel";
            this.lblECCLevel.Size = new System.Drawing.Size(57, 13);
            this.lblECCLevel.TabIndex = 4;
            this.lblECCLevel.Text = "ECC Level";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(111, 26);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(70, 13);
            this.lblSize.TabIndex = 3;
            this.lblSize.Text = "(20px x 20px)";
            // 
            // numSize
            // 
            this.numSize.Location = new System.Drawing.Point(53, 24);
            this.numSize.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numSize.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numSize.Name = "numSize";
            this.numSize.Size = new System.Drawing.Size(50, 20);
            this.numSize.TabIndex = 2;
            this.numSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numSize.ValueChanged += new System.EventHandler(this.NumSize_ValueChanged);
            // 
            // lblSizeMark
            // 
            this.lblSizeMark.AutoSize = true;
            this.lblSizeMark.Location = new System.Drawing.Point(17, 26);
            this.lblSizeMark.Name = "lblSizeMark";
            this.lblSizeMark.Size = new System.Drawing.Size(27, 13);
            this.lblSizeMark.TabIndex = 1;
            this.lblSizeMark.Text = "Size";
            // 
            // FrmQRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 329);
            this.Controls.Add(this.gbxSize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.gbxOutput);
            this.Controls.Add(this.gbxInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQRCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "QRCode Generator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmQRCode_FormClosing);
            this.gbxInput.ResumeLayout(false);
            this.gbxInput.PerformLayout();
            this.gbxOutput.ResumeLayout(false);
            this.gbxOutput.PerformLayout();
            this.gbxFile.ResumeLayout(false);
            this.gbxFile.PerformLayout();
            this.gbxSheet.ResumeLayout(false);
            this.gbxSheet.PerformLayout();
            this.gbxSize.ResumeLayout(false);
            this.gbxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInputRange;
        private System.Windows.Forms.TextBox txtInputRange;
        private System.Windows.Forms.GroupBox gbxInput;
        private System.Windows.Forms.Button btnInputRange;
        private System.Windows.Forms.GroupBox gbxOutput;
        private System.Windows.Forms.Button btnOutputPath;
        private System.Windows.Forms.Button btnOutputRange;
        private System.Windows.Forms.TextBox txtOutputPath;
        private System.Windows.Forms.Label lblOutputPath;
        private System.Windows.Forms.TextBox txtOutputRange;
        private System.Windows.Forms.Label lblOutputRange;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbxSize;
        private System.Windows.Forms.ComboBox cbxECCLevel;
        private System.Windows.Forms.CheckBox chkToFile;
        private System.Windows.Forms.CheckBox chkToSheet;
        private System.Windows.Forms.GroupBox gbxFile;
        private System.Windows.Forms.GroupBox gbxSheet;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileRange;
        private System.Windows.Forms.Button btnFileRange;
        private System.Windows.Forms.ComboBox cbxFileMethod;
        private System.Windows.Forms.NumericUpDown numSize;
        private System.Windows.Forms.Label lblSizeMark;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblECCLevel;
    }
}
