namespace solteTra
{
    partial class FormSolteTra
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSolteTra));
            this.groupBoxNetworkMode = new System.Windows.Forms.GroupBox();
            this.radioButton2IP = new System.Windows.Forms.RadioButton();
            this.radioButton10IP = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomIP = new System.Windows.Forms.RadioButton();
            this.groupBoxNetworkSettings = new System.Windows.Forms.GroupBox();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageNetworkSettings = new System.Windows.Forms.TabPage();
            this.groupBoxSubnetMask = new System.Windows.Forms.GroupBox();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.textBoxLongName = new System.Windows.Forms.TextBox();
            this.labelESTAValue = new System.Windows.Forms.Label();
            this.labelFirmwareVersionValue = new System.Windows.Forms.Label();
            this.labelESTA = new System.Windows.Forms.Label();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.groupBoxActions = new System.Windows.Forms.GroupBox();
            this.buttonUpdateIP = new System.Windows.Forms.Button();
            this.buttonEnterBootloader = new System.Windows.Forms.Button();
            this.groupBoxTargetIP = new System.Windows.Forms.GroupBox();
            this.labelTargetIP = new System.Windows.Forms.Label();
            this.groupBoxNetworkAdapter = new System.Windows.Forms.GroupBox();
            this.comboBoxNetworkAdapter = new System.Windows.Forms.ComboBox();
            this.groupBoxMAC = new System.Windows.Forms.GroupBox();
            this.labelMAC = new System.Windows.Forms.Label();
            this.tabPagePort1 = new System.Windows.Forms.TabPage();
            this.tabPagePort2 = new System.Windows.Forms.TabPage();
            this.tabPagePort3 = new System.Windows.Forms.TabPage();
            this.tabPagePort4 = new System.Windows.Forms.TabPage();
            this.groupBoxDevices = new System.Windows.Forms.GroupBox();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.columnHeaderIPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.buttonPoll = new System.Windows.Forms.Button();
            this.groupBoxMessages = new System.Windows.Forms.GroupBox();
            this.listViewMessages = new System.Windows.Forms.ListView();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSource = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArtNetMessage = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dMXDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syvaLor1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syvaLor4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ipConfigControl1 = new IPConfigControl();
            this.universeConfiguration1 = new UniverseConfiguration();
            this.universeConfiguration2 = new UniverseConfiguration();
            this.universeConfiguration3 = new UniverseConfiguration();
            this.universeConfiguration4 = new UniverseConfiguration();
            this.syvaLor2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxNetworkMode.SuspendLayout();
            this.groupBoxNetworkSettings.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tabPageNetworkSettings.SuspendLayout();
            this.groupBoxSubnetMask.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxActions.SuspendLayout();
            this.groupBoxTargetIP.SuspendLayout();
            this.groupBoxNetworkAdapter.SuspendLayout();
            this.groupBoxMAC.SuspendLayout();
            this.tabPagePort1.SuspendLayout();
            this.tabPagePort2.SuspendLayout();
            this.tabPagePort3.SuspendLayout();
            this.tabPagePort4.SuspendLayout();
            this.groupBoxDevices.SuspendLayout();
            this.groupBoxMessages.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNetworkMode
            // 
            this.groupBoxNetworkMode.Controls.Add(this.radioButton2IP);
            this.groupBoxNetworkMode.Controls.Add(this.radioButton10IP);
            this.groupBoxNetworkMode.Controls.Add(this.radioButtonCustomIP);
            this.groupBoxNetworkMode.Location = new System.Drawing.Point(264, 60);
            this.groupBoxNetworkMode.Name = "groupBoxNetworkMode";
            this.groupBoxNetworkMode.Size = new System.Drawing.Size(111, 124);
            this.groupBoxNetworkMode.TabIndex = 3;
            this.groupBoxNetworkMode.TabStop = false;
            this.groupBoxNetworkMode.Text = "Network Mode";
            // 
            // radioButton2IP
            // 
            this.radioButton2IP.AutoSize = true;
            this.radioButton2IP.Location = new System.Drawing.Point(9, 19);
            this.radioButton2IP.Name = "radioButton2IP";
            this.radioButton2IP.Size = new System.Drawing.Size(94, 17);
            this.radioButton2IP.TabIndex = 3;
            this.radioButton2IP.Text = "2.255.255.255";
            this.radioButton2IP.UseVisualStyleBackColor = true;
            // 
            // radioButton10IP
            // 
            this.radioButton10IP.AutoSize = true;
            this.radioButton10IP.Location = new System.Drawing.Point(9, 42);
            this.radioButton10IP.Name = "radioButton10IP";
            this.radioButton10IP.Size = new System.Drawing.Size(100, 17);
            this.radioButton10IP.TabIndex = 2;
            this.radioButton10IP.Text = "10.255.255.255";
            this.radioButton10IP.UseVisualStyleBackColor = true;
            // 
            // radioButtonCustomIP
            // 
            this.radioButtonCustomIP.AutoSize = true;
            this.radioButtonCustomIP.Checked = true;
            this.radioButtonCustomIP.Location = new System.Drawing.Point(9, 65);
            this.radioButtonCustomIP.Name = "radioButtonCustomIP";
            this.radioButtonCustomIP.Size = new System.Drawing.Size(73, 17);
            this.radioButtonCustomIP.TabIndex = 1;
            this.radioButtonCustomIP.TabStop = true;
            this.radioButtonCustomIP.Text = "Custom IP";
            this.radioButtonCustomIP.UseVisualStyleBackColor = true;
            this.radioButtonCustomIP.CheckedChanged += new System.EventHandler(this.radioButtonCustomIP_CheckedChanged);
            // 
            // groupBoxNetworkSettings
            // 
            this.groupBoxNetworkSettings.Controls.Add(this.ipConfigControl1);
            this.groupBoxNetworkSettings.Location = new System.Drawing.Point(6, 60);
            this.groupBoxNetworkSettings.Name = "groupBoxNetworkSettings";
            this.groupBoxNetworkSettings.Size = new System.Drawing.Size(252, 124);
            this.groupBoxNetworkSettings.TabIndex = 4;
            this.groupBoxNetworkSettings.TabStop = false;
            this.groupBoxNetworkSettings.Text = "Network Settings";
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageNetworkSettings);
            this.tabControlSettings.Controls.Add(this.tabPagePort1);
            this.tabControlSettings.Controls.Add(this.tabPagePort2);
            this.tabControlSettings.Controls.Add(this.tabPagePort3);
            this.tabControlSettings.Controls.Add(this.tabPagePort4);
            this.tabControlSettings.Location = new System.Drawing.Point(248, 27);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(392, 373);
            this.tabControlSettings.TabIndex = 5;
            // 
            // tabPageNetworkSettings
            // 
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxSubnetMask);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxStatus);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxActions);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxTargetIP);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxNetworkAdapter);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxMAC);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxNetworkSettings);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxNetworkMode);
            this.tabPageNetworkSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageNetworkSettings.Name = "tabPageNetworkSettings";
            this.tabPageNetworkSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetworkSettings.Size = new System.Drawing.Size(384, 347);
            this.tabPageNetworkSettings.TabIndex = 0;
            this.tabPageNetworkSettings.Text = "Network";
            this.tabPageNetworkSettings.UseVisualStyleBackColor = true;
            // 
            // groupBoxSubnetMask
            // 
            this.groupBoxSubnetMask.Controls.Add(this.labelSubnetMask);
            this.groupBoxSubnetMask.Location = new System.Drawing.Point(200, 289);
            this.groupBoxSubnetMask.Name = "groupBoxSubnetMask";
            this.groupBoxSubnetMask.Size = new System.Drawing.Size(175, 52);
            this.groupBoxSubnetMask.TabIndex = 14;
            this.groupBoxSubnetMask.TabStop = false;
            this.groupBoxSubnetMask.Text = "Network Adapter Subnet Mask";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetMask.Location = new System.Drawing.Point(13, 22);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(101, 16);
            this.labelSubnetMask.TabIndex = 1;
            this.labelSubnetMask.Text = "255.255.255.255";
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.textBoxLongName);
            this.groupBoxStatus.Controls.Add(this.labelESTAValue);
            this.groupBoxStatus.Controls.Add(this.labelFirmwareVersionValue);
            this.groupBoxStatus.Controls.Add(this.labelESTA);
            this.groupBoxStatus.Controls.Add(this.labelFirmwareVersion);
            this.groupBoxStatus.Location = new System.Drawing.Point(6, 190);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(188, 93);
            this.groupBoxStatus.TabIndex = 13;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Hardware Information";
            // 
            // textBoxLongName
            // 
            this.textBoxLongName.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLongName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLongName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLongName.Location = new System.Drawing.Point(11, 56);
            this.textBoxLongName.Multiline = true;
            this.textBoxLongName.Name = "textBoxLongName";
            this.textBoxLongName.ReadOnly = true;
            this.textBoxLongName.Size = new System.Drawing.Size(153, 28);
            this.textBoxLongName.TabIndex = 5;
            // 
            // labelESTAValue
            // 
            this.labelESTAValue.AutoSize = true;
            this.labelESTAValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelESTAValue.Location = new System.Drawing.Point(128, 36);
            this.labelESTAValue.Name = "labelESTAValue";
            this.labelESTAValue.Size = new System.Drawing.Size(23, 13);
            this.labelESTAValue.TabIndex = 4;
            this.labelESTAValue.Text = "XX";
            // 
            // labelFirmwareVersionValue
            // 
            this.labelFirmwareVersionValue.AutoSize = true;
            this.labelFirmwareVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFirmwareVersionValue.Location = new System.Drawing.Point(128, 19);
            this.labelFirmwareVersionValue.Name = "labelFirmwareVersionValue";
            this.labelFirmwareVersionValue.Size = new System.Drawing.Size(14, 13);
            this.labelFirmwareVersionValue.TabIndex = 3;
            this.labelFirmwareVersionValue.Text = "0";
            // 
            // labelESTA
            // 
            this.labelESTA.AutoSize = true;
            this.labelESTA.Location = new System.Drawing.Point(8, 36);
            this.labelESTA.Name = "labelESTA";
            this.labelESTA.Size = new System.Drawing.Size(35, 13);
            this.labelESTA.TabIndex = 1;
            this.labelESTA.Text = "ESTA";
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.AutoSize = true;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(8, 19);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(87, 13);
            this.labelFirmwareVersion.TabIndex = 0;
            this.labelFirmwareVersion.Text = "Firmware Version";
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.Controls.Add(this.buttonUpdateIP);
            this.groupBoxActions.Controls.Add(this.buttonEnterBootloader);
            this.groupBoxActions.Location = new System.Drawing.Point(200, 190);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(175, 93);
            this.groupBoxActions.TabIndex = 12;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Commands";
            // 
            // buttonUpdateIP
            // 
            this.buttonUpdateIP.Location = new System.Drawing.Point(11, 19);
            this.buttonUpdateIP.Name = "buttonUpdateIP";
            this.buttonUpdateIP.Size = new System.Drawing.Size(154, 30);
            this.buttonUpdateIP.TabIndex = 5;
            this.buttonUpdateIP.Text = "Update Network Settings";
            this.buttonUpdateIP.UseVisualStyleBackColor = true;
            this.buttonUpdateIP.Click += new System.EventHandler(this.buttonUpdateIP_Click);
            // 
            // buttonEnterBootloader
            // 
            this.buttonEnterBootloader.Location = new System.Drawing.Point(11, 55);
            this.buttonEnterBootloader.Name = "buttonEnterBootloader";
            this.buttonEnterBootloader.Size = new System.Drawing.Size(153, 30);
            this.buttonEnterBootloader.TabIndex = 9;
            this.buttonEnterBootloader.Text = "Enter Bootloader";
            this.buttonEnterBootloader.UseVisualStyleBackColor = true;
            this.buttonEnterBootloader.Click += new System.EventHandler(this.buttonEnterBootloader_Click);
            // 
            // groupBoxTargetIP
            // 
            this.groupBoxTargetIP.Controls.Add(this.labelTargetIP);
            this.groupBoxTargetIP.Location = new System.Drawing.Point(200, 6);
            this.groupBoxTargetIP.Name = "groupBoxTargetIP";
            this.groupBoxTargetIP.Size = new System.Drawing.Size(164, 48);
            this.groupBoxTargetIP.TabIndex = 8;
            this.groupBoxTargetIP.TabStop = false;
            this.groupBoxTargetIP.Text = "Device IP Address";
            // 
            // labelTargetIP
            // 
            this.labelTargetIP.AutoSize = true;
            this.labelTargetIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTargetIP.Location = new System.Drawing.Point(10, 18);
            this.labelTargetIP.Name = "labelTargetIP";
            this.labelTargetIP.Size = new System.Drawing.Size(144, 20);
            this.labelTargetIP.TabIndex = 7;
            this.labelTargetIP.Text = "888.888.888.888";
            // 
            // groupBoxNetworkAdapter
            // 
            this.groupBoxNetworkAdapter.Controls.Add(this.comboBoxNetworkAdapter);
            this.groupBoxNetworkAdapter.Location = new System.Drawing.Point(6, 289);
            this.groupBoxNetworkAdapter.Name = "groupBoxNetworkAdapter";
            this.groupBoxNetworkAdapter.Size = new System.Drawing.Size(188, 52);
            this.groupBoxNetworkAdapter.TabIndex = 11;
            this.groupBoxNetworkAdapter.TabStop = false;
            this.groupBoxNetworkAdapter.Text = "Network Adapter IP Address";
            // 
            // comboBoxNetworkAdapter
            // 
            this.comboBoxNetworkAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkAdapter.FormattingEnabled = true;
            this.comboBoxNetworkAdapter.Location = new System.Drawing.Point(22, 20);
            this.comboBoxNetworkAdapter.Name = "comboBoxNetworkAdapter";
            this.comboBoxNetworkAdapter.Size = new System.Drawing.Size(150, 21);
            this.comboBoxNetworkAdapter.TabIndex = 0;
            this.comboBoxNetworkAdapter.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetworkAdapter_SelectedIndexChanged);
            // 
            // groupBoxMAC
            // 
            this.groupBoxMAC.Controls.Add(this.labelMAC);
            this.groupBoxMAC.Location = new System.Drawing.Point(6, 6);
            this.groupBoxMAC.Name = "groupBoxMAC";
            this.groupBoxMAC.Size = new System.Drawing.Size(188, 48);
            this.groupBoxMAC.TabIndex = 7;
            this.groupBoxMAC.TabStop = false;
            this.groupBoxMAC.Text = "MAC Address";
            // 
            // labelMAC
            // 
            this.labelMAC.AutoSize = true;
            this.labelMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMAC.Location = new System.Drawing.Point(5, 18);
            this.labelMAC.Name = "labelMAC";
            this.labelMAC.Size = new System.Drawing.Size(178, 20);
            this.labelMAC.TabIndex = 6;
            this.labelMAC.Text = "DE:AD:BE:EF:CA:FE";
            // 
            // tabPagePort1
            // 
            this.tabPagePort1.Controls.Add(this.universeConfiguration1);
            this.tabPagePort1.Location = new System.Drawing.Point(4, 22);
            this.tabPagePort1.Name = "tabPagePort1";
            this.tabPagePort1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePort1.Size = new System.Drawing.Size(384, 347);
            this.tabPagePort1.TabIndex = 1;
            this.tabPagePort1.Text = "Port 1";
            this.tabPagePort1.UseVisualStyleBackColor = true;
            // 
            // tabPagePort2
            // 
            this.tabPagePort2.Controls.Add(this.universeConfiguration2);
            this.tabPagePort2.Location = new System.Drawing.Point(4, 22);
            this.tabPagePort2.Name = "tabPagePort2";
            this.tabPagePort2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePort2.Size = new System.Drawing.Size(384, 347);
            this.tabPagePort2.TabIndex = 2;
            this.tabPagePort2.Text = "Port 2";
            this.tabPagePort2.UseVisualStyleBackColor = true;
            // 
            // tabPagePort3
            // 
            this.tabPagePort3.Controls.Add(this.universeConfiguration3);
            this.tabPagePort3.Location = new System.Drawing.Point(4, 22);
            this.tabPagePort3.Name = "tabPagePort3";
            this.tabPagePort3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePort3.Size = new System.Drawing.Size(384, 347);
            this.tabPagePort3.TabIndex = 3;
            this.tabPagePort3.Text = "Port 3";
            this.tabPagePort3.UseVisualStyleBackColor = true;
            // 
            // tabPagePort4
            // 
            this.tabPagePort4.Controls.Add(this.universeConfiguration4);
            this.tabPagePort4.Location = new System.Drawing.Point(4, 22);
            this.tabPagePort4.Name = "tabPagePort4";
            this.tabPagePort4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePort4.Size = new System.Drawing.Size(384, 347);
            this.tabPagePort4.TabIndex = 4;
            this.tabPagePort4.Text = "Port 4";
            this.tabPagePort4.UseVisualStyleBackColor = true;
            // 
            // groupBoxDevices
            // 
            this.groupBoxDevices.Controls.Add(this.listViewDevices);
            this.groupBoxDevices.Controls.Add(this.buttonPoll);
            this.groupBoxDevices.Location = new System.Drawing.Point(13, 27);
            this.groupBoxDevices.Name = "groupBoxDevices";
            this.groupBoxDevices.Size = new System.Drawing.Size(229, 373);
            this.groupBoxDevices.TabIndex = 6;
            this.groupBoxDevices.TabStop = false;
            this.groupBoxDevices.Text = "syvaLor Devices";
            // 
            // listViewDevices
            // 
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIPAddress,
            this.columnHeaderName});
            this.listViewDevices.FullRowSelect = true;
            this.listViewDevices.GridLines = true;
            this.listViewDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.Location = new System.Drawing.Point(6, 19);
            this.listViewDevices.MultiSelect = false;
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.Size = new System.Drawing.Size(217, 319);
            this.listViewDevices.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewDevices.TabIndex = 1;
            this.listViewDevices.UseCompatibleStateImageBehavior = false;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            this.listViewDevices.ItemActivate += new System.EventHandler(this.listViewDevices_ItemActivate);
            this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.listViewDevices_SelectedIndexChanged);
            // 
            // columnHeaderIPAddress
            // 
            this.columnHeaderIPAddress.Text = "IP Address";
            this.columnHeaderIPAddress.Width = 84;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 125;
            // 
            // buttonPoll
            // 
            this.buttonPoll.Location = new System.Drawing.Point(6, 344);
            this.buttonPoll.Name = "buttonPoll";
            this.buttonPoll.Size = new System.Drawing.Size(217, 23);
            this.buttonPoll.TabIndex = 0;
            this.buttonPoll.Text = "Search For Devices";
            this.buttonPoll.UseVisualStyleBackColor = true;
            this.buttonPoll.Click += new System.EventHandler(this.buttonPoll_Click);
            // 
            // groupBoxMessages
            // 
            this.groupBoxMessages.Controls.Add(this.listViewMessages);
            this.groupBoxMessages.Location = new System.Drawing.Point(13, 409);
            this.groupBoxMessages.Name = "groupBoxMessages";
            this.groupBoxMessages.Size = new System.Drawing.Size(627, 129);
            this.groupBoxMessages.TabIndex = 7;
            this.groupBoxMessages.TabStop = false;
            this.groupBoxMessages.Text = "Messages";
            // 
            // listViewMessages
            // 
            this.listViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTime,
            this.columnHeaderType,
            this.columnHeaderSource,
            this.columnHeaderArtNetMessage});
            this.listViewMessages.FullRowSelect = true;
            this.listViewMessages.GridLines = true;
            this.listViewMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMessages.Location = new System.Drawing.Point(6, 19);
            this.listViewMessages.MultiSelect = false;
            this.listViewMessages.Name = "listViewMessages";
            this.listViewMessages.Size = new System.Drawing.Size(610, 104);
            this.listViewMessages.TabIndex = 0;
            this.listViewMessages.UseCompatibleStateImageBehavior = false;
            this.listViewMessages.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Time";
            this.columnHeaderTime.Width = 140;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 85;
            // 
            // columnHeaderSource
            // 
            this.columnHeaderSource.Text = "Source";
            this.columnHeaderSource.Width = 118;
            // 
            // columnHeaderArtNetMessage
            // 
            this.columnHeaderArtNetMessage.Text = "ArtNet Messages";
            this.columnHeaderArtNetMessage.Width = 247;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.advancedToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(652, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.dMXDisplayToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // dMXDisplayToolStripMenuItem
            // 
            this.dMXDisplayToolStripMenuItem.Name = "dMXDisplayToolStripMenuItem";
            this.dMXDisplayToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.dMXDisplayToolStripMenuItem.Text = "DMX Display";
            this.dMXDisplayToolStripMenuItem.Click += new System.EventHandler(this.dMXDataDisplayToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.factoryResetToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // factoryResetToolStripMenuItem
            // 
            this.factoryResetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.syvaLor1ToolStripMenuItem,
            this.syvaLor2ToolStripMenuItem,
            this.syvaLor4ToolStripMenuItem});
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.factoryResetToolStripMenuItem.Text = "Factory Reset";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            // 
            // syvaLor1ToolStripMenuItem
            // 
            this.syvaLor1ToolStripMenuItem.Name = "syvaLor1ToolStripMenuItem";
            this.syvaLor1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.syvaLor1ToolStripMenuItem.Text = "syvaLor1";
            this.syvaLor1ToolStripMenuItem.Click += new System.EventHandler(this.syvaLor1ToolStripMenuItem_Click);
            // 
            // syvaLor4ToolStripMenuItem
            // 
            this.syvaLor4ToolStripMenuItem.Name = "syvaLor4ToolStripMenuItem";
            this.syvaLor4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.syvaLor4ToolStripMenuItem.Text = "syvaLor4";
            this.syvaLor4ToolStripMenuItem.Click += new System.EventHandler(this.syvaLor4ToolStripMenuItem_Click);
            // 
            // ipConfigControl1
            // 
            this.ipConfigControl1.DefaultGateway = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.DefaultGateway")));
            this.ipConfigControl1.IP = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.IP")));
            this.ipConfigControl1.Location = new System.Drawing.Point(6, 19);
            this.ipConfigControl1.Name = "ipConfigControl1";
            this.ipConfigControl1.Size = new System.Drawing.Size(241, 101);
            this.ipConfigControl1.SubnetMask = ((System.Net.IPAddress)(resources.GetObject("ipConfigControl1.SubnetMask")));
            this.ipConfigControl1.TabIndex = 0;
            // 
            // universeConfiguration1
            // 
            this.universeConfiguration1.BroadcastThreshold = 20;
            this.universeConfiguration1.DiscoveryPeriod = 5;
            this.universeConfiguration1.DMXUniverse = 0;
            this.universeConfiguration1.Location = new System.Drawing.Point(33, 5);
            this.universeConfiguration1.MergeMode = ArtNet.MergeMode.LTP;
            this.universeConfiguration1.Name = "universeConfiguration1";
            this.universeConfiguration1.OperationMode = ArtNet.OperationMode.Transmit;
            this.universeConfiguration1.PacketSpacing = 1;
            this.universeConfiguration1.Size = new System.Drawing.Size(318, 336);
            this.universeConfiguration1.TabIndex = 1;
            this.universeConfiguration1.UpdateRate = 40;
            // 
            // universeConfiguration2
            // 
            this.universeConfiguration2.BroadcastThreshold = 20;
            this.universeConfiguration2.DiscoveryPeriod = 5;
            this.universeConfiguration2.DMXUniverse = 0;
            this.universeConfiguration2.Location = new System.Drawing.Point(33, 5);
            this.universeConfiguration2.MergeMode = ArtNet.MergeMode.LTP;
            this.universeConfiguration2.Name = "universeConfiguration2";
            this.universeConfiguration2.OperationMode = ArtNet.OperationMode.Transmit;
            this.universeConfiguration2.PacketSpacing = 1;
            this.universeConfiguration2.Size = new System.Drawing.Size(318, 336);
            this.universeConfiguration2.TabIndex = 1;
            this.universeConfiguration2.UpdateRate = 40;
            // 
            // universeConfiguration3
            // 
            this.universeConfiguration3.BroadcastThreshold = 20;
            this.universeConfiguration3.DiscoveryPeriod = 5;
            this.universeConfiguration3.DMXUniverse = 0;
            this.universeConfiguration3.Location = new System.Drawing.Point(33, 5);
            this.universeConfiguration3.MergeMode = ArtNet.MergeMode.LTP;
            this.universeConfiguration3.Name = "universeConfiguration3";
            this.universeConfiguration3.OperationMode = ArtNet.OperationMode.Transmit;
            this.universeConfiguration3.PacketSpacing = 1;
            this.universeConfiguration3.Size = new System.Drawing.Size(318, 336);
            this.universeConfiguration3.TabIndex = 1;
            this.universeConfiguration3.UpdateRate = 40;
            // 
            // universeConfiguration4
            // 
            this.universeConfiguration4.BroadcastThreshold = 20;
            this.universeConfiguration4.DiscoveryPeriod = 5;
            this.universeConfiguration4.DMXUniverse = 0;
            this.universeConfiguration4.Location = new System.Drawing.Point(33, 5);
            this.universeConfiguration4.MergeMode = ArtNet.MergeMode.LTP;
            this.universeConfiguration4.Name = "universeConfiguration4";
            this.universeConfiguration4.OperationMode = ArtNet.OperationMode.Transmit;
            this.universeConfiguration4.PacketSpacing = 1;
            this.universeConfiguration4.Size = new System.Drawing.Size(318, 336);
            this.universeConfiguration4.TabIndex = 1;
            this.universeConfiguration4.UpdateRate = 40;
            // 
            // syvaLor2ToolStripMenuItem
            // 
            this.syvaLor2ToolStripMenuItem.Name = "syvaLor2ToolStripMenuItem";
            this.syvaLor2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.syvaLor2ToolStripMenuItem.Text = "syvaLor2";
            this.syvaLor2ToolStripMenuItem.Click += new System.EventHandler(this.syvaLor2ToolStripMenuItem_Click);
            // 
            // FormSolteTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 550);
            this.Controls.Add(this.groupBoxMessages);
            this.Controls.Add(this.groupBoxDevices);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormSolteTra";
            this.Text = "SolnoNex.com syvaLor Configuration";
            this.Load += new System.EventHandler(this.FormSolteTra_Load);
            this.groupBoxNetworkMode.ResumeLayout(false);
            this.groupBoxNetworkMode.PerformLayout();
            this.groupBoxNetworkSettings.ResumeLayout(false);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageNetworkSettings.ResumeLayout(false);
            this.groupBoxSubnetMask.ResumeLayout(false);
            this.groupBoxSubnetMask.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.groupBoxActions.ResumeLayout(false);
            this.groupBoxTargetIP.ResumeLayout(false);
            this.groupBoxTargetIP.PerformLayout();
            this.groupBoxNetworkAdapter.ResumeLayout(false);
            this.groupBoxMAC.ResumeLayout(false);
            this.groupBoxMAC.PerformLayout();
            this.tabPagePort1.ResumeLayout(false);
            this.tabPagePort2.ResumeLayout(false);
            this.tabPagePort3.ResumeLayout(false);
            this.tabPagePort4.ResumeLayout(false);
            this.groupBoxDevices.ResumeLayout(false);
            this.groupBoxMessages.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxNetworkMode;
        private System.Windows.Forms.RadioButton radioButton2IP;
        private System.Windows.Forms.RadioButton radioButton10IP;
        private System.Windows.Forms.RadioButton radioButtonCustomIP;
        private System.Windows.Forms.GroupBox groupBoxNetworkSettings;
        private IPConfigControl ipConfigControl1;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageNetworkSettings;
        private System.Windows.Forms.TabPage tabPagePort1;
        private System.Windows.Forms.Label labelMAC;
        private System.Windows.Forms.Button buttonUpdateIP;
        private System.Windows.Forms.GroupBox groupBoxMAC;
        private System.Windows.Forms.GroupBox groupBoxDevices;
        private System.Windows.Forms.Button buttonPoll;
        private System.Windows.Forms.GroupBox groupBoxTargetIP;
        private System.Windows.Forms.Label labelTargetIP;
        private System.Windows.Forms.Button buttonEnterBootloader;
        private System.Windows.Forms.GroupBox groupBoxMessages;
        private System.Windows.Forms.ListView listViewMessages;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderArtNetMessage;
        private System.Windows.Forms.ListView listViewDevices;
        private System.Windows.Forms.ColumnHeader columnHeaderIPAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.GroupBox groupBoxNetworkAdapter;
        private System.Windows.Forms.GroupBox groupBoxActions;
        private System.Windows.Forms.ComboBox comboBoxNetworkAdapter;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dMXDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPagePort2;
        private System.Windows.Forms.TabPage tabPagePort3;
        private System.Windows.Forms.TabPage tabPagePort4;
        private UniverseConfiguration universeConfiguration1;
        private UniverseConfiguration universeConfiguration2;
        private UniverseConfiguration universeConfiguration3;
        private UniverseConfiguration universeConfiguration4;
        private System.Windows.Forms.Label labelESTA;
        private System.Windows.Forms.Label labelFirmwareVersion;
        private System.Windows.Forms.Label labelFirmwareVersionValue;
        private System.Windows.Forms.Label labelESTAValue;
        private System.Windows.Forms.ColumnHeader columnHeaderSource;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.GroupBox groupBoxSubnetMask;
        private System.Windows.Forms.TextBox textBoxLongName;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syvaLor1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syvaLor4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syvaLor2ToolStripMenuItem;
    }
}
