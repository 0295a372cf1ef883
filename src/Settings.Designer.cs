namespace DosiTermService
{
    partial class Settings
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
            this.bClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bCommunication = new System.Windows.Forms.Button();
            this.bTerminals = new System.Windows.Forms.Button();
            this.pTerminal = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.tbPreview = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCMD = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.bRelayClose = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.nTime2 = new System.Windows.Forms.NumericUpDown();
            this.lvCMD = new System.Windows.Forms.ListView();
            this.bTimeSync = new System.Windows.Forms.Button();
            this.bEnable = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bDisable = new System.Windows.Forms.Button();
            this.bShutdown = new System.Windows.Forms.Button();
            this.bReboot = new System.Windows.Forms.Button();
            this.bRelayOpen = new System.Windows.Forms.Button();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.nTime1 = new System.Windows.Forms.NumericUpDown();
            this.bSendMessage = new System.Windows.Forms.Button();
            this.tabData = new System.Windows.Forms.TabPage();
            this.bDataSaveJSON = new System.Windows.Forms.Button();
            this.bDataSaveCSV = new System.Windows.Forms.Button();
            this.bDeleteData = new System.Windows.Forms.Button();
            this.comboTableName = new System.Windows.Forms.ComboBox();
            this.bClear = new System.Windows.Forms.Button();
            this.tbData = new System.Windows.Forms.TextBox();
            this.bGetData = new System.Windows.Forms.Button();
            this.tpTasks = new System.Windows.Forms.TabPage();
            this.bTasksReset = new System.Windows.Forms.Button();
            this.bRefresh = new System.Windows.Forms.Button();
            this.bTasksLoad = new System.Windows.Forms.Button();
            this.bGTasks = new System.Windows.Forms.Button();
            this.bTasksSave = new System.Windows.Forms.Button();
            this.lvThresholds = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.bThresholdsRemove = new System.Windows.Forms.Button();
            this.bThresholdsAdd = new System.Windows.Forms.Button();
            this.bPTasks = new System.Windows.Forms.Button();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.bConfigReset = new System.Windows.Forms.Button();
            this.lvConfig = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.bGConfig = new System.Windows.Forms.Button();
            this.bPostConfig = new System.Windows.Forms.Button();
            this.bConfigLaod = new System.Windows.Forms.Button();
            this.bConfigSave = new System.Windows.Forms.Button();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.bClear3 = new System.Windows.Forms.Button();
            this.tbStatus = new System.Windows.Forms.TextBox();
            this.bPCParameters = new System.Windows.Forms.Button();
            this.bRemoveTerminal = new System.Windows.Forms.Button();
            this.lvTerminals = new System.Windows.Forms.ListView();
            this.cID = new System.Windows.Forms.ColumnHeader();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.cAddress = new System.Windows.Forms.ColumnHeader();
            this.cLocation = new System.Windows.Forms.ColumnHeader();
            this.cState = new System.Windows.Forms.ColumnHeader();
            this.bAddTerminal = new System.Windows.Forms.Button();
            this.bUpdateStatus = new System.Windows.Forms.Button();
            this.pRelay = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMessageIssue2 = new System.Windows.Forms.TextBox();
            this.numericRelayAfterIssue = new System.Windows.Forms.NumericUpDown();
            this.lRelayAfterIssue = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbMessageDeIssue = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lRelayAfterDeIssue = new System.Windows.Forms.Label();
            this.numericRelayAfterDeIssue = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbTasks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMessageIssue1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRC = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lPersonName = new System.Windows.Forms.Label();
            this.tbResponsePersonName = new System.Windows.Forms.TextBox();
            this.lPersonId = new System.Windows.Forms.Label();
            this.tbResponsePersonId1 = new System.Windows.Forms.TextBox();
            this.lID2 = new System.Windows.Forms.Label();
            this.tbResponsePersonId3 = new System.Windows.Forms.TextBox();
            this.tbResponsePersonId2 = new System.Windows.Forms.TextBox();
            this.lID3 = new System.Windows.Forms.Label();
            this.lvIncommingData = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.bClear2 = new System.Windows.Forms.Button();
            this.bClear1 = new System.Windows.Forms.Button();
            this.tbResponseData = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbIncommingData = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.pTerminal.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCMD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTime1)).BeginInit();
            this.tabData.SuspendLayout();
            this.tpTasks.SuspendLayout();
            this.tabConfig.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.pRelay.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRelayAfterIssue)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRelayAfterDeIssue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(16, 638);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(218, 36);
            this.bClose.TabIndex = 0;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.bCommunication);
            this.panel1.Controls.Add(this.bTerminals);
            this.panel1.Controls.Add(this.bClose);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(252, 691);
            this.panel1.TabIndex = 1;
            // 
            // bCommunication
            // 
            this.bCommunication.Location = new System.Drawing.Point(16, 117);
            this.bCommunication.Name = "bCommunication";
            this.bCommunication.Size = new System.Drawing.Size(218, 44);
            this.bCommunication.TabIndex = 2;
            this.bCommunication.Text = "Comunication Test";
            this.bCommunication.UseVisualStyleBackColor = true;
            this.bCommunication.Click += new System.EventHandler(this.bCommunication_Click);
            // 
            // bTerminals
            // 
            this.bTerminals.Location = new System.Drawing.Point(13, 49);
            this.bTerminals.Name = "bTerminals";
            this.bTerminals.Size = new System.Drawing.Size(222, 47);
            this.bTerminals.TabIndex = 0;
            this.bTerminals.Text = "Terminals";
            this.bTerminals.UseVisualStyleBackColor = true;
            this.bTerminals.Click += new System.EventHandler(this.bTerminals_Click);
            // 
            // pTerminal
            // 
            this.pTerminal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pTerminal.Controls.Add(this.label8);
            this.pTerminal.Controls.Add(this.checkBoxPreview);
            this.pTerminal.Controls.Add(this.tbPreview);
            this.pTerminal.Controls.Add(this.tabControl1);
            this.pTerminal.Controls.Add(this.bRemoveTerminal);
            this.pTerminal.Controls.Add(this.lvTerminals);
            this.pTerminal.Controls.Add(this.bAddTerminal);
            this.pTerminal.Controls.Add(this.bUpdateStatus);
            this.pTerminal.Location = new System.Drawing.Point(282, 15);
            this.pTerminal.Name = "pTerminal";
            this.pTerminal.Size = new System.Drawing.Size(590, 688);
            this.pTerminal.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label8.Location = new System.Drawing.Point(8, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 17);
            this.label8.TabIndex = 13;
            this.label8.Text = "Terminals";
            // 
            // checkBoxPreview
            // 
            this.checkBoxPreview.AutoSize = true;
            this.checkBoxPreview.Location = new System.Drawing.Point(11, 580);
            this.checkBoxPreview.Name = "checkBoxPreview";
            this.checkBoxPreview.Size = new System.Drawing.Size(64, 17);
            this.checkBoxPreview.TabIndex = 12;
            this.checkBoxPreview.Text = "Preview";
            this.checkBoxPreview.UseVisualStyleBackColor = true;
            // 
            // tbPreview
            // 
            this.tbPreview.Location = new System.Drawing.Point(75, 578);
            this.tbPreview.Multiline = true;
            this.tbPreview.Name = "tbPreview";
            this.tbPreview.Size = new System.Drawing.Size(493, 107);
            this.tbPreview.TabIndex = 11;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCMD);
            this.tabControl1.Controls.Add(this.tabData);
            this.tabControl1.Controls.Add(this.tpTasks);
            this.tabControl1.Controls.Add(this.tabConfig);
            this.tabControl1.Controls.Add(this.tabStatus);
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new System.Drawing.Point(8, 263);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(568, 309);
            this.tabControl1.TabIndex = 5;
            // 
            // tabCMD
            // 
            this.tabCMD.Controls.Add(this.label13);
            this.tabCMD.Controls.Add(this.bRelayClose);
            this.tabCMD.Controls.Add(this.label9);
            this.tabCMD.Controls.Add(this.nTime2);
            this.tabCMD.Controls.Add(this.lvCMD);
            this.tabCMD.Controls.Add(this.bTimeSync);
            this.tabCMD.Controls.Add(this.bEnable);
            this.tabCMD.Controls.Add(this.label6);
            this.tabCMD.Controls.Add(this.bDisable);
            this.tabCMD.Controls.Add(this.bShutdown);
            this.tabCMD.Controls.Add(this.bReboot);
            this.tabCMD.Controls.Add(this.bRelayOpen);
            this.tabCMD.Controls.Add(this.tbMessage);
            this.tabCMD.Controls.Add(this.nTime1);
            this.tabCMD.Controls.Add(this.bSendMessage);
            this.tabCMD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.tabCMD.Location = new System.Drawing.Point(4, 22);
            this.tabCMD.Name = "tabCMD";
            this.tabCMD.Size = new System.Drawing.Size(560, 283);
            this.tabCMD.TabIndex = 3;
            this.tabCMD.Text = "Command";
            this.tabCMD.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label13.Location = new System.Drawing.Point(24, 86);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "Resposne";
            // 
            // bRelayClose
            // 
            this.bRelayClose.Location = new System.Drawing.Point(430, 80);
            this.bRelayClose.Name = "bRelayClose";
            this.bRelayClose.Size = new System.Drawing.Size(106, 30);
            this.bRelayClose.TabIndex = 27;
            this.bRelayClose.Text = "Close Relay";
            this.bRelayClose.UseVisualStyleBackColor = true;
            this.bRelayClose.Click += new System.EventHandler(this.bRelayClose_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label9.Location = new System.Drawing.Point(364, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Sec.";
            // 
            // nTime2
            // 
            this.nTime2.Location = new System.Drawing.Point(366, 86);
            this.nTime2.Name = "nTime2";
            this.nTime2.Size = new System.Drawing.Size(44, 20);
            this.nTime2.TabIndex = 25;
            this.nTime2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lvCMD
            // 
            this.lvCMD.HideSelection = false;
            this.lvCMD.Location = new System.Drawing.Point(27, 102);
            this.lvCMD.Name = "lvCMD";
            this.lvCMD.Size = new System.Drawing.Size(201, 165);
            this.lvCMD.TabIndex = 24;
            this.lvCMD.UseCompatibleStateImageBehavior = false;
            this.lvCMD.View = System.Windows.Forms.View.List;
            // 
            // bTimeSync
            // 
            this.bTimeSync.Location = new System.Drawing.Point(254, 235);
            this.bTimeSync.Name = "bTimeSync";
            this.bTimeSync.Size = new System.Drawing.Size(106, 31);
            this.bTimeSync.TabIndex = 23;
            this.bTimeSync.Text = "Time Sync";
            this.bTimeSync.UseVisualStyleBackColor = true;
            this.bTimeSync.Click += new System.EventHandler(this.bTimeSync_Click);
            // 
            // bEnable
            // 
            this.bEnable.Location = new System.Drawing.Point(254, 139);
            this.bEnable.Name = "bEnable";
            this.bEnable.Size = new System.Drawing.Size(106, 31);
            this.bEnable.TabIndex = 19;
            this.bEnable.Text = "Enable";
            this.bEnable.UseVisualStyleBackColor = true;
            this.bEnable.Click += new System.EventHandler(this.bEnable_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label6.Location = new System.Drawing.Point(364, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Sec.";
            // 
            // bDisable
            // 
            this.bDisable.Location = new System.Drawing.Point(430, 139);
            this.bDisable.Name = "bDisable";
            this.bDisable.Size = new System.Drawing.Size(106, 31);
            this.bDisable.TabIndex = 17;
            this.bDisable.Text = "Disable";
            this.bDisable.UseVisualStyleBackColor = true;
            this.bDisable.Click += new System.EventHandler(this.bDisable_Click);
            // 
            // bShutdown
            // 
            this.bShutdown.Enabled = false;
            this.bShutdown.Location = new System.Drawing.Point(430, 189);
            this.bShutdown.Name = "bShutdown";
            this.bShutdown.Size = new System.Drawing.Size(106, 31);
            this.bShutdown.TabIndex = 16;
            this.bShutdown.Text = "Shutdown";
            this.bShutdown.UseVisualStyleBackColor = true;
            this.bShutdown.Click += new System.EventHandler(this.bShutdown_Click);
            // 
            // bReboot
            // 
            this.bReboot.Location = new System.Drawing.Point(254, 189);
            this.bReboot.Name = "bReboot";
            this.bReboot.Size = new System.Drawing.Size(106, 30);
            this.bReboot.TabIndex = 15;
            this.bReboot.Text = "Reboot";
            this.bReboot.UseVisualStyleBackColor = true;
            this.bReboot.Click += new System.EventHandler(this.bReboot_Click);
            // 
            // bRelayOpen
            // 
            this.bRelayOpen.Location = new System.Drawing.Point(254, 80);
            this.bRelayOpen.Name = "bRelayOpen";
            this.bRelayOpen.Size = new System.Drawing.Size(106, 30);
            this.bRelayOpen.TabIndex = 13;
            this.bRelayOpen.Text = "Open Relay";
            this.bRelayOpen.UseVisualStyleBackColor = true;
            this.bRelayOpen.Click += new System.EventHandler(this.bRelayOpen_Click);
            // 
            // tbMessage
            // 
            this.tbMessage.Location = new System.Drawing.Point(24, 34);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(205, 28);
            this.tbMessage.TabIndex = 10;
            // 
            // nTime1
            // 
            this.nTime1.Location = new System.Drawing.Point(366, 46);
            this.nTime1.Name = "nTime1";
            this.nTime1.Size = new System.Drawing.Size(44, 20);
            this.nTime1.TabIndex = 12;
            this.nTime1.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // bSendMessage
            // 
            this.bSendMessage.Location = new System.Drawing.Point(254, 31);
            this.bSendMessage.Name = "bSendMessage";
            this.bSendMessage.Size = new System.Drawing.Size(106, 34);
            this.bSendMessage.TabIndex = 11;
            this.bSendMessage.Text = "Send Messsage";
            this.bSendMessage.UseVisualStyleBackColor = true;
            this.bSendMessage.Click += new System.EventHandler(this.bSendMessage_Click);
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.bDataSaveJSON);
            this.tabData.Controls.Add(this.bDataSaveCSV);
            this.tabData.Controls.Add(this.bDeleteData);
            this.tabData.Controls.Add(this.comboTableName);
            this.tabData.Controls.Add(this.bClear);
            this.tabData.Controls.Add(this.tbData);
            this.tabData.Controls.Add(this.bGetData);
            this.tabData.Location = new System.Drawing.Point(4, 22);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(3);
            this.tabData.Size = new System.Drawing.Size(560, 283);
            this.tabData.TabIndex = 2;
            this.tabData.Text = "Data";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // bDataSaveJSON
            // 
            this.bDataSaveJSON.Location = new System.Drawing.Point(11, 249);
            this.bDataSaveJSON.Name = "bDataSaveJSON";
            this.bDataSaveJSON.Size = new System.Drawing.Size(87, 29);
            this.bDataSaveJSON.TabIndex = 19;
            this.bDataSaveJSON.Text = "Save JSON";
            this.bDataSaveJSON.UseVisualStyleBackColor = true;
            this.bDataSaveJSON.Click += new System.EventHandler(this.bDataSaveJSON_Click);
            // 
            // bDataSaveCSV
            // 
            this.bDataSaveCSV.Location = new System.Drawing.Point(104, 249);
            this.bDataSaveCSV.Name = "bDataSaveCSV";
            this.bDataSaveCSV.Size = new System.Drawing.Size(83, 29);
            this.bDataSaveCSV.TabIndex = 18;
            this.bDataSaveCSV.Text = "Save CSV";
            this.bDataSaveCSV.UseVisualStyleBackColor = true;
            this.bDataSaveCSV.Click += new System.EventHandler(this.bDataSaveCSV_Click);
            // 
            // bDeleteData
            // 
            this.bDeleteData.Location = new System.Drawing.Point(422, 10);
            this.bDeleteData.Name = "bDeleteData";
            this.bDeleteData.Size = new System.Drawing.Size(111, 31);
            this.bDeleteData.TabIndex = 17;
            this.bDeleteData.Text = "Delete data";
            this.bDeleteData.UseVisualStyleBackColor = true;
            this.bDeleteData.Click += new System.EventHandler(this.bDeleteData_Click);
            // 
            // comboTableName
            // 
            this.comboTableName.FormattingEnabled = true;
            this.comboTableName.Items.AddRange(new object[] {
            "tEPDsIssue",
            "tEPDsDoses",
            "tThresholds",
            "tConfiguration",
            "tProfileDose",
            "tDoseProfileEvent",
            "tLog"});
            this.comboTableName.Location = new System.Drawing.Point(11, 21);
            this.comboTableName.Name = "comboTableName";
            this.comboTableName.Size = new System.Drawing.Size(121, 21);
            this.comboTableName.TabIndex = 16;
            // 
            // bClear
            // 
            this.bClear.Location = new System.Drawing.Point(422, 249);
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(111, 28);
            this.bClear.TabIndex = 15;
            this.bClear.Text = "Clear";
            this.bClear.UseVisualStyleBackColor = true;
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // 
            // tbData
            // 
            this.tbData.Location = new System.Drawing.Point(12, 50);
            this.tbData.Multiline = true;
            this.tbData.Name = "tbData";
            this.tbData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbData.Size = new System.Drawing.Size(522, 194);
            this.tbData.TabIndex = 14;
            // 
            // bGetData
            // 
            this.bGetData.Location = new System.Drawing.Point(305, 10);
            this.bGetData.Name = "bGetData";
            this.bGetData.Size = new System.Drawing.Size(111, 31);
            this.bGetData.TabIndex = 12;
            this.bGetData.Text = "Get data";
            this.bGetData.UseVisualStyleBackColor = true;
            this.bGetData.Click += new System.EventHandler(this.bGetData_Click);
            // 
            // tpTasks
            // 
            this.tpTasks.Controls.Add(this.bTasksReset);
            this.tpTasks.Controls.Add(this.bRefresh);
            this.tpTasks.Controls.Add(this.bTasksLoad);
            this.tpTasks.Controls.Add(this.bGTasks);
            this.tpTasks.Controls.Add(this.bTasksSave);
            this.tpTasks.Controls.Add(this.lvThresholds);
            this.tpTasks.Controls.Add(this.bThresholdsRemove);
            this.tpTasks.Controls.Add(this.bThresholdsAdd);
            this.tpTasks.Controls.Add(this.bPTasks);
            this.tpTasks.Location = new System.Drawing.Point(4, 22);
            this.tpTasks.Name = "tpTasks";
            this.tpTasks.Padding = new System.Windows.Forms.Padding(3);
            this.tpTasks.Size = new System.Drawing.Size(560, 283);
            this.tpTasks.TabIndex = 0;
            this.tpTasks.Text = "Tasks";
            this.tpTasks.UseVisualStyleBackColor = true;
            // 
            // bTasksReset
            // 
            this.bTasksReset.Location = new System.Drawing.Point(279, 248);
            this.bTasksReset.Name = "bTasksReset";
            this.bTasksReset.Size = new System.Drawing.Size(77, 29);
            this.bTasksReset.TabIndex = 32;
            this.bTasksReset.Text = "Reset";
            this.bTasksReset.UseVisualStyleBackColor = true;
            this.bTasksReset.Click += new System.EventHandler(this.bTasksReset_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Location = new System.Drawing.Point(200, 248);
            this.bRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(74, 29);
            this.bRefresh.TabIndex = 31;
            this.bRefresh.Text = "Refresh";
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Visible = false;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // bTasksLoad
            // 
            this.bTasksLoad.Location = new System.Drawing.Point(90, 253);
            this.bTasksLoad.Name = "bTasksLoad";
            this.bTasksLoad.Size = new System.Drawing.Size(77, 29);
            this.bTasksLoad.TabIndex = 30;
            this.bTasksLoad.Text = "Load";
            this.bTasksLoad.UseVisualStyleBackColor = true;
            this.bTasksLoad.Click += new System.EventHandler(this.bTasksLoad_Click);
            // 
            // bGTasks
            // 
            this.bGTasks.Location = new System.Drawing.Point(351, 6);
            this.bGTasks.Name = "bGTasks";
            this.bGTasks.Size = new System.Drawing.Size(88, 29);
            this.bGTasks.TabIndex = 29;
            this.bGTasks.Text = "Get Tasks";
            this.bGTasks.UseVisualStyleBackColor = true;
            this.bGTasks.Click += new System.EventHandler(this.bGTasks_Click);
            // 
            // bTasksSave
            // 
            this.bTasksSave.Location = new System.Drawing.Point(7, 253);
            this.bTasksSave.Name = "bTasksSave";
            this.bTasksSave.Size = new System.Drawing.Size(77, 29);
            this.bTasksSave.TabIndex = 29;
            this.bTasksSave.Text = "Save";
            this.bTasksSave.UseVisualStyleBackColor = true;
            this.bTasksSave.Click += new System.EventHandler(this.bTasksSave_Click);
            // 
            // lvThresholds
            // 
            this.lvThresholds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader10,
            this.columnHeader2});
            this.lvThresholds.FullRowSelect = true;
            this.lvThresholds.HideSelection = false;
            this.lvThresholds.Location = new System.Drawing.Point(7, 41);
            this.lvThresholds.Name = "lvThresholds";
            this.lvThresholds.Size = new System.Drawing.Size(526, 204);
            this.lvThresholds.TabIndex = 1;
            this.lvThresholds.UseCompatibleStateImageBehavior = false;
            this.lvThresholds.View = System.Windows.Forms.View.Details;
            this.lvThresholds.SelectedIndexChanged += new System.EventHandler(this.lvThresholds_SelectedIndexChanged);
            this.lvThresholds.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvThresholds_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Code";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 140;
            // 
            // bThresholdsRemove
            // 
            this.bThresholdsRemove.Location = new System.Drawing.Point(454, 249);
            this.bThresholdsRemove.Name = "bThresholdsRemove";
            this.bThresholdsRemove.Size = new System.Drawing.Size(78, 29);
            this.bThresholdsRemove.TabIndex = 27;
            this.bThresholdsRemove.Text = "Remove";
            this.bThresholdsRemove.UseVisualStyleBackColor = true;
            this.bThresholdsRemove.Click += new System.EventHandler(this.bThresholdsRemove_Click);
            // 
            // bThresholdsAdd
            // 
            this.bThresholdsAdd.Location = new System.Drawing.Point(362, 249);
            this.bThresholdsAdd.Name = "bThresholdsAdd";
            this.bThresholdsAdd.Size = new System.Drawing.Size(77, 29);
            this.bThresholdsAdd.TabIndex = 28;
            this.bThresholdsAdd.Text = "Add";
            this.bThresholdsAdd.UseVisualStyleBackColor = true;
            this.bThresholdsAdd.Click += new System.EventHandler(this.bThresholdsAdd_Click);
            // 
            // bPTasks
            // 
            this.bPTasks.Location = new System.Drawing.Point(445, 6);
            this.bPTasks.Name = "bPTasks";
            this.bPTasks.Size = new System.Drawing.Size(88, 29);
            this.bPTasks.TabIndex = 7;
            this.bPTasks.Text = "Post Tasks";
            this.bPTasks.UseVisualStyleBackColor = true;
            this.bPTasks.Click += new System.EventHandler(this.bSendThresholds_Click);
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.bConfigReset);
            this.tabConfig.Controls.Add(this.lvConfig);
            this.tabConfig.Controls.Add(this.bGConfig);
            this.tabConfig.Controls.Add(this.bPostConfig);
            this.tabConfig.Controls.Add(this.bConfigLaod);
            this.tabConfig.Controls.Add(this.bConfigSave);
            this.tabConfig.Location = new System.Drawing.Point(4, 22);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfig.Size = new System.Drawing.Size(560, 283);
            this.tabConfig.TabIndex = 1;
            this.tabConfig.Text = "Configuration";
            this.tabConfig.UseVisualStyleBackColor = true;
            // 
            // bConfigReset
            // 
            this.bConfigReset.Location = new System.Drawing.Point(453, 249);
            this.bConfigReset.Name = "bConfigReset";
            this.bConfigReset.Size = new System.Drawing.Size(88, 28);
            this.bConfigReset.TabIndex = 38;
            this.bConfigReset.Text = "Reset";
            this.bConfigReset.UseVisualStyleBackColor = true;
            this.bConfigReset.Click += new System.EventHandler(this.bConfigReset_Click);
            // 
            // lvConfig
            // 
            this.lvConfig.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader9});
            this.lvConfig.FullRowSelect = true;
            this.lvConfig.HideSelection = false;
            this.lvConfig.Location = new System.Drawing.Point(6, 40);
            this.lvConfig.Name = "lvConfig";
            this.lvConfig.Size = new System.Drawing.Size(536, 203);
            this.lvConfig.TabIndex = 37;
            this.lvConfig.UseCompatibleStateImageBehavior = false;
            this.lvConfig.View = System.Windows.Forms.View.Details;
            this.lvConfig.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvConfig_MouseDoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ID";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Name";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.DisplayIndex = 3;
            this.columnHeader5.Text = "Value";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.DisplayIndex = 2;
            this.columnHeader9.Text = "Terminal";
            this.columnHeader9.Width = 150;
            // 
            // bGConfig
            // 
            this.bGConfig.Location = new System.Drawing.Point(359, 6);
            this.bGConfig.Name = "bGConfig";
            this.bGConfig.Size = new System.Drawing.Size(88, 29);
            this.bGConfig.TabIndex = 36;
            this.bGConfig.Text = "Get Config";
            this.bGConfig.UseVisualStyleBackColor = true;
            this.bGConfig.Click += new System.EventHandler(this.bGConfig_Click);
            // 
            // bPostConfig
            // 
            this.bPostConfig.Location = new System.Drawing.Point(453, 6);
            this.bPostConfig.Name = "bPostConfig";
            this.bPostConfig.Size = new System.Drawing.Size(88, 29);
            this.bPostConfig.TabIndex = 35;
            this.bPostConfig.Text = "Post Config";
            this.bPostConfig.UseVisualStyleBackColor = true;
            this.bPostConfig.Click += new System.EventHandler(this.bPostConfig_Click);
            // 
            // bConfigLaod
            // 
            this.bConfigLaod.Location = new System.Drawing.Point(93, 249);
            this.bConfigLaod.Name = "bConfigLaod";
            this.bConfigLaod.Size = new System.Drawing.Size(77, 29);
            this.bConfigLaod.TabIndex = 34;
            this.bConfigLaod.Text = "Load";
            this.bConfigLaod.UseVisualStyleBackColor = true;
            this.bConfigLaod.Click += new System.EventHandler(this.bConfigLaod_Click);
            // 
            // bConfigSave
            // 
            this.bConfigSave.Location = new System.Drawing.Point(6, 249);
            this.bConfigSave.Name = "bConfigSave";
            this.bConfigSave.Size = new System.Drawing.Size(77, 29);
            this.bConfigSave.TabIndex = 33;
            this.bConfigSave.Text = "Save";
            this.bConfigSave.UseVisualStyleBackColor = true;
            this.bConfigSave.Click += new System.EventHandler(this.bConfigSave_Click);
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.bClear3);
            this.tabStatus.Controls.Add(this.tbStatus);
            this.tabStatus.Controls.Add(this.bPCParameters);
            this.tabStatus.Location = new System.Drawing.Point(4, 22);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatus.Size = new System.Drawing.Size(560, 283);
            this.tabStatus.TabIndex = 4;
            this.tabStatus.Text = "Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // bClear3
            // 
            this.bClear3.Location = new System.Drawing.Point(428, 249);
            this.bClear3.Name = "bClear3";
            this.bClear3.Size = new System.Drawing.Size(111, 28);
            this.bClear3.TabIndex = 24;
            this.bClear3.Text = "Clear";
            this.bClear3.UseVisualStyleBackColor = true;
            this.bClear3.Click += new System.EventHandler(this.bClear3_Click);
            // 
            // tbStatus
            // 
            this.tbStatus.Location = new System.Drawing.Point(11, 53);
            this.tbStatus.Multiline = true;
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbStatus.Size = new System.Drawing.Size(528, 193);
            this.tbStatus.TabIndex = 23;
            // 
            // bPCParameters
            // 
            this.bPCParameters.Location = new System.Drawing.Point(428, 16);
            this.bPCParameters.Name = "bPCParameters";
            this.bPCParameters.Size = new System.Drawing.Size(111, 31);
            this.bPCParameters.TabIndex = 22;
            this.bPCParameters.Text = "Get HDD status";
            this.bPCParameters.UseVisualStyleBackColor = true;
            this.bPCParameters.Click += new System.EventHandler(this.bPCParameters_Click);
            // 
            // bRemoveTerminal
            // 
            this.bRemoveTerminal.Location = new System.Drawing.Point(494, 91);
            this.bRemoveTerminal.Name = "bRemoveTerminal";
            this.bRemoveTerminal.Size = new System.Drawing.Size(74, 29);
            this.bRemoveTerminal.TabIndex = 4;
            this.bRemoveTerminal.Text = "Remove";
            this.bRemoveTerminal.UseVisualStyleBackColor = true;
            this.bRemoveTerminal.Click += new System.EventHandler(this.bRemoveTerminal_Click);
            // 
            // lvTerminals
            // 
            this.lvTerminals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cID,
            this.cName,
            this.cAddress,
            this.cLocation,
            this.cState});
            this.lvTerminals.FullRowSelect = true;
            this.lvTerminals.HideSelection = false;
            this.lvTerminals.Location = new System.Drawing.Point(8, 43);
            this.lvTerminals.Name = "lvTerminals";
            this.lvTerminals.Size = new System.Drawing.Size(471, 192);
            this.lvTerminals.TabIndex = 3;
            this.lvTerminals.UseCompatibleStateImageBehavior = false;
            this.lvTerminals.View = System.Windows.Forms.View.Details;
            this.lvTerminals.SelectedIndexChanged += new System.EventHandler(this.lvTerminals_SelectedIndexChanged);
            this.lvTerminals.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTerminals_MouseDoubleClick);
            // 
            // cID
            // 
            this.cID.Text = "ID";
            this.cID.Width = 30;
            // 
            // cName
            // 
            this.cName.Text = "Name";
            this.cName.Width = 100;
            // 
            // cAddress
            // 
            this.cAddress.Text = "Address";
            this.cAddress.Width = 140;
            // 
            // cLocation
            // 
            this.cLocation.Text = "Location";
            this.cLocation.Width = 150;
            // 
            // cState
            // 
            this.cState.Text = "State";
            this.cState.Width = 40;
            // 
            // bAddTerminal
            // 
            this.bAddTerminal.Location = new System.Drawing.Point(495, 46);
            this.bAddTerminal.Name = "bAddTerminal";
            this.bAddTerminal.Size = new System.Drawing.Size(77, 29);
            this.bAddTerminal.TabIndex = 1;
            this.bAddTerminal.Text = "Add";
            this.bAddTerminal.UseVisualStyleBackColor = true;
            this.bAddTerminal.Click += new System.EventHandler(this.bAddTerminal_Click);
            // 
            // bUpdateStatus
            // 
            this.bUpdateStatus.Location = new System.Drawing.Point(494, 205);
            this.bUpdateStatus.Name = "bUpdateStatus";
            this.bUpdateStatus.Size = new System.Drawing.Size(74, 30);
            this.bUpdateStatus.TabIndex = 2;
            this.bUpdateStatus.Text = "Ping Status";
            this.bUpdateStatus.UseVisualStyleBackColor = true;
            this.bUpdateStatus.Click += new System.EventHandler(this.bUpdateStatus_Click);
            // 
            // pRelay
            // 
            this.pRelay.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pRelay.Controls.Add(this.groupBox3);
            this.pRelay.Controls.Add(this.groupBox2);
            this.pRelay.Controls.Add(this.groupBox1);
            this.pRelay.Controls.Add(this.lvIncommingData);
            this.pRelay.Controls.Add(this.bClear2);
            this.pRelay.Controls.Add(this.bClear1);
            this.pRelay.Controls.Add(this.tbResponseData);
            this.pRelay.Controls.Add(this.label3);
            this.pRelay.Controls.Add(this.label1);
            this.pRelay.Controls.Add(this.tbIncommingData);
            this.pRelay.Location = new System.Drawing.Point(896, 15);
            this.pRelay.Name = "pRelay";
            this.pRelay.Size = new System.Drawing.Size(590, 688);
            this.pRelay.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.tbMessageIssue2);
            this.groupBox3.Controls.Add(this.numericRelayAfterIssue);
            this.groupBox3.Controls.Add(this.lRelayAfterIssue);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.groupBox3.Location = new System.Drawing.Point(289, 291);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(286, 75);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Issue2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label12.Location = new System.Drawing.Point(9, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Message2";
            // 
            // tbMessageIssue2
            // 
            this.tbMessageIssue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.tbMessageIssue2.Location = new System.Drawing.Point(118, 23);
            this.tbMessageIssue2.Name = "tbMessageIssue2";
            this.tbMessageIssue2.Size = new System.Drawing.Size(157, 20);
            this.tbMessageIssue2.TabIndex = 28;
            this.tbMessageIssue2.Text = "Message Issue2 ";
            // 
            // numericRelayAfterIssue
            // 
            this.numericRelayAfterIssue.Location = new System.Drawing.Point(118, 47);
            this.numericRelayAfterIssue.Name = "numericRelayAfterIssue";
            this.numericRelayAfterIssue.Size = new System.Drawing.Size(45, 20);
            this.numericRelayAfterIssue.TabIndex = 25;
            this.numericRelayAfterIssue.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lRelayAfterIssue
            // 
            this.lRelayAfterIssue.AutoSize = true;
            this.lRelayAfterIssue.Location = new System.Drawing.Point(9, 46);
            this.lRelayAfterIssue.Name = "lRelayAfterIssue";
            this.lRelayAfterIssue.Size = new System.Drawing.Size(81, 13);
            this.lRelayAfterIssue.TabIndex = 27;
            this.lRelayAfterIssue.Text = "RelayAfterIssue";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label10.Location = new System.Drawing.Point(169, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Sec.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbMessageDeIssue);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.lRelayAfterDeIssue);
            this.groupBox2.Controls.Add(this.numericRelayAfterDeIssue);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.groupBox2.Location = new System.Drawing.Point(289, 410);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(286, 89);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DeIssue";
            // 
            // tbMessageDeIssue
            // 
            this.tbMessageDeIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.tbMessageDeIssue.Location = new System.Drawing.Point(118, 26);
            this.tbMessageDeIssue.Name = "tbMessageDeIssue";
            this.tbMessageDeIssue.Size = new System.Drawing.Size(158, 20);
            this.tbMessageDeIssue.TabIndex = 29;
            this.tbMessageDeIssue.Text = "Message DeIssue";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label11.Location = new System.Drawing.Point(9, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Message";
            // 
            // lRelayAfterDeIssue
            // 
            this.lRelayAfterDeIssue.AutoSize = true;
            this.lRelayAfterDeIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lRelayAfterDeIssue.Location = new System.Drawing.Point(6, 55);
            this.lRelayAfterDeIssue.Name = "lRelayAfterDeIssue";
            this.lRelayAfterDeIssue.Size = new System.Drawing.Size(81, 13);
            this.lRelayAfterDeIssue.TabIndex = 20;
            this.lRelayAfterDeIssue.Text = "RelayAfterDeIssue";
            // 
            // numericRelayAfterDeIssue
            // 
            this.numericRelayAfterDeIssue.Location = new System.Drawing.Point(118, 53);
            this.numericRelayAfterDeIssue.Name = "numericRelayAfterDeIssue";
            this.numericRelayAfterDeIssue.Size = new System.Drawing.Size(42, 20);
            this.numericRelayAfterDeIssue.TabIndex = 21;
            this.numericRelayAfterDeIssue.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label2.Location = new System.Drawing.Point(169, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Sec.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbTasks);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbMessageIssue1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbRC);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lPersonName);
            this.groupBox1.Controls.Add(this.tbResponsePersonName);
            this.groupBox1.Controls.Add(this.lPersonId);
            this.groupBox1.Controls.Add(this.tbResponsePersonId1);
            this.groupBox1.Controls.Add(this.lID2);
            this.groupBox1.Controls.Add(this.tbResponsePersonId3);
            this.groupBox1.Controls.Add(this.tbResponsePersonId2);
            this.groupBox1.Controls.Add(this.lID3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.groupBox1.Location = new System.Drawing.Point(24, 290);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 208);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Issue1";
            // 
            // tbTasks
            // 
            this.tbTasks.Location = new System.Drawing.Point(86, 122);
            this.tbTasks.Name = "tbTasks";
            this.tbTasks.Size = new System.Drawing.Size(70, 20);
            this.tbTasks.TabIndex = 24;
            this.tbTasks.Text = "0,3";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Tasks:";
            // 
            // tbMessageIssue1
            // 
            this.tbMessageIssue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.tbMessageIssue1.Location = new System.Drawing.Point(86, 147);
            this.tbMessageIssue1.Name = "tbMessageIssue1";
            this.tbMessageIssue1.Size = new System.Drawing.Size(156, 20);
            this.tbMessageIssue1.TabIndex = 8;
            this.tbMessageIssue1.Text = "Message Issue1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label4.Location = new System.Drawing.Point(8, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Message";
            // 
            // cbRC
            // 
            this.cbRC.FormattingEnabled = true;
            this.cbRC.Items.AddRange(new object[] {
            "allow",
            "denied"});
            this.cbRC.Location = new System.Drawing.Point(86, 177);
            this.cbRC.Name = "cbRC";
            this.cbRC.Size = new System.Drawing.Size(70, 21);
            this.cbRC.TabIndex = 22;
            this.cbRC.Text = "allow";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Go:";
            // 
            // lPersonName
            // 
            this.lPersonName.AutoSize = true;
            this.lPersonName.Location = new System.Drawing.Point(8, 24);
            this.lPersonName.Name = "lPersonName";
            this.lPersonName.Size = new System.Drawing.Size(45, 13);
            this.lPersonName.TabIndex = 3;
            this.lPersonName.Text = "Wearer:";
            // 
            // tbResponsePersonName
            // 
            this.tbResponsePersonName.Location = new System.Drawing.Point(86, 16);
            this.tbResponsePersonName.Name = "tbResponsePersonName";
            this.tbResponsePersonName.Size = new System.Drawing.Size(122, 20);
            this.tbResponsePersonName.TabIndex = 5;
            this.tbResponsePersonName.Text = "Test User";
            // 
            // lPersonId
            // 
            this.lPersonId.AutoSize = true;
            this.lPersonId.Location = new System.Drawing.Point(8, 46);
            this.lPersonId.Name = "lPersonId";
            this.lPersonId.Size = new System.Drawing.Size(58, 13);
            this.lPersonId.TabIndex = 14;
            this.lPersonId.Text = "Primary ID:";
            // 
            // tbResponsePersonId1
            // 
            this.tbResponsePersonId1.Location = new System.Drawing.Point(86, 44);
            this.tbResponsePersonId1.Name = "tbResponsePersonId1";
            this.tbResponsePersonId1.Size = new System.Drawing.Size(122, 20);
            this.tbResponsePersonId1.TabIndex = 15;
            this.tbResponsePersonId1.Text = "11111";
            // 
            // lID2
            // 
            this.lID2.AutoSize = true;
            this.lID2.Location = new System.Drawing.Point(8, 76);
            this.lID2.Name = "lID2";
            this.lID2.Size = new System.Drawing.Size(27, 13);
            this.lID2.TabIndex = 16;
            this.lID2.Text = "ID2:";
            // 
            // tbResponsePersonId3
            // 
            this.tbResponsePersonId3.Location = new System.Drawing.Point(86, 97);
            this.tbResponsePersonId3.Name = "tbResponsePersonId3";
            this.tbResponsePersonId3.Size = new System.Drawing.Size(122, 20);
            this.tbResponsePersonId3.TabIndex = 19;
            this.tbResponsePersonId3.Text = "33333";
            // 
            // tbResponsePersonId2
            // 
            this.tbResponsePersonId2.Location = new System.Drawing.Point(86, 70);
            this.tbResponsePersonId2.Name = "tbResponsePersonId2";
            this.tbResponsePersonId2.Size = new System.Drawing.Size(122, 20);
            this.tbResponsePersonId2.TabIndex = 18;
            this.tbResponsePersonId2.Text = "22222";
            // 
            // lID3
            // 
            this.lID3.AutoSize = true;
            this.lID3.Location = new System.Drawing.Point(8, 103);
            this.lID3.Name = "lID3";
            this.lID3.Size = new System.Drawing.Size(27, 13);
            this.lID3.TabIndex = 17;
            this.lID3.Text = "ID3:";
            // 
            // lvIncommingData
            // 
            this.lvIncommingData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvIncommingData.FullRowSelect = true;
            this.lvIncommingData.HideSelection = false;
            this.lvIncommingData.Location = new System.Drawing.Point(24, 44);
            this.lvIncommingData.Name = "lvIncommingData";
            this.lvIncommingData.Size = new System.Drawing.Size(552, 115);
            this.lvIncommingData.TabIndex = 38;
            this.lvIncommingData.UseCompatibleStateImageBehavior = false;
            this.lvIncommingData.View = System.Windows.Forms.View.Details;
            this.lvIncommingData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvIncommingData_MouseClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Time";
            this.columnHeader6.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "CMD";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Value";
            this.columnHeader8.Width = 240;
            // 
            // bClear2
            // 
            this.bClear2.Location = new System.Drawing.Point(468, 637);
            this.bClear2.Name = "bClear2";
            this.bClear2.Size = new System.Drawing.Size(95, 34);
            this.bClear2.TabIndex = 13;
            this.bClear2.Text = "Clear";
            this.bClear2.UseVisualStyleBackColor = true;
            this.bClear2.Click += new System.EventHandler(this.bClear2_Click);
            // 
            // bClear1
            // 
            this.bClear1.Location = new System.Drawing.Point(468, 17);
            this.bClear1.Name = "bClear1";
            this.bClear1.Size = new System.Drawing.Size(95, 23);
            this.bClear1.TabIndex = 12;
            this.bClear1.Text = "Clear";
            this.bClear1.UseVisualStyleBackColor = true;
            this.bClear1.Click += new System.EventHandler(this.bClear1_Click);
            // 
            // tbResponseData
            // 
            this.tbResponseData.Location = new System.Drawing.Point(24, 505);
            this.tbResponseData.Multiline = true;
            this.tbResponseData.Name = "tbResponseData";
            this.tbResponseData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbResponseData.Size = new System.Drawing.Size(552, 126);
            this.tbResponseData.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label3.Location = new System.Drawing.Point(21, 263);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Response";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(21, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Incomming";
            // 
            // tbIncommingData
            // 
            this.tbIncommingData.Location = new System.Drawing.Point(24, 164);
            this.tbIncommingData.Multiline = true;
            this.tbIncommingData.Name = "tbIncommingData";
            this.tbIncommingData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbIncommingData.Size = new System.Drawing.Size(552, 89);
            this.tbIncommingData.TabIndex = 0;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1505, 719);
            this.Controls.Add(this.pRelay);
            this.Controls.Add(this.pTerminal);
            this.Controls.Add(this.panel1);
            this.Name = "Settings";
            this.Text = "DosiTerm Service";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            this.panel1.ResumeLayout(false);
            this.pTerminal.ResumeLayout(false);
            this.pTerminal.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabCMD.ResumeLayout(false);
            this.tabCMD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTime1)).EndInit();
            this.tabData.ResumeLayout(false);
            this.tabData.PerformLayout();
            this.tpTasks.ResumeLayout(false);
            this.tabConfig.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.tabStatus.PerformLayout();
            this.pRelay.ResumeLayout(false);
            this.pRelay.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRelayAfterIssue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRelayAfterDeIssue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bCommunication;
        private System.Windows.Forms.Button bTerminals;
        private System.Windows.Forms.Panel pTerminal;
        private System.Windows.Forms.Button bUpdateStatus;
        private System.Windows.Forms.Button bAddTerminal;
        private System.Windows.Forms.ListView lvTerminals;
        private System.Windows.Forms.ColumnHeader cID;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ColumnHeader cState;
        private System.Windows.Forms.Button bRemoveTerminal;
        private System.Windows.Forms.Panel pRelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbIncommingData;
        private System.Windows.Forms.TextBox tbMessageIssue1;
        private System.Windows.Forms.TextBox tbResponseData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbResponsePersonName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lPersonName;
        private System.Windows.Forms.CheckBox checkBoxPreview;
        private System.Windows.Forms.TextBox tbPreview;
        private System.Windows.Forms.Button bClear1;
        private System.Windows.Forms.Button bClear2;
        private System.Windows.Forms.TextBox tbResponsePersonId1;
        private System.Windows.Forms.Label lPersonId;
        private System.Windows.Forms.TextBox tbResponsePersonId3;
        private System.Windows.Forms.TextBox tbResponsePersonId2;
        private System.Windows.Forms.Label lID3;
        private System.Windows.Forms.Label lID2;
        private System.Windows.Forms.NumericUpDown numericRelayAfterDeIssue;
        private System.Windows.Forms.Label lRelayAfterDeIssue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCMD;
        private System.Windows.Forms.Button bEnable;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bDisable;
        private System.Windows.Forms.Button bShutdown;
        private System.Windows.Forms.Button bReboot;
        private System.Windows.Forms.Button bRelayOpen;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.NumericUpDown nTime1;
        private System.Windows.Forms.Button bSendMessage;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.Button bDeleteData;
        private System.Windows.Forms.ComboBox comboTableName;
        private System.Windows.Forms.Button bClear;
        private System.Windows.Forms.TextBox tbData;
        private System.Windows.Forms.Button bGetData;
        private System.Windows.Forms.TabPage tpTasks;
        private System.Windows.Forms.Button bTasksLoad;
        private System.Windows.Forms.Button bGTasks;
        private System.Windows.Forms.Button bTasksSave;
        private System.Windows.Forms.ListView lvThresholds;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button bThresholdsRemove;
        private System.Windows.Forms.Button bThresholdsAdd;
        private System.Windows.Forms.Button bPTasks;
        private System.Windows.Forms.TabPage tabConfig;
        private System.Windows.Forms.Button bConfigReset;
        private System.Windows.Forms.ListView lvConfig;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button bGConfig;
        private System.Windows.Forms.Button bPostConfig;
        private System.Windows.Forms.Button bConfigLaod;
        private System.Windows.Forms.Button bConfigSave;
        private System.Windows.Forms.TabPage tabStatus;
        private System.Windows.Forms.TextBox tbStatus;
        private System.Windows.Forms.Button bPCParameters;
        private System.Windows.Forms.Button bDataSaveCSV;
        private System.Windows.Forms.Button bDataSaveJSON;
        private System.Windows.Forms.ListView lvIncommingData;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbRC;
        private System.Windows.Forms.Button bTimeSync;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.TextBox tbTasks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView lvCMD;
        private System.Windows.Forms.Button bRefresh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nTime2;
        private System.Windows.Forms.Button bRelayClose;
        private System.Windows.Forms.ColumnHeader cAddress;
        private System.Windows.Forms.Label lRelayAfterIssue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericRelayAfterIssue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbMessageIssue2;
        private System.Windows.Forms.TextBox tbMessageDeIssue;
        private System.Windows.Forms.Button bTasksReset;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader cLocation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button bClear3;
    }
}
