namespace NetzwerkVerfügbarkeit
{
    partial class OptionsForm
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
            this.Options_SaveButton = new System.Windows.Forms.Button();
            this.Options_Cancel_button = new System.Windows.Forms.Button();
            this.Options_datapath_textfield = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Options_Change_Datapath_button = new System.Windows.Forms.Button();
            this.OptionsSelectDataDirDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.options_LogPath_Textfield = new System.Windows.Forms.TextBox();
            this.Options_Change_Logpath_button = new System.Windows.Forms.Button();
            this.debug_write_equation = new System.Windows.Forms.CheckBox();
            this.CNetHelpProvider = new System.Windows.Forms.HelpProvider();
            this.debug_allow_path_edit = new System.Windows.Forms.CheckBox();
            this.checkBoxOverrideZeroCheck = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Options_SaveButton
            // 
            this.CNetHelpProvider.SetHelpKeyword(this.Options_SaveButton, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_Options_SaveButton");
            this.CNetHelpProvider.SetHelpNavigator(this.Options_SaveButton, System.Windows.Forms.HelpNavigator.Topic);
            this.Options_SaveButton.Location = new System.Drawing.Point(12, 211);
            this.Options_SaveButton.Name = "Options_SaveButton";
            this.CNetHelpProvider.SetShowHelp(this.Options_SaveButton, true);
            this.Options_SaveButton.Size = new System.Drawing.Size(86, 32);
            this.Options_SaveButton.TabIndex = 0;
            this.Options_SaveButton.Text = "Speichern";
            this.Options_SaveButton.UseVisualStyleBackColor = true;
            this.Options_SaveButton.Click += new System.EventHandler(this.Options_SaveButton_Click);
            // 
            // Options_Cancel_button
            // 
            this.CNetHelpProvider.SetHelpKeyword(this.Options_Cancel_button, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_Options_Cancel_button");
            this.CNetHelpProvider.SetHelpNavigator(this.Options_Cancel_button, System.Windows.Forms.HelpNavigator.Topic);
            this.Options_Cancel_button.Location = new System.Drawing.Point(457, 211);
            this.Options_Cancel_button.Name = "Options_Cancel_button";
            this.CNetHelpProvider.SetShowHelp(this.Options_Cancel_button, true);
            this.Options_Cancel_button.Size = new System.Drawing.Size(84, 32);
            this.Options_Cancel_button.TabIndex = 1;
            this.Options_Cancel_button.Text = "Abbruch";
            this.Options_Cancel_button.UseVisualStyleBackColor = true;
            this.Options_Cancel_button.Click += new System.EventHandler(this.Options_Cancel_button_Click);
            // 
            // Options_datapath_textfield
            // 
            this.CNetHelpProvider.SetHelpKeyword(this.Options_datapath_textfield, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_Options_datapath_textfield");
            this.CNetHelpProvider.SetHelpNavigator(this.Options_datapath_textfield, System.Windows.Forms.HelpNavigator.Topic);
            this.Options_datapath_textfield.Location = new System.Drawing.Point(105, 29);
            this.Options_datapath_textfield.Name = "Options_datapath_textfield";
            this.CNetHelpProvider.SetShowHelp(this.Options_datapath_textfield, true);
            this.Options_datapath_textfield.Size = new System.Drawing.Size(397, 22);
            this.Options_datapath_textfield.TabIndex = 2;
            this.Options_datapath_textfield.TextChanged += new System.EventHandler(this.Options_datapath_textfield_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.CNetHelpProvider.SetHelpKeyword(this.label1, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_label1");
            this.CNetHelpProvider.SetHelpNavigator(this.label1, System.Windows.Forms.HelpNavigator.Topic);
            this.label1.Location = new System.Drawing.Point(13, 32);
            this.label1.Name = "label1";
            this.CNetHelpProvider.SetShowHelp(this.label1, true);
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Datenfpad";
            // 
            // Options_Change_Datapath_button
            // 
            this.CNetHelpProvider.SetHelpKeyword(this.Options_Change_Datapath_button, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_Options_Change_Datapath_button");
            this.CNetHelpProvider.SetHelpNavigator(this.Options_Change_Datapath_button, System.Windows.Forms.HelpNavigator.Topic);
            this.Options_Change_Datapath_button.Location = new System.Drawing.Point(513, 29);
            this.Options_Change_Datapath_button.Name = "Options_Change_Datapath_button";
            this.CNetHelpProvider.SetShowHelp(this.Options_Change_Datapath_button, true);
            this.Options_Change_Datapath_button.Size = new System.Drawing.Size(28, 26);
            this.Options_Change_Datapath_button.TabIndex = 4;
            this.Options_Change_Datapath_button.Text = "...";
            this.Options_Change_Datapath_button.UseVisualStyleBackColor = true;
            this.Options_Change_Datapath_button.Click += new System.EventHandler(this.Options_Change_Datapath_button_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.CNetHelpProvider.SetHelpKeyword(this.label2, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_label2");
            this.CNetHelpProvider.SetHelpNavigator(this.label2, System.Windows.Forms.HelpNavigator.Topic);
            this.label2.Location = new System.Drawing.Point(13, 64);
            this.label2.Name = "label2";
            this.CNetHelpProvider.SetShowHelp(this.label2, true);
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Log Pfad";
            // 
            // options_LogPath_Textfield
            // 
            this.CNetHelpProvider.SetHelpKeyword(this.options_LogPath_Textfield, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_options_LogPath_Textfield");
            this.CNetHelpProvider.SetHelpNavigator(this.options_LogPath_Textfield, System.Windows.Forms.HelpNavigator.Topic);
            this.options_LogPath_Textfield.Location = new System.Drawing.Point(105, 64);
            this.options_LogPath_Textfield.Name = "options_LogPath_Textfield";
            this.CNetHelpProvider.SetShowHelp(this.options_LogPath_Textfield, true);
            this.options_LogPath_Textfield.Size = new System.Drawing.Size(397, 22);
            this.options_LogPath_Textfield.TabIndex = 6;
            // 
            // Options_Change_Logpath_button
            // 
            this.CNetHelpProvider.SetHelpKeyword(this.Options_Change_Logpath_button, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_Options_Change_Logpath_button");
            this.CNetHelpProvider.SetHelpNavigator(this.Options_Change_Logpath_button, System.Windows.Forms.HelpNavigator.Topic);
            this.Options_Change_Logpath_button.Location = new System.Drawing.Point(513, 61);
            this.Options_Change_Logpath_button.Name = "Options_Change_Logpath_button";
            this.CNetHelpProvider.SetShowHelp(this.Options_Change_Logpath_button, true);
            this.Options_Change_Logpath_button.Size = new System.Drawing.Size(28, 26);
            this.Options_Change_Logpath_button.TabIndex = 7;
            this.Options_Change_Logpath_button.Text = "...";
            this.Options_Change_Logpath_button.UseVisualStyleBackColor = true;
            this.Options_Change_Logpath_button.Click += new System.EventHandler(this.Options_Change_Logpath_button_Click);
            // 
            // debug_write_equation
            // 
            this.debug_write_equation.AutoSize = true;
            this.CNetHelpProvider.SetHelpKeyword(this.debug_write_equation, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm#OptionsForm_debug_old_file_format");
            this.CNetHelpProvider.SetHelpNavigator(this.debug_write_equation, System.Windows.Forms.HelpNavigator.Topic);
            this.debug_write_equation.Location = new System.Drawing.Point(16, 144);
            this.debug_write_equation.Name = "debug_write_equation";
            this.CNetHelpProvider.SetShowHelp(this.debug_write_equation, true);
            this.debug_write_equation.Size = new System.Drawing.Size(230, 21);
            this.debug_write_equation.TabIndex = 8;
            this.debug_write_equation.Text = "Debug: Write full Equation to file";
            this.debug_write_equation.UseVisualStyleBackColor = true;
            // 
            // CNetHelpProvider
            // 
            this.CNetHelpProvider.HelpNamespace = "NetzwerkVerfügbarkeit.chm";
            // 
            // debug_allow_path_edit
            // 
            this.debug_allow_path_edit.AutoSize = true;
            this.debug_allow_path_edit.Location = new System.Drawing.Point(16, 171);
            this.debug_allow_path_edit.Name = "debug_allow_path_edit";
            this.debug_allow_path_edit.Size = new System.Drawing.Size(258, 21);
            this.debug_allow_path_edit.TabIndex = 9;
            this.debug_allow_path_edit.Text = "Debug: Add Paths after enumeration";
            this.debug_allow_path_edit.UseVisualStyleBackColor = true;
            // 
            // checkBoxOverrideZeroCheck
            // 
            this.checkBoxOverrideZeroCheck.AutoSize = true;
            this.checkBoxOverrideZeroCheck.Location = new System.Drawing.Point(364, 144);
            this.checkBoxOverrideZeroCheck.Name = "checkBoxOverrideZeroCheck";
            this.checkBoxOverrideZeroCheck.Size = new System.Drawing.Size(177, 21);
            this.checkBoxOverrideZeroCheck.TabIndex = 10;
            this.checkBoxOverrideZeroCheck.Text = "Allow Zero MTTF/MTTR";
            this.checkBoxOverrideZeroCheck.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 272);
            this.Controls.Add(this.checkBoxOverrideZeroCheck);
            this.Controls.Add(this.debug_allow_path_edit);
            this.Controls.Add(this.debug_write_equation);
            this.Controls.Add(this.Options_Change_Logpath_button);
            this.Controls.Add(this.options_LogPath_Textfield);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Options_Change_Datapath_button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Options_datapath_textfield);
            this.Controls.Add(this.Options_Cancel_button);
            this.Controls.Add(this.Options_SaveButton);
            this.CNetHelpProvider.SetHelpKeyword(this, "NetzwerkVerfügbarkeit_Form_OptionsForm.htm");
            this.CNetHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "OptionsForm";
            this.CNetHelpProvider.SetShowHelp(this, true);
            this.Text = "Optionen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Options_SaveButton;
        private System.Windows.Forms.Button Options_Cancel_button;
        private System.Windows.Forms.TextBox Options_datapath_textfield;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Options_Change_Datapath_button;
        private System.Windows.Forms.FolderBrowserDialog OptionsSelectDataDirDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox options_LogPath_Textfield;
        private System.Windows.Forms.Button Options_Change_Logpath_button;
        public System.Windows.Forms.CheckBox debug_write_equation;
        private System.Windows.Forms.HelpProvider CNetHelpProvider;
        public System.Windows.Forms.CheckBox debug_allow_path_edit;
        public System.Windows.Forms.CheckBox checkBoxOverrideZeroCheck;
    }
}
