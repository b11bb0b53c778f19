/*
 * Keeps a network of devices (Element) and connections (Connection) in two hashtables keyed by
 * 64-bit IDs, reads and writes it as an XML DataSet or as a pair of semicolon-separated CSV files,
 * and feeds ID/name lists to combo boxes. For path analysis, PopulateMatrix turns the tables into
 * a square adjacency matrix whose rows follow hashtable order, with m_VerbindungsIndex and
 * m_ReverseLookup mapping positions to IDs and back. EnumeratePath or SetDistance then label each
 * device with a Distance, and FindPaths or FindSortedPaths walk the matrix to list routes from
 * source to destination. The searches keep their state on the objects themselves (Visited,
 * Distance, Redundanz), so ResetSearchFlags must run before a new labelling. FindSortedPaths keeps
 * its sorted, trimmed result in m_wege for WriteLogfile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Net;
using System.Reflection;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// IDs are looked up in both tables by ContainsElement, GetAvailabilityByID and DeleteElement,
    /// and CommitElement moves an ID between them when its type changes, so one ID is expected to
    /// name either a device or a connection.
    /// </summary>
    public class Network
    {
        /// <summary>
        /// Devices keyed by their ulong ID. Hashtable keys are boxed, and a boxed int never equals
        /// a boxed ulong, so every lookup must pass a ulong; for example, Contains(5) with an int
        /// literal finds nothing.
        /// </summary>
        Hashtable m_Elemente;
        /// <summary>
        /// Connections keyed by their ulong ID. Each Connection records its two ends (Eingang and
        /// Ausgang) together with the device and port of each end.
        /// </summary>
        Hashtable m_Verbindungen;
        /// <summary>
        /// Cell [i,j] holds the connection between the devices at matrix positions i and j. Both
        /// [i,j] and [j,i] are filled, and null means that no link exists. The matrix is built only
        /// by PopulateMatrix and is not updated when the tables change later.
        /// </summary>
        Connection [,]m_VerbindungsMatrix;
        // Generated for performance, wont be saved
        ulong[] m_VerbindungsIndex;
        // Index for element matrix
        Dictionary<ulong, int> m_ReverseLookup;
        /// <summary>
        /// Result of the last FindSortedPaths call. Each entry is an ArrayList that alternates
        /// device, connection, device, and so on. It stays null until the first search, and
        /// AddPathToList ignores its input while it is null.
        /// </summary>
        ArrayList m_wege;
        /// <summary>
        /// Number of paths FindSortedPaths collected before sorting and before cutting the list
        /// down to 40, so this value can be larger than m_wege.Count.
        /// </summary>
        int m_AnzahlPfadeGefunden;
        private string m_XmlNetworkName = "Network"; //Name of the subnode in the xml file
        private string m_XmlConnlistName = "Connection"; //Name of the subnode in the xml file with connections
        private string m_XmlNodelistName = "Element"; //Name of the subnode in the xml file with nodes
        private string m_XmlSettingsName = "Settings"; //Name of the subnode in the xml file
        /// <summary>
        /// Holds a key, not a text, for example "AVAIL_WARN_PATH_LIMIT_EXCEEDED". Only
        /// FindSortedPaths writes to it in this class, and nothing here resets it, so callers clear
        /// it themselves if they need to.
        /// </summary>
        private string m_LastWarning = "-";

        /// <summary>
        /// Name of the network in the xml file
        /// 
        /// Sets and gets the name of the network in the xml file
        /// </summary>
        public string XmlNetworkName
        {
            get { return m_XmlNetworkName; }
            set { m_XmlNetworkName = value; }
        }
        /// <summary>
        /// Workaround to get to translated warning messages in external callers methods
        /// 
        /// Holds the last warning, since more than one string can be thrown at the same time
        /// </summary>
        public string LastWarning {
            // Callers read this after a search and set it back to a neutral value; a warning stays
            // here until something overwrites it.
            get { return m_LastWarning; }
            set { m_LastWarning = value; }
        }

        /// <summary>
        /// Name of the settings in the xml file
        /// </summary>
        public string XmlSettingsName
        {
            get { return m_XmlSettingsName; }
            set { m_XmlSettingsName = value; }
        }

        /// <summary>
        /// Name of the connection list in the xml file
        /// </summary>
        public string XmlConnlistName
        {
            get { return m_XmlConnlistName; }
            set { m_XmlConnlistName = value; }
        }

        /// <summary>
        /// Name of the node list in the xml file
        /// </summary>
        public string XmlNodelistName
        {
            get { return m_XmlNodelistName; }
            set { m_XmlNodelistName = value; }
        }

        /// <summary>
        /// Constructor for the network class
        /// creates two hashes, one for the connected devices (m_Elemente)
        /// and another for the connections (m_Verbindungen)
        /// 
        /// Initializes the hashes in order to avoid null references, but
        /// leaves the matrix unititalized, due to later resizing issues
        /// </summary>
        public Network()
        {
            m_Elemente = new Hashtable();
            m_Verbindungen = new Hashtable();
            // While the matrix is null, FindPaths and FindSortedPaths throw, so PopulateMatrix
            // must run before any search.
            m_VerbindungsMatrix = null;
        }
        /// <summary>
        /// Creates a new xml file at the location given and saves
        /// the network into it
        /// 
        /// The file must be readable by the app
        /// </summary>
        /// <param name="dirname">The filename of the xml file</param>
        public void XmlSaveNetwork(string dirname)
        {
            // Counts the device rows that were added; the XML is written only when this count is
            // above zero.
            int elementcount = 0;
            // A null or empty path throws before any file is touched.
            if ((dirname == null) || (dirname.Length == 0))
            {
                throw new InvalidOperationException("XmlSaveNetwork: Datei oder Verzeichnis ungültig!");
            }
            // FileMode.Create truncates an existing file, so the old content is gone even if
            // writing fails later or is skipped.
            FileStream xmlfile = null;
            try
            {
                // First try to create a file
                xmlfile = new FileStream(dirname, FileMode.Create);

            }
            catch
            {
                throw new InvalidOperationException("XmlSaveNetwork: Fehler beim erstellen der Datei " + dirname);
            }

            // We did not throw a handled exception, so we have a file stream
            DataSet network = new DataSet(m_XmlNetworkName); // Generate a dataset for saving
            // define table for elements
            network.Tables.Add(m_XmlNodelistName); //Nodes

            // These column names are the ones XmlLoadNetwork reads back. The columns are given no
            // type, so DataColumn stores strings, and the load parses each value again with
            // int.Parse or ulong.Parse.
            network.Tables[m_XmlNodelistName].Columns.Add("Typ");
            network.Tables[m_XmlNodelistName].Columns.Add("Id");
            network.Tables[m_XmlNodelistName].Columns.Add("Ports");
            network.Tables[m_XmlNodelistName].Columns.Add("MTBF");
            network.Tables[m_XmlNodelistName].Columns.Add("MTTR");
            network.Tables[m_XmlNodelistName].Columns.Add("Name");
            network.Tables[m_XmlNodelistName].Columns.Add("ElementHash");
            // define table for connections
            network.Tables.Add(m_XmlConnlistName); //Nodes
            // The connection table repeats the device columns and adds the two ends and PathCost,
            // so one Connection fits in one row.
            network.Tables[m_XmlConnlistName].Columns.Add("Typ");
            network.Tables[m_XmlConnlistName].Columns.Add("Id");
            network.Tables[m_XmlConnlistName].Columns.Add("Ports");
            network.Tables[m_XmlConnlistName].Columns.Add("MTBF");
            network.Tables[m_XmlConnlistName].Columns.Add("MTTR");
            network.Tables[m_XmlConnlistName].Columns.Add("Name");
            network.Tables[m_XmlConnlistName].Columns.Add("ElementHash");
            network.Tables[m_XmlConnlistName].Columns.Add("SrcPort");
            network.Tables[m_XmlConnlistName].Columns.Add("SrcId");
            network.Tables[m_XmlConnlistName].Columns.Add("DstPort");
            network.Tables[m_XmlConnlistName].Columns.Add("DstId");
            network.Tables[m_XmlConnlistName].Columns.Add("PathCost");

            //Fill nodes

            IDictionaryEnumerator listenum = GetElementEnum();
            Element el;
            DataRow dr;
            // Rows follow hashtable enumeration order, not ID order; the load does not depend on
            // row order.
            while (listenum.MoveNext())
            {
                if (listenum.Value != null)
                {
                    el = (Element)listenum.Value;
                    dr = network.Tables[m_XmlNodelistName].NewRow();
                    // The device type is stored as its integer value, and XmlLoadNetwork casts
                    // that integer back to Element.DeviceType.
                    dr["Typ"] = (int) el.GetTyp();
                    dr["Id"] = el.GetID();
                    dr["Ports"] = el.GetPorts();
                    dr["MTBF"] = el.GetMTBF();
                    dr["MTTR"] = el.GetMTTR();
                    dr["Name"] = el.GetName();
                    dr["ElementHash"] = el.GetElementHash();
                    elementcount++;
                    network.Tables[m_XmlNodelistName].Rows.Add(dr);
                }
            }
            //Fill connections

            IDictionaryEnumerator connenum = GetConnectionEnum();
            while (connenum.MoveNext())
            {
                if (connenum.Value != null)
                {
                    Connection conn = (Connection)connenum.Value;

                    if (conn != null)
                    {
                        dr = network.Tables[m_XmlConnlistName].NewRow();
                        dr["Typ"] = (int)conn.GetTyp();
                        dr["Id"] = conn.GetID();
                        dr["Ports"] = conn.GetPorts();
                        dr["MTBF"] = conn.GetMTBF();
                        dr["MTTR"] = conn.GetMTTR();
                        dr["Name"] = conn.GetName();
                        dr["ElementHash"] = conn.GetElementHash();
                        // A connection with a missing end is saved with -1 ports and
                        // ulong.MaxValue IDs; XmlLoadNetwork loads such rows without ends.
                        if ((conn.Ausgang != null) && (conn.Eingang != null))
                        {
                            // The Eingang end is written as Src and the Ausgang end as Dst.
                            // XmlLoadNetwork passes Src and Dst to CommitConnection in the same
                            // order, so both ends come back on the same sides.
                            dr["SrcPort"] = conn.Eingang.PortNr;
                            dr["SrcId"] = conn.Eingang.ConnectedTo.GetID();
                            dr["DstPort"] = conn.Ausgang.PortNr;
                            dr["DstId"] = conn.Ausgang.ConnectedTo.GetID();
                            dr["PathCost"] = conn.PathCost;
                        }
                        else
                        {
                            dr["SrcPort"] = -1;
                            dr["SrcId"] = ulong.MaxValue;
                            dr["DstPort"] = -1;
                            dr["DstId"] = ulong.MaxValue;
                            dr["PathCost"] = -1;
                        }
                        network.Tables[m_XmlConnlistName].Rows.Add(dr);
                    }
                }
            }

            // Write the file only if there are nodes in the network
            // no need to save a file that is empty
            if (elementcount > 0)
            {
                // With no devices the stream is closed without writing anything. This leaves a
                // zero-length file, even when the network has connections.
                try
                {
                    network.WriteXml(xmlfile);
                }
                catch
                {
                    // The stream is closed before rethrowing, so the file handle is released even
                    // when WriteXml fails.
                    xmlfile.Close();
                    throw new InvalidOperationException("XmlSaveNetwork: Datei konnte nicht geschrieben werden");
                }
            }
            try
            {
            // An error while closing is ignored; the data has already been written or skipped by
            // this point.
            xmlfile.Close();
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Writes two CSV files with quoted headers and unquoted values separated by semicolons.
        /// CSVImportNetwork accepts both quoted and unquoted headers. The device type is written by
        /// string concatenation, which uses the enum name, and the import later matches it by
        /// substring. Only connections with both ends and both devices set are exported, so a round
        /// trip drops connections that have a missing end.
        /// </summary>
        public void CSVExportNetwork(string dirnamedevice, string dirnameconnection)
        {

            if ((dirnamedevice == null) || (dirnamedevice.Length == 0))
            {
                throw new InvalidOperationException("CSVExportNetwork: Datei oder Verzeichnis ungültig!");
            }
            // Only the device path is checked here; a bad connection path shows up as the
            // CreateText failure below.
            if (m_Verbindungen == null || m_Elemente == null)
            {
                throw new InvalidOperationException("CSVExportNetwork: Fehler beim erstellen der Datei!");
            }
            StreamWriter devicefile = null;
            StreamWriter connectionfile;
            // Both files are created before any writing, so if either one cannot be opened,
            // nothing is written.
            try
            {
                // First try to create a file
                devicefile = File.CreateText(dirnamedevice);
                // If the second file cannot be created, the first is closed again.
                connectionfile = File.CreateText(dirnameconnection);
            }
            catch
            {
                // The device file may already exist and be open when the connection file fails; it
                // is closed so the handle is not kept.
                if (devicefile != null)
                {
                    devicefile.Close();
                }
                throw new InvalidOperationException("CSVExportNetwork: Datei konnte nicht geschrieben werden ");
            }
            // if we reached this point, we don't need to catch exceptions any more
            // header for devices
            
            devicefile.WriteLine("\"Typ\";\"Name\";\"ID\";\"MTBF\";\"MTTR\";\"Ports\"");
            //Fill nodes
            IDictionaryEnumerator listenum = GetElementEnum();
            Element el;
            // Devices are written in hashtable order. The column order Typ, Name, ID, MTBF, MTTR,
            // Ports matches the header above.
            while (listenum.MoveNext())
            {
                if (listenum.Value != null)
                {
                    el = (Element)listenum.Value;
                    // Values are written without quotes, and the import strips any quotes it finds
                    // before parsing.
                    devicefile.WriteLine(
                        el.GetTyp() + ";" +
                        el.GetName() + ";" +
                        el.GetID() + ";" +
                        el.GetMTBF() + ";" +
                        el.GetMTTR()+ ";" +
                        el.GetPorts()
                        );
                    
                }
            }
            // Header for connections

            connectionfile.WriteLine("\"ID\";\"Name\";\"Gerät A\";\"Port A\";\"Gerät B\";\"Port B\";\"MTBF\";\"MTTR\"");
            // Connection rows give the ID, the name, then device ID and port for end A (Eingang)
            // and end B (Ausgang), then MTBF and MTTR. These are the headers that CSVImportNetwork
            // looks up.
            IDictionaryEnumerator connenum = GetConnectionEnum();
            Connection conn;
            while (connenum.MoveNext())
            {
                if (connenum.Value != null)
                {
                    conn = (Connection)connenum.Value;
                    // Every link in the chain is checked, because a connection whose end or device
                    // is missing cannot produce the device IDs that the row needs.
                    if ((conn != null) && (conn.Eingang != null) && (conn.Ausgang != null) && 
                        (conn.Ausgang.ConnectedTo != null) && (conn.Eingang.ConnectedTo != null))
                    {
                       connectionfile.WriteLine(
                            conn.GetID() + ";" +
                            conn.GetName() + ";" +
                            conn.Eingang.ConnectedTo.GetID() + ";" +
                            conn.Eingang.PortNr.ToString() + ";" +
                            conn.Ausgang.ConnectedTo.GetID() + ";" +
                            conn.Ausgang.PortNr.ToString() + ";" +
                           conn.GetMTBF() + ";" +
                           conn.GetMTTR()
                            );
                    }
                }
            }
            
            // Errors while closing are ignored.
            try
            {
            devicefile.Close();
            connectionfile.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Not exception safe Import routin for csv's. We do not try to repair or import fuziness. 
        /// Errors will exit the whole routine
        /// 
        /// Routine will assume that all connections are in the connection list! 
        /// No eingang/ausgang checking takes place here. Also the import will
        /// only import what it finds in the connectionfile
        /// 
        /// Dictionary ID generation is dependant on the order of rows: every ID that
        /// exceeds int32.max (2147483647) is replaced by the next free index, starting at 0.
        /// Such IDs must be unique in the device list and are looked up again for the connections.
        /// </summary>
        /// <param name="DevFilename">Filename for deviceFile, retrieved via openFileDevice</param>
        /// <param name="ConFilename">Filename for connectionFile, retrieved via openfileConnection</param>
        public void CSVImportNetwork(string DevFilename, string ConFilename)
        {
            // Maps every device ID above Int32.MaxValue to a compact index, handed out in row
            // order. For example, the first large ID such as 3000000000 becomes 0 and the next
            // becomes 1. The connection loop uses the same map to translate its endpoints. Keys
            // are boxed ulong and values are boxed int.
            Hashtable idlookup = new Hashtable();
            // Key is a 64bit integer, Value the index

            int unique = 0;
    
            // both files present ?
    
            if (((DevFilename == null) || (DevFilename.Length <= 0)) ||
                 ((ConFilename == null) || (ConFilename.Length <= 0)))
            {
                throw new InvalidOperationException("CSVImportNetwork: Datei oder !");
            }
            
            // Both files must exist before anything is cleared.
            if (!File.Exists(DevFilename) || !File.Exists(ConFilename))
            {
                throw new IOException("CSVImportNetwork: Datei nicht gefunden!");
            }

            CSVParser csvparser = new CSVParser();

            if (m_Elemente != null)
            {
                // The tables are cleared before parsing. An import that throws halfway therefore
                // leaves the devices and connections added up to that point, not the previous
                // network.
                m_Elemente.Clear();
            }
            if (m_Verbindungen != null)
            {
                m_Verbindungen.Clear();
            }
            // Every exception in this block reaches the catch at the end, which rethrows it as
            // InvalidOperationException carrying only the original message. Callers therefore see
            // one exception type whatever went wrong.
            try
            {
                // Columns are looked up below by header name, first with the surrounding quotes
                // and then without, so the name of each column is the header text as it appears in
                // the file.
                DataTable reader = csvparser.GetDataTable(DevFilename, ';');  // the parser
                DataTable connreader = csvparser.GetDataTable(ConFilename, ';');  // the parser

                // Each table needs at least two rows; a table with a single row is rejected as
                // empty.
                if (reader.Rows.Count <= 1 || connreader.Rows.Count <= 1)
                {
                    throw new InvalidOperationException("CSVImportNetwork: Netzwerk- oder Geräteliste leer");
                }
                // Each row becomes one Element. Any failure in a row aborts the whole import.
                foreach(DataRow row in reader.Rows)
                {
                    // loop to retrieve values. The cast might throw 
                    string ipadd;
                    string id;
                    string typ;
                    string name;
                    string mtbf;
                    string mttr;
                    string ports;
                    ipadd = "";
                    id = "";
                    typ = "";
                    name = "";
                    // MTBF, MTTR and Ports default to "0" when neither the quoted nor the unquoted
                    // column exists.
                    mtbf = "0";
                    mttr = "0";
                    ports = "0";

                   
                   // The fast path needs all three quoted headers. If any lookup fails (a missing
                   // column throws ArgumentException, and a DBNull cell fails the string cast),
                   // each column is tried again separately below.
                   try
                   {
                       ipadd = (string)row["\"IP-Adresse\""];
                       typ = (string)row["\"Typ\""];
                       name = (string)row["\"Name\""];
                   }
                   catch
                   {
                        // The address column is tried without quotes first. If it is missing, the
                        // ID column is tried unquoted and then quoted, and ipadd stays empty so
                        // that the ID is used.
                        try
                        {
                            ipadd = (string)row["IP-Adresse"];
                        }
                        catch
                        {
                            try
                            {
                                id = (string)row["ID"];
                                ipadd = "";
                            }
                            catch
                            {
                                // If neither form of ID exists, this throws and aborts the import.
                                id = (string)row["\"ID\""];
                                ipadd = "";
                            }
                        }
                        try
                        {
                            typ = (string)row["Typ"];
                        }
                        catch
                        {
                            typ = (string)row["\"Typ\""];
                        }
                        try
                        {
                            name = (string)row["Name"];
                        }
                        catch
                        {
                            name = (string)row["\"Name\""];
                        }

                    }

                    // A value that was read before a failure is kept. If the quoted MTBF exists
                    // but the quoted MTTR does not, MTBF keeps the quoted value while MTTR comes
                    // from the unquoted try or stays "0".
                    try
                    {
                        mtbf = (string)row["\"MTBF\""];
                        mttr = (string)row["\"MTTR\""];
                        ports = (string)row["\"Ports\""];
                    }
                    catch
                    {
                        try
                        {
                            mtbf = (string)row["MTBF"];
                            mttr = (string)row["MTTR"];
                            ports = (string)row["Ports"];
                        }
                        catch
                        {
                        }
                    }
                    // A row needs an address or an ID, a type of at least three characters and a
                    // name. Lengths are measured before the quotes are stripped, so the quote
                    // characters count.
                    if (((ipadd.Length < 1) && (id.Length < 1)) || ((typ.Length < 3) || (name.Length < 1)))
                    {
                        throw new InvalidOperationException("CSVImportNetwork: Ungültiger Eintrag! IP-Adresse, Typ or Name ist leer.");
                    }

                    // The type is chosen by case-insensitive substring, and the first match wins
                    // in the order pnk, abk, switch, kabel, funk. For example, "Kabel-Switch"
                    // becomes "Switch", and a type matching none of them becomes "Network Device".
                    String sdtyp;
                    // Parse Typ

                    if (typ.ToLower().Contains("pnk"))
                    {
                        sdtyp = "PNK";
                    }
                    else if (typ.ToLower().Contains("abk"))
                    {
                        sdtyp = "ABK";
                    }
                    else if (typ.ToLower().Contains("switch"))
                    {
                        sdtyp = "Switch";
                    }
                    else if (typ.ToLower().Contains("kabel"))
                    {
                        sdtyp = "Kabel";
                    }
                    else if (typ.ToLower().Contains("funk"))
                    {
                        sdtyp = "Funkstrecke";
                    }
                    else
                    {
                        sdtyp = "Network Device";
                    }

                    ulong cipherid;

                    // The address is used when present. Otherwise the ID column is parsed as an
                    // unsigned number after quotes are removed.
                    try
                    {
                        string clean = ipadd.Replace("\"", "");
                        if (clean == "")
                        {
                            cipherid = ulong.Parse(id.Replace("\"", ""));
                        }
                        else
                        {
                            cipherid = CSVParser.IpToUint64(IPAddress.Parse(clean));
                        }

                        // IDs above Int32.MaxValue are replaced by the next index from idlookup. A
                        // remapped ID can then equal an ID given directly in the file; for
                        // example, a large ID remapped to 0 plus a row with ID 0 is caught by the
                        // duplicate check further down.
                        if (cipherid > Int32.MaxValue)
                        {

                            // A large ID may appear only once in the device list, because
                            // connections are resolved through this map.
                            if (idlookup.Contains(cipherid))
                            {
                               throw new InvalidDataException("ID " + cipherid + " kann nicht doppelt ins Wörterbuch eingetragen werden");
                            }
                            // The original ID is remembered with its new index before the local ID
                            // is replaced.
                            idlookup[cipherid] = unique;
                            cipherid = (ulong)unique;
                            unique++;

                        }
                     }
                     catch
                     {
                        // This catch also catches the duplicate error thrown above, so a duplicate
                        // large ID is reported with this parse message.
                        throw new InvalidDataException("Die ID konnte nicht in eine Zahl gewandelt werden");
                     }

                    // Quotes are removed only from the name; the other fields have theirs removed
                    // inside each Parse call.
                    name=name.Replace("\"","");
                    int umttr;
                    try
                    {
                        // Int32.Parse uses the current culture and rejects empty strings and
                        // fractions, so MTTR must be a whole number.
                        umttr = Int32.Parse(mttr.Replace("\"", ""));
                    }
                    catch
                    {
                        throw new InvalidDataException("MTTR des Elements " + name + " konnte nicht in eine Zahl gewandelt werden");
                    }

                    int umtbf;

                    try
                    {
                        umtbf = Int32.Parse(mtbf.Replace("\"", ""));
                    }
                    catch
                    {
                        throw new InvalidDataException("MTBF des Elements " + name + " konnte nicht in eine Zahl gewandelt werden");
                    }

                    int uport;

                    try
                    {
                        uport = Int32.Parse(ports.Replace("\"", ""));
                    }
                    catch
                    {
                        throw new InvalidDataException("Port des Elements " + name + " konnte nicht in eine Zahl gewandelt werden");
                    }
                    // Checked after remapping, so both literal duplicates and remapped IDs that
                    // collide with small ones are rejected.
                    if (m_Elemente.Contains(cipherid))
                    {
                        throw new InvalidDataException("CSVImport: IP-Adresse (ID) doppelt vergeben!");
                    }
                    // Device parsed through
                    m_Elemente.Add(cipherid, new Element(DeviceTypes.GetTypeFor(sdtyp), cipherid, uport, umtbf, umttr, name,true));
                }
                // Parse connection table.The connection table must contain all devices in the connection. 
                // No consistency chek is performed. Please make sure all devices are present in the device list.
                string srcraw;
                string dstraw;
                string srcportraw;
                string dstportraw;
                string connname;
                string mtbfraw;
                string mttrraw;
                string connectionid_raw;
                ulong srcnativeid;
                int srcport;
                ulong dstnativeid;
                int dstport;
                ulong connectionid;
                int connectionMTTR;
                int connectionMTBF;

                // Each row becomes one Connection. The endpoint devices must already have been
                // loaded from the device file.
                foreach(DataRow connrow in connreader.Rows)
                {
                    // MTBF and MTTR default to "0" and the ID defaults to empty, because these
                    // columns are optional.
                    mtbfraw = "0";
                    mttrraw = "0";
                    connectionid_raw = "";
                    // The fast path needs all five quoted headers; otherwise each one is tried
                    // separately, unquoted before quoted.
                    try
                    {
                        srcraw = (string)connrow["\"Gerät A\""];
                        dstraw = (string)connrow["\"Gerät B\""];
                        srcportraw = (string)connrow["\"Port A\""];
                        dstportraw = (string)connrow["\"Port B\""];
                        connname = (string)connrow["\"Name\""];
                    }
                    catch
                    {
                        // Several header spellings are tried in turn, and the last one that fails
                        // aborts the import.
                        try
                        {
                            // Trying to parse without double quotes
                            srcraw = (string)connrow["Gerät A"];
                            dstraw = (string)connrow["Gerät B"];
                        }
                        catch
                        {
                            // Spreadsheet tools may store the header as double mapped iso-8859-1 / utf-8
                            try
                            {
                                srcraw = (string)connrow["GerÃ¤t A"];
                                dstraw = (string)connrow["GerÃ¤t B"];
                            }
                            catch
                            {
                                srcraw = (string)connrow["\"GerÃ¤t A\""];
                                dstraw = (string)connrow["\"GerÃ¤t B\""];
                            }
                        }
                        // The port and name columns fall back independently of the device columns,
                        // so a file may mix quoted and unquoted headers.
                        try
                        {
                            srcportraw = (string)connrow["Port A"];
                        }
                        catch
                        {
                            srcportraw = (string)connrow["\"Port A\""];
                        }
                        try
                        {
                            dstportraw = (string)connrow["Port B"];
                        }
                        catch
                        {
                            dstportraw = (string)connrow["\"Port B\""];
                        }
                        try
                        {
                            connname = (string)connrow["Name"];
                        }
                        catch
                        {
                            connname = (string)connrow["\"Name\""];
                        }
                    }
                    
                    // Missing MTBF and MTTR columns leave "0", and a zero value is later rejected
                    // by ValidateNetwork unless that check is overridden.
                    try
                    {
                        mtbfraw = (string)connrow["\"MTBF\""];
                        mttrraw = (string)connrow["\"MTTR\""];
                    }
                    catch
                    {
                        try
                        {
                            mtbfraw = (string)connrow["MTBF"];
                            mttrraw = (string)connrow["MTTR"];
                        }
                        catch
                        {
                        }
                    }
                    // The connection ID is optional. An empty value makes the code derive one from
                    // the endpoints below.
                    try
                    {
                        connectionid_raw = (string)connrow["ID"];
                    }
                    catch
                    {
                        try
                        {
                            connectionid_raw = (string)connrow["\"ID\""];
                        }
                        catch
                        {
                            connectionid_raw = "";
                        }
                    }

                    // Lengths are measured before quotes are removed, so a field made only of
                    // quotes passes this check.
                    if ((srcraw.Length < 1) || (dstraw.Length < 1) || (srcportraw.Length < 1) || (dstportraw.Length < 1) || (connname.Length < 1))
                    {
                        throw new InvalidOperationException("CVSImportNetwork: Quell- oder Zielgeräte nicht vollständig (Keine IP oder fehlerhafte Portbelegung)");
                    }

                    connname = connname.Replace("\"", "");

                    //Check Id's
                    srcnativeid = 0;
                    try
                    {
                        if (srcraw.Contains(".") || srcraw.Contains(":"))
                        {
                            srcnativeid = CSVParser.IpToUint64(IPAddress.Parse(srcraw.Replace("\"", "")));
                        }
                        else
                        {
                            srcnativeid = ulong.Parse(srcraw.Replace("\"", ""));
                        }

                        if (srcnativeid > Int32.MaxValue)
                        {

                            if (!idlookup.Contains(srcnativeid))
                            {
                                throw new InvalidDataException("SRCID " + srcnativeid + " kann nicht im Wörterbuch gefunden werden");
                            }
                            // The map stores boxed int values, so the value must be unboxed as int
                            // before widening to ulong; unboxing straight to ulong would throw
                            // InvalidCastException.
                            srcnativeid = (ulong)(int)idlookup[srcnativeid];
                        }
                    }
                    catch (System.Exception)
                    {
                        throw new InvalidDataException("Source ID  " + srcraw + " konnte nicht in eine Zahl gewandelt werden");
                    }

                    try
                    {
                        // Destination and both ports share this try, so a bad port number is
                        // reported with the destination message.
                        if (dstraw.Contains(".") || dstraw.Contains(":"))
                        {
                            dstnativeid = CSVParser.IpToUint64(IPAddress.Parse(dstraw.Replace("\"", "")));
                        }
                        else
                        {
                            dstnativeid = ulong.Parse(dstraw.Replace("\"", ""));
                        }

                        if (dstnativeid > Int32.MaxValue)
                        {

                            if (!idlookup.Contains(dstnativeid))
                            {
                                throw new InvalidDataException("DSTID " + dstnativeid + " kann nicht im Wörterbuch gefunden werden");
                            }

                            dstnativeid = (ulong)(int)idlookup[dstnativeid];
                        }

                        // Dots are removed before parsing, so "12." reads as 12 and "1.2" reads as
                        // 12 as well.
                        srcport = Int32.Parse(srcportraw.Replace("\"", "").Replace(".", ""));
                        dstport = Int32.Parse(dstportraw.Replace("\"", "").Replace(".", ""));
                    }
                    catch
                    {
                        throw new InvalidDataException("Destination ID  " + dstraw + " konnte nicht in eine Zahl gewandelt werden");
                    }

                    // Without an explicit ID, the ID is the XOR of the two endpoint IDs; for
                    // example, endpoints 3 and 5 give 6. Endpoints 4 and 4 would give 0.
                    connectionid = 0;
                    try
                    {   if (connectionid_raw == "")
                        {
                            // If no ID is present, try to consruct one out of connections
                            connectionid = srcnativeid ^ dstnativeid;
                        }
                        else
                        {
                            connectionid = ulong.Parse(connectionid_raw.Replace("\"", ""));
                        }
                        
                        // A value above Int32.MaxValue falls back to 0, and the search below moves
                        // it up to the first free ID.
                        if (connectionid > Int32.MaxValue)
                        {
                            // IDs beyond the int range are not used, the next free ID is searched below
                            connectionid = 0;
                        }
                    }
                    catch
                    {
                        throw new InvalidDataException("Verbindungs ID  " + connectionid + " konnte nicht in eine Zahl gewandelt werden");
                    }
                    // Now check for connection integrity !
                    connectionMTTR = Int32.Parse(mttrraw.Replace("\"", ""));
                    // These two parses are outside any local try. A non-numeric value goes
                    // straight to the outer catch with the parser's own message. The following
                    // loop then increases the ID until it matches no device and no connection; for
                    // example, devices 0 to 9 and derived ID 6 give 10.
                    connectionMTBF = Int32.Parse(mtbfraw.Replace("\"", ""));
                    

                    //Check if the connection ID is already present
                    while ( 
                            m_Elemente.ContainsKey(connectionid)              // Collides with device ID
                            ||
                            m_Verbindungen.ContainsKey(connectionid)   // A Connection is already present, so we assume an input error.
                          ) 
                    {
                        // let it wrap to zero, but be aware of more than 4 billion devices in on network
                        if (connectionid < ulong.MaxValue - 1)
                        {
                            connectionid++;
                        }
                        else
                        {
                            connectionid = 0;
                        }
                    }


                    // Both endpoints must already be devices. This is checked only after an ID has
                    // been picked, but before anything is added for this row.
                    if ((!m_Elemente.Contains(srcnativeid)) || (!m_Elemente.Contains(dstnativeid)))
                    {
                        throw new InvalidDataException("CSVImportNetwork: Fehler beim herstellen der Verbindung, Quell oder Zielgerät nicht vorhanden");
                    }
                    // Connection has been parsed through
                    m_Verbindungen.Add(connectionid, new Connection(connectionid,connectionMTBF,connectionMTTR,connname));

                    // A device's port count grows to fit the highest port used. For example, a
                    // device with 4 ports that is connected on port 6 is changed to 6 ports.
                    if (srcport > ((Element)m_Elemente[srcnativeid]).GetPorts())
                    {
                        ((Element)m_Elemente[srcnativeid]).SetPorts(srcport);
                    }
                    if (dstport > ((Element)m_Elemente[dstnativeid]).GetPorts())
                    {
                        ((Element)m_Elemente[dstnativeid]).SetPorts(dstport);
                    }

                    // The connection was added to m_Verbindungen just above, which
                    // CommitConnection requires, because it looks the connection up by ID.
                    CommitConnection(GetElementByID(srcnativeid), srcport, GetElementByID(dstnativeid), dstport, connectionid);
                }

            }
            catch (Exception e)
            {
                // if we got here, we have an invalid file and do not need it
                throw new InvalidOperationException(e.Message);
            }
        }
        /// <summary>
        /// Loads an xml file in dataset format and import it to the in memory network structure
        /// </summary>
        /// <param name="filename">Filename of the xml file. The file is supposed to exist already</param>
        public void XmlLoadNetwork(string filename)
        {
            // A null or empty name, or a file that does not exist, returns without any change or
            // error.
            if ((filename == null) || (filename.Length <= 0))
            {
                return;
            }
            if (File.Exists(filename))
            {
                FileStream file = null;
                try
                {
                    // Opened read-only; only an open failure is reported here.
                    file = File.Open(filename, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    throw new InvalidOperationException("XmlLoadNetwork: Datei konnte nicht geöffnet werden!");
                }
                // if we did not throw an exception up to here, we can continue
                DataSet network = new DataSet(m_XmlNetworkName);
                try
                {
                    // ReadXml infers the schema, so all columns come back as strings; the casts to
                    // string below rely on that.
                    network.ReadXml(file);
                }
                catch
                {
                    file.Close();
                    throw new InvalidOperationException("XmlLoadNetwork: Datei konnte nicht gelesen werden!");
                }
                // The file is no longer needed once the DataSet has been filled.
                file.Close();
                //Ok, file parsed through, lets import
                if (m_Elemente == null)
                {
                    m_Elemente = new Hashtable(); // initialize
                }
                if (m_Verbindungen == null)
                {
                    m_Verbindungen = new Hashtable(); // initialize
                }
                // The tables are not cleared, so loading into a non-empty network adds to it. A
                // repeated ID makes Hashtable.Add throw ArgumentException, which is not wrapped.
                // The table names must match the Xml*Name properties that were in effect when the
                // file was saved.
                if ( (network.Tables[m_XmlNodelistName] != null) && (network.Tables[m_XmlNodelistName].Rows.Count > 0 ))
                {
                    // import all elements
                    foreach (DataRow dr in network.Tables[m_XmlNodelistName].Rows)
                    {
                        // devices are not marked as system element, but as imported
                        m_Elemente.Add(ulong.Parse(((string)dr["Id"])), new Element((Element.DeviceType)int.Parse(((string)dr["Typ"])), // DevType
                                                                               ulong.Parse(((string)dr["Id"])), // ID
                                                                               int.Parse(((string)dr["Ports"])), // Ports
                                                                               int.Parse(((string)dr["MTBF"])), //MTBF
                                                                               int.Parse(((string)dr["MTTR"])), //MTTR
                                                                               ((string)dr["Name"]), // Name
                                                                               true) // Is device marked?
                                       );
                    } 
                }
                // Connections are added before their ends are set, because CommitConnection looks
                // each connection up by ID.
                if ((network.Tables[m_XmlConnlistName] != null) && (network.Tables[m_XmlConnlistName].Rows.Count > 0 ))
                {
                    foreach (DataRow dr in network.Tables[m_XmlConnlistName].Rows)
                    {
                        // imported elements always are default elements and are able to be deleted
                        m_Verbindungen.Add(ulong.Parse(((string)dr["Id"])), new Connection(ulong.Parse(((string)dr["Id"])), //id
                                                                                 int.Parse(((string)dr["MTBF"])), //MTBF
                                                                                 int.Parse(((string)dr["MTTR"])), //MTTR
                                                                                 ((string)dr["Name"])) //Name
                                       );
                        // A saved incomplete connection (ulong.MaxValue IDs) keeps no ends.
                        if (ulong.Parse((string)dr["SrcId"]) != ulong.MaxValue && ulong.Parse((string)dr["DstId"]) != ulong.MaxValue)
                        {
                            // Unknown device IDs give null from GetElementByID, and
                            // CommitConnection then throws, so every Src and Dst must be in the
                            // element table just loaded.
                            CommitConnection(GetElementByID(ulong.Parse(((string)dr["SrcId"]))), // src element
                                int.Parse(((string)dr["SrcPort"])), // src elements port  
                                GetElementByID(ulong.Parse(((string)dr["DstId"]))),// dst element
                                int.Parse(((string)dr["DstPort"])), // Dst elements port
                                ulong.Parse(((string)dr["Id"]))); // Connection id also needed
                        }
                    }
                }
                // Repair mode removes ends that have no device. It still throws if a connected end
                // has a negative port.
                ValidateConnections(true);
            }
        }
        /// <summary>
        /// Write a logfile for debugging and documentation puposes
        /// 
        /// Not exception safe
        /// </summary>
        /// <param name="filename">Logging file. If it exists, it will be overwritten</param>
        public void WriteLogfile(string filename)
        {
            // CreateText overwrites an existing file, and an error while creating it is thrown to
            // the caller.
            StreamWriter sr1 = File.CreateText(filename);
            try
            {
                WriteLogfile(sr1);
            }
            finally
            {
                // The writer is closed even when logging throws part of the way through.
                sr1.Close();
            }
        }


        /// <summary>
        /// Writes nodes, connections, connection ends and the paths of the last FindSortedPaths
        /// call. Each m_wege entry alternates Element and Connection; a Connection is an Element
        /// too. A null writer returns without writing.
        /// </summary>
        public void WriteLogfile(StreamWriter sr1)
        {
            if (sr1 == null)
            {
                return;
            }
            string version;
            try
            {
                // A version that cannot be read is logged as "(0)" instead of stopping the log.
                version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch
            {
                version = "(0)";
            }
            sr1.WriteLine("Network Availability, Logfile " + version);
            
            sr1.WriteLine("Date: " + DateTime.Now.ToString());

            IDictionaryEnumerator enu = GetElementEnum();
            sr1.WriteLine("******************************************Nodes******************************************\n");
            Element ele;
            while (enu.MoveNext())
            {
                // Unlike the save routines, the values are not checked for null here; every table
                // entry must be an Element.
                ele = (Element)enu.Value;
                sr1.WriteLine("ID: " + ele.GetID().ToString() + "\tType: " + Localization.Translate(ele.GetTyp()) + 
                    "\tName: " + ele.GetName() + "\t\tPorts: " + ele.GetPorts().ToString() + "\tMTTF: " + ele.GetMTBF().ToString() +
                    "\tMTTR: " + ele.GetMTTR().ToString() + "\tSwitching: " + ele.AllowRouting + "\n");
            }
            sr1.WriteLine("*************************************Connections*****************************************\n");
            IDictionaryEnumerator conn;
            conn = GetConnectionEnum();
            Connection con;
            while (conn.MoveNext())
            {
                con = (Connection)conn.Value;
                sr1.WriteLine("ID: " + con.GetID().ToString() + "\tType: " + Localization.Translate(con.GetTyp()) +
                "\tName: " + con.GetName() + "\t\tPorts: " + con.GetPorts().ToString() + "\tMTTF: " + con.GetMTBF().ToString() +
                "\tMTTR: " + con.GetMTTR().ToString() + "\n");
            }
            sr1.WriteLine("******************************************Connections list*******************************\n");
            conn = GetConnectionEnum();
            Connection conp;

            while (conn.MoveNext())
            {
                conp = (Connection)conn.Value;
                // Only connections with both ends are listed, because the line needs both device
                // names.
                if ((conp.Eingang != null) && (conp.Ausgang != null))
                {
                    sr1.WriteLine("Source: " + conp.Eingang.ConnectedTo.GetName() + "\t\t\tPort: " +
                        conp.Eingang.PortNr.ToString() + "\tDestination: " + conp.Ausgang.ConnectedTo.GetName() + "\t\t\tPort: " + conp.AusgangsPort.ToString() + "\tConnection: " + conp.GetName());
                }
            }
            sr1.WriteLine("");
            sr1.WriteLine("******************************************Paths******************************************\n");
          
            // Paths exist only after FindSortedPaths has run; before that, the section stays
            // empty.
            if (m_wege != null)
            {
                for (int i = 0; i < m_wege.Count; i++)
                {
                    for (int j = 0; j < ((ArrayList)m_wege[i]).Count; j++)
                    {
                        // Each path alternates devices and connections, so every entry is written
                        // by name, giving output such as "S c1 A c2 D".
                        sr1.Write(((Element)((ArrayList)m_wege[i])[j]).GetName() + " ");
                    }
                    sr1.WriteLine("\n");
                }
                // The used count is at most 40 after trimming, while the total is the count before
                // sorting and trimming.
                sr1.WriteLine("\nUsed path count: " + m_wege.Count + " total paths found: " + m_AnzahlPfadeGefunden);
            }
        }

        /// <summary>
        /// Both tables are searched, so this reports whether the ID is taken by either a device or
        /// a connection.
        /// </summary>
        public bool ContainsElement(ulong id)
        {
            if (m_Elemente != null)
            {
                if (m_Elemente.Contains(id))
                {
                    return true;
                }
            }
            if (m_Verbindungen != null)
            {
                if (m_Verbindungen.Contains(id))
                {
                    return true;
                }
            }
            return false;  // element is not in here
        }


        /// <summary>
        /// The Hashtable indexer returns null for a missing key, so an unknown ID gives null rather
        /// than an exception.
        /// </summary>
        public Element GetElementByID(ulong id)
        {
            try
            {
                if (m_Elemente != null)
                {
                    return (Element)(m_Elemente[id]);
                }
                return null;
            }
            catch
            {
                // Any failure, such as a cast failure, is also turned into null.
                return null;
            }
        }
        public Connection GetConnectionByID(ulong id)
        {
            try
            {
                if (m_Verbindungen != null)
                {
                    return (Connection)(m_Verbindungen[id]);
                }
                return null; // unknown id
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Devices are checked before connections.
        /// </summary>
        public decimal GetAvailabilityByID(ulong id)
        {
            Element ele = GetElementByID(id);
            if (ele != null)
            {
                return ele.GetAvailability();
            }

            Connection conn = GetConnectionByID(id);
            if (conn != null)
            {
                return conn.GetAvailability();
            }

            // An unknown ID counts as fully available (1.0), so it does not lower a product of
            // availabilities.
            return 1.0M;
        }


        /// <summary>
        /// Deleting a device first clears both ends of every connection that touches it. Those
        /// connections stay in the table with no ends, and ValidateConnections(false) rejects them
        /// in PopulateMatrix until they are reconnected.
        /// </summary>
        public bool DeleteElement(ulong id)
        {
            if ((m_Elemente != null) && (m_Elemente.Contains(id) == true))
            {
                // Remove element form any connection
                RemoveElementFromConnection(id);
                // Removed only after the connections have been detached, because
                // RemoveElementFromConnection needs the object from the table.
                m_Elemente.Remove(id);
                return true;
            }
            if (m_Verbindungen == null)
            {
                return false;
            }
            if (m_Verbindungen.Contains(id) == true)
            {
                m_Verbindungen.Remove(id);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds or updates the object with this ID and returns true if the ID already existed. A
        /// type change moves the ID between tables as a new object, so any connection ends held by
        /// the old object are lost. For example, device 7 committed as Verbindung is detached,
        /// removed and re-added as a connection; the next block then finds connection 7 and applies
        /// CommitChanges to it as well.
        /// </summary>
        public bool CommitElement(Element.DeviceType Typ, ulong Id, int Ports, int MTBF, int MTRR, String Name, bool allowRouting)
        {
            bool willcommit = false;
            // case for elements
            if (m_Elemente != null)
            {
                if (m_Elemente.Contains(Id) == true)
                {
                    willcommit = true;
                    // The Ports argument is not passed to the Connection constructor, so a
                    // connection never keeps a port count from this call.
                    if (Typ != Element.DeviceType.Verbindung)
                    {
                        ((Element)m_Elemente[Id]).CommitChanges(Typ, Id, Ports, MTBF, MTRR, Name, allowRouting);
                    }
                    else
                    {
                        // The element is first detached from its connections, as in DeleteElement.
                        RemoveElementFromConnection(Id);
                        RemoveElement(Id);
                        AddConnection(new Connection(Id, MTBF, MTRR, Name));
                    }
                }
            }
            // Runs after the device block, so it can see a connection that the device block has
            // just created.
            if (m_Verbindungen != null)
            {
                if (m_Verbindungen.Contains(Id) == true)
                {
                    willcommit = true;
                    if (Typ == Element.DeviceType.Verbindung)
                    {
                        ((Connection)m_Verbindungen[Id]).CommitChanges(Typ, Id, Ports, MTBF, MTRR, Name,true); // Last parameter overridden
                    }
                    else
                    {
                        // RemoveConnection does not touch devices, and a device has no ends, so
                        // nothing else needs to be detached here.
                        RemoveConnection(Id);
                        AddElement(new Element(Typ, Id, Ports, MTBF, MTRR, Name, allowRouting));
                    }
                }
                // A new ID is added to the table that matches its type. This branch lies inside
                // the null check for m_Verbindungen, which the constructor makes non-null.
                if (!willcommit)
                {
                    if (Typ == Element.DeviceType.Verbindung)
                    {
                        AddConnection(new Connection(Id, MTBF, MTRR, Name));
                    }
                    else
                    {
                        AddElement(new Element(Typ, Id, Ports, MTBF, MTRR, Name, allowRouting));
                    }
                }
            }
            return willcommit;
        }

        /// <summary>
        /// Create a connection between two devices.
        /// This method will overwrite src/dst ports as well as connection ports
        /// </summary>
        /// <param name="source">Source device</param>
        /// <param name="destination">Destination/Target device</param>
        /// <param name="conn">Connection element</param>
        public void CommitConnection(Element source, int sourceport, Element destination, int destinationport, Connection conn)
        {
            if (source == null)
            {
                throw new InvalidOperationException("Source element not in list");
            }
            if (destination == null)
            {
                throw new InvalidOperationException("Destination element not in list");
            }
            if (conn == null)
            {
                throw new InvalidOperationException("Connection element not in list");
            }
            // Only the ID is passed on, so the Connection object must be the one stored in
            // m_Verbindungen under that ID.
            CommitConnection(source, sourceport, destination, destinationport, conn.GetID());
        }

        /// <summary>
        /// Create a connection between two devices
        /// This method will overwrite src/dst ports as well as connection ports
        /// </summary>
        /// <param name="source">Source device</param>
        /// <param name="destination">Destination/Traget device</param>
        /// <param name="connID">Id of conneciton</param>
        public void CommitConnection(Element source, int sourceport, Element destination, int destinationport, ulong connID)
        {
            if (source == null)
            {
                throw new InvalidOperationException("Source element not in list");
            }
            if (destination == null)
            {
                throw new InvalidOperationException("Destination element not in list");
            }
            // The indexer returns null for a missing key, so an unregistered ID is reported here
            // instead of causing a cast error. Any ends already set are overwritten, and no range
            // check is done on the ports.
            if (m_Verbindungen[connID] == null)
            {
                throw new InvalidOperationException("CommitConnection: Verbindung nicht gefunden!");
            }
            // Set src and dst devices in the connection
            ((Connection)m_Verbindungen[connID]).setSourceDevice(source, sourceport);
            ((Connection)m_Verbindungen[connID]).setDestinationDevice(destination, destinationport);
        }

        /// <summary>
        /// Ignored until FindSortedPaths has created m_wege.
        /// </summary>
        public void AddPathToList(ArrayList newpath)
        {
            if (m_wege == null)
            {
                return;
            }
            m_wege.Add(newpath);
        }

        /// <summary>
        /// Assumes both tables exist, which the constructor ensures.
        /// </summary>
        public bool NetworkIsEmpty()
        {
            if ((m_Elemente.Count == 0) && (m_Verbindungen.Count == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null element is ignored.
        /// </summary>
        public void AddElement(Element ele)
        {
            if (ele == null)
            {
                return;
            }
            // Only m_Elemente is checked for a duplicate; Hashtable.Add throws ArgumentException
            // on a repeated ID, while an ID already used by a connection is accepted here.
            m_Elemente.Add(ele.GetID(), ele);
        }
        /// <summary>
        /// Removes by ID, so a different instance with the same ID removes the stored object.
        /// Unlike DeleteElement, it leaves connection ends pointing at the removed device.
        /// </summary>
        public void RemoveElement(Element ele)
        {
            if (ele == null)
            {
                return;
            }
            if ((m_Elemente == null) || (m_Elemente.Contains(ele.GetID()) == false))
            {
                return;
            }
            // Removal happens only when the ID is present, so an unknown element is a no-op.
            m_Elemente.Remove(ele.GetID());
        }
        public void RemoveElement(ulong id)
        {
            if ((m_Elemente == null) || (m_Elemente.Contains(id) == false))
            {
                return;
            }

            m_Elemente.Remove(id);
        }
        /// <summary>
        /// A null connection is ignored.
        /// </summary>
        public void AddConnection(Connection conn)
        {
            if (conn == null)
            {
                return;
            }
            // Hashtable.Add throws ArgumentException when a connection with this ID already
            // exists.
            m_Verbindungen.Add(conn.GetID(), conn);
        }
        public void RemoveConnection(Connection conn)
        {
            if (conn == null)
            {
                return;
            }
            if ((m_Verbindungen == null) || (m_Verbindungen.Contains(conn.GetID()) == false))
            {
                return;
            }
            m_Verbindungen.Remove(conn.GetID());
        }
        public void RemoveConnection(ulong id)
        {
            if ((m_Verbindungen == null) || (m_Verbindungen.Contains(id) == false))
            {
                return;
            }

            m_Verbindungen.Remove(id);
        }

        /// <summary>
        /// The enumerator reads the live table. Adding or removing entries while it is in use makes
        /// MoveNext throw, and the order is not specified.
        /// </summary>
        public IDictionaryEnumerator GetElementEnum()
        {
            return m_Elemente.GetEnumerator();
        }

        public IDictionaryEnumerator GetConnectionEnum()
        {
            return m_Verbindungen.GetEnumerator();
        }

        /// <summary>
        /// The array is sized from Count and filled in enumeration order, so names line up with
        /// GetElementEnum order, not with IDs.
        /// </summary>
        public string[] GetElementNames()
        {
            IDictionaryEnumerator de_ele = GetElementEnum();
            string[] element_list = new string[m_Elemente.Count];
            int counter = 0;
            while (de_ele.MoveNext())
            {
                Element ele = (Element)de_ele.Value;
                element_list[counter] = ele.GetName();
                counter++;
            }
            return element_list;
        }

        public string[] GetConnectionNames()
        {
            IDictionaryEnumerator de_conn = GetConnectionEnum();
            string[] conn_list = new string[m_Verbindungen.Count];
            int counter = 0;
            while (de_conn.MoveNext())
            {
                Connection conn = (Connection)de_conn.Value;
                conn_list[counter] = conn.GetName();
                counter++;
            }
            return conn_list;
        }

        public int GetConnectionCount()
        {
            return m_Verbindungen.Count;
        }


        /// <summary>
        /// Appends to the caller's list without clearing it: first a "Leer" entry with
        /// ulong.MaxValue, then every connection, then the list is sorted with the item type's
        /// comparison.
        /// </summary>
        public ArrayList GetConnections(ref ArrayList devices, ulong current)
        {
            // displays all devices in the deviceedit windows sorted by name
            IDictionaryEnumerator enu = GetConnectionEnum();
            // ulong.MaxValue marks the "no selection" entry, matching the value GetPorts treats as
            // no device.
            devices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
            
            while (enu.MoveNext())
            {
                Connection aelement = (Connection)enu.Value;
                devices.Add(new ComboBoxDisplayItem(aelement.GetName(), aelement.GetID()));
            }
            // Just in case we cannot find a element: Add the one we are editing right now
            if ((devices.Count == 1) && (current != ulong.MaxValue))
            {
                // Reached only when the list holds just the "Leer" entry, which needs an empty
                // list from the caller and no connections; the edited connection is then offered
                // so that the box is not left empty.
                devices.Add(new ComboBoxDisplayItem(GetConnectionByID(current).GetName(), GetConnectionByID(current).GetID()));
            }
            devices.Sort();
            return devices;
        }

        /// <summary>
        /// 
        /// Returns all devices for the src parameter it can get via GetElementEnum
        /// </summary>
        /// <returns>An array of devices that can appear in the 'src' combobox</returns>
        public ArrayList GetSourceDevices(ref ArrayList devices, ulong current, bool filter)
        {
            // displays all devices in the deviceedit windows sorted by name
            IDictionaryEnumerator enu = GetElementEnum();
            // Every device is listed, followed by "Leer" with ulong.MaxValue, and the list is then
            // sorted.
            while (enu.MoveNext())
            {
                Element ele = (Element)enu.Value;
                devices.Add(new ComboBoxDisplayItem(ele.GetName(), ele.GetID()));
            }
            devices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
            devices.Sort();
            return devices;
        }

        /// <summary>
        /// Returns all devices for the dst parameter
        /// 
        /// Destination devices do not contain the same device that has been chosen as src device
        /// </summary>
        /// <returns>An array of devices that can appear in the 'dst' combobox</returns>
        public ArrayList GetDestinationDevicesFor(ref ArrayList devices, ulong myele, ulong current)
        {
            // displays all devices in the deviceedit windows sorted by name

            IDictionaryEnumerator enu = GetElementEnum();
            while (enu.MoveNext())
            {
                Element otheraelement = (Element)enu.Value;
                // Devices are compared by reference with the stored object for myele. If myele is
                // unknown, the indexer gives null and no device is left out.
                if (otheraelement != (Element)m_Elemente[myele])
                {
                    devices.Add(new ComboBoxDisplayItem(otheraelement.GetName(), otheraelement.GetID()));
                }
            }
            devices.Add(new ComboBoxDisplayItem("Leer", ulong.MaxValue));
            devices.Sort();
            return devices;
        }

        /// <summary>
        /// Starts from the device's port count and subtracts one for every connection end attached
        /// to this device, compared by reference. For example, 4 ports and 3 attached ends leave 1,
        /// so the result is true. A connection with both ends on the same device counts twice.
        /// </summary>
        public bool HasFreePorts(Element ele)
        {
            IDictionaryEnumerator conn_enu = GetConnectionEnum();
            int portcount = ele.GetPorts();
            while (conn_enu.MoveNext())
            {
                Connection aconn = (Connection)conn_enu.Value;
                // A connection with neither end set cannot occupy a port of any device.
                if ((aconn.Eingang != null) || (aconn.Ausgang != null))
                {
                    if ((aconn.Eingang != null) && (aconn.Eingang.ConnectedTo == ele))
                    {
                        portcount--;
                    }
                    if ((aconn.Ausgang != null) && (aconn.Ausgang.ConnectedTo == ele))
                    {
                        portcount--;
                    }
                }
            }
            // True while at least one port is left; the port numbers of the ends are not checked.
            return (portcount > 0);
        }

        /// <summary>
        /// Get all *free* ports of a device. This method will exclude any 
        /// Ports that are occupied by a connection
        /// </summary>
        /// <returns>Array of free ports to connect to</returns>
        public ArrayList GetFreePorts(ref ArrayList Ports, ulong ele, int currentport)
        {
            IDictionaryEnumerator conn_enu = GetConnectionEnum();
            // found[k] stands for port k+1, so valid port numbers run from 1 to the port count.
            // Any used PortNr above that count would index past the array; CSVImportNetwork raises
            // port counts to keep that from happening.
            int portcount = ((Element)m_Elemente[ele]).GetPorts(); // Number of known ports
            
            bool[] found = new bool[portcount];
            found.Initialize(); // init false mask
            while (conn_enu.MoveNext())
            {
                Connection aconn = (Connection)conn_enu.Value;
                if (aconn.Eingang != null)
                {
                    // Port 0 stands for "Leer", so ends on port 0 or below occupy nothing. Devices
                    // are matched by ID here, unlike HasFreePorts, which compares references.
                    if (aconn.Eingang.PortNr > 0)
                    {
                        if (aconn.Eingang.ConnectedTo.GetID() == ele)
                        {
                            // port is occupied
                            found[aconn.Eingang.PortNr - 1] = true;
                        }
                    }
                }
                if (aconn.Ausgang != null)
                {
                    if (aconn.Ausgang.PortNr > 0)
                    {
                        if (aconn.Ausgang.ConnectedTo.GetID() == ele)
                        {
                            // port is occupied
                            found[aconn.Ausgang.PortNr - 1] = true;
                        }
                    }
                }
            }
            // Ok, now add all free ports to the combobox
            
            for (int i = 0; i < portcount; i++)
            {
                if (!found[i])
                {
                    Ports.Add(new ComboBoxDisplayItem((i + 1).ToString(), (ulong)(i + 1)));
                }
            }
            // The port currently being edited is added only when no free port was added and the
            // caller's list was empty, so a fully used device still shows its own port.
            if ((Ports.Count == 0) && (currentport > 0))
            {
                Ports.Add(new ComboBoxDisplayItem(currentport.ToString(), (ulong)currentport));
            }
            // Value 0 is the "Leer" choice and matches the port-0 convention above.
            Ports.Add(new ComboBoxDisplayItem("Leer", 0));
            
            Ports.Sort();
            return Ports;
        }

        /// <summary>
        /// Get all ports for a device, but only if a device was the Id of a device
        /// that has been chosen from the source/destination combobox will be returned .
        /// </summary>
        /// <remarks>
        /// If no known device is found, "Leer" will be returned as a default (to avoid empty ports combobox)
        /// </remarks>
        public ArrayList GetPorts(ref ArrayList Ports, ulong ele)
        {
            // Lists every port from 1 to the port count, whether it is used or not. ulong.MaxValue
            // is the "Leer" device choice and gets only the "Leer" port.
            if ((ele != ulong.MaxValue) && m_Elemente.Contains(ele))
            {
                int counter = ((Element)m_Elemente[ele]).GetPorts();

                for (int i = 1; i <= counter; i++)
                {
                    Ports.Add(new ComboBoxDisplayItem(i.ToString(), (ulong)i));
                }
            }
            Ports.Add(new ComboBoxDisplayItem("Leer", 0)); // will change if it was not set 
            Ports.Sort();
            return Ports;
        }

        /// <summary>
        /// Returns the first connection that joins the two devices in either direction with both
        /// ports at 1 or more. With parallel connections, the one found first in enumeration order
        /// is returned.
        /// </summary>
        public Connection GetConnectionBetween(Element source, Element destination)
        {
            IDictionaryEnumerator enu_conn = GetConnectionEnum();
            Connection aconn;
            while (enu_conn.MoveNext())
            {
                aconn = (Connection)enu_conn.Value;
                // Ends on port 0 or below do not count as a real link.
                if ((aconn.Eingang != null) && (aconn.Ausgang != null) &&
                   (aconn.Eingang.PortNr >= 1) && (aconn.Ausgang.PortNr >= 1))
                {
                    if ((aconn.Eingang.ConnectedTo == source) && (aconn.Ausgang.ConnectedTo == destination))
                    {
                        return aconn;
                    }
                    else if ((aconn.Eingang.ConnectedTo == destination) && (aconn.Ausgang.ConnectedTo == source))
                    {
                        return aconn;
                    }
                }
            }
            // FindSortedPaths relies on this throw: every neighbouring pair in a path must be
            // joined by a connection with real ports, or the whole search fails.
            throw new InvalidOperationException("GetConnectionBetween: Keine Verbindung für " +
                source.GetName() + " und " + destination.GetName() + " gefunden");
        }

        /// <summary>
        /// Resolves the ID and clears the matching connections by reference.
        /// </summary>
        public void RemoveElementFromConnection(ulong id)
        {
            RemoveElementFromConnection(GetElementByID(id));
        }

        /// <summary>
        /// Clears both ends of every connection that touches the device, so the device at the other
        /// end is detached as well. Changing a Connection's fields does not change the hashtable
        /// itself, so enumeration can continue.
        /// </summary>
        public void RemoveElementFromConnection(Element Ele)
        {
            IDictionaryEnumerator enu_conn = GetConnectionEnum();
            while (enu_conn.MoveNext())
            {
                Connection aconn = (Connection)enu_conn.Value;
                if (((aconn.Eingang != null) && (aconn.Eingang.ConnectedTo == Ele)) ||
                    (((aconn.Ausgang != null) && (aconn.Ausgang.ConnectedTo == Ele))))
                {
                    // Both ends are dropped together, so the connection is left completely
                    // unconnected rather than half connected.
                    aconn.Eingang = null;
                    aconn.Ausgang = null;
                }
             }
        }

        /// <summary>
        /// Checks if a connection has free ports to connect to
        /// </summary>
        /// <param name="ele"></param>
        /// <returns></returns>
        public bool HasFreePorts(Connection ele)
        {
            // Finds the connection by reference in the table; a connection that is not registered
            // returns false.
            IDictionaryEnumerator enu = GetConnectionEnum();
            while (enu.MoveNext())
            {
                Connection achild = (Connection)enu.Value;

                // True when at least one end is free.
                if (ele == achild)
                {
                    if ((achild.Eingang == null) || (achild.Ausgang == null))
                    {
                        return true;
                    }
                    else
                    {
                        // Both connection ports are used
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Repair mode drops ends that have no device. Strict mode throws for any connection that
        /// lacks an end or a device. Both modes then require non-negative ports on connections
        /// whose Eingang is set. The method returns true or throws.
        /// </summary>
        private bool ValidateConnections(bool repair)
        {
            // Checks a few things for preconditions
            if ((m_Elemente == null) || (m_Verbindungen == null))
            {
                throw new InvalidOperationException("Validate Connections: Elemente oder Verbindungen Leer");
            }
            IDictionaryEnumerator enu = GetConnectionEnum();
            while (enu.MoveNext())
            {
                // Check if connection is complete and a element is connected
                if (repair)
                {
                    // Repair clears only the broken end; the other end stays as it is.
                    if ((((Connection)enu.Value).Eingang != null) && (((Connection)enu.Value).Eingang.ConnectedTo == null))
                    {
                        ((Connection)enu.Value).Eingang = null;
                    }
                    if ((((Connection)enu.Value).Ausgang != null) && (((Connection)enu.Value).Ausgang.ConnectedTo == null))
                    {
                        ((Connection)enu.Value).Ausgang = null;
                    }
                }
                else
                {
                    // In strict mode, every connection must be complete, because PopulateMatrix
                    // and GenerateNeighbourLists read both ends without null checks.
                    if ((((Connection)enu.Value).Eingang == null) || (((Connection)enu.Value).Ausgang == null) ||
                        (((Connection)enu.Value).Ausgang.ConnectedTo == null) || (((Connection)enu.Value).Eingang.ConnectedTo == null) || (enu == null))
                    {
                        throw new InvalidOperationException("Validate Connections: Unvollständige Verbindungsliste (leere Ein- oder Ausgänge)\nVerbindung " + 
                            ((Connection)enu.Value).GetName() +" ist unvollständig oder nicht belegt");
                    }
                }

                if (((Connection)enu.Value).Eingang != null)
                {
                    // Both port numbers are checked together whenever Eingang is present, even
                    // when Ausgang is missing after a repair.
                    if ((((Connection)enu.Value).EingangsPort < 0) || (((Connection)enu.Value).AusgangsPort < 0))
                    {
                        throw new InvalidDataException("Validate Connections: Verbindung" + ((Connection)enu.Value).GetName() + " hat ungültige Porteinträge");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds an n-by-n matrix for n devices and fills the two index maps in hashtable order.
        /// It throws if there are no connections (ResetRedundancy) or if any connection is
        /// incomplete (ValidateConnections). Every connection then fills both mirrored cells for
        /// its two endpoints.
        /// </summary>
        public bool PopulateMatrix()
        {
            // Create the configuration matrix and populates it with data
            // Create device lookup matrix
            m_VerbindungsMatrix = new Connection[m_Elemente.Count, m_Elemente.Count];
            // Position k in the matrix stands for the device ID in m_VerbindungsIndex[k], and
            // m_ReverseLookup maps that ID back to k.
            m_VerbindungsIndex = new ulong[m_Elemente.Count];
            m_ReverseLookup = new Dictionary<ulong, int>();

            IDictionaryEnumerator enu_el = GetElementEnum();
            IDictionaryEnumerator enu_conn = GetConnectionEnum();
            // Clear matrix
            for (int i = 0; i < m_Elemente.Count; i++)
            {
                for (int j = 0; j < m_Elemente.Count; j++)
                {
                    m_VerbindungsMatrix[i, j] = null;
                }
            }
            // Adressing and indexing elements
            int index = 0;
            while (enu_el.MoveNext())
            {
                m_VerbindungsIndex[index] = ((Element)enu_el.Value).GetID();
                m_ReverseLookup.Add(((Element)enu_el.Value).GetID(), index);
                index++;
            }
            // Redundancy counters are cleared, so repeated calls do not keep adding to them.
            ResetRedundancy();
            // Runs before the loop, which reads both ends without null checks.
            ValidateConnections(false);  // Checks for missing connections, but only once. 
            while (enu_conn.MoveNext())
            {
                // Initialize lookup matrix
                ulong eles = ((Connection)enu_conn.Value).Eingang.ConnectedTo.GetID();
                ulong elea = ((Connection)enu_conn.Value).Ausgang.ConnectedTo.GetID();
                // m_ReverseLookup throws KeyNotFoundException if an end points at a device that is
                // no longer in the table. For a second connection between the same pair, in either
                // direction, the mirrored fill means the cell is already set, so only the first
                // connection's Redundanz is raised. For example, two cables between A and B leave
                // one matrix entry whose Redundanz is 1.
                if (m_VerbindungsMatrix[m_ReverseLookup[eles], m_ReverseLookup[elea]] == null)
                {
                    m_VerbindungsMatrix[m_ReverseLookup[eles], m_ReverseLookup[elea]] = (Connection)enu_conn.Value;
                    m_VerbindungsMatrix[m_ReverseLookup[elea], m_ReverseLookup[eles]] = (Connection)enu_conn.Value;
                }
                else
                {
                    // assumtion: Duplicate connection, increment connection cost
                    m_VerbindungsMatrix[m_ReverseLookup[eles], m_ReverseLookup[elea]].Redundanz += 1;
                }
            }
            return true;
        }


        /// <summary>
        /// For every connection, each end is added to the other's Neighbours, so parallel
        /// connections add a neighbour twice. Nothing here clears Neighbours first.
        /// </summary>
        public bool GenerateNeighbourLists()
        {
            // Generate neighbour lists
            ResetRedundancy();
            ValidateConnections(false);
            IDictionaryEnumerator enu_conn = GetConnectionEnum();
            while (enu_conn.MoveNext())
            {
                Element src = ((Connection)enu_conn.Value).Eingang.ConnectedTo;
                Element dst = ((Connection)enu_conn.Value).Ausgang.ConnectedTo;
                // Both directions are added, so the neighbour relation is symmetric.
                src.Neighbours.Add(dst);
                dst.Neighbours.Add(src);
            }
            return true;
        }


        /// <summary>
        /// Scans every device, then every connection, and remembers the last one whose MTBF or MTTR
        /// is zero or negative. Unless overridecheck is set, it then throws naming that ID; with
        /// overridecheck it always returns true.
        /// </summary>
        public bool ValidateNetwork(bool overridecheck)
        {
            // don't call this function always, only one time per calculation !!
            IDictionaryEnumerator enu = GetElementEnum();
            // ulong.MaxValue means no failure was found. For example, a bad device 5 and a bad
            // connection 9 give a message naming 9, because connections are scanned last.
            ulong err_id=ulong.MaxValue;
            Element tmpele;
            while (enu.MoveNext())
            {
                tmpele = (Element)enu.Value;
                if (tmpele.GetMTBF() <= 0 || tmpele.GetMTTR() <= 0)
                {
                    err_id = tmpele.GetID();
                }
            }
            IDictionaryEnumerator enu_conn = GetConnectionEnum();
            while (enu_conn.MoveNext())
            {
                Connection tmpcon = (Connection)enu_conn.Value;
                if (tmpcon.GetMTBF() <= 0 || tmpcon.GetMTTR() <= 0)
                {
                    err_id = tmpcon.GetID();
                }
            }

            // Only one offending ID is reported, even when several are found.
            if ((err_id != ulong.MaxValue) && (!overridecheck))
            {
                throw new InvalidDataException("ValidateNetwork: MTTF oder MTTR bei Element/Verbindung " + err_id + " ist kleiner/gleich Null!");
            }
            return true;
        }

        /// <summary>
        /// Checks if all ports are bound to a connection (no dangling ports)
        /// </summary>
        /// <remarks>
        /// Validity checking works by checking the count of connections and count of devices.
        /// If the count of all device ports is higher than the count of all connections multiplied with two, it is safe to assume
        /// that there are free dangling ports in the network. A structure without dangling ports will always have
        /// CountOfPorts = 2 * CountOfConnections
        /// </remarks>
        public void CheckConnectionCount()
        {
            // Compares the sum of device ports with twice the number of connections. For example,
            // three devices with 2 ports each and 3 connections (6 = 6) pass. With 2 connections
            // (6 > 4), InvalidDataException signals a warning. With 4 connections (6 < 8),
            // InvalidOperationException signals an error.
            int connectioncount = m_Verbindungen.Count;
            int elecount = 0;
            IDictionaryEnumerator aele = GetElementEnum();
            while (aele.MoveNext())
            {
                Element ele = (Element)aele.Value;
                elecount += ele.GetPorts();
            }
            // The two exception types let callers tell a warning (extra ports) from an error (too
            // few ports).
            if (elecount > (connectioncount * 2))
            {
                // there might be dangling ports
                throw new InvalidDataException("Warnung: Mehr Ports als Verbindungen vorhanden (Ports/Verbindungen): " + elecount + "/" + (connectioncount*2));
            }
            else if (elecount < (connectioncount * 2))
            {
                throw new InvalidOperationException("Fehler: Weniger Ports als Verbindungen vorhanden (Ports/Verbindungen): " + elecount + "/" + (connectioncount * 2));
            }
        }

        /// <summary>
        /// Shows the last matrix built, sized by the current device count; that count must still
        /// match the matrix, so PopulateMatrix should run after any edit.
        /// </summary>
        public void ShowMatrix()
        {
            if (m_VerbindungsMatrix == null)
            {
                return;
            }

            MatrixDebugWindow aw = new MatrixDebugWindow(m_Elemente.Count);
            for (int i = 0; i < m_Elemente.Count; i++)
            {
            
                for (int j = 0; j < m_Elemente.Count; j++)
                {
                    // Row i, column j shows cell [j,i]; this is the same value because the matrix
                    // is filled symmetrically.
                    if (m_VerbindungsMatrix[j, i] != null)
                    {
                        aw.MatrixDebugView.Rows[i].Cells[j].Value = "True";
                    }
                    else
                    {
                        aw.MatrixDebugView.Rows[i].Cells[j].Value = "False";
                    }
                }
                
            }
            aw.Show();
        }
        /// <summary>
        /// Distance -1 is the "not labelled" marker that EnumeratePath and SetDistance rely on, and
        /// Visited is cleared for FindPaths. It throws on an empty network.
        /// </summary>
        public void ResetSearchFlags()
        {
            if (m_Elemente == null || m_Elemente.Count <= 0)
            {
                throw new InvalidOperationException("ResetSearchFlags: Liste der Elemente ist leer!");
            }
            IDictionaryEnumerator enu = GetElementEnum();
            while (enu.MoveNext())
            {
                ((Element)enu.Value).Visited = false;
                ((Element)enu.Value).Distance = -1; // some initial distance that will always be void
            }
        }

        /// <summary>
        /// Throws when there are no connections, which also makes PopulateMatrix and
        /// GenerateNeighbourLists fail for a network without connections.
        /// </summary>
        public void ResetRedundancy()
        {
            if (m_Verbindungen == null || m_Verbindungen.Count <= 0)
            {
                throw new InvalidOperationException("ResetRedundancy: Liste der Verbindungen ist leer!");
            }
            IDictionaryEnumerator enu = GetConnectionEnum();
            while (enu.MoveNext())
            {
                ((Connection)enu.Value).Redundanz = 0;
            }
        }

        /// <summary>
        /// Iterative depth-first search over the matrix that returns lists of device IDs only.
        /// Visited flags persist and are never cleared here, so ResetSearchFlags must run first,
        /// and each device is expanded at most once per call. The destination is never pushed, so
        /// each path ends at the first point where the destination is met.
        /// </summary>
        public ArrayList FindPaths(ulong source, ulong destination)
        {
            if (m_VerbindungsMatrix == null || m_ReverseLookup == null || m_VerbindungsIndex == null)
            {
                throw new InvalidOperationException("FindPath: Verbindungsmatrix,Reverselookup oder Index sind Leer!");
            }

            // Holds matrix positions that are still to be expanded. The Contains check below keeps
            // each position on the stack only once.
            Stack<int> stack = new Stack<int>(); // Stackwork to hold temporary wholes
            ArrayList parents = new ArrayList(); // List that will hold the pervious elements
            ArrayList results = new ArrayList(); // List that holds the final wholes
            // Initialize stack

            stack.Push(m_ReverseLookup[source]);

            while (stack.Count > 0) // As long as there are potential wholes
            {
                // Before the popped device is added, trailing path entries that are not adjacent
                // to it are dropped, so parents stays a chain from the source to this device.
                int axon = stack.Pop();

                // Devices of finished branches are dropped until the last one links to axon.
                while (parents.Count > 0 && m_VerbindungsMatrix[(int)parents[parents.Count - 1], axon] == null)
                {
                    parents.RemoveAt(parents.Count - 1);
                }
                parents.Add(axon); 

                bool childfound = false;
                for (int i = 0; i < m_Elemente.Count; i++) // Search all other columns for parents
                {
                    // A neighbour is taken only if it is linked, not yet expanded and not already
                    // waiting on the stack.
                    if ((m_VerbindungsMatrix[axon, i] != null) && !((Element)m_Elemente[m_VerbindungsIndex[i]]).Visited && !stack.Contains(i))
                    {
                        // A path is the current chain of parents plus the destination. For
                        // example, parents S, A, B with destination D give the IDs of S, A, B, D.
                        if (((Element)m_Elemente[m_VerbindungsIndex[i]]).GetID() == destination)
                        {
                            ArrayList temp = new ArrayList();
                            for (int parentindex = 0; parentindex < parents.Count; parentindex++)
                            {
                                temp.Add(m_VerbindungsIndex[(int)(parents[parentindex])]);
                            }

                            temp.Add(m_VerbindungsIndex[i]);

                            // A copy is stored, so later reuse of temp cannot change a result that
                            // has already been stored.
                            results.Add(new ArrayList(temp));
                        }
                        else
                        {
                            stack.Push(i);
                            childfound = true;
                        }
                    }
                }

                ((Element)m_Elemente[m_VerbindungsIndex[axon]]).Visited = true;

                // A dead end pops the last parent; finished siblings go when the next device is popped.
                if (!childfound && parents.Count > 0)
                {
                    parents.RemoveAt(parents.Count - 1);
                }
            }

            return results;
        }

        /// <summary>
        /// Compares matrix positions (ElementId), not device IDs.
        /// </summary>
        public bool IsInPath(ArrayList pathlist, int comparewith)
        {
            for (int i = 0; i < pathlist.Count; i++)
            {
                if (((TemporaryPathElement)pathlist[i]).ElementId == comparewith)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Depth-first search that moves only to neighbours whose Distance is at least the current
        /// device's, so EnumeratePath or SetDistance must label the devices first. It skips the
        /// device it just came from and, at equal distance, devices already in the chain. Each
        /// result alternates Element and Connection from source to destination. Results are sorted,
        /// cut to 40 and stored in m_wege.
        /// </summary>
        public ArrayList FindSortedPaths(ulong source, ulong destination)
        {
            if (m_VerbindungsMatrix == null || m_ReverseLookup == null || m_VerbindungsIndex == null)
            {
                throw new InvalidOperationException("FindPath: Verbindungsmatrix,Reverselookup oder Index sind leer!");
            }

            Stack<int> stack = new Stack<int>(); // Stackwork to hold temporary wholes
            ArrayList parents = new ArrayList(); // List that will hold the pervious elements
            ArrayList results = new ArrayList(); // List that holds the final results

            int axon;
            int i;
            int childcount = 0;
            bool childfound = false;
            int parentid = -1;

            // Set once more than 3500 paths have been found; the outer loop then stops after the
            // current device.
            bool toomuchlock = false;

            stack.Push(m_ReverseLookup[source]);

            // parents holds TemporaryPathElement entries (a matrix position and the number of
            // children pushed from it), which give the chain up to the device being expanded.
            while (stack.Count > 0 && !toomuchlock) // As long as there are potential results
            {
                axon = stack.Pop();

                childfound = false;
                childcount = 0;
                for (i = 0; i < m_Elemente.Count; i++) // Search all other columns for parents
                {
                    // For example, from a device at distance 2, a neighbour at 1 is skipped, a
                    // neighbour at 3 or the destination (Int32.MaxValue) is taken, and a neighbour
                    // at 2 must pass the next test.
                    if (m_VerbindungsMatrix[axon, i] != null && ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance >= ((Element)m_Elemente[m_VerbindungsIndex[axon]]).Distance
                        && i != parentid)
                    {
                        // At equal distance, a neighbour is taken only if it is not already in the
                        // chain, which stops walks from going back and forth inside a level.
                        if (((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance != ((Element)m_Elemente[m_VerbindungsIndex[axon]]).Distance ||
                            !IsInPath(parents,i))
                        {
                            if (((Element)m_Elemente[m_VerbindungsIndex[i]]).GetID() == destination)
                            {
                                // The popped device is not yet in parents at this point, so it is
                                // added separately after the chain. For example, parents S and A,
                                // current device B and destination D give S, c(S,A), A, c(A,B), B,
                                // c(B,D), D.
                                ArrayList temp = new ArrayList();
                                for (int parentindex = 0; parentindex < parents.Count; parentindex++)
                                {
                                    temp.Add(GetElementByID(m_VerbindungsIndex[((TemporaryPathElement)(parents[parentindex])).ElementId]));
                                    if (parentindex < parents.Count - 1)
                                    {
                                        temp.Add(GetConnectionBetween(GetElementByID(m_VerbindungsIndex[((TemporaryPathElement)(parents[parentindex])).ElementId]),
                                            GetElementByID(m_VerbindungsIndex[((TemporaryPathElement)(parents[parentindex + 1])).ElementId])));
                                    }
                                }
                                    // With an empty chain, the current device is the source and
                                    // needs no leading connection.
                                    if (temp.Count > 0)
                                {
                                        temp.Add(GetConnectionBetween((Element)(temp[temp.Count - 1]),GetElementByID(m_VerbindungsIndex[axon])));
                                }
                                temp.Add(GetElementByID(m_VerbindungsIndex[axon]));
                                temp.Add(GetConnectionBetween(GetElementByID(m_VerbindungsIndex[axon]), GetElementByID(m_VerbindungsIndex[i])));
                                    temp.Add(GetElementByID(m_VerbindungsIndex[i]));
                                    results.Add(new ArrayList(temp));
                                    // shortcut to avoid huge path counts with many identical pathcosts
                                    if (results.Count > 3500)
                                    {
                                        // Stops the search once more than 3500 results exist; the
                                        // results found so far are still sorted and returned.
                                        toomuchlock = true;
                                    }
                            }
                            else
                            {
                                stack.Push(i);
                                childcount++;
                                childfound = true;
                            }
                        }
                    }
                }

                // The next popped device ignores this one as a neighbour; the device popped next
                // is usually one of the children just pushed.
                parentid = axon;

                // Only a device that pushed children joins the chain, together with its child
                // count.
                if (childfound)
                {
                    parents.Add(new TemporaryPathElement(axon,childcount));
                }
                else if (parents.Count > 1)
                {
                    // Ok we are at the end of a subbranch, unroll
                    while ((parents.Count >= 1) &&  (((((TemporaryPathElement)(parents[parents.Count - 1])).ConnectionCount) < 1) &&  (parents.Count > 0)))
                    {
                        // Entries whose child count has run out are removed, which rewinds the
                        // chain to the device that still has children waiting on the stack.
                        parents.RemoveAt(parents.Count - 1);
                    }
                    // parentid is set to the position on top of the stack, which is the one popped
                    // next.
                    if (stack.Count > 0)
                    {
                        parentid = stack.Peek();
                    }
                }

                // Each expansion uses up one child of the current chain end; when its count drops
                // below 1, the next unwind removes it.
                if (parents.Count >= 1)
                {
                    ((TemporaryPathElement)(parents[parents.Count - 1])).DecCount();
                }
            }
            // Recorded before sorting and trimming, so the log shows how many paths existed in
            // total.
            m_AnzahlPfadeGefunden = results.Count;
            // The order comes from PathSorter.SortByPathCost, and the first 40 entries after
            // sorting are the ones kept.
            results = new PathSorter(results).SortByPathCost(true);
            
            // Keeps only the first 40 and sets LastWarning so that callers can report the cut.
            if (results.Count > 40)
            {
                LastWarning = "AVAIL_WARN_PATH_LIMIT_EXCEEDED";
                // To prevent applications to 'hang' we only return the 40 most valuable paths
                results.RemoveRange(40, results.Count-40);
            }
            // A copy of the outer list is kept for WriteLogfile; the inner path lists are shared
            // with the returned list.
            m_wege = new ArrayList(results);
            return results;
        }
        /// <summary>
        /// Automatically calculates distances for each element to a given Source and Destination.
        /// Calling ResetSearchFlags is advised were applicable.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public void EnumeratePath(ulong source, ulong destination)
        {
            // Labels devices from both ends in alternating rounds. The forward wave gives 0, 1, 2
            // outwards from the source, and the backward wave gives Int32.MaxValue,
            // Int32.MaxValue-1, and so on inwards from the destination. Only devices still at -1
            // are labelled, so ResetSearchFlags must run first, and PopulateMatrix must have built
            // the matrix and lookups.
            int curdist = 0;
            // For example, in the chain S-A-B-D, round one gives A=1 and B=Int32.MaxValue-1. Round
            // two finds nothing new, so the loop ends with S=0, A=1, B=Int32.MaxValue-1,
            // D=Int32.MaxValue.
            int invcurdist = Int32.MaxValue;
            bool foundelement = false;
            ArrayList cur_elements = null;
            ArrayList inv_elements = null;
            Dictionary<int,ArrayList> path_list = new Dictionary<int, ArrayList>();
            // Both IDs must be devices, and m_ReverseLookup must contain them, or the lookups
            // below throw.
            if (!m_Elemente.ContainsKey(source) || !m_Elemente.ContainsKey(destination))
            {
                throw new InvalidOperationException("EnumeratePath: Ziel oder Quellelement ist nicht vorhanden!");
            }
            ((Element)m_Elemente[source]).Distance = curdist;
            ((Element)m_Elemente[destination]).Distance = invcurdist;

            // path_list maps each distance to the matrix positions that have that distance, so
            // every round expands only the newest layer.
            path_list.Add(curdist,new ArrayList(1));
            path_list[curdist].Add(m_ReverseLookup[source]);

            path_list.Add(invcurdist, new ArrayList(1));
            path_list[invcurdist].Add(m_ReverseLookup[destination]);

            do
            {
                foundelement = false;
                // If no layer exists for curdist, the previous layer is kept; its neighbours are
                // already labelled, so that pass adds nothing.
                if (path_list.ContainsKey(curdist))
                {
                    cur_elements = path_list[curdist]; // switch to current path
                }
                for (int axon = 0; axon < cur_elements.Count; axon++) // Elements of the current path
                {
                    for (int i = 0; i < m_Elemente.Count; i++) // Search all other columns for connections
                    {
                        // Only unlabelled devices are taken, so each device keeps the label of
                        // whichever wave reaches it first.
                        if (m_VerbindungsMatrix[(int)(cur_elements[axon]), i] != null && 
                            ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance == -1) // Connected and distance not set
                        {
                            if (!path_list.ContainsKey(curdist + 1))
                            {
                                path_list.Add(curdist + 1, new ArrayList());
                            }
                            ArrayList p_element = path_list[curdist + 1];
                            p_element.Add(i);
                            foundelement = true;
                            ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance = curdist + 1;
                        }
                    }
                }
                // Moves forward even when the forward pass found nothing, so the next pass uses
                // the rule above.
                curdist++;

                // The backward wave works like the forward one, counting down from Int32.MaxValue.
                if (path_list.ContainsKey(invcurdist))
                {
                    inv_elements = path_list[invcurdist];
                }
                for (int axon = 0; axon < inv_elements.Count; axon++) // Elements of the current path
                {
                    for (int i = 0; i < m_Elemente.Count; i++) // Search all other columns for connections
                    {
                        if (m_VerbindungsMatrix[(int)(inv_elements[axon]), i] != null &&
                            ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance == -1) // Connected and distance not set
                        {
                            if (!path_list.ContainsKey(invcurdist - 1))
                            {
                                path_list.Add(invcurdist - 1, new ArrayList());
                            }
                            ArrayList p_element = path_list[invcurdist - 1];
                            p_element.Add(i);
                            foundelement = true;
                            ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance = invcurdist - 1;
                        }
                    }
                }
                // The loop continues while either wave labelled something in this round and stops
                // once both find nothing new.
                invcurdist--;

            } while (foundelement);

        }

        /// <summary>
        /// Alternative distance labelling by depth-first walk from the source. A chain of single
        /// children is followed without using the stack (nextaxon); each device gets one more than
        /// the largest distance of its neighbours, and the destination keeps Int32.MaxValue.
        /// Requires PopulateMatrix and reset distances.
        /// </summary>
        public void SetDistance(ulong source, ulong destination)
        {

            // Marks matrix positions that have already been pushed or followed, so each device is
            // taken up once.
            Dictionary<int, bool> known_pathes = new Dictionary<int, bool>();

            Stack<int> stack = new Stack<int>(); // Stackwork to hold temporary pathes

            int axon;
            // When a device has exactly one new child and no closed path, the child is stored here
            // and processed next without using the stack; -1 means pop from the stack.
            int nextaxon = -1;
            // The previously processed position, which is not counted as a child.
            int parentid = -1;

            // Set when a neighbour other than the parent is already known, meaning the walk has
            // met a loop or a merge. This forces the stack branch even for a single child.
            bool closedpath = false;

            if (!m_Elemente.ContainsKey(source) || !m_Elemente.ContainsKey(destination))
            {
                throw new InvalidOperationException("EnumeratePath: Ziel oder Quellelement ist nicht vorhanden!");
            }
            ((Element)m_Elemente[source]).Distance = 0;

            stack.Push(m_ReverseLookup[source]);
            known_pathes.Add(m_ReverseLookup[source], true);
            parentid = m_ReverseLookup[source];

            ((Element)m_Elemente[destination]).Distance = Int32.MaxValue;

            // Runs until the stack is empty and no shortcut child is waiting.
            while (stack.Count > 0 || nextaxon != -1)
            {
                if (nextaxon == -1)
                {
                    axon = stack.Pop();
                }
                else
                {
                    axon = nextaxon;
                }


                // New children of the current device, collected before the decision between
                // shortcut and stack.
                List<int> children = new List<int>();

                    // Starts at the device's own distance and is raised to the largest neighbour
                    // distance, leaving out the destination's Int32.MaxValue.
                    int curdist = ((Element)m_Elemente[m_VerbindungsIndex[axon]]).Distance;

                for (int i = 0; i < m_Elemente.Count; i++) // Search all other columns for parents
                {
                    // For example, an unlabelled neighbour A of source S starts at -1, sees S at
                    // 0, and gets 0+1 = 1. The destination keeps Int32.MaxValue because its own
                    // value is the starting point.
                    if (m_VerbindungsMatrix[axon, i] != null)
                    {
                            if (((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance > curdist && ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance != Int32.MaxValue)
                            {
                                curdist = ((Element)m_Elemente[m_VerbindungsIndex[i]]).Distance;
                            }

                        // The parent is not counted as a child and does not count as a closed
                        // path.
                        if (i != parentid)
                        {
                            if (!known_pathes.ContainsKey(i))
                            {
                                children.Add(i);
                            }
                            else
                            {
                                // A known neighbour other than the parent marks a closed path.
                                closedpath = true;
                            }
                        }
                    }
                }
                // Both branches assign the same distance; they differ only in whether the next
                // device is carried in nextaxon or pushed onto the stack.
                if (children.Count == 1 && !closedpath)
                {
                    if (children[0] != parentid)
                    {
                        nextaxon = children[0];
                    }
                    else
                    {
                        nextaxon = children[1];
                    }
                    known_pathes.Add(nextaxon, true);
                    ((Element)m_Elemente[m_VerbindungsIndex[axon]]).Distance = (curdist == Int32.MaxValue) ? curdist : curdist + 1;
                    // shortcut for single child
                }
                else
                {
                    ((Element)m_Elemente[m_VerbindungsIndex[axon]]).Distance = (curdist == Int32.MaxValue) ? curdist : curdist + 1;
                    for (int i = 0; i < children.Count; i++)
                    {
                        stack.Push(children[i]);
                        known_pathes.Add(children[i], true); 
                    }
                    nextaxon = -1;
                }

                // Prepares the next iteration: the current device becomes the parent, and the
                // closed-path flag is cleared.
                parentid = axon;
                closedpath = false;
            }
        }
    }
}
