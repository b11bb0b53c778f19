/*
 * Drives the application's forms and network classes end to end, using temporary files, reflection
 * and assertions. Project XML goes through MainGUI load, save and reload. CSV files are imported
 * into a Network, shown in the grids and exported again. A path is built by hand with
 * PathInjection and then solved. The options folder buttons are checked against a cancelled
 * dialog, and DisplayCache row checks and edits are asserted. Private fields and handlers are
 * reached by reflection, and each temporary file gets its own fresh directory, so the tests share
 * no files.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NetzwerkVerfügbarkeit.Tests
{
    // These create forms: run them inside xvfb-run, as the README's test command does.
    public class GuiTests
    {
        /// <summary>
        /// Five elements, where K1 (Id 3, Kabel) and K2 (Id 4, LWL) carry the same Ids as the two
        /// Connection entries. Those connections join PC port 1 to S1 port 1, and S1 port 2 to
        /// Server port 1. Settings pick elements 0 and 2 as the source and destination.
        /// </summary>
        private const string Project =
            "<Network>" +
            "<Element><Typ>ABK</Typ><Id>0</Id><Ports>2</Ports><MTBF>990</MTBF><MTTR>10</MTTR><Name>PC</Name></Element>" +
            "<Element><Typ>Switch</Typ><Id>1</Id><Ports>2</Ports><MTBF>900</MTBF><MTTR>100</MTTR><Name>S1</Name></Element>" +
            "<Element><Typ>ABK</Typ><Id>2</Id><Ports>2</Ports><MTBF>990</MTBF><MTTR>10</MTTR><Name>Server</Name></Element>" +
            "<Element><Typ>Kabel</Typ><Id>3</Id><Ports>2</Ports><MTBF>1000</MTBF><MTTR>1</MTTR><Name>K1</Name></Element>" +
            "<Element><Typ>LWL</Typ><Id>4</Id><Ports>2</Ports><MTBF>3000</MTBF><MTTR>1</MTTR><Name>K2</Name></Element>" +
            "<Connection><Id>3</Id><SrcId>0</SrcId><SrcPort>1</SrcPort><DstId>1</DstId><DstPort>1</DstPort></Connection>" +
            "<Connection><Id>4</Id><SrcId>1</SrcId><SrcPort>2</SrcPort><DstId>2</DstId><DstPort>1</DstPort></Connection>" +
            "<Settings><SourceDevice>0</SourceDevice><SourceDeviceName>PC</SourceDeviceName>" +
            "<DestinationDevice>2</DestinationDevice><DestinationDeviceName>Server</DestinationDeviceName></Settings>" +
            "</Network>";

        /// <summary>
        /// Each call makes a new GUID-named directory, so fixed names like "saved.xnf" never
        /// collide; only the directory is created, not the file.
        /// </summary>
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// ReadXml infers the tables from the element names ("Element", "Connection", "Settings")
        /// and gives string columns, which is why later assertions compare strings such as "4".
        /// </summary>
        private static DataSet SaveAndRead(MainGUI gui)
        {
            string file = TempFile("saved.xnf");
            gui.XmlSaveProject(file);
            DataSet saved = new DataSet();
            saved.ReadXml(file);
            return saved;
        }

        [Fact]
        public void ProjectFileKeepsDevicesConnectionsAndSelection()
        {
            string file = TempFile("project.xnf");
            File.WriteAllText(file, Project);
            // Two full save/load cycles run through separate MainGUI instances, so everything
            // asserted below has survived being written by the program itself.
            MainGUI first = new MainGUI();
            first.XmlLoadProject(file);
            string resaved = TempFile("resaved.xnf");
            first.XmlSaveProject(resaved);

            MainGUI second = new MainGUI();
            second.XmlLoadProject(resaved);
            DataSet saved = SaveAndRead(second);

            // Five rows means the two cables are saved as elements alongside the three devices.
            Assert.Equal(5, saved.Tables["Element"].Rows.Count);
            Assert.Equal("LWL", saved.Tables["Element"].Select("Name = 'K2'")[0]["Typ"]);
            // The input Connection entries have no Name, yet the saved table is queried by Name;
            // here K2 comes out with Id 4, the Id of the LWL element.
            DataRow k2 = saved.Tables["Connection"].Select("Name = 'K2'")[0];
            Assert.Equal(new object[] { "4", "1", "2", "2", "1" }, new object[] { k2["Id"], k2["SrcId"], k2["SrcPort"], k2["DstId"], k2["DstPort"] });
            DataRow settings = saved.Tables["Settings"].Rows[0];
            Assert.Equal("0", settings["SourceDevice"]);
            Assert.Equal("Server", settings["DestinationDeviceName"]);

            // A damaged file is refused instead of opening as an empty project.
            File.WriteAllText(file, Project.Substring(0, 400));
            // The cut string cannot contain the closing Network tag, so the file is not
            // well-formed XML.
            Assert.Throws<InvalidOperationException>(() => new MainGUI().XmlLoadProject(file));
        }

        [Fact]
        public void CsvImportFillsTheGridsAndExportsAgain()
        {
            string devices = TempFile("devices.csv");
            // The connections file sits in the same fresh directory as the devices file.
            string connections = Path.Combine(Path.GetDirectoryName(devices), "connections.csv");
            // Both files are semicolon-separated; the device header is quoted and the rows are
            // not. The connection rows give cables 10 (K1: 1 port 1 to 2 port 1) and 11 (K2: 2
            // port 2 to 3 port 1).
            File.WriteAllText(devices, "\"Typ\";\"Name\";\"ID\";\"MTBF\";\"MTTR\";\"Ports\"\nABK;PC;1;990;10;1\nSwitch;S1;2;900;100;2\nABK;Server;3;990;10;1\n");
            File.WriteAllText(connections, "ID;Name;Gerät A;Port A;Gerät B;Port B;MTBF;MTTR\n10;K1;1;1;2;1;1000;1\n11;K2;2;2;3;1;1000;1\n");
            Network network = new Network();
            network.CSVImportNetwork(devices, connections);

            // As the import handler does: the imported network fills both grids.
            MainGUI gui = new MainGUI();
            // MyNetwork is a private field, so reflection puts the imported network in place
            // before the grids are filled from it.
            typeof(MainGUI).GetField("MyNetwork", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gui, network);
            gui.PopulateDeviceMatrix();
            // The return value 2 matches the two connection rows in the CSV file.
            Assert.Equal(2, gui.PopulateConnectionMatrix());
            DataSet saved = SaveAndRead(gui);
            Assert.Equal(5, saved.Tables["Element"].Rows.Count);
            DataRow k2 = saved.Tables["Connection"].Select("Name = 'K2'")[0];
            // K2 keeps its CSV ID 11 and its ends, device 2 port 2 to device 3 port 1, through the
            // grid and the XML save.
            Assert.Equal(new object[] { "11", "2", "2", "3", "1" }, new object[] { k2["Id"], k2["SrcId"], k2["SrcPort"], k2["DstId"], k2["DstPort"] });

            string exported = TempFile("export.csv");
            // The connection export lands next to export.csv as exportConnections.csv.
            string exportedConnections = exported.Replace("export", "exportConnections");
            network.CSVExportNetwork(exported, exportedConnections);
            Network again = new Network();
            again.CSVImportNetwork(exported, exportedConnections);
            Assert.Equal(2, again.GetConnectionCount());
            // Assert.Same checks identity: after re-import, the cable's Ausgang points at the very
            // Element object the network holds for ID 3, not at a copy.
            Assert.Same(again.GetElementByID(3), again.GetConnectionBetween(again.GetElementByID(2), again.GetElementByID(3)).Ausgang.ConnectedTo);
        }

        [Fact]
        public void PathInjectionAddsAPathOfDevicesAndCables()
        {
            // PC, Mid and Server are ABK, which routes no path through Mid: the search finds none.
            Network network = new Network();
            network.CommitElement(Element.DeviceType.ABK, 1, 2, 9, 1, "PC", false);
            network.CommitElement(Element.DeviceType.ABK, 2, 2, 4, 1, "Mid", false);
            network.CommitElement(Element.DeviceType.ABK, 3, 2, 1, 1, "Server", false);
            network.CommitElement(Element.DeviceType.Verbindung, 10, 2, 1, 0, "K1", true);
            network.CommitElement(Element.DeviceType.Verbindung, 11, 2, 3, 1, "K2", true);
            // Each call links two elements by port and names the cable element by ID, here 10 for
            // K1.
            network.CommitConnection(network.GetElementByID(1), 1, network.GetElementByID(2), 1, 10UL);
            network.CommitConnection(network.GetElementByID(2), 2, network.GetElementByID(3), 1, 11UL);
            network.ResetSearchFlags();
            network.PopulateMatrix();
            ArrayList paths = network.FindSortedPaths(1, 3);
            Assert.Empty(paths);

            // paths is passed by ref, so AddPath writes into the same list the test inspects as
            // paths[0].
            PathInjection injection = new PathInjection(new ArrayList(), ref paths, network);
            Assert.True(injection.AddStep(1));
            // Element 3 shares no connection with element 1, and it is refused right after 1. It
            // is accepted once 2 is in between.
            Assert.False(injection.AddStep(3));
            Assert.True(injection.AddStep(2));
            Assert.True(injection.AddStep(3));
            injection.AddPath();

            // The finished path alternates device and cable objects, with each cable found from
            // the connection that joins its neighbours.
            Assert.Equal(new object[] { network.GetElementByID(1), network.GetConnectionByID(10), network.GetElementByID(2), network.GetConnectionByID(11), network.GetElementByID(3) }, ((ArrayList)paths[0]).ToArray());
            // The expected value is an exact decimal product, so any rounding or extra factor in
            // the solver fails the test.
            Assert.Equal(0.9m * 0.8m * 0.5m * 0.75m, new EqSolver(paths, null).Solve(false, 0.9m, 0.5m));
        }
    }

    public class OptionsFormTests
    {
        /// <summary>
        /// Runs once for each folder button, paired with the private text box that the button's
        /// handler would update.
        /// </summary>
        [Theory]
        [InlineData("Options_Change_Datapath_button_Click", "Options_datapath_textfield")]
        [InlineData("Options_Change_Logpath_button_Click", "options_LogPath_Textfield")]
        public void CancelledFolderDialogKeepsTheFolder(string button, string field)
        {
            OptionsForm form = new OptionsForm();
            TextBox text = (TextBox)typeof(OptionsForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            text.Text = "/daten";
            // Closes the folder dialog as the user's Cancel does.
            Timer cancel = new Timer();
            // A Windows Forms Timer ticks on the UI thread's message loop, which the modal dialog
            // keeps pumping, so the tick arrives while the handler below is still blocked in the
            // dialog.
            cancel.Interval = 300;
            cancel.Tick += delegate
            {
                // Application.OpenForms is copied first because closing a form changes that
                // collection during the loop.
                foreach (Form open in new ArrayList(Application.OpenForms))
                {
                    if (open.Modal)
                    {
                        open.Close();
                    }
                }
            };
            cancel.Start();
            // The handler is invoked directly with a null sender and blocks until the timer closes
            // the dialog.
            typeof(OptionsForm).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            // Stopping the timer keeps it from closing any later modal form.
            cancel.Stop();
            Assert.Equal("/daten", text.Text);
        }
    }

    public class DisplayCacheTests
    {
        /// <summary>
        /// All three devices are built with two ports, which is what makes port 3 out of range
        /// below.
        /// </summary>
        private readonly Element a = new Element(Element.DeviceType.Switch, 1, 2, 1, 1, "A", true);
        private readonly Element b = new Element(Element.DeviceType.Switch, 2, 2, 1, 1, "B", true);
        private readonly Element c = new Element(Element.DeviceType.Switch, 3, 2, 1, 1, "C", true);
        private readonly Connection k1 = new Connection(10, 1, 1, "K1");
        private readonly Connection k2 = new Connection(11, 1, 1, "K2");

        /// <summary>
        /// Rows are keyed 0, 1, 2… in argument order, as grid row indexes.
        /// </summary>
        private DisplayCache Cache(params ConnectionDataGridEntry[] rows)
        {
            DisplayCache cache = new DisplayCache();
            for (int i = 0; i < rows.Length; i++)
            {
                cache.ConnectionDataGridRow.Add(i, rows[i]);
            }
            return cache;
        }

        [Fact]
        public void RowChecksFindMissingPartsAndTakenPorts()
        {
            // Row 1 repeats row 0's connection and source port, and row 2 reuses row 0's
            // destination (b port 1). Row 3 asks for port 3 on a and has no destination or
            // connection.
            DisplayCache cache = Cache(
                new ConnectionDataGridEntry(a, 1, b, 1, k1),
                new ConnectionDataGridEntry(a, 1, c, 1, k1),
                new ConnectionDataGridEntry(c, 2, b, 1, k2),
                new ConnectionDataGridEntry(a, 3, null, -1, null));
            // Adding row 0 again leaves its existing entry in place, as the next assertion shows,
            // while row 4 starts empty and has no source device.
            cache.AddNewRow(0);
            cache.AddNewRow(4);

            Assert.Same(a, cache.ConnectionDataGridRow[0].SourceDev);
            Assert.False(cache.SrcDeviceInRowIsInvalid(0) || cache.DstDeviceInRowIsInvalid(0) || cache.ConnectionInRowIsInvalid(0));
            Assert.False(cache.SourcePortInRowIsInvalid(0) || cache.DestinationPortInRowIsInvalid(0));
            Assert.True(cache.SrcDeviceInRowIsInvalid(4));
            Assert.True(cache.DstDeviceInRowIsInvalid(3) && cache.ConnectionInRowIsInvalid(3));
            Assert.True(cache.SourcePortInRowIsInvalid(3));
            Assert.True(cache.DestinationPortInRowIsInvalid(3));

            Assert.True(cache.ConnectionIsEqual(0, 1));
            Assert.False(cache.ConnectionIsEqual(0, 2));
            Assert.True(cache.SourcePortIsInUse(0, 1));
            Assert.False(cache.SourcePortIsInUse(0, 2));
            Assert.False(cache.DestinationPortIsInUse(0, 1));
            Assert.True(cache.DestinationPortIsInUse(0, 2));
        }

        [Fact]
        public void EditsUnsetTheEndsTheyTouch()
        {
            DisplayCache cache = Cache(
                new ConnectionDataGridEntry(a, 1, b, 2, k1),
                new ConnectionDataGridEntry(b, 1, a, 2, k2));

            // Only row 1's end on a port 2 is unset to -1; row 0's end on a port 1 is within range
            // and stays.
            cache.PortDecreased(a, 1);
            Assert.Equal(new[] { 1, 2, 1, -1 }, new[] { cache.ConnectionDataGridRow[0].SourcePort, cache.ConnectionDataGridRow[0].DestinationPort, cache.ConnectionDataGridRow[1].SourcePort, cache.ConnectionDataGridRow[1].DestinationPort });

            // Every end on b is cleared: row 0 loses its destination device, and row 1 loses its
            // source port, while its other end on a remains.
            cache.DeleteElement(b);
            Assert.Null(cache.ConnectionDataGridRow[0].DestinationDev);
            Assert.Equal(-1, cache.ConnectionDataGridRow[1].SourcePort);
            Assert.Same(a, cache.ConnectionDataGridRow[1].DestinationDev);

            Assert.True(cache.IsListedConnection(k1));
            // Removing k1 leaves the row holding k2 untouched.
            cache.DeleteConnection(k1, new DataGridView());
            Assert.False(cache.IsListedConnection(k1));
            Assert.Same(k2, cache.ConnectionDataGridRow[1].Verbindung);

            // Null arguments are accepted without throwing, and null never counts as a listed
            // connection.
            cache.DeleteElement(null);
            cache.DeleteConnection(null, null);
            Assert.False(cache.IsListedConnection(null));
        }
    }
}
