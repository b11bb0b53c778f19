using System;
using System.Collections;
using System.Windows.Forms;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Lets the user build one more path, device by device, and adds it to the path list that the
    /// solver gets. The path takes the shape of the found ones: device, cable, device, ...
    /// </summary>
    public partial class PathInjection : Form
    {
        private ArrayList m_Paths;
        private Network m_Network;
        private ArrayList m_Path = new ArrayList();

        public PathInjection(ArrayList devices, ref ArrayList paths, Network network)
        {
            InitializeComponent();
            m_Paths = paths;
            m_Network = network;
            deviceComboBox.Items.AddRange(devices.ToArray());
        }

        /// <summary>
        /// Appends the device, with the cable between it and the path's last device. Returns false,
        /// and leaves the path as it was, when no cable joins the two.
        /// </summary>
        internal bool AddStep(ulong id)
        {
            Element device = m_Network.GetElementByID(id);
            if (device == null)
            {
                return false;
            }
            if (m_Path.Count > 0)
            {
                try
                {
                    m_Path.Add(m_Network.GetConnectionBetween((Element)m_Path[m_Path.Count - 1], device));
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
            m_Path.Add(device);
            pathListBox.Items.Add(device.GetName());
            return true;
        }

        internal void AddPath()
        {
            if (m_Path.Count == 0)
            {
                return;
            }
            m_Paths.Add(m_Path);
            m_Path = new ArrayList();
            pathListBox.Items.Clear();
        }

        private void addDeviceButton_Click(object sender, EventArgs e)
        {
            ComboBoxDisplayItem item = (ComboBoxDisplayItem)deviceComboBox.SelectedItem;
            if (item == null || item.ID == ulong.MaxValue)
            {
                return;
            }
            if (!AddStep(item.ID))
            {
                MessageBox.Show("Keine Verbindung zum letzten Gerät des Pfades: " + item.DisplayName, "Fehler!");
            }
        }

        private void addPathButton_Click(object sender, EventArgs e)
        {
            AddPath();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
