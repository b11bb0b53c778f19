using System.IO;
using System.Windows.Forms;
using System.Collections;
using System;
using System.Collections.Generic;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Eventhandler to handle progress bar update
    /// </summary>
    public delegate void UpdateProgressEventHandler(int maxpaths, int progress);

    /// <summary>
    /// Implements an equation solver to compute availability from a list of paths
    /// (from CPathFinder class).
    /// </summary>
    class EqSolver
    {
        /// <summary>
        /// 365 days of 86400 seconds; leap years are not counted, so downtime is computed on a
        /// fixed 365-day year.
        /// </summary>
        private static long SECONDS_PER_YEAR = 31536000;

        /// <summary>
        /// do NOT use strings as keys... magnitudes of runtime
        /// </summary>
        private Dictionary<EqTerm, int> knownTerms = new Dictionary<EqTerm, int>();

        /// <summary>
        /// List of terms in equation in EqTerm format.
        /// </summary>
        private ArrayList m_equation;

        /// <summary>
        /// after solver finished, this holds the result
        /// </summary>
        private decimal m_result;

        /// <summary>
        /// infowindow for output of current state
        /// </summary>
        private EqSolverInfoWindow m_statuswindow;

        /// <summary>
        /// true if the last solve computed a redundant (parallel) network
        /// </summary>
        private bool m_SecondaryNetworkUsed;

        /// <summary>
        /// Constructor of EqSolver. converts the path list (from CPathFinder) to a valid equation.
        /// </summary>
        /// <param name="Pfade">The paths.</param>
        /// <param name="statuswindow">infowindow for output of current state. may be null.</param>
        public EqSolver(ArrayList Pfade, EqSolverInfoWindow statuswindow)
        {
            // An empty path list leaves nothing to solve, so construction fails instead of giving
            // an availability of zero.
            if (Pfade.Count < 1) {
                throw new InvalidOperationException("Keine Wege zum Berechnen vorhanden");
            }
            m_statuswindow = statuswindow;
            m_equation = new ArrayList();
            m_result = 0.0m;

            // first path
            EqTerm t = new EqTerm();
            t.AddTerm((ArrayList)Pfade[0]);
            m_equation.Add(t);
            knownTerms.Add(t, 0);

            if (Pfade.Count == 1) {
                return;
            }

            // add paths one by one to equation
            int eqlen;
            // Inclusion-exclusion over paths: each new path is combined with every term already in
            // the equation, and each combined term takes the opposite sign of the term it came
            // from. With three paths this gives +A +B -AB +C -AC -BC +ABC.
            for (int i = 1; i < Pfade.Count; i++) {
                // The count is captured before the loop, so terms appended during this iteration
                // are not combined with the same path again.
                eqlen = m_equation.Count;

                EventSink.InvokeUpdateProgress(Pfade.Count, i);

                // new terms are collected in a seperate dictionary to avoid problems 
                // with removals that are caused by incremental updating
                Dictionary<EqTerm, ulong> newTerms = new Dictionary<EqTerm, ulong>();
                for (int j = 0; j < eqlen; j++) {
                    EqTerm t1 = new EqTerm((ArrayList)Pfade[i]);
                    t1.AddTerm(((EqTerm)m_equation[j]).Term);

                    // switch operation
                    if (((EqTerm)m_equation[j]).Operation is Plus) {
                        t1.Operation = new Minus();
                    }
                    else {
                        t1.Operation = new Plus();
                    }
                    // add to list of new terms
                    t1.TermCount = ((EqTerm)m_equation[j]).TermCount;
                    if (!newTerms.ContainsKey(t1)) {
                        newTerms.Add(t1, t1.TermCount);
                    }
                    else {
                        newTerms[t1] = newTerms[t1] + t1.TermCount;
                    }
                }

                // all terms that occured already, will not change count. all new
                // terms are inserted into equation list.
                foreach (KeyValuePair<EqTerm, ulong> pair in newTerms) {
                    // knownTerms maps a term to its index in m_equation. Every append to
                    // m_equation must add the matching index here, or later updates hit the wrong
                    // entry.
                    if (knownTerms.ContainsKey(pair.Key)) {
                        // term already exists in list -> update
                        int KeyIndex = knownTerms[pair.Key];
                        ((EqTerm)m_equation[KeyIndex]).TermCount += pair.Value;
                    }
                    else {
                        // term does not exist in equation -> insert
                        EqTerm newEqTerm = pair.Key;
                        // This reuses the dictionary key object as the stored term. The key must
                        // not be changed afterwards in a way that alters its hash, or lookups in
                        // knownTerms fail.
                        newEqTerm.TermCount = pair.Value;
                        m_equation.Add(newEqTerm);
                        knownTerms.Add(newEqTerm, m_equation.Count - 1);
                    }
                }
                // finally add single path to equation
                EqTerm newTerm = new EqTerm();
                newTerm.AddTerm((ArrayList)Pfade[i]);
                // The single path itself must be new; a match means the same path appeared twice
                // in the input, and this is reported as an error.
                if (knownTerms.ContainsKey(newTerm)) {
                    throw new System.IO.InvalidDataException("EqSolver: Duplicate Key while inserting path to equation! (Duplicate Path?)");
                }
                m_equation.Add(newTerm);
                knownTerms.Add(newTerm, m_equation.Count - 1);
                newTerms = null;
                System.GC.WaitForPendingFinalizers();               
            }
        }

        /// <summary>
        /// Use this method to print out the equation in the richbox
        /// </summary>
        public void ShowEquation()
        {
            ListenAusgabe output = new ListenAusgabe("Gleichung");
            foreach (object v in m_equation) {
                output.richTextBox1.AppendText("(" + (((EqTerm)v).TermCount).ToString() + ") ");
                output.richTextBox1.AppendText(((EqTerm)v).ToString());
                output.richTextBox1.AppendText("\n");
            }
            output.Show();
        }

        /// <summary>
        /// Use this method after solving to write an equation log file.
        /// </summary>
        /// <param name="filename">name of the log file to create</param>
        /// <param name="Writefulllog">if true, the overall equation will be written to file, 
        /// if false, only availability values and avg. annual downtime is logged.</param>
        public void WriteLogfile(string filename, bool Writefulllog)
        {
            // The file is created or overwritten, and closed even if the inner write throws.
            StreamWriter sr = File.CreateText(filename);
            try
            {
                WriteLogfile(sr, Writefulllog);
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// overloaded version that writes to an already open logfile
        /// </summary>
        /// <param name="sr1">StreamWriter object to an open file (must be open!)</param>
        /// <param name="Writefulllog">if true, the overall equation will be written to file, 
        /// if false, only availability values and avg. annual downtime is logged.</param>
        public void WriteLogfile(StreamWriter sr1, bool Writefulllog)
        {
            if (m_equation == null) {
                return;
            }
            if (sr1 == null) {
                return;
            }
            sr1.WriteLine("***************************************");
            if (Writefulllog) {
                foreach (object v in m_equation) {
                    sr1.Write(((EqTerm)v).ToString() + "\n");
                }
                sr1.WriteLine("***************************************");
            }
            // A result of exactly zero is treated as "not solved", so this also covers a log
            // written before Solve ran.
            if (m_result != 0.0m) {
                sr1.WriteLine("");
                if (m_SecondaryNetworkUsed) {
                    sr1.WriteLine("Redundant availability calculated!");
                }
                sr1.Write("Availability: ");
                sr1.WriteLine(m_result.ToString());
                // Rounding to 14 places before the cast to double keeps tiny decimal residue from
                // showing up as downtime. Example: an availability of 0.999 gives 31536 seconds,
                // printed as 08:45:36.
                double AvailabilityD = (double)Math.Round(m_result, 14);
                double UnavailabilityD = 1 - AvailabilityD;
                long Seconds = (long)(SECONDS_PER_YEAR * UnavailabilityD);
                // Hours are not capped at 99, so a low availability can print more than two hour
                // digits.
                long Hours = Seconds / 3600;
                long Minutes = (Seconds - Hours * 3600) / 60;
                long SecondsOnly = Seconds - Hours * 3600 - Minutes * 60;
                sr1.Write("Downtime per year (h:min:sec): " + Hours.ToString("00") + ":" +
                    Minutes.ToString("00") + ":" + SecondsOnly.ToString("00"));
            }
            else {
                sr1.WriteLine("Network could not be solved!");
            }
        }

        /// <summary>
        /// method that solves the equation by adding up all of its terms
        /// </summary>
        /// <returns>the availability of the network</returns>
        public decimal Solve(bool useSecondaryNetwork, decimal srcMTBF, decimal dstMTBF)
        {
            decimal sum = 0.0m;
            m_SecondaryNetworkUsed = useSecondaryNetwork;

            // add all terms in equation
            if (m_statuswindow != null) {
                m_statuswindow.solvinfoLabel.Text = "solving equation";
                m_statuswindow.Update();
            }

            // The signs are taken into account inside each term's GetValue; here the values are
            // only summed.
            for (int i = 0; i < m_equation.Count; i++) {
                sum += ((EqTerm)m_equation[i]).GetValue;
            }

            m_result = sum;

            // m_result first holds the single-network sum and is replaced only when the redundant
            // network is requested.
            if (useSecondaryNetwork) {
                m_result = ComputeParallelNetwork(sum, srcMTBF, dstMTBF);
            }

            return m_result;
        }

        public static decimal ComputeParallelNetwork(decimal singleAvailability, decimal sourceMTBF, 
            decimal destinationMTBF)
        {
            // The shared source and destination factors are divided out, the remaining middle part
            // is doubled in parallel as 1-(1-m)^2, and the factors are multiplied back in.
            // Example: with availability 0.9 and both factors 1, this gives 1-0.1*0.1 = 0.99. A
            // zero factor throws DivideByZeroException.
            decimal msrc = singleAvailability / (sourceMTBF * destinationMTBF);
            decimal mav2 = 1 - (1 - msrc) * (1 - msrc);
            return (mav2 * sourceMTBF * destinationMTBF);
        }
    }
}
