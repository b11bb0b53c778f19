namespace NetzwerkVerfügbarkeit
{
    partial class EqSolverInfoWindow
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
            this.solvinfoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // solvinfoLabel
            // 
            this.solvinfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solvinfoLabel.Name = "solvinfoLabel";
            this.solvinfoLabel.TabIndex = 0;
            this.solvinfoLabel.Text = "Berechnung läuft...";
            this.solvinfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EqSolverInfoWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.solvinfoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EqSolverInfoWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Berechnung";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label solvinfoLabel;
    }
}
