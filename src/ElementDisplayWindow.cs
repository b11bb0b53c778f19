/*
 * Read-only window that lists elements in a six-column grid; callers fill the public grid, and Ok
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    public partial class ElementDisplayWindow : Form
    {

        public ElementDisplayWindow()
        {
            InitializeComponent();
        }

        private void Ok_Button_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
