namespace NetzwerkVerfügbarkeit
{
    partial class ListenAusgabe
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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.CNetHelpProvider = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CNetHelpProvider.SetHelpKeyword(this.richTextBox1, "NetzwerkVerfügbarkeit_Form_ListenAusgabe.htm#ListenAusgabe_richTextBox1");
            this.CNetHelpProvider.SetHelpNavigator(this.richTextBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.richTextBox1.Location = new System.Drawing.Point(-3, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.CNetHelpProvider.SetShowHelp(this.richTextBox1, true);
            this.richTextBox1.Size = new System.Drawing.Size(1128, 461);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // CNetHelpProvider
            // 
            this.CNetHelpProvider.HelpNamespace = "NetzwerkVerfügbarkeit.chm";
            // 
            // ListenAusgabe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1125, 462);
            this.Controls.Add(this.richTextBox1);
            this.CNetHelpProvider.SetHelpKeyword(this, "NetzwerkVerfügbarkeit_Form_ListenAusgabe.htm");
            this.CNetHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ListenAusgabe";
            this.CNetHelpProvider.SetShowHelp(this, true);
            this.Text = "ListenAusgabe";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.HelpProvider CNetHelpProvider;
    }
}
