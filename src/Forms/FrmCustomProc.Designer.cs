using System.Windows.Forms;

namespace nortaLix.Forms {
	partial class FrmCustomProc {
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
		/// 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.btnCustomize = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.optButton = new System.Windows.Forms.RadioButton();
            this.optShape = new System.Windows.Forms.RadioButton();
            this.optEvent = new System.Windows.Forms.RadioButton();
            this.cbxEvent = new System.Windows.Forms.ComboBox();
            this.lblNameMacro = new System.Windows.Forms.Label();
            this.gbxMain = new System.Windows.Forms.GroupBox();
            this.btnRange = new System.Windows.Forms.Button();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.optCodeOnly = new System.Windows.Forms.RadioButton();
            this.lblObject = new System.Windows.Forms.Label();
            this.cbxObject = new System.Windows.Forms.ComboBox();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.lblMacroName = new System.Windows.Forms.Label();
            this.txtButtonText = new System.Windows.Forms.TextBox();
            this.lblButtonText = new System.Windows.Forms.Label();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.gbxOther = new System.Windows.Forms.GroupBox();
            this.chkDisableAutomaticCalculations = new System.Windows.Forms.CheckBox();
            this.chkDisableScreenUpdating = new System.Windows.Forms.CheckBox();
            this.chkDisableEvents = new System.Windows.Forms.CheckBox();
            this.chkDisableAlerts = new System.Windows.Forms.CheckBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxMain.SuspendLayout();
            this.gbxOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(369, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Do you want to customize your Macro with additional Actions and/or Criteria?";
            // 
            // btnCustomize
            // 
            this.btnCustomize.Location = new System.Drawing.Point(25, 45);
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.Size = new System.Drawing.Size(135, 23);
            this.btnCustomize.TabIndex = 1;
            this.btnCustomize.Text = "Customize";
            this.btnCustomize.UseVisualStyleBackColor = true;
            this.btnCustomize.Click += new System.EventHandler(this.btnCustomize_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(201, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "How would you like to insert your Macro?";
            // 
            // optButton
            // 
            this.optButton.AutoSize = true;
            this.optButton.Checked = true;
            this.optButton.Location = new System.Drawing.Point(25, 119);
            this.optButton.Name = "optButton";
            this.optButton.Size = new System.Drawing.Size(56, 17);
            this.optButton.TabIndex = 3;
            this.optButton.TabStop = true;
            this.optButton.Text = "Button";
            this.optButton.UseVisualStyleBackColor = true;
            this.optButton.CheckedChanged += new System.EventHandler(this.optButton_CheckedChanged);
            // 
            // optShape
            // 
            this.optShape.AutoSize = true;
            this.optShape.Location = new System.Drawing.Point(25, 147);
            this.optShape.Name = "optShape";
            this.optShape.Size = new System.Drawing.Size(102, 17);
            this.optShape.TabIndex = 4;
            this.optShape.Text = "Assign to Shape";
            this.optShape.UseVisualStyleBackColor = true;
            this.optShape.CheckedChanged += new System.EventHandler(this.optButton_CheckedChanged);
            // 
            // optEvent
            // 
            this.optEvent.AutoSize = true;
            this.optEvent.Location = new System.Drawing.Point(25, 176);
            this.optEvent.Name = "optEvent";
            this.optEvent.Size = new System.Drawing.Size(53, 17);
            this.optEvent.TabIndex = 5;
            this.optEvent.Text = "Event";
            this.optEvent.UseVisualStyleBackColor = true;
            this.optEvent.CheckedChanged += new System.EventHandler(this.optButton_CheckedChanged);
            // 
            // cbxEvent
            // 
            this.cbxEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEvent.FormattingEnabled = true;
            this.cbxEvent.Location = new System.Drawing.Point(87, 176);
            this.cbxEvent.Name = "cbxEvent";
            this.cbxEvent.Size = new System.Drawing.Size(191, 21);
            this.cbxEvent.TabIndex = 6;
            this.cbxEvent.SelectedIndexChanged += new System.EventHandler(this.cbxEvent_SelectedIndexChanged);
            // 
            // lblNameMacro
            // 
            this.lblNameMacro.AutoSize = true;
            this.lblNameMacro.Location = new System.Drawing.Point(12, 235);
            this.lblNameMacro.Name = "lblNameMacro";
            this.lblNameMacro.Size = new System.Drawing.Size(68, 13);
            this.lblNameMacro.TabIndex = 7;
            this.lblNameMacro.Text = "Name Macro";
            // 
            // gbxMain
            // 
            this.gbxMain.Controls.Add(this.btnRange);
            this.gbxMain.Controls.Add(this.lblRange);
            this.gbxMain.Controls.Add(this.txtRange);
            this.gbxMain.Controls.Add(this.optCodeOnly);
            this.gbxMain.Controls.Add(this.lblObject);
            this.gbxMain.Controls.Add(this.cbxObject);
            this.gbxMain.Controls.Add(this.txtMacroName);
            this.gbxMain.Controls.Add(this.lblMacroName);
            this.gbxMain.Controls.Add(this.txtButtonText);
            this.gbxMain.Controls.Add(this.lblButtonText);
            this.gbxMain.Controls.Add(this.label1);
            this.gbxMain.Controls.Add(this.lblNameMacro);
            this.gbxMain.Controls.Add(this.btnCustomize);
            this.gbxMain.Controls.Add(this.cbxEvent);
            this.gbxMain.Controls.Add(this.label2);
            this.gbxMain.Controls.Add(this.optEvent);
            this.gbxMain.Controls.Add(this.optButton);
            this.gbxMain.Controls.Add(this.optShape);
            this.gbxMain.Location = new System.Drawing.Point(12, 4);
            this.gbxMain.Name = "gbxMain";
            this.gbxMain.Size = new System.Drawing.Size(420, 322);
            this.gbxMain.TabIndex = 8;
            this.gbxMain.TabStop = false;
            // 
            // btnRange
            // 
            this.btnRange.Location = new System.Drawing.Point(385, 203);
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new System.Drawing.Size(24, 22);
            this.btnRange.TabIndex = 17;
            this.btnRange.Text = "...";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Visible = false;
            this.btnRange.Click += new System.EventHandler(this.btnRange_Click);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(239, 207);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(39, 13);
            this.lblRange.TabIndex = 16;
            this.lblRange.Text = "Range";
            this.lblRange.Visible = false;
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(284, 204);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(100, 20);
            this.txtRange.TabIndex = 15;
            this.txtRange.Visible = false;
            // 
            // optCodeOnly
            // 
            this.optCodeOnly.AutoSize = true;
            this.optCodeOnly.Location = new System.Drawing.Point(249, 80);
            this.optCodeOnly.Name = "optCodeOnly";
            this.optCodeOnly.Size = new System.Drawing.Size(132, 17);
            this.optCodeOnly.TabIndex = 14;
            this.optCodeOnly.Text = "Add to VBA Code Only";
            this.optCodeOnly.UseVisualStyleBackColor = true;
            this.optCodeOnly.CheckedChanged += new System.EventHandler(this.optButton_CheckedChanged);
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Location = new System.Drawing.Point(285, 158);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(35, 13);
            this.lblObject.TabIndex = 13;
            this.lblObject.Text = "Sheet";
            // 
            // cbxObject
            // 
            this.cbxObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxObject.FormattingEnabled = true;
            this.cbxObject.Location = new System.Drawing.Point(284, 176);
            this.cbxObject.Name = "cbxObject";
            this.cbxObject.Size = new System.Drawing.Size(125, 21);
            this.cbxObject.TabIndex = 12;
            // 
            // txtMacroName
            // 
            this.txtMacroName.Location = new System.Drawing.Point(99, 288);
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.Size = new System.Drawing.Size(232, 20);
            this.txtMacroName.TabIndex = 11;
            // 
            // lblMacroName
            // 
            this.lblMacroName.AutoSize = true;
            this.lblMacroName.Location = new System.Drawing.Point(22, 290);
            this.lblMacroName.Name = "lblMacroName";
            this.lblMacroName.Size = new System.Drawing.Size(68, 13);
            this.lblMacroName.TabIndex = 10;
            this.lblMacroName.Text = "Macro Name";
            // 
            // txtButtonText
            // 
            this.txtButtonText.Location = new System.Drawing.Point(99, 259);
            this.txtButtonText.Name = "txtButtonText";
            this.txtButtonText.Size = new System.Drawing.Size(232, 20);
            this.txtButtonText.TabIndex = 9;
            // 
            // lblButtonText
            // 
            this.lblButtonText.AutoSize = true;
            this.lblButtonText.Location = new System.Drawing.Point(22, 261);
            this.lblButtonText.Name = "lblButtonText";
            this.lblButtonText.Size = new System.Drawing.Size(62, 13);
            this.lblButtonText.TabIndex = 8;
            this.lblButtonText.Text = "Button Text";
            // 
            // chkAdvanced
            // 
            this.chkAdvanced.AutoSize = true;
            this.chkAdvanced.Location = new System.Drawing.Point(12, 332);
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.Size = new System.Drawing.Size(75, 17);
            this.chkAdvanced.TabIndex = 9;
            this.chkAdvanced.Text = "Advanced";
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
            // 
            // gbxOther
            // 
            this.gbxOther.Controls.Add(this.chkDisableAutomaticCalculations);
            this.gbxOther.Controls.Add(this.chkDisableScreenUpdating);
            this.gbxOther.Controls.Add(this.chkDisableEvents);
            this.gbxOther.Controls.Add(this.chkDisableAlerts);
            this.gbxOther.Location = new System.Drawing.Point(12, 358);
            this.gbxOther.Margin = new System.Windows.Forms.Padding(2);
            this.gbxOther.Name = "gbxOther";
            this.gbxOther.Padding = new System.Windows.Forms.Padding(2);
            this.gbxOther.Size = new System.Drawing.Size(420, 86);
            this.gbxOther.TabIndex = 10;
            this.gbxOther.TabStop = false;
            this.gbxOther.Text = "Other";
            // 
            // chkDisableAutomaticCalculations
            // 
            this.chkDisableAutomaticCalculations.AutoSize = true;
            this.chkDisableAutomaticCalculations.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDisableAutomaticCalculations.Location = new System.Drawing.Point(169, 55);
            this.chkDisableAutomaticCalculations.Margin = new System.Windows.Forms.Padding(2);
            this.chkDisableAutomaticCalculations.Name = "chkDisableAutomaticCalculations";
            this.chkDisableAutomaticCalculations.Size = new System.Drawing.Size(169, 17);
            this.chkDisableAutomaticCalculations.TabIndex = 3;
            this.chkDisableAutomaticCalculations.Text = "Disable Automatic Calcuations";
            this.chkDisableAutomaticCalculations.UseVisualStyleBackColor = true;
            // 
            // chkDisableScreenUpdating
            // 
            this.chkDisableScreenUpdating.AutoSize = true;
            this.chkDisableScreenUpdating.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDisableScreenUpdating.Location = new System.Drawing.Point(169, 26);
            this.chkDisableScreenUpdating.Margin = new System.Windows.Forms.Padding(2);
            this.chkDisableScreenUpdating.Name = "chkDisableScreenUpdating";
            this.chkDisableScreenUpdating.Size = new System.Drawing.Size(144, 17);
            this.chkDisableScreenUpdating.TabIndex = 2;
            this.chkDisableScreenUpdating.Text = "Disable Screen Updating";
            this.chkDisableScreenUpdating.UseVisualStyleBackColor = true;
            // 
            // chkDisableEvents
            // 
            this.chkDisableEvents.AutoSize = true;
            this.chkDisableEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDisableEvents.Location = new System.Drawing.Point(25, 55);
            this.chkDisableEvents.Margin = new System.Windows.Forms.Padding(2);
            this.chkDisableEvents.Name = "chkDisableEvents";
            this.chkDisableEvents.Size = new System.Drawing.Size(97, 17);
            this.chkDisableEvents.TabIndex = 1;
            this.chkDisableEvents.Text = "Disable Events";
            this.chkDisableEvents.UseVisualStyleBackColor = true;
            // 
            // chkDisableAlerts
            // 
            this.chkDisableAlerts.AutoSize = true;
            this.chkDisableAlerts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDisableAlerts.Location = new System.Drawing.Point(25, 26);
            this.chkDisableAlerts.Margin = new System.Windows.Forms.Padding(2);
            this.chkDisableAlerts.Name = "chkDisableAlerts";
            this.chkDisableAlerts.Size = new System.Drawing.Size(90, 17);
            this.chkDisableAlerts.TabIndex = 0;
            this.chkDisableAlerts.Text = "Disable Alerts";
            this.chkDisableAlerts.UseVisualStyleBackColor = true;
            // 
            // btnInsert
            // 
            this.btnInsert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnInsert.Location = new System.Drawing.Point(181, 454);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(120, 26);
            this.btnInsert.TabIndex = 11;
            this.btnInsert.Text = "Insert Macro";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(312, 454);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 26);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCustomProc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(445, 489);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbxOther);
            this.Controls.Add(this.chkAdvanced);
            this.Controls.Add(this.gbxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCustomProc";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 7, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Insert Macro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCustomProc_FormClosing);
            this.gbxMain.ResumeLayout(false);
            this.gbxMain.PerformLayout();
            this.gbxOther.ResumeLayout(false);
            this.gbxOther.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Label label1;
		private Button btnCustomize;
		private Label label2;
		private RadioButton optButton;
		private RadioButton optShape;
		private RadioButton optEvent;
		private ComboBox cbxEvent;
        
		private Label lblNameMacro;
		private GroupBox gbxMain;
		private TextBox txtMacroName;
		private Label lblMacroName;
		private TextBox txtButtonText;
		private Label lblButtonText;
		private CheckBox chkAdvanced;
		private GroupBox gbxOther;
		private CheckBox chkDisableEvents;
		private CheckBox chkDisableAlerts;
		private Button btnInsert;
		private Button btnCancel;
		private Label lblObject;
		private ComboBox cbxObject;
		private RadioButton optCodeOnly;
		private CheckBox chkDisableAutomaticCalculations;
		private CheckBox chkDisableScreenUpdating;
		private TextBox txtRange;
		private Button btnRange;
		private Label lblRange;
	}
}
