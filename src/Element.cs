/*
 * Models one network device with its ID, type, free port count, MTBF and MTTR, and derives from
 * these a failure rate, a repair figure and an availability. CommitChanges sets every stored value
 * and the constructor reuses it, so the derived rates always follow the latest inputs. Elements
 * compare and test equal against plain int or ulong IDs, which lets code match them by ID.
 * Visited, Distance and Neighbours hold per-element state for a graph search that other code
 * drives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NetzwerkVerfügbarkeit
{
    public class Element : IComparable
    {
        public enum DeviceType { None, ABK, Verbindung, Switch, PNK, Loeschen, };

        DeviceType m_typ;
        private ulong m_ID;
        private int m_Ports; //Anzahl der noch nicht genutzten Anschlüsse
        private int m_MTBF;
        private int m_MTTR;
        private double m_ReperaturRate;
        private double m_AusfallRate;
        private string m_Name;
        private bool m_Visited;
        private int m_distance;
        private List<Element> m_Neighbours;
        private bool m_AllowRouting;
        
        public Element(DeviceType Typ , ulong Id, int Ports, int MTBF, int MTTR, string Name, bool allowRouting)
        {
            // Distance -1 and Visited false mark the element as not yet reached by a search;
            // Neighbours stays null until assigned.
            this.Distance = -1;
            this.Visited = false;
            this.CommitChanges(Typ, Id, Ports, MTBF, MTTR, Name, allowRouting);
        }

        public bool AllowRouting
        {
            get
            {
                return this.m_AllowRouting;
            }
        }

        public override int GetHashCode()
        {
            // Only the ID feeds the hash, so changing it via SetID while the element sits in a
            // hash-based collection leaves it filed under the old value.
            return this.m_ID.GetHashCode();
        }

        public int GetElementHash()
        {
            // Unlike GetHashCode, this mixes in every configuration value except the routing flag,
            // so it changes when any of them is edited.
            return m_typ.GetHashCode() ^ m_ID.GetHashCode() ^ m_Ports.GetHashCode() ^
                m_MTBF.GetHashCode() ^ m_MTTR.GetHashCode() ^ m_Name.GetHashCode();
        }
        
        public bool CommitChanges(DeviceType Typ, ulong Id, int Ports, int MTBF, int MTTR, string Name, bool allowrouting)
        {
            // This runs before any field is assigned, so a null name throws here and leaves the
            // element unchanged.
            int nameHash = Name.GetHashCode();

            this.m_typ = Typ;
            this.m_ID = Id;
            this.m_Ports = Ports;
            this.m_MTBF = MTBF;
            this.m_MTTR = MTTR;
            this.m_Name = Name;
            // Scales MTTR by the constant, e.g. MTTR 8760 gives 1.0 and MTTR 24 gives about
            // 0.00274.
            this.m_ReperaturRate = 0.00011415525114155251 * MTTR;  //1/(365*24)
            // An MTBF of 0 yields positive infinity rather than an exception, since this is double
            // division.
            this.m_AusfallRate = 1 / (double)MTBF;  //  1h / MTBF
            this.m_AllowRouting = allowrouting;
            return true;
        }

        public int CompareTo(object obj) 
        {
            if (obj is int)
            {
                int i = (int)obj;
                // IDs are unsigned, so every element ranks above a negative int.
                if (i < 0)
                    return 1;
                return m_ID.CompareTo((ulong)i);
            }
            else if (obj is ulong)
            {
                ulong i = (ulong)obj;
                return m_ID.CompareTo(i);
            }
            else
                throw new ArgumentException("Compare to that type not supportet!");
        }

        override public bool Equals(object obj)
        {
            bool returnvalue = false;
            if (obj is int)
            {
                int i = (int)obj;
                // A negative int never matches, because no unsigned ID can equal it.
                if (i >= 0 && this.m_ID.CompareTo((ulong)i) == 0)
                    returnvalue = true;
                return returnvalue;
            }
            else if (obj is ulong)
            {
                ulong i = (ulong)obj;
                if (this.m_ID.CompareTo(i) == 0)
                    returnvalue = true;
                return returnvalue;
            }
            else
                return base.Equals(obj);
        }

        #region Eigenschaften
        public bool Visited
        {
            get
            {
                 return m_Visited;
            }
            set
            {
                m_Visited = value;
            }
        }

        public int Distance
        {
            get
            {
                return this.m_distance;
            }
            set
            {
                this.m_distance = value;
            }
        }
        
        public List<Element> Neighbours
        {
            get
            {
                return this.m_Neighbours;
            }
            set
            {
                this.m_Neighbours = value;
            }
        }

        public ulong GetID()
        {
            return m_ID;
        }

        public void SetID(ulong id)
        {
            // Changes the value GetHashCode returns.
            this.m_ID = id;
        }

        public DeviceType GetTyp()
        {
            return m_typ;
        }

        public int GetPorts()
        {
            return m_Ports;
        }

        public void SetPorts(int Port)
        {
            this.m_Ports = Port;
        }

        public void IncPorts()
        {
            this.m_Ports++;
        }

        public int GetMTBF()
        {
            return m_MTBF;
        }

        public int GetMTTR()
        {
            return m_MTTR;
        }

        public string GetName()
        {
            return m_Name;
        }
        #endregion

        public double GetRepRate()
        {
            return m_ReperaturRate;
        }

        public double GetFailRate()
        {
            return m_AusfallRate;
        }

        public virtual decimal GetAvailability()
        {
            // Availability is MTBF/(MTBF+MTTR) in decimal, e.g. MTBF 990 and MTTR 10 give 0.99; a
            // zero sum throws DivideByZeroException.
            decimal Mean_Time_before_Failure = (decimal)m_MTBF;
            decimal Mean_Time = (decimal)(m_MTBF + m_MTTR);
            return Mean_Time_before_Failure / Mean_Time;       
        }

        public override string ToString()
        {
            // Returns the name alone, so the ID and type do not appear in the text.
            return GetName();
        }
    }
}
