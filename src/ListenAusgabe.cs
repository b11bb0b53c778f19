/*
 * Text window whose public rich text box callers fill; its caption comes from the constructor
 * argument.
 */
using System;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    public partial class ListenAusgabe : Form
    {

        public ListenAusgabe(String title)
        {
            InitializeComponent();
            
            this.Text = title;
            


        }
    }
}
