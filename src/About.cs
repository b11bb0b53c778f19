/*
 * Shows a fixed-size About dialog with the program title and the version passed in; OK or Enter
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    public partial class About : Form
    {
        public About(Version version)
        {
            InitializeComponent();
            versionLabel.Text = "Version " + version.ToString();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
