namespace solteTra
{
    partial class IPConfigControl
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
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP4 = new System.Windows.Forms.TextBox();
            this.textBoxIP3 = new System.Windows.Forms.TextBox();
            this.textBoxIP2 = new System.Windows.Forms.TextBox();
            this.textBoxIP1 = new System.Windows.Forms.TextBox();
            this.textBoxSubnet1 = new System.Windows.Forms.TextBox();
            this.textBoxSubnet2 = new System.Windows.Forms.TextBox();
            this.textBoxSubnet3 = new System.Windows.Forms.TextBox();
            this.textBoxSubnet4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxGateway1 = new System.Windows.Forms.TextBox();
            this.textBoxGateway2 = new System.Windows.Forms.TextBox();
            this.textBoxGateway3 = new System.Windows.Forms.TextBox();
            this.textBoxGateway4 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(3, 10);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(58, 13);
            this.labelIP.TabIndex = 0;
            this.labelIP.Text = "IP Address";
            // 
            // textBoxIP4
            // 
            this.textBoxIP4.Location = new System.Drawing.Point(203, 7);
            this.textBoxIP4.MaxLength = 3;
            this.textBoxIP4.Name = "textBoxIP4";
            this.textBoxIP4.Size = new System.Drawing.Size(28, 20);
            this.textBoxIP4.TabIndex = 4;
            this.textBoxIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxIP4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxIP3
            // 
            this.textBoxIP3.Location = new System.Drawing.Point(169, 7);
            this.textBoxIP3.MaxLength = 3;
            this.textBoxIP3.Name = "textBoxIP3";
            this.textBoxIP3.Size = new System.Drawing.Size(28, 20);
            this.textBoxIP3.TabIndex = 3;
            this.textBoxIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxIP3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxIP2
            // 
            this.textBoxIP2.Location = new System.Drawing.Point(135, 7);
            this.textBoxIP2.MaxLength = 3;
            this.textBoxIP2.Name = "textBoxIP2";
            this.textBoxIP2.Size = new System.Drawing.Size(28, 20);
            this.textBoxIP2.TabIndex = 2;
            this.textBoxIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxIP2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxIP1
            // 
            this.textBoxIP1.Location = new System.Drawing.Point(101, 7);
            this.textBoxIP1.MaxLength = 3;
            this.textBoxIP1.Name = "textBoxIP1";
            this.textBoxIP1.Size = new System.Drawing.Size(28, 20);
            this.textBoxIP1.TabIndex = 1;
            this.textBoxIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIP1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxIP1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxSubnet1
            // 
            this.textBoxSubnet1.Location = new System.Drawing.Point(101, 40);
            this.textBoxSubnet1.MaxLength = 3;
            this.textBoxSubnet1.Name = "textBoxSubnet1";
            this.textBoxSubnet1.Size = new System.Drawing.Size(28, 20);
            this.textBoxSubnet1.TabIndex = 5;
            this.textBoxSubnet1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSubnet1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxSubnet1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxSubnet2
            // 
            this.textBoxSubnet2.Location = new System.Drawing.Point(135, 40);
            this.textBoxSubnet2.MaxLength = 3;
            this.textBoxSubnet2.Name = "textBoxSubnet2";
            this.textBoxSubnet2.Size = new System.Drawing.Size(28, 20);
            this.textBoxSubnet2.TabIndex = 6;
            this.textBoxSubnet2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSubnet2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxSubnet2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxSubnet3
            // 
            this.textBoxSubnet3.Location = new System.Drawing.Point(169, 40);
            this.textBoxSubnet3.MaxLength = 3;
            this.textBoxSubnet3.Name = "textBoxSubnet3";
            this.textBoxSubnet3.Size = new System.Drawing.Size(28, 20);
            this.textBoxSubnet3.TabIndex = 7;
            this.textBoxSubnet3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSubnet3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxSubnet3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxSubnet4
            // 
            this.textBoxSubnet4.Location = new System.Drawing.Point(203, 40);
            this.textBoxSubnet4.MaxLength = 3;
            this.textBoxSubnet4.Name = "textBoxSubnet4";
            this.textBoxSubnet4.Size = new System.Drawing.Size(28, 20);
            this.textBoxSubnet4.TabIndex = 8;
            this.textBoxSubnet4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSubnet4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxSubnet4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Subnet Mask";
            // 
            // textBoxGateway1
            // 
            this.textBoxGateway1.Location = new System.Drawing.Point(101, 73);
            this.textBoxGateway1.MaxLength = 3;
            this.textBoxGateway1.Name = "textBoxGateway1";
            this.textBoxGateway1.Size = new System.Drawing.Size(28, 20);
            this.textBoxGateway1.TabIndex = 9;
            this.textBoxGateway1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxGateway1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxGateway1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxGateway2
            // 
            this.textBoxGateway2.Location = new System.Drawing.Point(135, 73);
            this.textBoxGateway2.MaxLength = 3;
            this.textBoxGateway2.Name = "textBoxGateway2";
            this.textBoxGateway2.Size = new System.Drawing.Size(28, 20);
            this.textBoxGateway2.TabIndex = 10;
            this.textBoxGateway2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxGateway2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxGateway2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxGateway3
            // 
            this.textBoxGateway3.Location = new System.Drawing.Point(169, 73);
            this.textBoxGateway3.MaxLength = 3;
            this.textBoxGateway3.Name = "textBoxGateway3";
            this.textBoxGateway3.Size = new System.Drawing.Size(28, 20);
            this.textBoxGateway3.TabIndex = 11;
            this.textBoxGateway3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxGateway3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxGateway3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // textBoxGateway4
            // 
            this.textBoxGateway4.Location = new System.Drawing.Point(203, 73);
            this.textBoxGateway4.MaxLength = 3;
            this.textBoxGateway4.Name = "textBoxGateway4";
            this.textBoxGateway4.Size = new System.Drawing.Size(28, 20);
            this.textBoxGateway4.TabIndex = 12;
            this.textBoxGateway4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxGateway4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIP_KeyDown);
            this.textBoxGateway4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIP_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Default Gateway";
            // 
            // IPConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxGateway1);
            this.Controls.Add(this.textBoxGateway2);
            this.Controls.Add(this.textBoxGateway3);
            this.Controls.Add(this.textBoxGateway4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxSubnet1);
            this.Controls.Add(this.textBoxSubnet2);
            this.Controls.Add(this.textBoxSubnet3);
            this.Controls.Add(this.textBoxSubnet4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxIP1);
            this.Controls.Add(this.textBoxIP2);
            this.Controls.Add(this.textBoxIP3);
            this.Controls.Add(this.textBoxIP4);
            this.Controls.Add(this.labelIP);
            this.Name = "IPConfigControl";
            this.Size = new System.Drawing.Size(241, 101);
            this.Load += new System.EventHandler(this.IPConfigControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textBoxIP4;
        private System.Windows.Forms.TextBox textBoxIP3;
        private System.Windows.Forms.TextBox textBoxIP2;
        private System.Windows.Forms.TextBox textBoxIP1;
        private System.Windows.Forms.TextBox textBoxSubnet1;
        private System.Windows.Forms.TextBox textBoxSubnet2;
        private System.Windows.Forms.TextBox textBoxSubnet3;
        private System.Windows.Forms.TextBox textBoxSubnet4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxGateway1;
        private System.Windows.Forms.TextBox textBoxGateway2;
        private System.Windows.Forms.TextBox textBoxGateway3;
        private System.Windows.Forms.TextBox textBoxGateway4;
        private System.Windows.Forms.Label label2;
    }
}
