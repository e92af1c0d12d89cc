namespace solteTra
{
	partial class CustomSilder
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
			if (disposing && (components != null)) {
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
            this.buttonSliderDown = new System.Windows.Forms.Button();
            this.buttonSliderUp = new System.Windows.Forms.Button();
            this.trackBarSlider = new System.Windows.Forms.TrackBar();
            this.labelOutputRateValue = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSliderDown
            // 
            this.buttonSliderDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSliderDown.Location = new System.Drawing.Point(113, 2);
            this.buttonSliderDown.Name = "buttonSliderDown";
            this.buttonSliderDown.Size = new System.Drawing.Size(14, 22);
            this.buttonSliderDown.TabIndex = 43;
            this.buttonSliderDown.Text = "-";
            this.buttonSliderDown.UseVisualStyleBackColor = true;
            this.buttonSliderDown.Click += new System.EventHandler(this.buttonSliderDown_Click);
            // 
            // buttonSliderUp
            // 
            this.buttonSliderUp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonSliderUp.Location = new System.Drawing.Point(224, 3);
            this.buttonSliderUp.Name = "buttonSliderUp";
            this.buttonSliderUp.Size = new System.Drawing.Size(14, 22);
            this.buttonSliderUp.TabIndex = 42;
            this.buttonSliderUp.Text = "+";
            this.buttonSliderUp.UseVisualStyleBackColor = true;
            this.buttonSliderUp.Click += new System.EventHandler(this.buttonSliderUp_Click);
            // 
            // trackBarSlider
            // 
            this.trackBarSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.trackBarSlider.AutoSize = false;
            this.trackBarSlider.LargeChange = 1;
            this.trackBarSlider.Location = new System.Drawing.Point(122, 2);
            this.trackBarSlider.Maximum = 40;
            this.trackBarSlider.Minimum = 1;
            this.trackBarSlider.Name = "trackBarSlider";
            this.trackBarSlider.Size = new System.Drawing.Size(107, 22);
            this.trackBarSlider.TabIndex = 41;
            this.trackBarSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarSlider.Value = 40;
            this.trackBarSlider.ValueChanged += new System.EventHandler(this.trackBarSlider_ValueChanged);
            // 
            // labelOutputRateValue
            // 
            this.labelOutputRateValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelOutputRateValue.AutoSize = true;
            this.labelOutputRateValue.Location = new System.Drawing.Point(239, 7);
            this.labelOutputRateValue.Name = "labelOutputRateValue";
            this.labelOutputRateValue.Size = new System.Drawing.Size(25, 13);
            this.labelOutputRateValue.TabIndex = 44;
            this.labelOutputRateValue.Text = "100";
            this.labelOutputRateValue.Click += new System.EventHandler(this.labelOutputRateValue_Click);
            // 
            // LabelName
            // 
            this.LabelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(3, 7);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(35, 13);
            this.LabelName.TabIndex = 45;
            this.LabelName.Text = "Name";
            // 
            // CustomSilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.labelOutputRateValue);
            this.Controls.Add(this.buttonSliderDown);
            this.Controls.Add(this.buttonSliderUp);
            this.Controls.Add(this.trackBarSlider);
            this.Name = "CustomSilder";
            this.Size = new System.Drawing.Size(294, 28);
            this.Load += new System.EventHandler(this.CustomSilder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Button buttonSliderDown;
        private System.Windows.Forms.Button buttonSliderUp;
        private System.Windows.Forms.TrackBar trackBarSlider;
        private System.Windows.Forms.Label labelOutputRateValue;
        internal System.Windows.Forms.Label LabelName;
	}
}
