namespace NetzwerkVerfügbarkeit
{
    partial class ElementDisplayWindow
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
            this.Element_Ausgabe = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ports = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MTBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MTTR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ok_Button = new System.Windows.Forms.Button();
            this.CNetHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.Element_Ausgabe)).BeginInit();
            this.SuspendLayout();
            // 
            // Element_Ausgabe
            // 
            this.Element_Ausgabe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Element_Ausgabe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Element_Ausgabe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.DevName,
            this.Typ,
            this.Ports,
            this.MTBF,
            this.MTTR});
            this.CNetHelpProvider.SetHelpKeyword(this.Element_Ausgabe, "NetzwerkVerfügbarkeit_Form_ElementDisplayWindow.htm#ElementDisplayWindow_Element_Ausgabe");
            this.CNetHelpProvider.SetHelpNavigator(this.Element_Ausgabe, System.Windows.Forms.HelpNavigator.Topic);
            this.Element_Ausgabe.Location = new System.Drawing.Point(0, -2);
            this.Element_Ausgabe.Name = "Element_Ausgabe";
            this.Element_Ausgabe.RowTemplate.Height = 24;
            this.CNetHelpProvider.SetShowHelp(this.Element_Ausgabe, true);
            this.Element_Ausgabe.Size = new System.Drawing.Size(1043, 261);
            this.Element_Ausgabe.TabIndex = 0;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // DevName
            // 
            this.DevName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DevName.HeaderText = "Name";
            this.DevName.Name = "DevName";
            this.DevName.ReadOnly = true;
            // 
            // Typ
            // 
            this.Typ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Typ.HeaderText = "Typ";
            this.Typ.Name = "Typ";
            this.Typ.ReadOnly = true;
            // 
            // Ports
            // 
            this.Ports.HeaderText = "Ports";
            this.Ports.Name = "Ports";
            this.Ports.ReadOnly = true;
            // 
            // MTBF
            // 
            this.MTBF.HeaderText = "MTBF";
            this.MTBF.Name = "MTBF";
            this.MTBF.ReadOnly = true;
            // 
            // MTTR
            // 
            this.MTTR.HeaderText = "MTTR";
            this.MTTR.Name = "MTTR";
            this.MTTR.ReadOnly = true;
            // 
            // Ok_Button
            // 
            this.Ok_Button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CNetHelpProvider.SetHelpKeyword(this.Ok_Button, "NetzwerkVerfügbarkeit_Form_ElementDisplayWindow.htm#ElementDisplayWindow_Ok_Button");
            this.CNetHelpProvider.SetHelpNavigator(this.Ok_Button, System.Windows.Forms.HelpNavigator.Topic);
            this.Ok_Button.Location = new System.Drawing.Point(475, 308);
            this.Ok_Button.Name = "Ok_Button";
            this.CNetHelpProvider.SetShowHelp(this.Ok_Button, true);
            this.Ok_Button.Size = new System.Drawing.Size(73, 28);
            this.Ok_Button.TabIndex = 1;
            this.Ok_Button.Text = "Ok";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
            // 
            // CNetHelpProvider
            // 
            this.CNetHelpProvider.HelpNamespace = "NetzwerkVerfügbarkeit.chm";
            // 
            // ElementDisplayWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 348);
            this.Controls.Add(this.Ok_Button);
            this.Controls.Add(this.Element_Ausgabe);
            this.CNetHelpProvider.SetHelpKeyword(this, "NetzwerkVerfügbarkeit_Form_ElementDisplayWindow.htm");
            this.CNetHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ElementDisplayWindow";
            this.CNetHelpProvider.SetShowHelp(this, true);
            this.Text = "Liste aller Elemente";
            ((System.ComponentModel.ISupportInitialize)(this.Element_Ausgabe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView Element_Ausgabe;
        private System.Windows.Forms.Button Ok_Button;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DevName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ports;
        private System.Windows.Forms.DataGridViewTextBoxColumn MTBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn MTTR;
        private System.Windows.Forms.HelpProvider CNetHelpProvider;
    }
}
