/*
 * Yes/no prompt asking whether to save changes; Ja yields OK and Nein yields Cancel as the dialog
 * result.
 */
using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    public partial class SaveChangesForm : Form
    {
        public SaveChangesForm()
        {
            InitializeComponent();
        }

        #region Eventhandling

        private void button1_Click(object sender, EventArgs e)
        {
            // The result is set before Close so a caller using ShowDialog receives it.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

    }
}
