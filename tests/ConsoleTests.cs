/*
 * Runs the console program end to end and also tests the model classes directly. RunMain feeds a
 * network XML to Program.Main through standard input and returns what Main writes to standard
 * output, where the tests look for tags such as Availability, ErrorToken and Path. Console and the
 * working folder are shared by the whole process, so the assembly turns off parallel test runs.
 * The Network constant describes two separate routes from PC to Server. Branches builds a larger
 * graph in code for the path and distance searches.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetzwerkVerfügbarkeit.Tests
{
    public class ConsoleTests
    {
        // PC -K1- S1 -K2- Server and PC -K3- S2 -K4- Server.
        internal const string Network =
            "<Network>" +
            "<Element><Id>1</Id><Typ>ABK</Typ><Name>PC</Name><Ports>2</Ports><MTBF>990</MTBF><MTTR>10</MTTR></Element>" +
            "<Element><Id>2</Id><Typ>Switch</Typ><Name>S1</Name><Ports>2</Ports><MTBF>900</MTBF><MTTR>100</MTTR></Element>" +
            "<Element><Id>3</Id><Typ>Switch</Typ><Name>S2</Name><Ports>2</Ports><MTBF>800</MTBF><MTTR>200</MTTR></Element>" +
            "<Element><Id>4</Id><Typ>ABK</Typ><Name>Server</Name><Ports>2</Ports><MTBF>990</MTBF><MTTR>10</MTTR></Element>" +
            "<Element><Id>10</Id><Typ>Kabel</Typ><Name>K1</Name><Ports>2</Ports><MTBF>1</MTBF><MTTR>1</MTTR></Element>" +
            "<Element><Id>11</Id><Typ>2</Typ><Name>K2</Name><Ports>2</Ports><MTBF>1</MTBF><MTTR>1</MTTR></Element>" +
            "<Element><Id>12</Id><Typ>LWL</Typ><Name>K3</Name><Ports>2</Ports><MTBF>3</MTBF><MTTR>1</MTTR></Element>" +
            "<Element><Id>13</Id><Typ>Verbindung</Typ><Name>K4</Name><Ports>2</Ports><MTBF>3</MTBF><MTTR>1</MTTR></Element>" +
            "<Connection><Id>10</Id><SrcId>1</SrcId><SrcPort>1</SrcPort><DstId>2</DstId><DstPort>1</DstPort></Connection>" +
            "<Connection><Id>11</Id><SrcId>2</SrcId><SrcPort>2</SrcPort><DstId>4</DstId><DstPort>1</DstPort></Connection>" +
            "<Connection><Id>12</Id><SrcId>1</SrcId><SrcPort>2</SrcPort><DstId>3</DstId><DstPort>1</DstPort></Connection>" +
            "<Connection><Id>13</Id><SrcId>3</SrcId><SrcPort>2</SrcPort><DstId>4</DstId><DstPort>2</DstPort></Connection>" +
            "<Settings><LogPath>LOGDIR/avail.txt</LogPath><SourceDevice>1</SourceDevice><DestinationDevice>4</DestinationDevice></Settings>" +
            "</Network>";

        /// <summary>
        /// Swaps Console.Out and Console.In for in-memory ones and invokes the non-public static
        /// Main without arguments through reflection. Both streams are restored in finally, so a
        /// throwing Main does not leave later tests writing into this StringWriter. An exception
        /// from Main arrives wrapped in TargetInvocationException.
        /// </summary>
        private static string RunMain(string input)
        {
            StringWriter output = new StringWriter();
            TextWriter oldOut = Console.Out;
            TextReader oldIn = Console.In;
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            try
            {
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }

        private static string NewLogDir()
        {
            // A fresh GUID folder under the temp path keeps the avail_*.log files of different
            // runs apart, so the single-file and index-0 lookups see only this run's log.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void MainComputesAvailabilityOfTwoPaths()
        {
            string dir = NewLogDir();
            string output = RunMain(Network.Replace("LOGDIR", dir));

            // PC and Server 0.99, S1 0.9, S2 0.8, K1 and K2 0.5, K3 and K4 0.75:
            // 0.99² · (0.9·0.25 + 0.8·0.5625 − 0.9·0.8·0.25·0.5625)
            decimal expected = 0.9801m * (0.225m + 0.45m - 0.10125m);
            // Availability is parsed with the invariant culture, so a decimal comma in the
            // machine's locale cannot break the comparison; the decimal product on the expected
            // side stays exact.
            Assert.Equal(expected, decimal.Parse(Regex.Match(output, "<Availability>(.*)</Availability>").Groups[1].Value, CultureInfo.InvariantCulture));
            Assert.Contains("<ErrorToken>NO_ERR</ErrorToken>", output);
            Assert.Contains("PC K3 S2 K4 Server </Path", output);
            Assert.Contains("PC K1 S1 K2 Server </Path", output);
            // Progress messages must appear before the result set begins.
            Assert.True(output.IndexOf("<ProgressMessage>") >= 0 && output.IndexOf("<ProgressMessage>") < output.IndexOf("<Resultset>"));
            string log = File.ReadAllText(Directory.GetFiles(dir, "avail_*.log")[0]);
            // The log uses the English type name from Localization and carries the same
            // availability at least to eight decimals (0.9801 · 0.57375 = 0.562332375).
            Assert.Contains("Type: Connection", log);
            Assert.Contains("Availability: 0.56233237", log);
        }

        [Fact]
        public void MainWritesTheLogOfAPlainFileNameIntoTheWorkingFolder()
        {
            string dir = NewLogDir();
            string oldDir = Environment.CurrentDirectory;
            // A LogPath without a folder is resolved against the working folder, so that folder is
            // switched to the temp one and restored in finally even when the assertion fails.
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.Contains("<ErrorToken>NO_ERR</ErrorToken>", RunMain(Network.Replace("LOGDIR/avail.txt", "avail.txt")));
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
            }
            Assert.Single(Directory.GetFiles(dir, "avail_*.log"));
        }

        [Theory]
        [InlineData("", "", "AVAIL_NO_DATA")]
        [InlineData("<Id>2</Id>", "<Id>1</Id>", "AVAIL_ID_ALREADY_EXISTS")]
        [InlineData("<MTBF>900</MTBF>", "<MTBF>0</MTBF>", "AVAIL_MTBF_BZERO")]
        [InlineData("<SourceDevice>1</SourceDevice>", "<SourceDevice>99</SourceDevice>", "AVAIL_START_ELEMENT_NIL")]
        [InlineData("LOGDIR", "LOGDIR/missing", "AVAIL_WARN_CANTWRITELOG")]
        public void MainReportsErrorToken(string replace, string with, string token)
        {
            // An empty replace stands for empty input. Every other row edits the template with
            // string.Replace, which changes all matches: only S1 carries <Id>2</Id> and
            // <MTBF>900</MTBF>, so S1 takes PC's ID 1 or an MTBF of 0, and source 99 names no
            // element. The LOGDIR/missing row puts the log into a subfolder that NewLogDir never
            // creates.
            string input = replace == "" ? "" : Network.Replace(replace, with).Replace("LOGDIR", NewLogDir());
            string output = RunMain(input);
            Assert.Contains("<ErrorToken>" + token + "</ErrorToken>", output);
            // No listed token, the log warning included, may come with Paths output.
            Assert.DoesNotContain("<Paths>", output);
        }

        [Fact]
        public void SolverSubtractsSharedPathsOnce()
        {
            // Availability is MTBF/(MTBF+MTTR): A 9/10, X 1/2, Y 3/4, B 4/5. The last two Solve
            // arguments equal A's and B's values.
            Element a = new Element(Element.DeviceType.ABK, 1, 2, 9, 1, "A", true);
            Element x = new Element(Element.DeviceType.Switch, 2, 2, 1, 1, "X", true);
            Element y = new Element(Element.DeviceType.Switch, 3, 2, 3, 1, "Y", true);
            Element b = new Element(Element.DeviceType.ABK, 4, 2, 4, 1, "B", true);
            ArrayList paths = new ArrayList();
            paths.Add(new ArrayList(new Element[] { a, x, b }));
            paths.Add(new ArrayList(new Element[] { a, y, b }));

            decimal result = new EqSolver(paths, null).Solve(false, 0.9m, 0.8m);

            // 0.9·0.8 · (0.5 + 0.75 − 0.5·0.75): A and B count once in the shared term.
            Assert.Equal(0.72m * 0.875m, result);
            // The middle part 0.875 doubled in parallel: 1 − 0.125².
            Assert.Equal(0.72m * (1 - 0.125m * 0.125m), EqSolver.ComputeParallelNetwork(result, 0.9m, 0.8m));
            // Solve(true, ...) gives the same value as applying ComputeParallelNetwork to the
            // plain result.
            Assert.Equal(EqSolver.ComputeParallelNetwork(result, 0.9m, 0.8m), new EqSolver(paths, null).Solve(true, 0.9m, 0.8m));

            // The same path again, its elements in another order (IDs that share a table bucket).
            Element c = new Element(Element.DeviceType.Switch, 0, 2, 1, 1, "C", true);
            Element d = new Element(Element.DeviceType.Switch, 7, 2, 1, 1, "D", true);
            Element e = new Element(Element.DeviceType.Switch, 28, 2, 1, 1, "E", true);
            paths.Add(new ArrayList(new Element[] { c, d, e }));
            paths.Add(new ArrayList(new Element[] { e, d, c }));
            // A path that repeats an earlier one's elements in another order makes the constructor
            // reject the whole list.
            Assert.Throws<InvalidDataException>(() => new EqSolver(paths, null));
        }

        // S(1) leads over the chain 8-9 to A(2) and B(3), both linked to D(4); A leads on to
        // the dead-end chain 5-6, B to 7.
        private static Network Branches()
        {
            Network network = new Network();
            ulong[,] links = { { 1, 8 }, { 8, 9 }, { 9, 2 }, { 9, 3 }, { 2, 4 }, { 3, 4 }, { 2, 5 }, { 5, 6 }, { 3, 7 } };
            for (ulong id = 1; id <= 9; id++)
            {
                network.CommitElement(Element.DeviceType.Switch, id, 3, 9, 1, "N" + id, true);
            }
            for (int i = 0; i < links.GetLength(0); i++)
            {
                // Cable i gets ID 10+i and runs from port 1 of the first device to port 2 of the
                // second, so link {3,7} at i = 8 is cable 18.
                network.CommitElement(Element.DeviceType.Verbindung, 10UL + (ulong)i, 2, 9, 1, "K" + i, true);
                network.CommitConnection(network.GetElementByID(links[i, 0]), 1, network.GetElementByID(links[i, 1]), 2, 10UL + (ulong)i);
            }
            // Both calls run after every cable is committed and before any search on the returned
            // network.
            network.ResetSearchFlags();
            network.PopulateMatrix();
            return network;
        }

        [Fact]
        public void SearchesFollowOnlyLinkedDevices()
        {
            Network network = Branches();
            ArrayList found = new ArrayList();
            // Each found path joins to device IDs only, with no cable IDs. The dead ends 5-6 and 7
            // give no path, and sorting removes any dependence on search order.
            foreach (ArrayList path in network.FindPaths(1, 4))
            {
                found.Add(string.Join(" ", path.ToArray()));
            }
            found.Sort();
            Assert.Equal(new object[] { "1 8 9 2 4", "1 8 9 3 4" }, found.ToArray());

            network.SetDistance(1, 4);
            // After SetDistance the destination keeps int.MaxValue and every other device gets a
            // positive distance; 6, which lies behind 5, is farther away than 5.
            Assert.Equal(int.MaxValue, network.GetElementByID(4).Distance);
            for (ulong id = 2; id <= 9; id++)
            {
                Assert.True(network.GetElementByID(id).Distance > 0, "N" + id + ": " + network.GetElementByID(id).Distance);
            }
            Assert.True(network.GetElementByID(6).Distance > network.GetElementByID(5).Distance);
        }

        [Fact]
        public void DeviceTurnedCableFreesItsCablesAndTheFileKeepsThem()
        {
            Network network = Branches();
            // Recommitting ID 7 as a cable unlinks cable 18, which joined devices 3 and 7, so both
            // its ends become null.
            network.CommitElement(Element.DeviceType.Verbindung, 7, 2, 9, 1, "N7", true);
            Connection freed = network.GetConnectionByID(18);
            Assert.True(freed.Eingang == null && freed.Ausgang == null);

            string file = Path.Combine(NewLogDir(), "network.xml");
            // Saving and loading keep the freed cable without ends and the cable from 3 to 4 still
            // ending at device 4.
            network.XmlSaveNetwork(file);
            Network loaded = new Network();
            loaded.XmlLoadNetwork(file);
            Assert.Null(loaded.GetConnectionByID(18).Eingang);
            Assert.Same(loaded.GetElementByID(4), loaded.GetConnectionBetween(loaded.GetElementByID(3), loaded.GetElementByID(4)).Ausgang.ConnectedTo);

            // Cutting the saved file to 300 characters leaves it incomplete, and loading it must
            // throw.
            File.WriteAllText(file, File.ReadAllText(file).Substring(0, 300));
            Assert.Throws<InvalidOperationException>(() => new Network().XmlLoadNetwork(file));
        }

        [Fact]
        public void CsvAddressesAndTypeCodesKeepTheirValues()
        {
            // IPv4 bytes land low byte first: 10 becomes the lowest byte (0x0A) and 200 the
            // highest (0xC8).
            Assert.Equal(0xC800000AUL, CSVParser.IpToUint64(IPAddress.Parse("10.0.0.200")));
            // Each group of this IPv6 address fits in one byte, and the round trip prints eight
            // two-digit hexadecimal groups.
            Assert.Equal("01:02:03:04:85:06:07:08", CSVParser.UInt64ToIp(CSVParser.IpToUint64(IPAddress.Parse("1:2:3:4:85:6:7:8"))));

            DeviceTypes.Unit unit = new DeviceTypes.Unit("Switch", Element.DeviceType.Switch);
            // A Unit equals the int value of its device type and sorts before PNK.
            Assert.True(unit.Equals((int)Element.DeviceType.Switch));
            Assert.True(unit.CompareTo((int)Element.DeviceType.PNK) < 0);

            // A spreadsheet that holds the file open for reading does not stop the import.
            string file = Path.Combine(NewLogDir(), "devices.csv");
            File.WriteAllText(file, "ID;Name\n1;PC\n");
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The header row names the columns, so the Name of the first data row is PC.
                Assert.Equal("PC", new CSVParser().GetDataTable(file, ';').Rows[0]["Name"]);
            }
        }
    }
}
