/*
 * Runs the availability calculation as a console filter. Main checks that standard input has data;
 * ReadXml then parses an XML document with Element, Connection and Settings tables into a Network
 * and stores the log path and the source and destination ids in static fields. ComputeAvailability
 * finds sorted paths, solves them with EqSolver and writes a Resultset XML to standard output.
 * Failures carry ErrorToken and ExtendedError entries in Exception.Data, which SendError turns
 * into a Resultset with zero availabilities, and progress events arrive as separate
 * ProgressMessage documents.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace NetzwerkVerfügbarkeit {
    static class Program {

        /// <summary>
        /// Main binds these to the console, and every reader and writer here goes through them.
        /// </summary>
        public static TextWriter m_outputstream;
        public static TextReader m_inputstream;
        /// <summary>
        /// Filled by ReadXml from the Settings row and read by Main and ComputeAvailability, so
        /// ReadXml must run first.
        /// </summary>
        public static string m_LogPath;
        public static ulong m_SourceDevice;
        public static ulong m_DestinationDevice;

        /// <summary>
        /// All elements are committed before any connection, since connections resolve both
        /// endpoints by id, and the settings come last so that the source and destination ids can
        /// be checked against the committed elements. Each check rethrows as soon as it fails after
        /// tagging the exception, so parsing stops at the first bad row.
        /// </summary>
        public static void ReadXml(Network MyNetwork) {
            DataSet ds = new DataSet("Network");
            try {
                ds.ReadXml(m_inputstream);
            }
            catch (Exception e) {
                e.Data["ErrorToken"] = "AVAIL_XML_PARSE_ERROR";
                e.Data["ExtendedError"] = e.Message;
                throw e;
            }

            string name;
            int ports = 0;
            int mtbf = 0;
            int mttr = 0;
            Element.DeviceType devicetype;
            ulong id = 0;

            // A missing or empty Element table is skipped without error.
            if (ds.Tables["Element"] != null && ds.Tables["Element"].Rows.Count > 0) {
                foreach (DataRow dr in ds.Tables["Element"].Rows) {
                    try {
                        // Column values are cast to string, so a missing column or a null value
                        // also throws here and is reported under the same token as a malformed
                        // number.
                        id = UInt64.Parse((string)dr["Id"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_PARSE_ID_FAILED";
                        e.Data["ExtendedError"] = e.Message;
                        throw e;
                    }

                    // A duplicate id is rejected before the element is built, with the id as
                    // ExtendedError.
                    if (MyNetwork.ContainsElement(id)) {
                        InvalidDataException e = new InvalidDataException();
                        e.Data["ErrorToken"] = "AVAIL_ID_ALREADY_EXISTS";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }

                    // This cast is outside any try, so a missing Name column reaches SendError
                    // untagged and is reported as AVAIL_UNK_ERROR with the exception message.
                    name = (string)dr["Name"];
                    if (name == "") {
                        InvalidDataException e = new InvalidDataException();
                        e.Data["ErrorToken"] = "AVAIL_DEVNAME_EMPTY";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }

                    try {
                        // Typ is tried first as a numeric index into the DeviceTypes table, so "4"
                        // gives Switch; any exception from the lookup, including one for an index
                        // outside 0 to 9, is tagged with the element id.
                        devicetype = DeviceTypes.GetTypeFor((string)dr["Typ"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_PARSE_TYPE_FAILED";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }

                    try {
                        ports = int.Parse((string)dr["Ports"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_PORTS_NAN";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }

                    try {
                        mtbf = int.Parse((string)dr["MTBF"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_MTBF_NAN";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }
                    // MTBF and MTTR must each be at least 1; zero or a negative value is rejected
                    // with the element id.
                    if (mtbf < 1) {
                        InvalidDataException e = new InvalidDataException();
                        e.Data["ErrorToken"] = "AVAIL_MTBF_BZERO";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }

                    try {
                        mttr = int.Parse((string)dr["MTTR"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_MTTR_NAN";
                        // Unlike its neighbours, a malformed MTTR reports the parser message
                        // rather than the element id.
                        e.Data["ExtendedError"] = e.Message;
                        throw e;
                    }
                    if (mttr < 1) {
                        InvalidDataException e = new InvalidDataException();
                        e.Data["ErrorToken"] = "AVAIL_MTTR_BZERO";
                        e.Data["ExtendedError"] = id;
                        throw e;
                    }

                    // AllowRouting is optional: a missing column or a null value makes the cast
                    // throw, the empty catch keeps "true", and the element allows routing. A value
                    // that is present must parse as a Boolean, case-insensitively, so "False"
                    // works while "yes" gives AVAIL_ALLOWROUTING_NAB.
                    string trybool = "true";
                    bool AllowRouting;
                    try {
                        trybool = (string)dr["AllowRouting"];
                    }
                    catch {
                    }
                    if (!Boolean.TryParse(trybool, out AllowRouting)) {
                        InvalidDataException e = new InvalidDataException();
                        e.Data["ErrorToken"] = "AVAIL_ALLOWROUTING_NAB";
                        e.Data["ExtendedError"] = "AllowRouting should be either true or false";
                        throw e;
                    }

                    try {
                        MyNetwork.CommitElement(devicetype, id, ports, mtbf, mttr, name, AllowRouting);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_COMMIT_ELEMENT_FAILED";
                        e.Data["ExtendedError"] = e.Message;
                        throw e;
                    }
                }
            }

            ulong CId, CSrcId, CDstId;
            int CSrcPort, CDstPort;
            // Each connection needs a numeric id, source and destination ids and ports; a parse
            // failure after the id reports that connection id.
            if (ds.Tables["Connection"] != null && ds.Tables["Connection"].Rows.Count > 0) {
                foreach (DataRow dr in ds.Tables["Connection"].Rows) {
                    try {
                        CId = UInt64.Parse((string)dr["Id"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_CONNECTIONID_NAN";
                        e.Data["ExtendedError"] = e.Message;
                        throw e;
                    }

                    try {
                        CSrcId = UInt64.Parse((string)dr["SrcId"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_SOURCE_NAN";
                        e.Data["ExtendedError"] = CId;
                        throw e;
                    }

                    try {
                        CSrcPort = int.Parse((string)dr["SrcPort"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_SOURCE_PORT_NAN";
                        e.Data["ExtendedError"] = CId;
                        throw e;
                    }

                    try {
                        CDstId = UInt64.Parse((string)dr["DstId"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_DESTINATION_NAN";
                        e.Data["ExtendedError"] = CId;
                        throw e;
                    }

                    try {
                        CDstPort = int.Parse((string)dr["DstPort"]);
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_DESTINATION_PORT_NAN";
                        e.Data["ExtendedError"] = CId;
                        throw e;
                    }

                    try {
                        // Both endpoint lookups run inside this try, so an unknown SrcId or DstId
                        // is reported the same way as a failure inside CommitConnection.
                        MyNetwork.CommitConnection(MyNetwork.GetElementByID(CSrcId), CSrcPort, MyNetwork.GetElementByID(CDstId), CDstPort, MyNetwork.GetConnectionByID(CId));
                    }
                    catch (Exception e) {
                        e.Data["ErrorToken"] = "AVAIL_COMMIT_CONNECTION_FAILED";
                        e.Data["ExtendedError"] = e.Message;
                        throw e;
                    }
                }
            }

            DataRow SettingsRow = null;
            // Only the first Settings row is read. Without a Settings table SettingsRow stays
            // null, so the LogPath read throws and is reported as AVAIL_INVALID_LOGPATH.
            if (ds.Tables["Settings"] != null && ds.Tables["Settings"].Rows.Count > 0) {
                SettingsRow = ds.Tables["Settings"].Rows[0];
            }

            try {
                m_LogPath = (string)SettingsRow["LogPath"];
            }
            catch (Exception e) {
                e.Data["ErrorToken"] = "AVAIL_INVALID_LOGPATH";
                e.Data["ExtendedError"] = e.Message;
                throw e;
            }

            try {
                m_SourceDevice = UInt64.Parse((string)SettingsRow["SourceDevice"]);
            }
            catch (Exception e) {
                e.Data["ErrorToken"] = "AVAIL_SOURCE_DEV_NAN";
                // No ExtendedError is set, so SendError falls back to the parser message; the same
                // holds for DestinationDevice.
                throw e;
            }

            // The source and destination ids must name committed elements; otherwise the missing
            // id is returned as ExtendedError.
            if (!MyNetwork.ContainsElement(m_SourceDevice)) {
                InvalidDataException e = new InvalidDataException();
                e.Data["ErrorToken"] = "AVAIL_START_ELEMENT_NIL";
                e.Data["ExtendedError"] = m_SourceDevice;
                throw e;
            }

            try {
                m_DestinationDevice = UInt64.Parse((string)SettingsRow["DestinationDevice"]);
            }
            catch (Exception e) {
                e.Data["ErrorToken"] = "AVAIL_DESTINATION_DEV_NAN";
                throw e;
            }

            if (!MyNetwork.ContainsElement(m_DestinationDevice)) {
                InvalidDataException e = new InvalidDataException();
                e.Data["ErrorToken"] = "AVAIL_END_ELEMENT_NIL";
                e.Data["ExtendedError"] = m_DestinationDevice;
                throw e;
            }

            try {
                // These steps run only after every element and connection has been committed, and
                // any failure among them is reported under one token.
                MyNetwork.ResetSearchFlags();
                MyNetwork.PopulateMatrix();
                MyNetwork.ValidateNetwork(true);
            }
            catch (Exception e) {
                e.Data["ErrorToken"] = "AVAIL_PREPARE_NETWORK_FAILED";
                e.Data["ExtendedError"] = e.Message;
                throw e;
            }
        }

        /// <summary>
        /// Each call writes a complete single-row ProgressMessage document. Arguments 66, 3 and 2
        /// give CompletedPercent 66, TotalPaths 3 and CurrentPath 2, so a stream of such documents
        /// can come before the final Resultset.
        /// </summary>
        public static void SendProgress(int progress, int Pathstotal, int path) {
            DataSet ds = new DataSet("ProgressMessage");
            ds.Tables.Add("Progress");
            ds.Tables["Progress"].Columns.Add("CompletedPercent");
            ds.Tables["Progress"].Columns.Add("TotalPaths");
            ds.Tables["Progress"].Columns.Add("CurrentPath");

            DataRow dr = ds.Tables["Progress"].NewRow();
            dr["CompletedPercent"] = progress;
            dr["TotalPaths"] = Pathstotal;
            dr["CurrentPath"] = path;
            ds.Tables["Progress"].Rows.Add(dr);

            ds.WriteXml(m_outputstream);
            m_outputstream.WriteLine(""); //Terminator for resultdata
        }

        /// <summary>
        /// Without tags this falls back to AVAIL_UNK_ERROR and the exception message. ExtendedError
        /// may hold a ulong id, hence Convert.ToString, and both availabilities are reported as
        /// zero with no paths.
        /// </summary>
        public static void SendError(Exception ex) {
            string token;
            if (ex.Data.Contains("ErrorToken"))
                token = (string)ex.Data["ErrorToken"];
            else
                token = "AVAIL_UNK_ERROR";

            string extendederror;
            if (ex.Data.Contains("ExtendedError"))
                extendederror = Convert.ToString(ex.Data["ExtendedError"]);
            else
                extendederror = ex.Message;

            SendResult(0.0M, 0.0M, token, extendederror, null);
        }

        /// <summary>
        /// Status always gets one row. Paths gets one column per path (Path0, Path1 and so on) in a
        /// single shared row, each cell holding element names followed by a space, so paths A-B and
        /// A-C-B give "A B " and "A C B ". With null Paths the table is written with no columns and
        /// no row.
        /// </summary>
        public static void SendResult(decimal result, decimal redundantresult, string ErrorToken, string Message, ArrayList Paths) {
            DataSet ds = new DataSet("Resultset");
            ds.Tables.Add("Status");
            ds.Tables["Status"].Columns.Add("Availability");
            ds.Tables["Status"].Columns.Add("RedundantAvailability");
            ds.Tables["Status"].Columns.Add("ErrorToken");
            ds.Tables["Status"].Columns.Add("ExtendedError");
            DataRow dr = ds.Tables["Status"].NewRow();
            dr["Availability"] = result;
            dr["RedundantAvailability"] = redundantresult;
            dr["ErrorToken"] = ErrorToken;
            dr["ExtendedError"] = Message;
            ds.Tables["Status"].Rows.Add(dr);

            ds.Tables.Add("Paths");
            DataRow dr2 = ds.Tables["Paths"].NewRow();
            if (Paths != null) {
                for (int i = 0; i < Paths.Count; i++) {
                    string newpath = "";
                    ds.Tables["Paths"].Columns.Add("Path" + i);
                    for (int j = 0; j < ((ArrayList)Paths[i]).Count; j++)
                        newpath += ((Element)((ArrayList)Paths[i])[j]).GetName() + " ";
                    dr2["Path" + i] = newpath;
                }
                ds.Tables["Paths"].Rows.Add(dr2);
            }
            ds.WriteXml(m_outputstream);
        }

        /// <summary>
        /// There are three stages, each with its own token: opening the log, enumerating and
        /// sorting paths, and solving. Once the log is open it is closed on every failure path and
        /// once more after success. The result is rounded to 14 decimal places, while the redundant
        /// value comes unrounded from ComputeParallelNetwork.
        /// </summary>
        public static void ComputeAvailability(ulong start, ulong end, Network MyNetwork) {
            ArrayList foundPaths;
            decimal result = 0.0M;
            StreamWriter swout = null;
            DateTime time;
            string DateString, Path, FileName, FullPath;

            try {
                time = DateTime.Now;
                // The timestamp fields are not zero-padded and the extension becomes .log, so a
                // LogPath of logs\run.txt at 9:05:07 on day 3 of month 4 gives
                // run_3-4-YYYY_9-5-7.log inside the full logs directory.
                DateString = "_" + time.Day + "-" + time.Month + "-" + time.Year + "_" + time.Hour + "-" + time.Minute + "-" + time.Second;
                Path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(m_LogPath));
                FileName = System.IO.Path.GetFileNameWithoutExtension(m_LogPath) + DateString + ".log";
                FullPath = System.IO.Path.Combine(Path, FileName);

                // A missing log directory stops the run: the exception reaches Main and is
                // reported as AVAIL_WARN_CANTWRITELOG, so no calculation happens. The catch below
                // gives the same tag to errors from path handling, such as a LogPath that cannot
                // be resolved.
                if (Directory.Exists(Path)) {
                    swout = File.CreateText(FullPath);
                }
                else {
                    InvalidDataException e = new InvalidDataException();
                    e.Data["ErrorToken"] = "AVAIL_WARN_CANTWRITELOG";
                    e.Data["ExtendedError"] = m_LogPath;
                    throw e;
                }
            }
            catch (Exception e) {
                MyNetwork.LastWarning = "AVAIL_WARN_CANTWRITELOG";
                e.Data["ErrorToken"] = "AVAIL_WARN_CANTWRITELOG";
                e.Data["ExtendedError"] = m_LogPath;
                throw e;
            }

            try {
                if (swout != null)
                    swout.WriteLine("Source Node: " + start + " Destination Node: " + end);

                foundPaths = MyNetwork.FindSortedPaths(start, end);
                // The network's own log is written after the search, so it follows the source and
                // destination header line.
                MyNetwork.WriteLogfile(swout);
            }
            catch (Exception e) {
                if (swout != null)
                    swout.Close();
                e.Data["ErrorToken"] = "NETWORK_ENUM_FAILED";
                e.Data["ExtendedError"] = e.Message;
                throw e;
            }

            try {
                EqSolver first = new EqSolver(foundPaths, null);
                // The availabilities of the start and end elements are passed to Solve separately
                // and passed again to ComputeParallelNetwork below.
                result = first.Solve(false, MyNetwork.GetAvailabilityByID(start), MyNetwork.GetAvailabilityByID(end));
                first.WriteLogfile(swout, false);
            }
            catch (Exception e) {
                if (swout != null)
                    swout.Close();
                e.Data["ErrorToken"] = "NETWORK_SOLVE_FAILED";
                e.Data["ExtendedError"] = e.Message;
                throw e;
            }

            if (swout != null)
                swout.Close();

            SendResult(Math.Round(result, 14), EqSolver.ComputeParallelNetwork(result,
                                        MyNetwork.GetAvailabilityByID(start),
                                        MyNetwork.GetAvailabilityByID(end)),
                        "NO_ERR", MyNetwork.LastWarning, foundPaths);
        }

        public static void EventSink_UpdateProgress(int paths, int progress) {
            // The percentage is truncated, so 2 of 3 paths gives 0.666 and then 66. A paths value
            // of zero gives a non-finite ratio, and converting that to int yields an unspecified
            // number in C#.
            double pathprogress = (double)progress / paths;
            SendProgress((int)(pathprogress * 100), paths, progress);
        }

        [STAThread]
        static void Main() {
            // The console streams must be bound before anything else, because every helper reads
            // and writes through these static fields.
            m_outputstream = Console.Out;
            m_inputstream = Console.In;

            // The handler is subscribed before any work starts, so progress raised during the path
            // search is written out.
            EventSink.UpdateProgress += new UpdateProgressEventHandler(EventSink_UpdateProgress);

            try {
                // Peek returns -1 when no character is available, so empty input produces one
                // AVAIL_NO_DATA result and ends the run; an exception while peeking gives
                // AVAIL_NO_INPUT_STREAM instead.
                if (m_inputstream.Peek() == -1) {
                    InvalidDataException ide = new InvalidDataException();
                    ide.Data["ErrorToken"] = "AVAIL_NO_DATA";
                    ide.Data["ExtendedError"] = "No data could be read from the input stream";
                    SendError(ide);
                    return;
                }
            }
            catch {
                InvalidDataException ide = new InvalidDataException();
                ide.Data["ErrorToken"] = "AVAIL_NO_INPUT_STREAM";
                ide.Data["ExtendedError"] = "No data could be read from the input stream";
                SendError(ide);
                return;
            }


            Network MyNetwork = new Network();
            try {
                ReadXml(MyNetwork);
                ComputeAvailability(m_SourceDevice, m_DestinationDevice, MyNetwork);
            }
            catch (Exception e) {
                SendError(e);
            }
        }
    }
}
