namespace solteTra
{
    partial class UniverseConfiguration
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxOperationMode = new System.Windows.Forms.GroupBox();
            this.radioButtonTransmit = new System.Windows.Forms.RadioButton();
            this.radioButtonReceive = new System.Windows.Forms.RadioButton();
            this.groupBoxMergeMode = new System.Windows.Forms.GroupBox();
            this.radioButtonLTP = new System.Windows.Forms.RadioButton();
            this.radioButtonHTP = new System.Windows.Forms.RadioButton();
            this.groupBoxDMXUniverse = new System.Windows.Forms.GroupBox();
            this.groupBoxRDM = new System.Windows.Forms.GroupBox();
            this.groupBoxArtNetSettings = new System.Windows.Forms.GroupBox();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.customSilderUpdateRate = new solteTra.CustomSilder();
            this.customSilderBroadcastThreshold = new solteTra.CustomSilder();
            this.customSilderPacketSpacing = new solteTra.CustomSilder();
            this.customSilderDiscoveryPeriod = new solteTra.CustomSilder();
            this.universeSelector1 = new solteTra.UniverseSelector();
            this.groupBoxOperationMode.SuspendLayout();
            this.groupBoxMergeMode.SuspendLayout();
            this.groupBoxDMXUniverse.SuspendLayout();
            this.groupBoxRDM.SuspendLayout();
            this.groupBoxArtNetSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOperationMode
            // 
            this.groupBoxOperationMode.Controls.Add(this.radioButtonTransmit);
            this.groupBoxOperationMode.Controls.Add(this.radioButtonReceive);
            this.groupBoxOperationMode.Location = new System.Drawing.Point(198, 99);
            this.groupBoxOperationMode.Name = "groupBoxOperationMode";
            this.groupBoxOperationMode.Size = new System.Drawing.Size(113, 70);
            this.groupBoxOperationMode.TabIndex = 0;
            this.groupBoxOperationMode.TabStop = false;
            this.groupBoxOperationMode.Text = "Operation Mode";
            // 
            // radioButtonTransmit
            // 
            this.radioButtonTransmit.AutoSize = true;
            this.radioButtonTransmit.Checked = true;
            this.radioButtonTransmit.Location = new System.Drawing.Point(10, 42);
            this.radioButtonTransmit.Name = "radioButtonTransmit";
            this.radioButtonTransmit.Size = new System.Drawing.Size(65, 17);
            this.radioButtonTransmit.TabIndex = 3;
            this.radioButtonTransmit.TabStop = true;
            this.radioButtonTransmit.Text = "Transmit";
            this.radioButtonTransmit.UseVisualStyleBackColor = true;
            // 
            // radioButtonReceive
            // 
            this.radioButtonReceive.AutoSize = true;
            this.radioButtonReceive.Location = new System.Drawing.Point(10, 19);
            this.radioButtonReceive.Name = "radioButtonReceive";
            this.radioButtonReceive.Size = new System.Drawing.Size(65, 17);
            this.radioButtonReceive.TabIndex = 1;
            this.radioButtonReceive.Text = "Receive";
            this.radioButtonReceive.UseVisualStyleBackColor = true;
            // 
            // groupBoxMergeMode
            // 
            this.groupBoxMergeMode.Controls.Add(this.radioButtonLTP);
            this.groupBoxMergeMode.Controls.Add(this.radioButtonHTP);
            this.groupBoxMergeMode.Location = new System.Drawing.Point(3, 99);
            this.groupBoxMergeMode.Name = "groupBoxMergeMode";
            this.groupBoxMergeMode.Size = new System.Drawing.Size(178, 70);
            this.groupBoxMergeMode.TabIndex = 1;
            this.groupBoxMergeMode.TabStop = false;
            this.groupBoxMergeMode.Text = "Merge Mode";
            // 
            // radioButtonLTP
            // 
            this.radioButtonLTP.AutoSize = true;
            this.radioButtonLTP.Location = new System.Drawing.Point(11, 42);
            this.radioButtonLTP.Name = "radioButtonLTP";
            this.radioButtonLTP.Size = new System.Drawing.Size(150, 17);
            this.radioButtonLTP.TabIndex = 1;
            this.radioButtonLTP.Text = "Latest Takes Priority (LTP)";
            this.radioButtonLTP.UseVisualStyleBackColor = true;
            // 
            // radioButtonHTP
            // 
            this.radioButtonHTP.AutoSize = true;
            this.radioButtonHTP.Checked = true;
            this.radioButtonHTP.Location = new System.Drawing.Point(11, 19);
            this.radioButtonHTP.Name = "radioButtonHTP";
            this.radioButtonHTP.Size = new System.Drawing.Size(159, 17);
            this.radioButtonHTP.TabIndex = 0;
            this.radioButtonHTP.TabStop = true;
            this.radioButtonHTP.Text = "Highest Takes Priority (HTP)";
            this.radioButtonHTP.UseVisualStyleBackColor = true;
            // 
            // groupBoxDMXUniverse
            // 
            this.groupBoxDMXUniverse.Controls.Add(this.universeSelector1);
            this.groupBoxDMXUniverse.Location = new System.Drawing.Point(198, 271);
            this.groupBoxDMXUniverse.Name = "groupBoxDMXUniverse";
            this.groupBoxDMXUniverse.Size = new System.Drawing.Size(113, 52);
            this.groupBoxDMXUniverse.TabIndex = 4;
            this.groupBoxDMXUniverse.TabStop = false;
            this.groupBoxDMXUniverse.Text = "DMX Universe";
            // 
            // groupBoxRDM
            // 
            this.groupBoxRDM.Controls.Add(this.customSilderPacketSpacing);
            this.groupBoxRDM.Controls.Add(this.customSilderDiscoveryPeriod);
            this.groupBoxRDM.Location = new System.Drawing.Point(3, 175);
            this.groupBoxRDM.Name = "groupBoxRDM";
            this.groupBoxRDM.Size = new System.Drawing.Size(308, 90);
            this.groupBoxRDM.TabIndex = 5;
            this.groupBoxRDM.TabStop = false;
            this.groupBoxRDM.Text = "RDM Settings";
            // 
            // groupBoxArtNetSettings
            // 
            this.groupBoxArtNetSettings.Controls.Add(this.customSilderUpdateRate);
            this.groupBoxArtNetSettings.Controls.Add(this.customSilderBroadcastThreshold);
            this.groupBoxArtNetSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxArtNetSettings.Name = "groupBoxArtNetSettings";
            this.groupBoxArtNetSettings.Size = new System.Drawing.Size(308, 90);
            this.groupBoxArtNetSettings.TabIndex = 8;
            this.groupBoxArtNetSettings.TabStop = false;
            this.groupBoxArtNetSettings.Text = "ArtNet Settings";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(14, 287);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(76, 26);
            this.buttonUpdate.TabIndex = 9;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // customSilderUpdateRate
            // 
            this.customSilderUpdateRate.DisplayFormat = "F0";
            this.customSilderUpdateRate.DisplayMaximum = 40D;
            this.customSilderUpdateRate.DisplayMinimum = 1D;
            this.customSilderUpdateRate.DisplayName = "Update Rate";
            this.customSilderUpdateRate.DisplayValue = 40D;
            this.customSilderUpdateRate.Location = new System.Drawing.Point(7, 19);
            this.customSilderUpdateRate.Maximum = 40;
            this.customSilderUpdateRate.Minimum = 1;
            this.customSilderUpdateRate.Name = "customSilderUpdateRate";
            this.customSilderUpdateRate.Size = new System.Drawing.Size(294, 28);
            this.customSilderUpdateRate.TabIndex = 6;
            this.customSilderUpdateRate.Unit = "hz";
            // 
            // customSilderBroadcastThreshold
            // 
            this.customSilderBroadcastThreshold.DisplayFormat = "F0";
            this.customSilderBroadcastThreshold.DisplayMaximum = 20D;
            this.customSilderBroadcastThreshold.DisplayMinimum = 0D;
            this.customSilderBroadcastThreshold.DisplayName = "Broadcast Threshold";
            this.customSilderBroadcastThreshold.DisplayValue = 20D;
            this.customSilderBroadcastThreshold.Location = new System.Drawing.Point(7, 53);
            this.customSilderBroadcastThreshold.Maximum = 20;
            this.customSilderBroadcastThreshold.Minimum = 0;
            this.customSilderBroadcastThreshold.Name = "customSilderBroadcastThreshold";
            this.customSilderBroadcastThreshold.Size = new System.Drawing.Size(294, 28);
            this.customSilderBroadcastThreshold.TabIndex = 7;
            this.customSilderBroadcastThreshold.Unit = "";
            // 
            // customSilderPacketSpacing
            // 
            this.customSilderPacketSpacing.DisplayFormat = "F0";
            this.customSilderPacketSpacing.DisplayMaximum = 120D;
            this.customSilderPacketSpacing.DisplayMinimum = 1D;
            this.customSilderPacketSpacing.DisplayName = "Packet Spacing";
            this.customSilderPacketSpacing.DisplayValue = 1D;
            this.customSilderPacketSpacing.Location = new System.Drawing.Point(7, 53);
            this.customSilderPacketSpacing.Maximum = 120;
            this.customSilderPacketSpacing.Minimum = 1;
            this.customSilderPacketSpacing.Name = "customSilderPacketSpacing";
            this.customSilderPacketSpacing.Size = new System.Drawing.Size(294, 28);
            this.customSilderPacketSpacing.TabIndex = 1;
            this.customSilderPacketSpacing.Unit = "s";
            // 
            // customSilderDiscoveryPeriod
            // 
            this.customSilderDiscoveryPeriod.DisplayFormat = "F0";
            this.customSilderDiscoveryPeriod.DisplayMaximum = 240D;
            this.customSilderDiscoveryPeriod.DisplayMinimum = 5D;
            this.customSilderDiscoveryPeriod.DisplayName = "Discovery Period";
            this.customSilderDiscoveryPeriod.DisplayValue = 5D;
            this.customSilderDiscoveryPeriod.Location = new System.Drawing.Point(7, 19);
            this.customSilderDiscoveryPeriod.Maximum = 240;
            this.customSilderDiscoveryPeriod.Minimum = 5;
            this.customSilderDiscoveryPeriod.Name = "customSilderDiscoveryPeriod";
            this.customSilderDiscoveryPeriod.Size = new System.Drawing.Size(294, 28);
            this.customSilderDiscoveryPeriod.TabIndex = 0;
            this.customSilderDiscoveryPeriod.Unit = "s";
            // 
            // universeSelector1
            // 
            this.universeSelector1.Location = new System.Drawing.Point(12, 16);
            this.universeSelector1.Name = "universeSelector1";
            this.universeSelector1.Size = new System.Drawing.Size(88, 26);
            this.universeSelector1.TabIndex = 0;
            this.universeSelector1.Universe = 0;
            // 
            // UniverseConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.groupBoxArtNetSettings);
            this.Controls.Add(this.groupBoxRDM);
            this.Controls.Add(this.groupBoxDMXUniverse);
            this.Controls.Add(this.groupBoxMergeMode);
            this.Controls.Add(this.groupBoxOperationMode);
            this.Name = "UniverseConfiguration";
            this.Size = new System.Drawing.Size(318, 329);
            this.Load += new System.EventHandler(this.UniverseConfiguration_Load);
            this.groupBoxOperationMode.ResumeLayout(false);
            this.groupBoxOperationMode.PerformLayout();
            this.groupBoxMergeMode.ResumeLayout(false);
            this.groupBoxMergeMode.PerformLayout();
            this.groupBoxDMXUniverse.ResumeLayout(false);
            this.groupBoxRDM.ResumeLayout(false);
            this.groupBoxArtNetSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxOperationMode;
        private System.Windows.Forms.GroupBox groupBoxMergeMode;
        private System.Windows.Forms.RadioButton radioButtonTransmit;
        private System.Windows.Forms.RadioButton radioButtonReceive;
        private System.Windows.Forms.RadioButton radioButtonLTP;
        private System.Windows.Forms.RadioButton radioButtonHTP;
        private System.Windows.Forms.GroupBox groupBoxDMXUniverse;
        private System.Windows.Forms.GroupBox groupBoxRDM;
        private CustomSilder customSilderPacketSpacing;
        private CustomSilder customSilderDiscoveryPeriod;
        private CustomSilder customSilderUpdateRate;
        private CustomSilder customSilderBroadcastThreshold;
        private System.Windows.Forms.GroupBox groupBoxArtNetSettings;
        private UniverseSelector universeSelector1;
        private System.Windows.Forms.Button buttonUpdate;
    }
}
