using System;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// English names for the log file.
    /// </summary>
    static class Localization
    {
        /// <summary>
        /// Names that are English already or abbreviations stay as they are.
        /// </summary>
        public static string Translate(Element.DeviceType type)
        {
            switch (type)
            {
                case Element.DeviceType.Verbindung:
                    return "Connection";
                case Element.DeviceType.Loeschen:
                    return "Delete";
                default:
                    return type.ToString();
            }
        }
    }
}
