namespace nortaLix.Forms
{
    partial class FrmMsgBoxBuilder
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsgBoxBuilder));
      groupBox1 = new System.Windows.Forms.GroupBox();
      btnExclamation = new System.Windows.Forms.Button();
      btnQuestion = new System.Windows.Forms.Button();
      btnCritical = new System.Windows.Forms.Button();
      btnInformation = new System.Windows.Forms.Button();
      btnNone = new System.Windows.Forms.Button();
      radRetryCancel = new System.Windows.Forms.RadioButton();
      radAbortRetryIgnore = new System.Windows.Forms.RadioButton();
      radYesNoCancel = new System.Windows.Forms.RadioButton();
      radYesNo = new System.Windows.Forms.RadioButton();
      radOKCancel = new System.Windows.Forms.RadioButton();
      radOKOnly = new System.Windows.Forms.RadioButton();
      groupBox2 = new System.Windows.Forms.GroupBox();
      btnCancelAtRetryCancel = new System.Windows.Forms.Button();
      btnRetryAtRetryCancel = new System.Windows.Forms.Button();
      btnIgnoreAtAbortRetryIgnore = new System.Windows.Forms.Button();
      btnRetryAtAbortRetryIgnore = new System.Windows.Forms.Button();
      btnAbortAtAbortRetryIgnore = new System.Windows.Forms.Button();
      btnCancelAtYesNoCancel = new System.Windows.Forms.Button();
      btnNoAtYesNoCancel = new System.Windows.Forms.Button();
      btnYesAtYesNoCancel = new System.Windows.Forms.Button();
      btnNoAtYesNo = new System.Windows.Forms.Button();
      btnYesAtYesNo = new System.Windows.Forms.Button();
      btnCancelAtOKCancel = new System.Windows.Forms.Button();
      btnOKAtOKCancel = new System.Windows.Forms.Button();
      btnOKAtOKOnly = new System.Windows.Forms.Button();
      txtMsgBoxText = new System.Windows.Forms.TextBox();
      label2 = new System.Windows.Forms.Label();
      txtMsgBoxTitle = new System.Windows.Forms.TextBox();
      label1 = new System.Windows.Forms.Label();
      groupBox3 = new System.Windows.Forms.GroupBox();
      msgboxPreview = new MsgBoxPreview();
      btnInsert = new System.Windows.Forms.Button();
      btnCopy = new System.Windows.Forms.Button();
      btnClose = new System.Windows.Forms.Button();
      label3 = new System.Windows.Forms.Label();
      tabMain = new System.Windows.Forms.TabControl();
      tpMessageBox = new System.Windows.Forms.TabPage();
      label7 = new System.Windows.Forms.Label();
      txtMessageBoxReturnValue = new System.Windows.Forms.TextBox();
      txtMsgBoxCode = new UserCtrl.CodeTextBox();
      tpInputBox = new System.Windows.Forms.TabPage();
      label9 = new System.Windows.Forms.Label();
      txtDefaultValue = new System.Windows.Forms.TextBox();
      label8 = new System.Windows.Forms.Label();
      txtInputBoxReturnValue = new System.Windows.Forms.TextBox();
      label4 = new System.Windows.Forms.Label();
      txtInputBoxTitle = new System.Windows.Forms.TextBox();
      label5 = new System.Windows.Forms.Label();
      label6 = new System.Windows.Forms.Label();
      txtInputBoxText = new System.Windows.Forms.TextBox();
      groupBox4 = new System.Windows.Forms.GroupBox();
      radArray = new System.Windows.Forms.RadioButton();
      radError = new System.Windows.Forms.RadioButton();
      radRange = new System.Windows.Forms.RadioButton();
      radLogical = new System.Windows.Forms.RadioButton();
      radText = new System.Windows.Forms.RadioButton();
      radNumber = new System.Windows.Forms.RadioButton();
      radFormula = new System.Windows.Forms.RadioButton();
      groupBox6 = new System.Windows.Forms.GroupBox();
      inputboxPreview = new InputBoxPreview();
      txtInputBoxCode = new UserCtrl.CodeTextBox();
      tpSelectBox = new System.Windows.Forms.TabPage();
      tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      groupBox5 = new System.Windows.Forms.GroupBox();
      optListNameRanges = new System.Windows.Forms.RadioButton();
      optListWorksheets = new System.Windows.Forms.RadioButton();
      optCommaSeparatedList = new System.Windows.Forms.RadioButton();
      optFromRange = new System.Windows.Forms.RadioButton();
      gbxExcludeList = new System.Windows.Forms.GroupBox();
      btnUp = new System.Windows.Forms.Button();
      btnDown = new System.Windows.Forms.Button();
      lstExcludeList = new System.Windows.Forms.ListBox();
      lblExcludeList = new System.Windows.Forms.Label();
      lstSelectBox = new System.Windows.Forms.ListBox();
      lblSelectBox = new System.Windows.Forms.Label();
      chkExcludeList = new System.Windows.Forms.CheckBox();
      label21 = new System.Windows.Forms.Label();
      txtUserFormName = new System.Windows.Forms.TextBox();
      groupBox8 = new System.Windows.Forms.GroupBox();
      panel1 = new System.Windows.Forms.Panel();
      tabOptions = new System.Windows.Forms.TabControl();
      tpFromRange = new System.Windows.Forms.TabPage();
      cbxDefault0 = new System.Windows.Forms.ComboBox();
      label17 = new System.Windows.Forms.Label();
      label16 = new System.Windows.Forms.Label();
      cbxWorksheet0 = new System.Windows.Forms.ComboBox();
      label15 = new System.Windows.Forms.Label();
      btnSelectRange = new System.Windows.Forms.Button();
      txtRange = new System.Windows.Forms.TextBox();
      tpCommaSeparatedList = new System.Windows.Forms.TabPage();
      cbxDefault1 = new System.Windows.Forms.ComboBox();
      label18 = new System.Windows.Forms.Label();
      txtCommaSeparatedList = new System.Windows.Forms.TextBox();
      label10 = new System.Windows.Forms.Label();
      tpListWorksheets = new System.Windows.Forms.TabPage();
      cbxActionForWorksheet = new System.Windows.Forms.ComboBox();
      label19 = new System.Windows.Forms.Label();
      cbxDefaultWorksheet = new System.Windows.Forms.ComboBox();
      label20 = new System.Windows.Forms.Label();
      tpListNamedRanges = new System.Windows.Forms.TabPage();
      cbxActionForNamedRange = new System.Windows.Forms.ComboBox();
      label13 = new System.Windows.Forms.Label();
      cbxDefaultNamedRange = new System.Windows.Forms.ComboBox();
      label11 = new System.Windows.Forms.Label();
      chkAllowMultipleSelections1 = new System.Windows.Forms.CheckBox();
      txtSelectBoxTitle = new System.Windows.Forms.TextBox();
      txtSelectBoxText = new System.Windows.Forms.TextBox();
      groupBox7 = new System.Windows.Forms.GroupBox();
      selectboxPreview = new UserCtrl.SelectBoxPreview();
      label14 = new System.Windows.Forms.Label();
      label12 = new System.Windows.Forms.Label();
      tpFileDialogBox = new System.Windows.Forms.TabPage();
      lblButtonName = new System.Windows.Forms.Label();
      txtButtonName = new System.Windows.Forms.TextBox();
      lblInitialFile = new System.Windows.Forms.Label();
      txtInitialFile = new System.Windows.Forms.TextBox();
      btnSelectInitialFolder = new System.Windows.Forms.Button();
      label27 = new System.Windows.Forms.Label();
      txtInitialFolder = new System.Windows.Forms.TextBox();
      cbxFileDialogBoxType = new System.Windows.Forms.ComboBox();
      txtFileDialogBoxTitle = new System.Windows.Forms.TextBox();
      label25 = new System.Windows.Forms.Label();
      groupBox9 = new System.Windows.Forms.GroupBox();
      gbxFilter = new System.Windows.Forms.GroupBox();
      label28 = new System.Windows.Forms.Label();
      label22 = new System.Windows.Forms.Label();
      btnRemoveFilter = new System.Windows.Forms.Button();
      txtFilterName = new System.Windows.Forms.TextBox();
      btnAddFilter = new System.Windows.Forms.Button();
      txtFilterCriteria = new System.Windows.Forms.TextBox();
      lstFilter = new System.Windows.Forms.ListBox();
      label23 = new System.Windows.Forms.Label();
      chkAddFilter = new System.Windows.Forms.CheckBox();
      chkAllowMultipleSelections2 = new System.Windows.Forms.CheckBox();
      groupBox10 = new System.Windows.Forms.GroupBox();
      fileDialogBoxPreview = new UserCtrl.FileDialogBoxPreview();
      label24 = new System.Windows.Forms.Label();
      label26 = new System.Windows.Forms.Label();
      txtFileDialogBoxCode = new UserCtrl.CodeTextBox();
      panel2 = new System.Windows.Forms.Panel();
      lblAlert = new System.Windows.Forms.Label();
      groupBox1.SuspendLayout();
      groupBox2.SuspendLayout();
      groupBox3.SuspendLayout();
      tabMain.SuspendLayout();
      tpMessageBox.SuspendLayout();
      tpInputBox.SuspendLayout();
      groupBox4.SuspendLayout();
      groupBox6.SuspendLayout();
      tpSelectBox.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      groupBox5.SuspendLayout();
      gbxExcludeList.SuspendLayout();
      groupBox8.SuspendLayout();
      panel1.SuspendLayout();
      tabOptions.SuspendLayout();
      tpFromRange.SuspendLayout();
      tpCommaSeparatedList.SuspendLayout();
      tpListWorksheets.SuspendLayout();
      tpListNamedRanges.SuspendLayout();
      groupBox7.SuspendLayout();
      tpFileDialogBox.SuspendLayout();
      groupBox9.SuspendLayout();
      gbxFilter.SuspendLayout();
      groupBox10.SuspendLayout();
      panel2.SuspendLayout();
      SuspendLayout();
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(btnExclamation);
      groupBox1.Controls.Add(btnQuestion);
      groupBox1.Controls.Add(btnCritical);
      groupBox1.Controls.Add(btnInformation);
      groupBox1.Controls.Add(btnNone);
      resources.ApplyResources(groupBox1, "groupBox1");
      groupBox1.Name = "groupBox1";
      groupBox1.TabStop = false;
      // 
      // btnExclamation
      // 
      resources.ApplyResources(btnExclamation, "btnExclamation");
      btnExclamation.Name = "btnExclamation";
      btnExclamation.UseVisualStyleBackColor = true;
      btnExclamation.Click += new System.EventHandler(BtnIconButton_Click);
      // 
      // btnQuestion
      // 
      resources.ApplyResources(btnQuestion, "btnQuestion");
      btnQuestion.Name = "btnQuestion";
      btnQuestion.UseVisualStyleBackColor = true;
      btnQuestion.Click += new System.EventHandler(BtnIconButton_Click);
      // 
      // btnCritical
      // 
      resources.ApplyResources(btnCritical, "btnCritical");
      btnCritical.Name = "btnCritical";
      btnCritical.UseVisualStyleBackColor = true;
      btnCritical.Click += new System.EventHandler(BtnIconButton_Click);
      // 
      // btnInformation
      // 
      resources.ApplyResources(btnInformation, "btnInformation");
      btnInformation.Name = "btnInformation";
      btnInformation.UseVisualStyleBackColor = true;
      btnInformation.Click += new System.EventHandler(BtnIconButton_Click);
      // 
      // btnNone
      // 
      resources.ApplyResources(btnNone, "btnNone");
      btnNone.Name = "btnNone";
      btnNone.UseVisualStyleBackColor = true;
      btnNone.Click += new System.EventHandler(BtnIconButton_Click);
      // 
      // radRetryCancel
      // 
      resources.ApplyResources(radRetryCancel, "radRetryCancel");
      radRetryCancel.Name = "radRetryCancel";
      radRetryCancel.TabStop = true;
      radRetryCancel.UseVisualStyleBackColor = true;
      radRetryCancel.Click += new System.EventHandler(RadMsgButton_Click);
      // 
      // radAbortRetryIgnore
      // 
      resources.ApplyResources(radAbortRetryIgnore, "radAbortRetryIgnore");
      radAbortRetryIgnore.Name = "radAbortRetryIgnore";
      radAbortRetryIgnore.TabStop = true;
      radAbortRetryIgnore.UseVisualStyleBackColor = true;
      radAbortRetryIgnore.Click += new System.EventHandler(RadMsgButton_Click);
      // 
      // radYesNoCancel
      // 
      resources.ApplyResources(radYesNoCancel, "radYesNoCancel");
      radYesNoCancel.Name = "radYesNoCancel";
      radYesNoCancel.TabStop = true;
      radYesNoCancel.UseVisualStyleBackColor = true;
      radYesNoCancel.Click += new System.EventHandler(RadMsgButton_Click);
      // 
      // radYesNo
      // 
      resources.ApplyResources(radYesNo, "radYesNo");
      radYesNo.Name = "radYesNo";
      radYesNo.TabStop = true;
      radYesNo.UseVisualStyleBackColor = true;
      radYesNo.Click += new System.EventHandler(RadMsgButton_Click);
      // 
      // radOKCancel
      // 
      resources.ApplyResources(radOKCancel, "radOKCancel");
      radOKCancel.Name = "radOKCancel";
      radOKCancel.TabStop = true;
      radOKCancel.UseVisualStyleBackColor = true;
      radOKCancel.Click += new System.EventHandler(RadMsgButton_Click);
      // 
      // radOKOnly
      // 
      resources.ApplyResources(radOKOnly, "radOKOnly");
      radOKOnly.Name = "radOKOnly";
      radOKOnly.TabStop = true;
      radOKOnly.UseVisualStyleBackColor = true;
      radOKOnly.Click += new System.EventHandler(RadMsgButton_Click);
      // 
      // groupBox2
      // 
      groupBox2.Controls.Add(btnCancelAtRetryCancel);
      groupBox2.Controls.Add(btnRetryAtRetryCancel);
      groupBox2.Controls.Add(btnIgnoreAtAbortRetryIgnore);
      groupBox2.Controls.Add(btnRetryAtAbortRetryIgnore);
      groupBox2.Controls.Add(btnAbortAtAbortRetryIgnore);
      groupBox2.Controls.Add(btnCancelAtYesNoCancel);
      groupBox2.Controls.Add(btnNoAtYesNoCancel);
      groupBox2.Controls.Add(btnYesAtYesNoCancel);
      groupBox2.Controls.Add(btnNoAtYesNo);
      groupBox2.Controls.Add(btnYesAtYesNo);
      groupBox2.Controls.Add(radRetryCancel);
      groupBox2.Controls.Add(radAbortRetryIgnore);
      groupBox2.Controls.Add(radYesNoCancel);
      groupBox2.Controls.Add(radYesNo);
      groupBox2.Controls.Add(btnCancelAtOKCancel);
      groupBox2.Controls.Add(btnOKAtOKCancel);
      groupBox2.Controls.Add(btnOKAtOKOnly);
      groupBox2.Controls.Add(radOKCancel);
      groupBox2.Controls.Add(radOKOnly);
      resources.ApplyResources(groupBox2, "groupBox2");
      groupBox2.Name = "groupBox2";
      groupBox2.TabStop = false;
      // 
      // btnCancelAtRetryCancel
      // 
      resources.ApplyResources(btnCancelAtRetryCancel, "btnCancelAtRetryCancel");
      btnCancelAtRetryCancel.Name = "btnCancelAtRetryCancel";
      btnCancelAtRetryCancel.UseVisualStyleBackColor = true;
      btnCancelAtRetryCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnRetryAtRetryCancel
      // 
      resources.ApplyResources(btnRetryAtRetryCancel, "btnRetryAtRetryCancel");
      btnRetryAtRetryCancel.Name = "btnRetryAtRetryCancel";
      btnRetryAtRetryCancel.UseVisualStyleBackColor = true;
      btnRetryAtRetryCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnIgnoreAtAbortRetryIgnore
      // 
      resources.ApplyResources(btnIgnoreAtAbortRetryIgnore, "btnIgnoreAtAbortRetryIgnore");
      btnIgnoreAtAbortRetryIgnore.Name = "btnIgnoreAtAbortRetryIgnore";
      btnIgnoreAtAbortRetryIgnore.UseVisualStyleBackColor = true;
      btnIgnoreAtAbortRetryIgnore.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnRetryAtAbortRetryIgnore
      // 
      resources.ApplyResources(btnRetryAtAbortRetryIgnore, "btnRetryAtAbortRetryIgnore");
      btnRetryAtAbortRetryIgnore.Name = "btnRetryAtAbortRetryIgnore";
      btnRetryAtAbortRetryIgnore.UseVisualStyleBackColor = true;
      btnRetryAtAbortRetryIgnore.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnAbortAtAbortRetryIgnore
      // 
      resources.ApplyResources(btnAbortAtAbortRetryIgnore, "btnAbortAtAbortRetryIgnore");
      btnAbortAtAbortRetryIgnore.Name = "btnAbortAtAbortRetryIgnore";
      btnAbortAtAbortRetryIgnore.UseVisualStyleBackColor = true;
      btnAbortAtAbortRetryIgnore.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnCancelAtYesNoCancel
      // 
      resources.ApplyResources(btnCancelAtYesNoCancel, "btnCancelAtYesNoCancel");
      btnCancelAtYesNoCancel.Name = "btnCancelAtYesNoCancel";
      btnCancelAtYesNoCancel.UseVisualStyleBackColor = true;
      btnCancelAtYesNoCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnNoAtYesNoCancel
      // 
      resources.ApplyResources(btnNoAtYesNoCancel, "btnNoAtYesNoCancel");
      btnNoAtYesNoCancel.Name = "btnNoAtYesNoCancel";
      btnNoAtYesNoCancel.UseVisualStyleBackColor = true;
      btnNoAtYesNoCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnYesAtYesNoCancel
      // 
      resources.ApplyResources(btnYesAtYesNoCancel, "btnYesAtYesNoCancel");
      btnYesAtYesNoCancel.Name = "btnYesAtYesNoCancel";
      btnYesAtYesNoCancel.UseVisualStyleBackColor = true;
      btnYesAtYesNoCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnNoAtYesNo
      // 
      resources.ApplyResources(btnNoAtYesNo, "btnNoAtYesNo");
      btnNoAtYesNo.Name = "btnNoAtYesNo";
      btnNoAtYesNo.UseVisualStyleBackColor = true;
      btnNoAtYesNo.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnYesAtYesNo
      // 
      resources.ApplyResources(btnYesAtYesNo, "btnYesAtYesNo");
      btnYesAtYesNo.Name = "btnYesAtYesNo";
      btnYesAtYesNo.UseVisualStyleBackColor = true;
      btnYesAtYesNo.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnCancelAtOKCancel
      // 
      resources.ApplyResources(btnCancelAtOKCancel, "btnCancelAtOKCancel");
      btnCancelAtOKCancel.Name = "btnCancelAtOKCancel";
      btnCancelAtOKCancel.UseVisualStyleBackColor = true;
      btnCancelAtOKCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnOKAtOKCancel
      // 
      resources.ApplyResources(btnOKAtOKCancel, "btnOKAtOKCancel");
      btnOKAtOKCancel.Name = "btnOKAtOKCancel";
      btnOKAtOKCancel.UseVisualStyleBackColor = true;
      btnOKAtOKCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // btnOKAtOKOnly
      // 
      btnOKAtOKOnly.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(btnOKAtOKOnly, "btnOKAtOKOnly");
      btnOKAtOKOnly.Name = "btnOKAtOKOnly";
      btnOKAtOKOnly.UseVisualStyleBackColor = false;
      btnOKAtOKOnly.Click += new System.EventHandler(BtnDefaultButton_Click);
      // 
      // txtMsgBoxText
      // 
      resources.ApplyResources(txtMsgBoxText, "txtMsgBoxText");
      txtMsgBoxText.Name = "txtMsgBoxText";
      txtMsgBoxText.TextChanged += new System.EventHandler(TxtMsgBoxText_TextChanged);
      // 
      // label2
      // 
      resources.ApplyResources(label2, "label2");
      label2.Name = "label2";
      // 
      // txtMsgBoxTitle
      // 
      resources.ApplyResources(txtMsgBoxTitle, "txtMsgBoxTitle");
      txtMsgBoxTitle.Name = "txtMsgBoxTitle";
      txtMsgBoxTitle.TextChanged += new System.EventHandler(TxtMsgBoxTitle_TextChanged);
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // groupBox3
      // 
      groupBox3.Controls.Add(msgboxPreview);
      resources.ApplyResources(groupBox3, "groupBox3");
      groupBox3.Name = "groupBox3";
      groupBox3.TabStop = false;
      // 
      // msgboxPreview
      // 
      msgboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
      resources.ApplyResources(msgboxPreview, "msgboxPreview");
      msgboxPreview.Name = "msgboxPreview";
      // 
      // btnInsert
      // 
      resources.ApplyResources(btnInsert, "btnInsert");
      btnInsert.Name = "btnInsert";
      btnInsert.UseVisualStyleBackColor = true;
      btnInsert.Click += new System.EventHandler(BtnInsert_Click);
      // 
      // btnCopy
      // 
      resources.ApplyResources(btnCopy, "btnCopy");
      btnCopy.Name = "btnCopy";
      btnCopy.UseVisualStyleBackColor = true;
      btnCopy.Click += new System.EventHandler(BtnCopy_Click);
      // 
      // btnClose
      // 
      resources.ApplyResources(btnClose, "btnClose");
      btnClose.Name = "btnClose";
      btnClose.UseVisualStyleBackColor = true;
      btnClose.Click += new System.EventHandler(BtnClose_Click);
      // 
      // label3
      // 
      resources.ApplyResources(label3, "label3");
      label3.Name = "label3";
      // 
      // tabMain
      // 
      resources.ApplyResources(tabMain, "tabMain");
      tabMain.Controls.Add(tpMessageBox);
      tabMain.Controls.Add(tpInputBox);
      tabMain.Controls.Add(tpSelectBox);
      tabMain.Controls.Add(tpFileDialogBox);
      tabMain.Name = "tabMain";
      tabMain.SelectedIndex = 0;
      tabMain.SelectedIndexChanged += new System.EventHandler(TabMain_SelectedIndexChanged);
      // 
      // tpMessageBox
      // 
      tpMessageBox.Controls.Add(label7);
      tpMessageBox.Controls.Add(txtMessageBoxReturnValue);
      tpMessageBox.Controls.Add(txtMsgBoxCode);
      tpMessageBox.Controls.Add(txtMsgBoxTitle);
      tpMessageBox.Controls.Add(label3);
      tpMessageBox.Controls.Add(txtMsgBoxText);
      tpMessageBox.Controls.Add(groupBox2);
      tpMessageBox.Controls.Add(groupBox1);
      tpMessageBox.Controls.Add(groupBox3);
      tpMessageBox.Controls.Add(label1);
      tpMessageBox.Controls.Add(label2);
      resources.ApplyResources(tpMessageBox, "tpMessageBox");
      tpMessageBox.Name = "tpMessageBox";
      tpMessageBox.UseVisualStyleBackColor = true;
      // 
      // label7
      // 
      resources.ApplyResources(label7, "label7");
      label7.Name = "label7";
      // 
      // txtMessageBoxReturnValue
      // 
      resources.ApplyResources(txtMessageBoxReturnValue, "txtMessageBoxReturnValue");
      txtMessageBoxReturnValue.Name = "txtMessageBoxReturnValue";
      txtMessageBoxReturnValue.TextChanged += new System.EventHandler(TxtMessageBoxReturnValue_TextChanged);
      // 
      // txtMsgBoxCode
      // 
      txtMsgBoxCode.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(txtMsgBoxCode, "txtMsgBoxCode");
      txtMsgBoxCode.Name = "txtMsgBoxCode";
      txtMsgBoxCode.ReadOnly = true;
      // 
      // tpInputBox
      // 
      tpInputBox.Controls.Add(label9);
      tpInputBox.Controls.Add(txtDefaultValue);
      tpInputBox.Controls.Add(label8);
      tpInputBox.Controls.Add(txtInputBoxReturnValue);
      tpInputBox.Controls.Add(label4);
      tpInputBox.Controls.Add(txtInputBoxTitle);
      tpInputBox.Controls.Add(label5);
      tpInputBox.Controls.Add(label6);
      tpInputBox.Controls.Add(txtInputBoxText);
      tpInputBox.Controls.Add(groupBox4);
      tpInputBox.Controls.Add(groupBox6);
      tpInputBox.Controls.Add(txtInputBoxCode);
      resources.ApplyResources(tpInputBox, "tpInputBox");
      tpInputBox.Name = "tpInputBox";
      tpInputBox.UseVisualStyleBackColor = true;
      // 
      // label9
      // 
      resources.ApplyResources(label9, "label9");
      label9.Name = "label9";
      // 
      // txtDefaultValue
      // 
      resources.ApplyResources(txtDefaultValue, "txtDefaultValue");
      txtDefaultValue.Name = "txtDefaultValue";
      txtDefaultValue.TextChanged += new System.EventHandler(TxtDefaultValue_TextChanged);
      // 
      // label8
      // 
      resources.ApplyResources(label8, "label8");
      label8.Name = "label8";
      // 
      // txtInputBoxReturnValue
      // 
      resources.ApplyResources(txtInputBoxReturnValue, "txtInputBoxReturnValue");
      txtInputBoxReturnValue.Name = "txtInputBoxReturnValue";
      txtInputBoxReturnValue.TextChanged += new System.EventHandler(TxtInputBoxReturnValue_TextChanged);
      // 
      // label4
      // 
      resources.ApplyResources(label4, "label4");
      label4.Name = "label4";
      // 
      // txtInputBoxTitle
      // 
      resources.ApplyResources(txtInputBoxTitle, "txtInputBoxTitle");
      txtInputBoxTitle.Name = "txtInputBoxTitle";
      txtInputBoxTitle.TextChanged += new System.EventHandler(TxtInputBoxTitle_TextChanged);
      // 
      // label5
      // 
      resources.ApplyResources(label5, "label5");
      label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(label6, "label6");
      label6.Name = "label6";
      // 
      // txtInputBoxText
      // 
      resources.ApplyResources(txtInputBoxText, "txtInputBoxText");
      txtInputBoxText.Name = "txtInputBoxText";
      txtInputBoxText.TextChanged += new System.EventHandler(TxtInputBoxText_TextChanged);
      // 
      // groupBox4
      // 
      groupBox4.Controls.Add(radArray);
      groupBox4.Controls.Add(radError);
      groupBox4.Controls.Add(radRange);
      groupBox4.Controls.Add(radLogical);
      groupBox4.Controls.Add(radText);
      groupBox4.Controls.Add(radNumber);
      groupBox4.Controls.Add(radFormula);
      resources.ApplyResources(groupBox4, "groupBox4");
      groupBox4.Name = "groupBox4";
      groupBox4.TabStop = false;
      // 
      // radArray
      // 
      resources.ApplyResources(radArray, "radArray");
      radArray.Name = "radArray";
      radArray.UseVisualStyleBackColor = true;
      radArray.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // radError
      // 
      resources.ApplyResources(radError, "radError");
      radError.Name = "radError";
      radError.UseVisualStyleBackColor = true;
      radError.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // radRange
      // 
      resources.ApplyResources(radRange, "radRange");
      radRange.Checked = true;
      radRange.Name = "radRange";
      radRange.TabStop = true;
      radRange.UseVisualStyleBackColor = true;
      radRange.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // radLogical
      // 
      resources.ApplyResources(radLogical, "radLogical");
      radLogical.Name = "radLogical";
      radLogical.UseVisualStyleBackColor = true;
      radLogical.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // radText
      // 
      resources.ApplyResources(radText, "radText");
      radText.Name = "radText";
      radText.UseVisualStyleBackColor = true;
      radText.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // radNumber
      // 
      resources.ApplyResources(radNumber, "radNumber");
      radNumber.Name = "radNumber";
      radNumber.UseVisualStyleBackColor = true;
      radNumber.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // radFormula
      // 
      resources.ApplyResources(radFormula, "radFormula");
      radFormula.Name = "radFormula";
      radFormula.UseVisualStyleBackColor = true;
      radFormula.Click += new System.EventHandler(RadInputButton_Click);
      // 
      // groupBox6
      // 
      groupBox6.Controls.Add(inputboxPreview);
      resources.ApplyResources(groupBox6, "groupBox6");
      groupBox6.Name = "groupBox6";
      groupBox6.TabStop = false;
      // 
      // inputboxPreview
      // 
      inputboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
      resources.ApplyResources(inputboxPreview, "inputboxPreview");
      inputboxPreview.Name = "inputboxPreview";
      // 
      // txtInputBoxCode
      // 
      txtInputBoxCode.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(txtInputBoxCode, "txtInputBoxCode");
      txtInputBoxCode.Name = "txtInputBoxCode";
      txtInputBoxCode.ReadOnly = true;
      // 
      // tpSelectBox
      // 
      tpSelectBox.Controls.Add(tableLayoutPanel1);
      tpSelectBox.Controls.Add(chkExcludeList);
      tpSelectBox.Controls.Add(label21);
      tpSelectBox.Controls.Add(txtUserFormName);
      tpSelectBox.Controls.Add(groupBox8);
      tpSelectBox.Controls.Add(chkAllowMultipleSelections1);
      tpSelectBox.Controls.Add(txtSelectBoxTitle);
      tpSelectBox.Controls.Add(txtSelectBoxText);
      tpSelectBox.Controls.Add(groupBox7);
      tpSelectBox.Controls.Add(label14);
      tpSelectBox.Controls.Add(label12);
      resources.ApplyResources(tpSelectBox, "tpSelectBox");
      tpSelectBox.Name = "tpSelectBox";
      tpSelectBox.UseVisualStyleBackColor = true;
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
      tableLayoutPanel1.Controls.Add(groupBox5, 0, 0);
      tableLayoutPanel1.Controls.Add(gbxExcludeList, 2, 0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // groupBox5
      // 
      groupBox5.Controls.Add(optListNameRanges);
      groupBox5.Controls.Add(optListWorksheets);
      groupBox5.Controls.Add(optCommaSeparatedList);
      groupBox5.Controls.Add(optFromRange);
      resources.ApplyResources(groupBox5, "groupBox5");
      groupBox5.Name = "groupBox5";
      groupBox5.TabStop = false;
      // 
      // optListNameRanges
      // 
      resources.ApplyResources(optListNameRanges, "optListNameRanges");
      optListNameRanges.Name = "optListNameRanges";
      optListNameRanges.UseVisualStyleBackColor = true;
      optListNameRanges.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
      // 
      // optListWorksheets
      // 
      resources.ApplyResources(optListWorksheets, "optListWorksheets");
      optListWorksheets.Checked = true;
      optListWorksheets.Name = "optListWorksheets";
      optListWorksheets.TabStop = true;
      optListWorksheets.UseVisualStyleBackColor = true;
      optListWorksheets.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
      // 
      // optCommaSeparatedList
      // 
      resources.ApplyResources(optCommaSeparatedList, "optCommaSeparatedList");
      optCommaSeparatedList.Name = "optCommaSeparatedList";
      optCommaSeparatedList.UseVisualStyleBackColor = true;
      optCommaSeparatedList.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
      // 
      // optFromRange
      // 
      resources.ApplyResources(optFromRange, "optFromRange");
      optFromRange.Name = "optFromRange";
      optFromRange.UseVisualStyleBackColor = true;
      optFromRange.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
      // 
      // gbxExcludeList
      // 
      gbxExcludeList.Controls.Add(btnUp);
      gbxExcludeList.Controls.Add(btnDown);
      gbxExcludeList.Controls.Add(lstExcludeList);
      gbxExcludeList.Controls.Add(lblExcludeList);
      gbxExcludeList.Controls.Add(lstSelectBox);
      gbxExcludeList.Controls.Add(lblSelectBox);
      resources.ApplyResources(gbxExcludeList, "gbxExcludeList");
      gbxExcludeList.Name = "gbxExcludeList";
      gbxExcludeList.TabStop = false;
      // 
      // btnUp
      // 
      btnUp.BackgroundImage = Properties.Resources.up_arrow_disable;
      resources.ApplyResources(btnUp, "btnUp");
      btnUp.Name = "btnUp";
      btnUp.UseVisualStyleBackColor = true;
      btnUp.Click += new System.EventHandler(BtnUp_Click);
      // 
      // btnDown
      // 
      btnDown.BackgroundImage = Properties.Resources.down_arrow_disable;
      resources.ApplyResources(btnDown, "btnDown");
      btnDown.Name = "btnDown";
      btnDown.UseVisualStyleBackColor = true;
      btnDown.Click += new System.EventHandler(BtnDown_Click);
      // 
      // lstExcludeList
      // 
      lstExcludeList.FormattingEnabled = true;
      resources.ApplyResources(lstExcludeList, "lstExcludeList");
      lstExcludeList.Name = "lstExcludeList";
      lstExcludeList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      lstExcludeList.Sorted = true;
      // 
      // lblExcludeList
      // 
      resources.ApplyResources(lblExcludeList, "lblExcludeList");
      lblExcludeList.Name = "lblExcludeList";
      // 
      // lstSelectBox
      // 
      lstSelectBox.FormattingEnabled = true;
      resources.ApplyResources(lstSelectBox, "lstSelectBox");
      lstSelectBox.Name = "lstSelectBox";
      lstSelectBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      // 
      // lblSelectBox
      // 
      resources.ApplyResources(lblSelectBox, "lblSelectBox");
      lblSelectBox.Name = "lblSelectBox";
      // 
      // chkExcludeList
      // 
      resources.ApplyResources(chkExcludeList, "chkExcludeList");
      chkExcludeList.Name = "chkExcludeList";
      chkExcludeList.UseVisualStyleBackColor = true;
      chkExcludeList.CheckedChanged += new System.EventHandler(ChkExcludeList_CheckedChanged);
      // 
      // label21
      // 
      resources.ApplyResources(label21, "label21");
      label21.Name = "label21";
      // 
      // txtUserFormName
      // 
      resources.ApplyResources(txtUserFormName, "txtUserFormName");
      txtUserFormName.Name = "txtUserFormName";
      txtUserFormName.TextChanged += new System.EventHandler(TxtUserFormName_TextChanged);
      // 
      // groupBox8
      // 
      groupBox8.Controls.Add(panel1);
      resources.ApplyResources(groupBox8, "groupBox8");
      groupBox8.Name = "groupBox8";
      groupBox8.TabStop = false;
      // 
      // panel1
      // 
      panel1.Controls.Add(tabOptions);
      resources.ApplyResources(panel1, "panel1");
      panel1.Name = "panel1";
      // 
      // tabOptions
      // 
      resources.ApplyResources(tabOptions, "tabOptions");
      tabOptions.Controls.Add(tpFromRange);
      tabOptions.Controls.Add(tpCommaSeparatedList);
      tabOptions.Controls.Add(tpListWorksheets);
      tabOptions.Controls.Add(tpListNamedRanges);
      tabOptions.Name = "tabOptions";
      tabOptions.SelectedIndex = 0;
      // 
      // tpFromRange
      // 
      tpFromRange.Controls.Add(cbxDefault0);
      tpFromRange.Controls.Add(label17);
      tpFromRange.Controls.Add(label16);
      tpFromRange.Controls.Add(cbxWorksheet0);
      tpFromRange.Controls.Add(label15);
      tpFromRange.Controls.Add(btnSelectRange);
      tpFromRange.Controls.Add(txtRange);
      resources.ApplyResources(tpFromRange, "tpFromRange");
      tpFromRange.Name = "tpFromRange";
      tpFromRange.UseVisualStyleBackColor = true;
      // 
      // cbxDefault0
      // 
      cbxDefault0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxDefault0.FormattingEnabled = true;
      resources.ApplyResources(cbxDefault0, "cbxDefault0");
      cbxDefault0.Name = "cbxDefault0";
      cbxDefault0.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
      // 
      // label17
      // 
      resources.ApplyResources(label17, "label17");
      label17.Name = "label17";
      // 
      // label16
      // 
      resources.ApplyResources(label16, "label16");
      label16.Name = "label16";
      // 
      // cbxWorksheet0
      // 
      cbxWorksheet0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxWorksheet0.FormattingEnabled = true;
      resources.ApplyResources(cbxWorksheet0, "cbxWorksheet0");
      cbxWorksheet0.Name = "cbxWorksheet0";
      cbxWorksheet0.SelectedIndexChanged += new System.EventHandler(CbxWorksheet_SelectedIndexChanged);
      // 
      // label15
      // 
      resources.ApplyResources(label15, "label15");
      label15.Name = "label15";
      // 
      // btnSelectRange
      // 
      resources.ApplyResources(btnSelectRange, "btnSelectRange");
      btnSelectRange.Name = "btnSelectRange";
      btnSelectRange.UseVisualStyleBackColor = true;
      btnSelectRange.Click += new System.EventHandler(BtnSelectRange_Click);
      // 
      // txtRange
      // 
      resources.ApplyResources(txtRange, "txtRange");
      txtRange.Name = "txtRange";
      txtRange.TextChanged += new System.EventHandler(TxtRange_TextChanged);
      // 
      // tpCommaSeparatedList
      // 
      tpCommaSeparatedList.Controls.Add(cbxDefault1);
      tpCommaSeparatedList.Controls.Add(label18);
      tpCommaSeparatedList.Controls.Add(txtCommaSeparatedList);
      tpCommaSeparatedList.Controls.Add(label10);
      resources.ApplyResources(tpCommaSeparatedList, "tpCommaSeparatedList");
      tpCommaSeparatedList.Name = "tpCommaSeparatedList";
      tpCommaSeparatedList.UseVisualStyleBackColor = true;
      // 
      // cbxDefault1
      // 
      cbxDefault1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxDefault1.FormattingEnabled = true;
      resources.ApplyResources(cbxDefault1, "cbxDefault1");
      cbxDefault1.Name = "cbxDefault1";
      cbxDefault1.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
      // 
      // label18
      // 
      resources.ApplyResources(label18, "label18");
      label18.Name = "label18";
      // 
      // txtCommaSeparatedList
      // 
      resources.ApplyResources(txtCommaSeparatedList, "txtCommaSeparatedList");
      txtCommaSeparatedList.Name = "txtCommaSeparatedList";
      txtCommaSeparatedList.TextChanged += new System.EventHandler(TxtCommaSeparatedList_TextChanged);
      txtCommaSeparatedList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtCommaSeparatedList_KeyPress);
      // 
      // label10
      // 
      resources.ApplyResources(label10, "label10");
      label10.Name = "label10";
      // 
      // tpListWorksheets
      // 
      tpListWorksheets.Controls.Add(cbxActionForWorksheet);
      tpListWorksheets.Controls.Add(label19);
      tpListWorksheets.Controls.Add(cbxDefaultWorksheet);
      tpListWorksheets.Controls.Add(label20);
      resources.ApplyResources(tpListWorksheets, "tpListWorksheets");
      tpListWorksheets.Name = "tpListWorksheets";
      tpListWorksheets.UseVisualStyleBackColor = true;
      // 
      // cbxActionForWorksheet
      // 
      cbxActionForWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxActionForWorksheet.FormattingEnabled = true;
      resources.ApplyResources(cbxActionForWorksheet, "cbxActionForWorksheet");
      cbxActionForWorksheet.Name = "cbxActionForWorksheet";
      // 
      // label19
      // 
      resources.ApplyResources(label19, "label19");
      label19.Name = "label19";
      // 
      // cbxDefaultWorksheet
      // 
      cbxDefaultWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxDefaultWorksheet.FormattingEnabled = true;
      resources.ApplyResources(cbxDefaultWorksheet, "cbxDefaultWorksheet");
      cbxDefaultWorksheet.Name = "cbxDefaultWorksheet";
      cbxDefaultWorksheet.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
      // 
      // label20
      // 
      resources.ApplyResources(label20, "label20");
      label20.Name = "label20";
      // 
      // tpListNamedRanges
      // 
      tpListNamedRanges.Controls.Add(cbxActionForNamedRange);
      tpListNamedRanges.Controls.Add(label13);
      tpListNamedRanges.Controls.Add(cbxDefaultNamedRange);
      tpListNamedRanges.Controls.Add(label11);
      resources.ApplyResources(tpListNamedRanges, "tpListNamedRanges");
      tpListNamedRanges.Name = "tpListNamedRanges";
      tpListNamedRanges.UseVisualStyleBackColor = true;
      // 
      // cbxActionForNamedRange
      // 
      cbxActionForNamedRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxActionForNamedRange.FormattingEnabled = true;
      resources.ApplyResources(cbxActionForNamedRange, "cbxActionForNamedRange");
      cbxActionForNamedRange.Name = "cbxActionForNamedRange";
      // 
      // label13
      // 
      resources.ApplyResources(label13, "label13");
      label13.Name = "label13";
      // 
      // cbxDefaultNamedRange
      // 
      cbxDefaultNamedRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxDefaultNamedRange.FormattingEnabled = true;
      resources.ApplyResources(cbxDefaultNamedRange, "cbxDefaultNamedRange");
      cbxDefaultNamedRange.Name = "cbxDefaultNamedRange";
      cbxDefaultNamedRange.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
      // 
      // label11
      // 
      resources.ApplyResources(label11, "label11");
      label11.Name = "label11";
      // 
      // chkAllowMultipleSelections1
      // 
      resources.ApplyResources(chkAllowMultipleSelections1, "chkAllowMultipleSelections1");
      chkAllowMultipleSelections1.Name = "chkAllowMultipleSelections1";
      chkAllowMultipleSelections1.UseVisualStyleBackColor = true;
      // 
      // txtSelectBoxTitle
      // 
      resources.ApplyResources(txtSelectBoxTitle, "txtSelectBoxTitle");
      txtSelectBoxTitle.Name = "txtSelectBoxTitle";
      txtSelectBoxTitle.TextChanged += new System.EventHandler(TxtSelectBoxTitle_TextChanged);
      // 
      // txtSelectBoxText
      // 
      resources.ApplyResources(txtSelectBoxText, "txtSelectBoxText");
      txtSelectBoxText.Name = "txtSelectBoxText";
      txtSelectBoxText.TextChanged += new System.EventHandler(TxtSelectBoxText_TextChanged);
      // 
      // groupBox7
      // 
      groupBox7.Controls.Add(selectboxPreview);
      resources.ApplyResources(groupBox7, "groupBox7");
      groupBox7.Name = "groupBox7";
      groupBox7.TabStop = false;
      // 
      // selectboxPreview
      // 
      selectboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
      resources.ApplyResources(selectboxPreview, "selectboxPreview");
      selectboxPreview.Name = "selectboxPreview";
      // 
      // label14
      // 
      resources.ApplyResources(label14, "label14");
      label14.Name = "label14";
      // 
      // label12
      // 
      resources.ApplyResources(label12, "label12");
      label12.Name = "label12";
      // 
      // tpFileDialogBox
      // 
      tpFileDialogBox.Controls.Add(lblButtonName);
      tpFileDialogBox.Controls.Add(txtButtonName);
      tpFileDialogBox.Controls.Add(lblInitialFile);
      tpFileDialogBox.Controls.Add(txtInitialFile);
      tpFileDialogBox.Controls.Add(btnSelectInitialFolder);
      tpFileDialogBox.Controls.Add(label27);
      tpFileDialogBox.Controls.Add(txtInitialFolder);
      tpFileDialogBox.Controls.Add(cbxFileDialogBoxType);
      tpFileDialogBox.Controls.Add(txtFileDialogBoxTitle);
      tpFileDialogBox.Controls.Add(label25);
      tpFileDialogBox.Controls.Add(groupBox9);
      tpFileDialogBox.Controls.Add(groupBox10);
      tpFileDialogBox.Controls.Add(label24);
      tpFileDialogBox.Controls.Add(label26);
      tpFileDialogBox.Controls.Add(txtFileDialogBoxCode);
      resources.ApplyResources(tpFileDialogBox, "tpFileDialogBox");
      tpFileDialogBox.Name = "tpFileDialogBox";
      tpFileDialogBox.UseVisualStyleBackColor = true;
      // 
      // lblButtonName
      // 
      resources.ApplyResources(lblButtonName, "lblButtonName");
      lblButtonName.Name = "lblButtonName";
      // 
      // txtButtonName
      // 
      resources.ApplyResources(txtButtonName, "txtButtonName");
      txtButtonName.Name = "txtButtonName";
      txtButtonName.TextChanged += new System.EventHandler(TxtButtonName_TextChanged);
      // 
      // lblInitialFile
      // 
      resources.ApplyResources(lblInitialFile, "lblInitialFile");
      lblInitialFile.Name = "lblInitialFile";
      // 
      // txtInitialFile
      // 
      resources.ApplyResources(txtInitialFile, "txtInitialFile");
      txtInitialFile.Name = "txtInitialFile";
      txtInitialFile.TextChanged += new System.EventHandler(TxtInitialFile_TextChanged);
      // 
      // btnSelectInitialFolder
      // 
      resources.ApplyResources(btnSelectInitialFolder, "btnSelectInitialFolder");
      btnSelectInitialFolder.Name = "btnSelectInitialFolder";
      btnSelectInitialFolder.UseVisualStyleBackColor = true;
      btnSelectInitialFolder.Click += new System.EventHandler(BtnSelectInitialFolder_Click);
      // 
      // label27
      // 
      resources.ApplyResources(label27, "label27");
      label27.Name = "label27";
      // 
      // txtInitialFolder
      // 
      resources.ApplyResources(txtInitialFolder, "txtInitialFolder");
      txtInitialFolder.Name = "txtInitialFolder";
      txtInitialFolder.TextChanged += new System.EventHandler(TxtInitialFolder_TextChanged);
      // 
      // cbxFileDialogBoxType
      // 
      cbxFileDialogBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cbxFileDialogBoxType.FormattingEnabled = true;
      resources.ApplyResources(cbxFileDialogBoxType, "cbxFileDialogBoxType");
      cbxFileDialogBoxType.Name = "cbxFileDialogBoxType";
      cbxFileDialogBoxType.SelectedIndexChanged += new System.EventHandler(CbxFileDialogBoxType_SelectedIndexChanged);
      // 
      // txtFileDialogBoxTitle
      // 
      resources.ApplyResources(txtFileDialogBoxTitle, "txtFileDialogBoxTitle");
      txtFileDialogBoxTitle.Name = "txtFileDialogBoxTitle";
      txtFileDialogBoxTitle.TextChanged += new System.EventHandler(TxtFileDialogBoxTitle_TextChanged);
      // 
      // label25
      // 
      resources.ApplyResources(label25, "label25");
      label25.Name = "label25";
      // 
      // groupBox9
      // 
      groupBox9.Controls.Add(gbxFilter);
      groupBox9.Controls.Add(chkAddFilter);
      groupBox9.Controls.Add(chkAllowMultipleSelections2);
      resources.ApplyResources(groupBox9, "groupBox9");
      groupBox9.Name = "groupBox9";
      groupBox9.TabStop = false;
      // 
      // gbxFilter
      // 
      gbxFilter.Controls.Add(label28);
      gbxFilter.Controls.Add(label22);
      gbxFilter.Controls.Add(btnRemoveFilter);
      gbxFilter.Controls.Add(txtFilterName);
      gbxFilter.Controls.Add(btnAddFilter);
      gbxFilter.Controls.Add(txtFilterCriteria);
      gbxFilter.Controls.Add(lstFilter);
      gbxFilter.Controls.Add(label23);
      resources.ApplyResources(gbxFilter, "gbxFilter");
      gbxFilter.Name = "gbxFilter";
      gbxFilter.TabStop = false;
      // 
      // label28
      // 
      resources.ApplyResources(label28, "label28");
      label28.Name = "label28";
      // 
      // label22
      // 
      resources.ApplyResources(label22, "label22");
      label22.Name = "label22";
      // 
      // btnRemoveFilter
      // 
      resources.ApplyResources(btnRemoveFilter, "btnRemoveFilter");
      btnRemoveFilter.Name = "btnRemoveFilter";
      btnRemoveFilter.UseVisualStyleBackColor = true;
      btnRemoveFilter.Click += new System.EventHandler(BtnRemoveFilter_Click);
      // 
      // txtFilterName
      // 
      resources.ApplyResources(txtFilterName, "txtFilterName");
      txtFilterName.Name = "txtFilterName";
      txtFilterName.TextChanged += new System.EventHandler(TxtFilter_TextChanged);
      // 
      // btnAddFilter
      // 
      resources.ApplyResources(btnAddFilter, "btnAddFilter");
      btnAddFilter.Name = "btnAddFilter";
      btnAddFilter.UseVisualStyleBackColor = true;
      btnAddFilter.Click += new System.EventHandler(BtnAddFilter_Click);
      // 
      // txtFilterCriteria
      // 
      resources.ApplyResources(txtFilterCriteria, "txtFilterCriteria");
      txtFilterCriteria.Name = "txtFilterCriteria";
      txtFilterCriteria.TextChanged += new System.EventHandler(TxtFilter_TextChanged);
      // 
      // lstFilter
      // 
      lstFilter.FormattingEnabled = true;
      resources.ApplyResources(lstFilter, "lstFilter");
      lstFilter.Name = "lstFilter";
      lstFilter.SelectedIndexChanged += new System.EventHandler(LstFilter_SelectedIndexChanged);
      // 
      // label23
      // 
      resources.ApplyResources(label23, "label23");
      label23.Name = "label23";
      // 
      // chkAddFilter
      // 
      resources.ApplyResources(chkAddFilter, "chkAddFilter");
      chkAddFilter.Name = "chkAddFilter";
      chkAddFilter.UseVisualStyleBackColor = true;
      chkAddFilter.CheckedChanged += new System.EventHandler(ChkAddFilter_CheckedChanged);
      // 
      // chkAllowMultipleSelections2
      // 
      resources.ApplyResources(chkAllowMultipleSelections2, "chkAllowMultipleSelections2");
      chkAllowMultipleSelections2.Name = "chkAllowMultipleSelections2";
      chkAllowMultipleSelections2.UseVisualStyleBackColor = true;
      chkAllowMultipleSelections2.CheckedChanged += new System.EventHandler(ChkAllowMultipleSelections2_CheckedChanged);
      // 
      // groupBox10
      // 
      groupBox10.Controls.Add(fileDialogBoxPreview);
      resources.ApplyResources(groupBox10, "groupBox10");
      groupBox10.Name = "groupBox10";
      groupBox10.TabStop = false;
      // 
      // fileDialogBoxPreview
      // 
      resources.ApplyResources(fileDialogBoxPreview, "fileDialogBoxPreview");
      fileDialogBoxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
      fileDialogBoxPreview.Name = "fileDialogBoxPreview";
      // 
      // label24
      // 
      resources.ApplyResources(label24, "label24");
      label24.Name = "label24";
      // 
      // label26
      // 
      resources.ApplyResources(label26, "label26");
      label26.Name = "label26";
      // 
      // txtFileDialogBoxCode
      // 
      txtFileDialogBoxCode.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(txtFileDialogBoxCode, "txtFileDialogBoxCode");
      txtFileDialogBoxCode.Name = "txtFileDialogBoxCode";
      txtFileDialogBoxCode.ReadOnly = true;
      // 
      // panel2
      // 
      panel2.Controls.Add(tabMain);
      resources.ApplyResources(panel2, "panel2");
      panel2.Name = "panel2";
      // 
      // lblAlert
      // 
      resources.ApplyResources(lblAlert, "lblAlert");
      lblAlert.ForeColor = System.Drawing.Color.Red;
      lblAlert.Name = "lblAlert";
      // 
      // FrmMsgBoxBuilder
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(btnClose);
      Controls.Add(btnCopy);
      Controls.Add(btnInsert);
      Controls.Add(lblAlert);
      Controls.Add(panel2);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FrmMsgBoxBuilder";
      HelpButtonClicked += new System.ComponentModel.CancelEventHandler(FrmMsgBoxBuilder_HelpButtonClicked);
      Activated += new System.EventHandler(FrmMsgBoxBuilder_Activated);
      FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmMsgBoxBuilder_FormClosing);
      Load += new System.EventHandler(FrmMsgBoxBuilder_Load);
      groupBox1.ResumeLayout(false);
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      groupBox3.ResumeLayout(false);
      tabMain.ResumeLayout(false);
      tpMessageBox.ResumeLayout(false);
      tpMessageBox.PerformLayout();
      tpInputBox.ResumeLayout(false);
      tpInputBox.PerformLayout();
      groupBox4.ResumeLayout(false);
      groupBox4.PerformLayout();
      groupBox6.ResumeLayout(false);
      tpSelectBox.ResumeLayout(false);
      tpSelectBox.PerformLayout();
      tableLayoutPanel1.ResumeLayout(false);
      groupBox5.ResumeLayout(false);
      groupBox5.PerformLayout();
      gbxExcludeList.ResumeLayout(false);
      gbxExcludeList.PerformLayout();
      groupBox8.ResumeLayout(false);
      panel1.ResumeLayout(false);
      tabOptions.ResumeLayout(false);
      tpFromRange.ResumeLayout(false);
      tpFromRange.PerformLayout();
      tpCommaSeparatedList.ResumeLayout(false);
      tpCommaSeparatedList.PerformLayout();
      tpListWorksheets.ResumeLayout(false);
      tpListWorksheets.PerformLayout();
      tpListNamedRanges.ResumeLayout(false);
      tpListNamedRanges.PerformLayout();
      groupBox7.ResumeLayout(false);
      tpFileDialogBox.ResumeLayout(false);
      tpFileDialogBox.PerformLayout();
      groupBox9.ResumeLayout(false);
      groupBox9.PerformLayout();
      gbxFilter.ResumeLayout(false);
      gbxFilter.PerformLayout();
      groupBox10.ResumeLayout(false);
      groupBox10.PerformLayout();
      panel2.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btnExclamation;
    private System.Windows.Forms.Button btnQuestion;
    private System.Windows.Forms.Button btnCritical;
    private System.Windows.Forms.Button btnInformation;
    private System.Windows.Forms.Button btnNone;
    private System.Windows.Forms.Button btnCancelAtRetryCancel;
    private System.Windows.Forms.Button btnRetryAtRetryCancel;
    private System.Windows.Forms.Button btnIgnoreAtAbortRetryIgnore;
    private System.Windows.Forms.Button btnRetryAtAbortRetryIgnore;
    private System.Windows.Forms.Button btnAbortAtAbortRetryIgnore;
    private System.Windows.Forms.Button btnCancelAtYesNoCancel;
    private System.Windows.Forms.Button btnNoAtYesNoCancel;
    private System.Windows.Forms.Button btnYesAtYesNoCancel;
    private System.Windows.Forms.Button btnNoAtYesNo;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btnYesAtYesNo;
    private System.Windows.Forms.RadioButton radRetryCancel;
    private System.Windows.Forms.RadioButton radAbortRetryIgnore;
    private System.Windows.Forms.RadioButton radYesNoCancel;
    private System.Windows.Forms.RadioButton radYesNo;
    private System.Windows.Forms.Button btnCancelAtOKCancel;
    private System.Windows.Forms.Button btnOKAtOKCancel;
    private System.Windows.Forms.Button btnOKAtOKOnly;
    private System.Windows.Forms.RadioButton radOKCancel;
    private System.Windows.Forms.RadioButton radOKOnly;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TextBox txtMsgBoxText;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtMsgBoxTitle;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button btnInsert;
    private System.Windows.Forms.Button btnCopy;
    private System.Windows.Forms.Button btnClose;
    private MsgBoxPreview msgboxPreview;
    private System.Windows.Forms.Label label3;
        private UserCtrl.CodeTextBox txtMsgBoxCode;
    private System.Windows.Forms.TabControl tabMain;
    private System.Windows.Forms.TabPage tpMessageBox;
    private System.Windows.Forms.TabPage tpInputBox;
    private System.Windows.Forms.Label label4;
        private UserCtrl.CodeTextBox txtInputBoxCode;
    private System.Windows.Forms.TextBox txtInputBoxTitle;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox txtInputBoxText;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.RadioButton radError;
    private System.Windows.Forms.RadioButton radRange;
    private System.Windows.Forms.RadioButton radLogical;
    private System.Windows.Forms.RadioButton radText;
    private System.Windows.Forms.RadioButton radNumber;
    private System.Windows.Forms.RadioButton radFormula;
    private System.Windows.Forms.GroupBox groupBox6;
    private InputBoxPreview inputboxPreview;
    private System.Windows.Forms.RadioButton radArray;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox txtMessageBoxReturnValue;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox txtInputBoxReturnValue;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox txtDefaultValue;
    private System.Windows.Forms.Label lblAlert;
    private System.Windows.Forms.TabPage tpSelectBox;
    private System.Windows.Forms.CheckBox chkAllowMultipleSelections1;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox txtSelectBoxTitle;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox txtSelectBoxText;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.RadioButton optListNameRanges;
    private System.Windows.Forms.RadioButton optListWorksheets;
    private System.Windows.Forms.RadioButton optCommaSeparatedList;
    private System.Windows.Forms.RadioButton optFromRange;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.GroupBox groupBox8;
    private UserCtrl.SelectBoxPreview selectboxPreview;
    private System.Windows.Forms.TabControl tabOptions;
    private System.Windows.Forms.TabPage tpFromRange;
    private System.Windows.Forms.TabPage tpCommaSeparatedList;
    private System.Windows.Forms.TabPage tpListWorksheets;
    private System.Windows.Forms.TabPage tpListNamedRanges;
    private System.Windows.Forms.Button btnSelectRange;
    private System.Windows.Forms.TextBox txtRange;
    private System.Windows.Forms.TextBox txtCommaSeparatedList;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ComboBox cbxActionForNamedRange;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.ComboBox cbxDefaultNamedRange;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.ComboBox cbxWorksheet0;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.ComboBox cbxDefault0;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ComboBox cbxDefault1;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.ComboBox cbxActionForWorksheet;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.ComboBox cbxDefaultWorksheet;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox txtUserFormName;
        private System.Windows.Forms.TabPage tpFileDialogBox;
        private System.Windows.Forms.Button btnSelectInitialFolder;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtInitialFolder;
        private System.Windows.Forms.ComboBox cbxFileDialogBoxType;
        private System.Windows.Forms.Label label24;
        private UserCtrl.CodeTextBox txtFileDialogBoxCode;
        private System.Windows.Forms.TextBox txtFileDialogBoxTitle;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkAllowMultipleSelections2;
        private System.Windows.Forms.Label lblInitialFile;
        private System.Windows.Forms.TextBox txtInitialFile;
        private UserCtrl.FileDialogBoxPreview fileDialogBoxPreview;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.CheckBox chkAddFilter;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtFilterCriteria;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnRemoveFilter;
    private System.Windows.Forms.Button btnAddFilter;
    private System.Windows.Forms.ListBox lstFilter;
    private System.Windows.Forms.GroupBox gbxFilter;
    private System.Windows.Forms.Label lblButtonName;
    private System.Windows.Forms.TextBox txtButtonName;
        private System.Windows.Forms.GroupBox gbxExcludeList;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ListBox lstExcludeList;
        private System.Windows.Forms.Label lblExcludeList;
        private System.Windows.Forms.ListBox lstSelectBox;
        private System.Windows.Forms.Label lblSelectBox;
        private System.Windows.Forms.CheckBox chkExcludeList;
        private System.Windows.Forms.Button btnUp;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel panel2;
  }
}
