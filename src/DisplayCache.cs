using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
	/// <summary>
	/// Data of the connection grid, which shows it in virtual mode: one entry per grid row, keyed
	/// by the row index.
	/// </summary>
	class DisplayCache
	{
		private Dictionary<int, ConnectionDataGridEntry> m_Rows = new Dictionary<int, ConnectionDataGridEntry>();

		public Dictionary<int, ConnectionDataGridEntry> ConnectionDataGridRow
		{
			get
			{
				return m_Rows;
			}
		}

		/// <summary>
		/// Value is the ConnectionDataGridEntry of a row.
		/// </summary>
		public IDictionaryEnumerator GetCacheEnumerator()
		{
			return m_Rows.GetEnumerator();
		}

		/// <summary>
		/// Adds an empty entry for the row unless it has one already; an entry is never replaced.
		/// </summary>
		public void AddNewRow(int row)
		{
			if (!m_Rows.ContainsKey(row))
			{
				m_Rows.Add(row, new ConnectionDataGridEntry());
			}
		}

		public bool ExistsRow(int row)
		{
			return m_Rows.ContainsKey(row);
		}

		public bool SrcDeviceInRowIsInvalid(int row)
		{
			return m_Rows[row].SourceDev == null;
		}

		public bool DstDeviceInRowIsInvalid(int row)
		{
			return m_Rows[row].DestinationDev == null;
		}

		public bool ConnectionInRowIsInvalid(int row)
		{
			return m_Rows[row].Verbindung == null;
		}

		public bool SourcePortInRowIsInvalid(int row)
		{
			return PortIsInvalid(m_Rows[row].SourceDev, m_Rows[row].SourcePort);
		}

		public bool DestinationPortInRowIsInvalid(int row)
		{
			return PortIsInvalid(m_Rows[row].DestinationDev, m_Rows[row].DestinationPort);
		}

		/// <summary>
		/// Both rows use the same cable.
		/// </summary>
		public bool ConnectionIsEqual(int row, int other)
		{
			return m_Rows[row].Verbindung != null && m_Rows[row].Verbindung == m_Rows[other].Verbindung;
		}

		/// <summary>
		/// The row's source device and port is taken by an end of the other row.
		/// </summary>
		public bool SourcePortIsInUse(int row, int other)
		{
			return EndIsTaken(m_Rows[row].SourceDev, m_Rows[row].SourcePort, m_Rows[other]);
		}

		/// <summary>
		/// The row's destination device and port is taken by an end of the other row.
		/// </summary>
		public bool DestinationPortIsInUse(int row, int other)
		{
			return EndIsTaken(m_Rows[row].DestinationDev, m_Rows[row].DestinationPort, m_Rows[other]);
		}

		/// <summary>
		/// Called before the device's port count drops by count: ends on that device whose port no
		/// longer exists become unset (-1).
		/// </summary>
		public void PortDecreased(Element device, int count)
		{
			if (device == null)
			{
				return;
			}
			int ports = device.GetPorts() - count;
			foreach (ConnectionDataGridEntry entry in m_Rows.Values)
			{
				if (entry.SourceDev == device && entry.SourcePort > ports)
				{
					entry.SourcePort = -1;
				}
				if (entry.DestinationDev == device && entry.DestinationPort > ports)
				{
					entry.DestinationPort = -1;
				}
			}
		}

		/// <summary>
		/// Ends on that device lose the device and the port.
		/// </summary>
		public void DeleteElement(Element device)
		{
			if (device == null)
			{
				return;
			}
			foreach (ConnectionDataGridEntry entry in m_Rows.Values)
			{
				if (entry.SourceDev == device)
				{
					entry.SourceDev = null;
					entry.SourcePort = -1;
				}
				if (entry.DestinationDev == device)
				{
					entry.DestinationDev = null;
					entry.DestinationPort = -1;
				}
			}
		}

		public bool IsListedConnection(Connection conn)
		{
			if (conn == null)
			{
				return false;
			}
			foreach (ConnectionDataGridEntry entry in m_Rows.Values)
			{
				if (entry.Verbindung == conn)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Rows using that cable lose it, and the grid repaints.
		/// </summary>
		public void DeleteConnection(Connection conn, DataGridView grid)
		{
			if (conn == null)
			{
				return;
			}
			foreach (ConnectionDataGridEntry entry in m_Rows.Values)
			{
				if (entry.Verbindung == conn)
				{
					entry.Verbindung = null;
				}
			}
			grid.Invalidate();
		}

		private static bool PortIsInvalid(Element device, int port)
		{
			return device == null || port < 1 || port > device.GetPorts();
		}

		private static bool EndIsTaken(Element device, int port, ConnectionDataGridEntry other)
		{
			return (other.SourceDev == device && other.SourcePort == port) ||
				(other.DestinationDev == device && other.DestinationPort == port);
		}
	}
}
