using System;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// One end of a connection: the device it is plugged into and the port used there.
    /// </summary>
    public class Anschluss
    {
        private Element m_ConnectedTo;
        private int m_PortNr;

        public Anschluss(Element connectedTo, int portNr)
        {
            m_ConnectedTo = connectedTo;
            m_PortNr = portNr;
        }

        public Element ConnectedTo
        {
            get { return m_ConnectedTo; }
        }

        public int PortNr
        {
            get { return m_PortNr; }
        }
    }

    /// <summary>
    /// A cable between two device ports. It is an element with its own MTBF and MTTR, so paths
    /// list devices and cables alike.
    /// </summary>
    public class Connection : Element
    {
        private Anschluss m_Eingang;
        private Anschluss m_Ausgang;

        public Connection(ulong id, int MTBF, int MTTR, string name)
            : base(DeviceType.Verbindung, id, 2, MTBF, MTTR, name, true)
        {
        }

        /// <summary>
        /// Source end; null while unset.
        /// </summary>
        public Anschluss Eingang
        {
            get { return m_Eingang; }
            set { m_Eingang = value; }
        }

        /// <summary>
        /// Destination end; null while unset.
        /// </summary>
        public Anschluss Ausgang
        {
            get { return m_Ausgang; }
            set { m_Ausgang = value; }
        }

        /// <summary>
        /// Port of the source end, -1 while that end is unset.
        /// </summary>
        public int EingangsPort
        {
            get { return m_Eingang == null ? -1 : m_Eingang.PortNr; }
        }

        /// <summary>
        /// Port of the destination end, -1 while that end is unset.
        /// </summary>
        public int AusgangsPort
        {
            get { return m_Ausgang == null ? -1 : m_Ausgang.PortNr; }
        }

        /// <summary>
        /// Number of further cables between the same two devices (see Network.PopulateMatrix).
        /// </summary>
        public int Redundanz { get; set; }

        public int PathCost { get; set; }

        public void setSourceDevice(Element device, int port)
        {
            m_Eingang = new Anschluss(device, port);
        }

        public void setDestinationDevice(Element device, int port)
        {
            m_Ausgang = new Anschluss(device, port);
        }

        public void clearConnections()
        {
            m_Eingang = null;
            m_Ausgang = null;
        }
    }
}
