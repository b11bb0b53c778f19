/*
 * A read-only Windows Forms window whose grid fills the form and, at construction, gets one column
 * and one row per index up to size, so a size of 3 gives a 3-by-3 grid. Help keywords tie the grid
 * and form to topics in a compiled help file.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{

    public class MatrixDebugWindow : Form
    {

        #region Dispose

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// 
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        private IContainer components;

        #endregion Dispose

        public System.Windows.Forms.DataGridView MatrixDebugView;
        private System.Windows.Forms.HelpProvider CNetHelpProvider;

        private void InitializeComponent() {
            this.MatrixDebugView = new System.Windows.Forms.DataGridView();
            this.CNetHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.MatrixDebugView)).BeginInit();
            this.SuspendLayout();
            // 
            // MatrixDebugView
            // 
            this.MatrixDebugView.AllowUserToAddRows = false;
            this.MatrixDebugView.AllowUserToDeleteRows = false;
            this.MatrixDebugView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MatrixDebugView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CNetHelpProvider.SetHelpKeyword(this.MatrixDebugView, "NetzwerkVerfügbarkeit_Form_MatrixDebugWindow.htm#MatrixDebugWindow_MatrixDebugVi" +
        "ew");
            this.CNetHelpProvider.SetHelpNavigator(this.MatrixDebugView, System.Windows.Forms.HelpNavigator.Topic);
            this.MatrixDebugView.Location = new System.Drawing.Point(0, 0);
            this.MatrixDebugView.Name = "MatrixDebugView";
            this.MatrixDebugView.ReadOnly = true;
            this.MatrixDebugView.RowTemplate.Height = 24;
            this.CNetHelpProvider.SetShowHelp(this.MatrixDebugView, true);
            this.MatrixDebugView.Size = new System.Drawing.Size(910, 633);
            this.MatrixDebugView.TabIndex = 0;
            // 
            // CNetHelpProvider
            // 
            this.CNetHelpProvider.HelpNamespace = "NetzwerkVerfügbarkeit.chm";
            // 
            // MatrixDebugWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 633);
            this.Controls.Add(this.MatrixDebugView);
            this.CNetHelpProvider.SetHelpKeyword(this, "NetzwerkVerfügbarkeit_Form_MatrixDebugWindow.htm");
            this.CNetHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "MatrixDebugWindow";
            this.CNetHelpProvider.SetShowHelp(this, true);
            this.Text = "MatrixDebugWindow";
            ((System.ComponentModel.ISupportInitialize)(this.MatrixDebugView)).EndInit();
            this.ResumeLayout(false);
        }

        public MatrixDebugWindow(int size)
        {
            InitializeComponent();
            for (int i = 0; i < size; i++)
                MatrixDebugView.Columns.Add(i.ToString(), i.ToString());

            // Each row is given four copies of its own index, which fill its leading cells.
            for (int i = 0; i < size; i++)
                MatrixDebugView.Rows.Add(new object[] { i.ToString(), i.ToString(), i.ToString(), i.ToString() });
        }
    }
}
