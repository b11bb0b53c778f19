/*
 * Wraps each raw path, an ArrayList of Element objects, in a NetworkPath so that paths can be
 * ordered by availability, the product of their elements' availabilities. SortByPathCost sorts
 * these in ascending order and reverses them, so the most available path comes first, and it can
 * drop paths whose inner elements forbid routing. TemporaryPathElement is a separate counter of
 * free connections per element number and takes no part in the sorting.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NetzwerkVerfügbarkeit
{
    class PathSorter
    {
        private List<NetworkPath> m_Paths;

        public PathSorter(ArrayList paths) {
            m_Paths = new List<NetworkPath>();
            // Every entry of paths must itself be an ArrayList, or the foreach cast throws.
            foreach (ArrayList list in paths) {
                m_Paths.Add(new NetworkPath(list));
            }
        }

        public ArrayList SortByPathCost(bool removeNonRoutingElements) {
            ArrayList ret = new ArrayList();
            // Sorting and then reversing gives descending availability, so paths worth 0.95 and
            // 0.99 come out as 0.99 first; m_Paths is reordered in place, and a repeat call sorts
            // the same list again.
            m_Paths.Sort();
            m_Paths.Reverse();

            foreach (NetworkPath path in m_Paths) {
                // With the flag false every path is kept; with it true a path is kept only if
                // IsRouting passes.
                if (!removeNonRoutingElements || path.IsRouting()) {
                    ret.Add(path.PathElements);
                }
            }

            return ret;
        }
    }

    public class TemporaryPathElement
    {
        public int m_FreeConnections;
        public int m_ElementNumber;

        public TemporaryPathElement(int ElementNr, int ConnCount) {
            m_FreeConnections = ConnCount;
            m_ElementNumber = ElementNr;
        }

        public int ElementId {
            get {
                return m_ElementNumber;
            }
        }

        public int ConnectionCount {
            get {
                return m_FreeConnections;
            }
            set {
                m_FreeConnections = value;
            }
        }

        public void DecCount() {
            m_FreeConnections--;
        }

        public void IncCount() {
            m_FreeConnections++;
        }
    }

    class NetworkPath : IComparable {
        private ArrayList m_PathElements;

        public ArrayList PathElements {
            get {
                return m_PathElements;
            }
        }


        public NetworkPath(ArrayList elements) {
            m_PathElements = elements;
        }

        /// <summary>
        /// Recomputed on every read, which happens for each comparison during the sort; an empty
        /// path gives 1.0.
        /// </summary>
        public decimal PathAvailability {
            get {
				decimal pathav = 1.0M;

                foreach (Element e in m_PathElements) {
                    pathav *= e.GetAvailability();
                }

                return pathav;
                }
        }
        
        /// <summary>
        /// The endpoints are exempt, so only elements strictly between the first and the last must
        /// allow routing; a path of zero to two elements always passes, and for A-B-C only B is
        /// checked.
        /// </summary>
        public bool IsRouting() {
            if (m_PathElements.Count < 3)
                return true;
            else {
                for (int i = 1; i < m_PathElements.Count - 1; i++) {
                    if (!((Element)m_PathElements[i]).AllowRouting)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Orders by PathAvailability alone, so a path made of more available elements ranks higher
        /// whatever its length.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is NetworkPath) {
                NetworkPath np = obj as NetworkPath;
                return this.PathAvailability.CompareTo(np.PathAvailability);
            }
            else {
                throw new ArgumentException("Compare to that type not supportet!");
            }
        }
    }
}
