using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Status window shown while EqSolver works; the solver writes its state into solvinfoLabel.
    /// </summary>
    public partial class EqSolverInfoWindow : Form
    {
        public EqSolverInfoWindow()
        {
            InitializeComponent();
        }
    }
}
