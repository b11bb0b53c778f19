/*
 * Window that lists connections in a read-only five-column grid: source, its port, destination,
 * its port, and the connection. The grid is public so the caller fills its rows before showing the
 * form. Ok only closes the window, and the help provider ties the form and each control to a topic
 * in the help file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
	public class ConnectionDisplay : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.DataGridViewTextBoxColumn Quelle;
		private System.Windows.Forms.DataGridViewTextBoxColumn QuellPort;
		private System.Windows.Forms.DataGridViewTextBoxColumn Ziel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ZielPort;
		private System.Windows.Forms.DataGridViewTextBoxColumn Verbindung;
		private System.Windows.Forms.Button Ok_Button;
		/// <summary>
		/// Public, unlike the other fields, because rows are added from outside the form.
		/// </summary>
		public System.Windows.Forms.DataGridView ConnectionDisplayGrid;
        private HelpProvider CNetHelpProvider;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.ConnectionDisplayGrid = new System.Windows.Forms.DataGridView();
            this.Quelle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuellPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ziel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZielPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Verbindung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ok_Button = new System.Windows.Forms.Button();
            this.CNetHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionDisplayGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ConnectionDisplayGrid
            // 
            this.ConnectionDisplayGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ConnectionDisplayGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ConnectionDisplayGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Quelle,
            this.QuellPort,
            this.Ziel,
            this.ZielPort,
            this.Verbindung});
            this.CNetHelpProvider.SetHelpKeyword(this.ConnectionDisplayGrid, "NetzwerkVerfügbarkeit_Form_ConnectionDisplay.htm#ConnectionDisplay_ConnectionDisp" +
        "layGrid");
            this.CNetHelpProvider.SetHelpNavigator(this.ConnectionDisplayGrid, System.Windows.Forms.HelpNavigator.Topic);
            this.ConnectionDisplayGrid.Location = new System.Drawing.Point(1, 2);
            this.ConnectionDisplayGrid.Name = "ConnectionDisplayGrid";
            this.ConnectionDisplayGrid.RowTemplate.Height = 24;
            this.CNetHelpProvider.SetShowHelp(this.ConnectionDisplayGrid, true);
            this.ConnectionDisplayGrid.Size = new System.Drawing.Size(713, 349);
            this.ConnectionDisplayGrid.TabIndex = 0;
            // 
            // Quelle
            // 
            this.Quelle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Quelle.HeaderText = "Quelle";
            this.Quelle.Name = "Quelle";
            this.Quelle.ReadOnly = true;
            // 
            // QuellPort
            // 
            this.QuellPort.HeaderText = "Port";
            this.QuellPort.Name = "QuellPort";
            this.QuellPort.ReadOnly = true;
            // 
            // Ziel
            // 
            this.Ziel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Ziel.HeaderText = "Ziel";
            this.Ziel.Name = "Ziel";
            this.Ziel.ReadOnly = true;
            // 
            // ZielPort
            // 
            this.ZielPort.HeaderText = "Port";
            this.ZielPort.Name = "ZielPort";
            this.ZielPort.ReadOnly = true;
            // 
            // Verbindung
            // 
            this.Verbindung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Verbindung.HeaderText = "Verbindung";
            this.Verbindung.Name = "Verbindung";
            this.Verbindung.ReadOnly = true;
            // 
            // Ok_Button
            // 
            this.Ok_Button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CNetHelpProvider.SetHelpKeyword(this.Ok_Button, "NetzwerkVerfügbarkeit_Form_ConnectionDisplay.htm#ConnectionDisplay_Ok_Button");
            this.CNetHelpProvider.SetHelpNavigator(this.Ok_Button, System.Windows.Forms.HelpNavigator.Topic);
            this.Ok_Button.Location = new System.Drawing.Point(313, 377);
            this.Ok_Button.Name = "Ok_Button";
            this.CNetHelpProvider.SetShowHelp(this.Ok_Button, true);
            this.Ok_Button.Size = new System.Drawing.Size(79, 29);
            this.Ok_Button.TabIndex = 1;
            this.Ok_Button.Text = "Ok";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
            // 
            // CNetHelpProvider
            // 
            this.CNetHelpProvider.HelpNamespace = "NetzwerkVerfügbarkeit.chm";
            // 
            // ConnectionDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 418);
            this.Controls.Add(this.Ok_Button);
            this.Controls.Add(this.ConnectionDisplayGrid);
            this.CNetHelpProvider.SetHelpKeyword(this, "NetzwerkVerfügbarkeit_Form_ConnectionDisplay.htm");
            this.CNetHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ConnectionDisplay";
            this.CNetHelpProvider.SetShowHelp(this, true);
            this.Text = "Verbindungsliste";
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionDisplayGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		public ConnectionDisplay()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Closes without reading anything back from the grid.
		/// </summary>
		private void Ok_Button_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
