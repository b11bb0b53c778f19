using System;

namespace NetzwerkVerfügbarkeit
{
	/// <summary>
	/// Contains all devices which are supported for an element
	/// </summary>
    class DeviceTypes
    {
        /// <summary>
        /// Holds available devices in constant representation
        /// DEPRECATED: If no further database entries are given from the prior system (C++Eclipse) this may be obsolete
        ///             This holds only the numbers from 0 - 7 but we allow any kind of input 0 - 2^64, so newer implementations should refuse that
        ///             these elements are not longer supportet.
        /// </summary>
        public struct Unit : IComparable {
            public string m_description;
            public Element.DeviceType m_id;

            /// <summary>
            /// Strings are compared by description with the culture-sensitive, case-sensitive
            /// String.CompareTo.
            /// </summary>
            public int CompareTo(object obj) {
                if (obj is System.String) {
                    System.String str = (System.String)obj;
                    return m_description.CompareTo(str);
                }
                else if (obj is int) {
                    int i = (int)obj;
                    return ((int)m_id).CompareTo(i);
                }
                else {
                    throw new ArgumentException("Compare to that type not supportet!");
                }
            }

            /// <summary>
            /// Equals with a string is what lets Array.IndexOf find a Unit by its description in
            /// GetIndexFor.
            /// </summary>
            public override bool Equals(object obj)
            {
                bool Ret = false;
                if (obj is System.String) {
                    System.String str = (System.String)obj;
                    if (m_description.CompareTo(str) == 0) {
                        Ret = true;
                    }
                    return Ret;
                }
                else if (obj is int) {
                    int i = (int)obj;
                    if (((int)m_id).CompareTo(i) == 0) {
                        Ret = true;
                    }
                    return Ret;
                }
                else
                    return base.Equals (obj);
            }

            public override int GetHashCode() 
            {
                return base.GetHashCode();
            }
            	
            public Unit( string description, Element.DeviceType id )
            {
                m_description = description;
                m_id = id;
            }
            
            /// <summary>
            /// The sole description of that device.
            /// </summary>
            public string Text
            {
                get
                {
                    return m_description;
                }
            }

            /// <summary>
            /// The sole identification of that device.
            /// </summary>
            public Element.DeviceType Id
            {
                get
                {
                    return m_id;
                }
            }
        }

        /// <summary>
        /// Position in this array is the numeric type code accepted in input, so reordering changes
        /// what existing codes mean. Several descriptions share one DeviceType: Kabel, Funkstrecke,
        /// LWL and Verbindung give Verbindung; ABK and Network Device give ABK.
        /// </summary>
        private static Unit [] Devices = new Unit[10] {
															 new Unit("Leer", Element.DeviceType.None),
															 new Unit("ABK", Element.DeviceType.ABK),
															 new Unit("Kabel", Element.DeviceType.Verbindung),
															 new Unit("Funkstrecke", Element.DeviceType.Verbindung),
															 new Unit("Switch", Element.DeviceType.Switch),
															 new Unit("PNK", Element.DeviceType.PNK),
															 new Unit("Network Device", Element.DeviceType.ABK),
															 new Unit("LWL", Element.DeviceType.Verbindung),
															 new Unit("Verbindung", Element.DeviceType.Verbindung),
															 new Unit("Löschen", Element.DeviceType.Loeschen)
														 };

        /// <summary>
        /// Returns the index of the Device in the Devices array
        /// </summary>
        /// <param name="devicename">the device name for which you want the index</param>
        /// <returns>index of a device in the Device array</returns>
        public static int GetIndexFor(string devicename) {
            if (devicename == null)
                throw new ArgumentException("GetIndexFor: Null Devicename!");

            // Matching needs the exact description; an unknown name yields -1, which
            // GetTypeFor(int) rejects as out of bounds.
            return Array.IndexOf(Devices, devicename);
        }

        public static string GetDescriptionFor(int Index) {
            // No bounds check here; an index outside 0 to 9 throws IndexOutOfRangeException.
            return Devices[Index].m_description;
        }

        public static Element.DeviceType GetTypeFor(int Index) {
            if (Index >= Devices.Length || Index < 0)
                throw new ArgumentException("GetTypeFor: Index out of bounds!");
            return Devices[Index].m_id;
        }

        public static Element.DeviceType GetTypeFor(string devicename) {
            if (devicename == null)
                throw new ArgumentException("GetTypeFor: Null Devicename!");

            int index;
            try {
                // A string that parses as an integer is always taken as an index, so "3" gives
                // Funkstrecke's type Verbindung, while "-1" and "10" are rejected as out of bounds.
                index = int.Parse(devicename);
            }
            catch {
                index = GetIndexFor(devicename);
            }

            return GetTypeFor(index);
        }

        public static string[] GetDeviceDescriptions() {
            string[] ret = new string[Devices.Length];

            int index = 0;
            foreach (Unit u in Devices) {
                ret[index++] = u.m_description;
            }

            return ret;
        }
	}
}
