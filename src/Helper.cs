/*
 * Two small data holders for the user interface. ConnectionDataGridEntry carries one row of a
 * connection list: a source and a destination element, a port for each, and the connection itself.
 * ComboBoxDisplayItem pairs a display name with a ulong ID, so a combo box can show the name, sort
 * by it and hand back the ID.
 */
using System;

namespace NetzwerkVerfügbarkeit
{
	class ConnectionDataGridEntry
	{
		private Element m_SourceDevice;
		private int m_SourcePort;
		private Element m_DestinationDevice;
		private int m_DestinationPort;
		private Connection m_Connection;

		public ConnectionDataGridEntry()
		{
			m_SourceDevice = null;
			m_DestinationDevice = null;
			// A value of -1 marks a port that has not been set.
			m_SourcePort = -1;
			m_DestinationPort = -1;
			m_Connection = null;
		}
		
		/// <summary>
		/// Copies all five values from another entry.
		/// </summary>
		public ConnectionDataGridEntry(ConnectionDataGridEntry entry)
		{
			m_SourceDevice = entry.SourceDev;
			m_DestinationDevice = entry.DestinationDev;
			m_SourcePort = entry.SourcePort;
			m_DestinationPort = entry.DestinationPort;
			m_Connection = entry.Verbindung;
		}
		
		public ConnectionDataGridEntry(Element SourceDev, int sourceport, Element DestDev, int DestPort, Connection conn)
		{
			m_SourceDevice = SourceDev;
			m_DestinationDevice = DestDev;
			m_SourcePort = sourceport;
			m_DestinationPort = DestPort;
			m_Connection = conn;
		}
		
		public Element SourceDev
		{
			set
			{
				m_SourceDevice = value;
			}
			get
			{
				return m_SourceDevice;
			}
		}
		public Element DestinationDev
		{
			set
			{
				m_DestinationDevice = value;
			}
			get
			{
				return m_DestinationDevice;
			}
		}
		public int SourcePort
		{
			set
			{
				m_SourcePort = value;
			}
			get
			{
				return m_SourcePort;
			}
		}
		public int DestinationPort
		{
			set
			{
				m_DestinationPort = value;
			}
			get
			{
				return m_DestinationPort;
			}
		}
		public Connection Verbindung
		{
			set
			{
				m_Connection = value;
			}
			get
			{
				return m_Connection;
			}
		}
	}
	/// <summary>
	/// Helper class to handle display items
	/// </summary>
	class ComboBoxDisplayItem : IComparable
	{
		private ulong m_ID;
		private string m_DisplayName;

		public ComboBoxDisplayItem(string DisplayName, ulong id)
		{
			m_ID = id;
			m_DisplayName = DisplayName;
		}

		/// <summary>
		/// Orders by display name alone with a culture-sensitive comparison. The ID is ignored, so
		/// two items with the same name compare as equal. Passing an object of any other type
		/// throws an invalid cast exception.
		/// </summary>
		public int CompareTo(object obj)
		{
			ComboBoxDisplayItem other = (ComboBoxDisplayItem)obj;
			
			return string.Compare(DisplayName, other.DisplayName);
		}

		public ulong ID
		{
			get
			{
				return m_ID;
			}
		}
		public string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
		}
		public override string ToString()
		{
			return m_DisplayName;
		}
		
	}
}
