/*
 * Options dialog that edits the data and log folders kept in application settings, and exposes
 * three debug check boxes for callers to read. The constructor loads both stored paths, the folder
 * buttons replace a path only when the picker returns OK, and Save writes both back and persists
 * them.
 */
using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    public partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            InitializeComponent();
            Options_datapath_textfield.Text = Properties.Settings.Default.DataPath;
            options_LogPath_Textfield.Text = Properties.Settings.Default.LogPath;

        }

        #region EventHandling

        private void Options_datapath_textfield_TextChanged(object sender, EventArgs e)
        {

        }

        private void Options_Change_Datapath_button_Click(object sender, EventArgs e)
        {
            // A cancelled folder dialog leaves the typed path unchanged.
            if (OptionsSelectDataDirDialog.ShowDialog() == DialogResult.OK)
                Options_datapath_textfield.Text = OptionsSelectDataDirDialog.SelectedPath;


        }

        private void Options_Cancel_button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            // Hidden rather than disposed, so the caller can still read the public check boxes
            // afterwards.
            this.Hide();
        }

        private void Options_SaveButton_Click(object sender, EventArgs e)
        {
            // Only the two paths are persisted; the check box states live only in this form
            // instance.
            Properties.Settings.Default.DataPath = Options_datapath_textfield.Text;
            Properties.Settings.Default.LogPath = options_LogPath_Textfield.Text;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            this.Hide();


        }

        private void Options_Change_Logpath_button_Click(object sender, EventArgs e)
        {
            if (OptionsSelectDataDirDialog.ShowDialog() == DialogResult.OK)
                options_LogPath_Textfield.Text = OptionsSelectDataDirDialog.SelectedPath;
        }

        #endregion


    }
}
