namespace nortaLix.UserCtrl
{
    partial class LoopAction
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoopAction));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAction = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbxActions = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblValue = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectRange = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblRowOffset = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtRowOffset = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblColOffset = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtColOffset = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblSubAndFunc = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cbxSubAndFunc = new System.Windows.Forms.ComboBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblBeforeOrAfter = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.cbxBeforeOrAfter = new System.Windows.Forms.ComboBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblByWhat = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.cbxByWhat = new System.Windows.Forms.ComboBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lblByWhich = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.cbxByWhich = new System.Windows.Forms.ComboBox();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.cpColor = new nortaLix.UserCtrl.ColorPicker();
            this.panel17 = new System.Windows.Forms.Panel();
            this.lblColor = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.lblStyle = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.cbxStyle = new System.Windows.Forms.ComboBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.lblSheet = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.cbxSheet = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAction);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblAction
            // 
            resources.ApplyResources(this.lblAction, "lblAction");
            this.lblAction.Name = "lblAction";
            this.lblAction.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbxActions);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // cbxActions
            // 
            resources.ApplyResources(this.cbxActions, "cbxActions");
            this.cbxActions.FormattingEnabled = true;
            this.cbxActions.Name = "cbxActions";
            this.cbxActions.SelectedIndexChanged += new System.EventHandler(this.CbxActions_SelectedIndexChanged);
            this.cbxActions.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblValue);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            this.lblValue.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectRange);
            this.panel4.Controls.Add(this.txtValue);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnSelectRange
            // 
            resources.ApplyResources(this.btnSelectRange, "btnSelectRange");
            this.btnSelectRange.Name = "btnSelectRange";
            this.btnSelectRange.UseVisualStyleBackColor = true;
            this.btnSelectRange.Click += new System.EventHandler(this.BtnSelectRange_Click);
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.txtValue.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblRowOffset);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // lblRowOffset
            // 
            resources.ApplyResources(this.lblRowOffset, "lblRowOffset");
            this.lblRowOffset.Name = "lblRowOffset";
            this.lblRowOffset.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtRowOffset);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // txtRowOffset
            // 
            resources.ApplyResources(this.txtRowOffset, "txtRowOffset");
            this.txtRowOffset.Name = "txtRowOffset";
            this.txtRowOffset.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.txtRowOffset.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblColOffset);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // lblColOffset
            // 
            resources.ApplyResources(this.lblColOffset, "lblColOffset");
            this.lblColOffset.Name = "lblColOffset";
            this.lblColOffset.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.txtColOffset);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // txtColOffset
            // 
            resources.ApplyResources(this.txtColOffset, "txtColOffset");
            this.txtColOffset.Name = "txtColOffset";
            this.txtColOffset.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.txtColOffset.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblSubAndFunc);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // lblSubAndFunc
            // 
            resources.ApplyResources(this.lblSubAndFunc, "lblSubAndFunc");
            this.lblSubAndFunc.Name = "lblSubAndFunc";
            this.lblSubAndFunc.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.cbxSubAndFunc);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // cbxSubAndFunc
            // 
            resources.ApplyResources(this.cbxSubAndFunc, "cbxSubAndFunc");
            this.cbxSubAndFunc.FormattingEnabled = true;
            this.cbxSubAndFunc.Name = "cbxSubAndFunc";
            this.cbxSubAndFunc.SelectedIndexChanged += new System.EventHandler(this.CbxSubAndFunc_SelectedIndexChanged);
            this.cbxSubAndFunc.TextChanged += new System.EventHandler(this.CbxSubAndFunc_TextChanged);
            this.cbxSubAndFunc.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblBeforeOrAfter);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // lblBeforeOrAfter
            // 
            resources.ApplyResources(this.lblBeforeOrAfter, "lblBeforeOrAfter");
            this.lblBeforeOrAfter.Name = "lblBeforeOrAfter";
            this.lblBeforeOrAfter.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.cbxBeforeOrAfter);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // cbxBeforeOrAfter
            // 
            resources.ApplyResources(this.cbxBeforeOrAfter, "cbxBeforeOrAfter");
            this.cbxBeforeOrAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBeforeOrAfter.FormattingEnabled = true;
            this.cbxBeforeOrAfter.Items.AddRange(new object[] {
            resources.GetString("cbxBeforeOrAfter.Items"),
            resources.GetString("cbxBeforeOrAfter.Items1")});
            this.cbxBeforeOrAfter.Name = "cbxBeforeOrAfter";
            this.cbxBeforeOrAfter.SelectedIndexChanged += new System.EventHandler(this.CbxBeforeOrAfter_SelectedIndexChanged);
            this.cbxBeforeOrAfter.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.lblByWhat);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // lblByWhat
            // 
            resources.ApplyResources(this.lblByWhat, "lblByWhat");
            this.lblByWhat.Name = "lblByWhat";
            this.lblByWhat.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.cbxByWhat);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // cbxByWhat
            // 
            resources.ApplyResources(this.cbxByWhat, "cbxByWhat");
            this.cbxByWhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxByWhat.FormattingEnabled = true;
            this.cbxByWhat.Items.AddRange(new object[] {
            resources.GetString("cbxByWhat.Items"),
            resources.GetString("cbxByWhat.Items1")});
            this.cbxByWhat.Name = "cbxByWhat";
            this.cbxByWhat.SelectedIndexChanged += new System.EventHandler(this.CbxByWhat_SelectedIndexChanged);
            this.cbxByWhat.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.lblByWhich);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // lblByWhich
            // 
            resources.ApplyResources(this.lblByWhich, "lblByWhich");
            this.lblByWhich.Name = "lblByWhich";
            this.lblByWhich.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.cbxByWhich);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // cbxByWhich
            // 
            resources.ApplyResources(this.cbxByWhich, "cbxByWhich");
            this.cbxByWhich.FormattingEnabled = true;
            this.cbxByWhich.Name = "cbxByWhich";
            this.cbxByWhich.SelectedIndexChanged += new System.EventHandler(this.CbxByWhich_SelectedIndexChanged);
            this.cbxByWhich.TextChanged += new System.EventHandler(this.CbxByWhich_TextChanged);
            this.cbxByWhich.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblMain.Controls.Add(this.panel18, 10, 1);
            this.tblMain.Controls.Add(this.panel17, 10, 0);
            this.tblMain.Controls.Add(this.panel16, 9, 1);
            this.tblMain.Controls.Add(this.panel15, 9, 0);
            this.tblMain.Controls.Add(this.panel14, 8, 1);
            this.tblMain.Controls.Add(this.panel13, 8, 0);
            this.tblMain.Controls.Add(this.panel12, 7, 1);
            this.tblMain.Controls.Add(this.panel11, 7, 0);
            this.tblMain.Controls.Add(this.panel10, 6, 1);
            this.tblMain.Controls.Add(this.panel9, 6, 0);
            this.tblMain.Controls.Add(this.panel8, 4, 1);
            this.tblMain.Controls.Add(this.panel7, 4, 0);
            this.tblMain.Controls.Add(this.panel6, 3, 1);
            this.tblMain.Controls.Add(this.panel5, 3, 0);
            this.tblMain.Controls.Add(this.panel4, 2, 1);
            this.tblMain.Controls.Add(this.panel3, 2, 0);
            this.tblMain.Controls.Add(this.panel1, 0, 0);
            this.tblMain.Controls.Add(this.panel2, 0, 1);
            this.tblMain.Controls.Add(this.panel19, 5, 0);
            this.tblMain.Controls.Add(this.panel20, 5, 1);
            this.tblMain.Controls.Add(this.panel21, 1, 0);
            this.tblMain.Controls.Add(this.panel22, 1, 1);
            this.tblMain.Name = "tblMain";
            this.tblMain.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.cpColor);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // cpColor
            // 
            this.cpColor.Color = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.cpColor, "cpColor");
            this.cpColor.Name = "cpColor";
            this.cpColor.ColorChanged += new System.EventHandler(this.CpColor_ColorChanged);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.lblColor);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // lblColor
            // 
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.Name = "lblColor";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.lblStyle);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // lblStyle
            // 
            resources.ApplyResources(this.lblStyle, "lblStyle");
            this.lblStyle.Name = "lblStyle";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.cbxStyle);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // cbxStyle
            // 
            resources.ApplyResources(this.cbxStyle, "cbxStyle");
            this.cbxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStyle.FormattingEnabled = true;
            this.cbxStyle.Name = "cbxStyle";
            this.cbxStyle.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.cbxStyle.SelectedIndexChanged += new System.EventHandler(this.TxtControl_TextChanged);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.lblSheet);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // lblSheet
            // 
            resources.ApplyResources(this.lblSheet, "lblSheet");
            this.lblSheet.Name = "lblSheet";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.cbxSheet);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // cbxSheet
            // 
            resources.ApplyResources(this.cbxSheet, "cbxSheet");
            this.cbxSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSheet.FormattingEnabled = true;
            this.cbxSheet.Name = "cbxSheet";
            this.cbxSheet.SelectedIndexChanged += new System.EventHandler(this.cbxSheet_SelectedIndexChanged);
            // 
            // LoopAction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "LoopAction";
            this.Load += new System.EventHandler(this.LoopAction_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbxActions;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblRowOffset;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtRowOffset;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblColOffset;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox txtColOffset;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblSubAndFunc;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox cbxSubAndFunc;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblBeforeOrAfter;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.ComboBox cbxBeforeOrAfter;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lblByWhat;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.ComboBox cbxByWhat;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label lblByWhich;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.ComboBox cbxByWhich;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel panel18;
        private ColorPicker cpColor;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.ComboBox cbxStyle;
        private System.Windows.Forms.Button btnSelectRange;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.ComboBox cbxSheet;
    }
}
