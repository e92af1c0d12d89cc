namespace solteTra
{
    partial class UniverseSelector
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
            this.comboBoxHigh = new System.Windows.Forms.ComboBox();
            this.comboBoxLow = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxHigh
            // 
            this.comboBoxHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHigh.FormattingEnabled = true;
            this.comboBoxHigh.Location = new System.Drawing.Point(3, 3);
            this.comboBoxHigh.Name = "comboBoxHigh";
            this.comboBoxHigh.Size = new System.Drawing.Size(40, 21);
            this.comboBoxHigh.TabIndex = 0;
            // 
            // comboBoxLow
            // 
            this.comboBoxLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLow.FormattingEnabled = true;
            this.comboBoxLow.Location = new System.Drawing.Point(45, 3);
            this.comboBoxLow.Name = "comboBoxLow";
            this.comboBoxLow.Size = new System.Drawing.Size(40, 21);
            this.comboBoxLow.TabIndex = 1;
            // 
            // UniverseSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxLow);
            this.Controls.Add(this.comboBoxHigh);
            this.Name = "UniverseSelector";
            this.Size = new System.Drawing.Size(88, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxHigh;
        private System.Windows.Forms.ComboBox comboBoxLow;
    }
}
