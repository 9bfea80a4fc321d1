/*
 * Edits the shared cross cursor settings in Utils.CrossSetting: the cursor mode, fill color,
 * transparency and whether the position is shown. The constructor loads the stored settings and
 * copies them into the controls. OK copies the controls back and saves. Reset puts defaults into
 * the shared settings and shows them, and closing without OK reloads the stored values.
 */
using System;
using System.Windows.Forms;

namespace nortaLix.Forms
{
    public class FrmCrossSettings : System.Windows.Forms.Form
    {
        #region Designer Generated Code
        private System.ComponentModel.IContainer components;

        private GroupBox gbxCursor;

        private RadioButton optCol;

        private RadioButton optRow;

        private RadioButton optBoth;

        private CheckBox chkPosition;

        private GroupBox gbxFill;

        private NumericUpDown numTransparency;

        private Label lblTransparency;

        private Label lblColor;

        private Button btnOK;

        private Button btnCancel;

        private Button btnReset;

        private UserCtrl.ColorPicker cpColor;

        public FrmCrossSettings()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // Load must run first so the controls show stored values rather than the designer
            // defaults.
            Utils.CrossSetting.Load();
            LoadCrossSetting();
        }

        private void LoadCrossSetting()
        {
            // If the stored cursor matches none of these values, no radio button is set here and
            // the designer default Both stays checked.
            if (Utils.CrossSetting.cursor == Utils.CrossCursor.Both)
                optBoth.Checked = true;
            else if (Utils.CrossSetting.cursor == Utils.CrossCursor.Row)
                optRow.Checked = true;
            else if (Utils.CrossSetting.cursor == Utils.CrossCursor.Column)
                optCol.Checked = true;

            cpColor.Color = Utils.CrossSetting.color;
            chkPosition.Checked = Utils.CrossSetting.bPositionVisible;
            // Assigning a value outside the control's Minimum to Maximum range throws; no range is
            // set here, so the NumericUpDown default of 0 to 100 applies.
            numTransparency.Value = Utils.CrossSetting.transparency;
        }

        private void SaveCrossSetting()
        {
            // The three radio buttons share one group box, so only one of them can be checked.
            if (optBoth.Checked)
                Utils.CrossSetting.cursor = Utils.CrossCursor.Both;
            else if (optRow.Checked)
                Utils.CrossSetting.cursor = Utils.CrossCursor.Row;
            else if (optCol.Checked)
                Utils.CrossSetting.cursor = Utils.CrossCursor.Column;

            Utils.CrossSetting.color = cpColor.Color;
            Utils.CrossSetting.bPositionVisible = chkPosition.Checked;
            // A stored value of 20 is later turned into an alpha byte of 20 * 0.01 * 255 = 51 by
            // the overlay forms.
            Utils.CrossSetting.transparency = (int)numTransparency.Value;

            Utils.CrossSetting.Save();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            SaveCrossSetting();
            // DialogResult must be OK before Close, so that OnFormClosed keeps the values just
            // saved.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Reset changes the shared settings without saving them; only OK makes them last.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            Utils.CrossSetting.Reset();
            LoadCrossSetting();
        }

