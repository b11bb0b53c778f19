namespace NetzwerkVerfügbarkeit
{
    partial class PathInjection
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.deviceComboBox = new System.Windows.Forms.ComboBox();
            this.addDeviceButton = new System.Windows.Forms.Button();
            this.pathListBox = new System.Windows.Forms.ListBox();
            this.addPathButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // deviceComboBox
            // 
            this.deviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceComboBox.Location = new System.Drawing.Point(12, 12);
            this.deviceComboBox.Name = "deviceComboBox";
            this.deviceComboBox.Size = new System.Drawing.Size(200, 24);
            this.deviceComboBox.TabIndex = 0;
            // 
            // addDeviceButton
            // 
            this.addDeviceButton.Location = new System.Drawing.Point(220, 12);
            this.addDeviceButton.Name = "addDeviceButton";
            this.addDeviceButton.Size = new System.Drawing.Size(130, 26);
            this.addDeviceButton.TabIndex = 1;
            this.addDeviceButton.Text = "Gerät anfügen";
            this.addDeviceButton.UseVisualStyleBackColor = true;
            this.addDeviceButton.Click += new System.EventHandler(this.addDeviceButton_Click);
            // 
            // pathListBox
            // 
            this.pathListBox.Location = new System.Drawing.Point(12, 45);
            this.pathListBox.Name = "pathListBox";
            this.pathListBox.Size = new System.Drawing.Size(338, 160);
            this.pathListBox.TabIndex = 2;
            // 
            // addPathButton
            // 
            this.addPathButton.Location = new System.Drawing.Point(12, 215);
            this.addPathButton.Name = "addPathButton";
            this.addPathButton.Size = new System.Drawing.Size(130, 26);
            this.addPathButton.TabIndex = 3;
            this.addPathButton.Text = "Pfad hinzufügen";
            this.addPathButton.UseVisualStyleBackColor = true;
            this.addPathButton.Click += new System.EventHandler(this.addPathButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(220, 215);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(130, 26);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Schließen";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // PathInjection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 250);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.addPathButton);
            this.Controls.Add(this.pathListBox);
            this.Controls.Add(this.addDeviceButton);
            this.Controls.Add(this.deviceComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PathInjection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pfad hinzufügen";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox deviceComboBox;
        private System.Windows.Forms.Button addDeviceButton;
        private System.Windows.Forms.ListBox pathListBox;
        private System.Windows.Forms.Button addPathButton;
        private System.Windows.Forms.Button closeButton;
    }
}
