namespace solteTra
{
    partial class FormDMXSendReceive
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDMXSendReceive));
            this.buttonTransmit = new System.Windows.Forms.Button();
            this.buttonReceive = new System.Windows.Forms.Button();
            this.groupBoxTransmitOptions = new System.Windows.Forms.GroupBox();
            this.labelDMXTxUniverse = new System.Windows.Forms.Label();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.buttonUpdateRateDown = new System.Windows.Forms.Button();
            this.buttonUpdateRateUp = new System.Windows.Forms.Button();
            this.buttonNumberChannelsDown = new System.Windows.Forms.Button();
            this.labelNumberChannelsValue = new System.Windows.Forms.Label();
            this.buttonNumberChannelsUp = new System.Windows.Forms.Button();
            this.labelNumberChannels = new System.Windows.Forms.Label();
            this.trackBarNumberChannels = new System.Windows.Forms.TrackBar();
            this.buttonManual = new System.Windows.Forms.Button();
            this.labelUpdateRateValue = new System.Windows.Forms.Label();
            this.labelUpdateRate = new System.Windows.Forms.Label();
            this.trackBarUpdateRate = new System.Windows.Forms.TrackBar();
            this.buttonChase = new System.Windows.Forms.Button();
            this.buttonRamp = new System.Windows.Forms.Button();
            this.buttonAlternate = new System.Windows.Forms.Button();
            this.buttonAllOn = new System.Windows.Forms.Button();
            this.buttonAllOff = new System.Windows.Forms.Button();
            this.groupBoxReceiveOptions = new System.Windows.Forms.GroupBox();
            this.labelUniverseRX = new System.Windows.Forms.Label();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.columnHeaderIP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.radioButtonHTP = new System.Windows.Forms.RadioButton();
            this.radioButtonLTP = new System.Windows.Forms.RadioButton();
            this.labelReceiveSizeValue = new System.Windows.Forms.Label();
            this.labelReceiveSize = new System.Windows.Forms.Label();
            this.labelReceiveRateValue = new System.Windows.Forms.Label();
            this.labelReceiveRate = new System.Windows.Forms.Label();
            this.universeSelectorRX = new solteTra.UniverseSelector();
            this.dmxDisplayControl = new solteTra.DMXDisplayControl();
            this.universeSelectorTX = new solteTra.UniverseSelector();
            this.groupBoxTransmitOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNumberChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarUpdateRate)).BeginInit();
            this.groupBoxReceiveOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTransmit
            // 
            this.buttonTransmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonTransmit.Location = new System.Drawing.Point(12, 485);
            this.buttonTransmit.Name = "buttonTransmit";
            this.buttonTransmit.Size = new System.Drawing.Size(64, 22);
            this.buttonTransmit.TabIndex = 1;
            this.buttonTransmit.Text = "Transmit";
            this.buttonTransmit.UseVisualStyleBackColor = true;
            this.buttonTransmit.Click += new System.EventHandler(this.buttonTransmit_Click);
            // 
            // buttonReceive
            // 
            this.buttonReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReceive.Location = new System.Drawing.Point(13, 456);
            this.buttonReceive.Name = "buttonReceive";
            this.buttonReceive.Size = new System.Drawing.Size(63, 22);
            this.buttonReceive.TabIndex = 2;
            this.buttonReceive.Text = "Receive";
            this.buttonReceive.UseVisualStyleBackColor = true;
            this.buttonReceive.Click += new System.EventHandler(this.buttonReceive_Click);
            // 
            // groupBoxTransmitOptions
            // 
            this.groupBoxTransmitOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTransmitOptions.Controls.Add(this.labelDMXTxUniverse);
            this.groupBoxTransmitOptions.Controls.Add(this.universeSelectorTX);
            this.groupBoxTransmitOptions.Controls.Add(this.labelInstructions);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonUpdateRateDown);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonUpdateRateUp);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonNumberChannelsDown);
            this.groupBoxTransmitOptions.Controls.Add(this.labelNumberChannelsValue);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonNumberChannelsUp);
            this.groupBoxTransmitOptions.Controls.Add(this.labelNumberChannels);
            this.groupBoxTransmitOptions.Controls.Add(this.trackBarNumberChannels);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonManual);
            this.groupBoxTransmitOptions.Controls.Add(this.labelUpdateRateValue);
            this.groupBoxTransmitOptions.Controls.Add(this.labelUpdateRate);
            this.groupBoxTransmitOptions.Controls.Add(this.trackBarUpdateRate);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonChase);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonRamp);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonAlternate);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonAllOn);
            this.groupBoxTransmitOptions.Controls.Add(this.buttonAllOff);
            this.groupBoxTransmitOptions.Location = new System.Drawing.Point(82, 436);
            this.groupBoxTransmitOptions.Name = "groupBoxTransmitOptions";
            this.groupBoxTransmitOptions.Size = new System.Drawing.Size(736, 88);
            this.groupBoxTransmitOptions.TabIndex = 3;
            this.groupBoxTransmitOptions.TabStop = false;
            this.groupBoxTransmitOptions.Text = "Transmit Options";
            this.groupBoxTransmitOptions.Visible = false;
            // 
            // labelDMXTxUniverse
            // 
            this.labelDMXTxUniverse.AutoSize = true;
            this.labelDMXTxUniverse.Location = new System.Drawing.Point(459, 67);
            this.labelDMXTxUniverse.Name = "labelDMXTxUniverse";
            this.labelDMXTxUniverse.Size = new System.Drawing.Size(76, 13);
            this.labelDMXTxUniverse.TabIndex = 47;
            this.labelDMXTxUniverse.Text = "DMX Universe";
            // 
            // labelInstructions
            // 
            this.labelInstructions.AutoSize = true;
            this.labelInstructions.Location = new System.Drawing.Point(64, 46);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(340, 13);
            this.labelInstructions.TabIndex = 45;
            this.labelInstructions.Text = "Left click to set value, right click to select value and mouse wheel step";
            // 
            // buttonUpdateRateDown
            // 
            this.buttonUpdateRateDown.Location = new System.Drawing.Point(556, 37);
            this.buttonUpdateRateDown.Name = "buttonUpdateRateDown";
            this.buttonUpdateRateDown.Size = new System.Drawing.Size(14, 22);
            this.buttonUpdateRateDown.TabIndex = 44;
            this.buttonUpdateRateDown.Text = "-";
            this.buttonUpdateRateDown.UseVisualStyleBackColor = true;
            this.buttonUpdateRateDown.Click += new System.EventHandler(this.buttonUpdateRateDown_Click);
            // 
            // buttonUpdateRateUp
            // 
            this.buttonUpdateRateUp.Location = new System.Drawing.Point(677, 37);
            this.buttonUpdateRateUp.Name = "buttonUpdateRateUp";
            this.buttonUpdateRateUp.Size = new System.Drawing.Size(14, 22);
            this.buttonUpdateRateUp.TabIndex = 43;
            this.buttonUpdateRateUp.Text = "+";
            this.buttonUpdateRateUp.UseVisualStyleBackColor = true;
            this.buttonUpdateRateUp.Click += new System.EventHandler(this.buttonUpdateRateUp_Click);
            // 
            // buttonNumberChannelsDown
            // 
            this.buttonNumberChannelsDown.Location = new System.Drawing.Point(556, 13);
            this.buttonNumberChannelsDown.Name = "buttonNumberChannelsDown";
            this.buttonNumberChannelsDown.Size = new System.Drawing.Size(14, 22);
            this.buttonNumberChannelsDown.TabIndex = 42;
            this.buttonNumberChannelsDown.Text = "-";
            this.buttonNumberChannelsDown.UseVisualStyleBackColor = true;
            this.buttonNumberChannelsDown.Click += new System.EventHandler(this.buttonNumberChannelsDown_Click);
            // 
            // labelNumberChannelsValue
            // 
            this.labelNumberChannelsValue.AutoSize = true;
            this.labelNumberChannelsValue.Location = new System.Drawing.Point(693, 18);
            this.labelNumberChannelsValue.Name = "labelNumberChannelsValue";
            this.labelNumberChannelsValue.Size = new System.Drawing.Size(25, 13);
            this.labelNumberChannelsValue.TabIndex = 15;
            this.labelNumberChannelsValue.Text = "512";
            // 
            // buttonNumberChannelsUp
            // 
            this.buttonNumberChannelsUp.Location = new System.Drawing.Point(677, 13);
            this.buttonNumberChannelsUp.Name = "buttonNumberChannelsUp";
            this.buttonNumberChannelsUp.Size = new System.Drawing.Size(14, 22);
            this.buttonNumberChannelsUp.TabIndex = 41;
            this.buttonNumberChannelsUp.Text = "+";
            this.buttonNumberChannelsUp.UseVisualStyleBackColor = true;
            this.buttonNumberChannelsUp.Click += new System.EventHandler(this.buttonNumberChannelsUp_Click);
            // 
            // labelNumberChannels
            // 
            this.labelNumberChannels.AutoSize = true;
            this.labelNumberChannels.Location = new System.Drawing.Point(459, 18);
            this.labelNumberChannels.Name = "labelNumberChannels";
            this.labelNumberChannels.Size = new System.Drawing.Size(91, 13);
            this.labelNumberChannels.TabIndex = 14;
            this.labelNumberChannels.Text = "Number Channels";
            // 
            // trackBarNumberChannels
            // 
            this.trackBarNumberChannels.AutoSize = false;
            this.trackBarNumberChannels.LargeChange = 1;
            this.trackBarNumberChannels.Location = new System.Drawing.Point(567, 12);
            this.trackBarNumberChannels.Maximum = 512;
            this.trackBarNumberChannels.Minimum = 1;
            this.trackBarNumberChannels.Name = "trackBarNumberChannels";
            this.trackBarNumberChannels.Size = new System.Drawing.Size(114, 24);
            this.trackBarNumberChannels.TabIndex = 13;
            this.trackBarNumberChannels.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarNumberChannels.Value = 512;
            this.trackBarNumberChannels.ValueChanged += new System.EventHandler(this.trackBarNumberOutput_ValueChanged);
            // 
            // buttonManual
            // 
            this.buttonManual.Location = new System.Drawing.Point(15, 19);
            this.buttonManual.Name = "buttonManual";
            this.buttonManual.Size = new System.Drawing.Size(64, 22);
            this.buttonManual.TabIndex = 12;
            this.buttonManual.Text = "Manual";
            this.buttonManual.UseVisualStyleBackColor = true;
            this.buttonManual.Click += new System.EventHandler(this.buttonManual_Click);
            // 
            // labelUpdateRateValue
            // 
            this.labelUpdateRateValue.AutoSize = true;
            this.labelUpdateRateValue.Location = new System.Drawing.Point(693, 41);
            this.labelUpdateRateValue.Name = "labelUpdateRateValue";
            this.labelUpdateRateValue.Size = new System.Drawing.Size(30, 13);
            this.labelUpdateRateValue.TabIndex = 11;
            this.labelUpdateRateValue.Text = "40hz";
            // 
            // labelUpdateRate
            // 
            this.labelUpdateRate.AutoSize = true;
            this.labelUpdateRate.Location = new System.Drawing.Point(459, 41);
            this.labelUpdateRate.Name = "labelUpdateRate";
            this.labelUpdateRate.Size = new System.Drawing.Size(68, 13);
            this.labelUpdateRate.TabIndex = 10;
            this.labelUpdateRate.Text = "Update Rate";
            // 
            // trackBarUpdateRate
            // 
            this.trackBarUpdateRate.AutoSize = false;
            this.trackBarUpdateRate.LargeChange = 1;
            this.trackBarUpdateRate.Location = new System.Drawing.Point(567, 36);
            this.trackBarUpdateRate.Maximum = 40;
            this.trackBarUpdateRate.Minimum = 1;
            this.trackBarUpdateRate.Name = "trackBarUpdateRate";
            this.trackBarUpdateRate.Size = new System.Drawing.Size(114, 24);
            this.trackBarUpdateRate.TabIndex = 9;
            this.trackBarUpdateRate.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarUpdateRate.Value = 40;
            this.trackBarUpdateRate.ValueChanged += new System.EventHandler(this.trackBarAnimationSpeed_ValueChanged);
            // 
            // buttonChase
            // 
            this.buttonChase.Location = new System.Drawing.Point(383, 19);
            this.buttonChase.Name = "buttonChase";
            this.buttonChase.Size = new System.Drawing.Size(64, 22);
            this.buttonChase.TabIndex = 8;
            this.buttonChase.Text = "Chase";
            this.buttonChase.UseVisualStyleBackColor = true;
            this.buttonChase.Click += new System.EventHandler(this.buttonChase_Click);
            // 
            // buttonRamp
            // 
            this.buttonRamp.Location = new System.Drawing.Point(313, 19);
            this.buttonRamp.Name = "buttonRamp";
            this.buttonRamp.Size = new System.Drawing.Size(64, 22);
            this.buttonRamp.TabIndex = 7;
            this.buttonRamp.Text = "Ramp";
            this.buttonRamp.UseVisualStyleBackColor = true;
            this.buttonRamp.Click += new System.EventHandler(this.buttonRamp_Click);
            // 
            // buttonAlternate
            // 
            this.buttonAlternate.Location = new System.Drawing.Point(243, 19);
            this.buttonAlternate.Name = "buttonAlternate";
            this.buttonAlternate.Size = new System.Drawing.Size(64, 22);
            this.buttonAlternate.TabIndex = 6;
            this.buttonAlternate.Text = "Alternate";
            this.buttonAlternate.UseVisualStyleBackColor = true;
            this.buttonAlternate.Click += new System.EventHandler(this.buttonAlternate_Click);
            // 
            // buttonAllOn
            // 
            this.buttonAllOn.Location = new System.Drawing.Point(155, 19);
            this.buttonAllOn.Name = "buttonAllOn";
            this.buttonAllOn.Size = new System.Drawing.Size(64, 22);
            this.buttonAllOn.TabIndex = 5;
            this.buttonAllOn.Text = "All 255";
            this.buttonAllOn.UseVisualStyleBackColor = true;
            this.buttonAllOn.Click += new System.EventHandler(this.buttonAllOn_Click);
            // 
            // buttonAllOff
            // 
            this.buttonAllOff.Location = new System.Drawing.Point(85, 19);
            this.buttonAllOff.Name = "buttonAllOff";
            this.buttonAllOff.Size = new System.Drawing.Size(64, 22);
            this.buttonAllOff.TabIndex = 4;
            this.buttonAllOff.Text = "All 0";
            this.buttonAllOff.UseVisualStyleBackColor = true;
            this.buttonAllOff.Click += new System.EventHandler(this.buttonAllOff_Click);
            // 
            // groupBoxReceiveOptions
            // 
            this.groupBoxReceiveOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxReceiveOptions.Controls.Add(this.labelUniverseRX);
            this.groupBoxReceiveOptions.Controls.Add(this.universeSelectorRX);
            this.groupBoxReceiveOptions.Controls.Add(this.listViewDevices);
            this.groupBoxReceiveOptions.Controls.Add(this.radioButtonHTP);
            this.groupBoxReceiveOptions.Controls.Add(this.radioButtonLTP);
            this.groupBoxReceiveOptions.Controls.Add(this.labelReceiveSizeValue);
            this.groupBoxReceiveOptions.Controls.Add(this.labelReceiveSize);
            this.groupBoxReceiveOptions.Controls.Add(this.labelReceiveRateValue);
            this.groupBoxReceiveOptions.Controls.Add(this.labelReceiveRate);
            this.groupBoxReceiveOptions.Location = new System.Drawing.Point(82, 436);
            this.groupBoxReceiveOptions.Name = "groupBoxReceiveOptions";
            this.groupBoxReceiveOptions.Size = new System.Drawing.Size(736, 86);
            this.groupBoxReceiveOptions.TabIndex = 4;
            this.groupBoxReceiveOptions.TabStop = false;
            this.groupBoxReceiveOptions.Text = "Receive Information";
            // 
            // labelUniverseRX
            // 
            this.labelUniverseRX.AutoSize = true;
            this.labelUniverseRX.Location = new System.Drawing.Point(413, 60);
            this.labelUniverseRX.Name = "labelUniverseRX";
            this.labelUniverseRX.Size = new System.Drawing.Size(49, 13);
            this.labelUniverseRX.TabIndex = 8;
            this.labelUniverseRX.Text = "Universe";
            // 
            // listViewDevices
            // 
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIP});
            this.listViewDevices.FullRowSelect = true;
            this.listViewDevices.GridLines = true;
            this.listViewDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDevices.Location = new System.Drawing.Point(580, 11);
            this.listViewDevices.MultiSelect = false;
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.Size = new System.Drawing.Size(150, 69);
            this.listViewDevices.TabIndex = 6;
            this.listViewDevices.UseCompatibleStateImageBehavior = false;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IP";
            this.columnHeaderIP.Width = 122;
            // 
            // radioButtonHTP
            // 
            this.radioButtonHTP.AutoSize = true;
            this.radioButtonHTP.Checked = true;
            this.radioButtonHTP.Location = new System.Drawing.Point(414, 30);
            this.radioButtonHTP.Name = "radioButtonHTP";
            this.radioButtonHTP.Size = new System.Drawing.Size(159, 17);
            this.radioButtonHTP.TabIndex = 5;
            this.radioButtonHTP.TabStop = true;
            this.radioButtonHTP.Text = "Highest Takes Priority (HTP)";
            this.radioButtonHTP.UseVisualStyleBackColor = true;
            // 
            // radioButtonLTP
            // 
            this.radioButtonLTP.AutoSize = true;
            this.radioButtonLTP.Location = new System.Drawing.Point(414, 12);
            this.radioButtonLTP.Name = "radioButtonLTP";
            this.radioButtonLTP.Size = new System.Drawing.Size(150, 17);
            this.radioButtonLTP.TabIndex = 4;
            this.radioButtonLTP.Text = "Latest Takes Priority (LTP)";
            this.radioButtonLTP.UseVisualStyleBackColor = true;
            // 
            // labelReceiveSizeValue
            // 
            this.labelReceiveSizeValue.AutoSize = true;
            this.labelReceiveSizeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceiveSizeValue.Location = new System.Drawing.Point(91, 49);
            this.labelReceiveSizeValue.Name = "labelReceiveSizeValue";
            this.labelReceiveSizeValue.Size = new System.Drawing.Size(14, 13);
            this.labelReceiveSizeValue.TabIndex = 3;
            this.labelReceiveSizeValue.Text = "0";
            // 
            // labelReceiveSize
            // 
            this.labelReceiveSize.AutoSize = true;
            this.labelReceiveSize.Location = new System.Drawing.Point(9, 49);
            this.labelReceiveSize.Name = "labelReceiveSize";
            this.labelReceiveSize.Size = new System.Drawing.Size(70, 13);
            this.labelReceiveSize.TabIndex = 2;
            this.labelReceiveSize.Text = "Receive Size";
            // 
            // labelReceiveRateValue
            // 
            this.labelReceiveRateValue.AutoSize = true;
            this.labelReceiveRateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReceiveRateValue.Location = new System.Drawing.Point(91, 25);
            this.labelReceiveRateValue.Name = "labelReceiveRateValue";
            this.labelReceiveRateValue.Size = new System.Drawing.Size(14, 13);
            this.labelReceiveRateValue.TabIndex = 1;
            this.labelReceiveRateValue.Text = "0";
            // 
            // labelReceiveRate
            // 
            this.labelReceiveRate.AutoSize = true;
            this.labelReceiveRate.Location = new System.Drawing.Point(9, 25);
            this.labelReceiveRate.Name = "labelReceiveRate";
            this.labelReceiveRate.Size = new System.Drawing.Size(73, 13);
            this.labelReceiveRate.TabIndex = 0;
            this.labelReceiveRate.Text = "Receive Rate";
            // 
            // universeSelectorRX
            // 
            this.universeSelectorRX.Location = new System.Drawing.Point(481, 53);
            this.universeSelectorRX.Name = "universeSelectorRX";
            this.universeSelectorRX.Size = new System.Drawing.Size(88, 26);
            this.universeSelectorRX.TabIndex = 7;
            this.universeSelectorRX.Universe = ((byte)(0));
            // 
            // dmxDisplayControl
            // 
            this.dmxDisplayControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dmxDisplayControl.BackColor = System.Drawing.Color.Black;
            this.dmxDisplayControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dmxDisplayControl.Cursor = System.Windows.Forms.Cursors.Cross;
            this.dmxDisplayControl.DisplayOnly = true;
            this.dmxDisplayControl.Location = new System.Drawing.Point(12, 12);
            this.dmxDisplayControl.Name = "dmxDisplayControl";
            this.dmxDisplayControl.Size = new System.Drawing.Size(806, 418);
            this.dmxDisplayControl.TabIndex = 0;
            this.dmxDisplayControl.MouseEnter += new System.EventHandler(this.dmxDisplayControl_MouseEnter);
            // 
            // universeSelectorTX
            // 
            this.universeSelectorTX.Location = new System.Drawing.Point(580, 59);
            this.universeSelectorTX.Name = "universeSelectorTX";
            this.universeSelectorTX.Size = new System.Drawing.Size(88, 26);
            this.universeSelectorTX.TabIndex = 46;
            this.universeSelectorTX.Universe = ((byte)(0));
            // 
            // FormDMXSendReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 536);
            this.Controls.Add(this.groupBoxReceiveOptions);
            this.Controls.Add(this.buttonReceive);
            this.Controls.Add(this.buttonTransmit);
            this.Controls.Add(this.dmxDisplayControl);
            this.Controls.Add(this.groupBoxTransmitOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormDMXSendReceive";
            this.Text = "DMX Data";
            this.Load += new System.EventHandler(this.FormDMXSendReceive_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDMXSendReceive_FormClosing);
            this.groupBoxTransmitOptions.ResumeLayout(false);
            this.groupBoxTransmitOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarNumberChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarUpdateRate)).EndInit();
            this.groupBoxReceiveOptions.ResumeLayout(false);
            this.groupBoxReceiveOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DMXDisplayControl dmxDisplayControl;
        private System.Windows.Forms.Button buttonTransmit;
        private System.Windows.Forms.Button buttonReceive;
        private System.Windows.Forms.GroupBox groupBoxTransmitOptions;
        private System.Windows.Forms.Label labelUpdateRate;
        private System.Windows.Forms.TrackBar trackBarUpdateRate;
        private System.Windows.Forms.Button buttonChase;
        private System.Windows.Forms.Button buttonRamp;
        private System.Windows.Forms.Button buttonAlternate;
        private System.Windows.Forms.Button buttonAllOn;
        private System.Windows.Forms.Button buttonAllOff;
        private System.Windows.Forms.Label labelUpdateRateValue;
        private System.Windows.Forms.Button buttonManual;
        private System.Windows.Forms.Label labelNumberChannelsValue;
        private System.Windows.Forms.Label labelNumberChannels;
        private System.Windows.Forms.TrackBar trackBarNumberChannels;
        private System.Windows.Forms.GroupBox groupBoxReceiveOptions;
        private System.Windows.Forms.Label labelReceiveSizeValue;
        private System.Windows.Forms.Label labelReceiveSize;
        private System.Windows.Forms.Label labelReceiveRateValue;
        private System.Windows.Forms.Label labelReceiveRate;
        private System.Windows.Forms.Button buttonNumberChannelsDown;
        private System.Windows.Forms.Button buttonNumberChannelsUp;
        private System.Windows.Forms.Button buttonUpdateRateDown;
        private System.Windows.Forms.Button buttonUpdateRateUp;
        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.RadioButton radioButtonHTP;
        private System.Windows.Forms.RadioButton radioButtonLTP;
        private System.Windows.Forms.Label labelDMXTxUniverse;
        private UniverseSelector universeSelectorTX;
        private System.Windows.Forms.ListView listViewDevices;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
        private System.Windows.Forms.Label labelUniverseRX;
        private UniverseSelector universeSelectorRX;
    }
}
