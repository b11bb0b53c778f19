/*
 * Lets a user enter network devices in one grid and the cables between them in a second grid, keep
 * them as an XML project or CSV files, and compute the availability between a chosen source and
 * destination device. Device rows are copied into the shared Network object by CommitDevices,
 * while connection rows live in the DisplayCache keyed by grid row index and reach the Network
 * through CommitConnections. The connection grid runs in virtual mode: it reads each shown cell
 * from the cache, writes edits back through PushCellValue, and refills its combo lists from the
 * Network just before a cell is edited. A static row counter hands out device IDs as rows are
 * added, and every loader sets it past the highest ID it read. The calculation validates the grid,
 * commits devices and connections, finds sorted paths, solves them, shows the result and writes a
 * log file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
	/// <summary>
	/// Main window; owns the single Network being edited and the cache that backs the connection
	/// grid, and replaces both when a project is opened, imported or started anew.
	/// </summary>
	public class MainGUI : Form
	{
		/// <summary>
		/// InitializeComponent must run first because it creates the DevType column that the type
		/// list is added to.
		/// </summary>
		public MainGUI()
		{
			this.InitializeComponent();
			this.MyNetwork = new Network();
			this.MyCache = new DisplayCache();
			// The type cell stores one of these description strings, which CommitDevices and
			// updateCells map back to a device type with DeviceTypes.GetTypeFor.
			this.DevType.Items.AddRange(DeviceTypes.GetDeviceDescriptions());
			// The counter is static and so shared by all instances; resetting it here makes the
			// first device row added to this form get ID 0.
			MainGUI.m_rownumber = 0UL;
			this.m_loadFilename = null;
			// Created up front because export and calculation read its checkboxes even if the
			// options window was never opened.
			this.myoptform = new OptionsForm();
		}

		/// <summary>
		/// Next device ID to hand out; getrowIDX returns it and advances it, and the loaders set it
		/// just before each Rows.Add so that the RowsAdded handler writes back the loaded ID.
		/// </summary>
		private 		static UInt64 m_rownumber = 0L;

		private 		Network MyNetwork;

		/// <summary>
		/// This and the next four lists are rebuilt each time a connection grid combo column is
		/// refilled and are set as that column's DataSource, with DisplayName shown and ID used as
		/// the value.
		/// </summary>
		private 		ArrayList SourceDevices;

		private 		ArrayList DestinationDevices;

		private 		ArrayList ConnectionDevices;

		private 		ArrayList SourcePorts;

		private 		ArrayList DestinationPorts;

		/// <summary>
		/// Keyed by connection grid row index; each entry holds the source and destination element,
		/// both port numbers and the cable, and is what the grid shows, what gets saved and what
		/// gets committed.
		/// </summary>
		private 		DisplayCache MyCache;

		/// <summary>
		/// Path of the current project file; null or "" means no file yet, so saving asks for a
		/// name, and the value also sets the defaults for CSV export and the log file name.
		/// </summary>
		private 		String m_loadFilename;

		private 		OptionsForm myoptform;

		private 		IContainer components;
		private 		Panel panel1;
		private 		MenuStrip menuStrip1;
		private 		ToolStrip toolStrip1;
		private 		ToolStripMenuItem dateiToolStripMenuItem;
		private 		ToolStripMenuItem neuToolStripMenuItem;
		private 		ToolStripMenuItem speichernToolStripMenuItem;
		private 		ToolStripMenuItem ladenToolStripMenuItem;
		private 		ToolStripMenuItem endeToolStripMenuItem;
		private 		ToolStripMenuItem bearbeitenToolStripMenuItem;
		private 		ToolStripMenuItem ansichtToolStripMenuItem;
		private 		ToolStripMenuItem extrasToolStripMenuItem;
		private 		ToolStripButton NewDeviceButton;
		private 		StatusStrip statusStrip1;
		private 		ToolStripStatusLabel toolStripStatusLabel1;
		private 		SplitContainer splitContainer1;
		private 		TabControl TabDevList;
		private 		TabPage DevTabPage;
		private 		DataGridView deviceListGrid;
		private 		TabPage ConTabPage;
		private 		DataGridView ConnectionGridView;
		private 		Button debug_viewElements;
		private 		Button debug_ViewConnections;
		private 		Button debug_DisplayMatrix;
		private 		Button debug_wegsuchen;
		private 		OpenFileDialog XmlLoadNetworkDialog;
		private 		SaveFileDialog XmlSaveNetworkDialog;
		private 		CheckBox Checkbox_SecondaryNet;
		private 		ComboBox comboBox_ziel;
		private 		ComboBox comboBox_quelle;
		private 		Label label2;
		private 		Label label1;
		private 		ToolStripMenuItem importCSVToolStripMenuItem;
		private 		OpenFileDialog CSVDevicesDialog;
		private 		OpenFileDialog CSVNetworkDialog;
		private 		ToolStripMenuItem optionenToolStripMenuItem;
		private 		ToolStripMenuItem speichernUnterToolStripMenuItem;
		private 		ToolStripMenuItem toolStripMenuItem1;
		private 		ToolStripMenuItem aboutToolStripMenuItem;
		private 		ToolStripMenuItem toolStripMenuItem2;
		private 		ToolStripMenuItem aboutToolStripMenuItem1;
		private 		ToolStripMenuItem exportToCSVToolStripMenuItem;
		private 		ToolStripMenuItem projektSchließenToolStripMenuItem;
		private 		SaveFileDialog CSVExportDialog;
		private 		HelpProvider CNetHelpProvider;
		/// <summary>
		/// Device grid cells are read everywhere by these column Names ("DevNr", "DevType", ...),
		/// so renaming a column breaks those lookups.
		/// </summary>
		private 		DataGridViewTextBoxColumn DevNr;
		private 		DataGridViewComboBoxColumn DevType;
		private 		DataGridViewTextBoxColumn DevName;
		private 		DataGridViewTextBoxColumn DevPorts;
		private 		DataGridViewTextBoxColumn MTBF;
		private 		DataGridViewTextBoxColumn MTTR;
		/// <summary>
		/// The connection grid columns are added in the order ConDevsrc, srcPort, ConDevDst,
		/// dstPort, PathCost, ConCable, and CellValueNeeded and PushCellValue switch on those
		/// indexes 0 to 5; PathCost at index 4 is hidden and has no cache field.
		/// </summary>
		private 		DataGridViewComboBoxColumn ConDevsrc;
		private 		DataGridViewComboBoxColumn srcPort;
		private 		DataGridViewComboBoxColumn ConDevDst;
		private 		DataGridViewComboBoxColumn dstPort;
		private 		DataGridViewComboBoxColumn PathCost;
		private 		DataGridViewComboBoxColumn ConCable;

		/// <summary>
		/// Writes the project as an XML DataSet with three tables: device rows taken from the
		/// device grid, connection rows taken from the cache, and the selected source and
		/// destination. Throws InvalidOperationException for an empty path, a file that cannot be
		/// created, a device row without ID or a failed write.
		/// </summary>
		public void XmlSaveProject(string dirname)
		{
			int savedDevices = 0;
			// An empty path is refused before any file is touched.
			if (dirname == null || dirname.Length == 0)
			{
				throw new InvalidOperationException("XmlSaveNetwork: empty file or directory");
			}
			FileStream stream = null;
			try
			{
				// FileMode.Create truncates an existing file, so from here on the old contents are
				// gone even if a later step throws.
				stream = new FileStream(dirname, FileMode.Create);
			}
			catch
			{
				throw new InvalidOperationException("XmlSaveProject: Error creating file " + dirname);
			}
			// The DataSet and table names come from the Network so that XmlLoadProject looks up
			// the same tables.
			DataSet dataSet = new DataSet(MyNetwork.XmlNetworkName);
			DataTable nodeTable = dataSet.Tables.Add(MyNetwork.XmlNodelistName);
			// The columns carry no type, so every value ends up as text in the XML and
			// XmlLoadProject parses numbers back out of strings.
			nodeTable.Columns.Add("Typ");
			nodeTable.Columns.Add("Id");
			nodeTable.Columns.Add("Ports");
			nodeTable.Columns.Add("MTBF");
			nodeTable.Columns.Add("MTTR");
			nodeTable.Columns.Add("Name");
			nodeTable.Columns.Add("ElementHash");
			DataTable connectionTable = dataSet.Tables.Add(MyNetwork.XmlConnlistName);
			connectionTable.Columns.Add("Typ");
			connectionTable.Columns.Add("Id");
			connectionTable.Columns.Add("Ports");
			connectionTable.Columns.Add("MTBF");
			connectionTable.Columns.Add("MTTR");
			connectionTable.Columns.Add("Name");
			connectionTable.Columns.Add("ElementHash");
			connectionTable.Columns.Add("SrcPort");
			connectionTable.Columns.Add("SrcId");
			connectionTable.Columns.Add("DstPort");
			connectionTable.Columns.Add("DstId");
			connectionTable.Columns.Add("PathCost");

			// One node row per device grid row, cables included, since cables are also entered in
			// the device grid.
			for (int rowIndex = 0; rowIndex < deviceListGrid.Rows.Count; rowIndex++)
			{
				DataGridViewCellCollection cells = deviceListGrid.Rows[rowIndex].Cells;
				if (cells != null)
				{
					DataRow nodeRow = nodeTable.NewRow();
					if (cells["DevType"].Value != null)
					{
						nodeRow["Typ"] = cells["DevType"].Value;
					}
					else
					{
						nodeRow["Typ"] = null;
					}
					if (cells["DevNr"].Value != null)
					{
						nodeRow["Id"] = cells["DevNr"].Value;
					}
					else
					{
						// A row without ID aborts the whole save after closing the stream, leaving
						// the already truncated file empty.
						stream.Close();
						throw new InvalidOperationException("XmlSaveProjekt: Fehler, Device ID ist null");
					}
					if (cells["DevPorts"].Value != null)
					{
						nodeRow["Ports"] = cells["DevPorts"].Value;
					}
					else
					{
						// Missing ports, MTBF and MTTR are saved as 0 and a missing name as "", so
						// such rows load back as zero values rather than failing.
						nodeRow["Ports"] = 0;
					}
					if (cells["MTBF"].Value != null)
					{
						nodeRow["MTBF"] = cells["MTBF"].Value;
					}
					else
					{
						nodeRow["MTBF"] = 0;
					}
					if (cells["MTTR"].Value != null)
					{
						nodeRow["MTTR"] = cells["MTTR"].Value;
					}
					else
					{
						nodeRow["MTTR"] = 0;
					}
					if (cells["DevName"].Value != null)
					{
						nodeRow["Name"] = cells["DevName"].Value;
					}
					else
					{
						nodeRow["Name"] = "";
					}
					// Device rows always store hash 0, while connection rows store the cable's own
					// hash.
					nodeRow["ElementHash"] = 0;
					savedDevices++;
					nodeTable.Rows.Add(nodeRow);
				}
			}

			// Connections are taken from the cache, not from the grid cells, and only entries that
			// have a cable are written; rows missing a device are still written with a placeholder
			// ID.
			IDictionaryEnumerator cacheEnumerator = MyCache.GetCacheEnumerator();
			while (cacheEnumerator.MoveNext())
			{
				if (cacheEnumerator.Value != null)
				{
					ConnectionDataGridEntry entry = (ConnectionDataGridEntry)cacheEnumerator.Value;
					Connection connection = entry.Verbindung;
					if (connection != null)
					{
						DataRow connectionRow = connectionTable.NewRow();
						// The cable type is stored as its enum number, whereas device rows store
						// the type text; the loader tries a number first and falls back to the
						// text.
						connectionRow["Typ"] = (int)connection.GetTyp();
						connectionRow["Id"] = connection.GetID();
						connectionRow["Ports"] = connection.GetPorts();
						connectionRow["MTBF"] = connection.GetMTBF();
						connectionRow["MTTR"] = connection.GetMTTR();
						connectionRow["Name"] = connection.GetName();
						connectionRow["ElementHash"] = connection.GetElementHash();
						connectionRow["SrcPort"] = entry.SourcePort;
						if (entry.SourceDev != null)
						{
							connectionRow["SrcId"] = entry.SourceDev.GetID();
						}
						else
						{
							// ulong.MaxValue marks an unset device, the same ID the "Leer" entries
							// of the combo lists carry.
							connectionRow["SrcId"] = ulong.MaxValue;
						}
						connectionRow["DstPort"] = entry.DestinationPort;
						if (entry.DestinationDev != null)
						{
							connectionRow["DstId"] = entry.DestinationDev.GetID();
						}
						else
						{
							connectionRow["DstId"] = ulong.MaxValue;
						}
						connectionRow["PathCost"] = connection.PathCost;
						connectionTable.Rows.Add(connectionRow);
					}
				}
			}

			DataTable settingsTable = dataSet.Tables.Add(MyNetwork.XmlSettingsName);
			settingsTable.Columns.Add("SourceDevice");
			settingsTable.Columns.Add("SourceDeviceName");
			settingsTable.Columns.Add("DestinationDevice");
			settingsTable.Columns.Add("DestinationDeviceName");
			// When either combo box has no selection the cast gives null and reading ID throws;
			// the exception is swallowed, so the settings table is written without a row.
			try
			{
				DataRow settingsRow = settingsTable.NewRow();
				settingsRow["SourceDevice"] = ((ComboBoxDisplayItem)comboBox_quelle.SelectedItem).ID;
				settingsRow["SourceDeviceName"] = ((ComboBoxDisplayItem)comboBox_quelle.SelectedItem).DisplayName;
				settingsRow["DestinationDevice"] = ((ComboBoxDisplayItem)comboBox_ziel.SelectedItem).ID;
				settingsRow["DestinationDeviceName"] = ((ComboBoxDisplayItem)comboBox_ziel.SelectedItem).DisplayName;
				settingsTable.Rows.Add(settingsRow);
			}
			catch
			{
			}
			// With no device rows nothing is written, which leaves an empty file behind.
			if (savedDevices > 0)
			{
				try
				{
					dataSet.WriteXml(stream);
				}
				catch
				{
					stream.Close();
					throw new InvalidOperationException("XmlSaveNetwork: Unable to write file");
				}
			}
			// Errors while closing are ignored so that a written project is not reported as
			// failed.
			try
			{
				stream.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads a project written by XmlSaveProject. Returns silently for an empty name or missing
		/// file and throws InvalidOperationException when the file cannot be opened or parsed;
		/// otherwise it refills the device grid, commits it to the Network so connection rows can
		/// be resolved by ID, rebuilds the cache and restores the source and destination boxes.
		/// </summary>
		public void XmlLoadProject(string filename)
		{
			if (filename == null || filename.Length <= 0)
			{
				return;
			}
			// Tracks the largest loaded ID so that the counter continues after it.
			ulong highestId = 0UL;
			if (!File.Exists(filename))
			{
				return;
			}
			FileStream stream = null;
			try
			{
				stream = File.Open(filename, FileMode.Open, FileAccess.Read);
			}
			catch
			{
				throw new InvalidOperationException("XmlLoadNetwork: Could not open file!");
			}
			DataSet dataSet = new DataSet(MyNetwork.XmlNetworkName);
			try
			{
				dataSet.ReadXml(stream);
			}
			catch
			{
				stream.Close();
				throw new InvalidOperationException("XmlLoadProject: File could not be read!");
			}
			stream.Close();
			// Only the device grid is cleared here; ladenToolStripMenuItem_Click has already reset
			// the connection grid, cache and combo boxes.
			deviceListGrid.Rows.Clear();

			string name;
			int ports, mttr, mtbf;
			string typeName;
			int typeNumber;
			DataTable nodeTable = dataSet.Tables[MyNetwork.XmlNodelistName];
			if (nodeTable != null && nodeTable.Rows.Count > 0)
			{
				foreach (DataRow nodeRow in nodeTable.Rows)
				{
					try
					{
						// The counter is set to the row's ID because Rows.Add below fires
						// RowsAdded, which overwrites DevNr with getrowIDX(); for ID 7 the counter
						// becomes 8 and the cell gets 8 - 1 = 7, so the loaded ID is kept.
						m_rownumber = ulong.Parse((string)nodeRow["Id"]);
					}
					catch (Exception)
					{
						// A row with an unreadable ID is reported and skipped; the remaining rows
						// still load.
						MessageBox.Show("XmlLoadProject: ID nicht korrekt, Zeile konnte nicht gelesen werden");
						continue;
					}
					if (m_rownumber > highestId)
					{
						highestId = m_rownumber;
					}
					typeName = null;
					try
					{
						// A numeric type is turned into its name through DeviceTypes; otherwise
						// the stored text is kept, and a missing value (DBNull fails the string
						// cast) becomes "".
						typeNumber = int.Parse((string)nodeRow["Typ"]);
						typeName = DeviceTypes.GetTypeFor(typeNumber).ToString();
					}
					catch
					{
						try
						{
							typeName = (string)nodeRow["Typ"];
							if (typeName == null)
							{
								typeName = "";
							}
						}
						catch
						{
							typeName = "";
						}
					}
					try
					{
						// Each of these fields falls back on its own: a missing name becomes "",
						// and unreadable ports, MTBF or MTTR become 0.
						name = (string)nodeRow["Name"];
					}
					catch (Exception)
					{
						name = "";
					}
					try
					{
						ports = int.Parse((string)nodeRow["Ports"]);
					}
					catch (Exception)
					{
						ports = 0;
					}
					try
					{
						mtbf = int.Parse((string)nodeRow["MTBF"]);
					}
					catch (Exception)
					{
						mtbf = 0;
					}
					try
					{
						mttr = int.Parse((string)nodeRow["MTTR"]);
					}
					catch (Exception)
					{
						mttr = 0;
					}
					deviceListGrid.Rows.Add(ulong.Parse((string)nodeRow["Id"]), typeName, name, ports, mtbf, mttr);
				}
			}
			// New rows continue after the highest loaded ID, e.g. IDs 0, 3 and 5 make the next new
			// row get 6, even when the last row read had a lower ID.
			m_rownumber = highestId + 1UL;

			int connectionRowIndex = 0;
			DataTable connectionTable = dataSet.Tables[MyNetwork.XmlConnlistName];
			if (connectionTable != null && connectionTable.Rows.Count > 0)
			{
				// Devices and cables must be in the Network before the lookups below;
				// CommitDevices throws on any incomplete device row, and that exception leaves
				// this method and ends the load.
				CommitDevices();
				foreach (DataRow connectionRow in connectionTable.Rows)
				{
					// Parse errors in this loop are not caught and end the load with the
					// exception; cache keys run 0, 1, 2 in table order, matching the connection
					// grid rows, which Tab_selected adds when the connections tab is opened.
					Connection connection = MyNetwork.GetConnectionByID(ulong.Parse((string)connectionRow["Id"]));
					MyCache.ConnectionDataGridRow.Add(connectionRowIndex, new ConnectionDataGridEntry(
						MyNetwork.GetElementByID(ulong.Parse((string)connectionRow["SrcId"])),
						int.Parse((string)connectionRow["SrcPort"]),
						MyNetwork.GetElementByID(ulong.Parse((string)connectionRow["DstId"])),
						int.Parse((string)connectionRow["DstPort"]),
						connection));
					connectionRowIndex++;
				}
			}

			// Only the first settings row is used; each box gets a one-item list so the saved
			// device shows at once, and entering the box later replaces the list with all devices.
			DataTable settingsTable = dataSet.Tables[MyNetwork.XmlSettingsName];
			if (settingsTable != null && settingsTable.Rows.Count > 0)
			{
				ArrayList sourceItems = new ArrayList();
				ArrayList destinationItems = new ArrayList();
				DataRow settingsRow = settingsTable.Rows[0];
				sourceItems.Add(new ComboBoxDisplayItem((string)settingsRow["SourceDeviceName"], ulong.Parse((string)settingsRow["SourceDevice"])));
				destinationItems.Add(new ComboBoxDisplayItem((string)settingsRow["DestinationDeviceName"], ulong.Parse((string)settingsRow["DestinationDevice"])));
				comboBox_quelle.DataSource = sourceItems;
				comboBox_quelle.DisplayMember = "DisplayName";
				comboBox_quelle.ValueMember = "ID";
				comboBox_ziel.DataSource = destinationItems;
				comboBox_ziel.DisplayMember = "DisplayName";
				comboBox_ziel.ValueMember = "ID";
				// Mono drops the selection when given an item that is not in the list.
				comboBox_quelle.SelectedItem = sourceItems[0];
				comboBox_ziel.SelectedItem = destinationItems[0];
			}
		}

		/// <summary>
		/// Checks every connection grid row against the cache and throws InvalidOperationException
		/// for the first problem, with a 1-based row number in the message and the offending rows
		/// selected. Per row the order is: entry exists, destination, source, cable, source port,
		/// destination port, then clashes with later rows.
		/// </summary>
		private void ValidateNetwork()
		{
			for (int row = 0; row < ConnectionGridView.Rows.Count; row++)
			{
				// Selection is cleared per row so that only the rows named in the thrown message
				// stay highlighted.
				ConnectionGridView.ClearSelection();
				// A row the user never viewed or edited has no cache entry, which counts as not
				// filled in.
				if (!MyCache.ExistsRow(row))
				{
					throw new InvalidOperationException("Nicht alle Zeilen ausgefüllt");
				}
				if (MyCache.DstDeviceInRowIsInvalid(row))
				{
					ConnectionGridView.Rows[row].Selected = true;
					throw new InvalidOperationException("Kein Zielgerät in Zeile " + (row + 1).ToString());
				}
				if (MyCache.SrcDeviceInRowIsInvalid(row))
				{
					ConnectionGridView.Rows[row].Selected = true;
					throw new InvalidOperationException("Kein Quellgerät in Zeile " + (row + 1).ToString());
				}
				if (MyCache.ConnectionInRowIsInvalid(row))
				{
					ConnectionGridView.Rows[row].Selected = true;
					throw new InvalidOperationException("Keine gültige Verbindung in Zeile " + (row + 1).ToString());
				}
				if (MyCache.SourcePortInRowIsInvalid(row))
				{
					ConnectionGridView.Rows[row].Selected = true;
					throw new InvalidOperationException("Ungültiger Quell Port in Zeile " + (row + 1).ToString());
				}
				if (MyCache.DestinationPortInRowIsInvalid(row))
				{
					ConnectionGridView.Rows[row].Selected = true;
					throw new InvalidOperationException("Ungültiger Ziel Port in Zeile " + (row + 1).ToString());
				}
				// Each row is compared only with the rows after it, so every pair is checked once;
				// with 3 rows the pairs are (0,1), (0,2) and (1,2).
				for (int other = row + 1; other < ConnectionGridView.Rows.Count; other++)
				{
					if (MyCache.ConnectionIsEqual(row, other))
					{
						ConnectionGridView.Rows[other].Selected = true;
						ConnectionGridView.Rows[row].Selected = true;
						throw new InvalidOperationException("Verbindung in Zeile " + (row + 1).ToString() + " doppelt belegt (Zweites Vorkommen in Zeile: " + (other + 1).ToString() + ")");
					}
					if (MyCache.SourcePortIsInUse(row, other))
					{
						ConnectionGridView.Rows[other].Selected = true;
						ConnectionGridView.Rows[row].Selected = true;
						throw new InvalidOperationException("Quellport in Zeile " + (row + 1).ToString() + " doppelt belegt (Zweites Vorkommen in Zeile: " + (other + 1).ToString() + ")");
					}
					if (MyCache.DestinationPortIsInUse(row, other))
					{
						ConnectionGridView.Rows[other].Selected = true;
						ConnectionGridView.Rows[row].Selected = true;
						throw new InvalidOperationException("Zielport in Zeile " + (row + 1).ToString() + " doppelt belegt (Zweites Vorkommen in Zeile: " + (other + 1).ToString() + ")");
					}
				}
			}
		}

		/// <summary>
		/// Returns the current counter and advances it: a counter of 4 returns 4 and leaves 5.
		/// </summary>
		private int getrowIDX()
		{
			m_rownumber++;
			return (int)m_rownumber - 1;
		}

		/// <summary>
		/// An empty name drops the bracketed part of the title.
		/// </summary>
		private void SetWindowTitle(string filename)
		{
			if (filename != "")
			{
				this.Text = "Verfügbarkeit von Netzwerken [" + filename + "]";
				return;
			}
			this.Text = "Verfügbarkeit von Netzwerken";
		}

		/// <summary>
		/// Validates each device grid row in order and hands it to Network.CommitElement, throwing
		/// InvalidOperationException at the first empty grid, missing ID, empty cell, unconvertible
		/// value or duplicate name. Rows before the failing one have already been committed by
		/// then.
		/// </summary>
		private void CommitDevices()
		{
			deviceListGrid.ClearSelection();
			if (deviceListGrid.Rows.Count <= 0)
			{
				throw new InvalidOperationException("CommitDevices: Devicelist Leer!");
			}
			if (MyNetwork == null)
			{
				MyNetwork = new Network();
			}
			string name;
			int ports, mtbf, mttr;
			Element.DeviceType type;
			ulong id;
			for (int row = 0; row < deviceListGrid.Rows.Count; row++)
			{
				DataGridViewCellCollection cells = deviceListGrid.Rows[row].Cells;
				if (cells["DevNr"].Value == null)
				{
					throw new InvalidOperationException("CommitDevices: Warnung! Tabelle leer oder ungültige ID");
				}
				// Only null is caught here; an empty string passes and then fails the number
				// conversion below, which gives the "invalid characters" message instead.
				if (cells["DevName"].Value == null || cells["DevPorts"].Value == null || cells["DevType"].Value == null || cells["MTBF"].Value == null || cells["MTTR"].Value == null)
				{
					throw new InvalidOperationException("CommitDevices: Gerät mit der ID " + cells["DevNr"].Value.ToString() + " wurde nicht korrekt ausgefüllt!");
				}
				string typeName = cells["DevType"].Value.ToString();
				try
				{
					id = Convert.ToUInt64(cells["DevNr"].Value);
					name = cells["DevName"].Value.ToString();
					type = DeviceTypes.GetTypeFor(typeName);
					ports = Convert.ToInt32(cells["DevPorts"].Value);
					mtbf = Convert.ToInt32(cells["MTBF"].Value);
					mttr = Convert.ToInt32(cells["MTTR"].Value);
				}
				catch (Exception)
				{
					throw new InvalidOperationException("CommitDevices: Name, Ports, MTBF und/oder MTRR enthalten ungültige Zeichen oder Werte!");
				}
				// Names are compared case-insensitively with all later rows, so "Switch" and
				// "switch" count as the same name; a later row without a name is reported first.
				for (int other = row + 1; other < deviceListGrid.Rows.Count; other++)
				{
					if (deviceListGrid.Rows[other].Cells["DevName"].Value == null)
					{
						deviceListGrid.Rows[other].Selected = true;
						throw new InvalidOperationException("Der Name in Zeile " + other.ToString() + " ist ungültig");
					}
					if (name.ToLower() == deviceListGrid.Rows[other].Cells["DevName"].Value.ToString().ToLower())
					{
						deviceListGrid.Rows[other].Selected = true;
						deviceListGrid.Rows[row].Selected = true;
						throw new InvalidOperationException("Der eingegebene Name wurde mehrfach vergeben");
					}
				}
				// ABK and PNK types are committed with false as the last argument, every other
				// type with true.
				bool isNetworkDevice = type != Element.DeviceType.ABK && type != Element.DeviceType.PNK;
				MyNetwork.CommitElement(type, id, ports, mtbf, mttr, name, isNetworkDevice);
			}
		}

		/// <summary>
		/// Passes every cache entry, complete or not, to Network.CommitConnection; it checks
		/// nothing itself, so the view, export and calculation handlers run ValidateNetwork first.
		/// Reads keys 0 to Count-1 by index.
		/// </summary>
		public void CommitConnections()
		{
			for (int row = 0; row < MyCache.ConnectionDataGridRow.Count; row++)
			{
				Element sourceDevice = MyCache.ConnectionDataGridRow[row].SourceDev;
				Element destinationDevice = MyCache.ConnectionDataGridRow[row].DestinationDev;
				int sourcePort = MyCache.ConnectionDataGridRow[row].SourcePort;
				int destinationPort = MyCache.ConnectionDataGridRow[row].DestinationPort;
				Connection cable = MyCache.ConnectionDataGridRow[row].Verbindung;
				MyNetwork.CommitConnection(sourceDevice, sourcePort, destinationDevice, destinationPort, cable);
			}
			toolStripStatusLabel1.Text = "CommitConnections: Commit complete";
		}

		/// <summary>
		/// Does nothing when the row has no cache entry.
		/// </summary>
		public void CommitConnectionRow(int i)
		{
			if (MyCache.ExistsRow(i))
			{
				MyNetwork.CommitConnection(MyCache.ConnectionDataGridRow[i].SourceDev, MyCache.ConnectionDataGridRow[i].SourcePort, MyCache.ConnectionDataGridRow[i].DestinationDev, MyCache.ConnectionDataGridRow[i].DestinationPort, MyCache.ConnectionDataGridRow[i].Verbindung);
				toolStripStatusLabel1.Text = "CommitConnectionRow: Success!";
			}
		}

		/// <summary>
		/// Reacts to a device grid edit and is called from both CellValueChanged and CellLeave, so
		/// one edit can be handled twice. A port change updates the element, a type change switches
		/// between cable and device, and the delete type removes the row, its cache references and
		/// the element.
		/// </summary>
		private void updateCells(int col, int row)
		{
			ulong id = 0UL;
			string typeName = null;
			// Header cells report -1 indexes.
			if (row < 0 || col < 0)
			{
				return;
			}
			if (deviceListGrid.Rows[row].Cells["DevNr"].Value == null)
			{
				return;
			}
			// Mono's combo box editor stores "" before a type is chosen; that is no type either.
			if (deviceListGrid.Rows[row].Cells["DevType"].Value != null && deviceListGrid.Rows[row].Cells["DevType"].Value.ToString() != "")
			{
				typeName = deviceListGrid.Rows[row].Cells["DevType"].Value.ToString();
			}
			try
			{
				id = Convert.ToUInt64(deviceListGrid.Rows[row].Cells["DevNr"].Value);
			}
			catch (Exception)
			{
				MessageBox.Show("updateCells: Auf das Element kann nicht zugegriffen werden, ID ist null");
				return;
			}
			// When an existing element gets fewer ports, the cache is told the difference first,
			// e.g. 8 ports cut to 5 passes 3, and then the element's port count is set; an
			// unparsable entry just ends the method.
			if (deviceListGrid.Columns[col].Name == "DevPorts" && deviceListGrid.Rows[row].Cells["DevPorts"].Value != null && deviceListGrid.Rows[row].Cells["DevPorts"].Value.ToString() != "")
			{
				try
				{
					int ports = int.Parse(deviceListGrid.Rows[row].Cells["DevPorts"].Value.ToString());
					if (MyNetwork.GetElementByID(id) != null && MyNetwork.GetElementByID(id).GetPorts() > ports)
					{
						MyCache.PortDecreased(MyNetwork.GetElementByID(id), MyNetwork.GetElementByID(id).GetPorts() - ports);
					}
					if (MyNetwork.GetElementByID(id) != null)
					{
						MyNetwork.GetElementByID(id).SetPorts(ports);
					}
				}
				catch (Exception)
				{
					return;
				}
			}
			if (deviceListGrid.Columns[col].Name == "DevType" && typeName != null)
			{
				// A cable always has 2 ports, so the value is fixed and locked, and any cache
				// entry that used this ID as a device is removed.
				if (DeviceTypes.GetTypeFor(typeName) == Element.DeviceType.Verbindung)
				{
					deviceListGrid.Rows[row].Cells["DevPorts"].Value = 2;
					deviceListGrid.Rows[row].Cells["DevPorts"].ReadOnly = true;
					MyCache.DeleteElement(MyNetwork.GetElementByID(id));
				}
				else if (DeviceTypes.GetTypeFor(typeName) != Element.DeviceType.Loeschen)
				{
					deviceListGrid.Rows[row].Cells["DevPorts"].ReadOnly = false;
					deviceListGrid.Rows[row].Cells["DevPorts"].Value = null;
					if (MyCache.IsListedConnection(MyNetwork.GetConnectionByID(id)))
					{
						MyCache.DeleteConnection(MyNetwork.GetConnectionByID(id), ConnectionGridView);
					}
				}
				if (typeName != null && DeviceTypes.GetTypeFor(typeName) == Element.DeviceType.Loeschen)
				{
					try
					{
						// Mono crashes when a row is removed during its own edit, so this waits for
						// the edit to end; an edit handled twice removes the row once.
						DataGridViewRow removedRow = deviceListGrid.Rows[row];
						deviceListGrid.BeginInvoke(new MethodInvoker(delegate { if (removedRow.DataGridView != null) deviceListGrid.Rows.Remove(removedRow); }));
					}
					catch
					{
					}
					// Cables are removed from the cache as connections and other elements as
					// devices before the Network deletes the ID; the message appears only when the
					// Network reports the deletion.
					if (MyNetwork != null && !MyNetwork.NetworkIsEmpty())
					{
						Connection connection = MyNetwork.GetConnectionByID(id);
						Element element = MyNetwork.GetElementByID(id);
						if (connection != null)
						{
							MyCache.DeleteConnection(connection, ConnectionGridView);
						}
						else
						{
							MyCache.DeleteElement(element);
						}
						if (MyNetwork.DeleteElement(id))
						{
							MessageBox.Show("Element " + id.ToString() + " gelöscht");
						}
					}
				}
			}
		}

		public void ValidateConnectionDataGridRow()
		{
		}

		/// <summary>
		/// Commits the cache without validation and builds the Network's matrix; matrix errors are
		/// shown, but errors from committing leave the method.
		/// </summary>
		public void Compute()
		{
			if (MyNetwork != null)
			{
				CommitConnections();
				try
				{
					MyNetwork.PopulateMatrix();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Rebuilds the device grid from the Network, listing elements first and then cables as
		/// "Kabel" rows with locked ports. Each row's ID survives RowsAdded through the counter, as
		/// in XmlLoadProject, and the counter ends one past the highest ID.
		/// </summary>
		public void PopulateDeviceMatrix()
		{
			if (MyNetwork == null)
			{
				return;
			}
			deviceListGrid.Rows.Clear();
			ulong highestId = 0UL;
			IDictionaryEnumerator elementEnumerator = MyNetwork.GetElementEnum();
			while (elementEnumerator.MoveNext())
			{
				Element element = (Element)elementEnumerator.Value;
				m_rownumber = element.GetID();
				if (m_rownumber > highestId)
				{
					highestId = m_rownumber;
				}
				deviceListGrid.Rows.Add(element.GetID(), element.GetTyp().ToString(), element.GetName(), element.GetPorts(), element.GetMTBF(), element.GetMTTR());
			}
			IDictionaryEnumerator connectionEnumerator = MyNetwork.GetConnectionEnum();
			while (connectionEnumerator.MoveNext())
			{
				Connection connection = (Connection)connectionEnumerator.Value;
				m_rownumber = connection.GetID();
				if (m_rownumber > highestId)
				{
					highestId = m_rownumber;
				}
				deviceListGrid.Rows.Add(connection.GetID(), "Kabel", connection.GetName(), connection.GetPorts(), connection.GetMTBF(), connection.GetMTTR());
				deviceListGrid.Rows[deviceListGrid.Rows.Count - 1].Cells["DevPorts"].ReadOnly = true;
			}
			m_rownumber = highestId + 1UL;
		}

		/// <summary>
		/// Commits pending edits and pushes both lists into the Network, ignoring any commit error
		/// so that an unfinished project can still be saved, since the file is written from the
		/// grid and cache. Asks for a file only when none is known yet and remembers the name after
		/// the first successful save.
		/// </summary>
		private void SaveNetwork()
		{
			if (MyNetwork == null)
			{
				MessageBox.Show("SaveNetwork: Netzwerk nicht vollständig! Speichern abgebrochen");
				return;
			}
			try
			{
				DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
				deviceListGrid.CommitEdit(context);
				ConnectionGridView.CommitEdit(context);
				CommitDevices();
				CommitConnections();
			}
			catch
			{
			}
			if (m_loadFilename == null || m_loadFilename == "")
			{
				XmlSaveNetworkDialog.InitialDirectory = NetzwerkVerfügbarkeit.Properties.Settings.Default.DataPath;
				XmlSaveNetworkDialog.ShowDialog();
				if (XmlSaveNetworkDialog.FileName == null || XmlSaveNetworkDialog.FileName == "")
				{
					return;
				}
			}
			try
			{
				if (m_loadFilename == null || m_loadFilename == "")
				{
					XmlSaveProject(XmlSaveNetworkDialog.FileName);
					m_loadFilename = XmlSaveNetworkDialog.FileName;
				}
				else
				{
					XmlSaveProject(m_loadFilename);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				return;
			}
			toolStripStatusLabel1.Text = "Speichern erfolgreich!";
			SetWindowTitle(Path.GetFileName(m_loadFilename));
		}

		/// <summary>
		/// Offers to save only when a non-empty Network exists; OK in SaveChangesForm runs
		/// SaveNetwork.
		/// </summary>
		private void AutoSaveNetwork()
		{
			if (MyNetwork == null || MyNetwork.NetworkIsEmpty())
			{
				return;
			}
			SaveChangesForm saveChangesForm = new SaveChangesForm();
			saveChangesForm.ShowDialog();
			if (saveChangesForm.DialogResult == DialogResult.OK)
			{
				SaveNetwork();
			}
		}

		private void endeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void deviceListGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			updateCells(e.ColumnIndex, e.RowIndex);
		}

		/// <summary>
		/// Every added row gets the next counter value as ID, also rows added by code with their
		/// own values, which is why the loaders set the counter before each Rows.Add.
		/// </summary>
		private void deviceListGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			deviceListGrid.Rows[e.RowIndex].Cells["DevNr"].Value = getrowIDX();
		}

		private void deviceListGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
		}

		private void deviceListGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
		}

		/// <summary>
		/// Opening the connections tab (index 1) commits the devices, requires at least one cable
		/// and checks the connection count, returning to tab 0 on failure. It then resets the combo
		/// columns to one-item placeholder lists and grows the grid to one row per cable. Returning
		/// to tab 0 commits any open connection edit.
		/// </summary>
		private void Tab_selected(object sender, TabControlEventArgs e)
		{
			DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
			if (e.TabPageIndex == 1)
			{
				try
				{
					deviceListGrid.CommitEdit(context);
					CommitDevices();
					if (MyNetwork.GetConnectionCount() < 1)
					{
						throw new InvalidOperationException("Tab_selected: Keine Verbindungen definiert");
					}
					toolStripStatusLabel1.Text = "Devices: Commit successfull";
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Fehler!");
					TabDevList.SelectTab(0);
					return;
				}
				try
				{
					// An InvalidOperationException from this check blocks the tab; any other
					// exception is only shown as a warning and the tab opens.
					MyNetwork.CheckConnectionCount();
				}
				catch (InvalidOperationException ex)
				{
					MessageBox.Show(ex.Message, "Fehler!");
					TabDevList.SelectTab(0);
					return;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Warnung!");
				}
				// The placeholder lists hold only "Leer" (ID ulong.MaxValue for devices, 0 for
				// ports), which matches what CellValueNeeded shows for unset cells; the real lists
				// are loaded in ConnectionGrid_beginEdit.
				ConnectionDevices = new ArrayList();
				MyNetwork.GetConnections(ref ConnectionDevices, ulong.MaxValue);
				ConCable.DataSource = ConnectionDevices;
				ConCable.DisplayMember = "DisplayName";
				ConCable.ValueMember = "ID";
				DestinationDevices = new ArrayList();
				DestinationDevices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
				ConDevDst.DataSource = DestinationDevices;
				ConDevDst.DisplayMember = "DisplayName";
				ConDevDst.ValueMember = "ID";
				SourceDevices = new ArrayList();
				SourceDevices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
				ConDevsrc.DataSource = DestinationDevices;
				ConDevsrc.DisplayMember = "DisplayName";
				ConDevsrc.ValueMember = "ID";
				SourcePorts = new ArrayList();
				SourcePorts.Add(new ComboBoxDisplayItem("Leer", 0UL));
				srcPort.DataSource = SourcePorts;
				srcPort.DisplayMember = "DisplayName";
				srcPort.ValueMember = "ID";
				DestinationPorts = new ArrayList();
				DestinationPorts.Add(new ComboBoxDisplayItem("Leer", 0UL));
				dstPort.DataSource = DestinationPorts;
				dstPort.DisplayMember = "DisplayName";
				dstPort.ValueMember = "ID";
				// Rows are only added, never removed: 4 cables and 3 existing rows add 1 row,
				// while 4 cables and 6 rows leave 6.
				if (ConnectionGridView.Rows.Count == 0)
				{
					ConnectionGridView.Rows.Add(MyNetwork.GetConnectionCount());
				}
				if (MyNetwork.GetConnectionCount() > ConnectionGridView.Rows.Count)
				{
					ConnectionGridView.Rows.Add(MyNetwork.GetConnectionCount() - ConnectionGridView.Rows.Count);
				}
				// Devices can only be added on the device tab.
				NewDeviceButton.Visible = false;
				return;
			}
			if (e.TabPageIndex == 0)
			{
				ConnectionGridView.CommitEdit(context);
				NewDeviceButton.Visible = true;
			}
		}

		private void NewDeviceButton_Click(object sender, EventArgs e)
		{
			deviceListGrid.Rows.Add();
		}

		/// <summary>
		/// Leaving a cell also runs updateCells, so edits are applied even when CellValueChanged
		/// did not fire.
		/// </summary>
		private void deviceListGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			updateCells(e.ColumnIndex, e.RowIndex);
		}

		/// <summary>
		/// Commits devices, shows connection count problems without stopping, then lists all
		/// elements followed by all cables in a separate window.
		/// </summary>
		private void debug_viewElements_Click(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			try
			{
				CommitDevices();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			try
			{
				MyNetwork.CheckConnectionCount();
			}
			catch (InvalidOperationException ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Warnung!");
			}
			ElementDisplayWindow displayWindow = new ElementDisplayWindow();
			IDictionaryEnumerator elementEnumerator = MyNetwork.GetElementEnum();
			while (elementEnumerator.MoveNext())
			{
				Element element = (Element)elementEnumerator.Value;
				displayWindow.Element_Ausgabe.Rows.Add(element.GetID().ToString(), element.GetName(), element.GetTyp().ToString(), element.GetPorts().ToString(), element.GetMTBF().ToString(), element.GetMTTR().ToString());
			}
			IDictionaryEnumerator connectionEnumerator = MyNetwork.GetConnectionEnum();
			while (connectionEnumerator.MoveNext())
			{
				Connection connection = (Connection)connectionEnumerator.Value;
				displayWindow.Element_Ausgabe.Rows.Add(connection.GetID().ToString(), connection.GetName(), connection.GetTyp().ToString(), connection.GetPorts().ToString(), connection.GetMTBF().ToString(), connection.GetMTTR().ToString());
			}
			displayWindow.Show();
		}

		/// <summary>
		/// Commits the open connection edit, the devices and, after validation, the connections; a
		/// connection error switches to the connections tab so the selected rows are visible. Only
		/// cables with both ends attached are listed.
		/// </summary>
		private void debug_ViewConnections_Click(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
			ConnectionGridView.CommitEdit(context);
			try
			{
				CommitDevices();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				return;
			}
			try
			{
				ValidateNetwork();
				CommitConnections();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				TabDevList.SelectTab(1);
				return;
			}
			ConnectionDisplay connectionDisplay = new ConnectionDisplay();
			IDictionaryEnumerator connectionEnumerator = MyNetwork.GetConnectionEnum();
			while (connectionEnumerator.MoveNext())
			{
				Connection connection = (Connection)connectionEnumerator.Value;
				if (connection.Eingang != null && connection.Ausgang != null)
				{
					connectionDisplay.ConnectionDisplayGrid.Rows.Add(
						connection.Eingang.ConnectedTo.GetName(),
						connection.Eingang.PortNr.ToString(),
						connection.Ausgang.ConnectedTo.GetName(),
						connection.AusgangsPort.ToString(),
						connection.GetName());
				}
			}
			connectionDisplay.Show();
		}

		/// <summary>
		/// Runs Compute and then shows the Network's matrix.
		/// </summary>
		private void debug_DisplayMatrix_Click(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			Compute();
			MyNetwork.ShowMatrix();
		}

		/// <summary>
		/// Having any handler attached stops the grid from showing its default error dialog, e.g.
		/// when a cell value is not in its combo list.
		/// </summary>
		private void ConnectionGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Before a combo cell opens, its column's list is rebuilt from the Network for the row's
		/// current cache entry: source devices, ports of the chosen source, destinations for the
		/// chosen source, ports of the chosen destination, or cables. ulong.MaxValue stands for
		/// nothing chosen.
		/// </summary>
		private void ConnectionGrid_beginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (ConnectionGridView.Columns[e.ColumnIndex].Name == null)
			{
				throw new InvalidOperationException("beginEdit: Name Empty!");
			}
			// Creates the row's cache entry if needed so the entry read below exists.
			MyCache.AddNewRow(e.RowIndex);
			string columnName = ConnectionGridView.Columns[e.ColumnIndex].Name;
			ConnectionDataGridEntry entry = MyCache.ConnectionDataGridRow[e.RowIndex];
			if (columnName == "ConDevsrc")
			{
				ulong selectedSource;
				if (entry.SourceDev != null)
				{
					selectedSource = entry.SourceDev.GetID();
				}
				else
				{
					selectedSource = ulong.MaxValue;
				}
				SourceDevices = new ArrayList();
				MyNetwork.GetSourceDevices(ref SourceDevices, selectedSource, true);
				ConDevsrc.DataSource = SourceDevices;
				ConDevsrc.DisplayMember = "DisplayName";
				ConDevsrc.ValueMember = "ID";
			}
			if (columnName == "srcPort")
			{
				ulong sourceId;
				if (entry.SourceDev == null)
				{
					sourceId = ulong.MaxValue;
				}
				else
				{
					sourceId = entry.SourceDev.GetID();
				}
				SourcePorts = new ArrayList();
				MyNetwork.GetPorts(ref SourcePorts, sourceId);
				srcPort.DataSource = SourcePorts;
				srcPort.DisplayMember = "DisplayName";
				srcPort.ValueMember = "ID";
			}
			if (columnName == "ConDevDst")
			{
				// Without a source there is no destination list; the early return also skips
				// handing a new list to the cell, so it keeps its old one.
				if (entry.SourceDev == null)
				{
					return;
				}
				ulong selectedDestination;
				if (entry.DestinationDev != null)
				{
					selectedDestination = entry.DestinationDev.GetID();
				}
				else
				{
					selectedDestination = ulong.MaxValue;
				}
				ulong sourceId = entry.SourceDev.GetID();
				DestinationDevices = new ArrayList();
				MyNetwork.GetDestinationDevicesFor(ref DestinationDevices, sourceId, selectedDestination);
				ConDevDst.DataSource = DestinationDevices;
				ConDevDst.DisplayMember = "DisplayName";
				ConDevDst.ValueMember = "ID";
			}
			if (columnName == "dstPort")
			{
				ulong destinationId;
				if (entry.DestinationDev == null)
				{
					destinationId = ulong.MaxValue;
				}
				else
				{
					destinationId = entry.DestinationDev.GetID();
				}
				DestinationPorts = new ArrayList();
				MyNetwork.GetPorts(ref DestinationPorts, destinationId);
				dstPort.DataSource = DestinationPorts;
				dstPort.DisplayMember = "DisplayName";
				dstPort.ValueMember = "ID";
			}
			if (columnName == "ConCable")
			{
				ulong selectedCable;
				if (entry.Verbindung != null)
				{
					selectedCable = entry.Verbindung.GetID();
				}
				else
				{
					selectedCable = ulong.MaxValue;
				}
				ConnectionDevices = new ArrayList();
				MyNetwork.GetConnections(ref ConnectionDevices, selectedCable);
				ConCable.DataSource = ConnectionDevices;
				ConCable.DisplayMember = "DisplayName";
				ConCable.ValueMember = "ID";
			}
			// Mono hands a combo column's list only to cells made after it is set, so the cell
			// being edited takes it over here.
			((DataGridViewComboBoxCell)ConnectionGridView[e.ColumnIndex, e.RowIndex]).DataSource = ((DataGridViewComboBoxColumn)ConnectionGridView.Columns[e.ColumnIndex]).DataSource;
		}

		/// <summary>
		/// In virtual mode the grid asks for each shown cell here; values come from the cache, with
		/// "Leer" for unset entries. A port of 0 or less counts as unset, so the -1 written by
		/// PushCellValue shows "Leer", and column 4 gets no value.
		/// </summary>
		private void ConnectionGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			MyCache.AddNewRow(e.RowIndex);
			ConnectionDataGridEntry entry = MyCache.ConnectionDataGridRow[e.RowIndex];
			switch (e.ColumnIndex)
			{
				case 0:
					if (entry.SourceDev == null)
					{
						e.Value = "Leer";
						return;
					}
					e.Value = entry.SourceDev.GetName();
					return;
				case 1:
					if (entry.SourcePort <= 0)
					{
						e.Value = "Leer";
						return;
					}
					e.Value = entry.SourcePort.ToString();
					return;
				case 2:
					if (entry.DestinationDev == null)
					{
						e.Value = "Leer";
						return;
					}
					e.Value = entry.DestinationDev.ToString();
					return;
				case 3:
					if (entry.DestinationPort <= 0)
					{
						e.Value = "Leer";
						return;
					}
					e.Value = entry.DestinationPort.ToString();
					return;
				case 5:
					if (entry.Verbindung == null)
					{
						e.Value = "Leer";
						return;
					}
					e.Value = entry.Verbindung.ToString();
					return;
				default:
					return;
			}
		}

		private void ConnectionGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Mono's combo box editor starts on the first item of its list, which it pushes when the
		/// cell is left; it is moved to the item the cell shows.
		/// </summary>
		private void ConnectionGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// FindStringExact returns -1 when the shown text is not in the list, which leaves the
			// editor with no selection.
			ComboBox editor = (ComboBox)e.Control;
			editor.SelectedIndex = editor.FindStringExact(Convert.ToString(ConnectionGridView.CurrentCell.Value));
		}

		/// <summary>
		/// Stores an ID picked in a combo cell into the row's cache entry. Choosing a different
		/// source or destination device resets that side's port to -1, e.g. switching the source
		/// from A to B shows its port as "Leer", while picking the same device again keeps the
		/// port. InvalidateRow makes the grid ask CellValueNeeded again.
		/// </summary>
		private void PushCellValue(int column, int row, ulong value)
		{
			MyCache.AddNewRow(row);
			switch (column)
			{
				case 0:
					if (MyCache.ConnectionDataGridRow[row].SourceDev != MyNetwork.GetElementByID(value))
					{
						MyCache.ConnectionDataGridRow[row].SourceDev = MyNetwork.GetElementByID(value);
						MyCache.ConnectionDataGridRow[row].SourcePort = -1;
					}
					break;
				case 1:
					// The port list uses port numbers as IDs, so the ID converts straight to the
					// port; the placeholder's 0 stores port 0.
					MyCache.ConnectionDataGridRow[row].SourcePort = Convert.ToInt32(value);
					break;
				case 2:
					if (value == ulong.MaxValue)
					{
						MyCache.ConnectionDataGridRow[row].DestinationDev = null;
						MyCache.ConnectionDataGridRow[row].DestinationPort = -1;
					}
					if (MyCache.ConnectionDataGridRow[row].DestinationDev != MyNetwork.GetElementByID(value))
					{
						MyCache.ConnectionDataGridRow[row].DestinationDev = MyNetwork.GetElementByID(value);
						MyCache.ConnectionDataGridRow[row].DestinationPort = -1;
					}
					break;
				case 3:
					try
					{
						// An ID too large for int makes Convert.ToInt32 throw OverflowException,
						// and the port is stored as -1.
						MyCache.ConnectionDataGridRow[row].DestinationPort = Convert.ToInt32(value);
					}
					catch
					{
						MyCache.ConnectionDataGridRow[row].DestinationPort = -1;
					}
					break;
				case 5:
					MyCache.ConnectionDataGridRow[row].Verbindung = MyNetwork.GetConnectionByID(value);
					break;
			}
			ConnectionGridView.InvalidateRow(row);
		}

		/// <summary>
		/// Bound to CellValuePushed.
		/// </summary>
		private void ConnectionGrid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			// Only a non-string value reaches the cache; a null or text value, e.g. when the
			// editor has no selection, leaves the entry unchanged.
			ulong value;
			// Mono pushes the chosen item's display text; the editor's selected value is its ID.
			if (e.Value is string && ConnectionGridView.EditingControl is ComboBox)
			{
				e.Value = ((ComboBox)ConnectionGridView.EditingControl).SelectedValue;
			}
			if (e.Value != null && !(e.Value is string))
			{
				value = Convert.ToUInt64(e.Value);
			}
			else
			{
				return;
			}
			int row = e.RowIndex;
			int column = e.ColumnIndex;
			PushCellValue(column, row, value);
		}

		/// <summary>
		/// Clears the connection grid, resets the combo lists and adds a cache entry for each cable
		/// whose ends and ports are all set; returns the number of entries added. The grid rows
		/// themselves are added later by Tab_selected, and the cache is expected to have been
		/// cleared by the caller.
		/// </summary>
		public int PopulateConnectionMatrix()
		{
			if (MyNetwork == null)
			{
				return 0;
			}
			ConnectionGridView.Rows.Clear();
			ConnectionDevices = new ArrayList();
			MyNetwork.GetConnections(ref ConnectionDevices, ulong.MaxValue);
			ConCable.DataSource = ConnectionDevices;
			ConCable.DisplayMember = "DisplayName";
			ConCable.ValueMember = "ID";
			DestinationDevices = new ArrayList();
			DestinationDevices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
			ConDevDst.DataSource = DestinationDevices;
			ConDevDst.DisplayMember = "DisplayName";
			ConDevDst.ValueMember = "ID";
			SourceDevices = new ArrayList();
			SourceDevices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
			ConDevsrc.DataSource = DestinationDevices;
			ConDevsrc.DisplayMember = "DisplayName";
			ConDevsrc.ValueMember = "ID";
			SourcePorts = new ArrayList();
			SourcePorts.Add(new ComboBoxDisplayItem("Leer", 0UL));
			DestinationPorts = new ArrayList();
			DestinationPorts.Add(new ComboBoxDisplayItem("Leer", 0UL));
			IDictionaryEnumerator connectionEnumerator = MyNetwork.GetConnectionEnum();
			int rowCount = 0;
			while (connectionEnumerator.MoveNext())
			{
				Connection connection = (Connection)connectionEnumerator.Value;
				if (connection.Ausgang != null && connection.Eingang != null && connection.EingangsPort >= 1 && connection.AusgangsPort >= 1)
				{
					// A cable pointing at a port the device no longer has, e.g. port 6 on a device
					// cut to 4 ports, loses its connections and gets no row.
					if (connection.Ausgang.PortNr > connection.Ausgang.ConnectedTo.GetPorts() || connection.Eingang.PortNr > connection.Eingang.ConnectedTo.GetPorts())
					{
						connection.clearConnections();
					}
					else
					{
						MyCache.ConnectionDataGridRow.Add(rowCount, new ConnectionDataGridEntry(connection.Eingang.ConnectedTo, connection.EingangsPort, connection.Ausgang.ConnectedTo, connection.AusgangsPort, connection));
						// The counter advances only for added rows, so the cache keys stay 0 to
						// Count-1 as CommitConnections reads them.
						rowCount++;
					}
				}
			}
			return rowCount;
		}

		private void ConnectionGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Commits open cell edits so that the values being typed are included in the save.
		/// </summary>
		private void speichernToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
			deviceListGrid.CommitEdit(context);
			ConnectionGridView.CommitEdit(context);
			SaveNetwork();
		}

		/// <summary>
		/// Always asks for a file and commits devices, ignoring errors, before writing; the project
		/// path and title change only after the write succeeds.
		/// </summary>
		private void speichernUnterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlSaveNetworkDialog.InitialDirectory = NetzwerkVerfügbarkeit.Properties.Settings.Default.DataPath;
			XmlSaveNetworkDialog.ShowDialog();
			if (XmlSaveNetworkDialog.FileName == null || XmlSaveNetworkDialog.FileName == "")
			{
				return;
			}
			DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
			deviceListGrid.CommitEdit(context);
			ConnectionGridView.CommitEdit(context);
			try
			{
				CommitDevices();
			}
			catch
			{
			}
			try
			{
				if (MyNetwork != null)
				{
					XmlSaveProject(XmlSaveNetworkDialog.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				return;
			}
			toolStripStatusLabel1.Text = "Speichern erfolgreich!";
			m_loadFilename = XmlSaveNetworkDialog.FileName;
			SetWindowTitle(Path.GetFileName(m_loadFilename));
		}

		/// <summary>
		/// Empties both grids, the cache and the source and destination boxes; the Network and the
		/// ID counter are left as they are.
		/// </summary>
		public void ResetGridBuffers()
		{
			deviceListGrid.Rows.Clear();
			ConnectionGridView.Rows.Clear();
			MyCache.ConnectionDataGridRow.Clear();
			comboBox_quelle.SelectedItem = null;
			comboBox_ziel.SelectedItem = null;
			comboBox_ziel.DataSource = null;
			comboBox_quelle.DataSource = null;
		}

		/// <summary>
		/// The current project is offered for saving and cleared before the dialog, so cancelling
		/// the dialog leaves an empty project; the path is recorded only after a successful load.
		/// </summary>
		private void ladenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AutoSaveNetwork();
			ResetGridBuffers();
			MyNetwork = new Network();
			XmlLoadNetworkDialog.InitialDirectory = NetzwerkVerfügbarkeit.Properties.Settings.Default.DataPath;
			XmlLoadNetworkDialog.ShowDialog();
			if (XmlLoadNetworkDialog.FileName == null || XmlLoadNetworkDialog.FileName == "")
			{
				return;
			}
			try
			{
				XmlLoadProject(XmlLoadNetworkDialog.FileName);
				TabDevList.SelectTab(0);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				return;
			}
			m_loadFilename = XmlLoadNetworkDialog.FileName;
			SetWindowTitle(Path.GetFileName(m_loadFilename));
		}

		/// <summary>
		/// Also resets the counter, so the first device of the new project gets ID 0.
		/// </summary>
		private void neuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			AutoSaveNetwork();
			MyNetwork = new Network();
			SetWindowTitle("");
			m_loadFilename = null;
			m_rownumber = 0UL;
			ResetGridBuffers();
			TabDevList.SelectTab(0);
		}

		/// <summary>
		/// Refreshes the list every time the box gets focus, replacing the one-item list set by
		/// XmlLoadProject; ulong.MaxValue means no device is preselected.
		/// </summary>
		private void Combobox_source_onEnter(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			ArrayList devices = new ArrayList();
			MyNetwork.GetSourceDevices(ref devices, ulong.MaxValue, false);
			comboBox_quelle.DataSource = devices;
			comboBox_quelle.DisplayMember = "DisplayName";
			comboBox_quelle.ValueMember = "ID";
		}

		/// <summary>
		/// The destination box is filled from the same GetSourceDevices call as the source box.
		/// </summary>
		private void Combobox_destination_onEnter(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			ArrayList devices = new ArrayList();
			MyNetwork.GetSourceDevices(ref devices, ulong.MaxValue, false);
			comboBox_ziel.DataSource = devices;
			comboBox_ziel.DisplayMember = "DisplayName";
			comboBox_ziel.ValueMember = "ID";
		}

		/// <summary>
		/// Replaces the project with one built from a device CSV and a connection CSV; both dialogs
		/// are shown before either name is checked, and an empty name in either ends the import.
		/// Both grids are then rebuilt from the imported Network.
		/// </summary>
		private void importCSVToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ResetGridBuffers();
			MyNetwork = new Network();
			CSVDevicesDialog.InitialDirectory = NetzwerkVerfügbarkeit.Properties.Settings.Default.DataPath;
			CSVDevicesDialog.ShowDialog();
			CSVNetworkDialog.ShowDialog();
			if (CSVDevicesDialog.FileName == null || CSVDevicesDialog.FileName == "" || CSVNetworkDialog.FileName == null || CSVNetworkDialog.FileName == "")
			{
				return;
			}
			try
			{
				MyNetwork.CSVImportNetwork(CSVDevicesDialog.FileName, CSVNetworkDialog.FileName);
				TabDevList.SelectTab(0);
				PopulateDeviceMatrix();
				PopulateConnectionMatrix();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The window is reused while open and recreated after it has been disposed, e.g. after the
		/// user closed it.
		/// </summary>
		private void optionenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (myoptform == null || myoptform.IsDisposed)
			{
				myoptform = new OptionsForm();
			}
			myoptform.Show();
		}

		/// <summary>
		/// Falls back to the form's ProductVersion when the assembly version cannot be read.
		/// </summary>
		private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			About aboutForm;
			try
			{
				aboutForm = new About(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
			}
			catch
			{
				aboutForm = new About(new Version(this.ProductVersion));
			}
			aboutForm.ShowDialog();
		}

		/// <summary>
		/// Validates the grid rows, commits the devices only when the device tab is shown (opening
		/// the connections tab already committed them) and the connections, then runs the Network's
		/// own check with the zero-check option. The chosen name yields two files, e.g. "net.csv"
		/// gives "net_Devices.csv" and "net_Connections.csv" in the same folder.
		/// </summary>
		private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MyNetwork == null)
			{
				return;
			}
			DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
			deviceListGrid.CommitEdit(context);
			ConnectionGridView.CommitEdit(context);
			try
			{
				ValidateNetwork();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				return;
			}
			try
			{
				if (TabDevList.SelectedIndex == 0)
				{
					CommitDevices();
				}
				CommitConnections();
				MyNetwork.ValidateNetwork(myoptform.checkBoxOverrideZeroCheck.Checked);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!");
				return;
			}
			if (m_loadFilename == null || m_loadFilename == "")
			{
				CSVExportDialog.InitialDirectory = NetzwerkVerfügbarkeit.Properties.Settings.Default.DataPath;
			}
			else
			{
				CSVExportDialog.InitialDirectory = Path.GetDirectoryName(m_loadFilename);
			}
			if (m_loadFilename != null)
			{
				CSVExportDialog.FileName = Path.GetFileNameWithoutExtension(m_loadFilename);
			}
			CSVExportDialog.Title = "Netzwerk exportieren";
			CSVExportDialog.ShowDialog();
			if (CSVExportDialog.FileName != null && CSVExportDialog.FileName != "")
			{
				try
				{
					// GetDirectoryName returns null for a root path, which becomes "" so
					// Path.Combine still works.
					string exportDirectory = Path.GetDirectoryName(CSVExportDialog.FileName) ?? "";
					string devicesFile = Path.Combine(exportDirectory, Path.GetFileNameWithoutExtension(CSVExportDialog.FileName) + "_Devices.csv");
					string connectionsFile = Path.Combine(exportDirectory, Path.GetFileNameWithoutExtension(CSVExportDialog.FileName) + "_Connections.csv");
					MyNetwork.CSVExportNetwork(devicesFile, connectionsFile);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				MessageBox.Show("Vorgang abgebrochen!");
			}
		}

		/// <summary>
		/// Runs the calculation: validate and commit, reset the Network's search flags before
		/// building its matrix, find the sorted paths between the chosen devices, offer to save,
		/// optionally show and edit the paths, solve, show the result and write a log. Each stage
		/// shows its own error and stops.
		/// </summary>
		private void debug_wegsuchen_Click(object sender, EventArgs e)
		{
			DataGridViewDataErrorContexts context = new DataGridViewDataErrorContexts();
			deviceListGrid.CommitEdit(context);
			ConnectionGridView.CommitEdit(context);
			ulong sourceId, destinationId;
			try
			{
				if (MyNetwork == null)
				{
					throw new InvalidOperationException("WegSuchen: Netzwerk nicht initialisiert (Verbindungen vergessen?)");
				}
				ValidateNetwork();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler!");
				return;
			}
			try
			{
				// As in the export, devices are committed here only when the device tab is shown.
				if (TabDevList.SelectedIndex == 0)
				{
					CommitDevices();
				}
				CommitConnections();
				MyNetwork.ResetSearchFlags();
				MyNetwork.PopulateMatrix();
				MyNetwork.ValidateNetwork(myoptform.checkBoxOverrideZeroCheck.Checked);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!");
				return;
			}
			if (comboBox_quelle.SelectedItem == null || comboBox_ziel.SelectedItem == null)
			{
				MessageBox.Show("Fehler: Ungültige Quell oder Ziel Auswahl", "Fehler!");
				return;
			}
			ArrayList paths;
			try
			{
				sourceId = ((ComboBoxDisplayItem)comboBox_quelle.SelectedItem).ID;
				destinationId = ((ComboBoxDisplayItem)comboBox_ziel.SelectedItem).ID;
				paths = MyNetwork.FindSortedPaths(sourceId, destinationId);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!");
				return;
			}
			// The save offer comes after the paths are found and before solving.
			AutoSaveNetwork();
			toolStripStatusLabel1.Text = "Solving...";
			this.Update();
			// With path editing enabled, each path is listed as name:Distance pairs, and
			// PathInjection receives the paths by ref, so it can replace the list the solver uses.
			if (myoptform.debug_allow_path_edit.Checked)
			{
				ListenAusgabe pathList = new ListenAusgabe("Pfadliste");
				pathList.richTextBox1.AppendText("******************************************Verbindungen******************************************\n");
				for (int pathIndex = 0; pathIndex < paths.Count; pathIndex++)
				{
					ArrayList path = (ArrayList)paths[pathIndex];
					for (int elementIndex = 0; elementIndex < path.Count; elementIndex++)
					{
						Element element = (Element)path[elementIndex];
						pathList.richTextBox1.AppendText(element.GetName() + ":" + element.Distance.ToString() + " ");
					}
					pathList.richTextBox1.AppendText("\n\n");
				}
				pathList.Show();
				ArrayList devices = new ArrayList();
				MyNetwork.GetSourceDevices(ref devices, ulong.MaxValue, false);
				PathInjection pathInjection = new PathInjection(devices, ref paths, MyNetwork);
				pathInjection.ShowDialog();
			}
			EqSolverInfoWindow infoWindow = new EqSolverInfoWindow();
			try
			{
				// The availabilities of both end devices are passed to the solver along with the
				// secondary network checkbox.
				decimal sourceAvailability = MyNetwork.GetAvailabilityByID(sourceId);
				decimal destinationAvailability = MyNetwork.GetAvailabilityByID(destinationId);
				infoWindow.Show();
				// The measured time covers building the solver, solving and closing the info
				// window, but not the result dialog.
				DateTime start = DateTime.Now;
				EqSolver solver = new EqSolver(paths, infoWindow);
				decimal availability = solver.Solve(Checkbox_SecondaryNet.Checked, sourceAvailability, destinationAvailability);
				infoWindow.Close();
				TimeSpan duration = DateTime.Now - start;
				DateTime now = DateTime.Now;
				// Parts are not zero-padded, so hour 9 and minute 7 give "9-7".
				string timestamp = "_" + now.Day + "-" + now.Month + "-" + now.Year + "_" + now.Hour + "-" + now.Minute + "-" + now.Second;
				// The result is shown rounded to 14 decimal places.
				new ResultWindow(Convert.ToString(Math.Round(availability, 14)), duration.ToString()).ShowDialog();
				StreamWriter logWriter;
				string logPath = NetzwerkVerfügbarkeit.Properties.Settings.Default.LogPath;
				// The startup folder is used only when neither a log path nor a project file is
				// set. Otherwise the log goes into LogPath, or beside the project file without one,
				// with the project name added.
				if ((logPath == null || logPath == "") && (m_loadFilename == null || m_loadFilename == ""))
				{
					logWriter = File.CreateText(Application.StartupPath + "\\Zuverl_Netzwerk" + timestamp + ".log");
				}
				else
				{
					if (logPath == null || logPath == "")
					{
						logPath = Path.GetDirectoryName(m_loadFilename);
					}
					// With a project "net.xnf" the file is named "Zuverl_Netzwerk_net" plus the
					// timestamp and ".log"; without a project the name part is empty.
					logWriter = File.CreateText(logPath + "\\Zuverl_Netzwerk_" + Path.GetFileNameWithoutExtension(m_loadFilename) + timestamp + ".log");
				}
				// The writer is closed even if writing the log throws; that exception then reaches
				// the catch below.
				try
				{
					MyNetwork.WriteLogfile(logWriter);
					solver.WriteLogfile(logWriter, myoptform.debug_write_equation.Checked);
				}
				finally
				{
					logWriter.Close();
				}
				toolStripStatusLabel1.Text = "Idle";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!");
				if (infoWindow != null)
				{
					infoWindow.Close();
				}
			}
		}

		/// <summary>
		/// Closing a project does the same as starting a new one.
		/// </summary>
		private void projektSchließenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			neuToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// In virtual mode the grid asks whether the current row has uncommitted changes; the
		/// answer is whether the current cell is dirty.
		/// </summary>
		private void RowDirtyStateNeeded(object sender, QuestionEventArgs e)
		{
			e.Response = ConnectionGridView.IsCurrentCellDirty;
		}

		/// <summary>
		/// Disposes the designer container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the event handlers; the connection grid is set to
		/// VirtualMode, which is what routes its cells through CellValueNeeded and CellValuePushed,
		/// and its column order fixes the indexes those handlers use.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainGUI));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			this.panel1 = new Panel();
			this.menuStrip1 = new MenuStrip();
			this.dateiToolStripMenuItem = new ToolStripMenuItem();
			this.neuToolStripMenuItem = new ToolStripMenuItem();
			this.ladenToolStripMenuItem = new ToolStripMenuItem();
			this.speichernToolStripMenuItem = new ToolStripMenuItem();
			this.speichernUnterToolStripMenuItem = new ToolStripMenuItem();
			this.projektSchließenToolStripMenuItem = new ToolStripMenuItem();
			this.importCSVToolStripMenuItem = new ToolStripMenuItem();
			this.exportToCSVToolStripMenuItem = new ToolStripMenuItem();
			this.endeToolStripMenuItem = new ToolStripMenuItem();
			this.bearbeitenToolStripMenuItem = new ToolStripMenuItem();
			this.ansichtToolStripMenuItem = new ToolStripMenuItem();
			this.extrasToolStripMenuItem = new ToolStripMenuItem();
			this.optionenToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.aboutToolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.NewDeviceButton = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.splitContainer1 = new SplitContainer();
			this.TabDevList = new TabControl();
			this.DevTabPage = new TabPage();
			this.deviceListGrid = new DataGridView();
			this.DevNr = new DataGridViewTextBoxColumn();
			this.DevType = new DataGridViewComboBoxColumn();
			this.DevName = new DataGridViewTextBoxColumn();
			this.DevPorts = new DataGridViewTextBoxColumn();
			this.MTBF = new DataGridViewTextBoxColumn();
			this.MTTR = new DataGridViewTextBoxColumn();
			this.ConTabPage = new TabPage();
			this.ConnectionGridView = new DataGridView();
			this.label2 = new Label();
			this.label1 = new Label();
			this.comboBox_ziel = new ComboBox();
			this.comboBox_quelle = new ComboBox();
			this.Checkbox_SecondaryNet = new CheckBox();
			this.debug_wegsuchen = new Button();
			this.debug_DisplayMatrix = new Button();
			this.debug_ViewConnections = new Button();
			this.debug_viewElements = new Button();
			this.XmlLoadNetworkDialog = new OpenFileDialog();
			this.XmlSaveNetworkDialog = new SaveFileDialog();
			this.CSVDevicesDialog = new OpenFileDialog();
			this.CSVNetworkDialog = new OpenFileDialog();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.CSVExportDialog = new SaveFileDialog();
			this.CNetHelpProvider = new HelpProvider();
			this.ConDevsrc = new DataGridViewComboBoxColumn();
			this.srcPort = new DataGridViewComboBoxColumn();
			this.ConDevDst = new DataGridViewComboBoxColumn();
			this.dstPort = new DataGridViewComboBoxColumn();
			this.PathCost = new DataGridViewComboBoxColumn();
			this.ConCable = new DataGridViewComboBoxColumn();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.TabDevList.SuspendLayout();
			this.DevTabPage.SuspendLayout();
			((ISupportInitialize)(this.deviceListGrid)).BeginInit();
			this.ConTabPage.SuspendLayout();
			((ISupportInitialize)(this.ConnectionGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.CNetHelpProvider.SetHelpKeyword(this.panel1, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_panel1");
			this.CNetHelpProvider.SetHelpNavigator(this.panel1, HelpNavigator.Topic);
			this.panel1.Location = new Point(958, 51);
			this.panel1.Name = "panel1";
			this.CNetHelpProvider.SetShowHelp(this.panel1, true);
			this.panel1.Size = new Size(0, 0);
			this.panel1.TabIndex = 0;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.dateiToolStripMenuItem,
				this.bearbeitenToolStripMenuItem,
				this.ansichtToolStripMenuItem,
				this.extrasToolStripMenuItem,
				this.toolStripMenuItem2});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(1069, 26);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.neuToolStripMenuItem,
				this.ladenToolStripMenuItem,
				this.speichernToolStripMenuItem,
				this.speichernUnterToolStripMenuItem,
				this.projektSchließenToolStripMenuItem,
				this.importCSVToolStripMenuItem,
				this.exportToCSVToolStripMenuItem,
				this.endeToolStripMenuItem});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new Size(53, 22);
			this.dateiToolStripMenuItem.Text = "Datei";
			// 
			// neuToolStripMenuItem
			// 
			this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
			this.neuToolStripMenuItem.Size = new Size(207, 22);
			this.neuToolStripMenuItem.Text = "Neu";
			this.neuToolStripMenuItem.Click += new EventHandler(this.neuToolStripMenuItem_Click);
			// 
			// ladenToolStripMenuItem
			// 
			this.ladenToolStripMenuItem.Name = "ladenToolStripMenuItem";
			this.ladenToolStripMenuItem.Size = new Size(207, 22);
			this.ladenToolStripMenuItem.Text = "Öffnen";
			this.ladenToolStripMenuItem.Click += new EventHandler(this.ladenToolStripMenuItem_Click);
			// 
			// speichernToolStripMenuItem
			// 
			this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
			this.speichernToolStripMenuItem.Size = new Size(207, 22);
			this.speichernToolStripMenuItem.Text = "Speichern";
			this.speichernToolStripMenuItem.Click += new EventHandler(this.speichernToolStripMenuItem_Click);
			// 
			// speichernUnterToolStripMenuItem
			// 
			this.speichernUnterToolStripMenuItem.Name = "speichernUnterToolStripMenuItem";
			this.speichernUnterToolStripMenuItem.Size = new Size(207, 22);
			this.speichernUnterToolStripMenuItem.Text = "Speichern unter...";
			this.speichernUnterToolStripMenuItem.Click += new EventHandler(this.speichernUnterToolStripMenuItem_Click);
			// 
			// projektSchließenToolStripMenuItem
			// 
			this.projektSchließenToolStripMenuItem.Name = "projektSchließenToolStripMenuItem";
			this.projektSchließenToolStripMenuItem.Size = new Size(207, 22);
			this.projektSchließenToolStripMenuItem.Text = "Projekt Schließen";
			this.projektSchließenToolStripMenuItem.Click += new EventHandler(this.projektSchließenToolStripMenuItem_Click);
			// 
			// importCSVToolStripMenuItem
			// 
			this.importCSVToolStripMenuItem.Name = "importCSVToolStripMenuItem";
			this.importCSVToolStripMenuItem.Size = new Size(207, 22);
			this.importCSVToolStripMenuItem.Text = "Import from CSV";
			this.importCSVToolStripMenuItem.Click += new EventHandler(this.importCSVToolStripMenuItem_Click);
			// 
			// exportToCSVToolStripMenuItem
			// 
			this.exportToCSVToolStripMenuItem.Name = "exportToCSVToolStripMenuItem";
			this.exportToCSVToolStripMenuItem.Size = new Size(207, 22);
			this.exportToCSVToolStripMenuItem.Text = "Export to CSV";
			this.exportToCSVToolStripMenuItem.Click += new EventHandler(this.exportToCSVToolStripMenuItem_Click);
			// 
			// endeToolStripMenuItem
			// 
			this.endeToolStripMenuItem.Name = "endeToolStripMenuItem";
			this.endeToolStripMenuItem.Size = new Size(207, 22);
			this.endeToolStripMenuItem.Text = "Ende";
			this.endeToolStripMenuItem.Click += new EventHandler(this.endeToolStripMenuItem_Click);
			// 
			// bearbeitenToolStripMenuItem
			// 
			this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
			this.bearbeitenToolStripMenuItem.Size = new Size(89, 22);
			this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
			this.bearbeitenToolStripMenuItem.Visible = false;
			// 
			// ansichtToolStripMenuItem
			// 
			this.ansichtToolStripMenuItem.Name = "ansichtToolStripMenuItem";
			this.ansichtToolStripMenuItem.Size = new Size(66, 22);
			this.ansichtToolStripMenuItem.Text = "Ansicht";
			this.ansichtToolStripMenuItem.Visible = false;
			// 
			// extrasToolStripMenuItem
			// 
			this.extrasToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.optionenToolStripMenuItem});
			this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
			this.extrasToolStripMenuItem.Size = new Size(61, 22);
			this.extrasToolStripMenuItem.Text = "Extras";
			// 
			// optionenToolStripMenuItem
			// 
			this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
			this.optionenToolStripMenuItem.Size = new Size(149, 22);
			this.optionenToolStripMenuItem.Text = "Optionen";
			this.optionenToolStripMenuItem.Click += new EventHandler(this.optionenToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] {
				this.aboutToolStripMenuItem1});
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(27, 22);
			this.toolStripMenuItem2.Text = "?";
			// 
			// aboutToolStripMenuItem1
			// 
			this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
			this.aboutToolStripMenuItem1.Size = new Size(129, 22);
			this.aboutToolStripMenuItem1.Text = "About";
			this.aboutToolStripMenuItem1.Click += new EventHandler(this.aboutToolStripMenuItem1_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.CNetHelpProvider.SetHelpKeyword(this.toolStrip1, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_toolStrip1");
			this.CNetHelpProvider.SetHelpNavigator(this.toolStrip1, HelpNavigator.Topic);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.NewDeviceButton});
			this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.Table;
			this.toolStrip1.Location = new Point(0, 26);
			this.toolStrip1.MinimumSize = new Size(0, 25);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new Padding(0, 0, 1, 1);
			this.CNetHelpProvider.SetShowHelp(this.toolStrip1, true);
			this.toolStrip1.Size = new Size(1069, 35);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// NewDeviceButton
			// 
			this.NewDeviceButton.AutoSize = false;
			this.NewDeviceButton.Image = ((Image)(resources.GetObject("NewDeviceButton.Image")));
			this.NewDeviceButton.ImageTransparentColor = Color.Magenta;
			this.NewDeviceButton.Margin = new Padding(0, 5, 0, 5);
			this.NewDeviceButton.Name = "NewDeviceButton";
			this.NewDeviceButton.Overflow = ToolStripItemOverflow.Never;
			this.NewDeviceButton.Padding = new Padding(0, 10, 5, 10);
			this.NewDeviceButton.Size = new Size(110, 22);
			this.NewDeviceButton.Text = "Neues Gerät";
			this.NewDeviceButton.Click += new EventHandler(this.NewDeviceButton_Click);
			// 
			// statusStrip1
			// 
			this.CNetHelpProvider.SetHelpKeyword(this.statusStrip1, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_statusStrip1");
			this.CNetHelpProvider.SetHelpNavigator(this.statusStrip1, HelpNavigator.Topic);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripStatusLabel1});
			this.statusStrip1.Location = new Point(0, 643);
			this.statusStrip1.Name = "statusStrip1";
			this.CNetHelpProvider.SetShowHelp(this.statusStrip1, true);
			this.statusStrip1.Size = new Size(1069, 23);
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new Size(64, 18);
			this.toolStripStatusLabel1.Text = "Editing...";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel2;
			this.CNetHelpProvider.SetHelpKeyword(this.splitContainer1, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_splitContainer1");
			this.CNetHelpProvider.SetHelpNavigator(this.splitContainer1, HelpNavigator.Topic);
			this.splitContainer1.Location = new Point(0, 61);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.TabDevList);
			this.CNetHelpProvider.SetHelpKeyword(this.splitContainer1.Panel1, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_Panel1");
			this.CNetHelpProvider.SetHelpNavigator(this.splitContainer1.Panel1, HelpNavigator.Topic);
			this.CNetHelpProvider.SetShowHelp(this.splitContainer1.Panel1, true);
			this.splitContainer1.Panel1MinSize = 75;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.comboBox_ziel);
			this.splitContainer1.Panel2.Controls.Add(this.comboBox_quelle);
			this.splitContainer1.Panel2.Controls.Add(this.Checkbox_SecondaryNet);
			this.splitContainer1.Panel2.Controls.Add(this.debug_wegsuchen);
			this.splitContainer1.Panel2.Controls.Add(this.debug_DisplayMatrix);
			this.splitContainer1.Panel2.Controls.Add(this.debug_ViewConnections);
			this.splitContainer1.Panel2.Controls.Add(this.debug_viewElements);
			this.CNetHelpProvider.SetHelpKeyword(this.splitContainer1.Panel2, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_Panel2");
			this.CNetHelpProvider.SetHelpNavigator(this.splitContainer1.Panel2, HelpNavigator.Topic);
			this.CNetHelpProvider.SetShowHelp(this.splitContainer1.Panel2, true);
			this.splitContainer1.Panel2MinSize = 170;
			this.CNetHelpProvider.SetShowHelp(this.splitContainer1, true);
			this.splitContainer1.Size = new Size(1069, 582);
			this.splitContainer1.SplitterDistance = 895;
			this.splitContainer1.TabIndex = 6;
			// 
			// TabDevList
			// 
			this.TabDevList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.TabDevList.Controls.Add(this.DevTabPage);
			this.TabDevList.Controls.Add(this.ConTabPage);
			this.CNetHelpProvider.SetHelpKeyword(this.TabDevList, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_TabDevList");
			this.CNetHelpProvider.SetHelpNavigator(this.TabDevList, HelpNavigator.Topic);
			this.TabDevList.Location = new Point(3, 3);
			this.TabDevList.Name = "TabDevList";
			this.TabDevList.SelectedIndex = 0;
			this.CNetHelpProvider.SetShowHelp(this.TabDevList, true);
			this.TabDevList.Size = new Size(1396, 576);
			this.TabDevList.TabIndex = 5;
			this.TabDevList.Selected += new TabControlEventHandler(this.Tab_selected);
			// 
			// DevTabPage
			// 
			this.DevTabPage.Controls.Add(this.deviceListGrid);
			this.CNetHelpProvider.SetHelpKeyword(this.DevTabPage, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_DevTabPage_0");
			this.CNetHelpProvider.SetHelpNavigator(this.DevTabPage, HelpNavigator.Topic);
			this.DevTabPage.Location = new Point(4, 25);
			this.DevTabPage.Name = "DevTabPage";
			this.DevTabPage.Padding = new Padding(3);
			this.CNetHelpProvider.SetShowHelp(this.DevTabPage, true);
			this.DevTabPage.Size = new Size(1388, 547);
			this.DevTabPage.TabIndex = 0;
			this.DevTabPage.Text = "Geräteliste";
			this.DevTabPage.UseVisualStyleBackColor = true;
			// 
			// deviceListGrid
			// 
			this.deviceListGrid.AllowUserToAddRows = false;
			this.deviceListGrid.AllowUserToDeleteRows = false;
			this.deviceListGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.deviceListGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.deviceListGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.deviceListGrid.Columns.AddRange(new DataGridViewColumn[] {
				this.DevNr,
				this.DevType,
				this.DevName,
				this.DevPorts,
				this.MTBF,
				this.MTTR});
			this.deviceListGrid.Cursor = Cursors.Arrow;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.deviceListGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.deviceListGrid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.CNetHelpProvider.SetHelpKeyword(this.deviceListGrid, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_deviceListGrid");
			this.CNetHelpProvider.SetHelpNavigator(this.deviceListGrid, HelpNavigator.Topic);
			this.deviceListGrid.Location = new Point(3, 3);
			this.deviceListGrid.Name = "deviceListGrid";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.deviceListGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.deviceListGrid.RowTemplate.DividerHeight = 1;
			this.deviceListGrid.RowTemplate.Height = 28;
			this.CNetHelpProvider.SetShowHelp(this.deviceListGrid, true);
			this.deviceListGrid.Size = new Size(886, 544);
			this.deviceListGrid.TabIndex = 3;
			this.deviceListGrid.CellValueChanged += new DataGridViewCellEventHandler(this.deviceListGrid_CellValueChanged);
			this.deviceListGrid.CellLeave += new DataGridViewCellEventHandler(this.deviceListGrid_CellLeave);
			this.deviceListGrid.CellValidating += new DataGridViewCellValidatingEventHandler(this.deviceListGrid_CellValidating);
			this.deviceListGrid.RowsAdded += new DataGridViewRowsAddedEventHandler(this.deviceListGrid_RowsAdded);
			this.deviceListGrid.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.deviceListGrid_RowsRemoved);
			// 
			// DevNr
			// 
			this.DevNr.HeaderText = "ID";
			this.DevNr.MinimumWidth = 95;
			this.DevNr.Name = "DevNr";
			this.DevNr.ReadOnly = true;
			this.DevNr.Resizable = DataGridViewTriState.True;
			this.DevNr.Width = 95;
			// 
			// DevType
			// 
			this.DevType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.DevType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.DevType.FillWeight = 30F;
			this.DevType.FlatStyle = FlatStyle.Flat;
			this.DevType.HeaderText = "Geräte Typ";
			this.DevType.MinimumWidth = 100;
			this.DevType.Name = "DevType";
			this.DevType.Resizable = DataGridViewTriState.True;
			this.DevType.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// DevName
			// 
			this.DevName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.DevName.HeaderText = "Geräte Name";
			this.DevName.MinimumWidth = 100;
			this.DevName.Name = "DevName";
			// 
			// DevPorts
			// 
			this.DevPorts.HeaderText = "Anzahl Ports";
			this.DevPorts.MinimumWidth = 75;
			this.DevPorts.Name = "DevPorts";
			this.DevPorts.Width = 75;
			// 
			// MTBF
			// 
			this.MTBF.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.MTBF.FillWeight = 30F;
			this.MTBF.HeaderText = "MTTF in Stunden";
			this.MTBF.MinimumWidth = 110;
			this.MTBF.Name = "MTBF";
			// 
			// MTTR
			// 
			this.MTTR.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.MTTR.FillWeight = 30F;
			this.MTTR.HeaderText = "MTTR in Stunden";
			this.MTTR.MinimumWidth = 110;
			this.MTTR.Name = "MTTR";
			// 
			// ConTabPage
			// 
			this.ConTabPage.Controls.Add(this.ConnectionGridView);
			this.CNetHelpProvider.SetHelpKeyword(this.ConTabPage, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_ConTabPage_1");
			this.CNetHelpProvider.SetHelpNavigator(this.ConTabPage, HelpNavigator.Topic);
			this.ConTabPage.Location = new Point(4, 25);
			this.ConTabPage.Name = "ConTabPage";
			this.ConTabPage.Padding = new Padding(3);
			this.CNetHelpProvider.SetShowHelp(this.ConTabPage, true);
			this.ConTabPage.Size = new Size(1388, 547);
			this.ConTabPage.TabIndex = 1;
			this.ConTabPage.Text = "Verbindungen";
			this.ConTabPage.UseVisualStyleBackColor = true;
			// 
			// ConnectionGridView
			// 
			this.ConnectionGridView.AllowUserToAddRows = false;
			this.ConnectionGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.ConnectionGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.ConnectionGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ConnectionGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.ConDevsrc,
				this.srcPort,
				this.ConDevDst,
				this.dstPort,
				this.PathCost,
				this.ConCable});
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = SystemColors.Window;
			dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
			this.ConnectionGridView.DefaultCellStyle = dataGridViewCellStyle5;
			this.ConnectionGridView.EditMode = DataGridViewEditMode.EditOnEnter;
			this.CNetHelpProvider.SetHelpKeyword(this.ConnectionGridView, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_ConnectionGridView");
			this.CNetHelpProvider.SetHelpNavigator(this.ConnectionGridView, HelpNavigator.Topic);
			this.ConnectionGridView.Location = new Point(3, 3);
			this.ConnectionGridView.Name = "ConnectionGridView";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = SystemColors.Control;
			dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			this.ConnectionGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.ConnectionGridView.RowTemplate.Height = 24;
			this.CNetHelpProvider.SetShowHelp(this.ConnectionGridView, true);
			this.ConnectionGridView.Size = new Size(882, 541);
			this.ConnectionGridView.TabIndex = 0;
			this.ConnectionGridView.VirtualMode = true;
			this.ConnectionGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.ConnectionGrid_beginEdit);
			this.ConnectionGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.ConnectionGrid_CellValueNeeded);
			this.ConnectionGridView.CellEndEdit += new DataGridViewCellEventHandler(this.ConnectionGrid_CellEndEdit);
			this.ConnectionGridView.RowValidated += new DataGridViewCellEventHandler(this.ConnectionGridView_RowValidated);
			this.ConnectionGridView.RowDirtyStateNeeded += new QuestionEventHandler(this.RowDirtyStateNeeded);
			this.ConnectionGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.ConnectionGrid_CellValuePushed);
			this.ConnectionGridView.DataError += new DataGridViewDataErrorEventHandler(this.ConnectionGridView_DataError);
			this.ConnectionGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.ConnectionGridView_EditingControlShowing);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.CNetHelpProvider.SetHelpKeyword(this.label2, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_label2");
			this.CNetHelpProvider.SetHelpNavigator(this.label2, HelpNavigator.Topic);
			this.label2.Location = new Point(6, 272);
			this.label2.Name = "label2";
			this.CNetHelpProvider.SetShowHelp(this.label2, true);
			this.label2.Size = new Size(64, 17);
			this.label2.TabIndex = 11;
			this.label2.Text = "Zielgerät";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.CNetHelpProvider.SetHelpKeyword(this.label1, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_label1");
			this.CNetHelpProvider.SetHelpNavigator(this.label1, HelpNavigator.Topic);
			this.label1.Location = new Point(10, 209);
			this.label1.Name = "label1";
			this.CNetHelpProvider.SetShowHelp(this.label1, true);
			this.label1.Size = new Size(74, 17);
			this.label1.TabIndex = 10;
			this.label1.Text = "Quellgerät";
			// 
			// comboBox_ziel
			// 
			this.comboBox_ziel.FormattingEnabled = true;
			this.CNetHelpProvider.SetHelpKeyword(this.comboBox_ziel, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_comboBox_ziel");
			this.CNetHelpProvider.SetHelpNavigator(this.comboBox_ziel, HelpNavigator.Topic);
			this.comboBox_ziel.Location = new Point(9, 292);
			this.comboBox_ziel.Name = "comboBox_ziel";
			this.CNetHelpProvider.SetShowHelp(this.comboBox_ziel, true);
			this.comboBox_ziel.Size = new Size(147, 24);
			this.comboBox_ziel.TabIndex = 9;
			this.comboBox_ziel.Enter += new EventHandler(this.Combobox_destination_onEnter);
			// 
			// comboBox_quelle
			// 
			this.comboBox_quelle.FormattingEnabled = true;
			this.CNetHelpProvider.SetHelpKeyword(this.comboBox_quelle, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_comboBox_quelle");
			this.CNetHelpProvider.SetHelpNavigator(this.comboBox_quelle, HelpNavigator.Topic);
			this.comboBox_quelle.Location = new Point(9, 229);
			this.comboBox_quelle.Name = "comboBox_quelle";
			this.CNetHelpProvider.SetShowHelp(this.comboBox_quelle, true);
			this.comboBox_quelle.Size = new Size(147, 24);
			this.comboBox_quelle.TabIndex = 8;
			this.comboBox_quelle.Enter += new EventHandler(this.Combobox_source_onEnter);
			// 
			// Checkbox_SecondaryNet
			// 
			this.Checkbox_SecondaryNet.AutoSize = true;
			this.CNetHelpProvider.SetHelpKeyword(this.Checkbox_SecondaryNet, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_Checkbox_SecondaryNet");
			this.CNetHelpProvider.SetHelpNavigator(this.Checkbox_SecondaryNet, HelpNavigator.Topic);
			this.Checkbox_SecondaryNet.Location = new Point(3, 443);
			this.Checkbox_SecondaryNet.Name = "Checkbox_SecondaryNet";
			this.CNetHelpProvider.SetShowHelp(this.Checkbox_SecondaryNet, true);
			this.Checkbox_SecondaryNet.Size = new Size(161, 21);
			this.Checkbox_SecondaryNet.TabIndex = 7;
			this.Checkbox_SecondaryNet.Text = "Identisches sek. Netz";
			this.Checkbox_SecondaryNet.UseVisualStyleBackColor = true;
			// 
			// debug_wegsuchen
			// 
			this.CNetHelpProvider.SetHelpKeyword(this.debug_wegsuchen, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_debug_wegsuchen");
			this.CNetHelpProvider.SetHelpNavigator(this.debug_wegsuchen, HelpNavigator.Topic);
			this.debug_wegsuchen.Location = new Point(9, 512);
			this.debug_wegsuchen.Name = "debug_wegsuchen";
			this.CNetHelpProvider.SetShowHelp(this.debug_wegsuchen, true);
			this.debug_wegsuchen.Size = new Size(147, 40);
			this.debug_wegsuchen.TabIndex = 6;
			this.debug_wegsuchen.Text = "Berechnen";
			this.debug_wegsuchen.UseVisualStyleBackColor = true;
			this.debug_wegsuchen.Click += new EventHandler(this.debug_wegsuchen_Click);
			// 
			// debug_DisplayMatrix
			// 
			this.CNetHelpProvider.SetHelpKeyword(this.debug_DisplayMatrix, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_debug_DisplayMatrix");
			this.CNetHelpProvider.SetHelpNavigator(this.debug_DisplayMatrix, HelpNavigator.Topic);
			this.debug_DisplayMatrix.Location = new Point(13, 125);
			this.debug_DisplayMatrix.Name = "debug_DisplayMatrix";
			this.CNetHelpProvider.SetShowHelp(this.debug_DisplayMatrix, true);
			this.debug_DisplayMatrix.Size = new Size(147, 57);
			this.debug_DisplayMatrix.TabIndex = 3;
			this.debug_DisplayMatrix.Text = "Verbindungsmatrix anzeigen";
			this.debug_DisplayMatrix.UseVisualStyleBackColor = true;
			this.debug_DisplayMatrix.Visible = false;
			this.debug_DisplayMatrix.Click += new EventHandler(this.debug_DisplayMatrix_Click);
			// 
			// debug_ViewConnections
			// 
			this.CNetHelpProvider.SetHelpKeyword(this.debug_ViewConnections, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_debug_ViewConnections");
			this.CNetHelpProvider.SetHelpNavigator(this.debug_ViewConnections, HelpNavigator.Topic);
			this.debug_ViewConnections.Location = new Point(13, 77);
			this.debug_ViewConnections.Name = "debug_ViewConnections";
			this.CNetHelpProvider.SetShowHelp(this.debug_ViewConnections, true);
			this.debug_ViewConnections.Size = new Size(147, 42);
			this.debug_ViewConnections.TabIndex = 1;
			this.debug_ViewConnections.Text = "Verbindungen prüfen und anzeigen";
			this.debug_ViewConnections.UseVisualStyleBackColor = true;
			this.debug_ViewConnections.Click += new EventHandler(this.debug_ViewConnections_Click);
			// 
			// debug_viewElements
			// 
			this.CNetHelpProvider.SetHelpKeyword(this.debug_viewElements, "NetzwerkVerfügbarkeit_Form_MainGUI.htm#MainGUI_debug_viewElements");
			this.CNetHelpProvider.SetHelpNavigator(this.debug_viewElements, HelpNavigator.Topic);
			this.debug_viewElements.Location = new Point(13, 28);
			this.debug_viewElements.Name = "debug_viewElements";
			this.CNetHelpProvider.SetShowHelp(this.debug_viewElements, true);
			this.debug_viewElements.Size = new Size(147, 43);
			this.debug_viewElements.TabIndex = 0;
			this.debug_viewElements.Text = "Elemente prüfen und anzeigen";
			this.debug_viewElements.UseVisualStyleBackColor = true;
			this.debug_viewElements.Click += new EventHandler(this.debug_viewElements_Click);
			// 
			// XmlLoadNetworkDialog
			// 
			this.XmlLoadNetworkDialog.DefaultExt = "xnf";
			this.XmlLoadNetworkDialog.Filter = "Xml Network Files|*.xnf|Xml Files|*.xml|All files|*.*";
			this.XmlLoadNetworkDialog.InitialDirectory = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.XmlLoadNetworkDialog.Title = "Open Network as XML Network File";
			// 
			// XmlSaveNetworkDialog
			// 
			this.XmlSaveNetworkDialog.DefaultExt = "xnf";
			this.XmlSaveNetworkDialog.Filter = "XML Network File|*.xnf";
			this.XmlSaveNetworkDialog.InitialDirectory = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
			this.XmlSaveNetworkDialog.Title = "Save Network as XML Network File";
			// 
			// CSVDevicesDialog
			// 
			this.CSVDevicesDialog.DefaultExt = "csv";
			this.CSVDevicesDialog.FileName = "CSVDevices";
			this.CSVDevicesDialog.Filter = "CSV Device File|*.csv|All files|*.*";
			this.CSVDevicesDialog.Title = "CSV Geräteliste laden";
			// 
			// CSVNetworkDialog
			// 
			this.CSVNetworkDialog.DefaultExt = "*.csv";
			this.CSVNetworkDialog.FileName = "CSV Network files";
			this.CSVNetworkDialog.Filter = "CSV Network File|*.csv|All files|*.*";
			this.CSVNetworkDialog.Title = "CSV Verbindungsliste laden";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
				this.aboutToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(32, 19);
			this.toolStripMenuItem1.Text = "?";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(129, 22);
			this.aboutToolStripMenuItem.Text = "About";
			// 
			// CSVExportDialog
			// 
			this.CSVExportDialog.DefaultExt = "csv";
			this.CSVExportDialog.Filter = "\"CSV files|*.csv|All files|*.*\"";
			// 
			// CNetHelpProvider
			// 
			this.CNetHelpProvider.HelpNamespace = "NetzwerkVerfügbarkeit.chm";
			// 
			// ConDevsrc
			// 
			this.ConDevsrc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ConDevsrc.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.ConDevsrc.HeaderText = "Quelle";
			this.ConDevsrc.MinimumWidth = 100;
			this.ConDevsrc.Name = "ConDevsrc";
			this.ConDevsrc.Resizable = DataGridViewTriState.True;
			this.ConDevsrc.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// srcPort
			// 
			this.srcPort.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.srcPort.HeaderText = "Port";
			this.srcPort.MinimumWidth = 70;
			this.srcPort.Name = "srcPort";
			this.srcPort.Resizable = DataGridViewTriState.True;
			this.srcPort.SortMode = DataGridViewColumnSortMode.Automatic;
			this.srcPort.Width = 70;
			// 
			// ConDevDst
			// 
			this.ConDevDst.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ConDevDst.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.ConDevDst.HeaderText = "Ziel";
			this.ConDevDst.MinimumWidth = 100;
			this.ConDevDst.Name = "ConDevDst";
			this.ConDevDst.Resizable = DataGridViewTriState.True;
			this.ConDevDst.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// dstPort
			// 
			this.dstPort.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.dstPort.HeaderText = "Port";
			this.dstPort.MinimumWidth = 70;
			this.dstPort.Name = "dstPort";
			this.dstPort.Resizable = DataGridViewTriState.True;
			this.dstPort.SortMode = DataGridViewColumnSortMode.Automatic;
			this.dstPort.Width = 70;
			// 
			// PathCost
			// 
			this.PathCost.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.PathCost.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.PathCost.HeaderText = "Pfad Kosten";
			this.PathCost.Items.AddRange(new object[] {
				"0"});
			this.PathCost.MinimumWidth = 25;
			this.PathCost.Name = "PathCost";
			this.PathCost.Resizable = DataGridViewTriState.True;
			this.PathCost.SortMode = DataGridViewColumnSortMode.Automatic;
			this.PathCost.Visible = false;
			this.PathCost.Width = 110;
			// 
			// ConCable
			// 
			this.ConCable.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ConCable.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			this.ConCable.HeaderText = "Kabel";
			this.ConCable.MinimumWidth = 100;
			this.ConCable.Name = "ConCable";
			this.ConCable.Resizable = DataGridViewTriState.True;
			this.ConCable.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// MainGUI
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoValidate = AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new Size(1069, 666);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.CNetHelpProvider.SetHelpKeyword(this, "NetzwerkVerfügbarkeit_Form_MainGUI.htm");
			this.CNetHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainGUI";
			this.CNetHelpProvider.SetShowHelp(this, true);
			this.Text = "Verfügbarkeit von Netzwerken";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.TabDevList.ResumeLayout(false);
			this.DevTabPage.ResumeLayout(false);
			((ISupportInitialize)(this.deviceListGrid)).EndInit();
			this.ConTabPage.ResumeLayout(false);
			((ISupportInitialize)(this.ConnectionGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
