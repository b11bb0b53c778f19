using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Shows the computed availability and the time the solve took.
    /// </summary>
    public partial class ResultWindow : Form
    {
        public ResultWindow(string availability, string duration)
        {
            InitializeComponent();
            availabilityLabel.Text = "Verfügbarkeit: " + availability;
            durationLabel.Text = "Rechenzeit: " + duration;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
