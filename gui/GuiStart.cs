using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Start of the Windows Forms program; Program.Main stays the console's start.
    /// </summary>
    static class GuiStart
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainGUI());
        }
    }
}