        /// <summary>
        /// Reset changes CrossSetting itself, so closing without OK loads the saved settings back.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
                Utils.CrossSetting.Load();
            base.OnFormClosed(e);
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
            this.gbxCursor = new System.Windows.Forms.GroupBox();
            this.optCol = new System.Windows.Forms.RadioButton();
            this.optRow = new System.Windows.Forms.RadioButton();
            this.optBoth = new System.Windows.Forms.RadioButton();
            this.chkPosition = new System.Windows.Forms.CheckBox();
            this.gbxFill = new System.Windows.Forms.GroupBox();
            this.cpColor = new nortaLix.UserCtrl.ColorPicker();
            this.numTransparency = new System.Windows.Forms.NumericUpDown();
            this.lblTransparency = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.gbxCursor.SuspendLayout();
            this.gbxFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransparency)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxCursor
            // 
            this.gbxCursor.Controls.Add(this.optCol);
            this.gbxCursor.Controls.Add(this.optRow);
            this.gbxCursor.Controls.Add(this.optBoth);
            this.gbxCursor.Location = new System.Drawing.Point(13, 13);
            this.gbxCursor.Name = "gbxCursor";
            this.gbxCursor.Size = new System.Drawing.Size(104, 120);
            this.gbxCursor.TabIndex = 0;
            this.gbxCursor.TabStop = false;
            this.gbxCursor.Text = "Cursor";
            // 
            // optCol
            // 
            this.optCol.AutoSize = true;
            this.optCol.Location = new System.Drawing.Point(16, 81);
            this.optCol.Name = "optCol";
            this.optCol.Size = new System.Drawing.Size(60, 17);
            this.optCol.TabIndex = 1;
            this.optCol.Text = "Column";
            this.optCol.UseVisualStyleBackColor = true;
            // 
            // optRow
            // 
            this.optRow.AutoSize = true;
            this.optRow.Location = new System.Drawing.Point(16, 53);
            this.optRow.Name = "optRow";
            this.optRow.Size = new System.Drawing.Size(47, 17);
            this.optRow.TabIndex = 1;
            this.optRow.Text = "Row";
            this.optRow.UseVisualStyleBackColor = true;
            // 
            // optBoth
            // 
            this.optBoth.AutoSize = true;
            this.optBoth.Checked = true;
            this.optBoth.Location = new System.Drawing.Point(16, 25);
            this.optBoth.Name = "optBoth";
            this.optBoth.Size = new System.Drawing.Size(47, 17);
            this.optBoth.TabIndex = 0;
            this.optBoth.TabStop = true;
            this.optBoth.Text = "Both";
            this.optBoth.UseVisualStyleBackColor = true;
            // 
            // chkPosition
            // 
            this.chkPosition.AutoSize = true;
            this.chkPosition.Checked = true;
            this.chkPosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPosition.Location = new System.Drawing.Point(136, 111);
            this.chkPosition.Name = "chkPosition";
            this.chkPosition.Size = new System.Drawing.Size(104, 17);
            this.chkPosition.TabIndex = 1;
            this.chkPosition.Text = "Indicate Position";
            this.chkPosition.UseVisualStyleBackColor = true;
            // 
            // gbxFill
            // 
            this.gbxFill.Controls.Add(this.cpColor);
            this.gbxFill.Controls.Add(this.numTransparency);
            this.gbxFill.Controls.Add(this.lblTransparency);
            this.gbxFill.Controls.Add(this.lblColor);
            this.gbxFill.Location = new System.Drawing.Point(129, 13);
            this.gbxFill.Name = "gbxFill";
            this.gbxFill.Size = new System.Drawing.Size(165, 84);
            this.gbxFill.TabIndex = 2;
            this.gbxFill.TabStop = false;
            this.gbxFill.Text = "Fill";
            // 
            // cpColor
            // 
            this.cpColor.Color = System.Drawing.Color.Blue;
            this.cpColor.Location = new System.Drawing.Point(64, 20);
            this.cpColor.Name = "cpColor";
            this.cpColor.Size = new System.Drawing.Size(75, 23);
            this.cpColor.TabIndex = 3;
            // 
            // numTransparency
            // 
            this.numTransparency.Location = new System.Drawing.Point(97, 54);
            this.numTransparency.Name = "numTransparency";
            this.numTransparency.Size = new System.Drawing.Size(48, 20);
            this.numTransparency.TabIndex = 2;
            this.numTransparency.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // lblTransparency
            // 
            this.lblTransparency.AutoSize = true;
            this.lblTransparency.Location = new System.Drawing.Point(17, 56);
            this.lblTransparency.Name = "lblTransparency";
            this.lblTransparency.Size = new System.Drawing.Size(72, 13);
            this.lblTransparency.TabIndex = 1;
            this.lblTransparency.Text = "Transparency";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(18, 25);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 0;
            this.lblColor.Text = "Color";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(311, 18);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(311, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(311, 94);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // FrmCrossSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 143);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxFill);
            this.Controls.Add(this.chkPosition);
            this.Controls.Add(this.gbxCursor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCrossSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cross Cursor Settings";
            this.gbxCursor.ResumeLayout(false);
            this.gbxCursor.PerformLayout();
            this.gbxFill.ResumeLayout(false);
            this.gbxFill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransparency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
